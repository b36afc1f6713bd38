/*
 * Lists rune books for sale and buys them with item 10001. Stock is built once per ShopIndex from
 * items with id 90000 or above. These are filtered by the scene string in zhuangtai.cjname and by
 * the hero's Progress window on the matching RuneSkill, then passed with 5 to MyRandom.RandomNum,
 * whose result becomes the only category. The result is cached in the static listData, so a
 * reopened shop shows the same stock until ClearData runs. A confirmed purchase adds one copy,
 * takes the price, removes the entry from the cached stock and redraws.
 */
using DG.Tweening;
using InControl;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    public class UI_Shop_BuyRuneBook : UI_Standard<Item>
    {
        /// <summary>
        /// Indexed as listData[shopIndex][category][cell]. Only category 0 is ever filled.
        /// </summary>
        static List<List<List<Item>>> listData;

        [Space]
        public Text txtSkillDesc;
        public Text txtTotalMoney;
        public Text txtNeedInfo;

        public static void ClearData()
        {
            listData = null;
        }

        List<List<Item>> CreateListData()
        {
            var list = new List<List<Item>>();

            var listForSelect = new List<Item>();
            // An item is kept when progressMin <= progress < progressMax. With min 2 and max 5,
            // progress 2 to 4 qualifies and 5 does not.
            int progress = DataMgr.Instance.HeroProperty.Progress;
            foreach (var item in Item.listAll)
            {
                if (item.id < 90000)
                    continue;

                // Outside that scene only 90023 is dropped. Inside it, 90023 and the other ids in
                // the switch are all dropped.
                if (zhuangtai.cjname != "sence_zhulindaroubo")
                    if (item.id == 90023)
                        continue;

                if (zhuangtai.cjname == "sence_zhulindaroubo")
                    switch (item.id)
                    {
                        case 90009:
                        case 90010:
                        case 90011:
                        case 90013:
                        case 90022:
                        case 90023:
                        case 90028:
                        case 90031:
                        case 90034:
                        case 90035:
                        case 90005:
                            continue;
                    }

                // The skill id is the item id minus 80000, so item 90005 looks up skill 10005.
                var runeSkill = RuneSkill.RuneSkillByID(item.id - 80000);
                if (progress >= runeSkill.progressMin && progress < runeSkill.progressMax)
                    listForSelect.Add(item);
            }
            list.Add(MyRandom.RandomNum(5, listForSelect));
            return list;
        }

        protected override List<List<Item>> GetData()
        {
            if (listData == null)
            {
                // Six empty slots are created, so ShopIndex must be between 0 and 5.
                listData = new List<List<List<Item>>>();
                listData.Add(new List<List<Item>>());
                listData.Add(new List<List<Item>>());
                listData.Add(new List<List<Item>>());
                listData.Add(new List<List<Item>>());
                listData.Add(new List<List<Item>>());
                listData.Add(new List<List<Item>>());
            }

            // An empty slot counts as not generated. Buying removes entries from the inner list
            // only, so the outer Count stays 1 and a sold-out shop is not refilled.
            if (listData[UI_ShopMenu.Instance.ShopIndex].Count == 0)
            {
                listData[UI_ShopMenu.Instance.ShopIndex] = CreateListData();
            }

            return listData[UI_ShopMenu.Instance.ShopIndex];
        }

        protected override void SetCell(Transform cellRoot, Item obj)
        {
            // The right-hand number is the first buy price. Children 2 and 3 are hidden for rune
            // cells.
            cellRoot.GetChild(1).GetComponent<Text>().text = string.Empty + obj.listBuyInfo[0].Value;
            var txtTitle = cellRoot.GetChild(0).GetComponent<Text>();
            txtTitle.text = obj.title;
            var pos = txtTitle.rectTransform.anchoredPosition;
            // SetCells makes each cell a fresh copy of the prefab, so the title moves 30 units left
            // of the prefab's place once.
            pos.x = pos.x - 30f;
            txtTitle.rectTransform.anchoredPosition = pos;
            txtTitle.rectTransform.sizeDelta = new Vector2(420f, 100f);
            cellRoot.GetChild(2).gameObject.SetActive(false);
            cellRoot.GetChild(3).gameObject.SetActive(false);
        }

        protected override void ShowInfoDetail(Item obj)
        {
            int totalMoney = Item.GetItemCount(10001); //money
            txtTotalMoney.text = string.Empty + totalMoney;

            if (obj != null)
            {
                int skillId = Item.RuneSkillIdByItem(obj);
                txtSkillDesc.text = RuneSkill.RuneSkillByID(skillId).description;

                int needMoney = obj.listBuyInfo[0].Value;
                // This gives "need/owned" with owned in red when short. For a need of 300 and 250
                // owned it shows 300/<color=red>250</color>.
                string color = totalMoney < needMoney ? "red" : "green";
                txtTotalMoney.text = string.Format("{0}/<color={1}>{2}</color>", needMoney + string.Empty, color, totalMoney);
            }
            else
            {
                txtTotalMoney.text = string.Empty;
                txtSkillDesc.text = string.Empty;
            }

            SetSkillNeedInfo();
        }

        protected override string GetCategoryName(int index)
        {
            return null;
        }

        /// <summary>
        /// The base handler runs first. With nothing selected, no dialog opens.
        /// </summary>
        protected override void Action_Button1()
        {
            base.Action_Button1();

            var obj = GetSelectedObj();
            if (obj == null)
            {
                return;
            }

            if (!Item.HaveEnough(10001, obj.listBuyInfo[0].Value))
            {
                MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["skill_noEnoughMoney"]);
            }
            else
            {
                MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["rune_sureBuy"], false, OK_Cancel =>
                {
                    // Only result 1 counts as OK. Any other value cancels without changes.
                    if (OK_Cancel != 1)
                    {
                        print("trade cancel");
                    }
                    else
                    {
                        print("buy:" + obj.title);
                        Item.ChangeItemCount(obj.id, 1);
                        Item.ChangeItemCount(10001, -obj.listBuyInfo[0].Value);
                        txtTotalMoney.text = string.Empty + Item.GetItemCount(10001);

                        // The bought entry leaves the cached stock, so it stays gone when the shop
                        // is reopened.
                        listData[UI_ShopMenu.Instance.ShopIndex][0].Remove(obj);

                        ReloadData(cellIndex);
                    }
                });
            }
        }

        protected override int GetObjId(Item obj)
        {
            return Item.RuneSkillIdByItem(obj);
        }

        protected override string IconNameOrShowMovie(int objId)
        {
            return IconName_EmptyForMovie(objId);
        }

        /// <summary>
        /// Returns "big" + id for ids up to 10004 or from 10026 to 10029, and an empty string
        /// otherwise. For example 10027 gives "big10027" and 10010 gives "".
        /// </summary>
        public static string IconName_EmptyForMovie(int objId)
        {
            string s = string.Empty;
            if (objId <= 10004 || (objId > 10025 && objId < 10030))
            {
                s = "big" + objId;
            }
            return s;
        }

        void SetSkillNeedInfo()
        {
            // When the category is empty there is no cell to read, so the text is cleared.
            if (listData[UI_ShopMenu.Instance.ShopIndex][categoryIndex].Count == 0)
            {
                txtNeedInfo.text = string.Empty;
                return;
            }

            var obj = listData[UI_ShopMenu.Instance.ShopIndex][categoryIndex][cellIndex];

            var skill = RuneSkill.RuneSkillByID(Item.RuneSkillIdByItem(obj));
            // The needed count is the listLevelInfo entry at the skill's current level. Past the
            // last entry, 999 stands in and is shown as "Max", so a skill at level 3 with three
            // entries shows Max/owned.
            int needCount = skill.level < skill.listLevelInfo.Count ? skill.listLevelInfo[skill.level].Value : 999;
            int ownCount = obj.count;
            string color = ownCount < needCount ? "red" : "green";
            txtNeedInfo.text = string.Format("{0}/<color={1}>{2}</color>", needCount == 999 ? "Max" : needCount + string.Empty, color, ownCount);
        }
    }
}
