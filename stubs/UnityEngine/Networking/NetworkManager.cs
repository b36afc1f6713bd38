// Stand-in for the Unity engine: UNET NetworkManager (starts the server and the client, creates players, follows the online/offline scenes).
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine.Networking
{
    public class NetworkManager : MonoBehaviour
    {
        public static NetworkManager singleton;
        public static string networkSceneName = "";

        public string networkAddress = "localhost";
        public int networkPort = 7777;
        public string serverBindAddress = "";
        public bool serverBindToIP;
        public bool dontDestroyOnLoad = true;
        public bool autoCreatePlayer = true;
        public GameObject playerPrefab;
        public List<GameObject> spawnPrefabs = new List<GameObject>();
        public string onlineScene = "";
        public string offlineScene = "";

        public NetworkClient client;
        public bool isNetworkActive;
        internal bool serverActive;

        void Awake()
        {
            if (singleton != null && singleton != this)
            {
                Destroy(gameObject);
                return;
            }
            singleton = this;
            if (dontDestroyOnLoad) DontDestroyOnLoad(gameObject);
        }

        void OnDestroy()
        {
            if (singleton == this) singleton = null;
        }

        void RegisterPrefabs()
        {
            if (playerPrefab != null) ClientScene.RegisterPrefab(playerPrefab);
            foreach (GameObject p in spawnPrefabs) if (p != null) ClientScene.RegisterPrefab(p);
        }

        // ---- server ----
        public bool StartServer()
        {
            RegisterPrefabs();
            if (!NetworkServer.Listen(serverBindToIP ? serverBindAddress : null, networkPort)) return false;
            serverActive = true;
            isNetworkActive = true;
            // Unlike Unity, whose StartServer switches the server to onlineScene when one is set,
            // this stub loads no scene when the server starts.
            OnStartServer();
            return true;
        }

        public void StopServer()
        {
            if (!serverActive) return;
            serverActive = false;
            OnStopServer();
            NetworkServer.Shutdown();
            isNetworkActive = client != null;
        }

        public virtual void OnServerAddPlayer(NetworkConnection conn, short playerControllerId)
        {
            if (playerPrefab == null)
            {
                Debug.LogError("The PlayerPrefab is empty on the NetworkManager. Please setup a PlayerPrefab object.");
                return;
            }
            // Unlike Unity, which places the player at a start position taken from
            // NetworkStartPosition components when there are any, this stub always spawns it at
            // the origin with no rotation.
            GameObject player = Instantiate(playerPrefab, Vector3.zero, Quaternion.identity);
            NetworkServer.AddPlayerForConnection(conn, player, playerControllerId);
        }

        public virtual void OnServerDisconnect(NetworkConnection conn)
        {
            NetworkServer.DestroyPlayersForConnection(conn);
        }

        public virtual void OnStartServer() { }
        public virtual void OnStopServer() { }

        // ---- client ----
        /// <summary>Connects to networkAddress:networkPort; to this process's own server it is the host's client.</summary>
        public NetworkClient StartClient()
        {
            RegisterPrefabs();
            if (client != null) StopClient();
            var c = new NetworkClient();
            client = c;
            ClientScene.RegisterClientHandlers(c);
            c.RegisterHandler(MsgType.Connect, m => OnClientConnect(m.conn));
            c.RegisterHandler(MsgType.Disconnect, m =>
            {
                if (client != c) return;
                OnClientDisconnect(m.conn);
            });
            isNetworkActive = true;
            OnStartClient(c);
            c.Connect(networkAddress, networkPort);
            return c;
        }

        public NetworkClient StartHost()
        {
            if (!StartServer()) return null;
            // Unity's StartHost attaches an in-process local client and leaves networkAddress
            // alone, but this stub overwrites networkAddress with "localhost" and connects to its
            // own port through StartClient.
            networkAddress = "localhost";
            return StartClient();
        }

        public void StopHost()
        {
            StopClient();
            StopServer();
        }

        public void StopClient()
        {
            NetworkClient c = client;
            if (c == null) return;
            client = null;
            OnStopClient();
            c.Shutdown();
            ClientScene.OnClientStopped(c);
            isNetworkActive = serverActive;
            if (!string.IsNullOrEmpty(offlineScene)) SceneManager.LoadScene(offlineScene);
        }

        public virtual void OnClientConnect(NetworkConnection conn)
        {
            ClientScene.Ready(conn);
            if (autoCreatePlayer) ClientScene.AddPlayer(conn, 0);
            if (!string.IsNullOrEmpty(onlineScene) && SceneManager.GetActiveScene().name != onlineScene)
            {
                networkSceneName = onlineScene;
                SceneManager.LoadScene(onlineScene);
            }
        }

        public virtual void OnClientDisconnect(NetworkConnection conn)
        {
            StopClient();
        }

        public virtual void OnStartClient(NetworkClient client) { }
        public virtual void OnStopClient() { }
    }
}
