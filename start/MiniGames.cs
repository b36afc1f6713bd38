// The program's start: the mini-games of the in-game UI scene (_ui_all): their prefabs, the ring-toss menu and the pouring game's equipment choice.
using System.Collections.Generic;
using DG.Tweening;
using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Water2D;

namespace Start
{
    public static partial class Scenes
    {
        /// <summary>
        /// What GameMgr holds for the mini-games the world starts: the sliding-block puzzle a locked
        /// chest opens (prefabHuaRongDao), the games of prefabGames (0 pouring =
        /// ItemType.Minigame_Drop, 1 ring toss = UI_CircleMenu.prefabIndex, 2 rat shooting, 3 the
        /// shell game: the prefabs the jar and the rat catcher hold), the ring-toss menu (a button
        /// for each ten stages, then Back) and the pouring game's equipment choice.
        /// </summary>
        static void MiniGames(GameMgr gm, Transform canvas)
        {
            gm.prefabHuaRongDao = Puzzle();
            gm.prefabGames = new[] { Pouring(), RingToss(), RatShooting(), ShellGame() };
            var circleMenu = Menu<UI_CircleMenu>("CircleMenu", canvas, new[] { "Stages 1-10", "Stages 11-20", "Stages 21-30", "Stages 31-40", "Back" });
            circleMenu.initSelectedIndex = 0;
            gm.circleMenu = circleMenu;
            gm.equipSelect = EquipSelect(canvas);
        }

        /// <summary>
        /// A level with nothing placed in it yet, for the world's objects that start mini-games
        /// (a locked chest, the jar, the rat catcher, the ring-toss and pouring stands): what each
        /// level holds (the hero, the camera rig with the camera shake the chests use, the scene
        /// state), the placeholder art (with the chests' map marker, which follows its chest) and the
        /// UI root that loads _ui_all.
        /// </summary>
        public static void WorldLevel()
        {
            HookArt();
            Resources.RegisterPrefab("ditunew/ditu_baoxiang", go => go.AddComponent<gensui_new>());
            GameObject rig;
            HeroAndCamera(out rig);
            var cam = rig.GetComponentInChildren<Camera>().gameObject;
            cam.AddComponent<Thinksquirrel.CShake.CameraShake_new>();
            cam.AddComponent<CameraShake>();
            GameUiRoot();
        }

        /// <summary>
        /// The sliding-block puzzle (HuaRongDao, level files in Resources/HuaRongDao): a root
        /// holding the (inactive) board with its cell, block, exit, selection and UI parts, and the
        /// cell and block prefabs. The board stands at the world's origin (blocks snap to whole
        /// world units).
        /// </summary>
        static GameObject Puzzle()
        {
            var cell = Resources.RegisterPrefab("prefab/huarongdao_cell", go =>
            {
                var label = Kit.Go("label", go.transform);
                label.AddComponent<MeshRenderer>();
                label.AddComponent<TextMesh>();
            });
            var blockV = Resources.RegisterPrefab("prefab/huarongdao_blockV", go => { go.AddComponent<MeshRenderer>(); go.AddComponent<OneBlock>(); });
            var blockH = Resources.RegisterPrefab("prefab/huarongdao_blockH", go => { go.AddComponent<MeshRenderer>(); go.AddComponent<OneBlock>().isHorV = true; });
            return Resources.RegisterPrefab("prefab/huarongdao", root =>
            {
                var boardGo = Kit.Go("HuaRongDao", root.transform);
                boardGo.AddComponent<AudioSource>();
                var board = boardGo.AddComponent<HuaRongDao>();
                board.prefabCell = cell;
                board.prefabBlockV = blockV.GetComponent<OneBlock>();
                board.prefabBlockH = blockH.GetComponent<OneBlock>();
                board.matHero = new Material(Shader.Find("Standard"));
                board.cellRoot = Kit.Go("cells", boardGo.transform).transform;
                board.blockRoot = Kit.Go("blocks", boardGo.transform).transform;
                board.tfExit = Kit.Go("exit", boardGo.transform).transform;
                board.tfExit.localPosition = new Vector3(7f, -2f, 0f);
                board.tfSelected = Kit.Go("selected", boardGo.transform).transform;
                board.rootUI = Kit.Go("ui", root.transform).transform;
                board.txtStep = Kit.Label("step", board.rootUI, "");
                boardGo.SetActive(false);
            });
        }

