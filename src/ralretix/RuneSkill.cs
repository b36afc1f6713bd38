/*
 * Loads rune skill definitions from XML rows into the flat static ListAll and records each row's
 * layout in listOffset. Init then applies saved levels from DataHandle, seeding defaults on first
 * run. Init must run before any lookup, because every static method iterates ListAll. LearnSkill
 * raises or lowers one level in memory and fires OnLearnedRuneSkill. Save_RuneSkill persists the
 * levels, and ResetData deletes the save key and rebuilds from the same XML source.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.Collections;
using I2.Loc;
using UnityEngine;

namespace ralretix
{
    public class RuneSkill
    {
        public int id;
        public string title;
        public string description;
        /// <summary>
        /// HasLearnedMax compares this against listLevelInfo.Count, so levels run from 0 up to that
        /// count.
        /// </summary>
        public int level;   //0 not learned
        public int learnMinHeroLv;
        public bool canSetting;
        public int progressMin; // 进度最小为强化等级(0开始)
        public int progressMax; // 进度最大为强化等级+1
        /// <summary>
        /// The order of the lvInfo elements gives the level order, and the count is the maximum
        /// level.
        /// </summary>
        public List<KeyValuePair<string, int>> listLevelInfo;   //key:description ,value:price
        /// <summary>
        /// Fired after each LearnSkill call that finds its id. Init subscribes the AchieveCheck
        /// handler only while the delegate is null.
        /// </summary>
        public static Action OnLearnedRuneSkill;

        /// <summary>
        /// Runes appear row by row in XML order; it is null before Init, and after ResetData when
        /// DataMgr.Instance is missing.
        /// </summary>
        public static List<RuneSkill> ListAll { get; private set; }     //用于显示的所有技能
        //[rune,rune],[rune,rune] 用于显示
        public static List<List<int>> listOffset; // offsetX,offsetY,类型数量

        /// <summary>
        /// Linear search that returns null for an unknown id.
        /// </summary>
        public static RuneSkill RuneSkillByID(int id)
        {
            foreach (RuneSkill item in ListAll)
            {
                if (item.id == id)
                {
                    return item;
                }
            }
            return null;
        }

        private static List<RuneSkill> ReadXML(StringBuilder strB, out List<List<int>> listOffset)
        {
            List<RuneSkill> listAll = new List<RuneSkill>();            // all in one list
            XmlDocument xmlDoc = new XmlDocument();
            if (strB == null)
            {
                xmlDoc.Load(DataMgr.FileFullPath_StreamingAssets("runeSkill"));
            }
            else
            {
                xmlDoc.LoadXml(strB.ToString());
            }
            XmlElement xmlRoot = xmlDoc.DocumentElement;
            XmlNodeList xmlNodeList = xmlRoot.GetElementsByTagName("row");
            listOffset = new List<List<int>>();
            foreach (XmlElement row in xmlNodeList)
            {
                List<RuneSkill> listRowItem = new List<RuneSkill>();

                XmlNodeList xmlNodeList2 = row.GetElementsByTagName("rune");
                // int.Parse throws FormatException if a row lacks offsetX or offsetY, because
                // GetAttribute then returns an empty string.
                listOffset.Add(new List<int>() { int.Parse(row.GetAttribute("offsetX")), int.Parse(row.GetAttribute("offsetY")), xmlNodeList2.Count });// offsetX,offsetY,类型数量
                foreach (XmlElement rune in xmlNodeList2)
                {
                    // canSetting is true for any value except "0", including a missing attribute.
                    // The level starts at 0 until Init applies the saved levels.
                    RuneSkill runeSkill = new RuneSkill()
                    {
                        id = int.Parse(rune.GetAttribute("id")),
                        title = rune.GetAttribute("title"),
                        description = rune.GetAttribute("description"),
                        learnMinHeroLv = int.Parse(rune.GetAttribute("learnMinHeroLv")),
                        level = 0,
                        canSetting = rune.GetAttribute("canSetting") != "0",
                        progressMin = int.Parse(rune.GetAttribute("progressMin")),
                        progressMax = int.Parse(rune.GetAttribute("progressMax")),
                    };

                    List<KeyValuePair<string, int>> listLevelInfo = new List<KeyValuePair<string, int>>();
                    XmlNodeList xmlNodeList3 = rune.GetElementsByTagName("lvInfo");
                    foreach (XmlElement lvInfo in xmlNodeList3)
                    {
                        string description = lvInfo.GetAttribute("description");
                        int price = int.Parse(lvInfo.GetAttribute("price"));
                        listLevelInfo.Add(new KeyValuePair<string, int>(description, price));
                    }
                    runeSkill.listLevelInfo = listLevelInfo;
                    listRowItem.Add(runeSkill);
                }
                listAll.AddRange(listRowItem);
            }
            return listAll;
        }

        /// <summary>
        /// Reinitializes only when DataMgr.Instance exists, reusing the last text given to Init
        /// (null means the StreamingAssets file).
        /// </summary>
        public static void ResetData()
        {
            ListAll = null;
            ES2.Delete(ConstData.RuneSkill_LevelInfo);
            if (DataMgr.Instance != null)
            {
                Init(sbXML);
            }
        }

        private static StringBuilder sbXML;   //记录initXML的StringBuilder，为了重置数据重新初始化
        public static void Init(StringBuilder strB = null)
        {
            sbXML = strB;
            // The null check stops repeated Init calls from adding the achievement handler again,
            // but only while nothing else is subscribed.
            if (OnLearnedRuneSkill == null)
            {
                OnLearnedRuneSkill += AchieveCheck.OnLearnedRuneSkill;
            }
            ListAll = ReadXML(strB, out listOffset);
            // Maps rune id to saved level.
            Dictionary<int, int> dic = DataHandle.Load_RuneSkill();
            // No save yet: seed default levels, start a coroutine that adds the seed count (2) to
            // achievement 30002 one frame later, and persist the seed. This path needs
            // DataMgr.Instance to be non-null.
            if (dic == null)
            {
                //初始化强化技能
                if (zhuangtai.cjname != "sence_zhulindaroubo")
                {
                    // The default set depends on whether zhuangtai.cjname equals the scene name
                    // compared above; both sets give 10005 level 1.
                    dic = new Dictionary<int, int>()
                {
                    {10011,1 },//轻功熟练D
                    { 10005,1},//血条上限D
                };
                }
                else
                {
                    dic = new Dictionary<int, int>()
                     {
                         {10005 ,1},//血条上限D
                         {10037,1}
                     };
                }
                //0成就
                DataMgr.Instance.StartCoroutine(DelayInit(dic.Count));
                DataHandle.Save_RuneSkill(dic);
            }
            foreach (RuneSkill item in ListAll)
            {
                // Saved ids that have no rune in ListAll are ignored, and runes missing from the
                // save get level 0.
                item.level = dic.ContainsKey(item.id) ? dic[item.id] : 0;
            }
        }

        //performance
        static IEnumerator DelayInit(int count)
        {
            // Waits one frame before updating the achievement.
            yield return null;
            Achievement.IncreaseCurrent(30002, count, false);
        }

        /// <summary>
        /// Picks one learned rune other than 10011 and lowers it by one level. Returns its title,
        /// or an empty string when nothing qualifies.
        /// </summary>
        public static string ForgetRandomSkill()
        {
            List<RuneSkill> list = new List<RuneSkill>();
            foreach (RuneSkill item in ListAll)
            {
                if (item.id == 10011) continue;//不忘记轻功
                if (item.level > 0)
                    list.Add(item);
            }
            string forgetName = string.Empty;
            // Requests one random element from the learned list; an empty result leaves all levels
            // unchanged.
            List<RuneSkill> forget = MyRandom.RandomNum<RuneSkill>(1, list);
            if (forget.Count > 0)
            {
                LearnSkill(forget[0].id, false);
                forgetName = forget[0].title;
            }
            Debug.Log("forgetName:" + forgetName);
            return forgetName;
        }


        /// <summary>
        /// Adjusts every rune with a matching id by +1 or -1 and returns whether any matched; the
        /// event fires only on a match. Levels change only in memory, and Save_RuneSkill writes
        /// them.
        /// </summary>
        public static bool LearnSkill(int id, bool learnOrForget = true)
        {
            Dictionary<int, int> dic = new Dictionary<int, int>();
            bool has = false;
            foreach (RuneSkill item in ListAll)
            {
                if (item.id == id)
                {
                    if (learnOrForget)
                    {
                        item.level += 1;
                    }
                    else//技能设置信息中，要删除此技能
                    {
                        item.level -= 1;
                        // When a forget drops a rune to level 0, the settings UI is told to remove
                        // it.
                        if (item.level == 0)
                        {
                            UI_Rune_btnSetting.OnForgetSkill(id);
                        }
                    }
                    has = true;
                }

                if (item.level > 0)
                {
                    dic.Add(item.id, item.level);
                }
            }
            if (has)
            {
                if (OnLearnedRuneSkill != null)
                {
                    OnLearnedRuneSkill();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only runes with a level above 0 are written, so unlearned runes are absent from the save
        /// and load back as 0.
        /// </summary>
        public static void Save_RuneSkill()
        {
            Dictionary<int, int> dic = new Dictionary<int, int>();
            foreach (RuneSkill item in ListAll)
            {
                if (item.level > 0)
                {
                    dic.Add(item.id, item.level);
                }
            }
            DataHandle.Save_RuneSkill(dic);
        }

        /// <summary>
        /// 已经强化完成
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool HasLearnedMax(int id)
        {
            foreach (RuneSkill item in ListAll)
            {
                if (item.id == id)
                {
                    return item.level >= item.listLevelInfo.Count;
                }
            }
            // An unknown id is logged and treated as already complete.
            Debug.LogError("can't find the id:" + id);
            return true;
        }

        public static int GetSkillLv(int id)
        {
            foreach (RuneSkill item in ListAll)
            {
                if (item.id == id)
                {
                    return item.level;
                }
            }
            // Returns -1 for an unknown id, which keeps it apart from an unlearned level of 0.
            return -1;
        }

    }

}
