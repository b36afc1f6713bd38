/*
 * Data source for the equipment EnhancedScroller. ChangeData packs an equipment list into rows of
 * three UI_EquipmentData in the static _data, which both the delegate methods and every
 * UI_EquipmentCell read. It then either reloads and scrolls to the top or refreshes the visible
 * cells. Start registers the delegate and loads UI_Equipment's current category, and each later
 * enable loads it again.
 */
using EnhancedUI.EnhancedScroller;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    public class UI_EquipmentScroll : MonoBehaviour, IEnhancedScrollerDelegate
    {
        public EnhancedScroller vScroller;
        public EnhancedScrollerCellView vCellViewPrefab;

        [Space]
        public string resourcePath;

        public static EnhancedUI.SmallList<UI_EquipmentData> _data;

        private bool wasInited = false;

        public int EquipmentCount {
            get {
                // Only the last row can have empty columns, so each full row counts as 3. For
                // example, 7 items make 3 rows, giving (3-1)*3 + 1 = 7.
                int count = 0;
                if (_data != null && _data.Count > 0)
                {
                    count = (_data.Count - 1)*3;
                    foreach (var item in _data[_data.Count - 1].id)
                    {
                        count += item == -1 ? 0 : 1;
                    }
                }

                return count;
            }
        }

        private void OnEnable()
        {
            // OnEnable runs before Start on the first enable, so the flag keeps it from loading
            // before the delegate is set.
            if(wasInited)
                ChangeData(UI_Equipment.Instance.ListCurrentSelectedCategory,true);
        }

        private void Start() {
            this.vScroller.Delegate = this;
            ChangeData(UI_Equipment.Instance.ListCurrentSelectedCategory, true);

            wasInited = true;
        }

        public void ChangeData(List<Equipment> list,bool bReloadOrRefresh)
        {
            _data = new EnhancedUI.SmallList<UI_EquipmentData>();

            if (list != null)
            {
                // A missing second or third item stays -1, and its dress info and new flag are
                // still looked up with that -1 id.
                for (int i = 0; i < list.Count; i += 3)
                {
                    int id1 = -1, id2 = -1, id3 = -1;
                    id1 = list[i].id;
                    if(i + 1 < list.Count)
                    {
                        id2 = list[i + 1].id;
                    }
                    if (i + 2 < list.Count)
                    {
                        id3 = list[i + 2].id;
                    }
                    _data.Add(new UI_EquipmentData()
                    {
                        id = new int[] { id1, id2, id3 },
                        dressInfo = new string[] { Equipment.GetDressInfoBy(id1), Equipment.GetDressInfoBy(id2), Equipment.GetDressInfoBy(id3) },
                        isNew = new bool[] { Equipment.listNewEquipId_lv.Contains(id1), Equipment.listNewEquipId_lv.Contains(id2), Equipment.listNewEquipId_lv.Contains(id3) }
                    });
                }
            }

            if (bReloadOrRefresh) {
                this.vScroller.ReloadData();
                // After a full reload, the scroll view jumps to the top (y = 1).
                this.vScroller.GetComponent<ScrollRect>().normalizedPosition = new Vector2(0f, 1f);
            }
            else {
                this.vScroller.RefreshActiveCellViews();
            }
        }

        /// <summary>
        /// Returns the world position of a row's centre, shifted by offsetY. With size 140, top
        /// padding 10 and spacing 5, row 2 sits at y = -(10 + 70 + 145*2) = -370, or -445 with the
        /// default offset. parent.TransformPoint then maps that point into world space.
        /// </summary>
        public Vector3 CalcWorldPosFromIndex(int index, Transform parent, float offsetY = -75f)
        {
            float cellViewSize = GetCellViewSize(vScroller, 0);

            float posX = vScroller.padding.left + cellViewSize / 2f;

            float posY = -(vScroller.padding.top + cellViewSize / 2f + (cellViewSize + vScroller.spacing) * index);
            var piv = new Vector3(posX, posY + offsetY, 0);
            piv = parent.TransformPoint(piv);
            return piv;
        }


        #region Datasource

        public int GetNumberOfCells(EnhancedScroller scroller) {
            return _data.Count;
        }

        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex) {
            return 140f;
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex) {
            var cellView = scroller.GetCellView(this.vCellViewPrefab) as UI_EquipmentCell;
            cellView.SetData(dataIndex, _data[dataIndex]);
            return cellView;
        }

        #endregion
    }
}
