/*
 * Shows a shop list of equipment for the current shop. A static list caches one randomly generated
 * stock per shop index, so the stock stays the same across openings until ClearData resets it. The
 * UI_Standard base drives the list: GetData supplies items, SetCell fills each row, ShowInfoDetail
 * compares the focused item with what is worn, and Button1 runs the buy flow, then reloads the
 * list at the current cell.
 */
using UnityEngine;
using UI = UnityEngine.UI;
using System.Collections.Generic;

namespace ralretix
{
    public class UI_Shop_BuyEquip : UI_Standard<Equipment>
    {
        [Space]
        public UI_EquipInfo equipInfo;
        public UI.Text txtMoney;
        public Font fontForCellRightNum, fontForChinese;

        public UI.Text txtFirstSecond;

        /// <summary>
        /// Indexed as shop index, then category, then items; created with six shop slots on first
        /// use.
        /// </summary>
        private static List<List<List<Equipment>>> listData;
        private Equipment lastObj;
        /// <summary>
        /// 0 or 1: which weapon slot a weapon is compared against; Left/Right flips it.
        /// </summary>
        private int firstSecondSlot;
        /// <summary>
        /// True when the focused item is not a weapon, so Left/Right has nothing to switch.
        /// </summary>
        private bool notWeapon;

        /// <summary>
        /// Drops all cached stock and the in-shop id list, so each shop rolls a new stock the next
        /// time it is opened.
        /// </summary>
        public static void ClearData()
        {
            listData = null;
            Equipment.ListInShop=new List<int>();
        }

        /// <summary>
        /// Builds a single category holding the random equipment ids produced for the shop.
        /// </summary>
        private List<List<Equipment>> CreateListData()
        {
            List<List<Equipment>> data = new List<List<Equipment>>();
            List<int> listRandom = RandomMgr.RandomEquip_Shop();
            data.Add(Equipment.CreateEquipsByList(listRandom));
            return data;
        }

        /// <summary>
        /// An empty entry for the current shop is filled on first access, so each shop rolls its
        /// stock only once until it is cleared.
        /// </summary>
        protected override List<List<Equipment>> GetData()
        {
            if (listData == null)
            {
                listData = new List<List<List<Equipment>>>();
                listData.Add(new List<List<Equipment>>());
                listData.Add(new List<List<Equipment>>());
                listData.Add(new List<List<Equipment>>());
                listData.Add(new List<List<Equipment>>());
                listData.Add(new List<List<Equipment>>());
                listData.Add(new List<List<Equipment>>());
            }
            if (listData[UI_ShopMenu.Instance.ShopIndex].Count == 0)
            {
                listData[UI_ShopMenu.Instance.ShopIndex] = CreateListData();
            }
            return listData[UI_ShopMenu.Instance.ShopIndex];
        }

        /// <summary>
        /// Children of a cell by index: 0 title, 1 price or "owned" label, 2 quality image, 3 icon.
        /// </summary>
        protected override void SetCell(Transform cellRoot, Equipment obj)
        {
            UI.Text title = cellRoot.GetChild(0).GetComponent<UI.Text>();
            title.text = obj.title;
            UI.Text txtPrice = cellRoot.GetChild(1).GetComponent<UI.Text>();
            if (Equipment.IsInBag(obj.id))
            {
                txtPrice.text = MsgTips.Dic["shop_hasOwned"];
                txtPrice.font = fontForChinese;
            }
            else
            {
                txtPrice.text = "" + obj.buyPrice;
                txtPrice.font = fontForCellRightNum;
            }
            // Icons are loaded by id / 100 after converting DLC ids, so for example id 1234 loads
            // "equipment/12".
            int id = Equipment.ToNormalId_IfIsDlc(obj.id);
            Sprite spr = Resources.Load<Sprite>("equipment/" + id / 100);
            cellRoot.GetChild(3).GetComponent<UI.Image>().sprite = spr;

            // Quality comes from the item's skill count and picks both the frame sprite and the
            // title colour.
            int qua = Equipment.CountBySkillNum(obj.skillNum);
            UI.Image imgQua = cellRoot.GetChild(2).GetComponent<UI.Image>();
            imgQua.sprite = UI_Assets.Instance.sprQualities[qua];
            imgQua.color = Color.white;
            title.color = UI_Assets.Instance.colorQualities[qua];
        }


        protected override void ShowInfoDetail(Equipment obj)
        {
            int m = Item.GetItemCount(10001);
            txtMoney.text = "" + m;

            // Slot 0 marks a weapon. A weapon is compared against the weapon slot in
            // firstSecondSlot; any other item is compared against its own slot.
            int objSlot = Equipment.GetEquipSlot(obj);
            if (objSlot == 0)
            {
                notWeapon = false;
                objSlot = firstSecondSlot;
                txtFirstSecond.text = firstSecondSlot == 0 ? MsgTips.Dic["shop_firstWeapon"] :
                    MsgTips.Dic["shop_secondWeapon"];
                txtFirstSecond.gameObject.SetActive(true);
            }
            else {
                notWeapon = true;
                txtFirstSecond.gameObject.SetActive(false);
            }
            equipInfo.ChangePropertyNames(objSlot);
            equipInfo.Dress(Equipment.GetDressedBySlot(objSlot));
            equipInfo.CompareDressedWith(obj);
            if (equipInfo.txtPrice)
            {
                equipInfo.txtPrice.text = "" + obj.buyPrice;
                // The price turns red when item 10001's count is below buyPrice.
                equipInfo.txtPrice.color = m < obj.buyPrice ?
                    Color.red : Color.white;
            }

            // Kept so Left/Right can compare the same item again after switching weapon slot.
            lastObj = obj;
        }

        protected override void Action_LeftRight(int result)
        {
            if (notWeapon)
                return;
            //left right
            firstSecondSlot = 1 - firstSecondSlot;
            equipInfo.Dress(Equipment.GetDressedBySlot(firstSecondSlot));
            equipInfo.CompareDressedWith(lastObj);
            txtFirstSecond.text = firstSecondSlot == 0 ? MsgTips.Dic["shop_firstWeapon"] :
                MsgTips.Dic["shop_secondWeapon"];
        }

        /// <summary>
        /// Returns null because the stock uses only one category.
        /// </summary>
        protected override string GetCategoryName(int index)
        {
            return null;
        }

        protected override void Action_Button1()
        {
            base.Action_Button1();
            Equipment obj = GetSelectedObj();
            if (Equipment.IsInBag(obj.id))
            {
                MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["skill_hasOwned"], true);
            }
            else if (!Item.HaveEnough(10001, obj.buyPrice))
            {
                MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["skill_noEnoughMoney"], true);
            }
            else
            {
                // Buys only when the confirm box returns 1: adds the equipment, deducts buyPrice
                // from item 10001, refreshes the money text and reloads the list so the row shows
                // as owned.
                MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["rune_sureBuy"], false, (OK_Cancel) =>
                {
                    if (OK_Cancel != 1)
                    {
                        print("trade cancel");
                        return;
                    }
                    print("buy:" + obj.title);
                    Equipment.PickEquip(obj.id, true);
                    Item.ChangeItemCount(10001, -obj.buyPrice, true, false);
                    txtMoney.text = "" + Item.GetItemCount(10001);
                    ReloadData(cellIndex);
                });
            }
        }
    }
}