        /// <summary>
        /// The shell game (UI_GameWhich): a panel (score, game-over text) and the game: three cups
        /// (lid, rigid body) at slots x -1.5, 0, 1.5, the coin in the first, the three arcs between
        /// slots, the camera, the pick buttons' images.
        /// </summary>
        static GameObject ShellGame()
        {
            return Resources.RegisterPrefab("prefab/caiguanzi", root =>
            {
                var panelGo = Kit.Ui("UI_GameWhich", root.transform);
                var panel = panelGo.AddComponent<UI_GameWhich>();
                panel.txtScore = Kit.Label("score", panelGo.transform, "0");
                panel.txtGameOverInfo = Kit.Label("gameOver", panelGo.transform, "");
                panel.txtGameOverInfo.gameObject.AddComponent<I2.Loc.Localize>();

                var gameGo = Kit.Go("Game_Which", root.transform);
                gameGo.AddComponent<AudioSource>().clip = new AudioClip();
                var game = gameGo.AddComponent<Game_Which>();
                game.moveTimes = 4;
                game.tfs = new Transform[3];
                for (int i = 0; i < 3; i++)
                {
                    var cup = Kit.Go("cup" + i, new Vector3(-1.5f + 1.5f * i, 0f, 0f), gameGo.transform);
                    cup.AddComponent<Rigidbody>();
                    Kit.Go("lid", cup.transform);
                    game.tfs[i] = cup.transform;
                }
                game.goCoin = Kit.Go("coin", game.tfs[0]);
                game.path1_2 = Arc(gameGo.transform, "path1_2", -1.5f, 0f);
                game.path1_3 = Arc(gameGo.transform, "path1_3", -1.5f, 1.5f);
                game.path2_3 = Arc(gameGo.transform, "path2_3", 0f, 1.5f);
                game.cam = Kit.Go("camera", gameGo.transform).AddComponent<Camera>();
                game.rtBtns = (RectTransform)Kit.Ui("btns", panelGo.transform).transform;
                for (int i = 1; i <= 3; i++) Kit.Image("btn" + i, game.rtBtns, Color.white);
                panel.game = game;
            });
        }

        static DOTweenPath Arc(Transform parent, string name, float fromX, float toX)
        {
            var path = Kit.Go(name, parent).AddComponent<DOTweenPath>();
            path.autoPlay = false;
            path.wps = new List<Vector3> { new Vector3(fromX, 0f, 0f), new Vector3((fromX + toX) / 2f, 0f, 1f), new Vector3(toX, 0f, 0f) };
            return path;
        }

