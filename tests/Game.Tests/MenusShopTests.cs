using System.Linq;
using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>M6 the shop a save stone opens: buy equipment and rune books with money (item 10001), sell at 30 %.</summary>
    public class MenusShopTests : MenusWorld
    {
        UI_ShopMenu shop;
        UI_Shop_BuyEquip buyEquip;
        UI_Shop_BuyRuneBook buyRune;
        UI_Shop_SellEquip sellEquip;
        UI_Shop_SellItems sellItems;

        /// <summary>The shop menu (buy equipment, buy rune books, sell equipment, sell items, leave) and its four lists.</summary>
        void BuildShop()
        {
            buyEquip = ListPanel<UI_Shop_BuyEquip, Equipment>("UI_Shop_BuyEquip", ItemCell, p =>
            {
                p.equipInfo = EquipInfo(p.gameObject);
                p.txtMoney = Child<Text>(p.gameObject, "money");
                p.txtFirstSecond = Child<Text>(p.gameObject, "firstSecond");
            });
            buyRune = ListPanel<UI_Shop_BuyRuneBook, Item>("UI_Shop_BuyRuneBook", ItemCell, p =>
            {
                p.txtSkillDesc = Child<Text>(p.gameObject, "skillDesc");
                p.txtTotalMoney = Child<Text>(p.gameObject, "money");
                p.txtNeedInfo = Child<Text>(p.gameObject, "need");
            });
            sellEquip = ListPanel<UI_Shop_SellEquip, Equipment>("UI_Shop_SellEquip", ItemCell, p =>
            {
                p.equipInfo = EquipInfo(p.gameObject);
                p.txtMoney = Child<Text>(p.gameObject, "money");
                p.txtFirstSecond = Child<Text>(p.gameObject, "firstSecond");
            });
            sellItems = ListPanel<UI_Shop_SellItems, Item>("UI_Shop_SellItems", ItemCell, p =>
            {
                p.img = Child<Image>(p.gameObject, "img");
                p.txtTitle = Child<Text>(p.gameObject, "title");
                p.txtNum = Child<Text>(p.gameObject, "num");
                p.txtDesc = Child<Text>(p.gameObject, "desc");
                p.txtSell0 = Child<Text>(p.gameObject, "sell0");
                p.txtSell0Value = Child<Text>(p.gameObject, "sell0Value");
                p.txtMoney = Child<Text>(p.gameObject, "money");
            });

            var root = new GameObject("UI_ShopMenu");
            shop = root.AddComponent<UI_ShopMenu>();
            var btns = new GameObject("btns");
            btns.transform.SetParent(root.transform);
            for (int i = 0; i < 5; i++)
            {
                Child<Text>(Child<Button>(btns, "btn" + i).gameObject, "label");
            }
            shop.btnsRoot = btns.transform;
            shop.imgBtnSelected = Child<Image>(root, "selected");
            shop.UIs = new UI_Navigate[] { buyEquip, buyRune, sellEquip, sellItems };
            root.SetActive(false);
        }

        /// <summary>Opens shop 0 as a save stone does and enters the list of button <paramref name="button"/>.</summary>
        void OpenShopList(int button)
        {
            shop.InitStack_forRoot();
            shop.Open(0);
            PlayerLoop.Frame();
            for (int i = 0; i < button; i++)
            {
                Press(KeyCode.DownArrow);
            }
            Press(KeyCode.Return, 10);
        }

        [Fact]
        public void BuyEquipment_PaysThePrice_AndPutsItInTheBag()
        {
            StartGame("sence_chengzhen1", BuildShop);
            Item.ChangeItemCount(10001, 5000);
            OpenShopList(0);
            Assert.True(buyEquip.gameObject.activeSelf);

            var ware = buyEquip.GetSelectedObj();
            Assert.NotNull(ware);
            Assert.False(Equipment.IsInBag(ware.id));
            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["rune_sureBuy"], msgBox.txtMsg.text);
            Answer(1);

            Assert.True(Equipment.IsInBag(ware.id));
            Assert.Equal(5000 - ware.buyPrice, Money);
            Assert.Equal((5000 - ware.buyPrice).ToString(), buyEquip.txtMoney.text);
            var cellPrice = buyEquip.rtCellsRoot.GetChild(0).GetChild(1).GetComponent<Text>();
            Assert.Equal(MsgTips.Dic["shop_hasOwned"], cellPrice.text);
            Assert.Contains(ware.id, DataHandle.Load_EquipInBag());
            Assert.Empty(Exceptions());
        }

        /// <summary>Buying what is owned, or without the money, only says so; a cancelled buy costs nothing.</summary>
        [Fact]
        public void BuyEquipment_Refusals()
        {
            StartGame("sence_chengzhen1", BuildShop);
            OpenShopList(0);
            var ware = buyEquip.GetSelectedObj();
            Item.ChangeItemCount(10001, ware.buyPrice - 1);
            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["skill_noEnoughMoney"], msgBox.txtMsg.text);
            Answer(1);
            Assert.False(Equipment.IsInBag(ware.id));

            Item.ChangeItemCount(10001, 1);
            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["rune_sureBuy"], msgBox.txtMsg.text);
            Answer(2);
            Assert.False(Equipment.IsInBag(ware.id));
            Assert.Equal(ware.buyPrice, Money);

            Equipment.PickEquip(ware.id, false);
            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["skill_hasOwned"], msgBox.txtMsg.text);
            Answer(1);
            Assert.Equal(ware.buyPrice, Money);
        }

        /// <summary>A rune book costs its listed price, goes to the items and leaves the stock.</summary>
        [Fact]
        public void BuyRuneBook_AddsTheBook_AndTakesItOffTheShelf()
        {
            StartGame("sence_chengzhen1", BuildShop);
            Item.ChangeItemCount(10001, 5000);
            OpenShopList(1);
            Assert.True(buyRune.gameObject.activeSelf);
            var book = buyRune.GetSelectedObj();
            Assert.True(book.id >= 90000);
            int price = book.listBuyInfo[0].Value;

            Press(KeyCode.Return, 2);
            Answer(1);
            Assert.Equal(1, Item.GetItemCount(book.id));
            Assert.Equal(5000 - price, Money);
            Assert.NotSame(book, buyRune.GetSelectedObj());
            Assert.Equal(book.id - 80000, RuneSkill.RuneSkillByID(book.id - 80000).id);
        }

        /// <summary>Selling pays 30 % of the buy price (rounded down); worn gear and keepsakes are not for sale.</summary>
        [Fact]
        public void SellEquipment_Pays30Percent_AndNeverOffersWornGear()
        {
            StartGame("sence_chengzhen1", BuildShop);
            var worn = Equipment.PickEquip(1010102, false);
            Equipment.listDressed[0] = worn;
            var spare = Equipment.PickEquip(2000102, false);
            Equipment.PickEquip(Equipment.RemainForever[0], false);
            OpenShopList(2);

            var offered = Enumerable.Range(0, buyCells(sellEquip)).Select(i => sellEquip.rtCellsRoot.GetChild(i).GetChild(0).GetComponent<Text>().text).ToList();
            Assert.Equal(new[] { spare.title }, offered);
            Assert.Equal(((int)(spare.buyPrice * 0.3f)).ToString(), sellEquip.rtCellsRoot.GetChild(0).GetChild(1).GetComponent<Text>().text);

            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["rune_sureSell"], msgBox.txtMsg.text);
            Answer(1);
            Assert.False(Equipment.IsInBag(spare.id));
            Assert.Equal((int)(spare.buyPrice * 0.3f), Money);
            Assert.True(Equipment.IsInBag(worn.id));
            Assert.DoesNotContain(spare.id, DataHandle.Load_EquipInBag());
        }

        /// <summary>Items sell by the count chosen on the trade slider, each at 30 % of its value; money itself is not for sale.</summary>
        [Fact]
        public void SellItems_ByTheCountOnTheSlider()
        {
            StartGame("sence_chengzhen1", BuildShop);
            var goods = Item.listAll.First(i => i.id != 10001 && i.listBuyInfo.Count > 0 && (int)(i.listBuyInfo[0].Value * 0.3f) > 0);
            Item.ChangeItemCount(goods.id, 5, false);
            OpenShopList(3);
            Assert.Same(goods, sellItems.GetSelectedObj());

            Press(KeyCode.Return, 2);
            Assert.Equal(1f, msgBox.sliderNum.value);
            Press(KeyCode.RightArrow);
            Press(KeyCode.RightArrow);
            Answer(1);
            Assert.Equal(2, Item.GetItemCount(goods.id));
            Assert.Equal(3 * (int)(goods.listBuyInfo[0].Value * 0.3f), Money);

            // Money (10001) is listed but a confirm on it opens no trade.
            for (int i = 0; i < 3 && sellItems.GetSelectedObj().id != 10001; i++)
            {
                Press(KeyCode.DownArrow);
            }
            Assert.Equal(10001, sellItems.GetSelectedObj().id);
            Press(KeyCode.Return, 2);
            Assert.False(msgBox.gameObject.activeSelf);
        }

        static int buyCells(Component list)
        {
            return ((UI_Shop_SellEquip)list).rtCellsRoot.childCount;
        }
    }
}
