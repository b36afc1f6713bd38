/*
 * Lets the player bind learned rune skills to a short row of quick-use slots, kept in a static
 * two-column table whose second column holds the bound skill id or -1 for an empty slot. InitData
 * must fill that table before any instance uses it. OnEnable waits one frame and then calls Init,
 * which draws the slot icons and the parent UI_Rune's cell tags from the table. While IsKeySetting
 * is on, Update runs two stages: first a slot is picked with left and right, then confirming moves
 * focus to the skill list, where OnClickSkill writes the chosen skill into that slot. Each change
 * to the table is saved through DataHandle.
 */
using InControl;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix {

    public class UI_Rune_btnSetting : MonoBehaviour {
        /// <summary>
        /// True while slot-binding mode is open; Update ignores all input otherwise.
        /// </summary>
        public bool IsKeySetting { get; private set; }
        /// <summary>
        /// Points at the most recently awoken instance and is cleared when that object is
        /// destroyed.
        /// </summary>
        public static UI_Rune_btnSetting Instance { get; private set; }
        private void OnDestroy() { Instance = null; }

        public bool activeBtn_B = true;
        public GameObject goBg;
        public GameObject goBg_HideTitleAndLeft;
        public Image imgSelect;
        public Text txtTips;
        public Transform inputKeyName;
        public RectTransform[] rtRightPanelImages;
        public bool bSelectSlotOrSkill;     //1.选择道具位置 0.学习相关武功（此时左右无效）

        private UI_Rune uiRune;
        /// <summary>
        /// One row per slot. This class reads and writes only column 1, the bound skill id or -1.
        /// Because there are two columns, loops use Length / 2 as the row count.
        /// </summary>
        private static int[,] ArrayButtonSetting;
        private int index = 0;                      //当前选择的第index个道具位置，共3个
        /// <summary>
        /// Counts Update calls since ActiveSetting reset it. The first call returns early, so a
        /// WasPressed from the frame that opened the mode is not handled a second time.
        /// </summary>
        private int frame = 0;

        private void Awake() {
            Instance = this;

            if (uiRune == null) {
                uiRune = GetComponentInParent<UI_Rune>();
            }

            IsKeySetting = false;
            bSelectSlotOrSkill = true;
        }

        private void OnEnable() {
            StartCoroutine(DelayRefreshCell());
        }

        private void Start() {
            // Redraws the cell tags from the table whenever UI_BtnTips reports an input device
            // change.
            GetComponentInChildren<UI_BtnTips>().OnChangeInputDevice += () => {
                uiRune.RefreshCell_settingTag(ArrayButtonSetting);
            };
        }

        private IEnumerator DelayRefreshCell() {    //等Awake初始化後执行Init
            yield return null;
            Init();
        }

        private void Update() {
            if (!IsKeySetting) return;

            if (frame++ < 1) return;

            InputDevice device = InputManager.ActiveDevice;
            if (activeBtn_B) {
                // Back input (B button, right mouse or Escape) counts only while the rune UI is in
                // front. In the slot stage it closes binding mode. In the skill stage it goes
                // through uiRune.EnterSetting instead.
                if (device.Action2.WasPressed || Input.GetMouseButtonDown(1) || Input.GetKeyDown(KeyCode.Escape)) {
                    if (uiRune.IsFrontUI) {
                        SoundMgr.Instance.PLay_AB();
                        if (bSelectSlotOrSkill) {
                            ActiveSetting(false);
                        }
                        else {
                            uiRune.EnterSetting();
                        }
                    }
                }
            }

            // Left, right, down and confirm apply only in the slot stage.
            if (!bSelectSlotOrSkill) return;

            // Selection wraps around. With three slot images, index 0 moves to 2. The selector
            // jumps to the anchored position of the slot image's parent, and the info panel shows
            // the bound skill, or -1 for an empty slot.
            if (device.DPadLeft.WasPressed || Input.GetKeyDown(KeyCode.LeftArrow)) {
                index--;
                if (index < 0) {
                    index = rtRightPanelImages.Length - 1;
                }
                imgSelect.rectTransform.anchoredPosition = rtRightPanelImages[index].parent.GetComponent<RectTransform>().anchoredPosition;
                uiRune.RefreshInfo(RuneSkillIDBy(index));
                SoundMgr.Instance.Play_UpDown();
            }
            if (device.DPadRight.WasPressed || Input.GetKeyDown(KeyCode.RightArrow)) {
                index++;
                if (index > rtRightPanelImages.Length - 1) {
                    index = 0;
                }
                imgSelect.rectTransform.anchoredPosition = rtRightPanelImages[index].parent.GetComponent<RectTransform>().anchoredPosition;
                uiRune.RefreshInfo(RuneSkillIDBy(index));
                SoundMgr.Instance.Play_UpDown();
            }
            // Down leaves binding mode entirely.
            if (device.DPadDown.WasPressed || Input.GetKeyDown(KeyCode.DownArrow)) {
                ActiveSetting(false);
                SoundMgr.Instance.Play_UpDown();
            }
            // Confirm moves to the skill stage for the current slot.
            if (device.Action1.WasPressed || Input.GetKeyDown(KeyCode.Return)) {
                SetForSelectSkill();
                SoundMgr.Instance.PLay_AB();
            }
        }
        /// <summary>
        /// A click outside binding mode opens it through uiRune.EnterSetting on the clicked slot.
        /// Inside the mode, clicking a different slot only moves the selection. Clicking the
        /// already selected slot acts like confirm.
        /// </summary>
        public void Btn_OnMouseClick(int index) {
            if (!IsKeySetting) {
                this.index = index;
                uiRune.EnterSetting();
                imgSelect.rectTransform.anchoredPosition = rtRightPanelImages[index].parent.GetComponent<RectTransform>().anchoredPosition;
                uiRune.RefreshInfo(RuneSkillIDBy(index));
            }
            else {
                if (this.index != index) {
                    this.index = index;
                    imgSelect.rectTransform.anchoredPosition = rtRightPanelImages[index].parent.GetComponent<RectTransform>().anchoredPosition;
                    uiRune.RefreshInfo(RuneSkillIDBy(index));
                }
                else {
                    SetForSelectSkill();
                }
            }
            SoundMgr.Instance.PLay_AB();
        }

        /// <summary>
        /// For each bound slot, shows the slot image and copies its sprite from the second child of
        /// that skill's button in the skill list; empty slots are hidden. Needs the table loaded
        /// and no more rows than rtRightPanelImages has entries.
        /// </summary>
        public void Init() {
            for (int i = 0; i < ArrayButtonSetting.Length / 2; i++) {
                if (ArrayButtonSetting[i, 1] != -1) {
                    int id = ArrayButtonSetting[i, 1];
                    rtRightPanelImages[i].gameObject.SetActive(true);
                    rtRightPanelImages[i].GetComponent<Image>().sprite =
                        GetCellBySkillId(id).GetChild(1).GetComponent<Image>().sprite;
                }
                else {
                    rtRightPanelImages[i].gameObject.SetActive(false);
                }
            }
            uiRune.RefreshCell_settingTag(ArrayButtonSetting);
        }

        /// <summary>
        /// Deletes the saved key. Defaults are rebuilt only when DataMgr exists; otherwise the
        /// table stays null until InitData runs.
        /// </summary>
        public static void ResetData() {
            ArrayButtonSetting = null;
            ES2.Delete(ConstData.RuneSkill_KeySetting);
            if (DataMgr.Instance != null) {
                InitData();
            }
        }

        /// <summary>
        /// If nothing was saved, three empty slots are seeded and saved at once, so the next load
        /// finds them.
        /// </summary>
        public static void InitData() {
            ArrayButtonSetting = DataHandle.Load_RuneSkillKeySetting();
            if (ArrayButtonSetting == null) {
                ArrayButtonSetting = new int[,]
                {
                    {276,-1},
                    {275,-1},
                    {274,-1}
                };
                DataHandle.Save_RuneSkillKeySetting(ArrayButtonSetting);
            }
        }

        public static void Save_RuneSkillKeySetting() {
            DataHandle.Save_RuneSkillKeySetting(ArrayButtonSetting);
        }
        /// <summary>
        /// Returns the skill id bound at that slot, or -1 when it is empty; an index outside the
        /// rows throws as any array access would.
        /// </summary>
        public static int RuneSkillIDBy(int btnIndex_LeftDownRight) {
            return ArrayButtonSetting[btnIndex_LeftDownRight, 1];
        }
        /// <summary>
        /// Opens or closes binding mode. In both cases it resets the frame counter and goes back to
        /// the slot-picking stage. On close it clears the info panel by passing -1.
        /// </summary>
        public void ActiveSetting(bool active) {
            IsKeySetting = active;
            frame = 0;
            bSelectSlotOrSkill = true;
            goBg.SetActive(active);
            goBg_HideTitleAndLeft.SetActive(false);
            imgSelect.gameObject.SetActive(active);
            imgSelect.GetComponent<DG.Tweening.DOTweenAnimation>().DOPlay();
            uiRune.rtSelectedSkillBg.GetComponent<DG.Tweening.DOTweenAnimation>().DOPlay();
            uiRune.SetInactiveOperate(active);
            uiRune.RefreshInfo(active ? RuneSkillIDBy(index) : -1);
        }
        /// <summary>
        /// Enters the skill stage. If the slot holds a skill, that skill's cell gets focus unless
        /// it is already current. If the slot is empty and the current skill cannot be set, it
        /// calls OnClickCell(4). Afterwards the selector's tween is paused and the selector is
        /// tinted red to mark the second stage.
        /// </summary>
        private void SetForSelectSkill() {
            int skillId = RuneSkillIDBy(index);
            if (skillId != -1) {
                if (uiRune.CellIndex != skillId) {
                    uiRune.OnClickCell(uiRune.IndexById(skillId));
                }
            }
            else {
                if (!uiRune.GetSkill(-1).canSetting) {
                    uiRune.OnClickCell(4);
                }
            }

            bSelectSlotOrSkill = false;
            goBg.SetActive(false);
            goBg_HideTitleAndLeft.SetActive(true);
            imgSelect.GetComponent<DG.Tweening.DOTweenAnimation>().DOPause();
            imgSelect.GetComponent<Image>().color = Color.red;
            uiRune.rtSelectedSkillBg.GetComponent<DG.Tweening.DOTweenAnimation>().DOPlay();
            uiRune.SetInactiveOperate(false);
        }
        /// <summary>
        /// Assumes button i in the skill root lines up with uiRune.GetSkill(i). Logs an error and
        /// returns null when no skill matches.
        /// </summary>
        private Transform GetCellBySkillId(int skillId) {
            Button[] btns = uiRune.rtBtnSkillRoot.GetComponentsInChildren<Button>();
            for (int i = 0; i < btns.Length; i++) {
                RuneSkill rs = uiRune.GetSkill(i);
                if (rs.id == skillId) {
                    return btns[i].transform;
                }
            }
            Debug.LogError("not found cell transform");
            return null;
        }
        /// <summary>
        /// The current skill (GetSkill(-1)) must have a level above 0 and canSetting set. It is
        /// first removed from every slot, so a skill sits in at most one slot. Example: with skill
        /// 12 in slot 0, binding it to slot 2 sets slot 0 to -1 and hides it, then slot 2 becomes
        /// 12.
        /// </summary>
        private bool SetSkillBtn() {
            RuneSkill rs = uiRune.GetSkill(-1);
            if (rs.level == 0 || rs.canSetting == false) {
                Debug.Log("can't setting! id:" + rs.id + "lv:" + rs.level + "canSetting:" + rs.canSetting);
                return false;
            }

            // set
            for (int i = 0; i < ArrayButtonSetting.Length / 2; i++) {
                if (ArrayButtonSetting[i, 1] == rs.id) {
                    ArrayButtonSetting[i, 1] = -1;
                    rtRightPanelImages[i].gameObject.SetActive(false);
                }

            }
            ArrayButtonSetting[index, 1] = rs.id;
            DataHandle.Save_RuneSkillKeySetting(ArrayButtonSetting);

            rtRightPanelImages[index].gameObject.SetActive(true);
            rtRightPanelImages[index].GetComponent<Image>().sprite =
                GetCellBySkillId(rs.id).GetChild(1).GetComponent<Image>().sprite;

            return true;
        }

        /// <summary>
        /// Clears only the first slot holding the id, and saves the table even when no slot
        /// matched.
        /// </summary>
        public static void OnForgetSkill(int id) {
            for (int i = 0; i < ArrayButtonSetting.Length / 2; i++) {
                if (ArrayButtonSetting[i, 1] == id) {
                    ArrayButtonSetting[i, 1] = -1;
                    break;
                }
            }
            DataHandle.Save_RuneSkillKeySetting(ArrayButtonSetting);
        }

        /// <summary>
        /// A successful bind closes the mode and re-tags the cells; otherwise a message asks the
        /// player to learn the skill first.
        /// </summary>
        public void OnClickSkill() {
            if (SetSkillBtn()) {
                ActiveSetting(false);
                uiRune.RefreshCell_settingTag(ArrayButtonSetting);
            }
            else {
                MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["skill_LearnFirst"], true);
            }
        }
    }
}
