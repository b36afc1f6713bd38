using System.Linq;
using DG.Tweening;
using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>M17 mini-games: the sliding-block puzzle a locked chest opens (HuaRongDao, level_01), the shell game a jar opens.</summary>
    public class MenusMiniGameTests : MenusWorld
    {
        GameObject puzzlePrefab;
        bool? quitWon;
        int quitSteps;

        /// <summary>
        /// The puzzle prefab a locked chest instantiates: a root holding the (inactive) board with
        /// its cell, block, exit, selection and UI parts, and the cell and block prefabs.
        /// </summary>
        void BuildScene()
        {
            new GameObject("JoyStickMapping").AddComponent<JoyStickMapping>();
            var cell = Resources.RegisterPrefab("tests/hrdCell", go => Child<MeshRenderer>(go, "label").gameObject.AddComponent<TextMesh>());
            var blockV = Resources.RegisterPrefab("tests/hrdBlockV", go => { go.AddComponent<MeshRenderer>(); go.AddComponent<OneBlock>(); });
            var blockH = Resources.RegisterPrefab("tests/hrdBlockH", go => { go.AddComponent<MeshRenderer>(); go.AddComponent<OneBlock>().isHorV = true; });
            puzzlePrefab = Resources.RegisterPrefab("tests/huarongdao", root =>
            {
                var boardGo = new GameObject("HuaRongDao");
                boardGo.transform.SetParent(root.transform);
                boardGo.AddComponent<AudioSource>();
                var board = boardGo.AddComponent<HuaRongDao>();
                board.prefabCell = cell;
                board.prefabBlockV = blockV.GetComponent<OneBlock>();
                board.prefabBlockH = blockH.GetComponent<OneBlock>();
                board.matHero = new Material(Shader.Find("Standard"));
                board.cellRoot = Part(boardGo, "cells");
                board.blockRoot = Part(boardGo, "blocks");
                board.tfExit = Part(boardGo, "exit");
                board.tfExit.localPosition = new Vector3(7f, -2f, 0f);
                board.tfSelected = Part(boardGo, "selected");
                board.rootUI = Part(root, "ui");
                board.txtStep = Child<Text>(board.rootUI.gameObject, "step");
                boardGo.SetActive(false);
            });
        }

        static Transform Part(GameObject parent, string name)
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent.transform);
            return go.transform;
        }

        /// <summary>As kaibaoxiang does for a locked chest: a copy of the prefab, the level started, time frozen.</summary>
        HuaRongDao OpenPuzzle(int level)
        {
            var copy = (GameObject)Object.Instantiate(puzzlePrefab);
            var board = copy.GetComponentInChildren<HuaRongDao>(true);
            board.StartGame(level, (won, steps) => { quitWon = won; quitSteps = steps; Time.timeScale = 1; });
            Time.timeScale = 0;
            PlayerLoop.Frame();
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
        /// Level 1: the two blocking pieces slide down out of the hero's row, the hero slides out
        /// right; the win box closes the puzzle and reports the win and the move count.
        /// </summary>
        [Fact]
        public void SolveLevel1_Wins()
        {
            StartGame("sence_chengzhen1", BuildScene);
            var board = OpenPuzzle(1);
            Assert.Equal("/level_01", board.gameObject.name);
            Assert.True(GameMgr.IsInLittleGame);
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
            Assert.Null(quitWon);

            Assert.True(RunUntil(() => msgBox.gameObject.activeSelf, 200));
            Assert.Equal(MsgTips.Dic["HuaRongDao_win"], msgBox.txtMsg.text);
            Answer(1);
            Assert.True(quitWon);
            Assert.Equal(4, quitSteps);
            Assert.False(board);
            Assert.False(GameMgr.IsInLittleGame);
            Assert.Empty(Exceptions());
        }

        /// <summary>Escape asks before leaving: cancel goes on playing, OK leaves without a win.</summary>
        [Fact]
        public void Escape_AsksBeforeGivingUp()
        {
            StartGame("sence_chengzhen1", BuildScene);
            var board = OpenPuzzle(1);
            Press(KeyCode.Escape);
            Assert.Equal(MsgTips.Dic["menu_sureQuit"], msgBox.txtMsg.text);
            Answer(2);
            Assert.True(board);
            Push(KeyCode.D, 1);
            Assert.Equal(1, board.hero.indexX);

            Press(KeyCode.Escape);
            Answer(1);
            Assert.False(quitWon);
            Assert.False(board);
        }

        /// <summary>
        /// The shell game a jar opens (caiguanzi's prefab): a panel (score, game-over text) and the
        /// game: three cups (lid, rigid body) at slots x -1.5, 0, 1.5, the coin in the first, the
        /// three arcs between slots, the camera, the pick buttons.
        /// </summary>
        GameObject BuildShellGame()
        {
            return Resources.RegisterPrefab("tests/caiguanzi", root =>
            {
                var panelGo = new GameObject("UI_GameWhich");
                panelGo.transform.SetParent(root.transform);
                var panel = panelGo.AddComponent<UI_GameWhich>();
                panel.txtScore = Child<Text>(panelGo, "score");
                panel.txtGameOverInfo = Child<Text>(panelGo, "gameOver");
                panel.txtGameOverInfo.gameObject.AddComponent<I2.Loc.Localize>();

                var gameGo = new GameObject("Game_Which");
                gameGo.transform.SetParent(root.transform);
                gameGo.AddComponent<AudioSource>().clip = new AudioClip();
                var game = gameGo.AddComponent<Game_Which>();
                game.moveTimes = 4;
                game.tfs = new Transform[3];
                for (int i = 0; i < 3; i++)
                {
                    var cup = new GameObject("cup" + i);
                    cup.transform.SetParent(gameGo.transform);
                    cup.transform.localPosition = new Vector3(-1.5f + 1.5f * i, 0f, 0f);
                    cup.AddComponent<Rigidbody>();
                    Part(cup, "lid");
                    game.tfs[i] = cup.transform;
                }
                game.goCoin = new GameObject("coin");
                game.goCoin.transform.SetParent(game.tfs[0]);
                game.path1_2 = Arc(gameGo, "path1_2", -1.5f, 0f);
                game.path1_3 = Arc(gameGo, "path1_3", -1.5f, 1.5f);
                game.path2_3 = Arc(gameGo, "path2_3", 0f, 1.5f);
                game.cam = Child<Camera>(gameGo, "camera");
                game.rtBtns = Child<Image>(gameGo, "btns").rectTransform;
                Child<Image>(game.rtBtns.gameObject, "btn1");
                panel.game = game;
                panelGo.SetActive(false);
            });
        }

        static DOTweenPath Arc(GameObject parent, string name, float fromX, float toX)
        {
            var path = Part(parent, name).gameObject.AddComponent<DOTweenPath>();
            path.autoPlay = false;
            path.wps = new System.Collections.Generic.List<Vector3> { new Vector3(fromX, 0f, 0f), new Vector3((fromX + toX) / 2f, 0f, 1f), new Vector3(toX, 0f, 0f) };
            return path;
        }

        /// <summary>As caiguanzi does: a copy of the prefab, its panel shown, the game started with the start prompt.</summary>
        UI_GameWhich OpenShellGame(GameObject prefab)
        {
            var panel = ((GameObject)Object.Instantiate(prefab)).GetComponentInChildren<UI_GameBase>(true);
            panel.gameObject.SetActive(true);
            panel.StartGame((won, score) => { quitWon = won; quitSteps = score; }, "start", null);
            PlayerLoop.Frame();
            Answer(1);
            return (UI_GameWhich)panel;
        }

        /// <summary>
        /// The cups shuffle, then a pick on the coin's cup scores, pays a reward (gear or an item)
        /// and offers another round; leaving reports the win and the score.
        /// </summary>
        [Fact]
        public void ShellGame_RightPickScoresAndRewards()
        {
            GameObject prefab = null;
            StartGame("sence_chengzhen1", () => prefab = BuildShellGame());
            var panel = OpenShellGame(prefab);
            Assert.True(RunUntil(() => panel.game.CanFind, 600));
            Assert.True(GameMgr.IsInLittleGame);
            int bag = Equipment.listInBag.Count;
            int items = Item.listItemsOwned[0].Sum(i => i.count);

            panel.Btn_CheckCorrect(panel.game.CorrectSlot());
            Assert.Equal(1, panel.Score);
            Assert.Equal("1", panel.txtScore.text);
            Assert.True(RunUntil(() => msgBox.gameObject.activeSelf, 120));
            Assert.Equal(MsgTips.Dic["gameWhich_continue"], msgBox.txtMsg.text);
            Assert.True(Equipment.listInBag.Count == bag + 1 || Item.listItemsOwned[0].Sum(i => i.count) == items + 1);

            Answer(2);
            Assert.True(quitWon);
            Assert.Equal(1, quitSteps);
            Assert.False(panel);
            Assert.Empty(Exceptions());
        }

        /// <summary>A wrong pick ends the game without a win.</summary>
        [Fact]
        public void ShellGame_WrongPickEndsTheGame()
        {
            GameObject prefab = null;
            StartGame("sence_chengzhen1", () => prefab = BuildShellGame());
            var panel = OpenShellGame(prefab);
            Assert.True(RunUntil(() => panel.game.CanFind, 600));
            panel.Btn_CheckCorrect(panel.game.CorrectSlot() % 3 + 1);
            Assert.Equal(0, panel.Score);
            Assert.True(RunUntil(() => msgBox.gameObject.activeSelf, 120));
            Answer(1);
            Assert.False(quitWon);
            Assert.False(panel);
        }
    }
}
