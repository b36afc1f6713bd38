/*
 * Holds the achievement catalog and each achievement's progress. Init reads the definitions from
 * XML into ListAll, grouped to match the category titles in ListCategory at the same index, and
 * copies saved progress from dicReachCurrent into each object. SetAchievement, IncreaseCurrent and
 * SetHasReceivedReward then update the dictionary and the matching object together, each finding
 * the achievement by scanning every category. A progress of int.MaxValue marks an achievement
 * whose reward has been taken. Changes stay in memory until Save_AchieveCurrentCount writes the
 * dictionary.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System.Xml;
using UnityEngine.UI;

namespace ralretix
{
    /*
     * 成就
     */
    
    public class Achievement
    {
        #region field
        public int id;
        public string title;
        public string description;      //描述只有武器技能类相关有，其余的为null或者nil
        public int reachMax;            //非武器技能类的值
        public int reachCurrent;            //已经完成度
        public List<Reward> listReward;
        /// <summary>
        /// Progress keyed by achievement id, loaded from and saved to persistent storage; it
        /// mirrors reachCurrent of the matching objects, and its key set decides which ids the
        /// public methods accept.
        /// </summary>
        static Dictionary<int, int> dicReachCurrent;
        #endregion

        #region main
        public static List<List<Achievement>> ListAll { get; private set; }
        public static List<string> ListCategory { get; private set; }

        /// <summary>
        /// Parses the streaming-assets file when strB is null, otherwise the given XML text. Each
        /// type element adds one title to ListCategory and one list to the result at the same
        /// index. GetElementsByTagName searches all descendants, so nesting depth does not matter.
        /// A missing or non-numeric id, reachMax or reward attribute makes int.Parse throw out of
        /// the whole read.
        /// </summary>
        static List<List<Achievement>> ReadXML(StringBuilder strB)
        {
            ListCategory = new List<string>();
            List<List<Achievement>> ret = new List<List<Achievement>>();

            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            if (strB == null)
            {
                xdoc.Load(DataMgr.FileFullPath_StreamingAssets("achievement"));
            }
            else
            {
                xdoc.LoadXml(strB.ToString());      //注意strB一定要先设置为 [ allValueADD ]
            }

            XmlElement xroot = xdoc.DocumentElement;
            XmlNodeList nodeList_type = xroot.GetElementsByTagName("type");
            foreach (XmlElement eleType in nodeList_type)
            {
                ListCategory.Add(eleType.GetAttribute("title"));
                List<Achievement> listA = new List<Achievement>();

                XmlNodeList nodeList_ach = eleType.GetElementsByTagName("achieve");
                foreach (XmlElement ele in nodeList_ach)  //遍历1个节点 
                {
                    Achievement ach = new Achievement
                    {
                        id = int.Parse(ele.GetAttribute("id")),
                        title = ele.GetAttribute("title"),
                        description = ele.GetAttribute("description"),
                        reachMax = int.Parse(ele.GetAttribute("reachMax")),
                        listReward = new List<Reward>(),
                    };

                    //武器技能类精通
                    if (ach.reachMax == -1)
                    {
                        // A reachMax of -1 means the maximum is the current number of rune or
                        // weapon skills, so those skill lists must already be filled when Init
                        // runs.
                        ach.reachMax = Calc_reachMax(ach.id);
                    }

                    XmlNodeList nodeList_reward = ele.GetElementsByTagName("reward");
                    foreach (XmlElement eleR in nodeList_reward)
                    {
                        Reward rd = new Reward
                        {
                            type = (RewardType)int.Parse(eleR.GetAttribute("type")),
                            id = int.Parse(eleR.GetAttribute("id")),
                            value = int.Parse(eleR.GetAttribute("value")),
                            description = eleR.GetAttribute("description")
                        };

                        ach.listReward.Add(rd);
                    }

                    listA.Add(ach);
                }


                ret.Add(listA);
            }

            return ret;
        }
        /// <summary>
        /// Ids 30003 to 30006 map to weapon-skill categories 0 to 3, the same pairing
        /// AchieveCheck.RefreshAchievesAboutWeaponSkill uses; any other id gets a maximum of 0.
        /// </summary>
        static int Calc_reachMax(int id)
        {
            switch (id)
            {
                case 30002: return RuneSkill.ListAll.Count;
                case 30003: return WeaponSkill.ListAll[0].Count;
                case 30004: return WeaponSkill.ListAll[1].Count;
                case 30005: return WeaponSkill.ListAll[2].Count;
                case 30006: return WeaponSkill.ListAll[3].Count;
                default: return 0;
            }
        }

        #region ResetData
        /// <summary>
        /// The XML source last passed to Init, reused by ResetData so a reset rebuilds from the
        /// same text or, when null, from the file.
        /// </summary>
        static StringBuilder sbXML;

        /// <summary>
        /// Clears progress in memory and deletes the saved record, then rebuilds only when
        /// DataMgr.Instance exists; otherwise ListAll stays null until Init is called again.
        /// </summary>
        public static void ResetData()
        {
            ListAll = null;
            dicReachCurrent = null;
            ES2.Delete(ConstData.Achievement_ReachedInfo);

            if (DataMgr.Instance != null)
            {
                Init(sbXML);
            }
        }

        #endregion

        #region Interface    public
        public static void Init(StringBuilder strB = null)
        {
            Set_AchieveHelp_byGamePlatform();
            sbXML = strB;
            // Saved progress is loaded only when the dictionary is null, that is on the first call
            // or after a reset; later calls keep the in-memory values.
            if (dicReachCurrent == null)
            {
                dicReachCurrent = DataHandle.Load_AchieveReachedInfo();
            }
            if (dicReachCurrent == null)
            {
                dicReachCurrent = new Dictionary<int, int>();
                DataHandle.Save_AchieveReachedInfo(dicReachCurrent);
            }

            ListAll = ReadXML(strB);        //ListAll,因为当文件没有下载完整的时候会报错。

            foreach (List<Achievement> item in ListAll)
            {
                foreach (Achievement achi in item)
                {
                    if (dicReachCurrent.ContainsKey(achi.id))
                    {
                        achi.reachCurrent = dicReachCurrent[achi.id];       //给每个成就对象赋值进度
                    }
                    else
                    {
                        // Ids absent from the saved data start at 0 here but reach storage only
                        // when Save_AchieveCurrentCount runs.
                        dicReachCurrent.Add(achi.id, 0);                 //新加载的成就所加载的数据包括这个，初始化为0
                    }
                }
            }
        }

        /// <summary>
        /// Mode 0 clears progress, 1 fills it to reachMax, and 2 marks it rewarded with
        /// int.MaxValue; any other mode logs and returns false. No message or platform unlock is
        /// raised. It also returns false when the id is saved but absent from ListAll.
        /// </summary>
        public static bool SetAchievement(int id, int zero_reachMax_max)
        {
            if (!dicReachCurrent.ContainsKey(id))
            {
                Debug.LogError("achieve id is not exist:" + id);
                return false;
            }

            foreach (List<Achievement> v in ListAll)
            {
                foreach (Achievement achv in v)
                {
                    if (achv.id == id)
                    {
                        int newCurrent = 0;
                        switch (zero_reachMax_max)
                        {
                            case 0: newCurrent = 0; break;
                            case 1: newCurrent = achv.reachMax; break;
                            case 2: newCurrent = int.MaxValue; break;
                            default:
                                Debug.LogError("error para zero_reachMax_max:" + zero_reachMax_max); return false;
                        }
                        dicReachCurrent[id] = newCurrent;
                        achv.reachCurrent = newCurrent;


                        Debug.Log("Set success");
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// With increaseOrSet true, adds count only while progress is below reachMax; with false,
        /// overwrites progress with count, which may lower it. Either way, an achievement already
        /// marked rewarded is left alone. needMsg is taken before the change, so the message
        /// appears only on the call that moves progress from below the maximum to at or above it.
        /// Example: reachMax 5, progress 4, count 1 gives 5 and one message; a second call returns
        /// false.
        /// </summary>
        public static bool IncreaseCurrent(int id, int count = 1, bool increaseOrSet = true)
        {
            if (!dicReachCurrent.ContainsKey(id))
            {
                Debug.LogError("achieve id is not exist:" + id);
                return false;
            }

            foreach (List<Achievement> v in ListAll)
            {
                foreach (Achievement achv in v)
                {
                    if (achv.id == id)
                    {
                        if (achv.reachCurrent == int.MaxValue)
                        {
                            return false;       //已经满了
                        }

                        bool needMsg = achv.reachCurrent < achv.reachMax;

                        if (increaseOrSet)
                        {
                            if (achv.reachCurrent >= achv.reachMax)
                            {
                                return false;
                            }
                            dicReachCurrent[id] += count;
                            achv.reachCurrent += count;
                        }
                        else
                        {
                            dicReachCurrent[id] = count;
                            achv.reachCurrent = count;
                        }

                        if(needMsg)
                            ShowMsg(achv);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Persists the whole progress dictionary; call after changes that must survive a restart.
        /// </summary>
        public static void Save_AchieveCurrentCount()
        {
            DataHandle.Save_AchieveReachedInfo(dicReachCurrent);
        }

        /// <summary>
        /// Shows a button-less box with the text keyed achieve_Reach followed by the title, and
        /// only once progress is at least reachMax.
        /// </summary>
        static void ShowMsg(Achievement v)
        {
            if (v.reachCurrent >= v.reachMax)
            {
                StringBuilder txt = new StringBuilder(MsgTips.Dic["achieve_Reach"] + v.title);
                MsgBoxMgr.ShowMsg_0Btn(txt.ToString(), null);
            }
        }

        /// <summary>
        /// 读取后，调用此方法，置为已经领取过奖励
        /// </summary>
        public static bool SetHasReceivedReward(int id)
        {
            if (!dicReachCurrent.ContainsKey(id))
            {
                Debug.LogError("achieve id is not exist:" + id);
                return false;
            }

            foreach (List<Achievement> v in ListAll)
            {
                foreach (Achievement achv in v)
                {
                    if (achv.id == id)
                    {
                        // The reward is marked as taken even when progress is short of the
                        // maximum, with only a warning logged. The same id is then unlocked on the
                        // game platform when a helper is set.
                        if (dicReachCurrent[id] < achv.reachMax)
                        {
                            Debug.LogWarning("SetHasReceivedReward! bug not reach the max:" + dicReachCurrent[id] + "/" + achv.reachMax);
                        }
                        dicReachCurrent[id] = int.MaxValue;
                        achv.reachCurrent = int.MaxValue;

                        if (GamePlatformHelp != null)
                        {
                            GamePlatformHelp.TriggerAchieve(id);
                        }

                        return true;
                    }
                }
            }

            return false;
        }
        #endregion
        #endregion

        #region Game Platform Achieve Help
        /// <summary>
        /// Assigned on every Init; when null, HasEarned returns false and no platform unlock
        /// happens.
        /// </summary>
        static IAchieve GamePlatformHelp;
        static void Set_AchieveHelp_byGamePlatform()
        {
            GamePlatformHelp = Steam_help.Instance;

        }



        /// <summary>
        /// Asks the platform, not the local progress, whether an achievement is unlocked.
        /// </summary>
        public static bool HasEarned(int id)
        {
            if (GamePlatformHelp != null)
            {
                return GamePlatformHelp.HasEarned(id);
            }
            return false;
        }

        #endregion
    }
}
