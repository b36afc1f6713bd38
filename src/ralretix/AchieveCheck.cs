/*
 * Recomputes achievement progress from the current game state. Each handler counts something:
 * dressed equipment of certain kinds, learned rune skills, learned weapon skills per category, or
 * held fragment items. It passes the total to Achievement.IncreaseCurrent with increaseOrSet
 * false, so the total overwrites the stored progress instead of adding to it. Calling a handler
 * again therefore gives the same value rather than counting twice.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    /*
     * 检测成就的完成进度
     */
    public class AchieveCheck
    {


        public AchieveCheck()
        {
            
        }

        public static void OnChangeEquip()
        {
            int dressedNum = 0;
            foreach (Equipment equip in Equipment.listDressed)
            {
                if (equip == null)
                {
                    continue;
                }

                // Integer division drops the last two digits, so an id such as 2000107 gives 20001
                // and is counted; equipment of these four kinds counts toward achievement 30001.
                switch (equip.id / 100)
                {
                    case 20001:
                    case 30001:
                    case 40001:
                    case 50001:
                        dressedNum++;
                        break;
                }
            }
            Achievement.IncreaseCurrent(30001, dressedNum, false);
        }


        public static void OnLearnedRuneSkill()
        {
            int learned = 0;
            foreach (RuneSkill rs in RuneSkill.ListAll)
            {
                if (rs.level > 0)
                {
                    learned++;
                }
            }

            Achievement.IncreaseCurrent(30002, learned, false);
        }


        public static void OnLearnedWeaponSkill(int categoryIndex)
        {
            RefreshAchievesAboutWeaponSkill();          //如果其他地方调用，全部刷新
        }



        public static void RefreshAchievesAboutWeaponSkill()
        {
            int[] ids = new int[4] { 30003, 30004, 30005, 30006 };
            for (int i = 0; i < WeaponSkill.ListAll.Count; i++)
            {
                int learned = 0;
                foreach (WeaponSkill ws in WeaponSkill.ListAll[i])
                {
                    if (ws.bLearned)
                    {
                        learned++;
                    }
                }
                // ids[i] pairs category i with achievement 30003 + i; categories after the fourth
                // are counted but never reported.
                if (i < ids.Length)   //最多支持4个
                    Achievement.IncreaseCurrent(ids[i], learned, false);
            }
        }


        public static void OnObtainItem(int id)
        {
            switch (id)
            {
                case 10001:     //第1次碎片
                    Achievement.IncreaseCurrent(10003, Item.GetItemCount(10001), false);
                    break;
                case 10003:     //第2次碎片
                    Achievement.IncreaseCurrent(10004, Item.GetItemCount(10003), false);
                    break;
            }
        }
    }
}
