// The program's start: the screens the title's menus open (enter game, workshop, settings) and the title hero's outfit preview.
using System;
using UnityEngine;
using UnityEngine.UI;
using ralretix;

namespace Start
{
    public static partial class Scenes
    {
        /// <summary>
        /// The enter-game menu (UI_EnterGameMenu): 0 new game, 1 continue and 2 another chapter
        /// open the difficulty menu (UI_SelectDifficulty), which sends entry 2 on to the stage
        /// list (UI_SelectStage); 3 other modes (UI_OtherMode); 4 online; 5 back.
        /// </summary>
        internal static UI_EnterGameMenu EnterGameMenu(Transform canvas)
        {
            var enter = Menu<UI_EnterGameMenu>("EnterGame", canvas, new[] { "New game", "Continue", "Select stage", "Other modes", "Online", "Back" });
            var difficulty = Menu<UI_SelectDifficulty>("SelectDifficulty", canvas, new[] { "Easy", "Normal", "Hard", "Back" });
            difficulty.imgDifficulty = Kit.Image("imgDifficulty", difficulty.transform, Color.white);
            difficulty.sprDifficulties = new[] { new Sprite(), new Sprite(), new Sprite() };
            difficulty.txtInfos = new[]
            {
                Kit.Label("txtInfo0", difficulty.transform, "Easy: for those who want the story."),
                Kit.Label("txtInfo1", difficulty.transform, "Normal: the intended challenge.", false),
                Kit.Label("txtInfo2", difficulty.transform, "Hard: enemies hit harder.", false),
            };
            difficulty.UIs = new UI_Navigate[] { SelectStage(canvas) };
            enter.UIs = new UI_Navigate[] { difficulty, difficulty, difficulty, OtherModes(canvas) };
            return enter;
        }

        /// <summary>The stage list (UI_SelectStage): a cell a story stage (title, level note), the chosen stage's picture and details.</summary>
        static UI_SelectStage SelectStage(Transform parent)
        {
            var stages = Kit.Ui("SelectStage", parent, false).AddComponent<UI_SelectStage>();
            stages.txtCategory = Kit.Label("txtCategory", stages.transform, "");
            ListScreen(stages, "prefab/cell_stage", cell =>
            {
                Kit.Label("txtTitle", cell.transform, "");
                Kit.Label("txtLevelDesc", cell.transform, "");
            });
            stages.img = Kit.Image("imgStage", stages.transform, Color.white);
            stages.txtDetail = Kit.Label("txtDetail", stages.transform, "");
            stages.sprLocked = new Sprite();
            return stages;
        }

        /// <summary>
        /// The other modes (UI_OtherMode): 0 the blood palace (UI_BloodPalaceMenu, a start floor
        /// each 20 levels), 1 the dressed scene mod (WorkshopHelp.LoadSceneMod), 2 hell mode
        /// (UI_HellMode, the hell floors), 3 back.
        /// </summary>
        static UI_OtherMode OtherModes(Transform canvas)
        {
            var other = Menu<UI_OtherMode>("OtherMode", canvas, new[] { "Blood palace", "Mod level", "Hell mode", "Back" });
            var bloodPalace = Menu<UI_BloodPalaceMenu>("BloodPalace", canvas, new[] { "Floor 1", "Floor 21", "Floor 41", "Floor 61", "Floor 81", "Back" });
            var hell = Menu<UI_HellMode>("HellMode", canvas, new[] { "Enter hell", "Back" });
            hell.sceneName = "load_diyu1";
            other.UIs = new UI_Navigate[] { bloodPalace, null, hell };
            return other;
        }

        /// <summary>
        /// The workshop menu (UI_WorkshopMenu: 0 Steam Workshop, 1 local mods, 2 back), both
        /// opening the sections (UI_WorkshopMain: 0 weapons in UI_Workshop; 1 monster skins,
        /// 2 sounds, 3 trial grounds, 4 dialogue in UI_WorkshopMonster; 5 back).
        /// </summary>
        internal static UI_WorkshopMenu WorkshopMenu(Transform canvas)
        {
            var menu = Menu<UI_WorkshopMenu>("Workshop", canvas, new[] { "Steam Workshop", "Local mods", "Back" });
            var main = Menu<UI_WorkshopMain>("WorkshopMain", canvas, new[] { "Weapons", "Monsters", "Sounds", "Trial grounds", "Dialogue", "Back" });
            main.initSelectedIndex = 0;
            var monster = ModList<UI_WorkshopMonster>("WorkshopMonster", canvas);
            Kit.Button("Btn_WorkshopPrev", monster.transform, "<", () => monster.Btn_LeftRight(false));
            Kit.Button("Btn_WorkshopNext", monster.transform, ">", () => monster.Btn_LeftRight(true));
            main.UIs = new UI_Navigate[] { ModList<UI_Workshop>("WorkshopList", canvas), monster, monster, monster, monster };
            menu.UIs = new UI_Navigate[] { main, main };
            return menu;
        }

