/*
 * Implements a settings screen driven by directional and button actions: rows 0–2 pick language,
 * resolution and quality, rows 3–8 flip six saved toggles, rows 9–13 step five sliders, and row 14
 * chooses between save and back. The static Init builds the toggle list from PlayerPrefs and has
 * to run before the screen is enabled, because OnEnable binds those toggles to the UI and reads
 * the current screen, quality and language. Btn_Save writes toggles and slider values to
 * PlayerPrefs and to static fields, switches language if it changed, then starts a coroutine. The
 * coroutine applies resolution, quality and VSync and asks whether to keep a changed resolution.
 * The static properties expose the saved values while the screen is closed.
 */
using UnityEngine;
using UI = UnityEngine.UI;
using System.Collections.Generic;
using System.Collections;

namespace ralretix
{
    public class UI_SettingDetail : UI_Navigate
    {
        /// <summary>
        /// Colour of the highlighted row title and of the highlighted save/back label.
        /// </summary>
        public Color colorSelect;
        [Space]
        public UI.Toggle[] toggles;
        [Space]
        public UI.Text txtLanguage,txtResolution,txtQuality;
        [Space]
        public UI.Text[] txtTitles;
        public UI.Text[] txtSaveBack;
        [Space]
        public UI.Button[] btns;
        public UI.Text txtApllyInfo;
        [Space]
        public UI.Slider sliderMouse;
        public UI.Slider sliderMusic;
        public UI.Slider sliderVoiceEffect;
        public UI.Slider sliderDialog;
        public UI.Slider sliderBrightness;

        /// <summary>
        /// Language codes in the same order as the display names in data[0], so one languageIndex
        /// indexes both lists.
        /// </summary>
        public static List<string> listLang = new List<string> { "zh-CN", "en", "ja" };
        /// <summary>
        /// Holds two lists at first: display names for languages and for resolutions.
        /// SetListQuality adds or replaces a third list with quality names. The resolution order
        /// must match the index mapping in ResolutionIndex and ApplySetting.
        /// </summary>
        private List<List<string>> data = new List<List<string>>
    {
        new List<string>{ "简体中文", "English", "日本語" },
        new List<string>{
                "800×600","1024×768",
                "1280×720","1366×768",
                "1440×900", "1600×900" ,"1920×1080" , "1920×1200" ,
                "2560×1080","2560×1440","2560×1600",
                "3440×1440","3840×2160",
        },
    };
        /// <summary>
        /// Last three of the engine's quality level names, possibly relabelled in Chinese; its
        /// count sets the offset between qualityIndex and the engine quality level.
        /// </summary>
        private List<string> listQulity;

        //values
        private int languageIndex, resolutionIndex, qualityIndex;
        /// <summary>
        /// 0 when save is picked on row 14, 1 when back is picked.
        /// </summary>
        private int indexSaveCancel;
        /// <summary>
        /// Row in txtTitles that has focus; rows 3–8 map to myToggles 0–5.
        /// </summary>
        private int indexSelected = 0;
        /// <summary>
        /// Default text colour of the save/back labels, restored whenever neither is highlighted.
        /// </summary>
        private Color btnTxtColor;

        /// <summary>
        /// Values set this session by Btn_Save. 0 means nothing is set yet, so the properties below
        /// read PlayerPrefs instead. A saved 0 still reads back as 0, because Btn_Save writes the
        /// same value to PlayerPrefs.
        /// </summary>
        private static float mouseSensitivity = 0, backgroundMusic = 0, voiceEffect = 0, dialogVolume = 0, brightness = 0;

        public static bool EnableVibrate { get; private set; }
        public static bool ReverseRightStickX { get; private set; }
        public static bool ReverseRightStickY { get; private set; }
        public static bool PlayVideoAuto { get; private set; }
        public static bool VSync { get; private set; }

