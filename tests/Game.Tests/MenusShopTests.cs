using System.Linq;
using ralretix;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>The shop a save stone opens: buy equipment and rune books with money (item 10001), sell at 30 %.</summary>
    public class MenusShopTests : MenusWorld
    {
        UI_ShopMenu shop;
        UI_Shop_BuyEquip buyEquip;
        UI_Shop_BuyRuneBook buyRune;
        UI_Shop_SellEquip sellEquip;
        UI_Shop_SellItems sellItems;

        /// <summary>The shop of the in-game UI (buy equipment, buy rune books, sell equipment, sell items, leave) and its four lists.</summary>
        void Shop(UI_ShopMenu menu)
        {
            shop = menu;
            buyEquip = (UI_Shop_BuyEquip)shop.UIs[0];
            buyRune = (UI_Shop_BuyRuneBook)shop.UIs[1];
            sellEquip = (UI_Shop_SellEquip)shop.UIs[2];
            sellItems = (UI_Shop_SellItems)shop.UIs[3];
        }

        void BuildShop()
        {
            Shop(Start.Scenes.ShopScreen(null));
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

        /// <summary>
        /// The program's prologue (the hero, the in-game UI with GameMgr.shop) with a save stone
        /// put beside the hero: E starts the prayer, its end opens shop 0 and pauses the game; a
        /// piece of equipment is bought, then sold back at 30 %; leaving the shop unpauses.
        /// </summary>
        [Fact]
        public void SaveStone_OpensTheShop_WhereEquipmentIsBoughtAndSold()
        {
            GameStatics.Restore();
            // The prayer clip runs past the stone's 1–1.25 s moment.
            WorldScene.ClipAsset("dongzuo/zhujuenew/fangjin@cundang", "cundang", 2.5f);
            Start.Scenes.RegisterAll();
            StartGame("boot");
            SceneManager.LoadScene("sence_xu");
            PlayerLoop.Frames(3);
            msgBox = MsgBoxMgr.Instance.msgBox;
            Shop(GameMgr.Instance.shop);
            var hero = GameObject.Find("fj");
            Resources.RegisterPrefab("ditunew/ditu_sd", p => p.AddComponent<gensui_new>());
            var go = new GameObject("wumian_shibei");
            go.transform.position = hero.transform.position + new Vector3(0f, 0f, 1.5f);
            go.AddComponent<MeshRenderer>().material = new Material(Shader.Find("Standard"));
            var stone = go.AddComponent<wumian_shibei>();
            stone.texiao = WorldScene.Child<Light>(go.transform, "texiao").gameObject;
            stone.texiao.AddComponent<AudioSource>();
            stone.texiao1 = WorldScene.Child<ParticleSystem>(go.transform, "texiao1").gameObject;
            stone.texiao2 = WorldScene.Child<ParticleSystem>(go.transform, "texiao2").gameObject;
            stone.texiao3 = WorldScene.Child<ParticleSystem>(go.transform, "texiao3").gameObject;
            stone.texiao4 = WorldScene.Child<ParticleSystem>(go.transform, "texiao4").gameObject;
            PlayerLoop.Frame();
            Item.ChangeItemCount(10001, 5000);

            Press(KeyCode.E);
            Assert.True(RunUntil(() => shop.gameObject.activeSelf, 180), "the prayer opens the shop\n" + string.Join("\n", Exceptions()));
            Assert.True(zhuangtai.Zantingpd);
            Press(KeyCode.Return, 10);      // buy equipment
            var ware = buyEquip.GetSelectedObj();
            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["rune_sureBuy"], msgBox.txtMsg.text);
            Answer(1);
            Assert.True(Equipment.IsInBag(ware.id));
            Assert.Equal(5000 - ware.buyPrice, Money);
            Assert.Equal((5000 - ware.buyPrice).ToString(), buyEquip.txtMoney.text);
            Assert.Equal(MsgTips.Dic["shop_hasOwned"], buyEquip.rtCellsRoot.GetChild(0).GetChild(1).GetComponent<Text>().text);
            Assert.Contains(ware.id, DataHandle.Load_EquipInBag());
            // Again: owned. The box this Return opens waits for its own press.
            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["skill_hasOwned"], msgBox.txtMsg.text);
            Answer(1);

            Press(KeyCode.Escape, 10);
            Press(KeyCode.DownArrow);
            Press(KeyCode.DownArrow);
            Press(KeyCode.Return, 10);      // sell equipment
            Assert.Equal(ware.id, sellEquip.GetSelectedObj().id);
            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["rune_sureSell"], msgBox.txtMsg.text);
            Answer(1);
            Assert.False(Equipment.IsInBag(ware.id));
            Assert.Equal(5000 - ware.buyPrice + (int)(ware.buyPrice * 0.3f), Money);

            Press(KeyCode.Escape, 10);
            Press(KeyCode.Escape, 10);
            Assert.False(shop.gameObject.activeSelf);
            Assert.False(zhuangtai.Zantingpd);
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
            var goods = Item.listAll.First(i => i.id != 10001 && i.listBuyInfo.Count > 0 && (int)(i.listBuyInfo[0].Value * UI_Shop_SellItems.sellPricePercent) > 0);
            Item.ChangeItemCount(goods.id, 5, false);
            OpenShopList(3);
            Assert.Same(goods, sellItems.GetSelectedObj());

            Press(KeyCode.Return, 2);
            Assert.Equal(1f, msgBox.sliderNum.value);
            Press(KeyCode.RightArrow);
            Press(KeyCode.RightArrow);
            Answer(1);
            Assert.Equal(2, Item.GetItemCount(goods.id));
            Assert.Equal(3 * (int)(goods.listBuyInfo[0].Value * UI_Shop_SellItems.sellPricePercent), Money);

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
