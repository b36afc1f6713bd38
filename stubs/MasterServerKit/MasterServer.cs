// Stand-in for Master Server Kit (studio-modified copy): the master server (logins, room list, joins, chat) as a plain server on this machine.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace MasterServerKit
{
    /// <summary>
    /// The master server, listening in this process (TCP, messages pumped each frame). Start(port)
    /// from a start program or test; the LAN lobby starts it with the arguments it would give
    /// MasterServer.exe. Rooms are made on a zone server whose ip the room request names.
    /// </summary>
    public static class MasterServer
    {
        class Room
        {
            public SpawnedGameNetwork info;
            public string password;
            public bool allowInvade;
            public NetworkConnection gameServer;
            public readonly List<NetworkConnection> waiting = new List<NetworkConnection>();
        }

        class Zone
        {
            public NetworkConnection conn;
            public string ip;
            public string name;
        }

        static NetworkServerSimple server;
        static readonly Dictionary<NetworkConnection, string> logins = new Dictionary<NetworkConnection, string>();
        static readonly List<Room> rooms = new List<Room>();
        static readonly List<Zone> zones = new List<Zone>();
        static List<string> allowedZoneIps;
        static int nextRoomId = 1;

        public static bool isRunning => server != null;
        public static int port => server != null ? server.listenPort : 0;

        /// <summary>The rooms as the lobby lists them (stand-in only, for tests).</summary>
        public static SpawnedGameNetwork[] Rooms => rooms.FindAll(r => r.gameServer != null).ConvertAll(r => r.info).ToArray();

        /// <summary>Listens on ip:port (ip null: 127.0.0.1); true if it listens (or already did on that port).</summary>
        public static bool Start(int listenPort, string ip = null)
        {
            if (server != null)
            {
                if (server.listenPort == listenPort) return true;
                Stop();
            }
            KitState.Hook();
            var s = new NetworkServerSimple();
            s.RegisterHandler(MsgType.Connect, m => { });
            s.RegisterHandler(MsgType.Disconnect, OnDisconnect);
            s.RegisterHandler(AuthenticationNetworkProtocol.RequestPlayerLogin, OnLogin);
            s.RegisterHandler(GameRoomsNetworkProtocol.RequestFindGameRooms, OnFindRooms);
            s.RegisterHandler(GameRoomsNetworkProtocol.RequestJoinGameRoom, OnJoinRoom);
            s.RegisterHandler(GameRoomsNetworkProtocol.NotifyQuitFromRoom, OnQuitFromRoom);
            s.RegisterHandler(GameRoomsNetworkProtocol.RequestAllowedZoneServer, OnAllowedZones);
            s.RegisterHandler(GameRoomsNetworkProtocol.NotifyEnterGame, OnEnterGame);
            s.RegisterHandler(GameRoomsNetworkProtocol.UpdateGameServerState, OnGameServerState);
            s.RegisterHandler(GameRoomsNetworkProtocol.RegisterGameServer, OnRegisterGameServer);
            s.RegisterHandler(ZoneServerNetworkProtocol.RegisterZoneServer, OnRegisterZone);
            s.RegisterHandler(ChatNetworkProtocol.SendPublicChatMessage, OnChat);
            if (!s.Listen(ip, listenPort)) return false;
            server = s;
            Debug.Log("MasterServer: listening on " + (ip ?? "127.0.0.1") + ":" + s.listenPort);
            return true;
        }

        /// <summary>Starts from MasterServer.exe's arguments ("-ip a.b.c.d"), on the configured port.</summary>
        public static bool StartFromArgs(string arguments)
        {
            return Start(KitSettings.MasterServerPort, ArgValue(arguments, "-ip"));
        }

        public static void Stop()
        {
            NetworkServerSimple s = server;
            server = null;
            logins.Clear();
            rooms.Clear();
            zones.Clear();
            allowedZoneIps = null;
            if (s != null) s.Stop();
        }

        internal static string ArgValue(string arguments, string name)
        {
            string[] parts = (arguments ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i + 1 < parts.Length; i++)
                if (parts[i] == name) return parts[i + 1];
            return null;
        }

        static void OnDisconnect(NetworkMessage m)
        {
            logins.Remove(m.conn);
            zones.RemoveAll(z => z.conn == m.conn);
            foreach (Room r in rooms.FindAll(x => x.gameServer == m.conn || x.waiting.Contains(m.conn)))
            {
                if (r.gameServer == m.conn) rooms.Remove(r);
                else r.waiting.Remove(m.conn);
            }
        }

        static void OnLogin(NetworkMessage m)
        {
            var msg = m.ReadMessage<RequestPlayerLoginMessage>();
            var response = new ResponsePlayerLoginMessage { username = msg.username };
            if (string.IsNullOrEmpty(msg.username)) response.error = LoginError.InvalidCredentials;
            else if (logins.ContainsValue(msg.username) && (!logins.ContainsKey(m.conn) || logins[m.conn] != msg.username)) response.error = LoginError.UserAlreadyLoggedIn;
            else
            {
                logins[m.conn] = msg.username;
                response.success = true;
            }
            m.conn.Send(AuthenticationNetworkProtocol.ResponsePlayerLogin, response);
        }

        static void OnFindRooms(NetworkMessage m)
        {
            m.ReadMessage<RequestFindGameRoomsMessage>();
            m.conn.Send(GameRoomsNetworkProtocol.ResponseFindGameRooms, new ResponseFindGameRoomsMessage { gameRooms = Rooms });
        }

        static List<string> ZoneIps()
        {
            if (allowedZoneIps != null) return new List<string>(allowedZoneIps);
            var ips = new List<string>();
            foreach (Zone z in zones) if (!ips.Contains(z.ip)) ips.Add(z.ip);
            return ips;
        }

        static void OnAllowedZones(NetworkMessage m)
        {
            var msg = m.ReadMessage<ZoneListMessage>();
            if (msg.bSetOrGet && msg.zoneIpAllowed != null) allowedZoneIps = new List<string>(msg.zoneIpAllowed);
            m.conn.Send(GameRoomsNetworkProtocol.ResponseAllowedZoneServer, new ZoneListMessage { bSetOrGet = false, zoneIpAllowed = ZoneIps().ToArray() });
        }

        static Room FindRoom(string ip, int roomPort) => rooms.Find(r => r.info.ip == ip && r.info.port == roomPort);

        static void OnEnterGame(NetworkMessage m)
        {
            var msg = m.ReadMessage<RoomAddressMessage>();
            Room r = FindRoom(msg.ip, msg.port);
            if (r == null) return;
            r.info.isInGame = true;
            r.info.allowEnter = false;
        }

        /// <summary>A player left the room before its start (its game server sends no count then): one fewer in it.</summary>
        static void OnQuitFromRoom(NetworkMessage m)
        {
            var msg = m.ReadMessage<RoomAddressMessage>();
            Room r = FindRoom(msg.ip, msg.port);
            if (r != null && r.info.numPlayers > 0) r.info.numPlayers--;
        }

        /// <summary>maxPlayers -1: a player came or went (only the count changes); otherwise the host opened or closed the room to newcomers.</summary>
        static void OnGameServerState(NetworkMessage m)
        {
            var msg = m.ReadMessage<GameServerStateMessage>();
            Room r = rooms.Find(x => x.gameServer == m.conn);
            if (r == null) return;
            r.info.numPlayers = msg.numPlayers;
            if (msg.maxPlayers >= 0)
            {
                r.info.maxPlayers = msg.maxPlayers;
                r.info.allowEnter = msg.allowEnter;
            }
        }

        static void OnRegisterZone(NetworkMessage m)
        {
            var msg = m.ReadMessage<RegisterZoneServerMessage>();
            zones.RemoveAll(z => z.conn == m.conn);
            zones.Add(new Zone { conn = m.conn, ip = msg.ip, name = msg.zoneName });
            Debug.Log("MasterServer: zone " + msg.zoneName + " at " + msg.ip);
        }

        static void OnRegisterGameServer(NetworkMessage m)
        {
            var msg = m.ReadMessage<RegisterGameServerMessage>();
            Room r = rooms.Find(x => x.info.id == msg.roomId);
            if (r == null) return;
            r.gameServer = m.conn;
            r.info.ip = msg.ip;
            r.info.port = msg.port;
            foreach (NetworkConnection c in r.waiting) Answer(c, r);
            r.waiting.Clear();
        }

        static void OnChat(NetworkMessage m)
        {
            var msg = m.ReadMessage<SendPublicChatMessage>();
            string sender;
            if (!logins.TryGetValue(m.conn, out sender)) return;
            var outMsg = new ReceivePublicChatMessage { channel = msg.channel, sender = sender, text = msg.text };
            foreach (NetworkConnection c in logins.Keys) c.Send(ChatNetworkProtocol.ReceivePublicChatMessage, outMsg);
        }

        static void Fail(NetworkConnection c, JoinGameRoomError error)
        {
            c.Send(GameRoomsNetworkProtocol.ResponseJoinGameRoom, new ResponseJoinGameRoomMessage { success = false, error = error });
        }

        static void Answer(NetworkConnection c, Room r)
        {
            c.Send(GameRoomsNetworkProtocol.ResponseJoinGameRoom, new ResponseJoinGameRoomMessage
            {
                success = true,
                ip = r.info.ip,
                port = r.info.port,
                roomName = r.info.nameShowForGamers,
                gameMode = r.info.gameMode,
                allowInvade = r.allowInvade
            });
        }

        static bool CanEnter(Room r) => r.gameServer != null && r.info.allowEnter && r.info.numPlayers < r.info.maxPlayers;

        /// <summary>
        /// id ≥ 0: that room. id -2: a game in progress open to invaders. id -1 with joinOrCreateRoom:
        /// the room of that name, or any open public room. id -1 without: create a room from
        /// "zoneIp mode allowInvade name".
        /// </summary>
        static void OnJoinRoom(NetworkMessage m)
        {
            var msg = m.ReadMessage<RequestJoinGameRoomMessage>();
            if (!logins.ContainsKey(m.conn)) { Fail(m.conn, JoinGameRoomError.NoRoomToJoin); return; }
            Room room;
            if (msg.id >= 0)
            {
                room = rooms.Find(r => r.info.id == msg.id);
                if (room == null) { Fail(m.conn, JoinGameRoomError.GameExpired); return; }
            }
            else if (msg.id == -2)
            {
                room = rooms.Find(r => r.info.isInGame && r.allowInvade && CanEnter(r));
                if (room == null) { Fail(m.conn, JoinGameRoomError.NoRoomToJoin); return; }
            }
            else if (msg.joinOrCreateRoom)
            {
                if (!string.IsNullOrEmpty(msg.roomName))
                {
                    room = rooms.Find(r => r.info.nameShowForGamers == msg.roomName || r.info.name == msg.roomName);
                    if (room == null) { Fail(m.conn, JoinGameRoomError.NoRoomToJoin); return; }
                }
                else
                {
                    room = rooms.Find(r => !r.info.isPrivate && !r.info.isInGame && CanEnter(r));
                    if (room == null) { Fail(m.conn, JoinGameRoomError.NoRoomToJoin); return; }
                }
            }
            else
            {
                CreateRoom(m.conn, msg);
                return;
            }
            if (room.info.isPrivate && room.password != (msg.password ?? "")) { Fail(m.conn, JoinGameRoomError.InvalidPassword); return; }
            if (room.gameServer == null) { room.waiting.Add(m.conn); return; }
            if (!CanEnter(room)) { Fail(m.conn, JoinGameRoomError.GameFull); return; }
            Answer(m.conn, room);
        }

        static void CreateRoom(NetworkConnection c, RequestJoinGameRoomMessage msg)
        {
            string[] parts = (msg.roomName ?? "").Split(new[] { ' ' }, 4);
            int mode, invade;
            if (parts.Length < 4 || !int.TryParse(parts[1], out mode) || !int.TryParse(parts[2], out invade)) { Fail(c, JoinGameRoomError.CantCreateNewRoom); return; }
            Zone zone = zones.Find(z => z.ip == parts[0]);
            if (zone == null) { Fail(c, JoinGameRoomError.CantCreateNewRoom); return; }
            var room = new Room
            {
                password = msg.password ?? "",
                allowInvade = invade != 0,
                info = new SpawnedGameNetwork
                {
                    id = nextRoomId++,
                    ip = zone.ip,
                    name = msg.roomName,
                    nameShowForGamers = parts[3],
                    gameMode = mode,
                    maxPlayers = mode == 0 ? 3 : 2,
                    isPrivate = !string.IsNullOrEmpty(msg.password),
                    allowEnter = true,
                    properties = new Property[0]
                }
            };
            room.waiting.Add(c);
            rooms.Add(room);
            zone.conn.Send(ZoneServerNetworkProtocol.RequestSpawnGameServer, new SpawnGameServerMessage { roomId = room.info.id, name = room.info.nameShowForGamers, gameMode = mode });
        }
    }
}
