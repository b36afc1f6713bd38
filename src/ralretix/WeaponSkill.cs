/*
 * Loads weapon skills grouped by weapon element from XML into ListAll. It merges the saved
 * learned-id list with a fixed default set and sets each skill's bLearned. LearnSkill marks one
 * skill learned and fires OnLearnedWeaponSkill with its category index. Init must run first, and
 * ResetData deletes the save key and reinitializes from the same source. WeaponMastery derives its
 * types from these categories.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using I2.Loc;
using System.Collections;
using UnityEngine;

namespace ralretix
{
    public class WeaponSkill
    {
        public int id;
        public string title;
        public int price;
        public string keys;
        /// <summary>
        /// Read from the "keys2" attribute.
        /// </summary>
        public string keysKeyboard;
        public string description;
        public bool bLearned;
        public string weaponTitle;

        /// <summary>
        /// Receives the outer ListAll index of the learned skill.
        /// </summary>
        public static Action<int> OnLearnedWeaponSkill;
        /// <summary>
        /// Always contains every id in DefaultLeardID after Init.
        /// </summary>
        public static List<int> listLearnedId;   //已购买的武器行为技能id


        /// <summary>
        /// One inner list per weapon element, in XML order.
        /// </summary>
        public static List<List<WeaponSkill>> ListAll { get; private set; }     //用于显示的所有技能id        

        private static List<List<WeaponSkill>> ReadXML(StringBuilder strB)
        {
            List<List<WeaponSkill>> list = new List<List<WeaponSkill>>();

            XmlDocument xmlDoc = new XmlDocument();
            if (strB == null)
            {
                xmlDoc.Load(DataMgr.FileFullPath_StreamingAssets("weaponSkill"));
            }
            else
            {
                xmlDoc.LoadXml(strB.ToString());
            }
            XmlElement xmlRoot = xmlDoc.DocumentElement;
            XmlNodeList xmlNodeList = xmlRoot.GetElementsByTagName("weapon");
            foreach (XmlElement weapon in xmlNodeList)
            {
                string weaponTitle = weapon.GetAttribute("title");
                List<WeaponSkill> listWeaponItem = new List<WeaponSkill>();

                XmlNodeList xmlNodeList2 = weapon.GetElementsByTagName("skill");
                foreach (XmlElement skill in xmlNodeList2)
                {
                    // int.Parse throws if a skill's id or price attribute is missing or not
                    // numeric.
                    WeaponSkill weaponItem = new WeaponSkill()
                    {
                        id = int.Parse(skill.GetAttribute("id")),
                        title = skill.GetAttribute("title"),
                        price = int.Parse(skill.GetAttribute("price")),
                        keys = skill.GetAttribute("keys"),
                        keysKeyboard = skill.GetAttribute("keys2"),
                        description = skill.GetAttribute("description"),
                        weaponTitle = weaponTitle
                    };
                    listWeaponItem.Add(weaponItem);
                }
                list.Add(listWeaponItem);
            }
            return list;
        }
        public static void ResetData()
        {
            ListAll = null;
            ES2.Delete(ConstData.WeaponSkill_BoughtInfo);
            if (DataMgr.Instance != null)
            {
                Init(sbXML);
            }
        }

        //take refresh.    
        private static StringBuilder sbXML;
        public static void Init(StringBuilder strB = null)
        {
            sbXML = strB;
            // Repeated Init calls do not add the achievement handler again, as long as the
            // delegate holds something.
            if (OnLearnedWeaponSkill == null)
            {
                OnLearnedWeaponSkill += AchieveCheck.OnLearnedWeaponSkill;
            }
            ListAll = ReadXML(strB);

            listLearnedId = DataHandle.Load_WeaponSkill();
            // First run: only the defaults are learned, and achievements are refreshed one frame
            // later through DataMgr.Instance, which must exist.
            if (listLearnedId == null)
            {
                listLearnedId = new List<int>(DefaultLeardID);
                DataMgr.Instance.StartCoroutine(DelayInit());
            }
            else
            {
                // Adds default ids missing from an existing save, so defaults added later still
                // count as learned.
                foreach (int item in DefaultLeardID)
                {
                    if (!listLearnedId.Contains(item))
                    {
                        listLearnedId.Add(item);
                    }
                }
            }

            foreach (List<WeaponSkill> sublist in ListAll)
            {
                foreach (WeaponSkill item in sublist)
                {
                    item.bLearned = listLearnedId.Contains(item.id);
                }
            }
        }

        static IEnumerator DelayInit()
        {
            yield return null;
            AchieveCheck.RefreshAchievesAboutWeaponSkill();
        }


        /// <summary>
        /// 发送解锁技能的消息记录，并保存
        /// </summary>
        /// <param name="id"></param>
        /// <returns>true:id对应数据,并已学会 ; false: id 不对应数据 </returns>
        public static bool LearnSkill(int id)
        {
            // Returns at the first matching id and changes only in-memory state. It does not check
            // whether the skill was already learned, so calling it twice for one id adds the id to
            // listLearnedId twice.
            for (int i = 0; i < ListAll.Count; i++)
            {
                foreach (WeaponSkill item in ListAll[i])
                {
                    if (item.id == id)
                    {
                        item.bLearned = true;
                        listLearnedId.Add(id);
                        if (OnLearnedWeaponSkill != null)
                        {
                            // i is the category index, not the skill id.
                            OnLearnedWeaponSkill(i);
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        public static bool HasLearned(int id)
        {
            // Reads listLearnedId rather than bLearned; Init and LearnSkill keep the two in step.
            return (listLearnedId.Contains(id));
        }

        /// <summary>
        /// Grouped by leading digit, which TypeBySkillId turns into a weapon type: 50009 → type 5.
        /// </summary>
        static int[] DefaultLeardID = new int[] { 10001, 10002, 10008, 10009, 20001, 20002, 20007, 20008, 30001, 30002, 30007, 30008, 40001, 40002, 40008, 40009, 50001, 50002, 50003, 50009, 50010, 50011, 60001, 60002, 60003, 60004, 60009, 60010, 60011, 60012 };
    }//WeaponSkill
}
