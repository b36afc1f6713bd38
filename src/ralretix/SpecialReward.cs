/*
 * Builds a static map from reward id to a list of Steam ids, read from "reward" elements in the
 * StreamingAssets file or in supplied XML text. Each Init call replaces the whole map.
 */
using UnityEngine;
using System.Xml;
using System.Text;
using System.Collections.Generic;

namespace ralretix
{
    /// <summary>
    /// 特殊玩家进入content，会获得特殊奖励
    /// </summary>
    public class SpecialReward
    {

        /// <summary>
        /// Null until Init runs.
        /// </summary>
        public static Dictionary<int, List<ulong>> DicReward { get; private set; }

        public static void Init(StringBuilder strB = null)
        {
            DicReward = ReadXML(strB);
        }
        private static Dictionary<int, List<ulong>> ReadXML(StringBuilder strB)
        {
            Dictionary<int, List<ulong>> dic = new Dictionary<int, List<ulong>>();
            XmlDocument xmlDoc = new XmlDocument();
            if (strB == null)
            {
                xmlDoc.Load(DataMgr.FileFullPath_StreamingAssets("SpecialReward"));
            }
            else
            {
                xmlDoc.LoadXml(strB.ToString());
            }
            XmlElement xmlRoot = xmlDoc.DocumentElement;
            XmlNodeList xmlNodeList = xmlRoot.GetElementsByTagName("reward");

            foreach (XmlElement ele in xmlNodeList)
            {
                // int.Parse throws if a reward lacks a numeric id attribute.
                int id = int.Parse(ele.GetAttribute("id"));

                XmlNodeList xmlNodeList2 = ele.GetElementsByTagName("steamId");
                List<ulong> steamIds = new List<ulong>();
                foreach (XmlElement childEle in xmlNodeList2)
                {
                    ulong steamid = 0;
                    // When TryParse fails, steamid stays 0, so a malformed entry still adds 0 to
                    // the list.
                    ulong.TryParse(childEle.InnerText, out steamid);
                    steamIds.Add(steamid);
                }
                // Add throws ArgumentException if two reward elements share an id.
                dic.Add(id, steamIds);
            }
            return dic;
        }
    }
}
