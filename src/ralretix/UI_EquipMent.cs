/*
 * Drives the equipment screen, where a slot column and a three-column grid of bag items share one
 * navigation handler. A flag decides whether input moves between slots or inside the grid.
 * Confirming on a slot moves focus into the grid and scrolls to the worn item; confirming in the
 * grid equips, swaps or removes that item in the shared dressed list. Changes go through SetSlot,
 * which refreshes the slot view and the info panel, and rebuilds the grid contents by filtering
 * the bag by id range. The selected grid index lives in a static on the cell type, so the cells
 * and this screen read the same value.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System;
using InControl;

namespace ralretix
{
    public class UI_Equipment : UI_Navigate
    {

        /// <summary>
        /// True while input moves between slots and false while it moves inside the grid; each
        /// Action_ handler branches on it.
        /// </summary>
        private bool isControlSlot = true;
        public UI_EquipSlot equipSlot;


        public UI_EquipmentScroll equipScroll;
        public Image imgSlotFront;

        [Space]
        public Color colorEquipmentRect;
        public Color colorNotSelected;
        [Space]
        public UI_EquipInfo equipmentInfo;
        public EquipDetail equipDetail;

        public static Action OnChangeEquip;
        /// <summary>
        /// Tracked target y for the grid content, kept apart from the live position because a tween
        /// may still be running when the next row step reads it; stored values are clamped between
        /// 0 and content height minus viewport height.
        /// </summary>
        float currentContentOffset = 0;//当前装备列表滑动条高度
        /// <summary>
        /// Refers to the same list object as Equipment.listDressed, so writes here change what is
        /// worn; it is indexed by slot, with 6 and 7 for accessories and 8 for a skin.
        /// </summary>
        List<Equipment> listEquipDressed;//用于穿装备
        /// <summary>
        /// Cached grid contents for the current slot, rebuilt by SetSlot; grid indexes refer to
        /// this list, not to the bag.
        /// </summary>
        List<Equipment> listCurrentSelectedCategory = null;

        /// <summary>
        /// Backed by a static on the cell type, so the cells and this screen share one selection;
        /// Back2Slot sets it to -1 when no cell is selected.
        /// </summary>
        private int EquipmentIndex
        {
            get
            {
                return UI_EquipmentCell.selectedIndex;
            }
            set
            {
                UI_EquipmentCell.selectedIndex = value;
            }
        }
        /// <summary>
        /// Builds a fresh filtered list on every read, unlike the cached field that SetSlot keeps.
        /// </summary>
        public List<Equipment> ListCurrentSelectedCategory
        {
            get
            {
                return GetCurrentEquipmentList(this.equipSlot.slotIndex);
            }
        }


        bool hasInited = false;

        /// <summary>
        /// Holds whichever instance ran Awake last.
        /// </summary>
        public static UI_Equipment Instance { get; private set; }
        private void Awake()
        {
            Instance = this;
            listCurrentSelectedCategory = GetCurrentEquipmentList(this.equipSlot.slotIndex);
        }


        public static Camera camHero;
        /// <summary>
        /// On first activation Unity runs this before Start, so listEquipDressed is set before Init
        /// reads it. SetSlot is skipped until Init has run, because Init does its own full reload.
        /// Btn_Sort also calls this method to redo the refresh.
        /// </summary>
        private void OnEnable()
        {
            listEquipDressed = Equipment.listDressed;

            CheckAccessoryForSkin();

            if (camHero != null)
            {
                camHero.gameObject.SetActive(true);
            }

            if (hasInited && IsEnterOrBack)
            {
                SetSlot(false);
            }

        }

        private void OnDisable()
        {

            if (camHero != null)
            {
                camHero.gameObject.SetActive(false);
            }


        }


        void Start()
        {
            Init();
            hasInited = true;

        }



        /// <summary>
        /// Pointer path into the grid. A click on an unselected cell selects it and shows its
        /// comparison; a click on the already selected cell acts like the confirm button and equips
        /// or removes the item.
        /// </summary>
        public void OnClickEquip(int index)
        {
            isControlSlot = false;
            equipSlot.TwenkleSlot(isControlSlot);

            if (this.EquipmentIndex != index)
            {
                this.EquipmentIndex = index;
                RefreshCell_NewTag(this.EquipmentIndex);
                SetSlot(false);
                OnSelectedEquipmentChanged();
                imgSlotFront.gameObject.SetActive(!isControlSlot);
            }
            else
            {
                OnClickSelectedEquip();
            }

        }


        /// <summary>
        /// Hooks the info panel so any dress change refreshes the slot view, shows slot 0's worn
        /// item, then does the first full reload of the grid.
        /// </summary>
        void Init()
        {
            this.equipmentInfo.OnDress = (e) =>
            {
                equipSlot.RefreshSlot();
            };

            this.equipmentInfo.Dress(listEquipDressed[0]);
            SetSlot(true);

        }

        /// <summary>
        /// Needs EquipmentIndex to be a valid index into the cached list; the info panel compares
        /// the worn item with this one.
        /// </summary>
        private void OnSelectedEquipmentChanged()
        {
            Equipment e = this.listCurrentSelectedCategory[this.EquipmentIndex];
            this.equipmentInfo.CompareDressedWith(e);

        }

        /// <summary>
        /// The flag goes to the scroll's ChangeData to choose a full reload when the slot changes
        /// over a refresh of the same data. The info panel only switches to the slot's worn item
        /// while the slot column has focus, so in grid mode it keeps showing the comparison.
        /// </summary>
        void SetSlot(bool bReloadOrRefreshScroll)
        {
            equipSlot.RefreshSlot();

            if (isControlSlot)//放到这里!->若放到equipSlot.RefreshSlot()里，那么选中其他槽时也会刷新硬币数量
            {
                equipmentInfo.ChangePropertyNames(this.equipSlot.slotIndex);
                equipmentInfo.Dress(listEquipDressed[equipSlot.slotIndex]);
            }
                       

            listCurrentSelectedCategory = GetCurrentEquipmentList(equipSlot.slotIndex);
            equipScroll.ChangeData(listCurrentSelectedCategory, bReloadOrRefreshScroll);
        }

        /// <summary>
        /// Buckets the bag by id/100. For id 1234567 the category is 12345, which is below 19999,
        /// so the item lands in the list shared by slots 0 and 1. A category of 60105 passes IsSkin
        /// (105 &gt; 100) and goes to the skin list, used for slot 8 or any index not matched
        /// below, while 60042 goes to slots 6 and 7. Categories of 69999 or more are left out.
        /// </summary>
        static List<Equipment> GetCurrentEquipmentList(int slotIndex)
        {
            List<Equipment> yingpi = new List<Equipment>();
            List<Equipment> vkou = new List<Equipment>();
            List<Equipment> zshippin = new List<Equipment>();
            List<Equipment> faqi = new List<Equipment>();
            List<Equipment> qita = new List<Equipment>();

            List<Equipment> zhuangshi = new List<Equipment>();
            List<Equipment> skin = new List<Equipment>();

            foreach (Equipment item in Equipment.listInBag)
            {
                int category = item.id / 100;
                if (category < 19999)
                {
                    yingpi.Add(item);
                }
                else if (category < 29999)
                {
                    vkou.Add(item);
                }
                else if (category < 39999)
                {
                    zshippin.Add(item);
                }
                else if (category < 49999)
                {
                    faqi.Add(item);
                }
                else if (category < 59999)
                {
                    qita.Add(item);
                }
                //饰品。装饰品。饰品+饰品皮肤
                else if (category < 69999)
                {
                    if (IsSkin(category))
                        skin.Add(item);
                    else
                        zhuangshi.Add(item);

                }
            }



            List<Equipment> list = null;
           

            // ConvertAll with an identity lambda copies the bucket, so the caller gets a separate
            // list holding the same item objects.
            if (slotIndex == 0 || slotIndex == 1)
                list = yingpi.ConvertAll((obj) => { return obj; });
            else if (slotIndex == 2)
                list = vkou.ConvertAll((obj) => { return obj; });
            else if (slotIndex == 3)
                list = zshippin.ConvertAll((obj) => { return obj; });
            else if (slotIndex == 4)
                list = faqi.ConvertAll((obj) => { return obj; });
            else if (slotIndex == 5)
                list = qita.ConvertAll((obj) => { return obj; });

            else if (slotIndex == 6 || slotIndex == 7)
                list = zhuangshi.ConvertAll((obj) => { return obj; });
            else
               list = skin.ConvertAll((obj) => { return obj; });


            return list;

        }



        /// <summary>
        /// Steps the grid content by 160 pixels per row. A result below zero scrolls down and one
        /// above zero scrolls up, matching the sign Action_UpDown passes.
        /// </summary>
        public void Scroll1Row(int result, int rowDiffer = 1)
        {
            if (rowDiffer == 0)
                return;

            int offset = 160 * rowDiffer;

            RectTransform rectScrollView = equipScroll.transform.GetChild(0).GetComponent<RectTransform>();
            RectTransform rectContent = equipScroll.transform.GetChild(0).GetChild(0).GetComponent<RectTransform>();


            if (result != 0)
            {
                if (result < 0)
                {
                    //最低(contentHeight - verticalHeight)
                    float min = rectContent.rect.height - rectScrollView.GetComponent<RectTransform>().rect.height;

                    // min is the largest scroll position, content height minus viewport height.
                    // The tween target may overshoot it by 20 pixels while the stored offset is
                    // clamped back. For example, content 1000 and viewport 600 give 400; from 320,
                    // one row goes to 480, the tween aims at 420 and 400 is stored.
                    if (rectContent.anchoredPosition.y < min + 0.1f)
                    {

                        // Killing the running tween first lets a quick second press start from the
                        // tracked offset instead of competing with the old tween.
                        DOTween.Kill(rectContent);
                        currentContentOffset += offset;
                        currentContentOffset = Mathf.Min(currentContentOffset, 20+min);

                        rectContent.DOAnchorPosY(currentContentOffset, 0.2f).SetEase(Ease.Linear);

                        currentContentOffset = Mathf.Min(currentContentOffset, min);//DOTween会导致差1像素到不了底
                    }
                }
                else
                {
                    // Upward mirror of the case above: the tween may aim up to 20 pixels past the
                    // top, but the stored offset never goes below 0.
                    if (rectContent.anchoredPosition.y > -0.1f)
                    {
                        DOTween.Kill(rectContent);
                        currentContentOffset -= offset;
                        currentContentOffset = Mathf.Max(currentContentOffset, -20);
                       
                        rectContent.DOAnchorPosY(currentContentOffset, 0.2f).SetEase(Ease.Linear);

                        currentContentOffset = Mathf.Max(currentContentOffset, 0);
                    }
                }

            }



        }



        /// <summary>
        /// Centers the content on the given row (the caller passes the index divided by 3) and
        /// hands OnComplete to ScrollViewHelp.CenterOnItem.
        /// </summary>
        void MoveTo(int index, UI_EquipmentScroll equipScroll, TweenCallback OnComplete)
        {

            #region 移动
            Transform content = equipScroll.vScroller.transform.GetChild(0);

            //获取移动的坐标
            Vector3 posTo = equipScroll.CalcWorldPosFromIndex(index, content, -75f);

            ScrollViewHelp.CenterOnItem(OnComplete, posTo, equipScroll.vScroller.ScrollRect);
            #endregion

        }
        /// <summary>
        /// Takes a category (id/100), not a full id. Its last three digits above 100 mark a skin,
        /// so 60105 is a skin and 60042 is not.
        /// </summary>
        public static bool IsSkin(int id)
        {
            return id % 1000 > 100;
        }

        /// <summary>
        /// Clears worn items that break the slot rules: slots 6 and 7 may not hold a skin, and slot
        /// 8 may hold only a skin. The dressed list needs at least nine entries.
        /// </summary>
        void CheckAccessoryForSkin()
        {
            if (listEquipDressed[6] != null)
            {
                bool bSkin6 = IsSkin(listEquipDressed[6].id / 100);
                if (bSkin6)
                {
                    listEquipDressed[6] = null;
                }
            }
            if (listEquipDressed[7] != null)
            {
                bool bSkin7 = IsSkin(listEquipDressed[7].id / 100);
                if (bSkin7)
                {
                    listEquipDressed[7] = null;
                }
            }
            if (listEquipDressed[8] != null)
            {
                bool bSkin8 = IsSkin(listEquipDressed[8].id / 100);
                if (!bSkin8)
                {
                    listEquipDressed[8] = null;
                }
            }

        }
       

        protected override void Update()
        {
            base.Update();

            // Action4 re-sorts the bag whenever CanOperate allows input.
            if (CanOperate())
            {
                if (device.Action3.WasPressed)
                {

                }

                if (device.Action4.WasPressed)
                {
                    Btn_Sort();
                   
                }

            }
        }

        /// <summary>
        /// result is 1 for up and -1 for down. A grid row holds three items, so up subtracts 3 and
        /// a move above the first row does nothing. Moving down into a short last row lands on its
        /// last item: with 8 items, index 5 down gives 8, which shares row 2 with item 7, so it
        /// becomes 7. A move to a row past the last one is ignored.
        /// </summary>
        void Action_UpDown(int result)
        {
            if (isControlSlot)
            {
                this.equipSlot.SelectSlot(result);
                SetSlot(true);
                SoundMgr.Instance.Play_UpDown();
            }
            else
            {
                if (equipScroll.EquipmentCount > 0)
                {
                    bool bResetIndex = true;
                    int index = this.EquipmentIndex - 3 * result;
                    if (index < 0)
                    {
                        bResetIndex = false;
                    }
                    else if (index >= equipScroll.EquipmentCount)
                    {
                        if ((equipScroll.EquipmentCount - 1) / 3 == index / 3)
                        {
                            //在同一行的话设置为最后一个
                            index = equipScroll.EquipmentCount - 1;
                        }
                        else
                        {
                            bResetIndex = false;
                        }
                    }
                    if (bResetIndex)
                    {
                        RefreshCell_NewTag(index);

                        this.EquipmentIndex = index;
                        Scroll1Row(result);
                        OnSelectedEquipmentChanged();

                        SoundMgr.Instance.Play_UpDown();
                    }


                    // Runs even when the selection did not move, so the grid view stays in step.
                    SetSlot(false);
                }


            }
        }

        /// <summary>
        /// Wraps within a row of three: left from column 0 adds 3, so index 3 becomes 5, and right
        /// from column 2 subtracts 3, so index 5 becomes 3. The result is then clamped to the item
        /// count, and the sound plays only if the index changed.
        /// </summary>
        void Action_LeftRight(int result)
        {
            if (isControlSlot == false)
            {

                int indexOrgin = this.EquipmentIndex;

                int index = this.EquipmentIndex + result;
                if (this.EquipmentIndex % 3 == 0 && index < this.EquipmentIndex)
                {
                    index += 3;
                }
                else if (this.EquipmentIndex % 3 == 2 && index > this.EquipmentIndex)
                {
                    index -= 3;
                }

                if (index > equipScroll.EquipmentCount - 1)
                {
                    index = equipScroll.EquipmentCount - 1;
                }
                else if (index < 0)
                {
                    index = 0;
                }

                RefreshCell_NewTag(index);

                this.EquipmentIndex = index;
                OnSelectedEquipmentChanged();
                SetSlot(false);

                if (indexOrgin != this.EquipmentIndex)
                {
                    SoundMgr.Instance.Play_UpDown();
                }
            }
        }

        /// <summary>
        /// Set while MoveTo centers the grid. Up and Down are ignored until the callback stores the
        /// settled content position in currentContentOffset, so Scroll1Row starts from the real
        /// position.
        /// </summary>
        protected bool inactiveUpDown = false;
        /// <summary>
        /// Confirm button. From the slot column it enters the grid, selecting the worn item if the
        /// slot has one and the first item otherwise, and centers that row; an empty category does
        /// nothing. From the grid it equips or removes the selected item.
        /// </summary>
        protected override void Action_Button1()
        {

            if (isControlSlot)//装备栏(左半边被控制)
            {
                if (listCurrentSelectedCategory == null || listCurrentSelectedCategory.Count == 0)
                {
                    return;
                }
                isControlSlot = false;
                equipSlot.TwenkleSlot(isControlSlot);


                if (listEquipDressed[equipSlot.slotIndex] == null)
                {
                    this.EquipmentIndex = 0;
                }
                else
                {
                    //有装备->定位到已穿的装备处
                    for (int i = 0; i < listCurrentSelectedCategory.Count; i++)
                    {
                        if (listCurrentSelectedCategory[i].id == listEquipDressed[this.equipSlot.slotIndex].id)
                        {
                            this.EquipmentIndex = i;
                            break;
                        }
                    }
                }

                inactiveUpDown = true;
                MoveTo(EquipmentIndex / 3, equipScroll, () =>
                {
                    RectTransform rectContent = equipScroll.transform.GetChild(0).GetChild(0).GetComponent<RectTransform>();
                    currentContentOffset = rectContent.anchoredPosition.y;
                    inactiveUpDown = false;
                });

                RefreshCell_NewTag(EquipmentIndex);
                SetSlot(false);
                OnSelectedEquipmentChanged();

            }
            else//装备明细(有穿戴特效)
            {
                OnClickSelectedEquip();
            }

            imgSlotFront.gameObject.SetActive(!isControlSlot);

            SoundMgr.Instance.PLay_AB();
        }


        /// <summary>
        /// Back button: leaves the screen from the slot column, otherwise returns focus from the
        /// grid to the slots.
        /// </summary>
        protected override void Action_Button2()
        {
            SoundMgr.Instance.PLay_AB();

            if (isControlSlot)
            {
                NavigateBack();
            }
            else
            {
                Back2Slot();
            }

        }

        protected override void Action_Up()
        {
            if (inactiveUpDown == false)
            {
                Action_UpDown(1);
            }
        }

        protected override void Action_Down()
        {
            if (inactiveUpDown == false)
            {
                Action_UpDown(-1);
            }
        }

        protected override void Action_Left()
        {
            Action_LeftRight(-1);
        }

        protected override void Action_Right()
        {
            Action_LeftRight(1);
        }


        /// <summary>
        /// Slot toggle callback. While the grid has focus, any toggle first returns to the slot
        /// column. Toggling the already selected slot while it is on acts as confirm. The click
        /// sound is skipped when a D-pad or arrow up/down press happened this frame.
        /// </summary>
        public void OnToggle(int index)
        {
            if (isControlSlot == false)
            {
                Back2Slot();
            }
            else 
            {

                if (index == this.equipSlot.slotIndex)
                {
                    if (equipSlot.IsOn(index))
                    {
                        Action_Button1();
                        return;
                    }

                }
            }

            this.equipSlot.slotIndex = index;
            SetSlot(true);
           
            if (InputManager.ActiveDevice.DPadUp.WasPressed == false && InputManager.ActiveDevice.DPadDown.WasPressed == false && !Input.GetKeyDown(KeyCode.UpArrow) && !Input.GetKeyDown(KeyCode.DownArrow))
            {
                SoundMgr.Instance.PLay_AB();
            }
        }

        /// <summary>
        /// Selecting a cell counts as having seen it, so its id is dropped from the new-item list;
        /// the index refers to listCurrentSelectedCategory.
        /// </summary>
        private void RefreshCell_NewTag(int index)
        {
            Equipment e = listCurrentSelectedCategory[index];


            // 刷新new标志
            if (Equipment.listNewEquipId_lv.Contains(e.id))
            {
                Equipment.listNewEquipId_lv.Remove(e.id);
            }

        }

        /// <summary>
        /// Equips, swaps or removes the selected item in the current slot. An id already worn in
        /// another slot is refused with a message, and nothing changes. The same id as the worn
        /// item removes it; a different id replaces it. OnChangeEquip listeners and the achievement
        /// check run after each change.
        /// </summary>
        void OnClickSelectedEquip()
        {

            int slotIndex = this.equipSlot.slotIndex;
            int equipIDClicked = listCurrentSelectedCategory[this.EquipmentIndex].id;

            //与新添加装备槽位的已装备物品相同
            for (int i = 0; i < listEquipDressed.Count; i++)
            {
                Equipment e = listEquipDressed[i];

                if (e == null)
                {
                    continue;
                }

                if (e.id == equipIDClicked && i != slotIndex)
                {
                    MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["equip_InOtherSlot"], true, null);
                    return;
                }
            }


            if (listEquipDressed[slotIndex] == null)//空槽
            {
                listEquipDressed[slotIndex] = listCurrentSelectedCategory[EquipmentIndex];
            }
            else //已装载
            {
                //已装=新添加->脱卸
                if (listEquipDressed[slotIndex].id == listCurrentSelectedCategory[EquipmentIndex].id)//如果之前已装备的,则为卸掉
                {
                    listEquipDressed[slotIndex] = null;
                }
                else//已装备!=新添加->替换
                {
                    listEquipDressed[slotIndex] = listCurrentSelectedCategory[EquipmentIndex];
                }
            }

            Equipment e1 = listEquipDressed[slotIndex];

            equipmentInfo.Dress(e1);

            //卸掉了
            if (e1 == null)
            {
                // After a removal the panel is redrawn as a comparison between the now-empty slot
                // and the selected item.
                OnSelectedEquipmentChanged();
            }

            SetSlot(false);//放在这里->卸掉装备后看不到槽位的消失效果了


            print("------++OnChangeEquip");
            if ( OnChangeEquip != null)
            {
                OnChangeEquip();
            }
            AchieveCheck.OnChangeEquip();
            
        }



        /// <summary>
        /// Opens the detail popup with the info panel's title, text and icon; does nothing when no
        /// basic info is loaded.
        /// </summary>
        void Action_Button5()
        {
            if (UI_EquipInfo.equipBasic != null)
            {
                equipDetail.txtTitle.text = UI_EquipInfo.equipBasic.title;
                equipDetail.txtDetail.text = UI_EquipInfo.equipBasic.detail;
                equipDetail.img.sprite = equipmentInfo.imgIcon.sprite;
                equipDetail.NavigateOpen(false, null);

            }
        }

        /// <summary>
        /// Returns focus from the grid to the slot column and clears the grid selection to -1.
        /// </summary>
        void Back2Slot()
        {
            isControlSlot = true;
            imgSlotFront.gameObject.SetActive(!isControlSlot);
            equipSlot.TwenkleSlot(isControlSlot);
            this.EquipmentIndex = -1;

            //之前装备装备了装备，当前让物品栏翻页了（装备还在），退到装备栏界面后，选择了空装备（实际上穿着装备）
            //此时需要刷新equipmentInfo
            if (listEquipDressed[equipSlot.slotIndex] == null)
            {
                equipmentInfo.CompareDressedWith(null);
            }
            SetSlot(false);
        }

        /// <summary>
        /// Sorts the bag by ascending id, saves the id order, leaves grid focus, and reruns
        /// OnEnable to rebuild the view from the sorted bag. A missing or empty bag is left alone.
        /// </summary>
        public void Btn_Sort()
        {
            if (Equipment.listInBag == null || Equipment.listInBag.Count == 0)
            {
                return;
            }
            Equipment.listInBag.Sort((e1, e2) =>
            {
                return e1.id - e2.id;
            });
            
            DataHandle.Save_EquipInBag(Equipment.listInBag.ConvertAll((obj) => { return obj.id; }));


            if (!isControlSlot)
            {
                Back2Slot();
            }
            OnEnable();
        }

    }
}