        /// <summary>
        /// Rat shooting (UI_rat, Game_Rat): the panel (score, time, the aim marker the left stick
        /// moves on the UI camera's plane, the game-over text, the reward toggles) and, away from
        /// the level, the field: the ground (layer 28, where a shot may land), the camera rig (its
        /// yaw and pitch follow the aim), the bow's arrow (a rigid body that scores on hitting an
        /// object named "rat…") and three rats, each walking its lane back and forth.
        /// </summary>
        static GameObject RatShooting()
        {
            var arrowBody = Resources.RegisterPrefab("prefab/arrow_body", go => go.AddComponent<MeshRenderer>().material = new Material(Shader.Find("Standard")));
            var rats = new GameObject[3];
            for (int i = 0; i < rats.Length; i++)
            {
                int lane = i;
                rats[i] = Resources.RegisterPrefab("prefab/rat" + i, go =>
                {
                    float z = 2f + 2f * lane;
                    go.transform.position = new Vector3(-4f, 100f, z);
                    var box = go.AddComponent<BoxCollider>();
                    box.center = new Vector3(0f, 0.25f, 0f);
                    box.size = new Vector3(0.8f, 0.5f, 0.5f);
                    var path = go.AddComponent<DOTweenPath>();
                    path.wps = new List<Vector3> { new Vector3(4f, 100f, z), new Vector3(-4f, 100f, z) };
                    path.loops = -1;
                    path.easeType = Ease.Linear;
                    var model = Kit.Go("model", go.transform);
                    var rat = model.AddComponent<RatC>();
                    rat.IndexPath = lane;
                    model.AddComponent<Animator>();
                    model.AddComponent<SkinnedMeshRenderer>().material = new Material(Shader.Find("Standard"));
                    rat.tfParticleRoot = Kit.Go("particles", model.transform).transform;
                    rat.ps0 = rat.tfParticleRoot.gameObject.AddComponent<MeshParticleEmitter>();
                    rat.ps1 = Kit.Go("blood", rat.tfParticleRoot).AddComponent<ParticleSystem>();
                    rat.ps2 = Kit.Go("dust", rat.tfParticleRoot).AddComponent<ParticleSystem>();
                });
            }
            return Resources.RegisterPrefab("prefab/zhuolaoshu", root =>
            {
                var camUI = Kit.Go("CameraUI", new Vector3(0f, 0f, -10f), root.transform).AddComponent<Camera>();
                var canvas = Kit.Canvas("Canvas_rat", root.transform).transform;
                var panelGo = Kit.Ui("UI_rat", canvas);
                var panel = panelGo.AddComponent<UI_rat>();
                panel.camUI = camUI;
                panel.txtScore = Kit.Label("score", panelGo.transform, "0");
                panel.txtTime = Kit.Label("time", panelGo.transform, "50");
                panel.rtAim = Kit.Image("aim", panelGo.transform, Color.white).rectTransform;
                panel.txtGameOver = Kit.Label("gameOver", panelGo.transform, "Time is up!", false);
                var reward = Kit.Ui("reward", panelGo.transform);
                reward.AddComponent<UI_RatReward>();
                for (int i = 0; i < 4; i++) Kit.Ui("toggle" + i, reward.transform).AddComponent<Toggle>();

                var field = Kit.Go("Game_Rat", new Vector3(0f, 100f, 0f), root.transform);
                var game = field.AddComponent<Game_Rat>();
                var ground = Kit.Go("ground", new Vector3(0f, 99.5f, 4f), field.transform);
                ground.layer = 28;
                ground.AddComponent<BoxCollider>().size = new Vector3(30f, 1f, 30f);
                var rig = Kit.Go("camRig", new Vector3(0f, 104f, -6f), field.transform);
                rig.AddComponent<DOTweenAnimation>();
                var cam3d = Kit.Go("Camera3D", rig.transform);
                cam3d.transform.rotation = Quaternion.Euler(15f, 0f, 0f);
                cam3d.AddComponent<DOTweenAnimation>();
                game.cam3d = panel.cam3d = cam3d.AddComponent<Camera>();

                var arrowGo = Kit.Go("arrow", new Vector3(0f, 101.5f, -4f), field.transform);
                arrowGo.AddComponent<Rigidbody>().isKinematic = true;
                arrowGo.AddComponent<BoxCollider>().size = new Vector3(0.1f, 0.1f, 0.6f);
                arrowGo.AddComponent<AudioSource>();
                Kit.Go("body", arrowGo.transform).AddComponent<MeshRenderer>().material = new Material(Shader.Find("Standard"));
                var arrow = arrowGo.AddComponent<Arrow>();
                arrow.prefabArrowBody = arrowBody;
                arrow.audios = new[] { new AudioClip(), new AudioClip(), new AudioClip() };
                game.arrow = panel.arrow = arrow;
                game.prefabRats = rats;
                panel.game = game;
            });
        }

