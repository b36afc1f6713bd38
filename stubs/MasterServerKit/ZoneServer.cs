// Stand-in for Master Server Kit (studio-modified copy): the zone server, which makes game servers (rooms) in this process when the master asks.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;

namespace MasterServerKit
{
    /// <summary>
    /// Registers with the master under its ip and zone name; for each room the master asks for, builds
    /// a GameServer object here (buildGameServer, or a GameObject with the game's GameServer subclass)
    /// that listens on a free port. This process has one NetworkServer, so one room at a time.
    /// </summary>
    public static class ZoneServer
    {
        static NetworkClient toMaster;
        static string zoneIp, zoneName, masterIp;
        static int masterPort;

        /// <summary>Stand-in hook: builds the object of a new game server (a test or the start program may add the server scene's scripts).</summary>
        public static Func<GameObject> buildGameServer;

        public static bool isRunning => toMaster != null;

        public static void Start(string ip, string zone, string masterServerIp, int masterServerPort)
        {
            if (toMaster != null && zoneIp == ip && masterIp == masterServerIp && masterPort == masterServerPort) return;
            Stop();
            KitState.Hook();
            zoneIp = ip;
            zoneName = zone;
            masterIp = masterServerIp;
            masterPort = masterServerPort;
            var c = new NetworkClient();
            toMaster = c;
            c.RegisterHandler(MsgType.Connect, m => c.Send(ZoneServerNetworkProtocol.RegisterZoneServer, new RegisterZoneServerMessage { ip = zoneIp, zoneName = zoneName }));
            c.RegisterHandler(MsgType.Disconnect, m => { if (toMaster == c) { toMaster = null; c.Shutdown(); Debug.LogWarning("ZoneServer: lost the master server"); } });
            c.RegisterHandler(ZoneServerNetworkProtocol.RequestSpawnGameServer, OnSpawn);
            c.Connect(masterServerIp, masterServerPort);
        }

        /// <summary>Starts from ZoneServer.exe's arguments ("-ip a -master-ip b -zone NAME ...").</summary>
        public static void StartFromArgs(string arguments)
        {
            string ip = MasterServer.ArgValue(arguments, "-ip") ?? "127.0.0.1";
            Start(ip, MasterServer.ArgValue(arguments, "-zone") ?? "Zone", MasterServer.ArgValue(arguments, "-master-ip") ?? ip, KitSettings.MasterServerPort);
        }

        public static void Stop()
        {
            NetworkClient c = toMaster;
            toMaster = null;
            if (c != null) c.Shutdown();
        }

        static void OnSpawn(NetworkMessage m)
        {
            var msg = m.ReadMessage<SpawnGameServerMessage>();
            // A room whose players all left by the game's own back button (which takes them off
            // without closing the room) still listens here: an empty one makes way.
            GameServer old = NetworkServer.active ? UnityEngine.Object.FindObjectOfType<GameServer>() : null;
            if (old != null && old.players.Count == 0) old.CloseWhenEmpty();
            if (NetworkServer.active)
            {
                Debug.LogError("ZoneServer: this process already runs a game server; room " + msg.roomId + " not made");
                return;
            }
            GameObject go = buildGameServer != null ? buildGameServer() : DefaultGameServer();
            GameServer gs = go.GetComponent<GameServer>() ?? go.AddComponent<GameServer>();
            gs.ip = zoneIp;
            gs.port = 0;
            gs.masterServerIp = masterIp;
            gs.masterServerPort = masterPort;
            gs.roomId = msg.roomId;
            Debug.Log("ZoneServer " + zoneName + ": game server for room " + msg.roomId + " (" + msg.name + ")");
        }

        static GameObject DefaultGameServer()
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a != typeof(GameServer).Assembly)
                .SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .FirstOrDefault(t => t.IsSubclassOf(typeof(GameServer)) && !t.IsAbstract) ?? typeof(GameServer);
            var go = new GameObject("GameServer");
            go.AddComponent(type);
            return go;
        }
    }
}
