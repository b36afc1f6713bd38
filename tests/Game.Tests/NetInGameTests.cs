using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MasterServerKit;
using ralretix;
using TencentMobileGaming;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Online play in the room and the game, two players on this machine: this test is
    /// the host, whose program runs the master and zone servers and the room's game server; the
    /// other player is the program itself in a process of its own, typed at as a player would.
    /// The brawl, a level against computer fighters, is placed in a test world.
    /// </summary>
    public class NetInGameTests : OnlineProgramTest
    {
        /// <summary>
        /// This player from the title (where it first types <paramref name="atTitle"/>) to the
        /// lobby, and the other player, started meanwhile, to its lobby too.
        /// </summary>
        void BothToLobby(params string[] atTitle)
        {
            other = new OtherPlayer(Path.Combine(dataRoot, "other"));
            other.Type("wait 2400", "click Btn_ADv_0", "click Btn_EnterGame", "click Btn_EnterGame_4", "wait 5", "click Btn_NetGameMenu_0");
            SceneManager.LoadScene("_ui_firstScene");
            Assert.True(RunUntilNet(() => Shows("进入游戏") && Shows("确定"), 30), "the title\n" + Errors);
            Type("click Btn_ADv_0", "wait 30");
            Type(atTitle);
            Type("click Btn_EnterGame", "wait 30", "click Btn_EnterGame_4", "wait 5", "click Btn_NetGameMenu_0");
            Assert.True(RunUntilNet(() => Scene == "_GameClient_Lobby" && Shows("创建房间")), "logged in, the lobby\n" + Screen);
            Assert.True(OtherShows("入侵游戏"), "the other player's lobby\n" + Screen);
        }

        /// <summary>This player makes the room MyRoom on the zone server, with the choices <paramref name="options"/> typed.</summary>
        void CreateRoom(params string[] options)
        {
            Type("wait 5", "click Btn_CreateRoom", "wait 2");
            Assert.True(RunUntilNet(() => GameObject.Find("DropdownServer").GetComponent<Dropdown>().options.Count == 2), "the zone server is listed\n" + Screen);
            Type("type InputRoomName MyRoom", "choose DropdownServer 1");
            Type(options);
            Type("click Btn_CreateOrJoin");
            Assert.True(RunUntilNet(() => Scene == "_GameClient_Room" && Shows("Player")), "the room\n" + Screen);
        }

        /// <summary>This player makes a room and the other joins it (the lobby's random join), then this one starts the game.</summary>
        void PlayTogether(params string[] atTitle)
        {
            BothToLobby(atTitle);
            CreateRoom();
            other.Type("click Btn_JoinRandomRoom");
            Assert.True(RunBoth(() => Shows("Other")), "the other player came into the room\n" + Screen);
            Type("click Btn_Start");
            Assert.True(RunBoth(() => Scene == "_GameClient_Game" && Network_forMirovio.Instance != null && Network_forMirovio.Instance.bAllClientSceneLoaded),
                "both in the game\n" + Screen);
        }

        /// <summary>
        /// A player who leaves the room before the start tells the master, which lists the room with
        /// one player fewer: it can be joined again. The host's DataForSync.OnNetworkDestroy runs
        /// without the leaver's hero copy, which the room doesn't have.
        /// </summary>
        [Fact]
        public void APlayerWhoLeavesTheRoomBeforeTheStart_FindsItOpenAgain()
        {
            BothToLobby();
            CreateRoom();
            other.Type("click Btn_JoinRandomRoom");
            Assert.True(RunBoth(() => Shows("Other")), "the other player came into the room\n" + Screen);
            other.Type("click Btn_RoomBack");
            Assert.True(OtherShows("1/2"), "the other's lobby lists the room with one player\n" + Screen);
            Assert.False(Shows("Other"));
            other.Type("click Btn_JoinRandomRoom");
            Assert.True(RunBoth(() => Shows("Other")), "the other player came back into the room\n" + Screen);
            NoExceptions();
        }

        /// <summary>
        /// The other player's kick or leave command naming the host reaches the room's server
        /// (here, on the other's sync object) and is refused; the host's own kick sends him out.
        /// </summary>
        [Fact]
        public void OnlyTheHostKicks_AndAPlayerCanSayOnlyHeHimselfLeft()
        {
            BothToLobby();
            CreateRoom();
            other.Type("click Btn_JoinRandomRoom");
            Assert.True(RunBoth(() => Shows("Other")), "the other player came into the room\n" + Screen);
            var others = UnityEngine.Object.FindObjectsOfType<DataForSync>().First(d => !d.isLocalPlayer);
            string host = MyClientApi.Instance.gameClient.username;
            others.Cmd_KickByHost(host);
            others.Cmd_OnClientDisconnected(host);
            Assert.False(RunBoth(() => Scene != "_GameClient_Room" || !UnityEngine.Object.FindObjectOfType<MyGameServer>().players.Exists(p => p.name == host), 2), "the host stays in his room\n" + Screen);
            Type("click Btn_Kick1");
            Assert.True(OtherShows("入侵游戏"), "the kicked player is back in his lobby\n" + Screen);
            NoExceptions();
        }

        [Fact]
        public void ALineTypedInTheRoomChat_ShowsInTheOtherPlayersChat()
        {
            BothToLobby();
            CreateRoom();
            other.Type("click Btn_JoinRandomRoom");
            Assert.True(RunBoth(() => Shows("Other")), "the other player came into the room\n" + Screen);
            other.Type("type InputChat hello", "click Btn_ChatSend");
            Assert.True(RunBoth(() => Shows("Other: hello")), "the line in this player's chat\n" + Screen);
            NoExceptions();
        }

        [Fact]
        public void TheOtherPlayersHeroCopy_RunsWhereAndAsThePlayerRuns()
        {
            PlayTogether();
            var copy = NetMgr.Instance.goOther0;
            Assert.True(copy.activeInHierarchy, "the other player's hero copy shows\n" + Screen);
            Assert.Equal("76561190000000002,Other", copy.GetComponentInChildren<TextMesh>().text);

            other.Type("key W down");
            Assert.True(RunBoth(() => copy.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.run && copy.transform.position.z > 1f),
                "the copy runs forward\n" + Screen);
            other.Type("key W up");
            Assert.True(RunBoth(() => copy.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.idle), "the copy stops\n" + Screen);
            // Where the player stopped, as the other program prints it, is where the copy stands.
            other.Mark();
            other.Type("wait 10", "where fj");
            Assert.True(RunBoth(() => other.Printed().Contains(" fj at ")), Screen);
            string at = Regex.Match(other.Printed(), @" fj at (\([^)]*\))").Groups[1].Value;
            Assert.True(RunBoth(() => Format(copy.transform.position) == at), "the copy at " + at + ", not " + Format(copy.transform.position));
            NoExceptions();
        }

        /// <summary>On landing no clip plays for a moment: the hero's sync (DataForSync) goes on without one.</summary>
        [Fact]
        public void AJumpInOnlinePlay_LandsWithoutAnError()
        {
            PlayTogether();
            var hero = NetMgr.Instance.goPlayer.GetComponent<PersonAnimation_nan1>();
            Type("key Space down", "key Space up");
            Assert.True(RunBoth(() => hero.state == PersonAnimation_nan1.Hero_State.jumpluodi), "the hero lands\n" + Screen);
            Assert.True(RunBoth(() => hero.state == PersonAnimation_nan1.Hero_State.idle), "and stands\n" + Screen);
            NoExceptions();
        }

        [Fact]
        public void AnInvaderJoinsTheGameInPlayAndAppears()
        {
            BothToLobby();
            CreateRoom("click ToggleAllowInvade");
            Type("click Btn_Start");
            Assert.True(RunUntilNet(() => Scene == "_GameClient_Game" && Network_forMirovio.Instance != null && Network_forMirovio.Instance.bAllClientSceneLoaded), "alone in the game\n" + Screen);
            // No invader yet: after two seconds the game lets one in.
            var invader = NetMgr.Instance.goOtherInvader;
            Assert.False(invader.activeSelf);
            Assert.True(RunUntilNet(() => MasterServer.Rooms[0].isInGame && MasterServer.Rooms[0].allowEnter), "the game in play is open to an invader\n" + Screen);

            other.Type("click Btn_InvadeRandomRoom");
            Assert.True(RunBoth(() => invader.activeSelf && invader.GetComponentInChildren<TextMesh>().text == "76561190000000002,Other", 15), "the invader appears\n" + Screen);
            Assert.True(NetMgr.Instance.arrOther.Take(3).All(o => !o.activeSelf), "as the invader, not as a fellow player");
            Assert.True(RunBoth(() => !MasterServer.Rooms[0].allowEnter && MasterServer.Rooms[0].numPlayers == 2), "the game is closed to more invaders");
            // The invader plays as the stick figure, and stands where the copy stands.
            other.Mark();
            other.Type("wait 10", "where huochairen", "where fj");
            Assert.True(RunBoth(() => other.Printed().Contains(" fj at ")), Screen);
            Assert.Contains("  huochairen at ", other.Printed());
            string at = Regex.Match(other.Printed(), @" fj at (\([^)]*\))").Groups[1].Value;
            Assert.True(RunBoth(() => Format(invader.transform.position) == at), "the invader at " + at + ", not " + Format(invader.transform.position));
            NoExceptions();
        }

        [Fact]
        public void VoiceChatEntersItsRoomWithTheSettingsAndLeavesWhenTheGameEnds()
        {
            // The voice settings at the title: the next voice, the microphone off.
            PlayTogether("click Btn_Setting", "click Btn_Setting_2", "click Btn_VoiceNext", "click Toggle_Mic", "click Btn_ChatSave", "click Btn_Setting_5");
            var gme = ITMGContext.GetInstance();
            Assert.True(RunBoth(() => gme.IsRoomEntered()), "voice chat enters its room\n" + Screen);
            Assert.Equal(NetMgr.roomIp + "_" + NetMgr.roomPort, gme.RoomId);
            var chat = AVChatViewController.Instance;
            Assert.True(RunBoth(() => gme.GetAudioEffectCtrl().VoiceType == 1), "the chosen voice\n" + Screen);
            Assert.False(chat.micToggle.isOn);
            Assert.True(chat.speakerToggle.isOn);
            Assert.Equal(118f / 200f, chat.micVolScrollBar.value, 3);

            Type("click Btn_NetGameBack");
            Assert.True(RunBoth(() => Scene == "_GameClient_Lobby" && !gme.IsRoomEntered()), "back in the lobby, out of the voice room\n" + Screen);
            NoExceptions();
        }

        /// <summary>
        /// The brawl (zhulinroubo_luoji, the bamboo-forest level sence_zhulindaroubo): the hero
        /// and two fighters (Fj_renji, their AI off: the brawl reads their kills and crowns), the
        /// crown over the hero, the round's chest, shop, monster groups and bosses, the altar, the
        /// tree at the end. The leader wears the crown; the round runs down its 1200 ticks of
        /// 0.58 s; then the fighters go and the hero's kills against the best give his rating.
        /// </summary>
        [Fact]
        public void TheBrawlCrownsTheLeaderAndRatesTheHeroWhenTheRoundEnds()
        {
            zhulinroubo_luoji brawl = null;
            GameObject[] bots = null;
            WorldScene.Load("sence_zhulindaroubo", () =>
            {
                WorldScene.Basics();
                var fj = WorldScene.Hero(Vector3.zero);
                brawl = new GameObject("zhulinroubo_luoji").AddComponent<zhulinroubo_luoji>();
                brawl.fj = fj;
                brawl.skin = ScriptableObject.CreateInstance<GUISkin>();
                brawl.huangguan_zhujue = Off("huangguan_zhujue", fj.transform);
                bots = new GameObject[2];
                for (int i = 0; i < bots.Length; i++)
                {
                    bots[i] = new GameObject("fj_renji" + i);
                    var bot = bots[i].AddComponent<Fj_renji>();
                    bot.enabled = false;
                    bot.huangguan = Off("huangguan", bots[i].transform);
                }
                brawl.fj_renji = bots;
                brawl.taldenix = new[] { new GameObject("taldenix") };
                brawl.gou = new[] { new GameObject("gou") };
                brawl.damoyao = new[] { Off("damoyao", null) };
                brawl.tufu = Off("tufu", null);
                brawl.shixue1 = Off("shixue1", null);
                brawl.shixue2 = Off("shixue2", null);
                brawl.baoxiang1 = Off("baoxiang1", null);
                brawl.shangdian = Off("shangdian", null);
                brawl.shuaguai = Off("shuaguai", null);
                brawl.lishu = Off("lishu", null);
                brawl.jitan = new GameObject("jitan");
            });
            Assert.Equal(1200, zhulinroubo_luoji.daojishi_zhulin);
            Assert.Equal(1, zhuangtai.hard);

            // The kill counts FjHit.die raises for the killer it reads (die_target), set here:
            // a fighter leads and wears the crown; then the hero leads, and the crown is his.
            bots[1].GetComponent<Fj_renji>().zhanji = 3;
            PlayerLoop.Frame();
            Assert.Equal(3, zhulinroubo_luoji.shouweizhanji);
            Assert.True(bots[1].GetComponent<Fj_renji>().huangguan.activeSelf && !brawl.huangguan_zhujue.activeSelf);
            zhuangtai.zhulin_zhanji = 4;
            PlayerLoop.Frame();
            Assert.Equal(4, zhulinroubo_luoji.shouweizhanji);
            Assert.True(brawl.huangguan_zhujue.activeSelf && !bots[1].GetComponent<Fj_renji>().huangguan.activeSelf);

            // The round runs down (frames of 0.29 s): the chest, the shop, the bosses on time; then the end.
            PlayerLoop.frameStep = 0.29f;
            Assert.True(RunUntil(() => zhulinroubo_luoji.daojishi_zhulin < 500, 3000), "the round runs\n" + Errors);
            PlayerLoop.Frame();
            Assert.True(brawl.baoxiang1.activeSelf && brawl.shangdian.activeSelf && brawl.tufu.activeSelf && brawl.shixue1.activeSelf);
            Assert.False(brawl.gou[0]);
            Assert.Equal(4, zhuangtai.hard);
            Assert.True(RunUntil(() => zhulinroubo_luoji.daojishi_zhulin <= 0, 3000), "the round ends\n" + Errors);
            PlayerLoop.Frame();
            Assert.True(bots.All(b => !b) && brawl.lishu.activeSelf && !brawl.shixue1.activeSelf && !brawl.jitan);
            var screen = ScreenText.Lines();
            Assert.Contains("你的击杀数：4", screen);
            Assert.Contains("首位战绩：4", screen);
            Assert.Contains("评价：完美", screen);
            Assert.True(!Errors.Contains("Exception"), Errors);
        }

        static GameObject Off(string name, Transform parent)
        {
            var go = new GameObject(name);
            if (parent != null) go.transform.SetParent(parent, false);
            go.SetActive(false);
            return go;
        }

        static string Format(Vector3 v)
            => string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", v.x, v.y, v.z);
    }
}