        /// <summary>
        /// Ring toss (UI_GameCircle, Circle): the panel (counters, stage, perfect rounds, the wind
        /// sign), the wind vane (WindForce) and, away from the level, the game: the ring above the
        /// prizes and one layout of prizes for each of stages 1-20 (stages 21-40 use them again):
        /// one to three prizes in a row across the ring's swing.
        /// </summary>
        static GameObject RingToss()
        {
            return Resources.RegisterPrefab("prefab/taoquan", root =>
            {
                var canvas = Kit.Canvas("Canvas_circle", root.transform).transform;
                var panelGo = Kit.Ui("UI_GameCircle", canvas);
                panelGo.AddComponent<AudioSource>();
                var panel = panelGo.AddComponent<UI_GameCircle>();
                panel.txtScore = Kit.Label("score", panelGo.transform, "0");
                panel.txtCircleLeft = Kit.Label("circleLeft", panelGo.transform, "0");
                panel.txtCircleUsed = Kit.Label("circleUsed", panelGo.transform, "0");
                panel.txtStage = Kit.Label("stage", panelGo.transform, "");
                panel.txtPerfectReward = Kit.Label("perfect", panelGo.transform, "0/3");
                panel.clips = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };

                var gameGo = Kit.Go("Circle", new Vector3(0f, 200f, 0f), root.transform);
                var game = gameGo.AddComponent<Circle>();
                game.matOpaque = new Material(Shader.Find("Standard"));
                var ring = Kit.Go("ring", gameGo.transform);
                game.rigiCircle = ring.AddComponent<Rigidbody>();
                game.rigiCircle.isKinematic = true;
                ring.AddComponent<MeshRenderer>().material = new Material(Shader.Find("Standard"));
                panel.tfItemRoots = new Transform[20];
                for (int stage = 1; stage <= 20; stage++)
                {
                    var items = Kit.Go("item root " + stage, gameGo.transform, false);
                    int count = 1 + (stage - 1) % 3;
                    for (int k = 0; k < count; k++)
                    {
                        var prize = Kit.Go("prize" + k, items.transform);
                        prize.transform.localPosition = new Vector3((k - (count - 1) / 2f) * 1.2f, 0f, 0f);
                        prize.AddComponent<BoxCollider>().size = new Vector3(0.4f, 0.6f, 0.4f);
                        Kit.Go("model", prize.transform).AddComponent<MeshRenderer>().material = new Material(Shader.Find("Standard"));
                    }
                    panel.tfItemRoots[stage - 1] = items.transform;
                }

                var wind = Kit.Go("wind", new Vector3(0f, 202f, 0f), root.transform);
                wind.AddComponent<AudioSource>();
                var vane = wind.AddComponent<WindForce>();
                vane.imgWind = Kit.Image("imgWind", panelGo.transform, Color.white);
                vane.sprWinds = new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
                vane.windClips = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
            });
        }

        /// <summary>
        /// The pouring game (UI_GameFruid): the panel (tries left, the chosen equipment's name, the
        /// settle timer, the black fade) and the stage, a 2D scene: the spout (Water2D_Spawner),
        /// the dead zone under everything (a trigger that ends the try), and the layouts the game
        /// draws from ("000", shared, and one folder for each equipment kind, named by the first
        /// three digits of its id), copied into "current". A layout is a cup sliding back and
        /// forth under the spout: its win trigger (child 0 of the cup, switched on once the liquid
        /// has settled), floor, walls and the flow trigger at its mouth.
        /// </summary>
        static GameObject Pouring()
        {
            return Resources.RegisterPrefab("prefab/daojiu", root =>
            {
                var canvas = Kit.Canvas("Canvas_fruid", root.transform).transform;
                var panelGo = Kit.Ui("UI_GameFruid", canvas);
                panelGo.AddComponent<AudioSource>();
                var panel = panelGo.AddComponent<UI_GameFruid>();
                panel.txtScore = Kit.Label("score", panelGo.transform, "0");
                panel.txtChanceTimes = Kit.Label("chanceTimes", panelGo.transform, "3");
                panel.txtEquipName = Kit.Label("equipName", panelGo.transform, "");
                panel.txtDebugTime = Kit.Label("debugTime", panelGo.transform, "");
                panel.imgBg = Kit.Image("imgBg", panelGo.transform, new Color(0f, 0f, 0f, 0f));
                panel.clipWater = new AudioClip();
                panel.clipWin = new AudioClip();
                panel.clipFail = new AudioClip();
                panel.clips = new[] { new AudioClip(), new AudioClip() };

                var stage = Kit.Go("stage", root.transform);
                panel.tfStageRoot = stage.transform;
                Kit.Go("spout", new Vector3(0f, 2f, 0f), stage.transform).AddComponent<Water2D_Spawner>();
                panel.triggerDead = Zone("TriggerDead", stage.transform, new Vector2(0f, -3f), new Vector2(40f, 1f), false);
                Kit.Go("current", stage.transform);
                var shared = Kit.Go("000", stage.transform);
                Layout(shared.transform, 0.8f);
                Layout(shared.transform, 1f);
                Layout(shared.transform, 1.2f);
                foreach (string kind in new[] { "101", "102", "103", "104", "105", "200", "300", "400", "500" })
                    Layout(Kit.Go(kind, stage.transform).transform, 0.9f);
            });
        }

