/*
 * Lists the items from Item.listItemsOwned in the cell-and-detail layout of UI_Standard. Each cell
 * shows a title, a count and an icon, and the detail panel shows the selected item or is blanked
 * when the item is null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    public class UI_Item : UI_Standard<Item>
    {
        [Header("detail")]
        public Image img;
        public Text txtTitle, txtNum, txtDesc, txtSell0, txtSell0Value;


        protected override void Action_Button1()
        {

        }

        protected override List<List<Item>> GetData()
        {
            return Item.listItemsOwned;
        }

        /// <summary>
        /// The cell layout is fixed by child order: child 0 takes the title, child 1 the count and
        /// child 3 the icon Image.
        /// </summary>
        protected override void SetCell(Transform cellRoot, Item obj)
        {
            cellRoot.GetChild(0).GetComponent<Text>().text = obj.title;
            cellRoot.GetChild(1).GetComponent<Text>().text = obj.count + string.Empty;
            SetSpriteByID(obj.id, cellRoot.GetChild(3).GetComponent<Image>());
        }

        protected override void ShowInfoDetail(Item obj)
        {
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

            Item item = obj;
            SetSpriteByID(obj.id, img);
            img.enabled = true;
            txtTitle.text = item.title;
            txtNum.text = item.count.ToString();
            txtDesc.text = item.description;
            // Only the first buy entry is shown; its price is scaled by the shop's sell percentage
            // and truncated toward zero, so 150 × 0.5 gives 75 and 99 × 0.5 gives 49.
            if (item.listBuyInfo.Count > 0)
            {
                txtSell0.text = item.listBuyInfo[0].Key;
                txtSell0Value.text = string.Empty + (int)(item.listBuyInfo[0].Value * UI_Shop_SellItems.sellPricePercent);
            }
            else
            {
                txtSell0.text = "-";
                txtSell0Value.text = string.Empty;
            }
        }
        protected override string GetCategoryName(int index)
        {
            return null;
        }

        /// <summary>
        /// Icons load from Resources as item/ plus the id, and ids above 90000 all use item/10002.
        /// A missing resource leaves the Image with a null sprite.
        /// </summary>
        public static void SetSpriteByID(int id, Image img)
        {
            string path = "item/" + id;
            if (id > 90000)
            {
                path = "item/10002";
            }
            Sprite sprite = Resources.Load<Sprite>(path);
            img.sprite = sprite;
        }
    }
}
