// Stand-in for Master Server Kit (studio-modified copy): the game server (a room) that players connect to and that reports to the master.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace MasterServerKit
{
    public class Player
    {
        public NetworkConnection connection;
        public string name;
    }

    /// <summary>
    /// Listens for players (through the NetworkManager when useNetworkManager), registers with the
    /// master as the room roomId, adds a player when its client says who it is, removes it when it
    /// leaves, and relays the room's chat. The zone server stand-in sets the launch fields.
    /// </summary>
    public class GameServer : MonoBehaviour
    {
        public bool useNetworkManager = true;
        public bool closeWhenEmpty = true;
        public List<Player> players = new List<Player>();
        public NetworkClient gameToMaster;
        public NetworkServerSimple webGLServer = new NetworkServerSimple();

        // Launch settings (command-line arguments of a real game server).
        public string ip = "127.0.0.1";
        public int port;
        public string masterServerIp = "127.0.0.1";
        public int masterServerPort = KitSettings.MasterServerPort;
        public int roomId;
        bool closed;

        protected virtual void Start()
        {
            DontDestroyOnLoad(gameObject);
            bool ok;
            if (useNetworkManager && NetworkManager.singleton != null)
            {
                NetworkManager.singleton.serverBindToIP = true;
                NetworkManager.singleton.serverBindAddress = ip;
                NetworkManager.singleton.networkPort = port;
                ok = NetworkManager.singleton.StartServer();
            }
            else ok = NetworkServer.Listen(ip, port);
            if (!ok)
            {
                Debug.LogError("GameServer: could not listen on " + ip + ":" + port);
                return;
            }
            port = NetworkServer.listenPort;
            NetworkServer.RegisterHandler(GameServerNetworkProtocol.RequestPlayerEnter, OnPlayerEnter);
            NetworkServer.RegisterHandler(ChatNetworkProtocol.SendPublicChatMessage, OnChat);
            NetworkServer.RegisterHandler(MsgType.Disconnect, m => { if (!closed) RemovePlayer(m.conn); });
            Debug.Log("GameServer: room " + roomId + " listening on " + ip + ":" + port);

            gameToMaster = new NetworkClient();
            gameToMaster.RegisterHandler(MsgType.Connect, m =>
                gameToMaster.Send(GameRoomsNetworkProtocol.RegisterGameServer, new RegisterGameServerMessage { roomId = roomId, ip = ip, port = port }));
            gameToMaster.RegisterHandler(MsgType.Disconnect, m => { if (!closed) Debug.LogWarning("GameServer: lost the master server"); });
            gameToMaster.Connect(masterServerIp, masterServerPort);
        }

        protected virtual void Update()
        {
            if (!useNetworkManager) webGLServer.Update();
        }

        void OnPlayerEnter(NetworkMessage netMsg)
        {
            var msg = netMsg.ReadMessage<RequestPlayerEnterMessage>();
            if (players.Exists(p => p.connection == netMsg.conn)) return;
            AddPlayer(netMsg.conn, msg.username);
        }

        void OnChat(NetworkMessage netMsg)
        {
            var msg = netMsg.ReadMessage<SendPublicChatMessage>();
            Player sender = players.Find(p => p.connection == netMsg.conn);
            var outMsg = new ReceivePublicChatMessage { channel = msg.channel, sender = sender != null ? sender.name : "", text = msg.text };
            foreach (NetworkConnection c in NetworkServer.connections) c.Send(ChatNetworkProtocol.ReceivePublicChatMessage, outMsg);
        }

        public virtual void AddPlayer(NetworkConnection conn, string username) { BaseAddPlayer(conn, username); }
        public virtual void RemovePlayer(NetworkConnection conn)
        {
            BaseRemovePlayer(conn);
            if (closeWhenEmpty) CloseWhenEmpty();
        }

        protected void BaseAddPlayer(NetworkConnection conn, string username)
        {
            players.Add(new Player { connection = conn, name = username });
        }

        protected void BaseRemovePlayer(NetworkConnection conn)
        {
            players.RemoveAll(p => p.connection == conn);
        }

        /// <summary>With no player left: stops listening, leaves the master (which drops the room) and goes away.</summary>
        public void CloseWhenEmpty()
        {
            if (players.Count > 0 || closed) return;
            closed = true;
            Debug.Log("GameServer: room " + roomId + " is empty, closing");
            if (useNetworkManager && NetworkManager.singleton != null && NetworkManager.singleton.serverActive) NetworkManager.singleton.StopServer();
            else NetworkServer.Shutdown();
            if (gameToMaster != null) gameToMaster.Shutdown();
            Destroy(gameObject);
        }
    }
}
