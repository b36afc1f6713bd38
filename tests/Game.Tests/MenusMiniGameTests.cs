using System.IO;
using System.Linq;
using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Mini-games, each started by the world object a level places (in the start's level, with
    /// the in-game UI scene the start builds, whose GameMgr holds the games): the sliding-block
    /// puzzle of a locked chest, the shell game of a jar, rat shooting, ring toss, the pouring
    /// reroll.
    /// </summary>
    public class MenusMiniGameTests : MenusWorld
    {
        readonly StringWriter output = new StringWriter();
        Start.Commands commands;

        /// <summary>The start's level (StartLevel) and the commands typed at it.</summary>
        void Level()
        {
            StartLevel();
            commands = new Start.Commands(output, false);
        }

        /// <summary>A world object with its script at <paramref name="at"/>; its Start runs in the next frame.</summary>
        static T Place<T>(string name, Vector3 at) where T : Component
        {
            var go = new GameObject(name);
            go.transform.position = at;
            return go.AddComponent<T>();
        }

        static GameObject SceneLight()
        {
            return Place<Light>("lightcj", new Vector3(0f, 5f, 0f)).gameObject;
        }

        void Type(params string[] lines)
        {
            foreach (var line in lines) commands.Run(line);
        }

        /// <summary>A chest 1.5 ahead of the hero, facing him, locked: E in front of it opens the puzzle.</summary>
        static kaibaoxiang LockedChest()
        {
            var chest = Place<kaibaoxiang>("baoxiang", new Vector3(0f, 0f, 1.5f));
            chest.transform.eulerAngles = new Vector3(0f, 180f, 0f);
            chest.gameObject.AddComponent<AudioSource>();
            chest.shangsuo = true;
            chest.kaiqipos = new GameObject("kaiqipos");
            chest.kaiqipos.transform.position = new Vector3(0f, 0f, 0.5f);
            chest.xiangzigai_open = new GameObject("xiangzigai_open");
            chest.xiangzigai_open.SetActive(false);
            chest.xiangzigai_close = new GameObject("xiangzigai_close");
            chest.jinghua_obj = Resources.RegisterPrefab("test/jinghuaqishou", p => { });
            chest.jinghua_num = 3;
            chest.jinghua_dis = 0.2f;
            chest.huarongdao = GameMgr.Instance.prefabHuaRongDao;
            return chest;
        }

        /// <summary>E before the locked chest: the puzzle of the level the test plays (the chest's Start draws one at random).</summary>
        HuaRongDao OpenPuzzle(kaibaoxiang chest)
        {
            PlayerLoop.Frame();
            chest.huarongdao_guanqia = 1;
            Press(KeyCode.E);
            var board = HuaRongDao.Instance;
            Assert.True(board != null && board.gameObject.activeInHierarchy, "E opens the puzzle");
            return board;
        }

        static OneBlock Block(HuaRongDao board, int x, int y)
        {
            return board.blockRoot.GetComponentsInChildren<OneBlock>().Single(b => b.indexX == x && b.indexY == y);
        }

        /// <summary>A click on a block selects it (OnMouseDown), as the mouse does.</summary>
        static void Click(OneBlock block)
        {
            block.SendMessage("OnMouseDown");
            PlayerLoop.Frame();
        }

        static void Push(KeyCode key, int times)
        {
            for (int i = 0; i < times; i++)
            {
                Press(key);
            }
        }

        /// <summary>
        /// A locked chest opens the sliding-block puzzle with time frozen. Level 1: the two
        /// blocking pieces slide down out of the hero's row, the hero slides out right; the win box
        /// closes the puzzle, the chest is unlocked and E opens it: the lid, its orbs.
        /// </summary>
        [Fact]
        public void LockedChest_SolvedPuzzleOpensIt()
        {
            Level();
            var chest = LockedChest();
            var board = OpenPuzzle(chest);
            Assert.Equal("/level_01", board.gameObject.name);
            Assert.True(GameMgr.IsInLittleGame);
            Assert.Equal(0f, Time.timeScale);
            Assert.True(board.hero.isHero);
            Assert.Equal(3, board.blockRoot.childCount);

            Push(KeyCode.D, 2);                         // the hero stops at the first blocker
            Assert.Equal(1, board.hero.indexX);
            var blocker = Block(board, 3, 1);
            Click(blocker);
            Push(KeyCode.A, 1);                         // a vertical piece doesn't slide sideways
            Push(KeyCode.S, 2);
            Assert.Equal(3, blocker.indexY);
            var tall = Block(board, 5, 0);
            Click(tall);
            Push(KeyCode.S, 4);                         // stops at the board's edge
            Assert.Equal(3, tall.indexY);
            Click(board.hero);
            Push(KeyCode.D, 3);
            Assert.Equal(4, board.hero.indexX);
            Assert.Equal("step:4", board.txtStep.text);

            Assert.True(RunUntil(() => msgBox.gameObject.activeSelf, 200));
            Assert.Equal(MsgTips.Dic["HuaRongDao_win"], msgBox.txtMsg.text);
            Answer(1);
            Assert.False(board);
            Assert.False(GameMgr.IsInLittleGame);
            Assert.Equal(1f, Time.timeScale);
            Assert.False(chest.shangsuo);

            PlayerLoop.Frame();
            Press(KeyCode.E);
            Assert.True(RunUntil(() => chest.xiangzigai_open.activeSelf, 120), "the unlocked chest opens\n" + log);
            Assert.Equal(3, Object.FindObjectsOfType<Transform>().Count(t => t.name == "jinghuaqishou(Clone)"));
            Assert.Empty(Exceptions());
        }

        /// <summary>
        /// Escape asks before leaving: OK leaves without a win, the chest stays locked and E opens
        /// the puzzle again; there, cancel goes on playing.
        /// </summary>
        [Fact]
        public void Puzzle_EscapeAsksBeforeGivingUp()
        {
            Level();
            var chest = LockedChest();
            var board = OpenPuzzle(chest);
            Press(KeyCode.Escape);
            Assert.Equal(MsgTips.Dic["menu_sureQuit"], msgBox.txtMsg.text);
            Answer(1);
            Assert.False(board);
            Assert.True(chest.shangsuo);
            Assert.Equal(1f, Time.timeScale);

            board = OpenPuzzle(chest);
            Press(KeyCode.Escape);
            Assert.Equal(MsgTips.Dic["menu_sureQuit"], msgBox.txtMsg.text);
            Answer(2);
            Assert.True(board);
            Push(KeyCode.D, 1);
            Assert.Equal(1, board.hero.indexX);
        }

        /// <summary>The jar's challenge accepted with a page (10003) to pay: the shell game, its cups shuffling.</summary>
        UI_GameWhich OpenShellGame()
        {
            Item.ChangeItemCount(10003, 1);
            var jar = Place<caiguanzi>("caiguanzi", new Vector3(0f, 0f, 1f));
            jar.caiguanziobj = GameMgr.Instance.prefabGames[3];
            PlayerLoop.Frame();
            Assert.Equal("你敢挑战一下我的手速吗？", msgBox.txtMsg.text);
            Answer(1);
            Assert.True(RunUntil(() => UI_GameWhich.Instance != null && msgBox.gameObject.activeSelf, 30), "the shell game and its start prompt");
            Assert.Equal(0, Item.GetItemCount(10003));
            Answer(1);
            var panel = UI_GameWhich.Instance;
            Assert.True(RunUntil(() => panel.game.CanFind, 600));
            return panel;
        }

        /// <summary>
        /// The cups shuffle, then a pick on the coin's cup scores, pays a reward (gear or an item)
        /// and offers another round; leaving reports the win to the jar, which lets the world go on.
        /// </summary>
        [Fact]
        public void ShellGame_RightPickScoresAndRewards()
        {
            Level();
            var panel = OpenShellGame();
            Assert.True(GameMgr.IsInLittleGame);
            Assert.True(zhuangtai.ui);
            int bag = Equipment.listInBag.Count;
            int items = Item.listItemsOwned[0].Sum(i => i.count);

            panel.Btn_CheckCorrect(panel.game.CorrectSlot());
            Assert.Equal(1, panel.Score);
            Assert.Equal("1", panel.txtScore.text);
            Assert.True(RunUntil(() => msgBox.gameObject.activeSelf, 120));
            Assert.Equal(MsgTips.Dic["gameWhich_continue"], msgBox.txtMsg.text);
            Assert.True(Equipment.listInBag.Count == bag + 1 || Item.listItemsOwned[0].Sum(i => i.count) == items + 1);

            Answer(2);
            Assert.False(panel);
            Assert.Contains("win:Truescore:1", log.ToString());
            Assert.False(zhuangtai.ui);
            Assert.Empty(Exceptions());
        }

        /// <summary>A wrong pick ends the game without a win.</summary>
        [Fact]
        public void ShellGame_WrongPickEndsTheGame()
        {
            Level();
            var panel = OpenShellGame();
            panel.Btn_CheckCorrect(panel.game.CorrectSlot() % 3 + 1);
            Assert.Equal(0, panel.Score);
            Assert.True(RunUntil(() => msgBox.gameObject.activeSelf, 120));
            Answer(1);
            Assert.False(panel);
            Assert.Contains("win:Falsescore:0", log.ToString());
        }

        /// <summary>
        /// The rat catcher asks for help; the game dims the scene light. The left stick moves the
        /// aim (and turns the camera) onto a walking rat, Enter shoots: the arrow flies into the
        /// rat (a collision), which scores; the rat dies and another takes its lane. The third rat
        /// wins the first prize (the accessory 6000602, ticked on the prize board). Leaving
        /// reports the win; the light comes back.
        /// </summary>
        [Fact]
        public void RatShooting_ArrowAtARatScores()
        {
            Level();
            var light = SceneLight();
            var catcher = Place<zhuolaoshu>("zhuolaoshu", new Vector3(0f, 0f, 1f));
            catcher.zhuolaoshuobj = GameMgr.Instance.prefabGames[2];
            catcher.lightcj = light;
            PlayerLoop.Frame();
            Assert.Equal("你可以帮我除掉老鼠吗？", msgBox.txtMsg.text);
            Answer(1);
            Assert.True(RunUntil(() => UI_rat.Instance != null && msgBox.gameObject.activeSelf, 30), "the game and its start prompt");
            Assert.False(light.GetComponent<Light>().enabled);
            PlayerLoop.Frames(10);                      // the game wakes (its Start locks the bow until the prompt is answered)
            Answer(1);
            var panel = UI_rat.Instance;
            var game = Game_Rat.Instance;

            var rat = ShootRat(game);
            Assert.True(RunUntil(() => panel.Score == 1, 60), "the arrow hits the rat\n" + log);
            Assert.Equal("1", panel.txtScore.text);
            Assert.False(rat.GetComponent<Collider>().enabled);
            float lane = rat.position.z;
            Assert.True(RunUntil(() => Rats(game).Any(r => r != rat && r.position.z == lane), 10), "another rat takes the lane");
            Assert.DoesNotContain(Equipment.listInBag, e => e.id == 6000602);

            ShootRat(game);
            Assert.True(RunUntil(() => panel.Score == 2, 60), "the second rat\n" + log);
            ShootRat(game);
            Assert.True(RunUntil(() => panel.Score == 3, 60), "the third rat\n" + log);
            Assert.Contains(Equipment.listInBag, e => e.id == 6000602);
            Assert.True(panel.GetComponentsInChildren<UnityEngine.UI.Toggle>()[0].isOn);

            Press(KeyCode.Escape);
            Assert.Equal(MsgTips.Dic["menu_sureQuit"], msgBox.txtMsg.text);
            Answer(1);
            Assert.False(panel);
            Assert.Contains("win:Truescore:3", log.ToString());
            Assert.True(light.GetComponent<Light>().enabled);
            Assert.False(GameMgr.IsInLittleGame);
            Assert.Empty(Exceptions());
        }

        /// <summary>The live rats (the objects the arrow knows by the name "rat…").</summary>
        static Transform[] Rats(Game_Rat game)
        {
            return game.transform.Cast<Transform>().Where(t => t.name.StartsWith("rat") && t.GetComponent<Collider>().enabled).ToArray();
        }

        /// <summary>
        /// Once the bow is ready and a rat walks the middle of its lane: the stick brings the aim
        /// onto the rat's body as the camera sees it where the rat will be when the arrow lands
        /// (0.3 s on), that is onto the ground behind it; then Enter.
        /// </summary>
        static Transform ShootRat(Game_Rat game)
        {
            Transform rat = null;
            Assert.True(RunUntil(() => game.arrow.GetComponent<Rigidbody>().isKinematic && (rat = Rats(game).FirstOrDefault(r => Mathf.Abs(r.position.x) < 2.5f)) != null, 900), "a rat walks its lane");
            Vector3 last = rat.position;
            bool aimed = RunUntil(() =>
            {
                Vector3 body = rat.position + (rat.position - last) * 60f * 0.3f + new Vector3(0f, 0.25f, 0f);
                last = rat.position;
                Vector3 eye = game.cam3d.transform.position;
                Vector3 behind = eye + (body - eye) * ((100f - eye.y) / (body.y - eye.y));
                Vector3 d = behind - game.targetPos;
                Input.SetAxis("Horizontal", Mathf.Clamp(d.x * 3f, -1f, 1f));
                Input.SetAxis("Vertical", Mathf.Clamp(d.z * 3f, -1f, 1f));
                return Mathf.Abs(d.x) < 0.1f && Mathf.Abs(d.z) < 0.1f;
            }, 600);
            Input.SetAxis("Horizontal", 0f);
            Input.SetAxis("Vertical", 0f);
            Assert.True(aimed, "the aim is on the rat: " + game.targetPos + " " + rat.position);
            Press(KeyCode.Return);
            return rat;
        }

        /// <summary>
        /// The ring-toss stand asks for the fee (200 blood spirit, item 10001), takes it and opens the
        /// menu of stage blocks; the first block starts the game at stage 1. Each stage is won by
        /// ringing every prize (Enter throws when the swinging ring is over one); the tenth stage is
        /// a prize stage: winning it gives a piece of its prize equipment (50008, boots). Leaving
        /// gives the world back.
        /// </summary>
        [Fact]
        public void RingToss_PrizeStageGivesItsPrize()
        {
            Level();
            Item.ChangeItemCount(10001, 200, false);
            var light = SceneLight();
            var stand = Place<taoquan>("taoquan", new Vector3(0f, 0f, 1f));
            stand.lightcj = light;
            stand.cameralcc = GameObject.Find("Main Camera");
            PlayerLoop.Frame();
            Assert.Equal("是否花费200血灵开始游戏？", msgBox.txtMsg.text);
            Answer(1);
            Assert.True(RunUntil(() => GameMgr.Instance.circleMenu.gameObject.activeSelf, 30), "the stage menu");
            Assert.Equal(0, Item.GetItemCount(10001));
            Type("click Btn_CircleMenu_1");
            Assert.True(GameMgr.Instance.circleMenu.gameObject.activeSelf, "stages 11-20 are not open yet");
            Type("click Btn_CircleMenu_0", "wait 5");
            Assert.True(msgBox.gameObject.activeSelf, "the start prompt: " + output);
            Assert.Equal(MsgTips.Dic["game_startGame"], msgBox.txtMsg.text);
            Answer(1);
            var game = Circle.Instance;

            for (int stage = 1; stage <= 10; stage++)
            {
                Assert.Equal(stage, game.stage);
                while (game.tfItemRoot.Cast<Transform>().Any(p => p.gameObject.activeSelf))
                {
                    ThrowAtPrize(game);
                }
                Assert.True(RunUntil(() => msgBox.gameObject.activeSelf, 120), "stage " + stage + " won\n" + log);
                if (stage < 10) Answer(1);
            }
            Assert.Equal(MsgTips.Dic["circle_perfect"], msgBox.txtMsg.text);
            Assert.Contains(Equipment.listInBag, e => e.id / 100 == 50008);
            Assert.Equal(10, DataMgr.Instance.HeroProperty.GameCircle_Level);
            Answer(2);
            Assert.False(game);
            Assert.False(zhuangtai.ui);
            Assert.True(light.GetComponent<Light>().enabled);
            Assert.Empty(Exceptions());
        }

        /// <summary>Short of the 200 blood spirit, the stand says so and opens nothing.</summary>
        [Fact]
        public void RingToss_ShortOfTheFeeStaysShut()
        {
            Level();
            Item.ChangeItemCount(10001, 199, false);
            var stand = Place<taoquan>("taoquan", new Vector3(0f, 0f, 1f));
            stand.lightcj = SceneLight();
            stand.cameralcc = GameObject.Find("Main Camera");
            PlayerLoop.Frame();
            Answer(1);
            Assert.True(RunUntil(() => msgBox.msgAutoHide.activeSelf, 30), "the shortage notice");
            Assert.Equal("缺少血灵", msgBox.msgAutoHide.transform.GetChild(0).GetComponent<Text>().text);
            Assert.False(GameMgr.Instance.circleMenu.gameObject.activeSelf);
            Assert.Equal(199, Item.GetItemCount(10001));
            Assert.False(zhuangtai.ui);
        }

        /// <summary>Waits until the swinging ring is over a prize still standing, throws, and waits out the throw.</summary>
        static void ThrowAtPrize(Circle game)
        {
            Assert.True(RunUntil(() => game.tfItemRoot.Cast<Transform>().Any(p =>
            {
                Vector3 d = p.position - game.rigiCircle.transform.position;
                return p.gameObject.activeSelf && new Vector2(d.x, d.z).magnitude < 0.2f;
            }), 600), "the ring swings over a prize");
            Press(KeyCode.Return, 55);
        }

        /// <summary>
        /// The pouring stand asks for an iron block (10006) and opens the equipment choice; the
        /// chosen sword (1010102) starts the game, its stage drawn.
        /// </summary>
        UI_GameFruid OpenPouring()
        {
            Equipment.PickEquip(1010102, false);
            Item.ChangeItemCount(10006, 1);
            var stand = Place<daojiu>("daojiu", new Vector3(0f, 0f, 1f));
            stand.lightcj = SceneLight();
            stand.cameralcc = GameObject.Find("Main Camera");
            PlayerLoop.Frame();
            Assert.Equal("是否花费1个生铁块开始游戏？", msgBox.txtMsg.text);
            Answer(1);
            Assert.True(RunUntil(() => GameMgr.Instance.equipSelect.gameObject.activeSelf, 30), "the equipment choice");
            Assert.Equal(0, Item.GetItemCount(10006));
            Type("wait 2", "click cell_equipSelect(Clone)", "wait 2");
            Assert.True(msgBox.gameObject.activeSelf, "the start prompt: " + output);
            Answer(1);
            var panel = UI_GameFruid.Instance;
            Assert.True(RunUntil(() => Cup(panel) != null, 60), "a layout is drawn");
            return panel;
        }

        /// <summary>
        /// Held mouse pours from the spout. Poured while the cup is away, the drops fall into the
        /// dead zone: the try ends at once (its drops cleared) and is lost (3 → 2). Poured as the
        /// cup passes under the spout, they settle in it; the win trigger, switched on once the
        /// flow has settled, finds them: the sword is rerolled one grade up (1010102 → 1010103).
        /// </summary>
        [Fact]
        public void Pouring_SpillCostsATryWinRerolls()
        {
            Level();
            var panel = OpenPouring();
            Assert.Equal(Equipment.listInBag.Single(e => e.id == 1010102).title, panel.txtEquipName.text);
            var cup = Cup(panel);

            Spill(panel, cup);
            Assert.Equal("2", panel.txtChanceTimes.text);

            Assert.True(RunUntil(() => Mathf.Abs(cup.position.x - Spout(panel)) < 0.2f, 1200), "the cup passes under the spout");
            Pour();
            Assert.True(RunUntil(() => msgBox.gameObject.activeSelf, 600), "the liquid settles in the cup\n" + log);
            Assert.Equal(MsgTips.Dic["fluid_win_quit"], msgBox.txtMsg.text);
            Assert.Equal("1", panel.txtChanceTimes.text);
            Assert.Contains(Equipment.listInBag, e => e.id == 1010103);
            Assert.DoesNotContain(Equipment.listInBag, e => e.id == 1010102);
            Answer(1);
            Assert.False(panel);
            Assert.False(zhuangtai.ui);
            Assert.Equal(0.02f, Time.fixedDeltaTime);
            Assert.True(GameObject.Find("lightcj").GetComponent<Light>().enabled);
            Assert.Empty(Exceptions());
        }

        /// <summary>The third spill uses up the tries: the game is lost and the sword stays as it was.</summary>
        [Fact]
        public void Pouring_ThirdSpillLosesTheGame()
        {
            Level();
            var panel = OpenPouring();
            var cup = Cup(panel);
            Spill(panel, cup);
            Spill(panel, cup);
            Assert.True(RunUntil(() => Mathf.Abs(cup.position.x - Spout(panel)) > 3f, 900), "the cup moves away");
            Pour();
            Assert.Equal("0", panel.txtChanceTimes.text);
            Assert.True(RunUntil(() => msgBox.gameObject.activeSelf, 120), "the spill ends the game");
            Assert.Equal(MsgTips.Dic["fluid_fail"], msgBox.txtMsg.text);
            Answer(1);
            Assert.False(panel);
            Assert.Contains(Equipment.listInBag, e => e.id == 1010102);
        }

        /// <summary>
        /// A try ends on a spill or a give-up while the mouse is still held: each costs it, the
        /// last one loses the game and the pour stops.
        /// </summary>
        [Fact]
        public void Pouring_TryEndedWhilePouringIsLost()
        {
            Level();
            var panel = OpenPouring();
            var cup = Cup(panel);
            Assert.True(RunUntil(() => Mathf.Abs(cup.position.x - Spout(panel)) > 3f, 900), "the cup moves away");
            Input.SetMouseButton(0, true);
            Assert.True(RunUntil(() => panel.txtChanceTimes.text == "2", 200), "the spill costs the try");
            Input.SetMouseButton(0, false);
            PlayerLoop.Frames(120);
            Input.SetMouseButton(0, true);
            PlayerLoop.Frames(2);
            Press(KeyCode.Backspace, 120);
            Assert.Equal("1", panel.txtChanceTimes.text);
            Input.SetMouseButton(0, false);
            Assert.True(RunUntil(() => Mathf.Abs(cup.position.x - Spout(panel)) > 3f, 900), "the cup moves away");
            Input.SetMouseButton(0, true);
            Assert.True(RunUntil(() => msgBox.gameObject.activeSelf, 200), "the last spill ends the game");
            Assert.Equal(MsgTips.Dic["fluid_fail"], msgBox.txtMsg.text);
            Assert.False(Water2D.Water2D_Spawner.IsSpawning);
            Input.SetMouseButton(0, false);
        }

        /// <summary>A pour while the cup is away; the spill ends the try well before the flow would settle (its drops are cleared).</summary>
        void Spill(UI_GameFruid panel, Transform cup)
        {
            Assert.True(RunUntil(() => Mathf.Abs(cup.position.x - Spout(panel)) > 3f, 900), "the cup moves away");
            Pour();
            Assert.True(RunUntil(() => Object.FindObjectsOfType<Rigidbody2D>().Length == 0, 200), "the spill ends the try\n" + log);
            PlayerLoop.Frames(30);
        }

        static float Spout(UI_GameFruid panel)
        {
            return panel.tfStageRoot.Find("spout").position.x;
        }

        /// <summary>The cup of the layout drawn for this try (the active one in "current").</summary>
        static Transform Cup(UI_GameFruid panel)
        {
            foreach (Transform layout in panel.tfStageRoot.Find("current"))
                if (layout.gameObject.activeSelf) return layout.GetChild(0);
            return null;
        }

        /// <summary>The mouse held for 0.1 s, then let go.</summary>
        static void Pour()
        {
            Input.SetMouseButton(0, true);
            PlayerLoop.Frames(6);
            Input.SetMouseButton(0, false);
            PlayerLoop.Frame();
        }
    }
}
