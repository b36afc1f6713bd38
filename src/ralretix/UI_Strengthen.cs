/*
 * Upgrade screen with rows of EquipmentScroll, where row 0 holds weapons and row 1 armour.
 * JoyStickCtl drives it: up/down changes row and left/right moves within a row, and index[]
 * remembers each row's position. Start wires each row's Action_OnSelectItem to SelectCellCallback,
 * which dresses the piece into UI_EquipInfo. For levels 1 and 2 it also previews the next level
 * and lists the materials needed. Button 0 spends the materials and replaces the piece with its
 * next level, in the row and in the saved bag. Button 1 goes back.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    public class UI_Strengthen : UI_Navigate
    {
        public JoyStickCtl joyCtl;

        public UI_EquipInfo info;

        public PayForLvUp payFor;

        public SimpleItem simpleItem;

        public EquipmentScroll[] equipScrolls;
        int indexScroll;//当前焦点在equipScrolls的下标

        /// <summary>
        /// Holds one remembered cell per row, so there can be at most four rows.
        /// </summary>
        int[] index = new int[4];

        void OnEnable()
        {
            InitJoyStick();
        }

        void Start()
        {
            for (int i = 0; i < equipScrolls.Length; i++)
            {
                // Copying i lets each closure capture its own row index rather than the shared
                // loop variable.
                int t = i;
                equipScrolls[i].Action_OnSelectItem = delegate (int index)
                {
                    SelectCellCallback(index, t);
                };
            }

            StartCoroutine(DelayInitSelect());
        }

        IEnumerator DelayInitSelect()
        {
            // Selection waits one frame, until after the Start calls have run.
            yield return null;

            DoSelectCell(0, 0);
            info.ChangePropertyNames(0);
        }

        void MoveTo(int index, EquipmentScroll equipScroll)
        {
            var cells = equipScroll.scroller.transform.GetChild(0);

            //极其奇怪的bug:DOMove老出现相同指令多并且相加的状况，
            //而DOLocalMove相同指令不会相加，所以有了下面的计算
            var pos = equipScroll.CalcWorldPosFromIndex(index, cells);

            // The chosen cell is centred with a 0.5 s OutBack tween.
            ScrollViewHelp.CenterOnItem(null, pos, equipScroll.scroller.ScrollRect, 0.5f, DG.Tweening.Ease.OutBack);
        }

        void DoSelectCell(int index, int indexScroll)
        {
            equipScrolls[indexScroll].CellViewSelected(index);
            MoveTo(index, equipScrolls[indexScroll]);
        }

        void SelectCellCallback(int index, int indexScroll) // 当前cell的索引
        {
            if (indexScroll != this.indexScroll)
            {
                // Switching rows clears the old row's highlight by passing -1.
                equipScrolls[this.indexScroll].CellViewSelected(-1);
                // ChangePropertyNames takes a slot (0-1 weapon, 2-5 armour), so the weapons'
                // scroll 0 maps to slot 1 and the armours' scroll 1 to slot 2.
                info.ChangePropertyNames(indexScroll + 1);
            }
            this.indexScroll = indexScroll;
            this.index[indexScroll] = index;

            var eq = equipScrolls[indexScroll].data[index];
            info.Dress(eq);

            // Only levels 1 and 2 can be upgraded, so for level 0 or 3 the cost panel is cleared
            // and no preview is shown.
            if (eq.level < 1 || eq.level >= 3)
            {
                payFor.Display(null, null, null);
            }
            else
            {
                LevelUpCompare(eq);
                DisplayPayForLvUp(eq);
            }
        }

        void LevelUpCompare(Equipment eq)
        {
            if (indexScroll == 0) //weapon
            {
                Weapon w = eq.ClonePropertys() as Weapon;
                if (eq.ListLvUpInfo.Count > 0)
                {
                    // Upgrade data is indexed by level minus 1, so level 1 uses entry 0. Its Key
                    // holds attack, critical damage and critical rating in that order.
                    int index = eq.level - 1;
                    w.attackDamage = eq.ListLvUpInfo[index].Key[0];
                    w.criticalDamage = eq.ListLvUpInfo[index].Key[1];
                    w.criticalRating = eq.ListLvUpInfo[index].Key[2];
                }
                w.InitListProperty();
                info.CompareDressedWith(w);
            }
            else if (indexScroll == 1) //armor
            {
                Armor a = eq.ClonePropertys() as Armor;
                // The armour preview only adds 10 defence to a clone.
                a.defence += 10;
                a.InitListProperty();
                info.CompareDressedWith(a);
            }
        }

        void DisplayPayForLvUp(Equipment eq)
        {
            List<string> listTitleOfItemNeed = new List<string>();
            List<int> listNum = new List<int>();
            List<int> listCollected = new List<int>();

            if (eq.ListLvUpInfo.Count > 0)
            {
                // The three lists stay parallel, one entry per material in upgrade-data order.
                foreach (var item in eq.ListLvUpInfo[eq.level - 1].Value)
                {
                    string title = simpleItem.FindByID(item.Key).title;
                    int ownNum = simpleItem.CollectedCountById(item.Key);
                    int needNum = item.Value;
                    listTitleOfItemNeed.Add(title);
                    listCollected.Add(ownNum);
                    listNum.Add(needNum);
                }
            }

            payFor.Display(listTitleOfItemNeed, listNum, listCollected);
        }

        void InitJoyStick()
        {
            joyCtl = JoyStickCtl.Instance;
            joyCtl.Reset(true);

            // Axis 5 is left/right and axis 6 is up/down.
            joyCtl.SetAxisAction(5, Action_LeftRight);
            joyCtl.SetAxisAction(6, Action_UpDown);

            joyCtl.SetButtonAction(0, Action_Button0);
            joyCtl.SetButtonAction(1, Action_Button1);
        }

        void Action_UpDown(int result)
        {
            int indexScroll = this.indexScroll;
            // A negative result moves to the next row and wraps. With two rows, going down from
            // row 1 reaches row 0.
            if (result < 0)
            {
                if (++indexScroll >= equipScrolls.Length)
                {
                    indexScroll = 0;
                }
            }
            else
            {
                if (--indexScroll < 0)
                {
                    indexScroll = equipScrolls.Length - 1;
                }
            }

            DoSelectCell(index[indexScroll], indexScroll);
        }

        void Action_LeftRight(int result)
        {
            if (result > 0)
            {
                // Wraps inside the row, so with 3 items, right from index 2 goes to 0.
                if (++index[indexScroll] >= equipScrolls[indexScroll].data.Count)
                {
                    index[indexScroll] = 0;
                }
            }
            else
            {
                if (--index[indexScroll] < 0)
                {
                    index[indexScroll] = equipScrolls[indexScroll].data.Count - 1;
                }
            }

            DoSelectCell(index[indexScroll], indexScroll);
        }

        /// <summary>
        /// Confirm: with every material PayForLvUp shows owned, they are spent and the next level
        /// of the item takes its place, in this screen and in the bag (worn or not). A table entry
        /// has no level in its id, so its id_lv is id * 100 + level.
        /// </summary>
        void Action_Button0()
        {
            var eq = equipScrolls[indexScroll].data[index[indexScroll]];
            // The checks short-circuit in order, so ListLvUpInfo[eq.level - 1] is read only when
            // level is 1 or 2 and entries exist.
            if (eq.level < 1 || eq.level >= 3 || eq.ListLvUpInfo.Count == 0 || eq.ListLvUpInfo[eq.level - 1].Value.Exists(item => !Item.HaveEnough(item.Key, item.Value)))
            {
                return;
            }
            foreach (var item in eq.ListLvUpInfo[eq.level - 1].Value)
            {
                Item.ChangeItemCount(item.Key, -item.Value, false);
            }

            // For example, id 12345 at level 2 gives 1234502 and the clone gets 1234503.
            int id_lv = eq.id < 1000000 ? eq.id * 100 + eq.level : eq.id;
            var next = eq.ClonePropertys(id_lv + 1);
            equipScrolls[indexScroll].data[index[indexScroll]] = next;
            int inBag = Equipment.listInBag.FindIndex(e => e.id == id_lv);
            if (inBag >= 0)
            {
                // The worn slot is found by reference before the bag entry is overwritten. IndexOf
                // needs the old object, so reversing these steps would leave the worn piece
                // unchanged.
                int slot = Equipment.listDressed.IndexOf(Equipment.listInBag[inBag]);
                if (slot >= 0)
                {
                    Equipment.listDressed[slot] = next;
                }
                Equipment.listInBag[inBag] = next;
                DataHandle.Save_EquipInBag(Equipment.listInBag.ConvertAll(e => e.id));
                Equipment.DataHandle_SaveDressed();
            }

            // Reloading and then reselecting refreshes the preview and cost for the new level.
            equipScrolls[indexScroll].scroller.ReloadData();
            DoSelectCell(index[indexScroll], indexScroll);
        }

        void Action_Button1()
        {
            NavigateBack();
        }
    }
}
