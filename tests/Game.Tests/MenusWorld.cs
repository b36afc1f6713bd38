using System;
using System.Linq;
using System.Reflection;
using ralretix;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The menus' world: the title scene's start-up as UI_FirstScene does it (Steam client, the
    /// user id on the save keys, DataMgr.Init loading the tables), with the global managers a
    /// menu calls (message box, shared assets, sounds).
    /// </summary>
    public abstract class MenusWorld : TestWorld
    {
        /// <summary>The game's Steam app id (its store page, UI_ADv).</summary>
        protected const uint AppId = Start.Program.SteamAppId;

        protected Facepunch.Steamworks.Client steam;
        protected MsgBox msgBox;

        /// <summary>
        /// Builds scene <paramref name="sceneName"/> (the managers, then <paramref name="build"/>)
        /// and runs the start-up up to DataMgr.Init; the scene's scripts wake after the build.
        /// </summary>
        protected void StartGame(string sceneName = "_ui_firstScene", Action build = null)
        {
            DropGameMemory();
            steam = new Facepunch.Steamworks.Client(AppId);
            // UI_FirstScene sets the user id once a run; the keys keep it (ConstData.SetUserId).
            if (ConstData.UserID == 0)
            {
                ConstData.SetUserId(steam.SteamId);
            }

            SceneManager.RegisterScene(sceneName, () =>
            {
                new GameObject("DataMgr").AddComponent<DataMgr>();
                var ui = new GameObject("UI_Global");
                var sound = new GameObject("SoundMgr");
                sound.AddComponent<AudioSource>();
                sound.AddComponent<SoundMgr>();
                msgBox = Start.Scenes.MessageBox(ui.transform);
                msgBox.gameObject.SetActive(true);
                if (build != null)
                {
                    build();
                }
            });
            SceneManager.LoadScene(sceneName);
            PlayerLoop.Frame();
            // The box wakes with the scene (before the menus that open it), then hides; the menus'
            // shared navigation stack starts empty, as in a new process.
            msgBox.gameObject.SetActive(false);
            msgBox.InitStack_forRoot();
            DataMgr.Instance.Init();
        }

        /// <summary>
        /// The title's start-up (the Steam user, DataMgr with the tables, the sound manager), then
        /// the start's level, whose UI root loads the start's _ui_all; the message box is that
        /// scene's.
        /// </summary>
        protected void StartLevel()
        {
            GameStatics.Restore();
            Start.Scenes.RegisterAll();
            StartGame();
            SceneManager.RegisterScene("sence_chengzhen1", Start.Scenes.WorldLevel);
            SceneManager.LoadScene("sence_chengzhen1");
            Assert.True(RunUntil(() => GameMgr.Instance != null, 10), "the in-game UI scene loads");
            msgBox = MsgBoxMgr.Instance.msgBox;
        }

        /// <summary>
        /// Quits and starts the program again on the same saves: the world and the game's static
        /// memory go, the files stay.
        /// </summary>
        protected void Restart(string sceneName = "_ui_firstScene", Action build = null)
        {
            PlayerLoop.Reset();
            StartGame(sceneName, build);
        }

        /// <summary>What a new process starts without: the tables' in-memory copies the game keeps across Init.</summary>
        static void DropGameMemory()
        {
            Item.listItemsOwned = null;
            typeof(Achievement).GetField("dicReachCurrent", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            UI_Shop_BuyEquip.ClearData();
            UI_Shop_BuyRuneBook.ClearData();
            UI_EnterGameMenu.isNewGame = false;
            zhuangtai.cjname = "";
            NetMgr.isNetGame = false;
            MyPlayerActions.OnChange = null;
        }

        /// <summary>A key press as a player makes it: down one frame, then up.</summary>
        protected static void Press(KeyCode key, int framesAfter = 1)
        {
            Input.SetKey(key, true);
            PlayerLoop.Frame();
            Input.SetKey(key, false);
            PlayerLoop.Frames(framesAfter);
        }

        /// <summary>
        /// Answers the open message box with its button (1 OK, 2 cancel), as a click on it does,
        /// and runs two frames.
        /// </summary>
        protected void Answer(int button)
        {
            Assert.True(msgBox.gameObject.activeSelf, "no message box open");
            msgBox.BtnClick(button);
            PlayerLoop.Frames(2);
        }

        /// <summary>
        /// A list panel (UI_Standard): scroll view (viewport, content, cells root), selection
        /// background and the cell prefab, whose root is an Image and a Button; the panel's own
        /// fields are set by <paramref name="fields"/>. Inactive until opened.
        /// </summary>
        protected static T ListPanel<T, TData>(string name, Action<GameObject> cell, Action<T> fields = null) where T : UI_Standard<TData>
        {
            var root = new GameObject(name);
            var panel = root.AddComponent<T>();
            var scroll = Child<ScrollRect>(root, "scroll");
            var viewport = Child<Image>(scroll.gameObject, "viewport");
            var content = Child<Image>(viewport.gameObject, "content");
            panel.rtCellsRoot = Child<Image>(content.gameObject, "cells").rectTransform;
            panel.scrollRect = scroll;
            panel.rtSelectedBg = Child<Image>(root, "selectedBg").rectTransform;
            panel.prefabCell = Resources.RegisterPrefab("tests/" + name + "_cell", go =>
            {
                go.AddComponent<Image>();
                go.AddComponent<Button>();
                cell(go);
            });
            if (fields != null)
            {
                fields(panel);
            }
            root.SetActive(false);
            return panel;
        }

        protected static T Child<T>(GameObject parent, string name) where T : Component
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent.transform);
            return go.AddComponent<T>();
        }

        /// <summary>The log lines of exceptions the scripts threw inside the frame loop (none expected).</summary>
        protected string[] Exceptions()
        {
            return log.ToString().Split('\n').Where(l => l.StartsWith("Exception: ")).ToArray();
        }

        /// <summary>Whether the log holds the error Unity gives a scene that isn't in the build (the start builds no level but the prologue).</summary>
        protected bool LoggedMissingScene(string name)
        {
            return log.ToString().Contains("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
        }

        protected static int Money
        {
            get { return Item.GetItemCount(10001); }
        }
    }
}
