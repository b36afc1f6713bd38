using System.Linq;
using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>The bestiary, the item list and the character sheet of the pause menu.</summary>
    public class MenusBestiaryTests : MenusWorld
    {
        /// <summary>A newly met unit is marked new and counted until it is looked at.</summary>
        [Fact]
        public void Bestiary_NewUnitIsMarkedUntilSeen()
        {
            UI_UnitInto screen = null;
            StartGame("sence_chengzhen1", () => screen = Start.Scenes.BestiaryScreen(null));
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
            StartGame("sence_chengzhen1", () => screen = Start.Scenes.ItemScreen(null));
            var ore = Item.GetItemById(10002);
            Item.ChangeItemCount(10002, 3, false);
            Item.ChangeItemCount(10001, 250);

            screen.InitStack_forRoot();
            screen.NavigateOpen(false, null);
            PlayerLoop.Frames(2);
            Assert.Equal(2, screen.rtCellsRoot.childCount);
            Assert.Equal(ore.title, screen.txtTitle.text);
            Assert.Equal("3", screen.txtNum.text);
            Assert.Equal(((int)(ore.listBuyInfo[0].Value * UI_Shop_SellItems.sellPricePercent)).ToString(), screen.txtSell0Value.text);
            Press(KeyCode.DownArrow);
            Assert.Equal("250", screen.txtNum.text);

            // Spending the last one takes it off the list.
            Item.ChangeItemCount(10002, -3, false);
            screen.ReloadData(0);
            Assert.Equal(1, screen.rtCellsRoot.childCount);
        }

        /// <summary>
        /// The character sheet shows the hero's numbers and, under the first weapon's title, the
        /// skills of the weapon worn there; closing it hides its backdrop.
        /// </summary>
        [Fact]
        public void CharacterSheet_ShowsTheHeroAndTheWornWeaponsSkills()
        {
            UI_ActorInfo screen = null;
            StartGame("sence_chengzhen1", () => screen = Start.Scenes.CharacterScreen(null));
            var hero = DataMgr.Instance.HeroProperty;
            var sword = Equipment.PickEquip(1010103, false);
            Equipment.listDressed[0] = sword;

            screen.InitStack_forRoot();
            screen.NavigateOpen(false, null);
            PlayerLoop.Frames(2);
            Assert.Equal(hero.level.ToString(), screen.txtLv.text);
            Assert.Equal(Mathf.CeilToInt(hero.life) + "/" + hero.lifeMax, screen.txtLife.text);
            Assert.Equal(Mathf.RoundToInt(hero.defenceCriticalRating * 100) + "%", screen.txtDefenceCriticalRating.text);
            var lines = screen.tfEquipSkillRoot.GetComponentsInChildren<Text>(false).Select(t => t.text);
            Assert.Equal(new[] { screen.txtTitle0.text, sword.skills[0].description }, lines);
            Assert.True(screen.imgBg.gameObject.activeSelf);

            Press(KeyCode.Escape);
            Assert.False(screen.gameObject.activeSelf);
            Assert.False(screen.imgBg.gameObject.activeSelf);
            Assert.Empty(Exceptions());
        }
    }
}
