/*
 * Builds and drives a rune-skill screen in Unity: one button cell per entry of RuneSkill.ListAll,
 * placed in rows described by RuneSkill.listOffset, with CellIndex marking the selected entry.
 * Directional input from the UI_Navigate overrides turns into row and column moves that skip
 * placeholder skills whose id is 0. OnSelectSkill then restyles the cells, redraws the info panel
 * in RefreshInfo and raises Action_OnSkillSelected. Separately, an analog axis drags the highlight
 * rect rtSelectedSkillBg freely, and releasing it snaps to the nearest cell. Confirming opens a
 * message box, and on OK the skill is learned and its cost in books is taken from Item counts.
 * Start must run Init before OnEnable can refresh anything, because rtSkills only exists after
 * SetCells.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace ralretix
{
    public class UI_Rune : UI_Navigate
    {
        /// <summary>
        /// When btnSetting.IsKeySetting is true, most input here is redirected or ignored, and
        /// bSelectSlotOrSkill decides whether confirm and left/right still act on skill cells.
        /// </summary>
        public UI_Rune_btnSetting btnSetting;
        public Color colorDark;
        [Space]
        public Font fontForNum;
        public Font fontForCharacters;

        /// <summary>
        /// Assigned to a rune image by SetRuneImg while the skill's level is 0; learned skills get
        /// a null material instead.
        /// </summary>
        public Material matNoColor;

        /// <summary>
        /// Indexes both RuneSkill.ListAll and rtSkills, so the two must list cells in the same
        /// order; SetCells builds them in creation order for that reason.
        /// </summary>
        public int CellIndex { get; private set; }
        /// <summary>
        /// Set by OnPress12 and cleared by OnRelease2Axis; while it is true, Action_Button1 will
        /// not start a learn.
        /// </summary>
        public bool IsSelectRectMoving { get; private set; }

        [Header("info")]
        public Text txtLevel;
        public Text txtTitle;
        public Transform tfInputTextParent;
        public Text txtDescription;
        public Text txtNext;
        public Text txtCurrent;
        public Text txtBookName;
        public Text txtPrice;
        [Space]
        public GameObject prefabCell;
        public RectTransform rtBtnSkillRoot;
        public ScrollRect scrollRect;
        public RectTransform rtSelectedSkillBg;

        /// <summary>
        /// Raised after each call of OnSelectSkill and after each successful learn.
        /// </summary>
        public System.Action Action_OnSkillSelected;

        RectTransform rtContent;
        RectTransform rtViewPoint;
        RectTransform[] rtSkills;

        /// <summary>
        /// OnEnable runs before Start on first activation, so this flag keeps that first OnEnable
        /// from touching cells and rtSkills before SetCells has created them.
        /// </summary>
        bool hasInited;

        MoviePlay_Standard moviePlay;

        /// <summary>
        /// Each row is a triple read by the layout code: [0] x offset, [1] extra y added
        /// cumulatively from this row down, [2] number of cells in the row.
        /// </summary>
        List<List<int>> listOffset;

        /// <summary>
        /// -1 selects the current CellIndex; any other value is used directly as a ListAll index.
        /// </summary>
        public RuneSkill GetSkill(int index = -1) {
            if(index == -1)
                return RuneSkill.ListAll[CellIndex];
            return RuneSkill.ListAll[index];
        }

        public Vector3 CurrentCellPos { get { return rtSkills[CellIndex].position; } }

        /// <summary>
        /// On re-activation this redraws every cell, because levels and book counts may have
        /// changed while the screen was hidden. It assumes child i of rtBtnSkillRoot is the cell
        /// for ListAll[i].
        /// </summary>
        void OnEnable() {
            if(hasInited) {
                for(int i = 0; i < RuneSkill.ListAll.Count; i++) {
                    RuneSkill skill = RuneSkill.ListAll[i];
                    Transform tfCell = rtBtnSkillRoot.GetChild(i);
                    SetCell(tfCell, skill);
                }

                OnSelectSkill();

                for(int i = 0; i < RuneSkill.ListAll.Count; i++) {
                    RefreshCell_UpgradeTag(rtSkills[i], RuneSkill.ListAll[i]);
                }
            }
        }

        void Start() {
            // May be null; RefreshInfo checks before playing a movie.
            moviePlay = GetComponent<MoviePlay_Standard>();

            Init();

            hasInited = true;
        }

        void RemoveOld() {
            Button[] btns = rtBtnSkillRoot.GetComponentsInChildren<Button>();
            for(int i = 0; i < btns.Length; i++) {
                Destroy(btns[i].gameObject);
            }
        }

        /// <summary>
        /// Killing tweens on the highlight rect stops a running snap animation, so the analog
        /// movement from Update_MoveMouse takes over at once.
        /// </summary>
        void OnPress12(int result) {
            print("------------2222--");
            IsSelectRectMoving = true;
            rtSelectedSkillBg.DOKill();
        }

        // when released 2 axis;
        void OnRelease2Axis(int joystickAxis) {
            print("OnRelease2Axis");
            IsSelectRectMoving = false;
            // Only axis 12 snaps. The nearest cell's sibling index becomes CellIndex, which
            // matches ListAll order because cells are added to rtBtnSkillRoot in that order.
            if(joystickAxis == 12) {
                RectTransform rtMostClose = FindMostClose();
                if(rtMostClose != null) {
                    int index = rtMostClose.GetSiblingIndex();
                    if(index != CellIndex) {
                        CellIndex = index;
                        OnSelectSkill();
                    }
                }

                // If no cell was found (rtSkills is empty), the rect tweens back to the origin
                // instead.
                rtSelectedSkillBg.DOAnchorPos(rtMostClose == null ? Vector2.zero : rtMostClose.anchoredPosition, 0.3f).SetEase(Ease.OutBack);
            }
        }

        /// <summary>
        /// Compares squared distances in anchored space, which avoids a square root and keeps the
        /// same ordering. On a tie the earlier cell wins, and the result is null only when rtSkills
        /// is empty.
        /// </summary>
        RectTransform FindMostClose() {
            float minMig = float.MaxValue;
            RectTransform rtMin = null;

            for(int i = 0; i < rtSkills.Length; i++) {
                RectTransform rtSkill = rtSkills[i];

                float mag = (rtSelectedSkillBg.anchoredPosition - rtSkill.anchoredPosition).sqrMagnitude;
                if(mag < minMig) {
                    minMig = mag;
                    rtMin = rtSkill;
                }
            }

            return rtMin;
        }

        /// <summary>
        /// Moves 550/44 = 12.5 units per unit of input per call, with y inverted. For example, xy =
        /// (1, 0.5) moves the rect by (+12.5, -6.25). It does nothing during key setting.
        /// </summary>
        void Update_MoveMouse(Vector2 xy) {
            if(btnSetting.IsKeySetting)
                return;

            float speed = ((float)550) / 44;
            var anchor = rtSelectedSkillBg.anchoredPosition;
            anchor.x += xy.x * speed;
            anchor.y -= xy.y * speed;
            rtSelectedSkillBg.anchoredPosition = anchor;
        }

        void Action_UpDown(int result) {
            // Blocked only while key setting is active and a slot, not a skill, is being chosen.
            if(btnSetting.IsKeySetting && btnSetting.bSelectSlotOrSkill)
                return;

            SoundMgr.Instance.Play_UpDown();
            SelectSkill_inSameCol(result);

            // Tweens are killed before the direct assignment, because a running OutBack snap would
            // otherwise overwrite the new position on its next frame.
            rtSelectedSkillBg.DOKill();
            rtSelectedSkillBg.position = rtSkills[CellIndex].position;
            rtSelectedSkillBg.rotation = rtSkills[CellIndex].rotation;
        }
        void Action_LeftRight(int result) {
            if(btnSetting.IsKeySetting && btnSetting.bSelectSlotOrSkill)
                return;

            SoundMgr.Instance.Play_UpDown();
            // The second argument is true while key setting is choosing a skill, which limits
            // horizontal wrapping to columns 4 and above.
            SelectSkill_inSameRow(result, btnSetting.IsKeySetting && !btnSetting.bSelectSlotOrSkill);

            rtSelectedSkillBg.DOKill();
            rtSelectedSkillBg.position = rtSkills[CellIndex].position;
            rtSelectedSkillBg.rotation = rtSkills[CellIndex].rotation;
        }

        /// <summary>
        /// During key setting, confirm is passed to btnSetting only when a skill is being chosen.
        /// Otherwise it runs the learn flow: the max-level check comes first, then the book count
        /// is compared against the next level's price, then a confirmation box is shown.
        /// </summary>
        protected override void Action_Button1() {
            if(btnSetting.IsKeySetting) {
                if(!btnSetting.bSelectSlotOrSkill) {
                    btnSetting.OnClickSkill();
                    SoundMgr.Instance.PLay_AB();
                }
                return;
            }

            if(IsSelectRectMoving)
                return;

            SoundMgr.Instance.PLay_AB();

            RuneSkill skill = RuneSkill.ListAll[CellIndex];

            int itemId_skillBook = Item.ItemIdByRuneSkill(skill);
            int price = 0;
            // At max level there is no next entry, so price stays 0; the HasLearnedMax check below
            // rejects that case anyway.
            if(skill.level < skill.listLevelInfo.Count)
                price = skill.listLevelInfo[skill.level].Value;

            if(RuneSkill.HasLearnedMax(skill.id)) {
                MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["rune_levelMax"], true, null);
                return;
            }
            else if(Item.GetItemCount(itemId_skillBook) < price) {
                MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["rune_noEnoughPoint"], true, null);
                return;
            }

            MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["rune_sureLearn"], false, (OK_Cancel) => {
                // Only result 1 (OK) proceeds; any other result cancels without side effects.
                if(OK_Cancel != 1)
                    return;

                // Books are deducted only after LearnSkill reports success, so a failed learn
                // costs nothing. RefreshInfo then reprices using the new level.
                if(RuneSkill.LearnSkill(skill.id, true)) {
                    rtSkills[CellIndex].GetChild(2).GetComponent<Text>().color = Color.white;

                    Item.ChangeItemCount(itemId_skillBook, -price, false, false);

                    RefreshInfo();

                    if(Action_OnSkillSelected != null)
                        Action_OnSkillSelected();

                    Text txtLevel = rtSkills[CellIndex].transform.GetChild(2).GetComponent<Text>();
                    txtLevel.text = SkillLevelDisplay(skill);

                    Image img = rtSkills[CellIndex].transform.GetChild(1).GetComponent<Image>();
                    // Flashes the rune icon to colorDark over 0.5 s and back to white over 0.3 s.
                    // SetRuneImg then clears the grey material now that the level is above 0.
                    img.DOColor(colorDark, 0.5f).OnComplete(() => {
                        img.DOColor(Color.white, 0.3f);
                    });

                    SetRuneImg(img, skill.level);
                    RefreshCell_UpgradeTag(rtSkills[CellIndex], skill);
                }
            });
        }

        /// <summary>
        /// Back navigation is suppressed during key setting.
        /// </summary>
        protected override void Action_Button2() {
            if(btnSetting.IsKeySetting)
                return;

            NavigateBack();
        }

        protected override void Action_Up() {
            // Up passes +1, which SelectSkill_inSameCol treats as moving to the previous row.
            Action_UpDown(1);
        }

        protected override void Action_Down() {
            Action_UpDown(-1);
        }

        protected override void Action_Left() {
            Action_LeftRight(-1);
        }

        protected override void Action_Right() {
            Action_LeftRight(1);
        }

        /// <summary>
        /// Pausing the highlight's DOTweenAnimation and tinting it red marks the switch into
        /// key-setting mode.
        /// </summary>
        public void EnterSetting() {
            print("enter setting");

            btnSetting.ActiveSetting(true);

            rtSelectedSkillBg.GetComponent<DOTweenAnimation>().DOPause();
            rtSelectedSkillBg.GetComponent<Image>().color = Color.red;
        }

        /// <summary>
        /// Redraws the existing cells in place, without re-creating them, and applies the same
        /// placeholder hiding as SetCells.
        /// </summary>
        void RefreshCells() {
            for(int i = 0; i < RuneSkill.ListAll.Count; i++) {
                RuneSkill skill = RuneSkill.ListAll[i];
                RectTransform rtCell = rtBtnSkillRoot.GetChild(i).GetComponent<RectTransform>();
                SetCell(rtCell, skill);

                #region 如果当前的skill种类id == 0  暂时还没加，那么就不可按
                // Placeholder skills keep their slot in the layout but cannot be clicked and are
                // invisible; the navigation loops also skip id 0.
                if(skill.id == 0) {
                    rtCell.GetComponent<Button>().interactable = false;
                    rtCell.GetComponent<Image>().enabled = false;
                    for(int j = 0; j < rtCell.childCount; j++) {
                        rtCell.GetChild(j).gameObject.SetActive(false);
                    }
                }
                #endregion
            }
        }

        void Init() {
            // The viewport and content must be resolved before SetCells, which resizes rtContent;
            // listOffset must be set before SetCells, because SetCellPos reads it.
            rtViewPoint = scrollRect.transform.GetChild(0).GetComponent<RectTransform>();
            rtContent = rtViewPoint.GetChild(0).GetComponent<RectTransform>();

            #region 初始化位置信息
            listOffset = RuneSkill.listOffset;
            #endregion


            SetCells();

            CellIndex = 0;

            // Places the highlight on the first cell without animation.
            rtSelectedSkillBg.position = rtSkills[CellIndex].position;
            rtSelectedSkillBg.rotation = rtSkills[CellIndex].rotation;
        }

        /// <summary>
        /// 清理掉所有的子物体
        /// </summary>
        void ClearChildren() {
            // SetParent(null) removes the child from the list immediately, so i-- re-checks the
            // same slot. Only children named exactly "Btn rune cell" are removed.
            for(int i = 0; i < rtBtnSkillRoot.childCount; i++) {
                Transform tfChild = rtBtnSkillRoot.GetChild(i);
                if(tfChild.name == "Btn rune cell") {
                    tfChild.SetParent(null);
                    Destroy(tfChild.gameObject);
                    i--;
                }
            }
        }

        /// <summary>
        /// Finds the row whose cumulative cell count first exceeds index, summing each row's y
        /// offset on the way. With listOffset [[0,0,3],[20,10,4]] and index 4: row 1, col 1, x 20,
        /// y 10, giving (-460+20+120, -120-10-120) = (-320, -250). Columns 4 and up get an extra 80
        /// gap. An index past the last row falls back to row 0, col 0, with y the sum of all rows.
        /// </summary>
        void SetCellPos(RectTransform rt, int index) {
            float x = 0, y = 0;

            int row = 0;
            int col = 0;
            int offsetIndex = 0;
            for(int i = 0; i < listOffset.Count; i++) {
                y += listOffset[i][1];

                int offsetIndex_old = offsetIndex;
                offsetIndex += listOffset[i][2];
                if(index < offsetIndex) {
                    row = i;
                    col = (index - offsetIndex_old) % listOffset[i][2];
                    break;
                }
            }

            x = listOffset[row][0];

            rt.anchoredPosition = new Vector2(-460 + (col < 4 ? 0 : 80) + x + col * 120, -120 - y - row * 120);
        }

        /// <summary>
        /// 找到跟这个个相同行，距离最近的索引
        /// </summary>
        /// <returns></returns>
        int CalcIndexBy(int row, int col) {
            int result = 0;

            for(int i = 0; i < listOffset.Count; i++) {
                if(i < row) {
                    result += listOffset[i][2];
                }
                else {
                    result += col;
                    break;
                }
            }

            return result;
        }
        /// <summary>
        /// Inverse of CalcIndexBy: 4 gives (1, 1) for the layout above. An index past the last cell
        /// leaves both at -1 and logs an error.
        /// </summary>
        void CalcRowAndColByIndex(int index, out int row, out int col) {
            row = -1;
            col = -1;

            int offsetIndex = 0;
            for(int i = 0; i < listOffset.Count; i++) {
                int offsetIndex_old = offsetIndex;
                offsetIndex += listOffset[i][2];
                if(index < offsetIndex) {
                    row = i;
                    col = (index - offsetIndex_old) % listOffset[i][2];
                    break;
                }
            }

            if(row == -1 || col == -1) {
                Debug.LogError("row col:" + row + " " + col);
            }
        }
        void SetCell(Transform tfCell, RuneSkill skill) {
            Transform tf = tfCell;
            // The sprite comes from Resources at "rune/" plus the skill id. If none exists, the
            // image keeps its current sprite and material.
            Sprite spr = Resources.Load<Sprite>("rune/" + skill.id);
            Image img = tf.transform.GetChild(1).GetComponent<Image>();
            if(spr) {
                img.sprite = spr;

                SetRuneImg(img, skill.level);
            }

            Text txtLevel = tf.transform.GetChild(2).GetComponent<Text>();
            txtLevel.text = SkillLevelDisplay(skill);
            // The text is only ever set to white here; at level 0 the existing color is left as it
            // is.
            if(skill.level > 0) {
                txtLevel.color = Color.white;
            }

            RefreshCell_UpgradeTag(tf, skill);
        }

        /// <summary>
        /// Rebuilds the grid: it clears old cells, fixes the root height at 1150 (anchored half
        /// that height down) and makes the content 2 units taller. It then creates one cell per
        /// ListAll entry, collects rtSkills and wires clicks, finishing with OnSelectSkill.
        /// </summary>
        void SetCells() {
            ClearChildren();

            CellIndex = 0;

            #region 设置根节点长宽
            var sizeDelta = rtBtnSkillRoot.sizeDelta;
            sizeDelta.y = 1150;
            rtBtnSkillRoot.sizeDelta = sizeDelta;
            rtBtnSkillRoot.anchoredPosition = new Vector2(0, -sizeDelta.y / 2);

            rtContent.sizeDelta = new Vector2(0, sizeDelta.y + 2);
            #endregion

            #region 初始化所有的cell
            for(int i = 0; i < RuneSkill.ListAll.Count; i++) {
                RuneSkill skill = RuneSkill.ListAll[i];
                RectTransform rtCell = Instantiate(prefabCell).GetComponent<RectTransform>();
                rtCell.name = "cell " + i;
                rtCell.SetParent(rtBtnSkillRoot, false);

                SetCellPos(rtCell, i);
                SetCell(rtCell, skill);

                #region 如果当前的skill种类id == 0  暂时还没加，那么就不可按
                if(skill.id == 0) {
                    rtCell.GetComponent<Button>().interactable = false;
                    rtCell.GetComponent<Image>().enabled = false;
                    for(int j = 0; j < rtCell.childCount; j++) {
                        rtCell.GetChild(j).gameObject.SetActive(false);
                    }
                }
                #endregion
            }
            #endregion

            // The last sibling renders on top, so the highlight is drawn over the cells.
            rtSelectedSkillBg.transform.SetAsLastSibling();


            btnSetting.Init();

            // This runs before rtSkills is assigned, which works because RefreshInfo reads only
            // ListAll and CellIndex.
            RefreshInfo();

            Button[] btns = rtContent.GetComponentsInChildren<Button>();
            #region  add listener & initialize rtSkills
            rtSkills = new RectTransform[btns.Length];
            for(int i = 0; i < btns.Length; i++) {
                rtSkills[i] = btns[i].GetComponent<RectTransform>();
                // Copying the loop variable gives each listener its own index; capturing i
                // directly would make every button report the loop's final value.
                int count = i;
                btns[count].onClick.AddListener(() => {
                    OnClickCell(count);
                    SoundMgr.Instance.PLay_AB();
                });
            }
            #endregion

            OnSelectSkill();
        }

        /// <summary>
        /// The first click on a cell selects it and moves the highlight; a second click on the
        /// already selected cell confirms, as Button1 does.
        /// </summary>
        public void OnClickCell(int index) {
            if(CellIndex != index) {
                CellIndex = index;

                OnSelectSkill();

                rtSelectedSkillBg.position = rtSkills[CellIndex].position;
                rtSelectedSkillBg.rotation = rtSkills[CellIndex].rotation;
            }
            else {
                Action_Button1();
            }
        }

        void SetRuneImg(Image img, int level) {
            img.material = (level == 0 ? matNoColor : null);
        }

        /// <summary>
        /// A level at or beyond listLevelInfo.Count counts as max. With 3 entries, level 0 shows
        /// the not-learned text, level 1 shows the level label plus 1, and level 3 shows the max
        /// text.
        /// </summary>
        string SkillLevelDisplay(RuneSkill skill) {
            if(skill.level < skill.listLevelInfo.Count) {
                if(skill.level == 0)
                    return MsgTips.Dic["rune_notLearned"];
                else
                    return MsgTips.Dic["rune_level"] + skill.level;
            }

            return MsgTips.Dic["rune_lvMax"];
        }

        /// <summary>
        /// A runeSkillId of -1, or an id not found in ListAll, shows the currently selected skill.
        /// </summary>
        public void RefreshInfo(int runeSkillId = -1) {
            // set skill info
            RuneSkill skill = RuneSkill.ListAll[CellIndex];
            if(runeSkillId != -1) {
                foreach(RuneSkill aSkill in RuneSkill.ListAll) {
                    if(aSkill.id == runeSkillId) {
                        skill = aSkill;
                        break;
                    }
                }
            }
            txtTitle.text = skill.title;

            // The key-input panel is visible only for skill id 10005.
            tfInputTextParent.gameObject.SetActive(skill.id == 10005);

            // 更改描述文字内容
            txtDescription.text = skill.description;

            // 更改当前信息
            if(skill.level == 0) {
                txtLevel.text = MsgTips.Dic["rune_notLearned"];
            }
            else if(skill.level < skill.listLevelInfo.Count) {
                txtLevel.text = skill.level + string.Empty;
            }
            else
                txtLevel.text = MsgTips.Dic["rune_lvMax"];
            // 需要的文字。需要的书数目

            // 为了满级时刷新UI. 没有满级的话就用当前等级的价格，满级的话就用上一级->当前级的label
            int index_nextLevel = skill.level;
            // Example with 3 level entries at level 2: next uses entry 2 and current uses entry 1.
            // At level 0 the current text stays "not learned"; at level 3 the next text stays
            // "none" and current uses entry 2.
            int index_currentLevel = skill.level - 1;

            string s_nextLevelNeedPoint = MsgTips.Dic["rune_none"];        // 下一级 所需要的熟练度pt
            string s_currentLevelNeedPoint = MsgTips.Dic["rune_notLearned"];    // 满级时，上一级->满级的所需熟练度pt
            if(skill.listLevelInfo.Count > 0) {
                if(index_nextLevel >= 0 && index_nextLevel < skill.listLevelInfo.Count) {
                    s_nextLevelNeedPoint = skill.listLevelInfo[index_nextLevel].Key;
                }
                if(index_currentLevel >= 0 && index_currentLevel < skill.listLevelInfo.Count) {
                    s_currentLevelNeedPoint = skill.listLevelInfo[index_currentLevel].Key;
                }
            }
            txtNext.text = s_nextLevelNeedPoint;
            txtCurrent.text = s_currentLevelNeedPoint;

            // 当满级时：直接顶满，然后显示满，然后书名为none
            if(index_nextLevel < skill.listLevelInfo.Count) {
                int needCountBooks = skill.listLevelInfo[index_nextLevel].Value;
                int hasCountBooks = Item.GetItemCount(Item.ItemIdByRuneSkill(skill));

                string color = hasCountBooks < needCountBooks ? "red" : "green";
                // For example, needing 5 books with 3 owned gives "5/<color=red>3</color>"; owning
                // at least the price shows green.
                txtPrice.text = string.Format("{0}/<color={1}>{2}</color>", needCountBooks, color, hasCountBooks);
                txtPrice.font = fontForNum;
                txtBookName.text = MsgTips.Dic["rune_need"] + Item.GetItemById(Item.ItemIdByRuneSkill(skill)).title;
            }
            else {
                txtPrice.text = MsgTips.Dic["rune_none"];
                // With the "zh-CN" language code the "none" text uses the character font;
                // otherwise it uses the number font.
                txtPrice.font = I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN" ? fontForCharacters : fontForNum;
                txtBookName.text = string.Empty;
            }


            int runeId = skill.id;
            if(moviePlay != null) {
                moviePlay.ShowMovie(runeId, UI_Shop_BuyRuneBook.IconName_EmptyForMovie(runeId));
            }
        }
        /// <summary>
        /// Moves linearly through all cells with wraparound, where a positive result steps
        /// backwards: from 0, a result of 1 lands on the last index.
        /// </summary>
        void SelectSkill(int result) {
            if(result == 0)
                return;

            if(result > 0) {
                if(--CellIndex < 0)
                    CellIndex = rtSkills.Length - 1;
            }
            else {
                if(++CellIndex >= rtSkills.Length)
                    CellIndex = 0;
            }

            OnSelectSkill();
        }
        /// <summary>
        /// Row and column are computed before the zero check. Moves wrap within the current row and
        /// skip id-0 cells. In skill-choosing setting mode the lower bound is column 4: in a
        /// six-cell row, moving left from col 4 gives col 3, which is below 4, so it wraps to col
        /// 5.
        /// </summary>
        void SelectSkill_inSameRow(int result, bool bSetting_selectSkill) {
            int row, col;
            CalcRowAndColByIndex(CellIndex, out row, out col);

            if(result == 0)
                return;

            if(result < 0) {
                do {
                    if((--col < (bSetting_selectSkill ? 4 : 0)))
                        col = listOffset[row][2] - 1;
                }
                while(RuneSkill.ListAll[CalcIndexBy(row, col)].id == 0);
                CellIndex = CalcIndexBy(row, col);
            }
            else {
                do {
                    if(++col >= listOffset[row][2])
                        col = bSetting_selectSkill ? 4 : 0;
                }
                while(RuneSkill.ListAll[CalcIndexBy(row, col)].id == 0);
                CellIndex = CalcIndexBy(row, col);
            }

            OnSelectSkill();
        }
        /// <summary>
        /// Moving up past row 0 switches to key-setting mode and returns without changing the
        /// selection. Otherwise the column is clamped to the target row's length: moving up from
        /// row 1, col 5 into a four-cell row 0 gives col 3.
        /// </summary>
        void SelectSkill_inSameCol(int result) {
            int row, col;
            CalcRowAndColByIndex(CellIndex, out row, out col);

            if(result == 0)
                return;

            if(result > 0) {
                do {
                    if(--row < 0) {
                        EnterSetting();
                        return;
                    }
                    if(col >= listOffset[row][2])
                        col = listOffset[row][2] - 1;
                }
                while(RuneSkill.ListAll[CalcIndexBy(row, col)].id == 0);
                CellIndex = CalcIndexBy(row, col);
            }
            else {
                // Going down wraps to row 0. A row too short for this col also resets row to 0, and
                // col is clamped only when row 0 is short too, so the walk restarts at the top.
                do {
                    if(++row >= listOffset.Count)
                        row = 0;
                    if(col >= listOffset[row][2])
                        row = 0;
                    if(col >= listOffset[row][2])
                        col = listOffset[row][2] - 1;
                }
                while(RuneSkill.ListAll[CalcIndexBy(row, col)].id == 0);
                CellIndex = CalcIndexBy(row, col);
            }

            OnSelectSkill();
        }

        /// <summary>
        /// The selected cell's first child is scaled to 1.1 and its background is made fully
        /// transparent; every other cell is reset to scale 1 and opaque white.
        /// </summary>
        void OnSelectSkill() {
            for(int i = 0; i < rtSkills.Length; i++) {
                float scale = 1f;
                Color color = Color.white;
                if(i == CellIndex) {
                    scale = 1.1f;
                    color = new Color(1, 1, 1, 0);
                }

                rtSkills[i].GetChild(0).localScale = Vector3.one * scale;
                rtSkills[i].GetComponent<Image>().color = color;
            }

            RefreshInfo();

            if(Action_OnSkillSelected != null)
                Action_OnSkillSelected();
        }


        /// <summary>
        /// Returns the position of the first ListAll entry with this id, or -1 if there is none.
        /// </summary>
        public int IndexById(int id) {
            for(int i = 0; i < RuneSkill.ListAll.Count; i++) {
                if(RuneSkill.ListAll[i].id == id)
                    return i;
            }
            return -1;
        }


        /// <summary>
        /// Reads three key labels from the first child of inputKeyName if it is active in the
        /// hierarchy, and from the second child otherwise.
        /// </summary>
        string[] GetInputText() {
            string[] inputKeys = new string[3];

            Transform tfActivePanel = btnSetting.inputKeyName.GetChild(0);
            if(!tfActivePanel.gameObject.activeInHierarchy)
                tfActivePanel = btnSetting.inputKeyName.GetChild(1);

            inputKeys[0] = tfActivePanel.GetChild(0).GetComponent<Text>().text;
            inputKeys[1] = tfActivePanel.GetChild(1).GetComponent<Text>().text;
            inputKeys[2] = tfActivePanel.GetChild(2).GetComponent<Text>().text;

            return inputKeys;
        }

        /// <summary>
        /// ArrayButtonSetting.Length / 2 is the row count of a two-column array, and column 1 of
        /// each row holds a skill id. Each learned skill takes the label of the first row that
        /// matches it; every other cell's label (child 4) is cleared.
        /// </summary>
        public void RefreshCell_settingTag(int[,] ArrayButtonSetting) {
            string[] inputKey = GetInputText();

            for(int i = 0; i < RuneSkill.ListAll.Count; i++) {
                string inputName = string.Empty;

                for(int j = 0; j < ArrayButtonSetting.Length / 2; j++) {
                    int skillId = ArrayButtonSetting[j, 1];

                    if(RuneSkill.ListAll[i].id == skillId && RuneSkill.ListAll[i].level > 0) {
                        inputName = inputKey[j];
                        break;
                    }
                }

                Transform tfCell = rtBtnSkillRoot.GetChild(i);
                tfCell.GetChild(4).GetComponent<Text>().text = inputName;
            }
        }

        /// <summary>
        /// Returns true only when the owned books cover the next level's price, and false at max
        /// level. Unity's bool conversion on tfCell also treats a destroyed object as false, so
        /// passing null only computes the flag. Child 5 is always hidden and child 6 shows the
        /// result.
        /// </summary>
        public static bool RefreshCell_UpgradeTag(Transform tfCell, RuneSkill skill) {
            bool flag_canUpgrade = false;

            int level = skill.level;
            if(level < skill.listLevelInfo.Count) {
                int needCountBooks = skill.listLevelInfo[level].Value;
                int hasCountBooks = Item.GetItemCount(Item.ItemIdByRuneSkill(skill));

                flag_canUpgrade = hasCountBooks >= needCountBooks;
            }
            else {
                flag_canUpgrade = false;
            }

            // 刷新Upgrade标志
            if(tfCell) {
                tfCell.transform.GetChild(5).gameObject.SetActive(false);
                tfCell.transform.GetChild(6).gameObject.SetActive(flag_canUpgrade);
            }

            return flag_canUpgrade;
        }
    }
}
