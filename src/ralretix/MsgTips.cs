/*
 * Loads key/value message strings from "msg" elements in XML into a static dictionary. Init builds
 * it explicitly, or the Dic getter builds it on first access from the StreamingAssets file. A
 * separate switch returns hard-coded strings for messages needed before any XML is read. It picks
 * English when the current I2 language code is "en", and the Chinese text otherwise.
 */
using UnityEngine;
using System.Xml;
using System.Text;
using System.Collections.Generic;

namespace ralretix
{
    public class MsgTips
    {
        public enum StrUsedBeforeXML
        {
            cloud_IfDownloadFromCloud, cloud_IfSaveToCloud, cloud_SaveToCloudSucc, cloud_NotSavedToCloud, steam_initFailed
        };

        public string key;
        public string value;

        /// <summary>
        /// Stays null until Init runs; reading Dic while it is null calls Init with no text, so the
        /// file path is used.
        /// </summary>
        static Dictionary<string, string> dic;
        static List<MsgTips> listMsg;
        public static Dictionary<string, string> Dic
        {
            get
            {
                if (dic == null)
                {
                    Init();
                }
                return dic;
            }
        }


        /// <summary>
        /// Each call replaces both the list and the dictionary, so passing text after a file load
        /// discards the file entries.
        /// </summary>
        public static void Init(StringBuilder strB = null)
        {
            listMsg = ReadXML(strB);

            dic = new Dictionary<string, string>();
            foreach (MsgTips item in listMsg)
            {
                // Indexer assignment means duplicate keys do not throw and the last one wins: two
                // msg elements with key "a" and values "x" then "y" leave "y".
                dic[item.key] = item.value;
            }
        }

        /// <summary>
        /// Can't tanslate before xml read
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string SpecialValueByKey(StrUsedBeforeXML key)
        {
            string english = string.Empty;
            string chinese = string.Empty;
            switch (key)
            {
                case StrUsedBeforeXML.cloud_IfDownloadFromCloud:
                    chinese = "发现新的云端存档，是否下载？";
                    english = "Use the latest archive in the cloud?";
                    break;
                case StrUsedBeforeXML.cloud_IfSaveToCloud:
                    chinese = "存档保存到云端？";
                    english = "Save archive to the cloud?";
                    break;
                case StrUsedBeforeXML.cloud_SaveToCloudSucc:
                    chinese = "存档保存到云端成功！";
                    english = "Archive sync succeeded!";
                    break;
                case StrUsedBeforeXML.cloud_NotSavedToCloud:
                    chinese = "存档未保存到云端！";
                    english = "Archive sync failed";
                    break;
                case StrUsedBeforeXML.steam_initFailed:
                    chinese = "初始化失败，请重启steam！\n如有疑问请添加嗜血印QQ交流群。";
                    english = "Initialize failed.Please restart Steam.\nJion QQ group if have any questions.";
                    break;
                default:
                    break;
            }
            // Only the exact code "en" selects English. An enum value not in the switch falls to
            // default and returns an empty string in either language.
            return I2.Loc.LocalizationManager.CurrentLanguageCode == "en" ? english : chinese;
        }

        private static List<MsgTips> ReadXML(StringBuilder strB)
        {
            List<MsgTips> list = new List<MsgTips>();

            XmlDocument xmlDoc = new XmlDocument();
            // Null means read the StreamingAssets file; otherwise the builder's text is parsed as
            // the XML.
            if (strB == null)
            {
                xmlDoc.Load(DataMgr.FileFullPath_StreamingAssets("MsgTips"));
            }
            else
            {
                xmlDoc.LoadXml(strB.ToString());
            }
            XmlElement xmlRoot = xmlDoc.DocumentElement;
            XmlNodeList xmlNodeList = xmlRoot.GetElementsByTagName("msg");

            foreach (XmlElement ele in xmlNodeList)
            {
                // GetAttribute returns an empty string for a missing key or value attribute, so
                // such entries are stored with empty text rather than skipped.
                MsgTips msg = new MsgTips
                {
                    key = ele.GetAttribute("key"),
                    value = ele.GetAttribute("value")
                };
                list.Add(msg);
            }
            return list;
        }
    }
}
