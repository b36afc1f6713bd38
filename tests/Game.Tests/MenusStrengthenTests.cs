using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>Strengthen: the next level's stats against the current ones, the materials it takes, and the upgrade its confirm makes.</summary>
    public class MenusStrengthenTests : MenusWorld
    {
        UI_Strengthen screen;

        void Open()
        {
            screen.InitStack_forRoot();
            screen.NavigateOpen(false, null);
            PlayerLoop.Frames(3);
        }

        /// <summary>
        /// The first weapon is previewed at level 2 (its first level-up row) with the materials
        /// that row asks, short ones in red; a click on an armour previews it with +10 defence.
        /// </summary>
        [Fact]
        public void Preview_NextLevelStatsAndMaterials()
        {
            StartGame("sence_chengzhen1", () => screen = Start.Scenes.StrengthenScreen(null));
            Item.ChangeItemCount(10002, 5, false);
            Open();

            var payFor = screen.payFor;
            var weapon = screen.equipScrolls[0].data[0];
            Assert.Equal(1, weapon.level);
            Assert.Equal(weapon.title, screen.info.txtName.text);
            var next = weapon.ListLvUpInfo[0];
            // Compared column: the next level's attack, shown green (higher).
            Assert.Equal(next.Key[0].ToString(), screen.info.txtPropertiesNotDressed[0].text);
            Assert.True(screen.info.imgArrows[0].enabled);
            Assert.Equal(Color.green, screen.info.imgArrows[0].color);
            // Materials: one line an item of the row, need against owned.
            for (int i = 0; i < next.Value.Count; i++)
            {
                var need = next.Value[i];
                Assert.Equal(Item.GetItemById(need.Key).title, payFor.txtTitles[i].text);
                int has = Item.GetItemCount(need.Key);
                string expected = need.Value > has ? string.Format("<color=red>*{0}</color>/{1}", need.Value, has) : "*" + need.Value + "/" + has;
                Assert.Equal(expected, payFor.txtNeeds[i].text);
            }
            Assert.False(payFor.txtTitles[next.Value.Count].enabled);

            var armorCell = screen.equipScrolls[1].scroller.transform.GetChild(0).GetChild(0);
            Assert.True(armorCell.GetComponent<Button>().Click());
            var armor = (Armor)screen.equipScrolls[1].data[0];
            Assert.Equal(armor.title, screen.info.txtName.text);
            Assert.Equal((armor.defence + 10).ToString(), screen.info.txtPropertiesNotDressed[0].text);
            Assert.True(armorCell.GetComponent<Cell00>().imgRect.enabled);
            Assert.Empty(Exceptions());
        }

        /// <summary>
        /// The confirm (the controller's button 0) does nothing while a material is short; with
        /// all of them owned it spends them and puts the next level in the item's place, on the
        /// screen and in the bag, worn and saved; the preview moves on to the level after.
        /// </summary>
        [Fact]
        public void Confirm_SpendsTheMaterials_AndPutsTheNextLevelInPlace()
        {
            StartGame("sence_chengzhen1", () => screen = Start.Scenes.StrengthenScreen(null));
            Equipment.listDressed[0] = Equipment.PickEquip(1010101, false);
            var weapon = screen.equipScrolls[0];
            Open();
            var row = weapon.data[0].ListLvUpInfo[0].Value;
            Assert.Equal(1010101, weapon.data[0].id * 100 + weapon.data[0].level);
            Item.ChangeItemCount(row[0].Key, row[0].Value, false);
            Item.ChangeItemCount(row[1].Key, row[1].Value - 1, false);

            JoyStickCtl.Instance.Action_Btns[0]();
            Assert.Equal(1, weapon.data[0].level);
            Assert.Equal(row[0].Value, Item.GetItemCount(row[0].Key));
            Assert.Equal(1010101, Equipment.listDressed[0].id);

            Item.ChangeItemCount(row[1].Key, 1, false);
            JoyStickCtl.Instance.Action_Btns[0]();
            var upgraded = weapon.data[0];
            Assert.Equal(1010102, upgraded.id);
            Assert.Equal(2, upgraded.level);
            Assert.Equal(0, Item.GetItemCount(row[0].Key));
            Assert.Equal(0, Item.GetItemCount(row[1].Key));
            Assert.Same(upgraded, Equipment.listDressed[0]);
            Assert.True(Equipment.IsInBag(1010102));
            Assert.False(Equipment.IsInBag(1010101));
            Assert.Equal("2", screen.info.txtLevel.text);
            var after = upgraded.ListLvUpInfo[1].Value[0];
            Assert.Equal(string.Format("<color=red>*{0}</color>/0", after.Value), screen.payFor.txtNeeds[0].text);

            Restart("sence_chengzhen1");
            Assert.Equal(1010102, Equipment.listDressed[0].id);
            Assert.Empty(Exceptions());
        }

        /// <summary>Closing the screen and opening it again lists each owned item once.</summary>
        [Fact]
        public void Reopen_ListsEachOwnedItemOnce()
        {
            StartGame("sence_chengzhen1", () => screen = Start.Scenes.StrengthenScreen(null));
            Item.ChangeItemCount(10002, 5, false);
            Open();
            screen.NavigateBack();
            Open();
            Assert.Equal(Item.listItemsOwned[0].Count, screen.simpleItem.transform.childCount);
            Assert.Empty(Exceptions());
        }
    }
}
