/*
 * Sells owned items from Item.listItemsOwned[0] that have at least one buy price. Each unit sells
 * for the first price times 0.3, truncated, multiplied by the quantity chosen in a trade dialog.
 * GetData rebuilds the list on every call. itemToSell carries the selection from Action_Button1 to
 * the dialog callback OnCloseTradePanel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    public class UI_Shop_SellItems : UI_Standard<Item>
    {
        public const float sellPricePercent = 0.3f;

        [Header("detail")]
        public Image img;

        public Text txtTitle;

        public Text txtNum;

        public Text txtDesc;

        public Text txtSell0;
        public Text txtSell0Value;

        [Space]
        public Text txtMoney;

        Item itemToSell;

        List<List<Item>> CreateListData()
        {
            var allItem = new List<Item>(Item.listItemsOwned[0]);
            // Items are removed in place, and j-- re-checks the element that shifted into the
            // freed index.
            for (int j = 0; j < allItem.Count; j++)
                if (allItem[j].listBuyInfo.Count == 0)
                {
                    allItem.Remove(allItem[j]);
                    j--;
                }
            var list = new List<List<Item>>();
            list.Add(allItem);
            return list;
        }

        protected override List<List<Item>> GetData()
        {
            return CreateListData();
        }

        protected override void SetCell(Transform cellRoot, Item obj)
        {
            cellRoot.GetChild(0).GetComponent<Text>().text = obj.title;
            cellRoot.GetChild(1).GetComponent<Text>().text = obj.count + string.Empty;
            UI_Item.SetSpriteByID(obj.id, cellRoot.GetChild(3).GetComponent<Image>());
        }

        protected override void ShowInfoDetail(Item obj)
        {
            txtMoney.text = string.Empty + Item.GetItemCount(10001);

            if (obj == null)
            {
                img.enabled = false;
                txtTitle.text = string.Empty;
                txtNum.text = string.Empty;
                txtDesc.text = string.Empty;
                txtSell0.text = string.Empty;
                txtSell0Value.text = string.Empty;
                return;
            }

            var e = obj;
            UI_Item.SetSpriteByID(obj.id, img);
            img.enabled = true;
            txtTitle.text = e.title;
            txtNum.text = e.count + string.Empty;
            txtDesc.text = e.description;
            // With no buy price, the sell fields keep their previous text.
            if (e.listBuyInfo.Count > 0)
            {
                txtSell0.text = e.listBuyInfo[0].Key;
                // A price of 55 shows 16, since 16.5 is truncated.
                txtSell0Value.text = string.Empty + (int)(e.listBuyInfo[0].Value * sellPricePercent);
            }
        }

        protected override string GetCategoryName(int index)
        {
            return null;
        }

        protected override void Action_Button1()
        {
            base.Action_Button1();

            itemToSell = GetSelectedObj();
            if (itemToSell == null)
            {
                return;
            }

            // Item 10001 is never offered in the trade dialog.
            if (itemToSell.id != 10001)
            {
                MsgBoxMgr.ShowMsg_Trade(itemToSell.title, itemToSell.count, OnCloseTradePanel);
            }
        }

        void OnCloseTradePanel(int ok_cancel, int tradeNum)
        {
            if (ok_cancel == 1)
            {
                print("sell item:" + itemToSell.title + " num:" + tradeNum);

                Item.ChangeItemCount(itemToSell.id, -tradeNum);

                // Truncation happens per unit before multiplying. Three units at price 55 pay 3 ×
                // 16 = 48, not 49.
                int needMoney = tradeNum * (int)(itemToSell.listBuyInfo[0].Value * sellPricePercent);
                Item.ChangeItemCount(10001, needMoney);

                ReloadData(cellIndex);
            }
            else
            {
                print("trade cancel");
                itemToSell = null;
            }
        }
    }
}
