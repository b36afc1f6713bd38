using System.IO;
using System.Text.RegularExpressions;
using MasterServerKit;
using ralretix;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// LAN play from the program, two players on this machine: this test makes a LAN room
    /// (the LAN panel's Create room: the master and zone servers, then the lobby's LAN branch
    /// makes the room, whose DiscoveryCtr broadcasts it); the other player's program finds it
    /// (Find room lists each sender once, named by its address), joins, and both play.
    /// </summary>
    public class NetLanTests : OnlineProgramTest
    {
        /// <summary>This player makes LanRoom; the other player's program hears it (Find room): the room's button name, the address it came from.</summary>
        string LanRoomTheOtherHears()
        {
            other = new OtherPlayer(Path.Combine(dataRoot, "other"));
            other.Type("wait 2400", "click Btn_ADv_0", "click Btn_EnterGame", "click Btn_EnterGame_4", "wait 5", "click Btn_NetGameMenu_1", "click Btn_FindLanRoom");
            UnityEngine.SceneManagement.SceneManager.LoadScene("_ui_firstScene");
            Assert.True(RunUntilNet(() => Shows("进入游戏") && Shows("确定"), 30), "the title\n" + Errors);
            Type("click Btn_ADv_0", "wait 30", "click Btn_EnterGame", "wait 30", "click Btn_EnterGame_4", "wait 5", "click Btn_NetGameMenu_1");
            Assert.True(Shows("查找房间"), "the LAN panel\n" + Screen);
            Type("click Btn_CreateLanRoom");
            Assert.True(RunUntilNet(() => Scene == "_GameClient_Lobby" && UI_CreateGame.listIp.Count == 1, 15), "logged in, the create window lists the LAN server\n" + Screen);
            Type("type InputRoomName LanRoom", "click Btn_CreateOrJoin");
            Assert.True(RunUntilNet(() => Scene == "_GameClient_Room" && Shows("Player")), "the room\n" + Screen);

            // The other hears the broadcasts: the room once, named by the address it came from.
            Assert.True(OtherShows("1/2"), "the other lists the room\n" + Screen);
            other.Mark();
            Assert.True(RunBoth(() => other.Printed().Split("::ffff:").Length > 3), "more broadcasts\n" + Screen);
            other.Mark();
            other.Type("screen");
            Assert.True(RunBoth(() => other.Printed().Contains("> screen\n") && other.Printed().Contains("ms\n")), Screen);
            Assert.Single(Regex.Matches(other.Printed(), @"  \| 1/2\n"));
            return Regex.Match(other.Tail(int.MaxValue), @"::ffff:([0-9.]+)False,1,1,LanRoom").Groups[1].Value;
        }

        [Fact]
        public void TheOtherFindsTheLanRoomByBroadcast_JoinsIt_AndBothPlay()
        {
            string from = LanRoomTheOtherHears();
            other.Type("click " + from);
            Assert.True(RunBoth(() => Shows("Other")), "the other came into the room\n" + Screen);

            Type("click Btn_Start");
            Assert.True(RunBoth(() => Scene == "_GameClient_Game" && Network_forMirovio.Instance != null && Network_forMirovio.Instance.bAllClientSceneLoaded),
                "both in the game\n" + Screen);
            var copy = NetMgr.Instance.goOther0;
            Assert.True(copy.activeInHierarchy, "the other player's hero\n" + Screen);
            Assert.Equal("76561190000000002,Other", copy.GetComponentInChildren<TextMesh>().text);
            NoExceptions();
        }

        /// <summary>
        /// A LAN join that fails (the room started before the other clicked it: no room open to
        /// join) alerts; the alert's OK closes it and runs what the failed LAN join left it,
        /// the lobby's Back to the online start.
        /// </summary>
        [Fact]
        public void AFailedLanJoinAlerts_AndTheAlertsOK_TakesTheOtherBackToTheStart()
        {
            string from = LanRoomTheOtherHears();
            Type("click Btn_Start");
            Assert.True(RunBoth(() => Scene == "_GameClient_Game" && MasterServer.Rooms[0].isInGame), "the room started\n" + Screen);
            other.Mark();
            other.Type("click " + from);
            Assert.True(RunBoth(() => { other.Type("screen"); return other.Printed().Contains("  [ERROR] 没有可以加入的房间\n"); }, 30), "the other's alert\n" + Screen);
            other.Type("click Btn_AlertOK");
            Assert.True(OtherShows("查找房间"), "the other is back at the online start's LAN panel\n" + Screen);
            NoExceptions();
        }
    }
}
