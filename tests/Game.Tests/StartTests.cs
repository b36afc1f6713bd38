/*
 * Drives the whole program from its first scene by typed commands and checks the text on screen
 * and the active scene. The constructor registers the scenes, starts the cloud-save server on
 * GameStatics.CloudPort, creates a Steam client and only then builds the command runner, so every
 * test begins with these ready. Dispose stops the server before the base cleanup. Shows matches
 * one screen line, and Type feeds command lines to the runner in the order written, so clicks,
 * keys and waits happen in that sequence.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The program's start as a player meets it: the scenes the start program registers, the Steam
    /// client it creates, the cloud-save server on this machine, and the commands typed at it.
    /// </summary>
    public class StartTests : WorldTest
    {
        /// <summary>
        /// Collects what the command runner writes; failure messages append it so a wrong screen
        /// can be diagnosed.
        /// </summary>
        readonly StringWriter output = new StringWriter();
        readonly Start.Commands commands;

        public StartTests()
        {
            Start.Scenes.RegisterAll();
            // Started in the constructor and stopped in Dispose, so the server lives exactly as
            // long as one test.
            CloudSave.CloudSaveServer.Start(GameStatics.CloudPort);
            new Facepunch.Steamworks.Client(Start.Program.SteamAppId);
            commands = new Start.Commands(output, false);
        }

        public override void Dispose()
        {
            CloudSave.CloudSaveServer.Stop();
            base.Dispose();
        }

        /// <summary>
        /// Compares against whole lines with Contains on the sequence, so a longer line that merely
        /// includes the text does not count.
        /// </summary>
        static bool Shows(string text) => UnityEngine.UI.ScreenText.Lines().Contains(text);

        void Type(params string[] lines)
        {
            foreach (var line in lines) commands.Run(line);
        }

        [Fact]
        public void Splash_title_new_game_prologue_hero_moves_back_to_title_and_quit()
        {
            SceneManager.LoadScene(0);
            Assert.True(RunUntilNet(() => Shows("进入游戏") && Shows("确定"), 60), "title menu and the opening panel after the splash\n" + Errors);
            Assert.Equal("_ui_firstScene", SceneManager.GetActiveScene().name);

            Type("click Btn_ADv_0", "wait 30", "click Btn_EnterGame", "wait 30");
            Assert.True(Shows("新游戏"), "the enter-game menu");
            Type("click Btn_EnterGame_0", "wait 30", "click Btn_SelectDifficulty_0", "wait 30");
            // On failure the message lists every screen line and the command output, so the menu
            // actually reached can be read.
            Assert.True(Shows("开始新游戏会清除当前进度，确定吗？"), "a new game asks first: " + string.Join(" / ", UnityEngine.UI.ScreenText.Lines()) + output);
            Type("click Btn_MsgOK");
            Assert.True(RunUntilNet(() => SceneManager.GetActiveScene().name == "sence_xu" && GameObject.Find("fj") != null, 30), "the prologue loads\n" + Errors);

            var hero = GameObject.Find("fj").transform;
            float z0 = hero.position.z;
            // Holding W for 40 waits must carry the hero more than 3 units along +z, for example
            // from z 0 to above 3.
            Type("key W down", "wait 40", "key W up", "wait 10");
            Assert.True(hero.position.z > z0 + 3f, "W runs the hero forward: " + hero.position);

            var enemy = GameObject.Find("Js").transform;
            float gap = Vector3.Distance(enemy.position, hero.position);
            Type("wait 240");
            // After 240 waits the distance must have shrunk by more than 3, for example from 10 to
            // below 7.
            Assert.True(Vector3.Distance(enemy.position, hero.position) < gap - 3f, "the enemy comes at the hero");

            Type("key Escape down", "key Escape up", "wait 30", "click Btn_Menu_8", "wait 30", "click Btn_MsgOK");
            Assert.True(RunUntilNet(() => Shows("进入游戏"), 60), "back at the title\n" + Errors);
            Type("click Btn_Quit");
            Assert.True(RunUntilNet(() => Application.quitRequested, 20), "choosing quit ends the program\n" + Errors);
        }

        /// <summary>With the intro movie turned off (ResolutionReset.txt), the title entered again still answers the keys.</summary>
        [Fact]
        public void Title_without_the_movie_entered_again_answers_the_keys()
        {
            string file = Application.streamingAssetsPath + "/ResolutionReset.txt";
            Directory.CreateDirectory(Application.streamingAssetsPath);
            // Writes an empty first line and DisplayMovie_false on the second line.
            File.WriteAllLines(file, new[] { "", "DisplayMovie_false" });
            try
            {
                SceneManager.LoadScene("_ui_firstScene");
                Assert.True(RunUntilNet(() => Shows("进入游戏") && Shows("确定"), 30), "the title and the opening panel\n" + Errors);
                Type("click Btn_ADv_0", "wait 30");
                // Loading the title a second time, after the panel was closed, is the case under
                // test: Return must still work on re-entry.
                SceneManager.LoadScene("_ui_firstScene");
                Type("wait 30", "key Return down", "key Return up", "wait 30");
                Assert.True(Shows("新游戏"), "Return opens the enter-game menu: " + string.Join(" / ", UnityEngine.UI.ScreenText.Lines()) + output);
            }
            finally
            {
                // In finally so the flag file never carries into later tests, even when an
                // assertion fails.
                File.Delete(file);
            }
        }
    }
}
