/*
 * Lists weapon skills by weapon category and lets the player learn one by spending that category's
 * mastery. OnEnable shows the current category's mastery and calls RefreshNums. RefreshNums puts
 * on each category tab the count of unlearned skills it can already afford, then repositions those
 * badges one frame later by the width of the tab label. Learning checks the learned state and
 * mastery, asks for confirmation, and only on OK and a successful WeaponSkill.LearnSkill deducts
 * the price and refreshes the list, the mastery text and the counts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{

    public class UI_WeaponSkill : UI_Standard<WeaponSkill>
    {
        [Header("infoDetail")]
        public Text txtKeys;
        public Text txtKeys2;
        public Text txtDescription;
        public Text txtMoney;

        [Header("num")]
        public Text[] txtNums;

        private void RefreshNums()
        {
            for (int i = 0; i < WeaponSkill.ListAll.Count; i++)
            {
                int cnt = 0;
                int mastery = WeaponMastery.MasteryByCategoryIndex(i);
                foreach (var item in WeaponSkill.ListAll[i])
                {
                    // For example, mastery 30 with unlearned prices 10, 25 and 40 gives a count of
                    // 2. A count of zero shows an empty badge.
                    if (item.bLearned == false && item.price <= mastery)
                    {
                        cnt++;
                    }
                }
                txtNums[i].text = cnt == 0 ? string.Empty : (string.Empty + cnt);
            }

            StartCoroutine(SetTagPos());
        }

        IEnumerator SetTagPos()
        {
            // Waits one frame before measuring the label widths.
            yield return null;
            SetTagPosByTextContentWidth(txtNums, 5);
        }

        /// <summary>
        /// Each text's parent must hold the label at child 1 and a background at the first child of
        /// child 0. With a label 80 wide and an offset of 5, the badge goes to x 45 and the
        /// background becomes 190 wide.
        /// </summary>
        public static void SetTagPosByTextContentWidth(Text[] txts, float offsetX = 12)
        {
            foreach (var item in txts)
            {
                Text txtContent = item.transform.parent.GetChild(1).GetComponent<Text>();
                var anchPos = item.rectTransform.anchoredPosition;
                anchPos.x = txtContent.preferredWidth / 2 + offsetX;
                item.rectTransform.anchoredPosition = anchPos;

                var trans = item.transform.parent.GetChild(0).GetChild(0).GetComponent<RectTransform>();
                var size = trans.sizeDelta;
                size.x = txtContent.preferredWidth + 110;
                trans.sizeDelta = size;
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            txtMoney.text = string.Empty + WeaponMastery.MasteryByCategoryIndex(categoryIndex);

            RefreshNums();
        }

        protected override List<List<WeaponSkill>> GetData()
        {
            return WeaponSkill.ListAll;
        }

        //learn
        protected override void Action_Button1()
        {
            base.Action_Button1();

            WeaponSkill skill = GetSelectedObj();

            if (WeaponSkill.HasLearned(skill.id))
            {
                MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["skill_hasLearned"], true);
                return;
            }

            int mastery = WeaponMastery.MasteryByCategoryIndex(categoryIndex);
            if (mastery < skill.price)
            {
                MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["skill_noEnoughMastery"], true);
                return;
            }

            MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["rune_sureLearn"], false, OK_Cancel =>
            {
                // Only the value 1 from the dialog proceeds; any other answer cancels.
                if (OK_Cancel != 1)
                    return;

                //  hero 消耗
                if (WeaponSkill.LearnSkill(skill.id))
                {
                    // Mastery is spent only after LearnSkill reports success.
                    WeaponMastery.ChangeMastery(skill, -skill.price);
                    ReloadData(cellIndex);
                    txtMoney.text = string.Empty + WeaponMastery.MasteryByCategoryIndex(categoryIndex);
                    RefreshNums();
                }
            });
        }

        protected override string GetCategoryName(int index)
        {
            return WeaponSkill.ListAll[index][0].weaponTitle;
        }

        protected override void SetCell(Transform cellRoot, WeaponSkill obj)
        {
            Text txtT = cellRoot.GetChild(0).GetComponent<Text>();
            Text txtPrice = cellRoot.GetChild(1).GetComponent<Text>();

            txtT.text = obj.title;
            txtPrice.text = obj.price.ToString();

            // Learned skills are brighter (alpha 0.8) and hide their price; unlearned ones are
            // dimmer (alpha 0.5) and show it.
            if (obj.bLearned)
            {
                txtT.color = new Color(1, 1, 1, 0.8f);
                txtPrice.color = new Color(1, 1, 1, 0.8f);
                txtPrice.gameObject.SetActive(false);
            }
            else
            {
                txtT.color = new Color(1, 1, 1, 0.5f);
                txtPrice.color = new Color(1, 1, 1, 0.5f);
                txtPrice.gameObject.SetActive(true);
            }
        }

        protected override void ShowInfoDetail(WeaponSkill obj)
        {
            txtKeys.text = obj.keys;
            txtKeys2.text = obj.keysKeyboard;
            txtDescription.text = obj.description;
            txtMoney.text = string.Empty + WeaponMastery.MasteryByCategoryIndex(categoryIndex);
        }


        protected override int GetObjId(WeaponSkill obj)
        {
            return obj.id;
        }
    }

}
