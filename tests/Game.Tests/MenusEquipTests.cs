using System.Linq;
using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>Equip, unequip and sort the bag on the equipment screen of the pause menu.</summary>
    public class MenusEquipTests : MenusWorld
    {
        UI_Equipment screen;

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
            StartGame("sence_chengzhen1", () => screen = Start.Scenes.EquipmentScreen(null));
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
            StartGame("sence_chengzhen1", () => screen = Start.Scenes.EquipmentScreen(null));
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