        /// <summary>
        /// Falls back to PlayerPrefs, default 1, while the session value is still 0.
        /// </summary>
        public static float MouseSensitivity{ get { return mouseSensitivity == 0 ? PlayerPrefs.GetFloat("KeyMouseSensitivity", 1f) : mouseSensitivity; } }
        public static float BackgroundMusic { get { return backgroundMusic == 0 ? PlayerPrefs.GetFloat("KeyBackgroundMusic", 1f) : backgroundMusic; } }
        public static float VoiceEffect { get { return voiceEffect == 0 ? PlayerPrefs.GetFloat("KeyVoiceEffect", 1f) : voiceEffect; } }
        public static float DialogVolume { get { return dialogVolume == 0 ? PlayerPrefs.GetFloat("KeyDialogVolume", 1f): dialogVolume; } }
        public static float Brightness { get { return brightness == 0 ? PlayerPrefs.GetFloat("KeyBrightness", 1f) : brightness; } }

        /// <summary>
        /// Fixed order: windowed, vibrate, reverse right stick X, reverse right stick Y, auto-play
        /// video, VSync. The toggles array and rows 3–8 follow the same order.
        /// </summary>
        public static MyToggle[] myToggles;

        /// <summary>
        /// Resolution index in effect before the last save; DelayApply compares against it to
        /// decide whether to ask about keeping the new resolution.
        /// </summary>
        private int lastResolutionIndex;

        /// <summary>
        /// Reads every toggle from PlayerPrefs, writing defaults for missing keys. Only the video
        /// toggle defaults to on. It also fills the static properties, so they are valid before the
        /// screen is ever opened.
        /// </summary>
        public static void Init()
        {
            myToggles = new MyToggle[6];
            myToggles[0] = new MyToggle("KeyScreenWindowed");
            myToggles[1] = new MyToggle("KeyEnableVibrate");
            myToggles[2] = new MyToggle("KeyRightStickReverseX");
            myToggles[3] = new MyToggle("KeyRightStickReverseY");
            myToggles[4] = new MyToggle("KeyPlayVideo", 1);
            myToggles[5] = new MyToggle("VSync");
            SetStaticValue();
        }

        /// <summary>
        /// Every time the screen opens, focus returns to the first row and all values reload from
        /// the current state, so unsaved edits from an earlier visit are dropped.
        /// </summary>
        private void OnEnable()
        {
            indexSelected = 0;
            InitSetting();
        }

        /// <summary>
        /// Unity runs Start after the first OnEnable, so this reads row 3's colour after
        /// InitSetting has already dimmed it.
        /// </summary>
        private void Start()
        {
            btnTxtColor = txtTitles[3].color;
        }

        /// <summary>
        /// Up (positive) moves focus to the previous row and down to the next row, both wrapping
        /// around. Example with 15 rows: down from row 14 goes to row 0, and up from row 0 goes to
        /// row 14.
        /// </summary>
        private void Action_UpDown(int result) {
            if (result > 0){
                if(--indexSelected < 0)
                    indexSelected = txtTitles.Length-1;
            }else{
                if (++indexSelected >= txtTitles.Length)
                    indexSelected = 0;
            }
            // Entering the save/back row resets the choice to save, although no label is
            // highlighted yet; the first left/right press flips the choice to back and highlights
            // it.
            if(indexSelected == txtTitles.Length - 1)
            {
                indexSaveCancel = 0;
            }
            // Dims every title and clears both save/back labels before highlighting the focused
            // row, so only one title stays in colorSelect.
            foreach (var t in txtTitles)
                t.color = new Color(1, 1, 1, 0.7f);

            foreach (var t in txtSaveBack)
                t.color = btnTxtColor;

            txtTitles[indexSelected].color = colorSelect;
        }

