using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>M12 the bestiary and the item list of the pause menu.</summary>
    public class MenusBestiaryTests : MenusWorld
    {
        /// <summary>A newly met unit is marked new and counted until it is looked at.</summary>
        [Fact]
        public void Bestiary_NewUnitIsMarkedUntilSeen()
        {
            UI_UnitInto screen = null;
            StartGame("sence_chengzhen1", () =>
            {
                screen = ListPanel<UI_UnitInto, UnitIntro>("UI_UnitInto", cell =>
                {
                    Child<Text>(cell, "title");
                    Child<Image>(cell, "new");
                }, p =>
                {
                    p.txtCategory = Child<Text>(p.gameObject, "category");
                    p.img = Child<Image>(p.gameObject, "img");
                    p.txtTitle = Child<Text>(p.gameObject, "title");
                    p.txtDescription = Child<Text>(p.gameObject, "description");
                    p.txtNums = new[] { Child<Text>(p.gameObject, "num0"), Child<Text>(p.gameObject, "num1") };
                });
            });
            Assert.True(UnitIntro.HasUnlock(10001));
            Assert.True(UnitIntro.UnlockUnit(10003));
            Assert.False(UnitIntro.UnlockUnit(10003));
            var unit = UnitIntro.ListUnlocked[0][1];
            Assert.Equal(10003, unit.id);

            screen.InitStack_forRoot();
            screen.NavigateOpen(false, null);
            PlayerLoop.Frames(2);
            Assert.Equal("1", screen.txtNums[0].text);
            Assert.True(screen.rtCellsRoot.GetChild(1).GetChild(1).gameObject.activeSelf);

            Press(KeyCode.DownArrow);
            Assert.Equal(unit.title, screen.txtTitle.text);
            Assert.Equal(unit.description, screen.txtDescription.text);
            Assert.Equal(string.Empty, screen.txtNums[0].text);
            Assert.False(screen.rtCellsRoot.GetChild(1).GetChild(1).gameObject.activeSelf);
            Assert.Empty(Exceptions());
        }

        /// <summary>The item list shows what is owned, with counts and the shop value (30 %).</summary>
        [Fact]
        public void Items_ListsOwnedItemsWithCounts()
        {
            UI_Item screen = null;
            StartGame("sence_chengzhen1", () =>
            {
                screen = ListPanel<UI_Item, Item>("UI_Item", ItemCell, p =>
                {
                    p.img = Child<Image>(p.gameObject, "img");
                    p.txtTitle = Child<Text>(p.gameObject, "title");
                    p.txtNum = Child<Text>(p.gameObject, "num");
                    p.txtDesc = Child<Text>(p.gameObject, "desc");
                    p.txtSell0 = Child<Text>(p.gameObject, "sell0");
                    p.txtSell0Value = Child<Text>(p.gameObject, "sell0Value");
                });
            });
            var ore = Item.GetItemById(10002);
            Item.ChangeItemCount(10002, 3, false);
            Item.ChangeItemCount(10001, 250);

            screen.InitStack_forRoot();
            screen.NavigateOpen(false, null);
            PlayerLoop.Frames(2);
            Assert.Equal(2, screen.rtCellsRoot.childCount);
            Assert.Equal(ore.title, screen.txtTitle.text);
            Assert.Equal("3", screen.txtNum.text);
            Assert.Equal(((int)(ore.listBuyInfo[0].Value * 0.3f)).ToString(), screen.txtSell0Value.text);
            Press(KeyCode.DownArrow);
            Assert.Equal("250", screen.txtNum.text);

            // Spending the last one takes it off the list.
            Item.ChangeItemCount(10002, -3, false);
            screen.ReloadData(0);
            Assert.Equal(1, screen.rtCellsRoot.childCount);
        }
    }
}
