/*
 * Screen for chat voice settings: a voice-change preset, mic and speaker enable toggles, and mic
 * and speaker volume sliders. Static properties expose the values to other code, and the -1 fields
 * fall back to PlayerPrefs until this screen sets them. The static Init must run before the screen
 * is enabled, because OnEnable builds the row data and then InitSetting binds myToggles to the UI
 * toggles. Rows are picked by indexSelected, and left, right and confirm act per row. Btn_Save
 * writes PlayerPrefs and pushes the values to MyGME when it exists.
 */
using I2.Loc;
using InControl;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix {

    public class UI_SettingChat : UI_Navigate {
        public Color colorSelect;
        [Space]
        public Toggle[] toggles;
        [Space]
        public Text txtChangeVoice;
        [Space]
        public Text[] txtTitles;
        public Text[] txtSaveBack;
        [Space]
        public Button[] btns_LeftRight;
        [Space]
        public Slider sliderVolumeMic;
        public Slider sliderVolumeSpeaker;
        //核心数据
        public static int IndexChangeVoice {
            // Reads the saved preset (default 0) while the field is -1. Once InitSetting has run,
            // the field holds the on-screen value, including changes not yet saved.
            get { return indexChangeVoice == -1 ? PlayerPrefs.GetInt("KeyChatChangeVoice", 0) : indexChangeVoice; }
        }
        private static int indexChangeVoice = -1;
        public static bool EnableMic { get; private set; }
        public static bool EnableSpeaker { get; private set; }
        /// <summary>
        /// -1 means not yet set here, so the properties below return the saved volume, with 118 as
        /// the default.
        /// </summary>
        private static float volumeMic = -1;
        private static float volumeSpeaker = -1;
        public static float VolumeMic {
            get { return volumeMic == -1 ? PlayerPrefs.GetFloat("KeyChatVolume_mic", 118) : volumeMic; }
        }
        public static float VolumeSpeaker {
            get { return volumeSpeaker == -1 ? PlayerPrefs.GetFloat("KeyChatVolume_speaker", 118) : volumeSpeaker; }
        }

        private List<List<string>> data;
        private int indexSaveCancel;
        private int indexSelected;
        private Color btnTxtColor;
        /// <summary>
        /// Created by Init. Entry 0 is mic, entry 1 is speaker, and they pair with toggles by
        /// index.
        /// </summary>
        private static MyToggle[] myToggles;
        public static void Init() {
            myToggles = new MyToggle[]{
                new MyToggle("KeyChatEnableMic",1),
                new MyToggle("KeyChatEnableSpeaker",1),

            };
            SetStaticValue();
        }
        void OnEnable() {
            data = new List<List<string>>() { new List<string>() };
            // Thirteen preset names. (100 + i).ToString().Substring(1) gives two-digit ids: i = 3
            // gives "103", then "03".
            for (int i = 0; i < 13; i++) {
                string id = (100 + i).ToString().Substring(1);
                LocalizedString voiceType = "chatVoice/voiceType" + id;
                data[0].Add(voiceType);
            }
            indexSelected = 0;

            InitSetting();
        }
        private void Start() {
            btnTxtColor = txtTitles[1].color;
        }

        /// <summary>
        /// While a slider row (3 or 4) is selected, holding left or right changes it every frame,
        /// by 5 per frame.
        /// </summary>
        protected override void Update() {
            base.Update();
            device = InputManager.ActiveDevice;
            if (!CanOperate()) return;
            if (indexSelected == 3 || indexSelected == 4) {
                if (Input.GetKey(KeyCode.LeftArrow) || device.DPadLeft.IsPressed) {
                    Action_Left();
                }
                if (Input.GetKey(KeyCode.RightArrow) || device.DPadRight.IsPressed) {
                    Action_Right();
                }
            }
        }

        /// <summary>
        /// A positive result means up. Both directions wrap. Reaching the last row resets the
        /// Save/Back choice to Save (0). Then all colors are reset and only the selected row is
        /// highlighted.
        /// </summary>
        private void Action_UpDown(int result) {
            if (result > 0) {
                if (--indexSelected < 0) {
                    indexSelected = txtTitles.Length - 1;
                }
            } else {
                if (++indexSelected >= txtTitles.Length) {
                    indexSelected = 0;
                }
            }
            if (indexSelected == txtTitles.Length - 1) {
                indexSaveCancel = 0;
            }
            foreach (Text item in txtTitles) {
                item.color = new Color(1, 1, 1, 0.7f);
            }
            foreach (Text item in txtSaveBack) {
                item.color = btnTxtColor;
            }

            txtTitles[indexSelected].color = colorSelect;
        }
        /// <summary>
        /// The Save/Back toggle sits in case 5, which is the last row when txtTitles has six
        /// entries.
        /// </summary>
        private void Action_LeftRight(int result) {
            switch (indexSelected) {
                case 0:
                    Btn_LeftRight_ChangeVoice(result > 0);
                    break;
                case 1:
                    myToggles[0].Switch();
                    break;
                case 2:
                    myToggles[1].Switch();
                    break;
                case 3:
                    Slider_VolumeMic(result > 0);
                    break;
                case 4:
                    Slider_VolumeSpeaker(result > 0);
                    break;
                case 5:
                    // Flips between 0 (Save) and 1 (Back) and highlights only the chosen one.
                    indexSaveCancel = 1 - indexSaveCancel;
                    txtSaveBack[indexSaveCancel].color = colorSelect;
                    txtSaveBack[1 - indexSaveCancel].color = btnTxtColor;
                    break;
            }

        }

        protected override void Action_Up() {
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
        /// Confirm flips the toggle rows, and on the last row either saves or goes back. Rows 0, 3
        /// and 4 ignore it.
        /// </summary>
        protected override void Action_Button1() {
            switch (indexSelected) {
                case 1:
                    myToggles[0].Switch();
                    break;
                case 2:
                    myToggles[1].Switch();
                    break;
                case 5:
                    if (indexSaveCancel == 0) {
                        Btn_Save();
                    } else {
                        Action_Button2();
                    }
                    break;

            }
        }
        /// <summary>
        /// Restores the button colors and navigates back without writing PlayerPrefs here.
        /// </summary>
        protected override void Action_Button2() {
            foreach (Text item in txtSaveBack) {
                item.color = btnTxtColor;
            }
            NavigateBack();
        }

        /// <summary>
        /// Runs on every enable and reloads the preset and both volumes from PlayerPrefs, so the
        /// screen starts from saved values.
        /// </summary>
        private void InitSetting() {
            foreach (Text item in txtTitles) {
                item.color = new Color(1, 1, 1, 0.7f);
            }
            foreach (Text item in txtSaveBack) {
                // At this point txtTitles[0] still has the 0.7-alpha white just set, because the
                // highlight comes afterwards.
                item.color = txtTitles[0].color;
            }

            txtTitles[indexSelected].color = colorSelect;
            indexChangeVoice = PlayerPrefs.GetInt("KeyChatChangeVoice", 0);
            txtChangeVoice.text = data[0][indexChangeVoice];
            SetBtns_LeftRight();
            for (int i = 0; i < myToggles.Length; i++) {
                myToggles[i].Init(toggles[i]);
                myToggles[i].Reresh();
            }
            SetStaticValue();

            sliderVolumeMic.value = PlayerPrefs.GetFloat("KeyChatVolume_mic", 118);
            sliderVolumeSpeaker.value = PlayerPrefs.GetFloat("KeyChatVolume_speaker", 118);
        }

        /// <summary>
        /// Each arrow is active only while that direction can still move, matching the clamp in
        /// Btn_LeftRight_ChangeVoice.
        /// </summary>
        private void SetBtns_LeftRight() {
            btns_LeftRight[0].interactable = indexChangeVoice > 0;
            btns_LeftRight[1].interactable = indexChangeVoice < data[0].Count - 1;
        }

        private static void SetStaticValue() {
            EnableMic = myToggles[0].IsOn;
            EnableSpeaker = myToggles[1].IsOn;
        }
        /// <summary>
        /// Volumes are cast to int and divided by 200 in ChangePara_GME, so the default 118 becomes
        /// 0.59.
        /// </summary>
        public void Btn_Save() {
            print("save setting!");
            foreach (var myToggle in myToggles) {
                myToggle.Save();
            }
            SetStaticValue();
            PlayerPrefs.SetInt("KeyChatChangeVoice", indexChangeVoice);
            volumeMic = sliderVolumeMic.value;
            PlayerPrefs.SetFloat("KeyChatVolume_mic", volumeMic);
            volumeSpeaker = sliderVolumeSpeaker.value;
            PlayerPrefs.SetFloat("KeyChatVolume_speaker", volumeSpeaker);
            ChangePara_GME(myToggles[0].IsOn, myToggles[1].IsOn, (int)volumeMic, (int)volumeSpeaker, indexChangeVoice);
            // close
            NavigateBack();
        }

        /// <summary>
        /// When MyGME.Instance is absent nothing is sent, but PlayerPrefs has already been written.
        /// </summary>
        private void ChangePara_GME(bool enableMic, bool enableSpeaker, int volumeMic, int volumeSpeaker, int indexChangeVoice) {
            if (MyGME.Instance) {
                MyGME.Instance.EnableMic(enableMic);
                MyGME.Instance.EnableSpeaker(enableSpeaker);
                MyGME.Instance.SetVolumeMic(volumeMic / 200f);
                MyGME.Instance.SetVolumeSpeaker(volumeSpeaker / 200f);
                MyGME.Instance.SetChangeVoice(indexChangeVoice);
            }
        }

        /// <summary>
        /// Clamps to the preset range instead of wrapping.
        /// </summary>
        public void Btn_LeftRight_ChangeVoice(bool increase) {
            indexChangeVoice += increase ? 1 : -1;
            if (indexChangeVoice < 0) {
                indexChangeVoice = 0;
            } else if (indexChangeVoice >= data[0].Count) {
                indexChangeVoice = data[0].Count - 1;
            }
            txtChangeVoice.text = data[0][indexChangeVoice];
            SetBtns_LeftRight();
        }
        /// <summary>
        /// Steps of 5. The Slider clamps the result to its own min and max.
        /// </summary>
        public void Slider_VolumeMic(bool increase) {
            sliderVolumeMic.value += increase ? 5 : -5;
        }
        public void Slider_VolumeSpeaker(bool increase) {
            sliderVolumeSpeaker.value += increase ? 5 : -5;
        }
    }
}
