/*
 * Row view for the equipment scroller that shows up to three bag items, one per column; column i
 * of row r stands for flat item index r*3 + i. SetData fills the row when the scroller hands out
 * the view, and RefreshCellView refills it from UI_EquipmentScroll's static _data. Both draw the
 * frame, icon, dress text and new marker, and highlight the column that matches the static
 * selectedIndex. OnSelected sends the flat index on to UI_Equipment.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix {
    public class UI_EquipmentCell : EnhancedUI.EnhancedScroller.EnhancedScrollerCellView {
        public int Row { get; private set; }
        
        private UI_EquipmentData _data;

        public Image[] images;
        public Image[] imagesRect;
        public Text[] txtsDressed;
        public Text[] txtsNew;
        
        /// <summary>
        /// Flat index of the highlighted item; a value of -1 highlights nothing.
        /// </summary>
        public static int selectedIndex = -1;

        private void OnDestroy() {
            if (this._data != null) {
            }
        }

        public void SetData(int dataIndex, UI_EquipmentData data) {
            this.Row = dataIndex;
            this._data = data;

            for (int i = 0; i < 3; i++)
            {
                // An id of -1 marks an empty column and hides its whole slot.
                if (data.id[i] != -1)
                {
                    // Any other id is looked up in Equipment.listInBag, so it has to be present
                    // there for its skill count to be read.
                    Equipment eq = Equipment.listInBag.Find(x => x.id == data.id[i] );
                    int skillCount = Equipment.CountBySkillNum(eq.skillNum);
                    Image imgQua = images[i].transform.parent.GetComponent<Image>();
                    imgQua.sprite = UI_Assets.Instance.sprQualities[skillCount];
                    imgQua.color = Color.white;

                    images[i].transform.parent.gameObject.SetActive(true);
                    int normalId = Equipment.ToNormalId_IfIsDlc(data.id[i]);
                    this.images[i].sprite = Resources.Load<Sprite>("equipment/" + normalId / 100);
                    this.txtsDressed[i].text = data.dressInfo[i];
                    this.txtsNew[i].gameObject.SetActive(data.isNew[i]);
                    // For example, with selectedIndex 7, row 2 column 1 matches (2*3 + 1) and gets
                    // the highlight colour, a playing tween and no new marker. Every other column
                    // gets the plain colour and a paused tween. Child 1 of each icon is the frame
                    // Image.
                    if (this.Row * 3 + i == UI_EquipmentCell.selectedIndex && UI_EquipmentCell.selectedIndex >= 0)
                    {
                        var tran = this.images[i].transform.GetChild(1).GetComponent<Image>();
                        tran.color = UI_Equipment.Instance.colorEquipmentRect;
                        tran.GetComponent<DOTweenAnimation>().DOPlay();
                        this.txtsNew[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        var tran = this.images[i].transform.GetChild(1).GetComponent<Image>();
                        tran.color = UI_Equipment.Instance.colorNotSelected;
                        tran.GetComponent<DOTweenAnimation>().DOPause();
                    }
                }
                else
                {
                    images[i].transform.parent.gameObject.SetActive(false);
                }
            }
        }

        public override void RefreshCellView() {
            // Row data is read by the base class's dataIndex from the shared list, so the row
            // reflects the most recent ChangeData.
            this._data = UI_EquipmentScroll._data[this.dataIndex];
            UI_EquipmentData data = this._data;

            for (int i = 0; i < 3; i++)
            {
                if (data.id[i] != -1)
                {
                    Equipment eq = Equipment.listInBag.Find(x => x.id == data.id[i]);
                    int skillCount = Equipment.CountBySkillNum(eq.skillNum);
                    this.images[i].transform.parent.gameObject.SetActive(true);
                    this.images[i].transform.parent.GetComponent<Image>().sprite = UI_Assets.Instance.sprQualities[skillCount];
                    int normalId = Equipment.ToNormalId_IfIsDlc(data.id[i]);
                    this.images[i].sprite = Resources.Load<Sprite>("equipment/" + normalId / 100);
                    this.txtsDressed[i].text = data.dressInfo[i];
                    this.txtsNew[i].gameObject.SetActive(data.isNew[i]);
                    if (this.dataIndex * 3 + i == UI_EquipmentCell.selectedIndex && UI_EquipmentCell.selectedIndex >= 0)
                    {
                        var tran = this.images[i].transform.GetChild(1).GetComponent<Image>();
                        tran.color = UI_Equipment.Instance.colorEquipmentRect;
                        tran.GetComponent<DOTweenAnimation>().DOPlay();
                        this.txtsNew[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        var tran = this.images[i].transform.GetChild(1).GetComponent<Image>();
                        tran.color = UI_Equipment.Instance.colorNotSelected;
                        tran.GetComponent<DOTweenAnimation>().DOPause();
                    }
                }
                else
                {
                    images[i].transform.parent.gameObject.SetActive(false);
                }
            }

        }

        public void OnSelected(int index)
        {
            // The clicked column is converted into the flat index before the click sound plays;
            // for example, row 4 column 2 gives 14.
            UI_Equipment.Instance.OnClickEquip(this.Row * 3 + index);
            SoundMgr.Instance.PLay_AB();
        }
    }

    /// <summary>
    /// One scroller row: three parallel arrays indexed by column, where an id of -1 means the
    /// column is empty.
    /// </summary>
    public class UI_EquipmentData {
        public int[] id;
        public string[] dressInfo;
        public bool[] isNew;
    }
}
