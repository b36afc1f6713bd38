using EnhancedUI.EnhancedScroller;
using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>M8 strengthen (preview only): the next level's stats against the current ones, and the materials it takes.</summary>
    public class MenusStrengthenTests : MenusWorld
    {
        UI_Strengthen screen;
        PayForLvUp payFor;

        /// <summary>
        /// The strengthen screen: a weapon and an armour scroll (cells: selection frame, icon,
        /// title), the equipment detail, the materials list and the owned-items column; the
        /// joystick controller it binds its input to.
        /// </summary>
        void BuildScreen()
        {
            new GameObject("JoyStickCtl").AddComponent<JoyStickCtl>();
            var cell = Resources.RegisterPrefab("tests/strengthenCell", go =>
            {
                go.AddComponent<Image>();
                go.AddComponent<Button>();
                var c = go.AddComponent<Cell00>();
                c.imgRect = Child<Image>(go, "rect");
                c.img = Child<Image>(go, "icon");
                c.txtTitle = Child<Text>(go, "title");
            });
            var itemRow = Resources.RegisterPrefab("tests/simpleItem", go =>
            {
                go.AddComponent<Text>();
                Child<Text>(go, "count");
            });

            var root = new GameObject("UI_Strengthen");
            screen = root.AddComponent<UI_Strengthen>();
            screen.info = EquipInfo(root);
            payFor = Child<PayForLvUp>(root, "payFor");
            payFor.txtTitles = new[] { Child<Text>(payFor.gameObject, "t0"), Child<Text>(payFor.gameObject, "t1"), Child<Text>(payFor.gameObject, "t2") };
            payFor.txtNeeds = new[] { Child<Text>(payFor.gameObject, "n0"), Child<Text>(payFor.gameObject, "n1"), Child<Text>(payFor.gameObject, "n2") };
            screen.payFor = payFor;
            screen.simpleItem = Child<SimpleItem>(root, "items");
            screen.simpleItem.prefabItemSimple = itemRow;
            screen.equipScrolls = new[] { Scroll(root, "weapon", cell), Scroll(root, "armor", cell) };
            root.SetActive(false);
        }

        static EquipmentScroll Scroll(GameObject parent, string type, GameObject cell)
        {
            var go = new GameObject(type);
            go.transform.SetParent(parent.transform);
            var scroll = go.AddComponent<EquipmentScroll>();
            var scrollerGo = new GameObject("scroller");
            scrollerGo.transform.SetParent(go.transform);
            var rect = scrollerGo.AddComponent<ScrollRect>();
            scroll.scroller = scrollerGo.AddComponent<EnhancedScroller>();
            rect.content = Child<Image>(scrollerGo, "cells").rectTransform;
            scroll.cellPrefab = cell;
            scroll.type = type;
            return scroll;
        }

        /// <summary>
        /// The first weapon is previewed at level 2 (its first level-up row) with the materials
        /// that row asks, short ones in red; a click on an armour previews it with +10 defence.
        /// </summary>
        [Fact]
        public void Preview_NextLevelStatsAndMaterials()
        {
            StartGame("sence_chengzhen1", BuildScreen);
            Item.ChangeItemCount(10002, 5, false);
            screen.InitStack_forRoot();
            screen.NavigateOpen(false, null);
            PlayerLoop.Frames(3);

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
    }
}
