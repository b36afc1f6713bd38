/*
 * Runs an in-game menu on top of UI_Navigate. Up and down move through the buttons under a root,
 * confirm or a pointer click activates one, and the button's index picks the panel in UIs to open;
 * index 8 asks to quit instead. Buttons 0 and 4 are disabled in a networked game, and button 4 in
 * one named scene; DelayAction checks the same rules before acting. Each enable also refreshes
 * badge counts for runes, weapon skills, new equipment, achievements and unit intros. One frame
 * later, each badge is shifted past the width of its label text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using InControl;

namespace ralretix
{
    public class UI_Menu : UI_Navigate
    {
        /// <summary>
        /// GetComponentsInChildren collects Buttons at any depth and skips inactive objects by
        /// default, so a button's index is its position in that search.
        /// </summary>
        public Transform btnsRoot;
        public Image imgBtnSelected;
        [Header("btn tags")]
        public Text txtBtnRuneTag;
        public Text txtBtnWeaponTag, txtBtnEquipTag, txtBtnAchieveTag, txtBtnIntroTag;

        [Header("reference")]
        public UI_Navigate[] UIs;
        /// <summary>
        /// Public, so a value set in the scene chooses the first highlighted button.
        /// </summary>
        public int indexSelected;
        private Button[] btns;
        private bool hasClick;
        /// <summary>
        /// Returns -1 when the shared navigation stack does not exist yet, otherwise its depth.
        /// </summary>
        public static int GetStackUI_Count()
        {
            if (stackUI == null)
            {
                return -1;
            }
            return stackUI.Count;
        }
        public static UI_Menu Instance { get; private set; }

        void Awake()
        {
            Instance = this;
            btns = btnsRoot.GetComponentsInChildren<Button>();
            imgBtnSelected.transform.position = btns[indexSelected].transform.position;
        }
        void OnEnable()
        {
            Time.timeScale = 1;
            SetImageEnable();
            ShowBtnTags();
            hasClick = false;

        }
        /// <summary>
        /// After the base input handling, the Command button closes the menu through an Invoke 0.01
        /// s later, when CanOperate allows.
        /// </summary>
        protected override void Update()
        {
            base.Update();
            if (CanOperate())
            {
                if (InputManager.ActiveDevice.CommandWasPressed)
                {
                    Invoke("NavigateBack", 0.01f);
                }
            }
        }

        /// <summary>
        /// Dark grey used for the labels of buttons disabled by the network or scene rules.
        /// </summary>
        public static Color colorNotEnable = new Color(0.26f, 0.26f, 0.26f, 1);
        /// <summary>
        /// Uses the same wrapping as the title screen; no hasClick check is made here.
        /// </summary>
        private void Action_UpDown(int result)
        {
            if (result > 0)
            {
                if (--indexSelected < 0)
                {
                    indexSelected = btns.Length - 1;
                }
            }
            else
            {
                if (++indexSelected >= btns.Length)
                {
                    indexSelected = 0;
                }
            }
            SetImageEnable();
            SoundMgr.Instance.Play_UpDown();
        }
        protected override void Action_Up()
        {
            Action_UpDown(1);
        }
        protected override void Action_Down()
        {
            Action_UpDown(-1);
        }
        /// <summary>
        /// Sets hasClick, which blocks hover and BtnDown until QuitAsk's cancel clears it or the
        /// menu is enabled again.
        /// </summary>
        protected override void Action_Button1()
        {
            hasClick = true;
            SetImageEnable();
            StartCoroutine(DelayAction());
            SoundMgr.Instance.PLay_AB();
        }
        protected override void Action_Button2()
        {
            Invoke("NavigateBack", 0.01f);
        }
        /// <summary>
        /// Switches the I2 Localization language code between en and zh-CN; any code other than en
        /// becomes en.
        /// </summary>
        void Action_Button3()
        {
            print("======------ Y change language for debug");
            string lang = I2.Loc.LocalizationManager.CurrentLanguageCode;
            if (lang == "en")
            {
                lang = "zh-CN";
            }
            else
            {
                lang = "en";
            }
            I2.Loc.LocalizationManager.CurrentLanguageCode = lang;
        }
        /// <summary>
        /// Only an answer of 1 confirms: all panels close, data is saved, and then either the
        /// networked exit handler runs or scene 0 loads after 0.8 s. Any other answer allows
        /// clicking again.
        /// </summary>
        void QuitAsk()
        {
            MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["menu_sureQuit"], false, (n) =>
            {
                if (n == 1)
                {
                    Navigate_CloseAll();
                    DataHandle.SaveAll();

                    if (NetMgr.isNetGame)
                    {
                        UI_netGame.OnExitToLobbyButtonPressed();
                    }
                    else
                    {
                        Invoke("JumpScene", 0.8f);
                    }
                }
                else
                {
                    hasClick = false;
                }
            });
        }

        void SetBtnBgAndTips()
        {
            imgBtnSelected.transform.position = btns[indexSelected].transform.position;
        }
        public void OnPointerInter(int index)
        {
            if (hasClick)
            {
                return;
            }
            if (!CanOperate())
            {
                return;
            }
            if (indexSelected != index)
            {
                indexSelected = index;
                SetImageEnable();
                SoundMgr.Instance.Play_UpDown();
            }
        }
        public void BtnDown(int index)
        {
            if (hasClick)
            {
                return;
            }
            indexSelected = index;
            SetBtnBgAndTips();
            Action_Button1();
        }
        /// <summary>
        /// In a networked game, buttons 0 and 4 become non-interactable and grey, as does button 4
        /// in the scene named sence_zhulindaroubo. Other labels are white when selected and
        /// half-transparent white otherwise.
        /// </summary>
        void SetImageEnable()
        {
            Color color = new Color(1, 1, 1, 0.5f);
            SetBtnBgAndTips();
            for (int i = 0; i < btns.Length; i++)
            {
                if ((NetMgr.isNetGame && (i == 0 || i == 4)) || (zhuangtai.cjname == "sence_zhulindaroubo" && i == 4))
                {
                    btns[i].interactable = false;
                    btns[i].GetComponentInChildren<Text>().color = colorNotEnable;
                }
                else
                {
                    btns[i].GetComponentInChildren<Text>().color = (i == indexSelected) ? Color.white : color;
                }

            }
        }
        IEnumerator DelayAction()
        {
            // Repeats the disable rules, because keyboard confirm reaches this point without going
            // through the Button's interactable state.
            if ((indexSelected == 0 || indexSelected == 4) && NetMgr.isNetGame || (zhuangtai.cjname == "sence_zhulindaroubo" && indexSelected == 4))
            {
                yield break;
            }
            Animator anim = btns[indexSelected].GetComponent<Animator>();
            if (anim)
            {
                anim.SetTrigger("Pressed");
            }
            yield return new WaitForSeconds(0.01f);

            // Index 8 must stay the quit button, and every other index needs an entry in UIs.
            if (indexSelected == 8)
            {
                print("quit btn clicked!");
                QuitAsk();
            }
            else
            {
                UIs[indexSelected].NavigateOpen(false, null);
            }
        }
        void JumpScene()
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(0);
        }
        private void ShowBtnTags()
        {
            int count = RuneSkillCanBuyCount();
            txtBtnRuneTag.gameObject.SetActive(count != 0 ? true : false);

            count = WeaponSkillCanBuyCount();
            txtBtnWeaponTag.text = count == 0 ? string.Empty : (string.Empty + count);

            count = Equipment.listNewEquipId_lv.Count;
            txtBtnEquipTag.gameObject.SetActive(count != 0 ? true : false);

            count = AchieveRewardCount();
            txtBtnAchieveTag.text = count == 0 ? string.Empty : (string.Empty + count);

            count = NewActorIntroCount();
            txtBtnIntroTag.text = count == 0 ? string.Empty : (string.Empty + count);

            StartCoroutine(SetTagPos());
        }



        /// <summary>
        /// Waits one frame before measuring, after ShowBtnTags has changed the badge texts.
        /// </summary>
        IEnumerator SetTagPos()
        {
            yield return null;

            Text[] txts = new Text[]{txtBtnRuneTag ,txtBtnWeaponTag,txtBtnEquipTag,
            txtBtnAchieveTag,txtBtnIntroTag};

            SetTagPosByTextContentWidth(txts);
        }

        /// <summary>
        /// Places each badge to the right of the first child Text of its parent: x becomes that
        /// label's x plus its preferred width plus offsetX, and the badge keeps its own y. Example:
        /// a label at x 40 with width 100 puts the badge at 152.
        /// </summary>
        public static void SetTagPosByTextContentWidth(Text[] txts, float offsetX = 12)
        {
            foreach (var item in txts)
            {
                Text txtPre = item.transform.parent.GetChild(0).GetComponent<Text>();
                Vector2 vec = txtPre.rectTransform.anchoredPosition;
                vec.x += txtPre.preferredWidth + offsetX;
                vec.y = item.rectTransform.anchoredPosition.y;
                item.rectTransform.anchoredPosition = vec;
            }
        }

        /// <summary>
        /// Calls UI_Rune.RefreshCell_UpgradeTag with no cell for each rune skill and counts the
        /// true results.
        /// </summary>
        int RuneSkillCanBuyCount()
        {
            int count = 0;
            foreach (var item in RuneSkill.ListAll)
            {
                count += UI_Rune.RefreshCell_UpgradeTag(null, item) ? 1 : 0;
            }
            return count;
        }
        /// <summary>
        /// Counts unlearned weapon skills whose price is within the mastery of their category; the
        /// outer list index is the category index passed to WeaponMastery.
        /// </summary>
        int WeaponSkillCanBuyCount()
        {
            int count = 0;
            for (int i = 0; i < WeaponSkill.ListAll.Count; i++)
            {
                int mastery = WeaponMastery.MasteryByCategoryIndex(i);
                foreach (var item in WeaponSkill.ListAll[i])
                {
                    if (!item.bLearned && item.price <= mastery)
                    {
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Counts achievements whose progress has reached its maximum; a reachCurrent of
        /// int.MaxValue is left out.
        /// </summary>
        int AchieveRewardCount()
        {
            int count = 0;
            for (int i = 0; i < Achievement.ListAll.Count; i++)
            {
                List<Achievement> listA = Achievement.ListAll[i];
                foreach (var item in listA)
                {
                    if (item.reachCurrent >= item.reachMax && item.reachCurrent != int.MaxValue)
                    {
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Counts unlocked intros whose bLearned field equals 1.
        /// </summary>
        int NewActorIntroCount()
        {
            int count = 0;
            for (int i = 0; i < UnitIntro.ListUnlocked.Count; i++)
            {
                foreach (var item in UnitIntro.ListUnlocked[i])
                {
                    if (item.bLearned == 1)
                    {
                        count++;
                    }
                }
            }
            return count;
        }
    }
}
