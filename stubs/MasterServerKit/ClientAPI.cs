// Stand-in for Master Server Kit (studio-modified copy): the client API and its add-ons (authentication, game rooms, chat, database).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace MasterServerKit
{
    /// <summary>Where the stand-in servers are: environment settings, defaulting to this machine.</summary>
    public static class KitSettings
    {
        /// <summary>MSK_MASTER_IP, default 127.0.0.1.</summary>
        public static string MasterServerIp => Environment.GetEnvironmentVariable("MSK_MASTER_IP") ?? "127.0.0.1";
        /// <summary>MSK_MASTER_PORT, default 8000.</summary>
        public static int MasterServerPort
        {
            // Gives a client object a master-server connection and a game-server connection, each
            // a ServerClient with its own add-ons, and reads the master address from environment
            // settings. Add-ons are created once, by Start or by the first API call that needs
            // them. AddAddon binds each add-on to one ServerClient and registers its message
            // handlers, skipping registration when they are already on that NetworkClient, so
            // Attach re-registers them after JoinGameServer switches to a new client.
            // ConnectToMasterServer reports whichever of connect or disconnect comes first.
            // JoinGameServer copies the logged-in name, which a successful Login response stores,
            // and wraps any existing Connect handler so that RequestPlayerEnter is sent before the
            // earlier handler runs.
            get
            {
                int p;
                return int.TryParse(Environment.GetEnvironmentVariable("MSK_MASTER_PORT"), out p) ? p : 8000;
            }
        }
    }

    /// <summary>A connection to one server (the master, or the game server) and the name logged in with.</summary>
    public class ServerClient
    {
        public NetworkClient client = new NetworkClient();
        public string username = "";
        internal readonly List<ClientAddon> addons = new List<ClientAddon>();

        internal void Attach(NetworkClient c)
        {
            client = c;
            foreach (ClientAddon a in addons) a.RegisterHandlersNow();
        }
    }

    public class ClientAPI : MonoBehaviour
    {
        public string masterServerIp = KitSettings.MasterServerIp;
        public int masterServerPort = KitSettings.MasterServerPort;
        public bool useNetworkManager = true;
        public ServerClient masterServerClient = new ServerClient();
        public ServerClient gameClient = new ServerClient();
        bool addonsReady;

        /// <summary>Adds the add-ons and keeps the API across scenes (in Start: the game's subclass has its own Awake).</summary>
        protected virtual void Start()
        {
            DontDestroyOnLoad(gameObject);
            SetupAddons();
        }

        void SetupAddons()
        {
            if (addonsReady) return;
            addonsReady = true;
            SetupDefaultMasterServerClientAddons();
            SetupDefaultGameClientAddons();
        }

        protected virtual void SetupDefaultMasterServerClientAddons()
        {
            gameObject.AddComponent<AuthenticationClientAddon>().RegisterAddon(ClientAddonType.MasterServer);
            gameObject.AddComponent<GameRoomsClientAddon>().RegisterAddon(ClientAddonType.MasterServer);
            gameObject.AddComponent<ChatClientAddon>().RegisterAddon(ClientAddonType.MasterServer);
        }

        protected virtual void SetupDefaultGameClientAddons()
        {
            gameObject.AddComponent<ChatClientAddon>().RegisterAddon(ClientAddonType.GameServer);
        }

        internal void AddAddon(ClientAddon addon, ClientAddonType type)
        {
            ServerClient target = type == ClientAddonType.MasterServer ? masterServerClient : gameClient;
            addon.networkClient = target;
            if (!target.addons.Contains(addon)) target.addons.Add(addon);
            addon.RegisterHandlersNow();
        }

        public T GetMasterServerClientAddon<T>() where T : ClientAddon
        {
            SetupAddons();
            foreach (ClientAddon a in masterServerClient.addons) if (a is T t) return t;
            return null;
        }

        public T GetGameClientAddon<T>() where T : ClientAddon
        {
            SetupAddons();
            foreach (ClientAddon a in gameClient.addons) if (a is T t) return t;
            return null;
        }

        /// <summary>Connects to masterServerIp:masterServerPort; onFail if it cannot (or the link drops before it is up).</summary>
        public void ConnectToMasterServer(Action onSuccess, Action onError)
        {
            SetupAddons();
            NetworkClient c = masterServerClient.client;
            if (c.isConnected && c.serverIp == masterServerIp && c.serverPort == masterServerPort)
            {
                if (onSuccess != null) onSuccess();
                return;
            }
            bool answered = false;
            c.RegisterHandler(MsgType.Connect, m =>
            {
                if (answered) return;
                answered = true;
                if (onSuccess != null) onSuccess();
            });
            c.RegisterHandler(MsgType.Disconnect, m =>
            {
                if (answered) return;
                answered = true;
                if (onError != null) onError();
            });
            c.Connect(masterServerIp, masterServerPort);
        }

        public void DisconnectFromMasterServer() { masterServerClient.client.Disconnect(); }

        public void FindGameRooms(List<Property> filters, List<Property> options, Action<SpawnedGameNetwork[]> onRoomsFound)
        {
            GameRoomsClientAddon addon = GetMasterServerClientAddon<GameRoomsClientAddon>();
            if (addon != null) addon.FindGameRooms(filters, options, onRoomsFound);
        }

        public void JoinGameServer(string ip, int port) => JoinGameServer(ip, port, null);

        /// <summary>
        /// Connects to a game server and tells it who the player is. With useNetworkManager the
        /// NetworkManager's client is used (it readies and asks for the player object).
        /// </summary>
        public void JoinGameServer(string ip, int port, Action onConnected)
        {
            SetupAddons();
            NetworkClient c;
            if (useNetworkManager && NetworkManager.singleton != null)
            {
                NetworkManager.singleton.networkAddress = ip;
                NetworkManager.singleton.networkPort = port;
                c = NetworkManager.singleton.StartClient();
            }
            else
            {
                if (gameClient.client != null) gameClient.client.Shutdown();
                c = new NetworkClient();
                c.Connect(ip, port);
            }
            gameClient.username = masterServerClient.username;
            gameClient.Attach(c);
            NetworkMessageDelegate previous;
            c.handlers.TryGetValue(MsgType.Connect, out previous);
            c.RegisterHandler(MsgType.Connect, m =>
            {
                c.Send(GameServerNetworkProtocol.RequestPlayerEnter, new RequestPlayerEnterMessage { username = gameClient.username });
                if (previous != null) previous(m);
                if (onConnected != null) onConnected();
            });
        }
    }

    public class ClientAddon : MonoBehaviour
    {
        public ServerClient networkClient;
        public ClientAddonType addonType;
        NetworkClient registeredOn;

        public void RegisterAddon(ClientAddonType type)
        {
            addonType = type;
            ClientAPI api = GetComponent<ClientAPI>();
            if (api == null)
            {
                Debug.LogError("RegisterAddon: no ClientAPI on " + gameObject.name);
                return;
            }
            api.AddAddon(this, type);
        }

        internal void RegisterHandlersNow()
        {
            if (networkClient == null || networkClient.client == null || registeredOn == networkClient.client) return;
            registeredOn = networkClient.client;
            RegisterNetworkHandlers();
        }

        protected virtual void RegisterNetworkHandlers() { }
        protected virtual void UnregisterNetworkHandlers() { }

        void OnDestroy()
        {
            if (registeredOn != null && networkClient != null && networkClient.client == registeredOn) UnregisterNetworkHandlers();
        }
    }

    public class AuthenticationClientAddon : ClientAddon
    {
        public Action onPlayerLoginSuccess;
        public Action<LoginError> onPlayerLoginError;

        public void Login(string username, string password, Action onSuccess, Action<LoginError> onError)
        {
            onPlayerLoginSuccess = onSuccess;
            onPlayerLoginError = onError;
            networkClient.client.Send(AuthenticationNetworkProtocol.RequestPlayerLogin, new RequestPlayerLoginMessage { username = username, password = password });
        }

        protected override void RegisterNetworkHandlers()
        {
            networkClient.client.RegisterHandler(AuthenticationNetworkProtocol.ResponsePlayerLogin, OnPlayerLoginResponse);
        }

        protected override void UnregisterNetworkHandlers()
        {
            networkClient.client.UnregisterHandler(AuthenticationNetworkProtocol.ResponsePlayerLogin);
        }

        void OnPlayerLoginResponse(NetworkMessage netMsg)
        {
            var msg = netMsg.ReadMessage<ResponsePlayerLoginMessage>();
            if (msg.success)
            {
                networkClient.username = msg.username;
                if (onPlayerLoginSuccess != null) onPlayerLoginSuccess();
            }
            else if (onPlayerLoginError != null) onPlayerLoginError(msg.error);
        }
    }

    public class GameRoomsClientAddon : ClientAddon
    {
        public Action<JoinGameRoomError> joinGameRoomErrorCallback;
        public Action<string, int> joinGameRoomSuccessCallback;
        Action<SpawnedGameNetwork[]> findGameRoomsCallback;

        public void FindGameRooms(List<Property> filters, List<Property> options, Action<SpawnedGameNetwork[]> onRoomsFound)
        {
            findGameRoomsCallback = onRoomsFound;
            var msg = new RequestFindGameRoomsMessage
            {
                filters = filters != null ? filters.ToArray() : new Property[0],
                options = options != null ? options.ToArray() : new Property[0]
            };
            networkClient.client.Send(GameRoomsNetworkProtocol.RequestFindGameRooms, msg);
        }

        protected override void RegisterNetworkHandlers()
        {
            networkClient.client.RegisterHandler(GameRoomsNetworkProtocol.ResponseJoinGameRoom, OnResponseJoinRoom);
            networkClient.client.RegisterHandler(GameRoomsNetworkProtocol.ResponseFindGameRooms, OnResponseFindGameRooms);
        }

        protected override void UnregisterNetworkHandlers()
        {
            networkClient.client.UnregisterHandler(GameRoomsNetworkProtocol.ResponseJoinGameRoom);
            networkClient.client.UnregisterHandler(GameRoomsNetworkProtocol.ResponseFindGameRooms);
        }

        protected virtual void OnResponseJoinRoom(NetworkMessage netMsg)
        {
            var msg = netMsg.ReadMessage<ResponseJoinGameRoomMessage>();
            if (msg.success) { if (joinGameRoomSuccessCallback != null) joinGameRoomSuccessCallback(msg.ip, msg.port); }
            else if (joinGameRoomErrorCallback != null) joinGameRoomErrorCallback(msg.error);
        }

        void OnResponseFindGameRooms(NetworkMessage netMsg)
        {
            var msg = netMsg.ReadMessage<ResponseFindGameRoomsMessage>();
            if (findGameRoomsCallback != null) findGameRoomsCallback(msg.gameRooms ?? new SpawnedGameNetwork[0]);
        }
    }

    public class ChatClientAddon : ClientAddon
    {
        /// <summary>(channel, sender, text)</summary>
        public Action<string, string, string> onReceivedPublicChatText;

        public void SendPublicChatMessage(string channel, string text)
        {
            if (networkClient == null || networkClient.client == null || !networkClient.client.isConnected) return;
            networkClient.client.Send(ChatNetworkProtocol.SendPublicChatMessage, new SendPublicChatMessage { channel = channel, text = text });
        }

        protected override void RegisterNetworkHandlers()
        {
            networkClient.client.RegisterHandler(ChatNetworkProtocol.ReceivePublicChatMessage, OnReceivePublicChat);
        }

        protected override void UnregisterNetworkHandlers()
        {
            networkClient.client.UnregisterHandler(ChatNetworkProtocol.ReceivePublicChatMessage);
        }

        void OnReceivePublicChat(NetworkMessage netMsg)
        {
            var msg = netMsg.ReadMessage<ReceivePublicChatMessage>();
            if (onReceivedPublicChatText != null) onReceivedPublicChatText(msg.channel, msg.sender, msg.text);
        }
    }

    /// <summary>The game only adds and registers it; the stand-in master keeps no database.</summary>
    public class DatabaseClientAddon : ClientAddon { }
}
