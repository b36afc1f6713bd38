/*
 * Achievement screen on the shared category-and-cell layout. It fills cells from
 * Achievement.ListAll, shows per-category counts of rewards ready to claim, lists the rewards of
 * the selected entry, and on confirm grants them. A reachCurrent of int.MaxValue marks an
 * achievement whose reward was already received.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    public class UI_Achievement : UI_Standard<Achievement>
    {
        public Text txtInfo;
        [Header("num")]
        public Text[] txtNums;

        /// <summary>
        /// Counts per category the achievements that are reached but not yet claimed; txtNums needs
        /// one slot per category, and a zero leaves the slot blank.
        /// </summary>
        void RefreshNums()
        {
            for (int i = 0; i < Achievement.ListAll.Count; i++)
            {
                List<Achievement> lst = Achievement.ListAll[i];
                int c = 0;
                foreach (var ach in lst)
                {
                    if (ach.reachCurrent >= ach.reachMax &&
                        ach.reachCurrent != int.MaxValue)
                    {
                        c++;
                    }
                }
                txtNums[i].text = c == 0 ? string.Empty : string.Empty + c;
            }
            // The tags are positioned one frame later, after the texts set above.
            StartCoroutine(SetTagPos());
        }

        System.Collections.IEnumerator SetTagPos()
        {
            yield return null;
            UI_WeaponSkill.SetTagPosByTextContentWidth(txtNums, 5f);

        }
        protected override void OnEnable()
        {
            base.OnEnable();
            RefreshNums();

        }

        protected override List<List<Achievement>> GetData()
        {
            return Achievement.ListAll;
        }

        protected override void SetCell(Transform cellRoot, Achievement obj)
        {

            Transform t = cellRoot;
            // Only the last three digits of the id are shown: 2015 shows "15".
            t.GetChild(0).GetComponent<Text>().text = obj.id % 1000 + string.Empty;
            t.GetChild(2).GetComponent<Text>().text = obj.title;
            t.GetChild(3).GetComponent<Text>().text = obj.description;
            t.GetChild(4).GetComponent<Image>().gameObject.SetActive(obj.reachCurrent == int.MaxValue);
            Text txtCount = t.GetChild(5).GetComponent<Text>();
            txtCount.gameObject.SetActive(!(obj.reachCurrent == int.MaxValue));
            // Progress is capped at the maximum, so 7 of 5 reads "5/5".
            txtCount.text = (obj.reachCurrent < obj.reachMax ? obj.reachCurrent : obj.reachMax) + "/" + obj.reachMax;
            // Child 6 appears only while a reward is ready to claim.
            t.GetChild(6).gameObject.SetActive(obj.reachCurrent >= obj.reachMax
                && !(obj.reachCurrent == int.MaxValue));
        }

        protected override void ShowInfoDetail(Achievement obj)
        {
            string strReward = string.Empty;
            // Rewards come from the base class's current category and cell indices rather than
            // from obj.
            foreach (var item in Achievement.ListAll[categoryIndex][cellIndex].listReward)
            {
                string desc = item.description;
                strReward += desc + "  ";
            }
            txtInfo.text = strReward;
        }

        protected override string GetCategoryName(int index)
        {
            return Achievement.ListCategory[index];
        }


        protected override void Action_Button1()
        {
            base.Action_Button1();
            Achievement obj = GetSelectedObj();
            if (obj.reachCurrent == int.MaxValue)
            {
                MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["achieve_receivedReward"], true);

            }
            else if (obj.reachCurrent < obj.reachMax)
            {
                MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["achieve_notReach"], true);
            }
            else
            {
                // Rewards are granted only when marking succeeds, after the cell and counts are
                // redrawn; reward types other than the three below are ignored.
                bool bgainReward = Achievement.SetHasReceivedReward(obj.id);
                if (bgainReward)
                {
                    ReloadData(cellIndex);
                    RefreshNums();
                    foreach (Reward reward in obj.listReward)
                    {
                        switch (reward.type)
                        {
                            case RewardType.item:
                                Item.ChangeItemCount(reward.id, reward.value, true, true);
                                break;
                            case RewardType.weaponSkill:
                                WeaponMastery.ChangeMastery(reward.id, reward.value);
                                break;
                            case RewardType.equipment:
                                Equipment.PickEquip(reward.id, true);
                                break;
                        }
                    }
                }
            }
        }
    }
}
