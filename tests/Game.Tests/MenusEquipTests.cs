using System.Linq;
using DG.Tweening;
using EnhancedUI.EnhancedScroller;
using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>M7 equip, unequip and sort the bag on the equipment screen of the pause menu.</summary>
    public class MenusEquipTests : MenusWorld
    {
        UI_Equipment screen;

        /// <summary>
        /// The equipment screen: nine slot toggles (label, frame, "new" mark), the item grid
        /// (scroller of rows of three), the slot-front cover and the equipment detail.
        /// </summary>
        void BuildEquipScreen()
        {
            var root = new GameObject("UI_Equipment");
            var slotGo = new GameObject("equipSlot");
            slotGo.transform.SetParent(root.transform);
            var slot = slotGo.AddComponent<UI_EquipSlot>();
            var slotRoot = new GameObject("slots");
            slotRoot.transform.SetParent(slotGo.transform);
            for (int i = 0; i < 9; i++)
            {
                var group = new GameObject("slot" + i);
                group.transform.SetParent(slotRoot.transform);
                var toggle = Child<Toggle>(group, "toggle");
                Child<Text>(toggle.gameObject, "label");
                Child<Image>(group, "frame");
                Child<Image>(group, "new");
            }
            slot.slotRoot = slotRoot.transform;

            var scrollGo = new GameObject("equipScroll");
            scrollGo.transform.SetParent(root.transform);
            var scroll = scrollGo.AddComponent<UI_EquipmentScroll>();
            var scrollerGo = new GameObject("scroller");
            scrollerGo.transform.SetParent(scrollGo.transform);
            var rect = scrollerGo.AddComponent<ScrollRect>();
            scroll.vScroller = scrollerGo.AddComponent<EnhancedScroller>();
            rect.content = Child<Image>(scrollerGo, "content").rectTransform;
            var cellPrefab = Resources.RegisterPrefab("tests/equipmentCell", go =>
            {
                var cell = go.AddComponent<UI_EquipmentCell>();
                cell.images = new Image[3];
                cell.txtsDressed = new Text[3];
                cell.txtsNew = new Text[3];
                for (int i = 0; i < 3; i++)
                {
                    var quality = Child<Image>(go, "quality" + i);
                    cell.images[i] = Child<Image>(quality.gameObject, "icon");
                    Child<Image>(cell.images[i].gameObject, "glow");
                    Child<Image>(cell.images[i].gameObject, "frame").gameObject.AddComponent<DOTweenAnimation>();
                    cell.txtsDressed[i] = Child<Text>(quality.gameObject, "dressed");
                    cell.txtsNew[i] = Child<Text>(quality.gameObject, "new");
                }
            });
            scroll.vCellViewPrefab = cellPrefab.GetComponent<UI_EquipmentCell>();

            screen = root.AddComponent<UI_Equipment>();
            screen.equipSlot = slot;
            screen.equipScroll = scroll;
            screen.imgSlotFront = Child<Image>(root, "slotFront");
            screen.equipmentInfo = EquipInfo(root);
            root.SetActive(false);
        }

        void Open()
        {
            screen.InitStack_forRoot();
            screen.NavigateOpen(false, null);
            PlayerLoop.Frames(2);
        }

        string SlotLabel(int slot)
        {
            return screen.equipSlot.slotRoot.GetChild(slot).GetChild(0).GetComponentInChildren<Text>().text;
        }

        [Fact]
        public void DressUndressAndReplace_FromTheGrid()
        {
            StartGame("sence_chengzhen1", BuildEquipScreen);
            var sword = Equipment.PickEquip(1010102, false);
            var spear = Equipment.PickEquip(1020101, false);
            Open();
            Assert.Equal(MsgTips.Dic["equip_empty"], SlotLabel(0));

            Press(KeyCode.Return, 40);      // into the grid, on its first weapon
            Press(KeyCode.Return);          // dress it
            Assert.Same(sword, Equipment.listDressed[0]);
            Assert.Equal(sword.title, SlotLabel(0));
            Assert.Equal(sword.title, screen.equipmentInfo.txtName.text);
            Assert.DoesNotContain(sword.id, Equipment.listNewEquipId_lv);

            Press(KeyCode.RightArrow);      // the next weapon replaces it
            Press(KeyCode.Return);
            Assert.Same(spear, Equipment.listDressed[0]);
            Press(KeyCode.Return);          // the worn one again takes it off
            Assert.Null(Equipment.listDressed[0]);
            Assert.Equal(MsgTips.Dic["equip_empty"], SlotLabel(0));

            // A weapon worn in the first slot can't go in the second as well.
            Press(KeyCode.Return);
            Press(KeyCode.Escape);          // back to the slots
            Press(KeyCode.DownArrow);
            Press(KeyCode.Return, 40);
            Press(KeyCode.RightArrow);
            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["equip_InOtherSlot"], msgBox.txtMsg.text);
            Assert.Null(Equipment.listDressed[1]);
            Answer(1);

            DataHandle.SaveAll();
            Restart("sence_chengzhen1");
            Assert.Equal(spear.id, Equipment.listDressed[0].id);
            Assert.Empty(Exceptions());
        }

        /// <summary>Sort orders the bag by id and saves that order at once.</summary>
        [Fact]
        public void Sort_OrdersTheBagById_AndSavesIt()
        {
            StartGame("sence_chengzhen1", BuildEquipScreen);
            Equipment.PickEquip(5000101, false);
            Equipment.PickEquip(1020101, false);
            Equipment.PickEquip(2000102, false);
            Open();

            screen.Btn_Sort();
            var ids = Equipment.listInBag.Select(e => e.id).ToList();
            Assert.Equal(ids.OrderBy(id => id), ids);
            Assert.Equal(ids, DataHandle.Load_EquipInBag());
        }
    }
}
