// The program's start: the scene builders of the player's path (splash, title, loading scene, prologue, in-game UI).
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using RenderHeads.Media.AVProVideo;
using ralretix;

namespace Start
{
    /// <summary>
    /// Each builder makes the objects of one scene with the game's scripts on them and the field
    /// values the scene would give them (the inspector's values and the buttons' listeners). Build
    /// order = registration order: 0 is the splash, which Unity loads first and the game's
    /// "back to title" (LoadScene(0)) loads again.
    /// </summary>
    public static partial class Scenes
    {
        public static void RegisterAll()
        {
            SceneManager.RegisterScene("startload", Splash);
            SceneManager.RegisterScene("_ui_firstScene", Title);
            SceneManager.RegisterScene("load_xu", () => Loading("sence_xu"));
            SceneManager.RegisterScene("sence_xu", Prologue);
            SceneManager.RegisterScene("_ui_all", InGameUi);
            SceneManager.RegisterScene("_GameClient_Start", NetStart);
            SceneManager.RegisterScene("_GameClient_Lobby", Lobby);
            SceneManager.RegisterScene("_GameClient_Room", Room);
            SceneManager.RegisterScene("_GameClient_Game", NetGame);
        }

        /// <summary>The splash: loads the title in the background and lets it in after 22 s.</summary>
        static void Splash()
        {
            Kit.Go("Main Camera").AddComponent<Camera>().tag = "MainCamera";
            Kit.Go("startload").AddComponent<startload>().loadname = "_ui_firstScene";
        }

        /// <summary>A loading scene: a random tip, then the asynchronous load of <paramref name="next"/>.</summary>
        static void Loading(string next)
        {
            Kit.Go("Main Camera").AddComponent<Camera>().tag = "MainCamera";
            var canvas = Kit.Canvas("Canvas");
            var l = Kit.Go("load").AddComponent<load>();
            l.loadname = next;
            l.wenzi_UI = Kit.Label("wenzi", canvas.transform, "").gameObject;
        }

        /// <summary>The objects every UI scene holds: the message box (MsgBoxMgr) and the quality assets.</summary>
        internal static MsgBox MessageBox(Transform canvas)
        {
            var mgr = Kit.Ui("MsgBoxMgr", canvas).AddComponent<MsgBoxMgr>();
            var box = Kit.Ui("MsgBox", mgr.transform, false).AddComponent<MsgBox>();
            mgr.msgBox = box;
            box.txtMsg = Kit.Label("txtMsg", box.transform, "");
            box.tf1btn = Kit.Ui("1btn", box.transform).transform;
            Kit.Button("Btn_MsgOK1", box.tf1btn, "OK", () => box.BtnClick(1));
            box.tf2btn = Kit.Ui("2btn", box.transform).transform;
            Kit.Button("Btn_MsgOK", box.tf2btn, "OK", () => box.BtnClick(1));
            Kit.Button("Btn_MsgCancel", box.tf2btn, "Cancel", () => box.BtnClick(2), -60f);
            // The trade panel (selling a number of items): its text, the amount and its slider.
            var trade = Kit.Ui("Trade", box.transform, false);
            box.txtMsgTradeInfo = Kit.Label("txtMsgTradeInfo", trade.transform, "");
            box.txtTradeNum = Kit.Label("txtTradeNum", trade.transform, "");
            box.sliderNum = Kit.Ui("sliderNum", trade.transform).AddComponent<Slider>();
            box.sliderNum.onValueChanged.AddListener(v => box.OnSlider());
            // The auto-hiding notice: child 0 text, 1 quality frame, 2 item image with its text.
            var notice = Kit.Ui("msgAutoHide", mgr.transform, false);
            notice.AddComponent<CanvasGroup>();
            Kit.Label("Text", notice.transform, "");
            Kit.Image("ImgQuality", notice.transform, Color.white);
            var img = Kit.Image("ImgItem", notice.transform, Color.white);
            Kit.Label("Text", img.transform, "");
            box.msgAutoHide = notice;
            var assets = Kit.Go("UI_Assets", canvas).AddComponent<UI_Assets>();
            assets.sprQualities = new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite() };
            assets.colorQualities = new[] { Color.white, Color.green, Color.blue, new Color(0.6f, 0.2f, 0.8f, 1f), new Color(1f, 0.6f, 0f, 1f), Color.red };
            return box;
        }

