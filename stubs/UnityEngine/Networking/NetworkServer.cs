// Stand-in for the Unity engine: UNET high-level server and client scene (NetworkServer, ClientScene, NetworkIdentity, spawning).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace UnityEngine.Networking
{
    [Serializable]
    public struct NetworkInstanceId : IEquatable<NetworkInstanceId>
    {
        readonly uint m_Value;
        public NetworkInstanceId(uint value) { m_Value = value; }
        public uint Value => m_Value;
        public bool IsEmpty() => m_Value == 0;
        public static NetworkInstanceId Invalid => new NetworkInstanceId(uint.MaxValue);
        public static NetworkInstanceId Zero => new NetworkInstanceId(0);
        public bool Equals(NetworkInstanceId o) => m_Value == o.m_Value;
        public override bool Equals(object o) => o is NetworkInstanceId n && Equals(n);
        public override int GetHashCode() => (int)m_Value;
        public static bool operator ==(NetworkInstanceId a, NetworkInstanceId b) => a.m_Value == b.m_Value;
        public static bool operator !=(NetworkInstanceId a, NetworkInstanceId b) => a.m_Value != b.m_Value;
        public override string ToString() => m_Value.ToString();
    }

    public class PlayerController
    {
        public short playerControllerId = -1;
        public NetworkIdentity unetView;
        public GameObject gameObject;
        public bool IsValid => playerControllerId != -1;
        public PlayerController() { }
        public PlayerController(GameObject go, short playerControllerId)
        {
            gameObject = go;
            unetView = go.GetComponent<NetworkIdentity>();
            this.playerControllerId = playerControllerId;
        }
    }

    /// <summary>Marks an object the network knows; a NetworkBehaviour adds one to its GameObject when missing.</summary>
    public sealed class NetworkIdentity : MonoBehaviour
    {
        /// <summary>Stand-in: the name a client finds the prefab under (ClientScene.RegisterPrefab / NetworkManager set it).</summary>
        public string assetId = "";
        public bool serverOnly;
        public bool localPlayerAuthority;

        internal NetworkInstanceId m_NetId;
        internal bool m_IsServer, m_IsClient, m_IsLocalPlayer, m_HasAuthority;
        internal NetworkConnection m_ConnectionToClient, m_ConnectionToServer;
        internal short m_PlayerControllerId = -1;
        internal bool m_ClientStarted;
        internal List<NetworkBehaviour> m_Behaviours;

        public NetworkInstanceId netId => m_NetId;
        public bool isServer => m_IsServer && NetworkServer.active;
        public bool isClient => m_IsClient;
        public bool isLocalPlayer => m_IsLocalPlayer;
        public bool hasAuthority => m_HasAuthority;
        public short playerControllerId => m_PlayerControllerId;
        public NetworkConnection connectionToClient => m_ConnectionToClient;
        public NetworkConnection connectionToServer => m_ConnectionToServer;
        /// <summary>
        /// In this stub it is always connectionToClient, so player objects report their connection
        /// as well, while Unity keeps a separate owner that is set only for objects spawned or
        /// assigned with client authority.
        /// </summary>
        public NetworkConnection clientAuthorityOwner => m_ConnectionToClient;

        internal override void OnCloned(Component original, Dictionary<Object, Object> map)
        {
            m_NetId = default(NetworkInstanceId);
            m_IsServer = m_IsClient = m_IsLocalPlayer = m_HasAuthority = m_ClientStarted = false;
            m_ConnectionToClient = m_ConnectionToServer = null;
            m_PlayerControllerId = -1;
            m_Behaviours = null;
        }

        internal List<NetworkBehaviour> Behaviours
        {
            get
            {
                if (m_Behaviours == null) m_Behaviours = new List<NetworkBehaviour>(GetComponents<NetworkBehaviour>());
                return m_Behaviours;
            }
        }

        internal void ForEach(Action<NetworkBehaviour> a)
        {
            foreach (NetworkBehaviour b in Behaviours)
            {
                try { a(b); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }

        internal byte[] SerializeAll(bool initialState, out bool dirty)
        {
            var w = new NetworkWriter();
            dirty = false;
            foreach (NetworkBehaviour b in Behaviours)
            {
                var part = new NetworkWriter();
                if (b.OnSerialize(part, initialState)) dirty = true;
                w.WriteBytesAndSize(part.ToArray(), part.Length);
            }
            return w.ToArray();
        }

        internal void DeserializeAll(byte[] bytes, bool initialState)
        {
            var r = new NetworkReader(bytes);
            foreach (NetworkBehaviour b in Behaviours)
            {
                byte[] part = r.ReadBytesAndSize();
                try { b.OnDeserialize(new NetworkReader(part), initialState); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }
    }

    internal class SpawnMessage : MessageBase
    {
        public uint netId;
        public string assetId;
        public Vector3 position;
        public Quaternion rotation;
        public byte[] payload;
    }

    internal class OwnerMessage : MessageBase
    {
        public uint netId;
        public short playerControllerId;
        public bool isPlayer;
    }

    internal class NetIdMessage : MessageBase
    {
        public uint netId;
    }

    internal class AddPlayerMessage : MessageBase
    {
        public short playerControllerId;
    }

    internal class EmptyMsg : MessageBase
    {
        public override void Serialize(NetworkWriter writer) { }
        public override void Deserialize(NetworkReader reader) { }
    }

    /// <summary>
    /// The high-level server of this process. Messages carry commands from clients to the server
    /// objects, and spawns, sync vars, sync lists and RPCs back; a client that connects to its port
    /// from this process is the host's own client and shares the server's objects.
    /// </summary>
    public static class NetworkServer
    {
        static NetworkServerSimple s_Server;
        static readonly Dictionary<NetworkInstanceId, NetworkIdentity> s_Objects = new Dictionary<NetworkInstanceId, NetworkIdentity>();
        static readonly List<NetworkConnection> s_LocalConnections = new List<NetworkConnection>();
        static uint s_NextNetId = 1;
        static bool s_TickHooked;

        public static bool active => s_Server != null;
        public static int listenPort => s_Server != null ? s_Server.listenPort : 0;
        public static bool localClientActive => s_LocalConnections.Count > 0;
        /// <summary>
        /// Unity's Listen opens no socket when this is set, but this stub's Listen never reads it.
        /// </summary>
        public static bool dontListen;
        public static Dictionary<NetworkInstanceId, NetworkIdentity> objects => s_Objects;

        /// <summary>Every connection, the host's own client's included.</summary>
        public static ReadOnlyCollection<NetworkConnection> connections => s_Server != null ? s_Server.connections : new List<NetworkConnection>().AsReadOnly();
        public static ReadOnlyCollection<NetworkConnection> localConnections => s_LocalConnections.AsReadOnly();

        public static bool Listen(int serverPort) => Listen(null, serverPort);
        public static bool Listen(string ipAddress, int serverPort)
        {
            if (s_Server != null) Shutdown();
            var server = new NetworkServerSimple();
            RegisterSystemHandlers(server);
            if (!server.Listen(ipAddress, serverPort)) return false;
            s_Server = server;
            if (!s_TickHooked) { s_TickHooked = true; NetPump.onPump += Tick; }
            return true;
        }

        static void RegisterSystemHandlers(NetworkServerSimple server)
        {
            server.RegisterHandler(MsgType.Connect, m => { });
            server.RegisterHandler(MsgType.Disconnect, OnDisconnected);
            server.RegisterHandler(MsgType.Ready, m => SetClientReady(m.conn));
            server.RegisterHandler(MsgType.NotReady, m => SetClientNotReady(m.conn));
            server.RegisterHandler(MsgType.AddPlayer, OnAddPlayer);
            server.RegisterHandler(MsgType.RemovePlayer, OnRemovePlayer);
            server.RegisterHandler(MsgType.Command, OnCommand);
        }

        internal static void AcceptLocal(NetworkConnection toClient)
        {
            if (s_Server == null) { toClient.Close(true); return; }
            s_LocalConnections.Add(toClient);
            s_Server.Accept(toClient);
        }

        public static void RegisterHandler(short msgType, NetworkMessageDelegate handler)
        {
            if (s_Server == null) { Debug.LogError("NetworkServer.RegisterHandler before Listen (msgType " + msgType + ")"); return; }
            if (msgType == MsgType.Disconnect)
            {
                s_Server.RegisterHandler(msgType, m => { OnDisconnected(m); handler(m); });
                return;
            }
            s_Server.RegisterHandler(msgType, handler);
        }
        public static void UnregisterHandler(short msgType) { if (s_Server != null) s_Server.UnregisterHandler(msgType); }

        public static void Shutdown()
        {
            if (s_Server == null) return;
            foreach (NetworkIdentity id in new List<NetworkIdentity>(s_Objects.Values))
                if (id != null) Object.Destroy(id.gameObject);
            s_Objects.Clear();
            NetworkServerSimple server = s_Server;
            s_Server = null;
            s_LocalConnections.Clear();
            server.Stop();
        }

        public static void DisconnectAll()
        {
            if (s_Server != null) s_Server.DisconnectAllConnections();
        }

        public static bool SendToAll(short msgType, MessageBase msg)
        {
            bool ok = true;
            foreach (NetworkConnection c in connections) ok &= c.Send(msgType, msg);
            return ok;
        }
        public static bool SendToReady(GameObject contextObj, short msgType, MessageBase msg)
        {
            bool ok = true;
            // This stub ignores contextObj, so every ready connection gets the message, whereas
            // Unity sends only to the observers of contextObj when it is given.
            foreach (NetworkConnection c in connections) if (c.isReady) ok &= c.Send(msgType, msg);
            return ok;
        }
        public static void SendToClient(int connectionId, short msgType, MessageBase msg)
        {
            foreach (NetworkConnection c in connections) if (c.connectionId == connectionId) { c.Send(msgType, msg); return; }
        }

        public static GameObject FindLocalObject(NetworkInstanceId netId)
        {
            NetworkIdentity id;
            return s_Objects.TryGetValue(netId, out id) && id != null ? id.gameObject : null;
        }

        // ---- spawning ----
        public static void Spawn(GameObject obj) => SpawnObject(obj, null);
        public static bool SpawnWithClientAuthority(GameObject obj, GameObject player)
        {
            NetworkIdentity pid = player != null ? player.GetComponent<NetworkIdentity>() : null;
            if (pid == null || pid.connectionToClient == null) { Debug.LogError("SpawnWithClientAuthority player has no connection"); return false; }
            return SpawnWithClientAuthority(obj, pid.connectionToClient);
        }
        public static bool SpawnWithClientAuthority(GameObject obj, NetworkConnection conn)
        {
            if (conn == null || !conn.isConnected) { Debug.LogError("SpawnWithClientAuthority: connection is not connected"); return false; }
            return SpawnObject(obj, conn);
        }

        static bool SpawnObject(GameObject obj, NetworkConnection owner)
        {
            if (s_Server == null) { Debug.LogError("SpawnObject for " + obj + ", NetworkServer is not active."); return false; }
            NetworkIdentity id = NetworkBehaviour.IdentityOf(obj);
            if (id.m_NetId.IsEmpty()) id.m_NetId = new NetworkInstanceId(s_NextNetId++);
            id.m_IsServer = true;
            // Unity's Spawn does not mark the object DontDestroyOnLoad, but here it survives scene
            // loads, and ClientScene.OnSpawn does the same for a remote client's copy.
            Object.DontDestroyOnLoad(obj);
            s_Objects[id.netId] = id;
            if (owner != null)
            {
                id.m_ConnectionToClient = owner;
                owner.clientOwnedObjects.Add(id.netId);
            }
            id.ForEach(b => b.OnStartServer());
            // Every ready connection gets the spawn, while Unity sends it only to the object's
            // observers, a set that proximity checkers and visibility overrides can narrow.
            foreach (NetworkConnection c in connections)
                if (c.isReady) SendSpawn(c, id);
            return true;
        }

        static void SendSpawn(NetworkConnection conn, NetworkIdentity id)
        {
            bool dirty;
            var msg = new SpawnMessage
            {
                netId = id.netId.Value,
                assetId = id.assetId,
                position = id.transform.position,
                rotation = id.transform.rotation,
                payload = id.SerializeAll(true, out dirty)
            };
            conn.Send(MsgType.ObjectSpawn, msg);
            if (id.connectionToClient == conn)
            {
                PlayerController pc = conn.playerControllers.Find(p => p.unetView == id);
                conn.Send(MsgType.Owner, new OwnerMessage { netId = id.netId.Value, isPlayer = pc != null, playerControllerId = pc != null ? pc.playerControllerId : (short)-1 });
            }
        }

        public static void Destroy(GameObject obj)
        {
            if (obj == null) return;
            NetworkIdentity id = obj.GetComponent<NetworkIdentity>();
            if (id == null) { Object.Destroy(obj); return; }
            DestroyObject(id);
        }
        public static void UnSpawn(GameObject obj)
        {
            NetworkIdentity id = obj != null ? obj.GetComponent<NetworkIdentity>() : null;
            if (id == null) return;
            s_Objects.Remove(id.netId);
            foreach (NetworkConnection c in connections) if (c.isReady) c.Send(MsgType.ObjectDestroy, new NetIdMessage { netId = id.netId.Value });
        }

        static void DestroyObject(NetworkIdentity id)
        {
            s_Objects.Remove(id.netId);
            if (id.connectionToClient != null) id.connectionToClient.clientOwnedObjects.Remove(id.netId);
            foreach (NetworkConnection c in connections)
                if (c.isReady) c.Send(MsgType.ObjectDestroy, new NetIdMessage { netId = id.netId.Value });
            // OnNetworkDestroy is a client's callback: the host's own client runs it (and destroys the
            // shared object) when its ObjectDestroy message arrives; an object no client has just goes.
            if (!id.isClient) Object.Destroy(id.gameObject);
        }

        public static bool AddPlayerForConnection(NetworkConnection conn, GameObject player, short playerControllerId)
        {
            NetworkIdentity id = NetworkBehaviour.IdentityOf(player);
            id.m_PlayerControllerId = playerControllerId;
            id.m_ConnectionToClient = conn;
            // Unity logs an error and returns false when the connection already has a player with
            // this playerControllerId, but this stub adds another PlayerController under the same
            // id.
            conn.playerControllers.Add(new PlayerController(player, playerControllerId));
            if (!conn.isReady) SetClientReady(conn);
            return SpawnObject(player, conn);
        }

        public static void SetClientReady(NetworkConnection conn)
        {
            if (conn.isReady) return;
            conn.isReady = true;
            foreach (NetworkIdentity id in new List<NetworkIdentity>(s_Objects.Values))
                if (id != null) SendSpawn(conn, id);
        }
        public static void SetClientNotReady(NetworkConnection conn) { conn.isReady = false; }

        static void OnAddPlayer(NetworkMessage m)
        {
            var msg = m.ReadMessage<AddPlayerMessage>();
            if (NetworkManager.singleton != null) NetworkManager.singleton.OnServerAddPlayer(m.conn, msg.playerControllerId);
            else Debug.LogError("AddPlayer: no NetworkManager to create the player");
        }

        static void OnRemovePlayer(NetworkMessage m)
        {
            var msg = m.ReadMessage<AddPlayerMessage>();
            PlayerController pc = m.conn.playerControllers.Find(p => p.playerControllerId == msg.playerControllerId);
            if (pc == null) return;
            m.conn.playerControllers.Remove(pc);
            if (pc.unetView != null) DestroyObject(pc.unetView);
        }

        public static void DestroyPlayersForConnection(NetworkConnection conn)
        {
            foreach (PlayerController pc in conn.playerControllers.ToArray())
                if (pc.unetView != null) DestroyObject(pc.unetView);
            conn.playerControllers.Clear();
            foreach (NetworkInstanceId netId in new List<NetworkInstanceId>(conn.clientOwnedObjects))
            {
                NetworkIdentity id;
                if (s_Objects.TryGetValue(netId, out id) && id != null) DestroyObject(id);
            }
            conn.clientOwnedObjects.Clear();
        }

        static void OnDisconnected(NetworkMessage m)
        {
            s_LocalConnections.Remove(m.conn);
            if (NetworkManager.singleton != null && NetworkManager.singleton.serverActive) NetworkManager.singleton.OnServerDisconnect(m.conn);
            else DestroyPlayersForConnection(m.conn);
        }

        static void OnCommand(NetworkMessage m)
        {
            int hash = (int)m.reader.ReadPackedUInt32();
            var netId = new NetworkInstanceId(m.reader.ReadPackedUInt32());
            int index = (int)m.reader.ReadPackedUInt32();
            NetworkIdentity id;
            if (!s_Objects.TryGetValue(netId, out id) || id == null)
            {
                Debug.LogWarning("Command " + NetworkBehaviour.GetCmdHashName(hash) + " for unknown object " + netId);
                return;
            }
            if (id.connectionToClient != m.conn)
            {
                Debug.LogWarning("Command " + NetworkBehaviour.GetCmdHashName(hash) + " for object " + netId + " without authority");
                return;
            }
            if (index >= id.Behaviours.Count) return;
            id.Behaviours[index].InvokeCommand(hash, m.reader);
        }

        /// <summary>Each frame: changed sync vars go to the clients (and to the host's own copy, whose hooks then run).</summary>
        static void Tick()
        {
            // Unity sends a behaviour's changes at most once per its GetNetworkSendInterval, a
            // tenth of a second by default, but this stub sends every dirty object on every pump.
            if (s_Server == null) return;
            foreach (NetworkIdentity id in new List<NetworkIdentity>(s_Objects.Values))
            {
                if (id == null) continue;
                bool dirty;
                byte[] bytes = id.SerializeAll(false, out dirty);
                if (!dirty) continue;
                var msg = new UpdateVarsMessage { netId = id.netId.Value, payload = bytes };
                foreach (NetworkConnection c in connections)
                    if (c.isReady && !c.isLocal) c.Send(MsgType.UpdateVars, msg);
                if (id.isClient) id.DeserializeAll(bytes, false);
            }
        }

        /// <summary>
        /// This stub does not use the id argument, so the message reaches every ready connection,
        /// while Unity sends only to the object's observers.
        /// </summary>
        internal static void SendToObservers(NetworkIdentity id, short msgType, MessageBase msg)
        {
            foreach (NetworkConnection c in connections)
                if (c.isReady) c.Send(msgType, msg);
        }

        internal static void SendToRemoteObservers(NetworkIdentity id, short msgType, MessageBase msg)
        {
            foreach (NetworkConnection c in connections)
                if (c.isReady && !c.isLocal) c.Send(msgType, msg);
        }

        /// <summary>Stand-in only: forgets every object and closes the server, for tests.</summary>
        internal static void ResetState()
        {
            NetworkServerSimple server = s_Server;
            s_Server = null;
            s_Objects.Clear();
            s_LocalConnections.Clear();
            if (server != null) server.Stop();
        }
    }

    internal class UpdateVarsMessage : MessageBase
    {
        public uint netId;
        public byte[] payload;
    }

    /// <summary>The client side of the high-level API: prefabs by name and the objects the server spawned.</summary>
    public static class ClientScene
    {
        static readonly Dictionary<string, GameObject> s_Prefabs = new Dictionary<string, GameObject>();
        static readonly Dictionary<NetworkInstanceId, NetworkIdentity> s_Objects = new Dictionary<NetworkInstanceId, NetworkIdentity>();
        static NetworkConnection s_ReadyConnection;
        static readonly List<PlayerController> s_LocalPlayers = new List<PlayerController>();

        public static Dictionary<NetworkInstanceId, NetworkIdentity> objects => s_Objects;
        public static List<PlayerController> localPlayers => s_LocalPlayers;
        public static bool ready => s_ReadyConnection != null;
        public static NetworkConnection readyConnection => s_ReadyConnection;

        public static void RegisterPrefab(GameObject prefab)
        {
            NetworkIdentity id = NetworkBehaviour.IdentityOf(prefab);
            if (string.IsNullOrEmpty(id.assetId)) id.assetId = prefab.name;
            s_Prefabs[id.assetId] = prefab;
        }

        internal static void RegisterClientHandlers(NetworkClient client)
        {
            client.RegisterHandler(MsgType.ObjectSpawn, OnSpawn);
            client.RegisterHandler(MsgType.Owner, OnOwner);
            client.RegisterHandler(MsgType.ObjectDestroy, OnObjectDestroy);
            client.RegisterHandler(MsgType.UpdateVars, OnUpdateVars);
            client.RegisterHandler(MsgType.SyncList, OnSyncList);
            client.RegisterHandler(MsgType.Rpc, OnRpc);
        }

        public static bool Ready(NetworkConnection conn)
        {
            // Unity logs an error and returns false when a connection is already set as ready, but
            // this stub returns true for the same connection and silently switches to a different
            // one.
            if (s_ReadyConnection == conn) return true;
            s_ReadyConnection = conn;
            return conn.Send(MsgType.Ready, new EmptyMsg());
        }

        public static bool AddPlayer(short playerControllerId) => AddPlayer(s_ReadyConnection, playerControllerId);
        public static bool AddPlayer(NetworkConnection readyConn, short playerControllerId)
        {
            // Unity rejects a negative playerControllerId or one above 32 with an error, but this
            // stub sends any value to the server.
            if (readyConn == null) { Debug.LogError("ClientScene.AddPlayer: not ready"); return false; }
            if (s_ReadyConnection != readyConn) Ready(readyConn);
            return readyConn.Send(MsgType.AddPlayer, new AddPlayerMessage { playerControllerId = playerControllerId });
        }

        public static bool RemovePlayer(short playerControllerId)
        {
            if (s_ReadyConnection == null) return false;
            return s_ReadyConnection.Send(MsgType.RemovePlayer, new AddPlayerMessage { playerControllerId = playerControllerId });
        }

        public static GameObject FindLocalObject(NetworkInstanceId netId)
        {
            NetworkIdentity id;
            return s_Objects.TryGetValue(netId, out id) && id != null ? id.gameObject : null;
        }

        static bool IsLocal(NetworkMessage m) => m.conn.isLocal;

        static void OnSpawn(NetworkMessage m)
        {
            var msg = m.ReadMessage<SpawnMessage>();
            var netId = new NetworkInstanceId(msg.netId);
            NetworkIdentity id;
            if (IsLocal(m))
            {
                if (!NetworkServer.objects.TryGetValue(netId, out id) || id == null) return;
            }
            else
            {
                if (!s_Objects.TryGetValue(netId, out id) || id == null)
                {
                    GameObject prefab;
                    // Unity can also create objects through spawn handlers registered with
                    // ClientScene.RegisterSpawnHandler and can spawn scene objects by their scene
                    // id, but this stub can only instantiate a prefab registered under the assetId
                    // name.
                    if (!s_Prefabs.TryGetValue(msg.assetId ?? "", out prefab))
                    {
                        Debug.LogError("Failed to spawn server object, did you forget to add it to the NetworkManager? assetId=" + msg.assetId + " netId=" + msg.netId);
                        return;
                    }
                    GameObject go = Object.Instantiate(prefab, msg.position, msg.rotation);
                    Object.DontDestroyOnLoad(go);
                    id = NetworkBehaviour.IdentityOf(go);
                    id.m_NetId = netId;
                }
                id.m_ConnectionToServer = m.conn;
                id.DeserializeAll(msg.payload, true);
            }
            s_Objects[netId] = id;
            id.m_IsClient = true;
            if (!id.m_ClientStarted)
            {
                id.m_ClientStarted = true;
                id.ForEach(b => b.OnStartClient());
            }
        }

        static void OnOwner(NetworkMessage m)
        {
            var msg = m.ReadMessage<OwnerMessage>();
            NetworkIdentity id;
            if (!s_Objects.TryGetValue(new NetworkInstanceId(msg.netId), out id) || id == null) return;
            id.m_HasAuthority = true;
            id.ForEach(b => b.OnStartAuthority());
            if (msg.isPlayer)
            {
                id.m_IsLocalPlayer = true;
                id.m_PlayerControllerId = msg.playerControllerId;
                if (!s_LocalPlayers.Exists(p => p.unetView == id)) s_LocalPlayers.Add(new PlayerController(id.gameObject, msg.playerControllerId));
                id.ForEach(b => b.OnStartLocalPlayer());
            }
        }

        static void OnObjectDestroy(NetworkMessage m)
        {
            var msg = m.ReadMessage<NetIdMessage>();
            var netId = new NetworkInstanceId(msg.netId);
            NetworkIdentity id;
            if (!s_Objects.TryGetValue(netId, out id)) return;
            s_Objects.Remove(netId);
            s_LocalPlayers.RemoveAll(p => p.unetView == id);
            if (id == null) return;
            id.ForEach(b => b.OnNetworkDestroy());
            Object.Destroy(id.gameObject);
        }

        static void OnUpdateVars(NetworkMessage m)
        {
            var msg = m.ReadMessage<UpdateVarsMessage>();
            NetworkIdentity id;
            if (s_Objects.TryGetValue(new NetworkInstanceId(msg.netId), out id) && id != null) id.DeserializeAll(msg.payload, false);
        }

        static void OnSyncList(NetworkMessage m)
        {
            if (IsLocal(m)) return;
            var netId = new NetworkInstanceId(m.reader.ReadPackedUInt32());
            int index = (int)m.reader.ReadPackedUInt32();
            int hash = (int)m.reader.ReadPackedUInt32();
            NetworkIdentity id;
            if (!s_Objects.TryGetValue(netId, out id) || id == null || index >= id.Behaviours.Count) return;
            id.Behaviours[index].HandleSyncList(hash, m.reader);
        }

        static void OnRpc(NetworkMessage m)
        {
            int hash = (int)m.reader.ReadPackedUInt32();
            var netId = new NetworkInstanceId(m.reader.ReadPackedUInt32());
            int index = (int)m.reader.ReadPackedUInt32();
            NetworkIdentity id;
            if (!s_Objects.TryGetValue(netId, out id) || id == null)
            {
                Debug.LogWarning("Rpc " + NetworkBehaviour.GetCmdHashName(hash) + " for unknown object " + netId);
                return;
            }
            if (index >= id.Behaviours.Count) return;
            id.Behaviours[index].InvokeRpc(hash, m.reader);
        }

        /// <summary>The client stopped: forget (and, for a remote client, destroy) what the server had spawned.</summary>
        internal static void OnClientStopped(NetworkClient client)
        {
            foreach (NetworkIdentity id in new List<NetworkIdentity>(s_Objects.Values))
            {
                if (id == null) continue;
                id.m_IsClient = id.m_IsLocalPlayer = id.m_HasAuthority = id.m_ClientStarted = false;
                if (!id.m_IsServer) Object.Destroy(id.gameObject);
            }
            s_Objects.Clear();
            s_LocalPlayers.Clear();
            s_ReadyConnection = null;
        }

        internal static void ResetState()
        {
            s_Objects.Clear();
            s_LocalPlayers.Clear();
            s_Prefabs.Clear();
            s_ReadyConnection = null;
        }
    }
}
