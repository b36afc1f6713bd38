/*
 * Lists sellable bag equipment, compares the selected piece with what is worn in the same slot,
 * and sells it for 30% of buyPrice, truncated. GetData rebuilds the list on every call from
 * Equipment.listInBag, dropping ids above 6000000, RemainForever ids and worn pieces. For weapons
 * (slot 0), left/right flips the comparison between the two weapon slots. Other slots ignore
 * left/right. lastObj keeps the shown piece so the flip can compare again without a new selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    public class UI_Shop_SellEquip : UI_Standard<Equipment>
    {
        [Space]
        public UI_EquipInfo equipInfo;
        public Text txtMoney;
        public Font fontForCellRightNum;
        public Font fontForChinese;
        public Text txtFirstSecond;

        Equipment lastObj;
        int firstSecondSlot; // 0 ;1
        bool notWeapon;

        List<List<Equipment>> CreateListData()
        {
            var list = new List<List<Equipment>>();

            // A copy is taken so the removals below leave listInBag untouched.
            var listForSelect = new List<Equipment>(Equipment.listInBag);
            listForSelect.RemoveAll(e => e.id > 6000000);
            listForSelect.RemoveAll(e => Equipment.RemainForever.Contains(e.id));

            //remove from listDressed
            foreach (var item in Equipment.listDressed)
                if (Equipment.listInBag.Contains(item))
                    listForSelect.Remove(item);

            list.Add(listForSelect);
            return list;
        }

        protected override List<List<Equipment>> GetData()
        {
            return CreateListData();
        }

        protected override void SetCell(Transform cellRoot, Equipment obj)
        {
            Text txt = cellRoot.GetChild(0).GetComponent<Text>();
            txt.text = obj.title;

            Text txtNum = cellRoot.GetChild(1).GetComponent<Text>();
            // For example, buyPrice 1000 sells for 300 and 999 for 299, since 299.7 is truncated.
            txtNum.text = string.Empty + (int)(obj.buyPrice * 0.3f);
            txtNum.font = fontForCellRightNum;

            int normal_id = Equipment.ToNormalId_IfIsDlc(obj.id);
            // The icon path uses integer division, so id 1234567 loads "equipment/12345".
            Sprite spr = UnityEngine.Resources.Load<Sprite>("equipment/" + normal_id / 100);
            cellRoot.GetChild(3).GetComponent<Image>().sprite = spr;

            // This quality index picks both the frame sprite and the title colour, so it must be
            // within both UI_Assets arrays.
            int quality = Equipment.CountBySkillNum(obj.skillNum);
            var pic = cellRoot.GetChild(2).GetComponent<Image>();
            pic.sprite = UI_Assets.Instance.sprQualities[quality];
            pic.color = Color.white;
            txt.color = UI_Assets.Instance.colorQualities[quality];
        }

        protected override void ShowInfoDetail(Equipment obj)
        {
            txtMoney.text = string.Empty + Item.GetItemCount(10001);

            var slot = Equipment.GetEquipSlot(obj);
            // Slot 0 means a weapon, so the comparison uses the remembered weapon slot
            // firstSecondSlot. It keeps its value across selections.
            if (slot == 0)
            {
                notWeapon = false;
                slot = firstSecondSlot;
                txtFirstSecond.text = firstSecondSlot == 0 ? MsgTips.Dic["shop_firstWeapon"] : MsgTips.Dic["shop_secondWeapon"];
                txtFirstSecond.gameObject.SetActive(true);
            }
            else
            {
                notWeapon = true;
                txtFirstSecond.gameObject.SetActive(false);
            }

            equipInfo.ChangePropertyNames(slot);
            equipInfo.Dress(Equipment.GetDressedBySlot(slot));
            equipInfo.CompareDressedWith(obj);

            if (equipInfo.txtPrice)
            {
                equipInfo.txtPrice.text = obj == null ? string.Empty : string.Empty + (int)(obj.buyPrice * 0.3f);
            }

            lastObj = obj;
        }

        protected override void Action_LeftRight(int result)
        {
            if (notWeapon)
                return;

            // 1 - x flips between 0 and 1, and the direction of the input is ignored.
            firstSecondSlot = 1 - firstSecondSlot;//toggle
            int slot = firstSecondSlot;
            equipInfo.Dress(Equipment.GetDressedBySlot(slot));
            equipInfo.CompareDressedWith(lastObj);
            txtFirstSecond.text = firstSecondSlot == 0 ? MsgTips.Dic["shop_firstWeapon"] : MsgTips.Dic["shop_secondWeapon"];
        }

        protected override string GetCategoryName(int index)
        {
            return null;
        }

        protected override void Action_Button1()
        {
            base.Action_Button1();

            var obj = GetSelectedObj();
            if (obj == null)
            {
                return;
            }

            MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["rune_sureSell"], false, OK_Cancel =>
            {
                if (OK_Cancel != 1)
                {
                    print("trade cancel");
                }
                else
                {
                    print("sell:" + obj.title);
                    Equipment.RemoveEquipInBag(obj.id);
                    // The same truncated 30% price shown in the cell and the detail is paid out.
                    Item.ChangeItemCount(10001, (int)(obj.buyPrice * 0.3f));
                    txtMoney.text = string.Empty + Item.GetItemCount(10001);

                    ReloadData(cellIndex);
                }
            });
        }
    }
}
