using ralretix;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    /// <summary>New game, continue, stage and difficulty, and other modes: the title's enter-game menu.</summary>
    public class MenusNewGameTests : MenusWorld
    {
        UI_EnterGameMenu enterGame;
        UI_SelectDifficulty difficulty;
        UI_SelectStage stages;

        /// <summary>
        /// The title's enter-game menu as the start builds it: new game, continue, chapters,
        /// other modes, online, back; the first three open the difficulty menu (easy, normal,
        /// hard, back), which opens the stage list for chapters.
        /// </summary>
        void BuildMenus()
        {
            enterGame = Start.Scenes.EnterGameMenu(new GameObject("Canvas").transform);
            difficulty = (UI_SelectDifficulty)enterGame.UIs[0];
            stages = (UI_SelectStage)difficulty.UIs[0];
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
            // The start's scenes: the prologue's loading scene is one of them.
            Start.Scenes.RegisterAll();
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

        /// <summary>
        /// Continue is locked without a save lamp's stage; with one it loads that stage's loading
        /// scene (not in the start's build: Unity's error, the title stays).
        /// </summary>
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
            PlayerLoop.Frames(30);
            Assert.True(LoggedMissingScene("load_fenjidi2"));
            Assert.Equal("_ui_firstScene", SceneManager.GetActiveScene().name);
            Assert.False(UI_EnterGameMenu.isNewGame);
            Assert.Equal(5, DataHandle.Load_HeroPorperty().GameProgress);
            Assert.Equal(2, UI_SelectDifficulty.Difficulty);
        }

        /// <summary>
        /// Chapters: the stages past the one reached are locked; a reached stage asks, then starts
        /// over from its first scene (not in the start's build: Unity's error, the title stays).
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
            Assert.True(LoggedMissingScene("load_shangu"));
            Assert.Equal("_ui_firstScene", SceneManager.GetActiveScene().name);
            Assert.Equal(0, DataHandle.Load_HeroPorperty().GameProgress);
            Assert.Equal(3, UI_SelectDifficulty.Difficulty);
        }

        /// <summary>
        /// Other modes: the blood palace opens the start floors the level reached unlocks (one a
        /// 20 levels); a locked floor does nothing, an open one loads its scene (not in the
        /// start's build: Unity's error, the title stays).
        /// </summary>
        [Fact]
        public void OtherModes_BloodPalaceLoadsAnUnlockedFloor()
        {
            StartGame(build: BuildMenus);
            HeroProperty.SaveBloodPalaceLevel(25);
            OpenEnterGame();
            Press(KeyCode.DownArrow);
            Press(KeyCode.DownArrow);
            Press(KeyCode.Return, 3);
            var other = (UI_OtherMode)enterGame.UIs[3];
            Assert.True(other.gameObject.activeSelf);
            Assert.Equal(2, other.indexSelected);

            Press(KeyCode.UpArrow);
            Press(KeyCode.UpArrow);
            Press(KeyCode.Return, 3);
            var bloodPalace = (UI_BloodPalaceMenu)other.UIs[0];
            Assert.True(bloodPalace.gameObject.activeSelf);
            Assert.Equal(3, bloodPalace.indexSelected);
            Press(KeyCode.Return, 3);
            Assert.True(bloodPalace.gameObject.activeSelf);
            Assert.False(LoggedMissingScene("load_xuegong61"));

            Press(KeyCode.UpArrow);
            Press(KeyCode.UpArrow);
            Press(KeyCode.Return, 3);
            Assert.True(LoggedMissingScene("load_xuegong21"));
            Assert.Equal("_ui_firstScene", SceneManager.GetActiveScene().name);
            Assert.Empty(Exceptions());
        }
    }
}
