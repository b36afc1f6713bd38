using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Linq;
using System.Reflection;
using MasterServerKit;
using ralretix;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The program's start as the online tests run it: the master and zone servers on a free port
    /// (MSK_MASTER_PORT), the cloud-save server, the scenes registered, the Steam client, and the
    /// commands typed at it; and, when a test starts it, the other player's program.
    /// </summary>
    public abstract class OnlineProgramTest : WorldTest
    {
        protected readonly StringWriter output = new StringWriter();
        protected readonly Start.Commands commands;
        /// <summary>The other player's program, when a test starts one.</summary>
        protected OtherPlayer other;
        readonly string oldPort = Environment.GetEnvironmentVariable("MSK_MASTER_PORT");

        protected OnlineProgramTest()
        {
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Environment.SetEnvironmentVariable("MSK_MASTER_PORT", port.ToString());
            Start.Scenes.RegisterAll();
            CloudSave.CloudSaveServer.Start(GameStatics.CloudPort);
            Assert.True(Start.OnlineServers.Start(), "the master server listens");
            new Facepunch.Steamworks.Client(Start.Program.SteamAppId);
            commands = new Start.Commands(output, false);
        }

        public override void Dispose()
        {
            if (other != null) other.Dispose();
            Start.OnlineServers.Stop();
            CloudSave.CloudSaveServer.Stop();
            Environment.SetEnvironmentVariable("MSK_MASTER_PORT", oldPort);
            base.Dispose();
        }

        protected static bool Shows(string text) => ScreenText.Lines().Contains(text);
        protected static string Scene => SceneManager.GetActiveScene().name;

        protected void Type(params string[] lines)
        {
            foreach (var line in lines) commands.Run(line);
        }

        protected string Screen => string.Join(" / ", ScreenText.Lines()) + "\n" + output + log + Errors + (other != null ? "\nthe other player:\n" + other.Tail() : "");

        /// <summary>Runs frames here, and one there for each, until the condition holds.</summary>
        protected bool RunBoth(Func<bool> condition, double seconds = 10)
            => RunUntilNet(() => { other.Type("wait 1"); return condition(); }, seconds);

        /// <summary>Until the other player's screen shows the text (asked anew each frame; its program may take a while to start).</summary>
        protected bool OtherShows(string text)
        {
            other.Mark();
            return RunBoth(() => { other.Type("screen"); return other.Printed().Contains("  | " + text + "\n"); }, 30);
        }

        /// <summary>Neither program logged an exception.</summary>
        protected void NoExceptions()
        {
            Assert.True(!Errors.Contains("Exception"), Errors);
            Assert.True(!other.Tail(int.MaxValue).Contains("Exception"), other.Tail());
        }

        /// <summary>
        /// The other player: the program (start/) in a process of its own, with its own run folder
        /// and Steam user, on this test's master server (its own cannot take the port); what it
        /// prints is kept.
        /// </summary>
        protected sealed class OtherPlayer : IDisposable
        {
            readonly Process process;
            readonly StringBuilder printed = new StringBuilder();
            int mark;

            public OtherPlayer(string dataRoot)
            {
                var info = new ProcessStartInfo("dotnet")
                {
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    StandardOutputEncoding = Encoding.UTF8,
                    UseShellExecute = false
                };
                info.ArgumentList.Add(typeof(Start.Commands).Assembly.Location);
                info.ArgumentList.Add("--fast");
                info.ArgumentList.Add("--data");
                info.ArgumentList.Add(dataRoot);
                info.Environment["GAME_STEAM_ID"] = "76561190000000002";
                info.Environment["GAME_STEAM_NAME"] = "Other";
                process = Process.Start(info);
                process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (printed) printed.Append(e.Data).Append('\n'); };
                process.BeginOutputReadLine();
            }

            public void Type(params string[] lines)
            {
                foreach (var line in lines) process.StandardInput.WriteLine(line);
                process.StandardInput.Flush();
            }

            /// <summary>What it printed since the last <see cref="Mark"/>.</summary>
            public string Printed()
            {
                lock (printed) return printed.ToString(mark, printed.Length - mark);
            }

            /// <summary>Its last lines but waits (for failure messages).</summary>
            public string Tail(int count = 60)
            {
                string[] lines;
                lock (printed) lines = printed.ToString().Split('\n').Where(l => l != "> wait 1").ToArray();
                return string.Join("\n", lines.Skip(Math.Max(0, lines.Length - count)));
            }

            public void Mark()
            {
                lock (printed) mark = printed.Length;
            }

            public void Dispose()
            {
                try
                {
                    Type("quit");
                    if (!process.WaitForExit(5000)) process.Kill();
                }
                catch (Exception) { }
                process.Dispose();
            }
        }
    }

    /// <summary>
    /// Online play from the program's start: the master and zone servers it starts on this
    /// machine, the online scenes it builds, and the commands typed at it — from the title to a
    /// room's game, where the host's hero state and a door it opens go to the room's server and
    /// come back through the sync objects.
    /// </summary>
    public class StartOnlineTests : OnlineProgramTest
    {
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        /// <summary>The lobby's create-room window, once it lists the zone server (after its ping).</summary>
        void OpenCreateRoom()
        {
            Type("wait 5", "click Btn_CreateRoom", "wait 2");
            Assert.True(RunUntilNet(() => GameObject.Find("DropdownServer").GetComponent<Dropdown>().options.Count == 2), "the zone server is listed\n" + Screen);
        }

        /// <summary>From the title: online, log in (the name box holds "steamId,name"), the lobby.</summary>
        void ToLobby()
        {
            SceneManager.LoadScene("_ui_firstScene");
            Assert.True(RunUntilNet(() => Shows("进入游戏") && Shows("确定"), 30), "the title\n" + Errors);
            Type("click Btn_ADv_0", "wait 30", "click Btn_EnterGame", "wait 30");
            Assert.True(Shows("联机"), "the enter-game menu has online: " + Screen);
            Type("click Btn_EnterGame_4", "wait 5");
            Assert.Equal("_GameClient_Start", Scene);
            Assert.Equal(Facepunch.Steamworks.Client.DefaultSteamId + ",Player", GameObject.Find("InputName").GetComponent<InputField>().text);
            Type("click Btn_NetGameMenu_0");
            Assert.True(RunUntilNet(() => Scene == "_GameClient_Lobby" && Shows("创建房间")), "logged in, the lobby\n" + Screen);
            Assert.Equal(Facepunch.Steamworks.Client.DefaultSteamId + ",Player", MyClientApi.Instance.masterServerClient.username);
        }

        [Fact]
        public void Title_online_login_create_room_start_game_hero_state_and_door_come_back()
        {
            ToLobby();
            OpenCreateRoom();
            Type("type InputRoomName MyRoom", "choose DropdownServer 1", "click Btn_CreateOrJoin");
            Assert.True(RunUntilNet(() => Scene == "_GameClient_Room" && Shows("Player")), "the room lists its player\n" + Screen);
            Assert.True(Shows("房间名：MyRoom") && Shows("开始") && !Shows("踢出"), "the host may start, no one to kick: " + Screen);
            Assert.True(NetMgr.isHost);
            Assert.True(RunUntilNet(() => MasterServer.Rooms.Length == 1 && MasterServer.Rooms[0].numPlayers == 1), "the lobby would list the room with its player");
            Assert.Equal(1, MasterServer.Rooms[0].gameMode);

            Type("click Btn_Start");
            Assert.True(RunUntilNet(() => Scene == "_GameClient_Game" && Network_forMirovio.Instance != null && Network_forMirovio.Instance.bAllClientSceneLoaded),
                "the protect-Li game, every client loaded\n" + Screen);
            Assert.False(GameObject.Find("kaichang_kongqiqiang"), "all loaded: the opening air wall goes");
            Assert.True(MasterServer.Rooms[0].isInGame);
            Assert.Empty(WindowManager.Instance.openWindows);

            // The hero's state goes to the server (Cmd_CommitHeroStates) and comes back in the sync list.
            var me = NetMgr.Instance.dataForSyncPlayer;
            Assert.True(me.isLocalPlayer && me.go_self == GameObject.Find("fj"));
            var heroes = Field<Sync_HeroState>(me, "sync_HeroState");
            Assert.True(RunUntilNet(() => heroes.Count == 1 && heroes.GetItem(0).state == (int)PersonAnimation_nan1.Hero_State.idle), "the idle hero's state\n" + Errors);

            // Pushing the door: the push state comes back, and so does the opening (Rpc_OpenDoor → tuimen.net_open).
            var door = GameObject.Find("tuimen").GetComponent<tuimen>();
            Type("key E down", "key E up");
            Assert.True(RunUntilNet(() => heroes.GetItem(0).state == (int)PersonAnimation_nan1.Hero_State.hit && heroes.GetItem(0).hit == (int)PersonHit_nan1.Hero_Hit.tuimen),
                "the push came back through the sync list\n" + Errors);
            Assert.True(RunUntilNet(() => door.net_open), "the door opening came back\n" + Errors);
            Assert.True(DataInServer.Instance.arrItemIsOpened[0]);
            Assert.True(!Errors.Contains("Exception"), Errors);
        }

        static string Alert => string.Join(" / ", WindowManager.Instance.openWindows.Where(w => w.name == AlertDialog.WindowName).Select(w => w.text));

        [Fact]
        public void A_new_room_needs_a_name_and_a_server()
        {
            ToLobby();
            OpenCreateRoom();
            Type("click Btn_CreateOrJoin");
            Assert.Equal("请输入房间名", Alert);
            Type("click Btn_AlertOK");
            Type("type InputRoomName MyRoom", "click Btn_CreateOrJoin");
            Assert.Equal("请先选择服务器", Alert);
            Type("click Btn_AlertOK");
            Type("type InputRoomName 一二三四五六七八九十一", "choose DropdownServer 1", "click Btn_CreateOrJoin");
            Assert.Equal("输入的内容太长", Alert);
            PlayerLoop.Frames(30);
            Assert.Equal("_GameClient_Lobby", Scene);
            Assert.Empty(MasterServer.Rooms);
        }

        [Fact]
        public void Without_the_master_server_online_play_says_it_cannot_connect()
        {
            Start.OnlineServers.Stop();
            SceneManager.LoadScene("_ui_firstScene");
            Assert.True(RunUntilNet(() => Shows("确定"), 30), "the title\n" + Errors);
            Type("click Btn_ADv_0", "wait 30", "click Btn_EnterGame", "wait 30", "click Btn_EnterGame_4", "wait 5", "click Btn_NetGameMenu_0");
            Assert.True(RunUntilNet(() => Alert.Length > 0), "an alert\n" + Screen);
            Assert.Equal("连接服务器失败", Alert);
            Assert.False(WindowManager.Instance.IsOpen(LoadingDialog.WindowName));
            Assert.False(UI_StartNet.bConnectWithMasterServer);
            Assert.Equal("_GameClient_Start", Scene);
            Assert.True(!Errors.Contains("Exception"), Errors);
        }
    }
}
