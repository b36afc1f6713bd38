/*
 * Keeps a static map from weapon type to mastery value. Init loads it from the save, or seeds 0
 * for each WeaponSkill category, and adds any types that appeared since the last save. Init
 * therefore needs WeaponSkill.ListAll to be loaded first. Types come from ids: a skill id divided
 * by 10000, or a weapon id's ten-thousands digit.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ralretix
{
    /// <summary>
    /// 武器类型熟练度
    /// </summary>
    public class WeaponMastery
    {
        /// <summary>
        /// Null before Init and after ResetData when DataMgr.Instance is missing.
        /// </summary>
        public static Dictionary<int, int> dicWeaponMastery;//[type,熟练度]

        public static void ResetData()
        {
            dicWeaponMastery = null;
            ES2.Delete(ConstData.WeaponSkill_MasteryInfo);
            if (DataMgr.Instance != null)
            {
                Init();
            }
        }

        public static void Init()
        {
            dicWeaponMastery = DataHandle.Load_WeaponSkill_MasteryInfo();
            if (dicWeaponMastery == null)
            {
                dicWeaponMastery = new Dictionary<int, int>();
                foreach (List<WeaponSkill> item in WeaponSkill.ListAll)
                {
                    // Uses each category's first skill, so an empty category throws, and two
                    // categories with the same type make Add throw.
                    dicWeaponMastery.Add(TypeBySkillId(item[0].id), 0);
                }
                DataHandle.Save_WeaponSkill_MasteryInfo(dicWeaponMastery);
            }
            // Missing types are added and saved only when there are fewer keys than categories.
            if (dicWeaponMastery.Keys.Count < WeaponSkill.ListAll.Count)
            {
                foreach (List<WeaponSkill> item in WeaponSkill.ListAll)
                {
                    int type = TypeBySkillId(item[0].id);
                    if (!dicWeaponMastery.ContainsKey(type))
                    {
                        dicWeaponMastery.Add(type, 0);
                    }
                }
                DataHandle.Save_WeaponSkill_MasteryInfo(dicWeaponMastery);
            }

        }

        /// <summary>
        /// 尝试某只武器的熟练度 100~0
        /// </summary>
        /// <param name="weapon"></param>
        /// <param name="value"></param>        
        public static void ChangeMastery(Weapon weapon, int value)
        {
            int type = TypeByWeaponId(weapon.id);
            ChangeMastery(type, value);
        }
        public static void ChangeMastery(WeaponSkill weaponSkill, int value)
        {
            int type = TypeBySkillId(weaponSkill.id);
            ChangeMastery(type, value);
        }
        public static void ChangeMastery(int weaponType, int value)
        {
            // Throws KeyNotFoundException for a type that is not in the map; the sum is stored as
            // is, with no bound applied here.
            dicWeaponMastery[weaponType] += value;
        }

        /// <summary>
        /// 武器类型 // [100]*106/100000100  
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int TypeByWeaponId(int id)
        {
            // Example: id 1020305 → 10203 → 102 → 2.
            return (id / 100 / 100) % 10;
        }
        public static int TypeBySkillId(int id)
        {
            // Example: skill 30007 → type 3.
            return id / 10000;
        }

        public static int MasteryByWeapon(int weaponId)
        {
            // Throws for a weapon whose type has no entry.
            return dicWeaponMastery[TypeByWeaponId(weaponId)];
        }
        public static int MasteryBySkill(int skillId)
        {
            return dicWeaponMastery[TypeBySkillId(skillId)];
        }

        public static int MasteryByCategoryIndex(int categoryIndex)
        {
            // categoryIndex indexes WeaponSkill.ListAll, and the type comes from that category's
            // first skill.
            return MasteryBySkill(WeaponSkill.ListAll[categoryIndex][0].id);
        }
    }

}
