/*
 * Serves dialog lines by id and index from two tables: a base table read by Init, and a mod table
 * built when a module is dressed in workshop slot 90. Lookups prefer the mod table while the
 * object in WorkshopHelp.ArrWeapon[90] still carries dialog XML and the table has the id.
 * Otherwise they fall back to the base table. Act_OnDress keeps the mod table and its voice clips
 * in step with what is dressed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System.Xml;

namespace ralretix
{
    public class DialogForMirovio
    {
        #region field
        private static Dictionary<int, List<string>> dicDialog;             //不会改变的数据

        private static Dictionary<int, List<string>> dicDialog_mod;         //地图的数据对话
        public static Dictionary<int, List<DialogAudio>> dicIdAudio;        //mod的音乐
        #endregion

        #region main
        public DialogForMirovio() { }

        /// <summary>
        /// 安全的，当dicDialog_mod无效的时候，使用dicDialog
        /// </summary>
        public static int CountById(int id)
        {
            // The as cast yields null when slot 90 holds no GameObject, which sends the lookup
            // straight to the base table.
            GameObject mod = WorkshopHelp.ArrWeapon[90] as GameObject;
            if (mod != null)
            {
                TextAsset txt = mod.GetComponent<DialogContainer>().xml;
                if (txt !=null && dicDialog_mod != null && dicDialog_mod.ContainsKey(id))
                {
                    return dicDialog_mod[id].Count;
                }
            }

            return dicDialog[id].Count;
        }

        /// <summary>
        /// 安全的，当dicDialog_mod无效的时候，使用dicDialog
        /// </summary>
        public static string DialogBy(int id, int index)
        {
            GameObject mod = WorkshopHelp.ArrWeapon[90] as GameObject;
            if (mod != null)
            {
                TextAsset txt = mod.GetComponent<DialogContainer>().xml;
                if (txt != null && dicDialog_mod != null && dicDialog_mod.ContainsKey(id))
                {
                    return dicDialog_mod[id][index];
                }
            }

            return dicDialog[id][index];
        }

        public static void Init(StringBuilder strB = null)
        {
            dicDialog = ReadXML(strB);

            // Removing before adding keeps a single subscription when Init runs more than once.
            UI_Workshop.Act_OnDress -= Act_OnDress;
            UI_Workshop.Act_OnDress += Act_OnDress;
        }
        public static void Act_OnDress(int type, UnityEngine.Object obj)
        {
            if (type == 90)
            {
                
                // Undressing clears only the text table; dicIdAudio keeps its last value.
                if (obj == null)    //卸下了换装的模组
                {
                    dicDialog_mod = null;
                }
                else
                {
                    TextAsset txt = (obj as GameObject).GetComponent<DialogContainer>().xml;
                    dicIdAudio = txt != null ? (obj as GameObject).GetComponent<DialogContainer>().DicIdAudio : null;
                    if (txt != null && dicIdAudio != null)
                    {
                        dicDialog_mod = ReadXML(new StringBuilder(txt.text));   //对话文本
                    }
                    else
                    {
                        // On this path, the previous dicDialog_mod stays in place, while
                        // dicIdAudio has already been overwritten above.
                        Debug.LogError((txt == null ? "error! txt is null" : string.Empty) +
                            (dicIdAudio == null ? "dicIdAudio is null" : string.Empty));
                    }
                }
            }
        }

        /// <summary>
        /// strB为null时从文件读取
        /// </summary>
        public static Dictionary<int, List<string>> ReadXML(StringBuilder strB)
        {
            // Any failure is logged and discards everything read so far, returning an empty table.
            // This covers a missing file, bad XML, a non-numeric id, or a repeated id rejected by
            // Add.
            Dictionary<int, List<string>> ret = new Dictionary<int, List<string>>();
            try
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                if (strB == null)
                {
                    xdoc.Load(DataMgr.FileFullPath_StreamingAssets("Dialog"));
                }
                else
                {
                    xdoc.LoadXml(strB.ToString());  
                }

                XmlElement xroot = xdoc.DocumentElement;
                XmlNodeList nodeList = xroot.GetElementsByTagName("dialog");
                foreach (XmlElement ele in nodeList)  //遍历1个节点 
                {
                    int id = int.Parse(ele.GetAttribute("id"));
                    List<string> listString = new List<string>();

                    // Content elements are gathered at any depth below the dialog element, in
                    // document order, and their inner text becomes that id's lines.
                    foreach (XmlElement itemEle in ele.GetElementsByTagName("content"))
                    {
                        listString.Add(itemEle.InnerText);
                    }
                    ret.Add(id, listString);
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message);
                ret = new Dictionary<int, List<string>>();
            }
            return ret;
        }

        #endregion

    }
}