        /// <summary>
        /// Positive result means right. Toggle rows flip whatever the direction. Slider rows step
        /// by 0.1, and the UI slider clamps the value to its own range.
        /// </summary>
        private void Action_LeftRight(int result)
        {
            switch (indexSelected)
            {
                case 0: Btn_Language(result > 0); break;
                case 1: Btn_Resolution(result > 0); break;
                case 2: Btn_Quality(result > 0); break;
                case 3: myToggles[0].Switch(); break;
                case 4: myToggles[1].Switch(); break;
                case 5: myToggles[2].Switch(); break;
                case 6: myToggles[3].Switch(); break;
                case 7: myToggles[4].Switch(); break;
                case 8: myToggles[5].Switch(); break;

                case 9: Slider_MouseSensitivity(result > 0); break;
                case 10: Slider_Music(result > 0); break;
                case 11: Slider_VoiceEffect(result>0); break;
                case 12: Slider_DialogVolume(result > 0); break;
                case 13: Slider_Brightness(result > 0); break;

                // Flips between save (0) and back (1), highlighting the picked label and restoring
                // the other one.
                case 14: indexSaveCancel = 1-indexSaveCancel;
                    txtSaveBack[indexSaveCancel].color = colorSelect;
                    txtSaveBack[1 - indexSaveCancel].color = btnTxtColor;break;
            }
        }

