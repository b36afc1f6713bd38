/*
 * Picks random equipment ids for level rewards, bottle drops and the shop.
 * RandomEquip_SameProbability builds the pool: every level of each base item under id 60000 whose
 * progress range covers the hero's progress and whose quality bit is in the mask. It then removes
 * ids already in the bag, promised as achievement rewards, in Equipment.RemainForever or already
 * in the shop, and draws uniformly from what remains. The other pickers choose a quality mask from
 * a score or from percentage bands. Level ids are base id × 100 + level index + 2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


namespace ralretix
{
    public class RandomMgr
    {
        // 【关卡】内 随机装备或道具
        public static bool RandomEquipOrItem_forGameWhichReward(int score, out int id)
        {
            // 6分以下，一定概率送蘑菇药水
            if (score < 6)
            {
                // Random.Range with ints excludes the maximum, so rand is 1–99. Values 1–14 give
                // the small mushroom (14/99), 15–29 the big one (15/99), and both return false
                // because the result is an item, not equipment.
                int rand = UnityEngine.Random.Range(1, 100);
                if (rand < 30)
                {
                    if (rand < 15)
                    {
                        id = 10006; // 小蘑菇
                    }
                    else
                    {
                        id = 10007; // 大蘑菇
                    }
                    return false;
                }
            }

            Debug.Log("score:"+score);
            // Mask 1 is white only for score ≤ 3; mask 3 is white or green for higher scores,
            // including scores under 6 that missed the mushroom roll.
            int flag = 3;
            if (score <= 3)
            {
                flag = 1;
            }
            var list = RandomEquip_SameProbability(1, -1, flag); // 白，绿
            // An empty pool gives id 0, which falls back to the big mushroom and returns false.
            id = list.Count > 0 ? list[0] : 0;
            if (id == 0)
            {
                id = 10007; // 大蘑菇
                return false;
            }
            return true;
        }

        // 尼弗间盘可重复掉好装备
        public static bool RandomEquipOrItem_forGameWhichReward_ProtectLi(int score, out int id)
        {
            // Score ≤ 3 uses mask 7 (white, green, blue), score ≥ 6 uses 14 (green, blue, gold),
            // and 4–5 use 15 (all). There is no mushroom roll here.
            int flag = 15;
            if (score <= 3)
            {
                flag = 7;
            }
            else if (score >= 6)
            {
                flag = 14;
            }
            var list = RandomEquip_SameProbability(1, -1, flag); // 白，绿，蓝，金
            id = list.Count > 0 ? list[0] : 0;
            if (id == 0)
            {
                id = 10007; // 大蘑菇
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns level ids of the given quality not already in the bag. id_withoutLv must exist
        /// in Equipment.listAll, otherwise equip stays null and the loop throws; with duplicate ids
        /// the last match wins.
        /// </summary>
        public static List<int> FindSameNameEquips(int id_withoutLv, int quality)
        {
            Equipment equip = null;
            foreach (Equipment item in Equipment.listAll)
            {
                if (item.id == id_withoutLv)
                {
                    equip = item;
                }
            }
            List<int> tmp = new List<int>();
            int equipFinalId = 0;
            for (int i = 0; i < equip.ListLvUpInfo.Count; i++)
            {
                equipFinalId = equip.id * 100 + i+2;
                // The fourth Key entry is converted to a quality by Equipment.CountBySkillNum,
                // exactly as in RandomEquip_SameProbability.
                int num = (int)(equip.ListLvUpInfo[i].Key[3]);
                int q = Equipment.CountBySkillNum(num);
                if (q == quality)
                {
                    Equipment e = Equipment.listInBag.Find((x)=>
                    {
                        return x.id == equipFinalId;
                    });
                    if (e == null)
                    {
                        tmp.Add(equipFinalId);
                    }
                }
            }

            return tmp;
        }

        // 随机装备（除不可掉落），等概率
        // equipType -1全随机; qualityCombine 1白 2绿 4蓝 8金，用“或”组合
        public static List<int> RandomEquip_SameProbability(int count, int equipType=-1, int qualityCombine=15)
        {
            bool isExcludeEquipHadInBag = true;
            bool isExcludeEquipHadReward = true;

            List<int> tmp = new List<int>();
            if (equipType!=-1)
            {
                // A valid type matches id / 10000, so base id 30512 is type 3.
                if (equipType<1 || equipType>6)
                {
                    Debug.LogError("para equipType error:"+equipType);
                    return tmp;
                }
            }

            int curProgress = DataMgr.Instance.HeroProperty.Progress;
            foreach (Equipment item in Equipment.listAll)
            {
                if (item.id >= 60000)
                {
                    continue;
                }
                // progressMin is inclusive and progressMax exclusive.
                if (!(curProgress >= item.progressMin && curProgress < item.progressMax))
                {
                    continue;
                }
                if (equipType != -1 && item.id / 10000 != equipType)
                {
                    continue;
                }
                for (int i = 0; i < item.ListLvUpInfo.Count; i++)
                {
                    int num = (int)(item.ListLvUpInfo[i].Key[3]);
                    int quality = Equipment.CountBySkillNum(num);
                    // Quality q tests bit 2^q. Quality 2 gives 4 (blue), which passes mask 6 but
                    // not mask 3.
                    if (((int)Math.Pow(2, quality) & qualityCombine)!=0)
                    {
                        tmp.Add(item.id*100+i+2);
                    }
                }
            }

            // equipment in bag
            if (isExcludeEquipHadInBag)
            {
                // Removing inside foreach would throw on the next iteration, so each bag item
                // removes at most one id and then breaks.
                foreach (Equipment equip in Equipment.listInBag)
                {
                    foreach (var i in tmp)
                    {
                        if (equip.id == i)
                        {
                            tmp.Remove(i);
                            break;
                        }
                    }
                }
            }

            // equipment in reward
            if (isExcludeEquipHadReward)
            {
                // Equipment listed as an achievement reward is never offered as a random drop;
                // List.Remove drops its first occurrence.
                for (int i = 0; i < Achievement.ListAll.Count; i++)
                {
                    for (int j = 0; j < Achievement.ListAll[i].Count; j++)
                    {
                        Achievement ahievDaoju = Achievement.ListAll[i][j];
                        if (ahievDaoju.listReward.Count == 0)
                        {
                            continue;
                        }
                        foreach (Reward reward in ahievDaoju.listReward)
                        {
                            if (reward.type == RewardType.equipment)
                            {
                                tmp.Remove(reward.value);
                            }
                        }

                    }
                }
            }

            tmp.RemoveAll((id) => {
                return Equipment.RemainForever.Contains(id);
            });

            // Same break-after-remove pattern as the bag loop, so shop ids are not drawn again.
            foreach (int item in Equipment.ListInShop)
            {
                foreach (var i in tmp)
                {
                    if (item==i)
                    {
                        tmp.Remove(i);
                        break;
                    }
                }
            }
            // Callers treat an empty result as nothing found.
            return MyRandom.RandomNum(count, tmp);
        }

        // 随机瓶子(关卡模式)掉落，随机一个品质，然后等概率
        public static int RandomEquip_DropDown(float probabilityQ3 = 3, float probabilityQ2 = 15, float probabilityQ1 = 32)
        {
            // Wraps the quality roll with custom band widths, yielding -1 when the chosen
            // quality's pool is empty.
            int id = RandomEquip_ProbabilityByQuality(probabilityQ3, probabilityQ2, probabilityQ1);
            if (id > 0)
            {
                return id;
            }
            return -1;
        }

        // 随机5个商店装备
        public static List<int> RandomEquip_Shop()
        {
            // Makes up to 20 attempts to fill 5 slots. Each id found is added to
            // Equipment.ListInShop, which the pool excludes, so the same shop cannot repeat an
            // item; the shop may end up with fewer than 5 ids. ListInShop is not cleared here.
            List<int> shop = new List<int>();
            // 随机5个商店品
            for (int i = 0; i < 20; i++)
            {
                int id = RandomEquip_ProbabilityByQuality();
                if (id == -1)
                {
                    continue;
                }
                shop.Add(id);
                Equipment.ListInShop.Add(id);
                if (shop.Count == 5)
                {
                    break;
                }
            }
            return shop;
        }

        // 按概率使用装备，先确定品质；返回装备id
        static int RandomEquip_ProbabilityByQuality(float probabilityQ3 = 3, float probabilityQ2 = 15, float probabilityQ1 = 32)
        {
            List<int> equip = new List<int>();
            // 随机3%概率，金装
            float rand = UnityEngine.Random.Range(0f, 100f);
            // With the defaults over 0–100: below 3 is gold, 3–18 blue, 18–50 green, and the
            // remaining 50% white. For rand = 20: 20 − 3 = 17 is not under 15, but 17 − 15 = 2 is
            // under 32, so the mask is 2 (green).
            if (rand < probabilityQ3)
            {
                equip = RandomMgr.RandomEquip_SameProbability(1, -1, 8); // quality=8
            }
            else if (rand - probabilityQ3 < probabilityQ2)
            {
                equip = RandomMgr.RandomEquip_SameProbability(1, -1, 4); // quality=4
            }
            else if (rand - probabilityQ3 - probabilityQ2 < probabilityQ1)
            {
                equip = RandomMgr.RandomEquip_SameProbability(1, -1, 2); // quality=2
            }
            else
            {
                equip = RandomMgr.RandomEquip_SameProbability(1, -1, 1); // quality=1
            }
            // There is no fallback to another quality; an empty pool for the rolled band returns
            // -1.
            if (equip.Count > 0)
            {
                return equip[0];
            }
            return -1; // no found
        }

    }
}