        /// <summary>A vertical menu (UI_Setting and its kinds): buttons under "Btns" calling BtnDown(i), and the highlight frame.</summary>
        static T Menu<T>(string name, Transform parent, string[] captions) where T : UI_Setting
        {
            var go = Kit.Ui(name, parent, false);
            var menu = go.AddComponent<T>();
            menu.btnsRoot = Kit.Ui("Btns", go.transform).transform;
            for (int i = 0; i < captions.Length; i++)
            {
                int index = i;
                Kit.Button("Btn_" + name + "_" + i, menu.btnsRoot, captions[i], () => menu.BtnDown(index), -60f * i);
            }
            menu.imgBtnSelected = Kit.Selection(go.transform);
            menu.UIs = new UI_Navigate[0];
            // Plain menus open on their first button (UI_Setting's own default, 3, is past their end).
            if (typeof(T) == typeof(UI_Setting) || typeof(T) == typeof(UI_WorkshopMenu)) menu.initSelectedIndex = 0;
            return menu;
        }

        /// <summary>
        /// The title: DataMgr (kept across scenes), the input bindings, the sound manager,
        /// GameMgr, the intro movie (MoviePlay_FirstS), the title menu (UI_FirstScene, buttons 0
        /// enter game, 1 workshop, 2 leaderboards, 3 settings, 4 quit), the menus it opens and the
        /// hero's outfit preview.
        /// </summary>
        static void Title()
        {
            // The UI root: the menu camera and the canvas (DataMgr.OnLoading removes it, the
            // grandparent of the title menu, when a game is entered from here).
            var uiRoot = Kit.Go("UIRoot");
            var cam = Kit.Go("Main Camera", uiRoot.transform);
            cam.tag = "MainCamera";
            var camera = cam.AddComponent<Camera>();

            var dm = Kit.Go("DataMgr");
            var dataMgr = dm.AddComponent<DataMgr>();
            var loadingCanvas = Kit.Canvas("ui_loading", dm.transform);
            Kit.Label("txtLoading", loadingCanvas.transform, "Loading...");
            loadingCanvas.gameObject.SetActive(false);
            dataMgr.ui_loading = loadingCanvas;

            InputMgr();
            var sound = Kit.Go("SoundMgr");
            sound.AddComponent<AudioSource>();
            var soundMgr = sound.AddComponent<SoundMgr>();
            soundMgr.acUpDown = new AudioClip();
            soundMgr.acClick = new AudioClip();

            Kit.Go("EventSystem").AddComponent<UnityEngine.EventSystems.EventSystem>();
            var canvas = Kit.Canvas("Canvas", uiRoot.transform).transform;
            MessageBox(canvas);

            var gm = Kit.Go("GameMgr").AddComponent<GameMgr>();
            gm.camMenu = camera;
            gm.imgBg = Kit.Image("imgBg", canvas, Color.black);
            gm.ui_gamerMsg = GamerMsg(canvas);

            var menuGo = Kit.Ui("Menu", canvas);
            var first = menuGo.AddComponent<UI_FirstScene>();
            first.btnsRoot = Kit.Ui("Btns", menuGo.transform).transform;
            string[] captions = { "Enter game", "Workshop", "Leaderboards", "Settings", "Quit" };
            string[] names = { "Btn_EnterGame", "Btn_Workshop", "Btn_Leaderboards", "Btn_Setting", "Btn_Quit" };
            for (int i = 0; i < captions.Length; i++)
            {
                int index = i;
                Kit.Button(names[i], first.btnsRoot, captions[i], () => first.BtnDown(index), -60f * i);
            }
            first.imgBtnSelected = Kit.Selection(menuGo.transform);
            first.imgBtnSelected.transform.GetChild(0).gameObject.SetActive(false);

            first.enterGame = EnterGameMenu(canvas);
            first.setting = SettingMenu(canvas);
            first.workshop = WorkshopMenu(canvas);
            first.leaderboard = Leaderboards(canvas);
            first.adv = Menu<UI_ADv>("ADv", canvas, new[] { "OK" });

            first.imgFrontBlack = Kit.Image("imgFrontBlack", canvas, Color.black);
            first.imgBgSync = Kit.Image("imgBgSync", canvas, new Color(0f, 0f, 0f, 0.6f), false);
            Kit.Label("txtSync", first.imgBgSync.transform, "Synchronising saves...");

            var movie = Kit.Go("MoviePlay", canvas).AddComponent<MoviePlay_FirstS>();
            var player = Kit.Go("MediaPlayer", movie.transform, false).AddComponent<MediaPlayer>();
            player.m_VideoLocation = MediaPlayer.FileLocation.RelativeToStreamingAssetsFolder;
            player.m_VideoPath = "Movie/firstScene.mp4";
            player.m_AutoOpen = true;
            player.m_AutoStart = false;
            movie._mediaPlayer = player;
            var display = Kit.Ui("MovieImage", movie.transform, false).AddComponent<DisplayUGUI>();
            display._mediaPlayer = player;
            movie._mediaImg = display;

            OutfitPreview();
        }