        protected override void Action_Up()
        {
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

        /// <summary>
        /// Confirm only acts on toggle rows and on the save/back row; on list and slider rows it
        /// does nothing.
        /// </summary>
        protected override void Action_Button1()
        {
            switch(indexSelected)
            {
                case 3: myToggles[0].Switch();break;
                case 4: myToggles[1].Switch();break;
                case 5: myToggles[2].Switch(); break;
                case 6: myToggles[3].Switch(); break;
                case 7: myToggles[4].Switch(); break;
                case 8: myToggles[5].Switch(); break;
                case 14:
                    if (indexSaveCancel == 0){
                        Btn_Save();
                    }else{
                        Action_Button2();
                    }
                    break;
            }
        }

        /// <summary>
        /// Leaves without saving. Toggle switches already made only changed the UI toggles, and
        /// Reresh on the next OnEnable resets them from PlayerPrefs.
        /// </summary>
        protected override void Action_Button2()
        {
            foreach (var t in txtSaveBack)
                t.color = btnTxtColor;
            NavigateBack();
        }

        /// <summary>
        /// Order matters: SetListQuality must run first, because data[2] and listQulity are read
        /// further down when qualityIndex is computed and shown.
        /// </summary>
        private void InitSetting() {
            SetListQuality();
            foreach (var t in txtTitles)
                t.color = new Color(1, 1, 1, 0.7f);

            txtTitles[indexSelected].color = colorSelect;
            FilterResolution();
            resolutionIndex = ResolutionIndex();
            lastResolutionIndex = resolutionIndex;
            // Converts the engine level to an index in the trimmed list. Example: 6 engine levels,
            // 3 kept, current level 4 gives 4 − (6 − 3) = 1. Results outside the list are clamped.
            qualityIndex = UnityEngine.QualitySettings.GetQualityLevel() - (UnityEngine.QualitySettings.names.Length - listQulity.Count);
            if (qualityIndex >= listQulity.Count)
                qualityIndex = listQulity.Count - 1;
            else if (qualityIndex < 0)
                qualityIndex = 0;
            // Expects the current language code to be one of the entries in listLang.
            languageIndex = listLang.IndexOf(I2.Loc.LocalizationManager.CurrentLanguageCode);
            txtLanguage.text = data[0][languageIndex];
            txtResolution.text = data[1][resolutionIndex];
            txtQuality.text = data[2][qualityIndex];
            SetBtns();
            // Binds each saved toggle to its UI toggle by position, then reloads its state from
            // PlayerPrefs.
            for (int i = 0; i < myToggles.Length; i++)
            {
                myToggles[i].Init(toggles[i]);
                myToggles[i].Reresh();
            }
            SetStaticValue();
            sliderMouse.value = PlayerPrefs.GetFloat("KeyMouseSensitivity", 1f);
            sliderMusic.value = PlayerPrefs.GetFloat("KeyBackgroundMusic", 1f);
            sliderVoiceEffect.value = PlayerPrefs.GetFloat("KeyVoiceEffect", 1f);
            sliderDialog.value = PlayerPrefs.GetFloat("KeyDialogVolume", 1f);
            // Brightness uses a default of 0.6 here when no value has been saved.
            sliderBrightness.value = PlayerPrefs.GetFloat("KeyBrightness", 0.6f);
        }

        private void FilterResolution()
        {
        }

        /// <summary>
        /// Buttons come in decrease/increase pairs for language, resolution and quality; each is
        /// disabled at its end of the list.
        /// </summary>
        private void SetBtns()
        {
            btns[0].interactable = languageIndex > 0;
            btns[1].interactable = languageIndex < data[0].Count-1;
            btns[2].interactable = resolutionIndex > 0;
            btns[3].interactable = resolutionIndex < data[1].Count-1;
            btns[4].interactable = qualityIndex > 0;
            btns[5].interactable = qualityIndex < data[2].Count-1;
        }

        /// <summary>
        /// Keeps only the last three engine quality names. Example: 6 names gives RemoveRange(0,
        /// 3), leaving levels 3–5.
        /// </summary>
        private void SetListQuality()
        {
            listQulity = new List<string>(UnityEngine.QualitySettings.names);
            if (listQulity.Count > 3)
            {
                int index = listQulity.Count - 3;
                listQulity.RemoveRange(0, index);
            }
            // For Chinese, relabels the kept levels in order from lowest to highest, as far as the
            // list reaches.
            if(I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
            {
                listQulity[0] = "低";
                if(listQulity.Count>1)
                    listQulity[1] = "中";
                if(listQulity.Count>2)
                    listQulity[2] = "高";
            }
            // The first call adds the quality list as data[2]; later calls replace it, so the list
            // stays in step with the current language.
            if (data.Count == 2)
                data.Add(listQulity);
            else if (data.Count == 3)
                data[2] = listQulity;

            // Uses qualityIndex as it stood before InitSetting recomputes it.
            txtQuality.text = data[2][qualityIndex];
        }

        /// <summary>
        /// Copies saved toggle states into the static properties; the windowed toggle is not copied
        /// and is read directly in ApplySetting.
        /// </summary>
        private static void SetStaticValue()
        {
            EnableVibrate = myToggles[1].IsOn;
            ReverseRightStickX = myToggles[2].IsOn;
            ReverseRightStickY = myToggles[3].IsOn;
            PlayVideoAuto = myToggles[4].IsOn;
            VSync = myToggles[5].IsOn;
        }

        /// <summary>
        /// Writes settings first, then applies screen changes a frame later in DelayApply so the
        /// waiting message can appear.
        /// </summary>
        public void Btn_Save()
        {
            print("save setting!");
            // Each toggle copies its UI state into IsOn and PlayerPrefs before the static
            // properties are refreshed from it.
            foreach (var t in myToggles)
                t.Save();

            SetStaticValue();
            string lang = listLang[languageIndex];
            // DataHandle.SaveAll runs while the old language is still current;
            // DataMgr.Instance.Init runs after the switch, with the new language.
            if (lang != I2.Loc.LocalizationManager.CurrentLanguageCode){
                DataHandle.SaveAll();
                I2.Loc.LocalizationManager.CurrentLanguageCode = lang;
                DataMgr.Instance.Init();
            }

            // Each slider value goes both into the session field, read by the static properties,
            // and into PlayerPrefs.
            mouseSensitivity = sliderMouse.value;
            PlayerPrefs.SetFloat("KeyMouseSensitivity", mouseSensitivity);

            backgroundMusic = sliderMusic.value;
            PlayerPrefs.SetFloat("KeyBackgroundMusic", backgroundMusic);

            voiceEffect = sliderVoiceEffect.value;
            PlayerPrefs.SetFloat("KeyVoiceEffect", voiceEffect);

            dialogVolume = sliderDialog.value;
            PlayerPrefs.SetFloat("KeyDialogVolume", dialogVolume);

            brightness = sliderBrightness.value;
            PlayerPrefs.SetFloat("KeyBrightness", brightness);

            StartCoroutine(DelayApply());
        }

        /// <summary>
        /// Shows the waiting text, waits a frame so it can be drawn, applies the settings, waits
        /// another frame, then hides the text.
        /// </summary>
        IEnumerator DelayApply()
        {
            ShowWaitingMsg(true);
            yield return null;
            ApplySetting();
            yield return null;
            ShowWaitingMsg(false);
            // Only a changed resolution asks for confirmation, and in that case the screen stays
            // open; otherwise it closes at once.
            if (resolutionIndex != lastResolutionIndex)
            {
                MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["setting_resolutionRemain"], false,(n)=>{
                    // Answer 1 keeps the new mode: the index is re-read from the actual screen
                    // size and becomes the new baseline. Any other answer restores the previous
                    // index and applies the settings again.
                    if (n == 1)
                    {
                        FilterResolution();
                        resolutionIndex = ResolutionIndex();
                        lastResolutionIndex = resolutionIndex;
                        txtResolution.text = data[1][resolutionIndex];
                        SetBtns();
                    }
                    else
                    {
                        resolutionIndex = lastResolutionIndex;
                        ApplySetting();
                        txtResolution.text = data[1][resolutionIndex];
                        SetBtns();
                    }
                });
            }
            else
                NavigateBack();
        }

        void ShowWaitingMsg(bool show)
        {
            txtApllyInfo.enabled = show;
        }

        /// <summary>
        /// Maps the current screen size to a data[1] index, using height only for 2560 and 1920
        /// widths. Examples: 2560×1440 gives 9, 2560×1600 or any other 2560 height gives 10,
        /// 1920×1080 gives 6.
        /// </summary>
        int ResolutionIndex()
        {
            switch (Screen.width)
            {
                case 3840:return 12;
                case 3440:return 11;
                case 2560:
                    if (Screen.height == 1080) return 8;
                    if (Screen.height == 1440) return 9;
                    return 10;
                case 1920:
                    if (Screen.height == 1200) return 7;
                    return 6;
                case 1600: return 5;
                case 1440: return 4;
                case 1366: return 3;
                case 1280: return 2;
                case 1024: return 1;
                case 800: return 0;
                // Unlisted widths fall back to 0 (800×600), except widths above 3840, which map to
                // the largest entry.
                default:if (Screen.width > 3840)  return 12; return 0;
            }
        }

        /// <summary>
        /// Inverse of ResolutionIndex. The windowed toggle decides fullscreen: it passes !IsOn as
        /// the fullscreen flag.
        /// </summary>
        public void ApplySetting()
        {
            // 1920×1080 stays in effect if resolutionIndex matches no case.
            int w = 1920, h = 1080;
            switch (resolutionIndex)
            {
                case 12: w = 3840; h = 2160; break;
                case 11: w = 3440; h = 1440; break;
                case 10: w = 2560; h = 1600; break;
                case 9: w = 2560; h = 1440; break;
                case 8: w = 2560; h = 1080; break;
                case 7: w = 1920; h = 1200; break;
                case 6: w = 1920; h = 1080; break;
                case 5: w = 1600; h = 900; break;
                case 4: w = 1440; h = 900; break;
                case 3: w = 1366; h = 768; break;
                case 2: w = 1280; h = 720; break;
                case 1: w = 1024; h = 768; break;
                case 0: w = 800; h = 600; break;
            }
            Screen.SetResolution(w,h, !myToggles[0].IsOn);
            // Adds back the number of trimmed engine levels. Example: 6 names, 3 kept,
            // qualityIndex 2 gives level 5. Passing true also applies the expensive quality
            // changes.
            UnityEngine.QualitySettings.SetQualityLevel(UnityEngine.QualitySettings.names.Length - listQulity.Count + qualityIndex,true);
            UnityEngine.QualitySettings.vSyncCount = myToggles[5].IsOn ? 1 : 0;
        }

        /// <summary>
        /// Steps one entry and clamps at the ends instead of wrapping; the two methods below work
        /// the same way for resolution and quality.
        /// </summary>
        public void Btn_Language(bool increase)
        {
            languageIndex += increase ? 1 : -1;
            if (languageIndex < 0)
                languageIndex = 0;
            else if (languageIndex >= data[0].Count)
                languageIndex = data[0].Count - 1;
            txtLanguage.text = data[0][languageIndex];
            SetBtns();
        }
        public void Btn_Resolution(bool increase)
        {
            resolutionIndex += increase ? 1 : -1;
            if (resolutionIndex < 0)
                resolutionIndex = 0;
            else if (resolutionIndex >= data[1].Count)
                resolutionIndex = data[1].Count - 1;
            txtResolution.text = data[1][resolutionIndex];
            SetBtns();
        }
        public void Btn_Quality(bool increase)
        {
            qualityIndex += increase ? 1 : -1;
            if (qualityIndex < 0)
                qualityIndex = 0;
            else if (qualityIndex >= data[2].Count)
                qualityIndex = data[2].Count - 1;
            txtQuality.text = data[2][qualityIndex];
            SetBtns();
        }

        /// <summary>
        /// Steps by 0.1; the UI slider clamps the result to its min and max.
        /// </summary>
        public void Slider_MouseSensitivity(bool increase)
        {
            sliderMouse.value += increase ? 0.1f : -0.1f;
            print("Mouse sensitivity"+sliderMouse.value);
        }
        public void Slider_Music(bool increase)
        {
            sliderMusic.value += increase ? 0.1f : -0.1f;
        }

        public void Slider_VoiceEffect(bool increase)
        {
            sliderVoiceEffect.value += increase ? 0.1f : -0.1f;
        }
        public void Slider_DialogVolume(bool increase)
        {
            sliderDialog.value += increase ? 0.1f : -0.1f;
        }

        public void Slider_Brightness(bool increase)
        {
            sliderBrightness.value += increase ? 0.1f : -0.1f;
        }

    }

