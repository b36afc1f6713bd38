/*
 * Each test starts a master server on a free loopback port and a zone server registered with it,
 * then builds the online scene, whose build callback reads the shared port field and stores the
 * door. LogIn and every later step pump frames with RunUntilNet until a callback flag is set. The
 * first test joins a room as host and checks that a hero state and a door opening make the round
 * trip; it then stops the client so the room closes. The second test drives the error callbacks,
 * then tears the world down and connects with nothing listening.
 */
using System.Reflection;
using MasterServerKit;
using ralretix;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Online play through the game's client (MyClientApi, MyMatchBtn, NetMgr, DataForSync,
    /// Network_forMirovio) against the Master Server Kit stand-in on this machine: log in, create a
    /// room, enter its game server, and see a hero state and a door opening go to the server and
    /// come back through the sync lists and RPCs.
    /// </summary>
    public class NetLobbyTests : WorldTest
    {
        /// <summary>
        /// Set by Scene's build callback; it sits at index 1 of NetMgr's arrItems, which is why the
        /// server's opened flags are checked at [1] true and [0] false.
        /// </summary>
        GameObject door;
        /// <summary>
        /// Must be assigned before Scene() runs, because the build callback copies it into the
        /// client API's masterServerPort.
        /// </summary>
        int port;

        /// <summary>The online scene: the player's DataForSync prefab, NetworkManager, the client API, NetMgr with its door list, Network_forMirovio.</summary>
        void Scene()
        {
            WorldScene.Load("_GameClient_Start", () =>
            {
                var player = new GameObject("DataForSync_player");
                // The player and enemy objects serve as prefabs, so DontDestroyOnLoad keeps them
                // alive across the later scene changes.
                player.AddComponent<DataForSync>().isPlayerOrEnemy = true;
                Object.DontDestroyOnLoad(player);
                var enemy = new GameObject("DataForSync_enemy");
                enemy.AddComponent<DataForSync>().isPlayerOrEnemy = false;
                Object.DontDestroyOnLoad(enemy);
                var nm = new GameObject("NetworkManager").AddComponent<NetworkManager>();
                nm.playerPrefab = player;
                // The enemy is registered as a spawnable prefab so clients can spawn what the
                // server's DataInServer makes from the same object.
                nm.spawnPrefabs.Add(enemy);
                var api = new GameObject("MyClientApi").AddComponent<MyClientApi>();
                api.masterServerPort = port;
                api.useNetworkManager = true;
                door = new GameObject("tuimen");
                door.AddComponent<tuimen>().enabled = false;
                var mgr = new GameObject("NetMgr").AddComponent<NetMgr>();
                mgr.goPlayer = new GameObject("fj");
                mgr.arrItems = new[] { new GameObject("chest"), door };
                new GameObject("Network_forMirovio").AddComponent<Network_forMirovio>();
                // The zone server calls this to build each room's game server, so the server side
                // shares the enemy prefab with the client.
                ZoneServer.buildGameServer = () =>
                {
                    var go = new GameObject("GameServer");
                    go.AddComponent<MyGameServer>();
                    go.AddComponent<DataInServer>().dataForSync_enemyPrefab = enemy;
                    return go;
                };
            });
        }

        static int FreePort()
        {
            // Port 0 makes the OS choose a free port; the listener is stopped right away so the
            // master server can bind it.
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int p = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return p;
        }

        bool LogIn(string user)
        {
            bool connected = false, logged = false;
            // The failure callback is ignored; a failed connect shows up as RunUntilNet returning
            // false.
            MyClientApi.Instance.ConnectToMasterServer(() => connected = true, () => { });
            if (!RunUntilNet(() => connected)) return false;
            MyClientApi.Instance.Login(user, () => logged = true, e => { });
            return RunUntilNet(() => logged);
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a wrong field name throws here rather than
        /// yielding a default value.
        /// </summary>
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        [Fact]
        public void CreateRoomEnterAndSyncHeroStateAndDoor()
        {
            port = FreePort();
            Assert.True(MasterServer.Start(port));
            ZoneServer.Start("127.0.0.1", "HHHT1", "127.0.0.1", port);
            Scene();
            Assert.True(LogIn("1,host"), "logged in\n" + Errors);
            Assert.Equal("1,host", MyClientApi.Instance.masterServerClient.username);

            string joined = null;
            // The asserts below show how this request is parsed: "MyRoom 1" means the room name
            // MyRoom and mode 1. The success callback then connects to the game server at the
            // address it is given.
            MyClientApi.Instance.JoinGameRoom("1,host", -1, null, "127.0.0.1 1 1 MyRoom", false,
                (ip, p, name, mode, invade) => { joined = name + " " + mode; MyMatchBtn.JoinGameServer(ip, p); },
                e => joined = "error " + e);
            Assert.True(RunUntilNet(() => joined != null), "room answer");
            Assert.Equal("MyRoom 1", joined);
            // The join has finished once the local player's sync object has spawned and this
            // client is host.
            Assert.True(RunUntilNet(() => NetMgr.Instance.dataForSyncPlayer != null && NetMgr.isHost), "entered the room's game server as host\n" + Errors);
            var me = NetMgr.Instance.dataForSyncPlayer;
            Assert.True(me.isLocalPlayer);
            Assert.True(RunUntilNet(() => MasterServer.Rooms.Length == 1 && MasterServer.Rooms[0].numPlayers == 1), "the lobby lists the room with one player");

            // The player's object also commits its own state each physics step, so the state sent here is
            // caught as it comes back through the list's change callback.
            var heroes = Field<Sync_HeroState>(me, "sync_HeroState");
            var back = new System.Collections.Generic.List<HeroState>();
            var game = heroes.Act_OnChanged;
            // The wrapper records every change and still forwards it to the game's own handler, so
            // normal play is not cut off.
            heroes.Act_OnChanged = (h, d) => { back.Add(h); if (game != null) game(h, d); };
            // HeroState(2, 3, 4) comes back as state 2, attack 3 and hit 4, as the three checks
            // below confirm.
            me.CallCmd_CommitHeroStates(new HeroState(2, 3, 4));
            Assert.True(RunUntilNet(() => back.Exists(h => h.state == 2)), "hero state came back through the sync list");
            Assert.Equal(3, back.Find(h => h.state == 2).attack);
            Assert.Equal(4, back.Find(h => h.state == 2).hit);

            NetMgr.Instance.Do_OpenDoor(door);
            Assert.True(RunUntilNet(() => door.GetComponent<tuimen>().net_open), "the door opening came back (Rpc_OpenDoor → tuimen.net_open)\n" + Errors);
            Assert.True(DataInServer.Instance.arrItemIsOpened[1]);
            Assert.False(DataInServer.Instance.arrItemIsOpened[0]);

            // The room's only client leaves, so the master server drops the now empty room.
            NetworkManager.singleton.StopClient();
            Assert.True(RunUntilNet(() => MasterServer.Rooms.Length == 0), "the empty room closes");
        }

        [Fact]
        public void FailedJoinsReachTheErrorCallback()
        {
            port = FreePort();
            Assert.True(MasterServer.Start(port));
            ZoneServer.Start("127.0.0.1", "HHHT1", "127.0.0.1", port);
            Scene();
            Assert.True(LogIn("1,host"), "logged in\n" + Errors);
            string result = null;
            JionRoomSuccessCallBack ok = (ip, p, name, mode, invade) => result = "joined";
            // A room on a zone that is not there (no zone server registered at that address), then a quick join with no room open.
            MyClientApi.Instance.JoinGameRoom("1,host", -1, null, "127.0.0.9 1 1 Nowhere", false, ok, e => result = e.ToString());
            Assert.True(RunUntilNet(() => result != null));
            Assert.Equal(JoinGameRoomError.CantCreateNewRoom.ToString(), result);
            result = null;
            // A quick join with a null room description finds no open room on this fresh master
            // server.
            MyClientApi.Instance.JoinGameRoom("1,host", -1, null, null, true, ok, e => result = e.ToString());
            Assert.True(RunUntilNet(() => result != null));
            Assert.Equal(JoinGameRoomError.NoRoomToJoin.ToString(), result);
            // A few extra frames show that neither failed join spawned a player object.
            PlayerLoop.Frames(5);
            Assert.Null(NetMgr.Instance.dataForSyncPlayer);

            // No master server: connecting reports the failure.
            PlayerLoop.Reset();
            GameStatics.Restore();
            port = FreePort();
            Scene();
            bool failed = false, connected = false;
            MyClientApi.Instance.ConnectToMasterServer(() => connected = true, () => failed = true);
            Assert.True(RunUntilNet(() => failed || connected));
            Assert.True(failed && !connected);
        }
    }
}