        /// <summary>
        /// The player's bindings (Setting_Input) and the keyboard/pad mapping (JoyStickMapping):
        /// in each UI scene, since both take the newest instance (DataMgr and SoundMgr, kept
        /// across scenes, destroy their own repeats with their whole object).
        /// </summary>
        internal static void InputMgr()
        {
            var go = Kit.Go("InputMgr");
            go.AddComponent<Setting_Input>();
            go.AddComponent<JoyStickMapping>();
        }

        static UI_GamerMsg GamerMsg(Transform canvas)
        {
            var msg = Kit.Ui("UI_GamerMsg", canvas, false).AddComponent<UI_GamerMsg>();
            msg.txtMsg = Kit.Label("txtMsg", msg.transform, "");
            return msg;
        }

        /// <summary>
        /// The game settings (UI_SettingDetail): 15 rows (language, resolution, quality, six
        /// toggles, five sliders, save/back) with their titles; the arrow buttons of the first
        /// three rows and of the sliders, the toggles, and the Save and Back buttons.
        /// </summary>
        static UI_SettingDetail SettingDetail(Transform parent)
        {
            var go = Kit.Ui("SettingDetail", parent, false);
            var sd = go.AddComponent<UI_SettingDetail>();
            sd.colorSelect = new Color(1f, 0.8f, 0.3f, 1f);
            string[] rows = { "Language", "Resolution", "Quality", "Windowed", "Vibration", "Reverse right stick X", "Reverse right stick Y",
                "Play videos", "VSync", "Mouse sensitivity", "Music", "Sound effects", "Dialogue", "Brightness", "Save / Back" };
            sd.txtTitles = new Text[rows.Length];
            for (int i = 0; i < rows.Length; i++) sd.txtTitles[i] = Kit.Label("txtTitle" + i, go.transform, rows[i]);
            sd.txtLanguage = Kit.Label("txtLanguage", go.transform, "");
            sd.txtResolution = Kit.Label("txtResolution", go.transform, "");
            sd.txtQuality = Kit.Label("txtQuality", go.transform, "");
            sd.btns = new[]
            {
                Kit.Button("Btn_LanguagePrev", go.transform, "<", () => sd.Btn_Language(false)),
                Kit.Button("Btn_LanguageNext", go.transform, ">", () => sd.Btn_Language(true)),
                Kit.Button("Btn_ResolutionPrev", go.transform, "<", () => sd.Btn_Resolution(false)),
                Kit.Button("Btn_ResolutionNext", go.transform, ">", () => sd.Btn_Resolution(true)),
                Kit.Button("Btn_QualityPrev", go.transform, "<", () => sd.Btn_Quality(false)),
                Kit.Button("Btn_QualityNext", go.transform, ">", () => sd.Btn_Quality(true)),
            };
            string[] toggles = { "Toggle_Windowed", "Toggle_Vibration", "Toggle_ReverseX", "Toggle_ReverseY", "Toggle_PlayVideo", "Toggle_VSync" };
            sd.toggles = new Toggle[toggles.Length];
            for (int i = 0; i < toggles.Length; i++) sd.toggles[i] = Kit.Ui(toggles[i], go.transform).AddComponent<Toggle>();
            sd.sliderMouse = Slider("sliderMouse", go.transform, sd.Slider_MouseSensitivity);
            sd.sliderMouse.maxValue = 2f;
            sd.sliderMusic = Slider("sliderMusic", go.transform, sd.Slider_Music);
            sd.sliderVoiceEffect = Slider("sliderVoiceEffect", go.transform, sd.Slider_VoiceEffect);
            sd.sliderDialog = Slider("sliderDialog", go.transform, sd.Slider_DialogVolume);
            sd.sliderBrightness = Slider("sliderBrightness", go.transform, sd.Slider_Brightness);
            sd.txtSaveBack = new[]
            {
                Kit.Button("Btn_SettingSave", go.transform, "Save", sd.Btn_Save).GetComponentInChildren<Text>(true),
                Kit.Button("Btn_SettingBack", go.transform, "Back", sd.NavigateBack).GetComponentInChildren<Text>(true),
            };
            sd.txtApllyInfo = Kit.Label("txtApplyInfo", go.transform, "Applying...");
            sd.txtApllyInfo.enabled = false;
            return sd;
        }