    /// <summary>
    /// Wraps one boolean setting stored in PlayerPrefs as 1 or 0 and links it to a UI toggle.
    /// Flipping only changes the UI toggle; IsOn and PlayerPrefs change only on Save.
    /// </summary>
    public class MyToggle
    {
        public MyToggle(string KeyForSave, int defaultValue = 0)
        {
            this.KeyForSave = KeyForSave;
            // Any stored value other than 1 counts as off.
            IsOn = PlayerPrefs.GetInt(this.KeyForSave, defaultValue) == 1;
            // Writes the default for a missing key, so later reads without a default, such as the
            // one in Reresh, get the right value.
            if(!PlayerPrefs.HasKey(this.KeyForSave))
            {
                PlayerPrefs.SetInt(this.KeyForSave, defaultValue);
                PlayerPrefs.Save();
            }
        }

        public bool IsOn { get; private set; }

        private UI.Toggle toggle;
        private string KeyForSave;

        public void Init(UI.Toggle toggle)
        {
            this.toggle = toggle;
            this.toggle.isOn = IsOn;
        }

        /// <summary>
        /// Reloads the stored value and pushes it to the UI toggle, dropping any flips made without
        /// saving. Init must run first so the toggle is set.
        /// </summary>
        public void Reresh()
        {
            IsOn = PlayerPrefs.GetInt(KeyForSave)==1;
            toggle.isOn = IsOn;
            Debug.Log(KeyForSave + IsOn);
        }

        /// <summary>
        /// Changes only the UI toggle; IsOn keeps the last saved value until Save.
        /// </summary>
        public void Switch()
        {
            toggle.isOn = !toggle.isOn;
        }

        /// <summary>
        /// Stores the UI toggle's state with SetInt; the PlayerPrefs.Save call here is left out.
        /// </summary>
        public void Save()
        {
            IsOn = toggle.isOn;
            Debug.Log(KeyForSave + IsOn);
            PlayerPrefs.SetInt(KeyForSave, IsOn ? 1 : 0);
        }
    }
}
