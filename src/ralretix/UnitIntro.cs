/*
 * Loads unit introductions grouped by category from XML into ListAll. Init marks units unlocked
 * from the saved id list, which on first run holds only 10001. It then builds ListUnlocked with
 * the same category indices as ListAll. UnlockUnit adds a newly unlocked unit to listUnlockedId
 * and to its category in ListUnlocked. Init must run before UnlockUnit or HasUnlock, since both
 * read the static lists.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;
using UnityEngine;

namespace ralretix
{
    public class UnitIntro
    {
        public int id;
        public string title;
        public string description;
        public string category;
        /// <summary>
        /// 0 means locked, 2 is set by Init for saved ids, and 1 is set by UnlockUnit for units
        /// unlocked since then.
        /// </summary>
        public int bLearned;

        /// <summary>
        /// The outer index follows the category order in the XML; each inner list keeps that
        /// category's unit order.
        /// </summary>
        public static List<List<UnitIntro>> ListAll { get; private set; }   //used for display
        public static List<int> listUnlockedId;                             //id for check or save
        /// <summary>
        /// Has the same outer count and indices as ListAll, but each inner list holds only unlocked
        /// units.
        /// </summary>
        public static List<List<UnitIntro>> ListUnlocked { get; private set; }   //used for display

        private static List<List<UnitIntro>> ReadXML(StringBuilder strB)
        {
            List<List<UnitIntro>> listAll = new List<List<UnitIntro>>();
            XmlDocument xmlDoc = new XmlDocument();
            if (strB == null)
            {
                xmlDoc.Load(DataMgr.FileFullPath_StreamingAssets("UnitIntro"));
            }
            else
            {
                xmlDoc.LoadXml(strB.ToString());
            }
            XmlElement xmlRoot = xmlDoc.DocumentElement;
            // Category and unit tags match at any depth; an id attribute that is missing or not
            // numeric makes int.Parse throw.
            XmlNodeList xmlNodeList = xmlRoot.GetElementsByTagName("category");
            foreach (XmlElement category in xmlNodeList)
            {
                string strCategory = category.GetAttribute("title");
                List<UnitIntro> listItem = new List<UnitIntro>();
                XmlNodeList xmlNodeList2 = category.GetElementsByTagName("unit");
                foreach (XmlElement unit in xmlNodeList2)
                {
                    UnitIntro unitIntro = new UnitIntro()
                    {
                        id = int.Parse(unit.GetAttribute("id")),
                        title = unit.GetAttribute("title"),
                        description = unit.GetAttribute("description"),
                        category = strCategory
                    };
                    listItem.Add(unitIntro);
                }
                listAll.Add(listItem);
            }
            return listAll;
        }
        /// <summary>
        /// Reinitializes only when DataMgr.Instance exists, reusing the last XML text passed to
        /// Init.
        /// </summary>
        public static void ResetData()
        {
            ListAll = null;
            ListUnlocked = null;
            ES2.Delete(ConstData.UnitIntro_UnlockInfo);
            if (DataMgr.Instance != null)
            {
                Init(sbXML);
            }
        }

        private static StringBuilder sbXML;   //记录initXML的StringBuilder，为了重置数据重新初始化
        public static void Init(StringBuilder strB = null)
        {
            sbXML = strB;
            ListAll = ReadXML(strB);
            listUnlockedId = DataHandle.Load_UnitIntro();
            // First run: only unit 10001 starts unlocked, and that list is saved at once.
            if (listUnlockedId == null)
            {
                listUnlockedId = new List<int>() { 10001 };
                DataHandle.Save_UnitInfo(listUnlockedId);
            }

            foreach (List<UnitIntro> sublist in ListAll)
            {
                foreach (UnitIntro item in sublist)
                {
                    // Saved ids that match no unit in the XML are ignored.
                    item.bLearned = listUnlockedId.Contains(item.id) ? 2 : 0;
                }
            }
            // Must run after listUnlockedId and ListAll are set, because GetUnlocked reads both.
            ListUnlocked = GetUnlocked();
        }

        /// <summary>
        /// 解锁单位
        /// </summary>
        /// <param name="id"></param>
        /// <returns>能否解锁这个单位</returns>
        public static bool UnlockUnit(int id)
        {
            // Rejecting known ids keeps duplicates out of listUnlockedId and ListUnlocked.
            if (listUnlockedId.Contains(id))
            {
                Debug.Log("u had unlock the id:" + id);
                return false;
            }

            for (int i = 0; i < ListAll.Count; i++)
            {
                for (int j = 0; j < ListAll[i].Count; j++)
                {
                    UnitIntro unit = ListAll[i][j];
                    if (unit.id == id)
                    {
                        unit.bLearned = 1;//未看

                        listUnlockedId.Add(id);

                        // Appending places the unit at the end of its category, so the order here
                        // is unlock order, not XML order.
                        ListUnlocked[i].Add(unit);
                        return true;
                    }
                }
            }

            // An unknown id changes nothing and returns false.
            return false;
        }

        public static bool HasUnlock(int id)
        {
            return listUnlockedId.Contains(id);
        }

        /// <summary>
        /// Inner lists follow the order of listUnlockedId: saved [10003, 10001] in one category
        /// gives that category [10003, 10001].
        /// </summary>
        private static List<List<UnitIntro>> GetUnlocked()
        {
            List<List<UnitIntro>> listUnlock = new List<List<UnitIntro>>();
            for (int i = 0; i < ListAll.Count; i++)
            {
                listUnlock.Add(new List<UnitIntro>());
            }
            // A saved id that appears in two categories is added to both.
            foreach (int id in listUnlockedId)
            {
                for (int i = 0; i < ListAll.Count; i++)
                {
                    for (int j = 0; j < ListAll[i].Count; j++)
                    {
                        if (ListAll[i][j].id == id)
                        {
                            listUnlock[i].Add(ListAll[i][j]);
                        }
                    }
                }
            }
            return listUnlock;
        }
    }
}