        /// <summary>
        /// A mod list (UI_Workshop and its kin): the category, cells (title, description, preview,
        /// dressed mark, Workshop id) and the button tips, whose publish button the keyboard and
        /// mouse show and whose "Image Y" hint the pad shows.
        /// </summary>
        static T ModList<T>(string name, Transform parent) where T : UI_Workshop
        {
            var list = Kit.Ui(name, parent, false).AddComponent<T>();
            list.txtCategory = Kit.Label("txtCategory", list.transform, "");
            ListScreen(list, "prefab/cell_" + name, cell =>
            {
                Kit.Label("txtTitle", cell.transform, "");
                Kit.Label("txtDescription", cell.transform, "");
                Kit.Ui("imgPreview", cell.transform).AddComponent<RawImage>();
                Kit.Image("imgDressed", cell.transform, Color.white);
                Kit.Label("txtId", cell.transform, "");
            });
            list.btnTips = Kit.Ui("BtnTips", list.transform).AddComponent<UI_BtnTips>();
            Kit.Image("Image Y", list.btnTips.transform, Color.white);
            list.btnTips.keyboardShow = Kit.Ui("KeyboardShow", list.btnTips.transform, false);
            Kit.Button("Btn_Publish", list.btnTips.keyboardShow.transform, "Publish", list.Btn_Publish);
            return list;
        }

        /// <summary>
        /// The settings menu (UI_Setting): 0 game settings (UI_SettingDetail), 1 controls
        /// (UI_Setting_input), 2 voice chat (UI_SettingChat), 3 clear data (UI_Setting_ClearData),
        /// 4 recover data (UI_RecoverData), 5 back. The title and the pause menu open it.
        /// </summary>
        internal static UI_Setting SettingMenu(Transform canvas)
        {
            var setting = Menu<UI_Setting>("Setting", canvas, new[] { "Game settings", "Controls", "Voice chat", "Clear data", "Recover data", "Back" });
            setting.UIs = new UI_Navigate[] { SettingDetail(canvas), SettingInput(canvas), SettingChat(canvas), ClearData(canvas), RecoverData(canvas) };
            return setting;
        }

        /// <summary>
        /// Key rebinding (UI_Setting_input): a cell an action (frame, name, keyboard key, pad
        /// button), the "press a key" cover, the info line and the reset button.
        /// </summary>
        static UI_Setting_input SettingInput(Transform parent)
        {
            var input = Kit.Ui("SettingInput", parent, false).AddComponent<UI_Setting_input>();
            ListScreen(input, "prefab/cell_input", cell =>
            {
                Kit.Image("imgFrame", cell.transform, Color.white);
                Kit.Label("txtTitle", cell.transform, "");
                Kit.Label("txtKeyboard", cell.transform, "");
                Kit.Label("txtPad", cell.transform, "");
            });
            input.imgBgFront = Kit.Image("imgBgFront", input.transform, new Color(0f, 0f, 0f, 0.6f), false);
            input.txtKeyName = Kit.Label("txtKeyName", input.transform, "");
            input.txtInfo = Kit.Label("txtInfo", input.transform, "");
            Kit.Button("Btn_ResetAllKey", input.transform, "Reset keys", input.Btn_ResetAllKey);
            return input;
        }

