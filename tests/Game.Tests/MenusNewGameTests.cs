using ralretix;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>M3 new game, continue, stage and difficulty: the title's enter-game menu.</summary>
    public class MenusNewGameTests : MenusWorld
    {
        UI_EnterGameMenu enterGame;
        UI_SelectDifficulty difficulty;
        UI_SelectStage stages;

        /// <summary>
        /// Enter-game menu (new game, continue, chapters, other modes, online, back); the first
        /// three open the difficulty menu (easy, normal, hard, back), which opens the stage list
        /// for chapters.
        /// </summary>
        void BuildMenus()
        {
            stages = ListPanel<UI_SelectStage, UI_SelectStage.StageData>("UI_SelectStage", cell =>
            {
                Child<Text>(cell, "title");
                Child<Text>(cell, "levelDesc");
            }, p =>
            {
                p.img = Child<Image>(p.gameObject, "img");
                p.txtDetail = Child<Text>(p.gameObject, "detail");
            });
            difficulty = ButtonMenu<UI_SelectDifficulty>("UI_SelectDifficulty", 4, stages);
            difficulty.imgDifficulty = Child<Image>(difficulty.gameObject, "imgDifficulty");
            difficulty.sprDifficulties = new Sprite[3];
            difficulty.txtInfos = new[] { Child<Text>(difficulty.gameObject, "info0"), Child<Text>(difficulty.gameObject, "info1"), Child<Text>(difficulty.gameObject, "info2") };
            enterGame = ButtonMenu<UI_EnterGameMenu>("UI_EnterGameMenu", 6, difficulty, difficulty, difficulty);
        }

        void OpenEnterGame()
        {
            // As the title menu's first button does.
            enterGame.InitStack_forRoot();
            enterGame.NavigateOpen(false, null);
            PlayerLoop.Frames(2);
        }

        /// <summary>New game over a save: asks, resets the game progress and starts the prologue at the chosen difficulty.</summary>
        [Fact]
        public void NewGame_AsksThenStartsThePrologue()
        {
            StartGame(build: BuildMenus);
            HeroProperty.SaveSceneName("sence_fenjidi2");
            HeroProperty.SaveGameProgress(5);
            OpenEnterGame();
            Assert.Equal(1, enterGame.indexSelected);

            Press(KeyCode.UpArrow);
            Press(KeyCode.Return, 3);
            Assert.True(difficulty.gameObject.activeSelf);
            Assert.False(enterGame.gameObject.activeSelf);
            Assert.Equal(0, difficulty.indexSelected);
            Press(KeyCode.DownArrow);
            Press(KeyCode.Return, 3);
            Assert.Equal(MsgTips.Dic["newGame_ClearDataAsk"], msgBox.txtMsg.text);
            Assert.Equal("_ui_firstScene", SceneManager.GetActiveScene().name);

            Answer(1);
            Assert.True(RunUntil(() => SceneManager.GetActiveScene().name == "load_xu", 120));
            Assert.True(UI_EnterGameMenu.isNewGame);
            Assert.Equal(2, UI_SelectDifficulty.Difficulty);
            Assert.Equal(0, DataHandle.Load_HeroPorperty().GameProgress);
            Assert.Empty(Exceptions());
        }

        /// <summary>Continue is locked without a save lamp's stage; with one it loads that stage's loading scene.</summary>
        [Fact]
        public void Continue_IsLockedWithoutASave_ThenLoadsTheSavedStage()
        {
            StartGame(build: BuildMenus);
            OpenEnterGame();
            Press(KeyCode.Return, 3);
            Assert.False(difficulty.gameObject.activeSelf);
            Assert.True(enterGame.gameObject.activeSelf);

            HeroProperty.SaveSceneName("sence_fenjidi2");
            HeroProperty.SaveGameProgress(5);
            Press(KeyCode.Return, 3);
            Assert.True(difficulty.gameObject.activeSelf);
            Assert.Equal(1, difficulty.indexSelected);
            Press(KeyCode.Return);
            Assert.True(RunUntil(() => SceneManager.GetActiveScene().name == "load_fenjidi2", 30));
            Assert.False(UI_EnterGameMenu.isNewGame);
            Assert.Equal(5, DataHandle.Load_HeroPorperty().GameProgress);
            Assert.Equal(2, UI_SelectDifficulty.Difficulty);
        }

        /// <summary>
        /// Chapters: the stages past the one reached are locked; a reached stage asks, then starts
        /// over from its first scene.
        /// </summary>
        [Fact]
        public void Chapters_OnlyReachedStagesStart()
        {
            StartGame(build: BuildMenus);
            HeroProperty.SaveSceneName("sence_shangucunzi_roguelike");
            Assert.Equal(4, DataMgr.Instance.HeroProperty.StageReached);
            HeroProperty.SaveGameProgress(7);
            OpenEnterGame();
            Press(KeyCode.DownArrow);
            Press(KeyCode.Return, 3);
            Press(KeyCode.Return, 3);
            Assert.True(stages.gameObject.activeSelf);

            // Stage 5 (index 4) is locked: confirm does nothing.
            for (int i = 0; i < 4; i++)
            {
                Press(KeyCode.DownArrow);
            }
            Press(KeyCode.Return, 2);
            Assert.False(msgBox.gameObject.activeSelf);

            Press(KeyCode.UpArrow);
            Press(KeyCode.Return, 2);
            Assert.True(msgBox.gameObject.activeSelf);
            Answer(1);
            Assert.Equal("load_shangu", SceneManager.GetActiveScene().name);
            Assert.Equal(0, DataHandle.Load_HeroPorperty().GameProgress);
            Assert.Equal(3, UI_SelectDifficulty.Difficulty);
        }
    }
}
