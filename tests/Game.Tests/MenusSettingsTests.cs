using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>Settings: the options page (PlayerPrefs), key rebinding (Setting_Input) and voice chat.</summary>
    public class MenusSettingsTests : MenusWorld
    {
        UI_Setting setting;
        UI_SettingDetail detail;
        UI_Setting_input input;
        UI_SettingChat chat;

        /// <summary>
        /// The settings menu as the start builds it (game settings, controls, voice chat, clear
        /// data, recover data, back) with the player's bindings (Setting_Input) beside it.
        /// </summary>
        void BuildSettings()
        {
            Start.Scenes.InputMgr();
            setting = Start.Scenes.SettingMenu(new GameObject("Canvas").transform);
            detail = (UI_SettingDetail)setting.UIs[0];
            input = (UI_Setting_input)setting.UIs[1];
            chat = (UI_SettingChat)setting.UIs[2];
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

        /// <summary>
        /// Lock_Switch_Left's pad binding rebound (row confirmed with the pad's A) to the mouse wheel
        /// down, which the action already holds as its key binding: the swap offered keeps the
        /// wheel there, not Escape.
        /// </summary>
        [Fact]
        public void RebindToABindingTheActionHolds_KeepsIt()
        {
            StartGame(build: BuildSettings);
            Open(input);
            var pad = new InControl.InputDevice("pad");
            InControl.InputManager.AttachDevice(pad);
            var lockLeft = Setting_Input.Instance.PlayerActions.RSL;
            var wheel = lockLeft.Bindings[0];
            Down(9);
            pad.SetValue(InControl.InputControlType.Action1, 1f);
            PlayerLoop.Frame();
            pad.SetValue(InControl.InputControlType.Action1, 0f);
            PlayerLoop.Frames(2);
            Assert.Equal(MsgTips.Dic["setting_ChangeController"], input.txtInfo.text);
            Input.SetMouseScrollDelta(new Vector2(0f, -1f));
            PlayerLoop.Frames(2);
            Assert.Equal(MsgTips.Dic["setting_sureExchange"], msgBox.txtMsg.text);
            Answer(1);
            PlayerLoop.Frames(2);
            Assert.Equal(wheel.Name, lockLeft.Bindings[0].Name);
            Assert.Empty(Exceptions());
        }

        /// <summary>
        /// A key that answers a dialog over the controls page (reset all keys?) is not taken by
        /// the page below: Enter starts no rebinding, Escape leaves the page open (the next one
        /// leaves it).
        /// </summary>
        [Fact]
        public void KeyAnsweringADialog_NotTakenByThePageBelow()
        {
            StartGame(build: BuildSettings);
            Open(input);
            input.Btn_ResetAllKey();
            PlayerLoop.Frame();
            Assert.Equal(MsgTips.Dic["setting_ResetInput"], msgBox.txtMsg.text);
            Press(KeyCode.Return, 2);
            Assert.False(msgBox.gameObject.activeSelf);
            Assert.Equal(MsgTips.Dic["setting_Info1"], input.txtInfo.text);
            Press(KeyCode.J, 2);
            Assert.Equal("Space", Setting_Input.Instance.PlayerActions.A.Bindings[0].Name);

            input.Btn_ResetAllKey();
            PlayerLoop.Frame();
            Press(KeyCode.Escape, 2);
            Assert.False(msgBox.gameObject.activeSelf);
            Assert.True(input.gameObject.activeSelf);
            Press(KeyCode.Escape);
            Assert.False(input.gameObject.activeSelf);
            Assert.Empty(Exceptions());
        }

        /// <summary>
        /// The language switched in a level (pause menu, settings, Save) reloads the tables into a
        /// new hero record; the level's UI root keeps writing the hero's numbers and life into it.
        /// </summary>
        [Fact]
        public void LanguageSwitchedInALevel_TheSheetKeepsTheHero()
        {
            StartLevel();
            var commands = new Start.Commands(System.IO.TextWriter.Null, false);
            // Past the UI root's 1.58 s block on the pause menu; its sync has run.
            PlayerLoop.Frames(120);
            float defence = DataMgr.Instance.HeroProperty.defence;

            foreach (var line in new[] { "key Escape down", "key Escape up", "wait 10", "click Btn_Menu_7", "click Btn_Setting_0",
                "click Btn_LanguageNext", "click Btn_SettingSave", "wait 10", "click Btn_Setting_5" })
            {
                commands.Run(line);
            }
            zhuangtai.life_nan1 = 40f;
            PlayerLoop.Frames(60);
            Assert.Equal(defence, DataMgr.Instance.HeroProperty.defence);
            Assert.Equal(40f, DataMgr.Instance.HeroProperty.life);
            Assert.Empty(Exceptions());
        }

        /// <summary>
        /// Voice chat, opened from the settings menu: a voice effect and the microphone switched
        /// off are kept by Save (PlayerPrefs) and read back by the next run.
        /// </summary>
        [Fact]
        public void VoiceChatSettings_SavedForTheNextRun()
        {
            StartGame(build: BuildSettings);
            Open(setting);
            Down(2);
            Press(KeyCode.Return, 3);
            Assert.True(chat.gameObject.activeSelf);
            Assert.True(UI_SettingChat.EnableMic);

            Press(KeyCode.RightArrow);              // voice effect 2
            Press(KeyCode.RightArrow);
            Down(1);
            Press(KeyCode.Return);                  // microphone off
            Down(4);
            Press(KeyCode.Return, 2);               // save
            Assert.False(chat.gameObject.activeSelf);
            Assert.True(setting.gameObject.activeSelf);
            Assert.Equal(2, PlayerPrefs.GetInt("KeyChatChangeVoice"));
            Assert.False(UI_SettingChat.EnableMic);

            Restart(build: BuildSettings);
            Assert.False(UI_SettingChat.EnableMic);
            Assert.Equal(2, UI_SettingChat.IndexChangeVoice);
            Open(chat);
            Assert.Equal("变声 2", chat.txtChangeVoice.text);
            Assert.False(chat.toggles[0].isOn);
            Assert.Empty(Exceptions());
        }
    }
}