        /// <summary>
        /// The voice chat settings (UI_SettingChat): 6 rows (voice, microphone, speaker, their two
        /// volumes 0-200, save/back) with their titles, the voice's arrow buttons, the toggles,
        /// the sliders, and the Save and Back buttons.
        /// </summary>
        static UI_SettingChat SettingChat(Transform parent)
        {
            var go = Kit.Ui("SettingChat", parent, false);
            var chat = go.AddComponent<UI_SettingChat>();
            chat.colorSelect = new Color(1f, 0.8f, 0.3f, 1f);
            string[] rows = { "Voice", "Microphone", "Speaker", "Microphone volume", "Speaker volume", "Save / Back" };
            chat.txtTitles = new Text[rows.Length];
            for (int i = 0; i < rows.Length; i++) chat.txtTitles[i] = Kit.Label("txtTitle" + i, go.transform, rows[i]);
            chat.txtChangeVoice = Kit.Label("txtChangeVoice", go.transform, "");
            chat.btns_LeftRight = new[]
            {
                Kit.Button("Btn_VoicePrev", go.transform, "<", () => chat.Btn_LeftRight_ChangeVoice(false)),
                Kit.Button("Btn_VoiceNext", go.transform, ">", () => chat.Btn_LeftRight_ChangeVoice(true)),
            };
            chat.toggles = new[] { Kit.Ui("Toggle_Mic", go.transform).AddComponent<Toggle>(), Kit.Ui("Toggle_Speaker", go.transform).AddComponent<Toggle>() };
            chat.sliderVolumeMic = Slider("sliderVolumeMic", go.transform, chat.Slider_VolumeMic);
            chat.sliderVolumeMic.maxValue = 200f;
            chat.sliderVolumeSpeaker = Slider("sliderVolumeSpeaker", go.transform, chat.Slider_VolumeSpeaker);
            chat.sliderVolumeSpeaker.maxValue = 200f;
            chat.txtSaveBack = new[]
            {
                Kit.Button("Btn_ChatSave", go.transform, "Save", chat.Btn_Save).GetComponentInChildren<Text>(true),
                Kit.Button("Btn_ChatBack", go.transform, "Back", chat.NavigateBack).GetComponentInChildren<Text>(true),
            };
            return chat;
        }

        /// <summary>Clear data (UI_Setting_ClearData): the warning, OK (open after 3 s) and Cancel.</summary>
        static UI_Setting_ClearData ClearData(Transform parent)
        {
            var clear = Kit.Ui("SettingClearData", parent, false).AddComponent<UI_Setting_ClearData>();
            Kit.Label("txtWarning", clear.transform, "All game data will be cleared.");
            clear.btnOK = Kit.Button("Btn_ClearDataOK", clear.transform, "OK", clear.Btn_OK);
            Kit.Button("Btn_ClearDataCancel", clear.transform, "Cancel", clear.Btn_Cancel, -60f);
            return clear;
        }

        /// <summary>Recover data (UI_RecoverData): a cell a back-up (time, date) and the info line.</summary>
        static UI_RecoverData RecoverData(Transform parent)
        {
            var recover = Kit.Ui("SettingRecoverData", parent, false).AddComponent<UI_RecoverData>();
            ListScreen(recover, "prefab/cell_backup", cell =>
            {
                Kit.Label("txtName", cell.transform, "");
                Kit.Label("txtDate", cell.transform, "");
            });
            recover.txtInfo = Kit.Label("txtInfo", recover.transform, "Choose a back-up to restore.");
            return recover;
        }

        /// <summary>
        /// A list screen's list (UI_Standard): ScrollRect / viewport / content / cells root, the
        /// selection frame and the cell prefab registered at <paramref name="prefabPath"/> (a
        /// button; <paramref name="cell"/> makes its children).
        /// </summary>
        static void ListScreen<TData>(UI_Standard<TData> screen, string prefabPath, Action<GameObject> cell)
        {
            var scroll = Kit.Ui("Scroll View", screen.transform).AddComponent<ScrollRect>();
            var viewport = Kit.Ui("Viewport", scroll.transform);
            var content = Kit.Ui("Content", viewport.transform);
            scroll.content = (RectTransform)content.transform;
            screen.scrollRect = scroll;
            screen.rtCellsRoot = (RectTransform)Kit.Ui("Cells", content.transform).transform;
            screen.rtSelectedBg = Kit.Image("imgSelectedBg", screen.transform, Color.white).rectTransform;
            screen.prefabCell = Resources.RegisterPrefab(prefabPath, go =>
            {
                go.AddComponent<RectTransform>().sizeDelta = new Vector2(800f, 60f);
                go.AddComponent<Image>();
                go.AddComponent<Button>();
                cell(go);
            });
        }

        /// <summary>
        /// The title hero's outfit preview (leisiqun_zhujiemian, keys 1-7): the six outfits
        /// (hong, fen, lan, zi, jin, hongnew) and the background (beijing).
        /// </summary>
        internal static leisiqun_zhujiemian OutfitPreview()
        {
            var preview = Kit.Go("leisiqun").AddComponent<leisiqun_zhujiemian>();
            preview.hong = Model("hong", preview.transform);
            preview.fen = Model("fen", preview.transform);
            preview.lan = Model("lan", preview.transform);
            preview.zi = Model("zi", preview.transform);
            preview.jin = Model("jin", preview.transform);
            preview.hongnew = Model("hongnew", preview.transform);
            preview.beijing = Kit.Go("beijing", preview.transform);
            preview.beijing.AddComponent<MeshRenderer>().material = new Material(Shader.Find("Standard"));
            return preview;
        }
    }
}
