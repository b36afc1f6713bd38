using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>M13 settings: the options page (PlayerPrefs) and key rebinding (Setting_Input).</summary>
    public class MenusSettingsTests : MenusWorld
    {
        UI_SettingDetail detail;
        UI_Setting_input input;

        /// <summary>
        /// The options page: language, resolution, quality pickers (with their arrow buttons), six
        /// toggles, five sliders and the save/back row, one title a row.
        /// </summary>
        void BuildSettings()
        {
            var root = new GameObject("UI_SettingDetail");
            detail = root.AddComponent<UI_SettingDetail>();
            detail.toggles = new Toggle[6];
            for (int i = 0; i < 6; i++)
            {
                detail.toggles[i] = Child<Toggle>(root, "toggle" + i);
            }
            detail.txtLanguage = Child<Text>(root, "language");
            detail.txtResolution = Child<Text>(root, "resolution");
            detail.txtQuality = Child<Text>(root, "quality");
            detail.txtTitles = new Text[15];
            for (int i = 0; i < 15; i++)
            {
                detail.txtTitles[i] = Child<Text>(root, "title" + i);
            }
            detail.txtSaveBack = new[] { Child<Text>(root, "save"), Child<Text>(root, "back") };
            detail.btns = new Button[6];
            for (int i = 0; i < 6; i++)
            {
                detail.btns[i] = Child<Button>(root, "arrow" + i);
            }
            detail.txtApllyInfo = Child<Text>(root, "applying");
            detail.sliderMouse = Child<Slider>(root, "mouse");
            detail.sliderMouse.maxValue = 2f;
            detail.sliderMusic = Child<Slider>(root, "music");
            detail.sliderVoiceEffect = Child<Slider>(root, "voice");
            detail.sliderDialog = Child<Slider>(root, "dialog");
            detail.sliderBrightness = Child<Slider>(root, "brightness");
            root.SetActive(false);

            new GameObject("Setting_Input").AddComponent<Setting_Input>();
            input = ListPanel<UI_Setting_input, SettingObj>("UI_Setting_input", cell =>
            {
                Child<Image>(cell, "frame");
                Child<Text>(cell, "title");
                Child<Text>(cell, "keyboard");
                Child<Text>(cell, "pad");
            }, p =>
            {
                p.imgBgFront = Child<Image>(p.gameObject, "front");
                p.txtKeyName = Child<Text>(p.gameObject, "keyName");
                p.txtInfo = Child<Text>(p.gameObject, "info");
            });
        }

        static void Open(UI_Navigate screen)
        {
            screen.InitStack_forRoot();
            screen.NavigateOpen(false, null);
            PlayerLoop.Frames(2);
        }

        static void Down(int rows)
        {
            for (int i = 0; i < rows; i++)
            {
                Press(KeyCode.DownArrow);
            }
        }

        /// <summary>Changed options are kept in PlayerPrefs by Save, applied, and read back by the next run.</summary>
        [Fact]
        public void SaveOptions_KeepsThemForTheNextRun()
        {
            StartGame(build: BuildSettings);
            PlayerLoop.Frame();
            Open(detail);
            Assert.Equal(1f, detail.sliderMouse.value);
            Assert.False(UI_SettingDetail.myToggles[0].IsOn);

            Down(3);
            Press(KeyCode.Return);                  // windowed on
            Down(6);
            Press(KeyCode.RightArrow);              // mouse sensitivity +0.1
            Press(KeyCode.RightArrow);
            Down(1);
            Press(KeyCode.LeftArrow);               // music -0.1
            Down(4);
            Press(KeyCode.Return, 4);               // save
            Assert.False(detail.gameObject.activeSelf);
            Assert.Equal(1.2f, PlayerPrefs.GetFloat("KeyMouseSensitivity"), 3);
            Assert.Equal(0.9f, PlayerPrefs.GetFloat("KeyBackgroundMusic"), 3);
            Assert.Equal(1, PlayerPrefs.GetInt("KeyScreenWindowed"));
            Assert.Equal(1.2f, UI_SettingDetail.MouseSensitivity, 3);
            Assert.False(Screen.fullScreen);

            Restart(build: BuildSettings);
            PlayerLoop.Frame();
            Assert.True(UI_SettingDetail.myToggles[0].IsOn);
            Open(detail);
            Assert.Equal(1.2f, detail.sliderMouse.value, 3);
            Assert.True(detail.toggles[0].isOn);
            Assert.Empty(Exceptions());
        }

        /// <summary>Back without saving drops the edits: the page shows the stored values again.</summary>
        [Fact]
        public void BackWithoutSave_DropsTheEdits()
        {
            StartGame(build: BuildSettings);
            PlayerLoop.Frame();
            Open(detail);
            Down(3);
            Press(KeyCode.Return);
            Down(6);
            Press(KeyCode.RightArrow);
            Press(KeyCode.Escape);
            Assert.False(detail.gameObject.activeSelf);
            Assert.False(PlayerPrefs.HasKey("KeyMouseSensitivity"));
            Assert.Equal(0, PlayerPrefs.GetInt("KeyScreenWindowed"));

            Open(detail);
            Assert.Equal(1f, detail.sliderMouse.value);
            Assert.False(detail.toggles[0].isOn);
        }

        /// <summary>
        /// A rebound key (Jump → J) is saved when leaving the page and loaded by the next run; a key
        /// another action holds is offered as a swap.
        /// </summary>
        [Fact]
        public void RebindAKey_SavedAndLoaded_AndTakenKeysSwap()
        {
            StartGame(build: BuildSettings);
            Open(input);
            var jump = Setting_Input.Instance.PlayerActions.A;
            Assert.Equal("Space", jump.Bindings[0].Name);

            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["setting_ChangeKeyboard"], input.txtInfo.text);
            Press(KeyCode.J, 2);
            Assert.Equal("J", jump.Bindings[0].Name);
            Assert.Equal("J", input.rtCellsRoot.GetChild(0).GetChild(2).GetComponent<Text>().text);
            Assert.Equal(MsgTips.Dic["setting_Info1"], input.txtInfo.text);

            // R belongs to B (evade): offered as a swap.
            Press(KeyCode.Return, 2);
            Press(KeyCode.R, 2);
            Assert.Equal(MsgTips.Dic["setting_sureExchange"], msgBox.txtMsg.text);
            Answer(1);
            PlayerLoop.Frames(2);
            Assert.Equal("R", jump.Bindings[0].Name);
            Assert.Equal("J", Setting_Input.Instance.PlayerActions.B.Bindings[0].Name);

            Press(KeyCode.Escape);
            Assert.False(input.gameObject.activeSelf);

            Restart(build: BuildSettings);
            Assert.Equal("R", Setting_Input.Instance.PlayerActions.A.Bindings[0].Name);
            Assert.Equal("J", Setting_Input.Instance.PlayerActions.B.Bindings[0].Name);
            Assert.Empty(Exceptions());
        }
    }
}