        /// <summary>A 0-1 slider with its "-" and "+" buttons (Btn_&lt;name&gt;Down / Up) calling <paramref name="step"/>.</summary>
        static Slider Slider(string name, Transform parent, System.Action<bool> step)
        {
            var slider = Kit.Ui(name, parent).AddComponent<Slider>();
            slider.minValue = 0f;
            slider.maxValue = 1f;
            Kit.Button("Btn_" + name + "Down", slider.transform, "-", () => step(false));
            Kit.Button("Btn_" + name + "Up", slider.transform, "+", () => step(true));
            return slider;
        }

        /// <summary>
        /// The Steam leaderboards (UI_Leaderboards on UI_Standard): a tab a board (a tab's change
        /// refreshes the player's row), the list (ScrollRect / viewport / content / cells root) of
        /// cells made from the cell prefab (a button with rank, avatar, name and score), the
        /// selection frame and the player's row.
        /// </summary>
        internal static UI_Leaderboards Leaderboards(Transform parent)
        {
            var go = Kit.Ui("Leaderboards", parent, false);
            var lb = go.AddComponent<UI_Leaderboards>();
            var tabs = Kit.Ui("Tabs", go.transform);
            var group = tabs.AddComponent<ToggleGroup>();
            for (int i = 0; i < 3; i++)
            {
                var tab = Kit.Ui("Toggle_Leaderboard_" + i, tabs.transform).AddComponent<Toggle>();
                tab.group = group;
                Kit.Label("Text", tab.transform, "");
            }
            lb.toggleRoot = tabs.transform;
            var scroll = Kit.Ui("Scroll View", go.transform).AddComponent<ScrollRect>();
            var viewport = Kit.Ui("Viewport", scroll.transform);
            var content = Kit.Ui("Content", viewport.transform);
            scroll.content = (RectTransform)content.transform;
            lb.scrollRect = scroll;
            lb.rtCellsRoot = (RectTransform)Kit.Ui("Cells", content.transform).transform;
            lb.rtSelectedBg = Kit.Image("imgSelectedBg", go.transform, Color.white).rectTransform;
            lb.prefabCell = Resources.RegisterPrefab("prefab/cell_leaderboard", cell =>
            {
                var rt = cell.AddComponent<RectTransform>();
                rt.sizeDelta = new Vector2(800f, 60f);
                cell.AddComponent<Image>();
                cell.AddComponent<Button>();
                Kit.Label("txtRank", cell.transform, "");
                Kit.Ui("avatar", cell.transform).AddComponent<SteamAvatar>();
                Kit.Label("txtName", cell.transform, "");
                Kit.Label("txtScore", cell.transform, "");
            });
            lb.txtRank = Kit.Label("txtRank", go.transform, "-");
            lb.txtName = Kit.Label("txtName", go.transform, "");
            lb.txtTime = Kit.Label("txtTime", go.transform, "-");
            lb.avatar = Kit.Ui("avatar", go.transform).AddComponent<SteamAvatar>();
            return lb;
        }
    }
}
