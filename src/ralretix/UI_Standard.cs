/*
 * Shows a vertical, scrollable list of cells for one category of data at a time, where subclasses
 * supply the data (a list of categories, each a list of items), fill each cell and show the
 * details of the selected item. Navigation keys from UI_Navigate, plus gamepad bumpers, move the
 * selection through cells and categories with wrap-around. The cells are rebuilt by SetCells each
 * time the category or the data changes. Selection state is categoryIndex plus cellIndex into
 * rtCells, and OnSelectCell shows it as a highlight, scaling, item details and an optional movie.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using UnityEngine.Events;

namespace ralretix
{
    public abstract class UI_Standard<T> : UI_Navigate
    {
        [Header("null is valid when has only 1 category")]
        [Header("add MoviePlay_Standard to play movie ")]

        public Button btnLB;
        public Button btnRB;

        [Header("none is ok in the following two")]
        public Transform toggleRoot;
        public Text txtCategory;

        [Header("para")]
        public float heightSpace = 2;
        [Space]

        public RectTransform rtSelectedBg;
        public GameObject prefabCell;
        public RectTransform rtCellsRoot;
        public ScrollRect scrollRect;

        MoviePlay_Standard moviePlay;

        RectTransform rtContent;
        RectTransform rtViewPoint;
        /// <summary>
        /// One entry per Button found under the content after a rebuild. cellIndex indexes this
        /// array and the click handlers use the same order.
        /// </summary>
        RectTransform[] rtCells;

        protected int categoryIndex = 0;
        protected int cellIndex = 0;

        private Toggle[] toggleCategory;

        /// <summary>
        /// Outer list is the categories and each inner list holds the items of one category. It is
        /// reloaded on every enable and by ReloadData.
        /// </summary>
        private List<List<T>> listData = null;

        protected abstract List<List<T>> GetData();

        protected abstract void SetCell(Transform tfCell, T obj);
        protected abstract void ShowInfoDetail(T obj);
        protected abstract string GetCategoryName(int index);

        /// <summary>
        /// Unity calls OnEnable before Start, so listData is already filled when Init uses it on
        /// the first enable. Only later enables rebuild here, because the first build happens in
        /// Start.
        /// </summary>
        protected virtual void OnEnable()
        {
            listData = GetData();

            if (hasInit)
            {
                RefreshToggleText();

                SetCells();
            }
        }

        protected virtual void Start()
        {
            moviePlay = GetComponent<MoviePlay_Standard>();

            Init();

            SetCells();

            hasInit = true;
        }

        bool hasInit;

        protected override void Update()
        {
            base.Update();

            ///for gamepad
            if (btnLB)
            {
                btnLB.gameObject.SetActive(!Cursor.visible);
                btnRB.gameObject.SetActive(!Cursor.visible);
            }

            // The bumpers go through the same Action_Left and Action_Right hooks as the D-pad, so
            // subclass overrides of those also receive the bumper presses.
            if (CanOperate())
            {
                if (device.LeftBumper.WasPressed)
                {
                    Action_Left();
                }
                if (device.RightBumper.WasPressed)
                {
                    Action_Right();
                }

                if (device.Action3.WasPressed)
                {
                    Action_Button3();
                }

                if (device.Action4.WasPressed)
                {
                    Action_Button4();
                }
            }
        }

        protected virtual int GetObjId(T obj)
        {
            return -1;
        }

        Tween tween;
        void Action_UpDown(int result)
        {
            // The selection moves first, so the scroll tween centres on the newly selected cell.
            SelectCell(result);

            if (tween != null)
                tween.Kill();

            // With zero or one item there is nothing to scroll to, and no sound is played.
            if (listData[categoryIndex].Count > 1)
            {
                tween = ScrollViewHelp.CenterOnItem(rtCells[cellIndex], scrollRect, 0.5f, Ease.InOutCubic);

                SoundMgr.Instance.Play_UpDown();
            }
        }

        protected virtual void Action_LeftRight(int result)
        {
            SelectCategory(result);

            if (listData.Count > 1)
                SoundMgr.Instance.Play_UpDown();

            // -1 and 1 are the only values that animate a bumper button, and only while that
            // button is active, which Update allows only when the cursor is hidden.
            if (result == -1)
            {
                if (btnLB != null && btnLB.gameObject.activeInHierarchy)
                    btnLB.GetComponentInChildren<Animator>().SetTrigger("Pressed");
            }
            else if (result == 1)
            {
                if (btnRB != null && btnRB.gameObject.activeInHierarchy)
                    btnRB.GetComponentInChildren<Animator>().SetTrigger("Pressed");
            }
        }

        protected override void Action_Up()
        {
            // A positive step decreases cellIndex in SelectCell, so Up moves toward index 0, the
            // top cell.
            Action_UpDown(1);
        }

        protected override void Action_Down()
        {
            Action_UpDown(-1);
        }

        protected override void Action_Left()
        {
            Action_LeftRight(-1);
        }

        protected override void Action_Right()
        {
            Action_LeftRight(1);
        }

        protected override void Action_Button1()
        {
            if (GetSelectedObj() != null)
                SoundMgr.Instance.PLay_AB();
        }

        protected override void Action_Button2()
        {
            NavigateBack();
        }

        protected virtual void Action_Button3()
        { }
        protected virtual void Action_Button4()
        { }

        protected virtual void Action_Button5()
        { Action_LeftRight(-1); }
        protected virtual void Action_Button6()
        { Action_LeftRight(1); }


        protected virtual void OnMouseClickSameCell()
        {
            Action_Button1();
        }

        void RefreshToggleText()
        {
            if (txtCategory)
            {
                txtCategory.text = GetCategoryName(categoryIndex);
            }

            if (toggleCategory == null) return;

            for (int i = 0; i < toggleCategory.Length; i++)
            {
                if (i < listData.Count)
                {
                    var tx = toggleCategory[i].GetComponentInChildren<Text>();
                    tx.color = (i == categoryIndex) ? Color.white : new Color(1, 1, 1, 0.6f);
                    tx.text = GetCategoryName(i);
                }

                toggleCategory[i].isOn = categoryIndex == i;
            }
        }

        protected virtual void Init()
        {
            // Needs the hierarchy ScrollRect > viewport (first child) > content (first child of
            // the viewport).
            rtViewPoint = scrollRect.transform.GetChild(0).GetComponent<RectTransform>();
            rtContent = rtViewPoint.GetChild(0).GetComponent<RectTransform>();

            if (toggleRoot != null)
            {
                toggleCategory = toggleRoot.GetComponentsInChildren<Toggle>();

                for (int i = 0; i < toggleCategory.Length; i++)
                {
                    // Toggles beyond the number of categories get no text and no listeners.
                    if (i < listData.Count)
                    {
                        var tx = toggleCategory[i].GetComponentInChildren<Text>();
                        tx.color = (i == categoryIndex) ? Color.white : new Color(1, 1, 1, 0.6f);
                        tx.text = GetCategoryName(i);

                        // Copied into a local so each lambda keeps its own index instead of the
                        // loop variable.
                        int category = i;
                        toggleCategory[i].onValueChanged.AddListener((isOn) =>
                        {
                            // Turning one toggle on and another off fires both listeners, which
                            // recolour both labels. Only the toggle that turns on changes the
                            // category and rebuilds the cells.
                            toggleCategory[category].GetComponentInChildren<Text>().color = (isOn) ? Color.white : new Color(1, 1, 1, 0.6f);

                            if (isOn)
                            {
                                categoryIndex = category;
                                SetCells();
                            }
                        });

                        // Added after the internal listener, so subclass overrides run once the
                        // cells for the new category are already built.
                        toggleCategory[i].onValueChanged.AddListener(Toggle_OnValueChanged);
                    }
                }
            }

            if (txtCategory)
            {
                txtCategory.text = GetCategoryName(categoryIndex);
            }
        }

        protected virtual void Toggle_OnValueChanged(bool isOn)
        { }

        protected virtual string IconNameOrShowMovie(int objId)
        {
            return string.Empty;
        }

        void SetCells(int selectIndex = 0)
        {
            var cellHeight = prefabCell.GetComponent<RectTransform>().sizeDelta.y;

            cellIndex = selectIndex;

            // Only a selection of the first cell scrolls the content back to the top. Other
            // indices keep the current scroll position.
            if (cellIndex == 0)
            {
                rtContent.anchoredPosition = Vector3.zero;
            }

            for (int i = 0; i < rtCellsRoot.childCount; i++)
            {
                var child = rtCellsRoot.GetChild(i);
                child.SetParent(null);
                Destroy(child.gameObject);
                // Detaching the child shrinks childCount, so stepping i back keeps the loop at
                // index 0 until no children are left.
                i--;
            }

            var cellsRootSize = rtCellsRoot.sizeDelta;
            // With cellHeight 100, heightSpace 2 and 3 items the height is 102 * 3 - 2 + 6 = 310,
            // and the root is moved down by half of that, to -155.
            cellsRootSize.y = (cellHeight + heightSpace) * (listData[categoryIndex].Count) - 2 + 6;
            rtCellsRoot.sizeDelta = cellsRootSize;
            rtCellsRoot.anchoredPosition = new Vector2(0, -cellsRootSize.y / 2);

            rtContent.sizeDelta = new Vector2(0, cellsRootSize.y + heightSpace);

            //创建列表的UI
            for (int i = 0; i < listData[categoryIndex].Count; i++)
            {
                var cell = Instantiate(prefabCell).GetComponent<RectTransform>();
                cell.SetParent(rtCellsRoot, false);
                // Cells are stacked downward from the top. With cellHeight 100 and heightSpace 2,
                // cell 0 sits at y = -55 and cell 1 at y = -157.
                cell.anchoredPosition = new Vector2(cell.anchoredPosition.x, -cellHeight / 2 - 5 - (cellHeight + heightSpace) * i);

                var itm = listData[categoryIndex][i];

                SetCell(cell, itm);
            }

            if (listData[categoryIndex].Count > 0)
            {
                ShowInfoDetail(listData[categoryIndex][cellIndex]);
            }
            else
            {
                ShowInfoDetail(default(T));
            }

            // Buttons are collected from the whole content, in hierarchy order, to build rtCells
            // after the cells are created.
            Button[] btns = rtContent.GetComponentsInChildren<Button>();
            rtCells = new RectTransform[btns.Length];

            for (int i = 0; i < btns.Length; i++)
            {
                rtCells[i] = btns[i].GetComponent<RectTransform>();

                int n = i;
                // n is a per-iteration copy, so each click handler knows its own cell index.
                btns[n].onClick.AddListener(() =>
                {
                    if (n != btns.Length - 1)
                    {
                        SoundMgr.Instance.PLay_AB();
                    }

                    // A click on a different cell only selects it, and a second click on the
                    // selected cell runs the confirm action through OnMouseClickSameCell.
                    if (cellIndex != n)
                    {
                        cellIndex = n;
                        OnSelectCell();
                    }
                    else
                    {
                        OnMouseClickSameCell();
                    }
                });
            }

            OnSelectCell();
        }

        void SelectCategory(int result)
        {
            if (result == 0) return;

            // Changing the category cancels any running scroll tween and returns the list to the
            // top.
            tween.Kill();

            rtContent.anchoredPosition = Vector3.zero;

            // The number of categories used for wrapping is the smaller of the data count and the
            // toggle count, so the index never goes past the last toggle.
            var count = listData.Count;
            if (toggleCategory != null && toggleCategory.Length < listData.Count)
                count = toggleCategory.Length;

            //if on control, cell index will not change
            if (result < 0)
            {
                // Wraps around, so moving left from category 0 with 3 categories selects category
                // 2.
                if ((--categoryIndex) < 0) categoryIndex = count - 1;
            }
            else
            {
                if ((++categoryIndex) >= count) categoryIndex = 0;
            }

            if (toggleCategory != null)
            {
                // Turning the toggle on fires its listener from Init, which sets categoryIndex
                // again and rebuilds the cells.
                toggleCategory[categoryIndex].isOn = true;
                for (int i = 0; i < toggleCategory.Length; i++)
                {
                    toggleCategory[i].GetComponentInChildren<Text>().color = (i == categoryIndex) ? Color.white : new Color(1, 1, 1, 0.5f);
                }
            }

            if (txtCategory)
            {
                txtCategory.text = GetCategoryName(categoryIndex);

                SetCells();
            }
        }

        void SelectCell(int result)
        {
            if (result == 0) return;

            // Wraps around. With 3 cells and cellIndex 0, a positive step gives -1 and becomes 2.
            if (result > 0)
            {
                if ((--cellIndex) < 0) cellIndex = rtCells.Length - 1;
            }
            else
            {
                if ((++cellIndex) >= rtCells.Length) cellIndex = 0;
            }

            OnSelectCell();
        }

        void OnSelectCell()
        {
            if (listData[categoryIndex].Count > 0)
            {
                rtSelectedBg.gameObject.SetActive(true);
                // The highlight copies the world position and rotation of the selected cell rather
                // than becoming its child.
                rtSelectedBg.position = rtCells[cellIndex].position;
                rtSelectedBg.rotation = rtCells[cellIndex].rotation;
            }
            else
            {
                rtSelectedBg.gameObject.SetActive(false);
            }

            for (int i = 0; i < rtCells.Length; i++)
            {
                float scale = 1;
                Color color = Color.white;
                // The selected cell's own Image becomes fully transparent and its first child
                // grows by 10 %, while the highlight behind it shows through.
                if (i == cellIndex)
                {
                    scale = 1.1f;
                    color = new Color(1, 1, 1, 0);
                }

                rtCells[i].GetChild(0).localScale = Vector3.one * scale;
                rtCells[i].GetComponent<Image>().color = color;
            }

            // Stays -1 when the category is empty, and that value is passed on to
            // IconNameOrShowMovie and the movie player.
            int objId = -1;
            if (listData[categoryIndex].Count > 0)
            {
                objId = GetObjId(listData[categoryIndex][cellIndex]);

                ShowInfoDetail(listData[categoryIndex][cellIndex]);
            }
            else
            {
                ShowInfoDetail(default(T));
            }

            if (moviePlay != null)
            {
                moviePlay.ShowMovie(objId, IconNameOrShowMovie(objId));
            }
        }

        /// <summary>
        /// Returns default(T) when the current category has no items.
        /// </summary>
        public T GetSelectedObj()
        {
            if (listData[categoryIndex].Count > 0)
            {
                return listData[categoryIndex][cellIndex];
            }

            return default(T);
        }

        /// <summary>
        ///  when add work in AddWorkTools, present to display it.
        /// </summary>
        /// <param name="selectIndex"> the  index selected </param>
        public void ReloadData(int selectIndex)
        {
            listData = GetData();

            // Clamps the requested index to the new item count. For example, asking for 5 when
            // only 3 items remain selects 2, and any negative value selects 0.
            if (selectIndex > listData[categoryIndex].Count - 1)///delete, index no longer fit
            {
                selectIndex = listData[categoryIndex].Count - 1;
            }
            else if (selectIndex < 0)///add
            {
                selectIndex = 0;
            }

            SetCells(selectIndex);
        }
    }
}
