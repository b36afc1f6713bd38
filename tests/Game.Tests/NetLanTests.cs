using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// M19: LAN rooms are found by broadcast. The room's DiscoveryCtr broadcasts "private,mode,players,name";
    /// the LAN lobby (UI_LanLobby_msk), after "Find room", lists each sender once as a match button.
    /// </summary>
    public class NetLanTests : WorldTest
    {
        [Fact]
        public void FindRoomListsTheBroadcastRoomOnce()
        {
            DiscoveryCtr room = null, lobbyCtr = null;
            UI_LanLobby_msk lobby = null;
            WorldScene.Load("_GameClient_Start", () =>
            {
                var r = new GameObject("Room");
                r.AddComponent<Net_discovery>();
                room = r.AddComponent<DiscoveryCtr>();

                var loading = new GameObject("UI_Lan_Loading").AddComponent<UI_Lan_Loading>();
                WorldScene.Child<RectTransform>(loading.transform, "circle");
                var go = new GameObject("LanLobby");
                go.AddComponent<Net_discovery>();
                lobbyCtr = go.AddComponent<DiscoveryCtr>();
                lobby = go.AddComponent<UI_LanLobby_msk>();
                lobby.btnCreateGame = WorldScene.Child<Button>(go.transform, "btnCreateGame");
                lobby.btnFindRoom = WorldScene.Child<Button>(go.transform, "btnFindRoom");
                lobby.btnBack = WorldScene.Child<Button>(go.transform, "btnBack");
                lobby.tfScrollContent = WorldScene.Child<RectTransform>(go.transform, "Content");
                lobby.matchButtonPrefab = Resources.RegisterPrefab("ui/MatchButton", b =>
                {
                    b.AddComponent<Button>();
                    var m = b.AddComponent<MyMatchBtn>();
                    m.txtIndex = WorldScene.Child<Text>(b.transform, "txtIndex");
                    m.txtPing = WorldScene.Child<Text>(b.transform, "txtPing");
                    m.txtPlaying = WorldScene.Child<Text>(b.transform, "txtPlaying");
                    m.txtGameMode = WorldScene.Child<Text>(b.transform, "txtGameMode");
                    m.labelTop = WorldScene.Child<Text>(b.transform, "labelTop");
                    m.labelBottom = WorldScene.Child<Text>(b.transform, "labelBottom");
                    m.lockImage = WorldScene.Child<Image>(b.transform, "lock");
                });
            });
            try
            {
                NetMgr.isPrivateRoom = false;
                NetMgr.gameMode = 2;
                NetMgr.roomName = "LanRoom";
                UI_Room.playerCount = 1;
                room.StartAsServer();
                lobby.btnFindRoom.Click();
                Transform content = lobby.tfScrollContent;
                Assert.True(RunUntilNet(() => content.childCount > 0, 5), "the room is listed\n" + Errors);
                // Further broadcasts from the same sender keep one entry.
                RunUntilNet(() => false, 0.4);
                Assert.Equal(1, content.childCount);
                var btn = content.GetChild(0).GetComponent<MyMatchBtn>();
                Assert.Equal("LanRoom", btn.labelTop.text.TrimEnd((char)0));
                Assert.Equal("1/2", btn.labelBottom.text);
                Assert.Equal(UI_CreateGame.ArrGameMode[2], btn.txtGameMode.text);
                Assert.True(btn.GetComponent<Button>().interactable);
                Assert.False(btn.lockImage.gameObject.activeSelf);
            }
            finally
            {
                room.StopBroadcast();
                lobbyCtr.StopBroadcast();
            }
        }
    }
}