        /// <summary>A layout (inactive until drawn): the cup, sliding 4 units each way at <paramref name="speed"/> units a second.</summary>
        static void Layout(Transform parent, float speed)
        {
            var layout = Kit.Go("layout", parent, false);
            var cup = Kit.Go("cup", layout.transform);
            Zone("TriggerWin", cup.transform, new Vector2(0f, 0.3f), new Vector2(2.4f, 0.6f), false);
            Solid("floor", cup.transform, new Vector2(0f, -0.1f), new Vector2(2.8f, 0.2f));
            Solid("wallLeft", cup.transform, new Vector2(-1.3f, 0.6f), new Vector2(0.2f, 1.2f));
            Solid("wallRight", cup.transform, new Vector2(1.3f, 0.6f), new Vector2(0.2f, 1.2f));
            Zone("Trigger00", cup.transform, new Vector2(0f, 1.3f), new Vector2(2.4f, 0.2f), true);
            var path = cup.AddComponent<DOTweenPath>();
            path.isLocal = true;
            path.wps = new List<Vector3> { new Vector3(4f, 0f, 0f), new Vector3(-4f, 0f, 0f), Vector3.zero };
            path.duration = 16f / speed;
            path.loops = -1;
            path.easeType = Ease.Linear;
        }

        static TriggerCheck Zone(string name, Transform parent, Vector2 at, Vector2 size, bool flow)
        {
            var go = Kit.Go(name, parent);
            go.transform.localPosition = at;
            var box = go.AddComponent<BoxCollider2D>();
            box.size = size;
            box.isTrigger = true;
            var check = go.AddComponent<TriggerCheck>();
            check.isTriggerFlow = flow;
            return check;
        }

        static void Solid(string name, Transform parent, Vector2 at, Vector2 size)
        {
            var go = Kit.Go(name, parent);
            go.transform.localPosition = at;
            go.AddComponent<BoxCollider2D>().size = size;
        }

        /// <summary>
        /// The pouring game's equipment choice (UI_EquipSelect on UI_Standard): the category name,
        /// the list of bag equipment of that category (cells: title, stats with an outline), the
        /// selection frame and the detail of the chosen piece against the one worn.
        /// </summary>
        static UI_EquipSelect EquipSelect(Transform canvas)
        {
            var go = Kit.Ui("EquipSelect", canvas, false);
            var select = go.AddComponent<UI_EquipSelect>();
            select.txtCategory = Kit.Label("txtCategory", go.transform, "");
            var scroll = Kit.Ui("Scroll View", go.transform).AddComponent<ScrollRect>();
            var viewport = Kit.Ui("Viewport", scroll.transform);
            var content = Kit.Ui("Content", viewport.transform);
            scroll.content = (RectTransform)content.transform;
            select.scrollRect = scroll;
            select.rtCellsRoot = (RectTransform)Kit.Ui("Cells", content.transform).transform;
            select.rtSelectedBg = Kit.Image("imgSelectedBg", go.transform, Color.white).rectTransform;
            select.prefabCell = Resources.RegisterPrefab("prefab/cell_equipSelect", cell =>
            {
                cell.AddComponent<RectTransform>().sizeDelta = new Vector2(600f, 60f);
                cell.AddComponent<Image>();
                cell.AddComponent<Button>();
                Kit.Label("txtTitle", cell.transform, "");
                Kit.Label("txtProperty", cell.transform, "").gameObject.AddComponent<Outline>();
            });

            select.equipmentInfo = EquipInfo(go.transform);
            return select;
        }
    }
}
