// Stand-in for the Unity engine: UNET NetworkBehaviour, its attributes, and sync lists (SyncList, SyncListStruct).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SyncVarAttribute : Attribute { public string hook; }
    [AttributeUsage(AttributeTargets.Method)]
    public class CommandAttribute : Attribute { public int channel = 0; }
    [AttributeUsage(AttributeTargets.Method)]
    public class ClientRpcAttribute : Attribute { public int channel = 0; }
    [AttributeUsage(AttributeTargets.Method)]
    public class TargetRpcAttribute : Attribute { public int channel = 0; }
    [AttributeUsage(AttributeTargets.Class)]
    public class NetworkSettingsAttribute : Attribute { public int channel = 0; public float sendInterval = 0.1f; }

    /// <summary>
    /// A script on a networked object. Unity's weaver adds, per class, CallCmd_*/CallRpc_*/CallTarget_* senders,
    /// the invokers it registers here, and OnSerialize/OnDeserialize for the sync vars; those sit in the scripts.
    /// </summary>
    public class NetworkBehaviour : MonoBehaviour
    {
        public delegate void CmdDelegate(NetworkBehaviour obj, NetworkReader reader);

        class Invoker
        {
            public Type invokeClass;
            public CmdDelegate func;
            public string name;
        }

        static readonly Dictionary<int, Invoker> s_Commands = new Dictionary<int, Invoker>();
        static readonly Dictionary<int, Invoker> s_Rpcs = new Dictionary<int, Invoker>();
        readonly Dictionary<int, ISyncList> m_SyncLists = new Dictionary<int, ISyncList>();
        uint m_SyncVarDirtyBits;

        internal static NetworkIdentity IdentityOf(GameObject go)
        {
            NetworkIdentity id = go.GetComponent<NetworkIdentity>();
            // This stub adds a NetworkIdentity when the object has none; Unity's NetworkBehaviour
            // requires that component and logs an error when it is missing.
            if (id == null) id = go.AddComponent<NetworkIdentity>();
            return id;
        }

        NetworkIdentity identity => IdentityOf(gameObject);

        public NetworkIdentity netIdentity => identity;
        public bool isServer => identity.isServer;
        public bool isClient => identity.isClient;
        public bool isLocalPlayer => identity.isLocalPlayer;
        public bool hasAuthority => identity.hasAuthority;
        public bool isServerOnly => isServer && !isClient;
        public bool isClientOnly => isClient && !isServer;
        public bool localPlayerAuthority => identity.localPlayerAuthority;
        public NetworkInstanceId netId => identity.netId;
        public short playerControllerId => identity.playerControllerId;
        public NetworkConnection connectionToServer => identity.connectionToServer;
        public NetworkConnection connectionToClient => identity.connectionToClient;
        protected uint syncVarDirtyBits => m_SyncVarDirtyBits;
        protected bool syncVarHookGuard { get; set; }

        public virtual void OnStartServer() { }
        public virtual void OnStartClient() { }
        public virtual void OnStartLocalPlayer() { }
        public virtual void OnStartAuthority() { }
        public virtual void OnStopAuthority() { }
        public virtual void OnNetworkDestroy() { }
        public virtual float GetNetworkSendInterval() => 0.1f;
        public virtual int GetNetworkChannel() => 0;

        /// <summary>Writes the sync vars: all of them for the initial state, else the changed ones; true if anything was written.</summary>
        public virtual bool OnSerialize(NetworkWriter writer, bool initialState) => false;
        public virtual void OnDeserialize(NetworkReader reader, bool initialState) { }

        public void SetDirtyBit(uint dirtyBit) { m_SyncVarDirtyBits |= dirtyBit; }
        public void ClearAllDirtyBits() { m_SyncVarDirtyBits = 0; }

        // ---- what the weaver's output calls ----
        protected static void RegisterCommandDelegate(Type invokeClass, int cmdHash, CmdDelegate func) => Register(s_Commands, invokeClass, cmdHash, func);
        protected static void RegisterRpcDelegate(Type invokeClass, int rpcHash, CmdDelegate func) => Register(s_Rpcs, invokeClass, rpcHash, func);

        static void Register(Dictionary<int, Invoker> table, Type invokeClass, int hash, CmdDelegate func)
        {
            lock (table)
                table[hash] = new Invoker { invokeClass = invokeClass, func = func, name = func.Method.Name };
        }

        public static string GetCmdHashName(int cmdHash)
        {
            Invoker inv;
            lock (s_Commands) if (s_Commands.TryGetValue(cmdHash, out inv)) return inv.name;
            lock (s_Rpcs) if (s_Rpcs.TryGetValue(cmdHash, out inv)) return inv.name;
            return cmdHash.ToString();
        }

        int BehaviourIndex => identity.Behaviours.IndexOf(this);

        /// <summary>Sends a command to this object on the server; only the local player or an object the client owns may.</summary>
        protected void SendCommandInternal(int cmdHash, NetworkWriter args, string cmdName)
        {
            // Unity's version is handed a finished message and a channel. This stub builds the
            // frame itself and takes no channel, so channels set in the attributes have no effect.
            if (!isLocalPlayer && !hasAuthority)
            {
                Debug.LogWarning("Trying to send command " + cmdName + " for object without authority.");
                return;
            }
            NetworkConnection conn = ClientScene.readyConnection ?? connectionToServer;
            if (conn == null)
            {
                Debug.LogError("Send command " + cmdName + " attempted with no client running [client=" + connectionToServer + "].");
                return;
            }
            var w = new NetworkWriter();
            w.Write(MsgType.Command);
            w.WritePackedUInt32((uint)cmdHash);
            w.WritePackedUInt32(netId.Value);
            w.WritePackedUInt32((uint)BehaviourIndex);
            byte[] a = args.ToArray();
            w.Write(a, a.Length);
            conn.SendFrame(w.ToArray());
        }

        /// <summary>Sends an RPC to this object on every ready client (the host's own client included).</summary>
        protected void SendRPCInternal(int rpcHash, NetworkWriter args, string rpcName)
        {
            if (!isServer)
            {
                Debug.LogWarning("ClientRpc " + rpcName + " called on un-spawned object or on a client.");
                return;
            }
            byte[] frame = RpcFrame(rpcHash, args);
            // Every ready connection gets the frame here; Unity sends a ClientRpc only to the
            // ready connections that observe this object.
            foreach (NetworkConnection c in NetworkServer.connections) if (c.isReady) c.SendFrame(frame);
        }

        /// <summary>Sends a TargetRpc to this object on one client.</summary>
        protected void SendTargetRPCInternal(NetworkConnection conn, int rpcHash, NetworkWriter args, string rpcName)
        {
            if (!isServer)
            {
                Debug.LogWarning("TargetRpc " + rpcName + " called on un-spawned object or on a client.");
                return;
            }
            if (conn == null)
            {
                Debug.LogError("TargetRpc " + rpcName + " called with no target connection.");
                return;
            }
            conn.SendFrame(RpcFrame(rpcHash, args));
        }

        byte[] RpcFrame(int rpcHash, NetworkWriter args)
        {
            var w = new NetworkWriter();
            w.Write(MsgType.Rpc);
            w.WritePackedUInt32((uint)rpcHash);
            w.WritePackedUInt32(netId.Value);
            w.WritePackedUInt32((uint)BehaviourIndex);
            byte[] a = args.ToArray();
            w.Write(a, a.Length);
            return w.ToArray();
        }

        internal void InvokeCommand(int hash, NetworkReader reader) => Invoke(s_Commands, hash, reader, "Command");
        internal void InvokeRpc(int hash, NetworkReader reader) => Invoke(s_Rpcs, hash, reader, "Rpc");

        void Invoke(Dictionary<int, Invoker> table, int hash, NetworkReader reader, string kind)
        {
            Invoker inv;
            lock (table) table.TryGetValue(hash, out inv);
            if (inv == null || !inv.invokeClass.IsInstanceOfType(this))
            {
                Debug.LogError("Found no receiver for incoming " + kind + " [" + hash + "] on " + gameObject.name + ", the server and client should have the same NetworkBehaviour instances.");
                return;
            }
            inv.func(this, reader);
        }

        // ---- sync lists ----
        internal void RegisterSyncList(int hash, ISyncList list) { m_SyncLists[hash] = list; }

        internal void HandleSyncList(int hash, NetworkReader reader)
        {
            ISyncList list;
            if (m_SyncLists.TryGetValue(hash, out list)) list.HandleMsg(reader);
            else Debug.LogError("SyncList [" + hash + "] not found on " + gameObject.name);
        }

        internal void SendSyncListMsg(int hash, NetworkWriter body)
        {
            var w = new NetworkWriter();
            w.Write(MsgType.SyncList);
            w.WritePackedUInt32(netId.Value);
            w.WritePackedUInt32((uint)BehaviourIndex);
            w.WritePackedUInt32((uint)hash);
            byte[] a = body.ToArray();
            w.Write(a, a.Length);
            byte[] frame = w.ToArray();
            foreach (NetworkConnection c in NetworkServer.connections) if (c.isReady && !c.isLocal) c.SendFrame(frame);
        }
    }

    internal interface ISyncList
    {
        void HandleMsg(NetworkReader reader);
    }

    /// <summary>A list the server changes and its clients follow: each change goes to the clients, whose Callback then runs (on the host too).</summary>
    public abstract class SyncList<T> : IList<T>, ISyncList
    {
        public delegate void SyncListChanged(Operation op, int itemIndex);

        public enum Operation { OP_ADD, OP_CLEAR, OP_INSERT, OP_REMOVE, OP_REMOVEAT, OP_SET, OP_DIRTY }

        readonly List<T> m_Objects = new List<T>();
        NetworkBehaviour m_Behaviour;
        int m_CmdHash;
        SyncListChanged m_Callback;

        public int Count => m_Objects.Count;
        public bool IsReadOnly => false;
        public SyncListChanged Callback { get => m_Callback; set => m_Callback = value; }

        public abstract void SerializeItem(NetworkWriter writer, T item);
        public abstract T DeserializeItem(NetworkReader reader);

        public void InitializeBehaviour(NetworkBehaviour beh, int cmdHash)
        {
            m_Behaviour = beh;
            m_CmdHash = cmdHash;
            beh.RegisterSyncList(cmdHash, this);
        }

        void SendMsg(Operation op, int itemIndex, T item)
        {
            if (m_Behaviour == null) return;
            if (!m_Behaviour.isServer) return;
            var w = new NetworkWriter();
            w.Write((byte)op);
            w.WritePackedUInt32((uint)itemIndex);
            if (op == Operation.OP_ADD || op == Operation.OP_INSERT || op == Operation.OP_SET || op == Operation.OP_DIRTY || op == Operation.OP_REMOVE)
                SerializeItem(w, item);
            m_Behaviour.SendSyncListMsg(m_CmdHash, w);
            if (m_Behaviour.isClient && m_Callback != null) m_Callback(op, itemIndex);
        }

        void SendMsg(Operation op, int itemIndex) => SendMsg(op, itemIndex, default(T));

        /// <summary>On a client: applies one change from the server, then calls Callback.</summary>
        public void HandleMsg(NetworkReader reader)
        {
            var op = (Operation)reader.ReadByte();
            int index = (int)reader.ReadPackedUInt32();
            T item = default(T);
            // Out-of-range indices are tolerated here: an insert goes to the end, a removal is
            // skipped and a set appends. Unity does not clamp indices, and skips applying the
            // change when this object is also the server.
            switch (op)
            {
                case Operation.OP_ADD: item = DeserializeItem(reader); m_Objects.Add(item); break;
                case Operation.OP_CLEAR: m_Objects.Clear(); break;
                case Operation.OP_INSERT: item = DeserializeItem(reader); m_Objects.Insert(Math.Min(index, m_Objects.Count), item); break;
                case Operation.OP_REMOVE: item = DeserializeItem(reader); m_Objects.Remove(item); break;
                case Operation.OP_REMOVEAT: if (index < m_Objects.Count) m_Objects.RemoveAt(index); break;
                case Operation.OP_SET:
                case Operation.OP_DIRTY:
                    item = DeserializeItem(reader);
                    if (index < m_Objects.Count) m_Objects[index] = item; else m_Objects.Add(item);
                    break;
            }
            if (m_Callback != null) m_Callback(op, index);
        }

        public void Add(T item)
        {
            m_Objects.Add(item);
            SendMsg(Operation.OP_ADD, m_Objects.Count - 1, item);
        }
        public void Clear()
        {
            m_Objects.Clear();
            SendMsg(Operation.OP_CLEAR, 0);
        }
        public bool Contains(T item) => m_Objects.Contains(item);
        public void CopyTo(T[] array, int index) => m_Objects.CopyTo(array, index);
        public int IndexOf(T item) => m_Objects.IndexOf(item);
        public void Insert(int index, T item)
        {
            m_Objects.Insert(index, item);
            SendMsg(Operation.OP_INSERT, index, item);
        }
        public bool Remove(T item)
        {
            bool ok = m_Objects.Remove(item);
            if (ok) SendMsg(Operation.OP_REMOVE, 0, item);
            return ok;
        }
        public void RemoveAt(int index)
        {
            m_Objects.RemoveAt(index);
            SendMsg(Operation.OP_REMOVEAT, index);
        }
        public void Dirty(int index) => SendMsg(Operation.OP_DIRTY, index, m_Objects[index]);

        public T this[int i]
        {
            get => m_Objects[i];
            set
            {
                bool changed = !EqualityComparer<T>.Default.Equals(m_Objects[i], value);
                m_Objects[i] = value;
                if (changed) SendMsg(Operation.OP_SET, i, value);
            }
        }

        public IEnumerator<T> GetEnumerator() => m_Objects.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>Adds without sending; the weaver's state reader uses it for the initial state.</summary>
        internal void AddSilently(T item) => m_Objects.Add(item);
        internal void ClearSilently() => m_Objects.Clear();
    }

    /// <summary>A sync list of structs; items are written field by field unless the subclass overrides it.</summary>
    public class SyncListStruct<T> : SyncList<T> where T : struct
    {
        public new ushort Count => (ushort)base.Count;

        public void AddInternal(T item) => AddSilently(item);
        public T GetItem(int i) => base[i];

        /// <summary>
        /// Unity's SyncListStruct writes nothing and reads a default item, relying on a subclass
        /// the weaver generates; this stub writes and reads the fields itself.
        /// </summary>
        public override void SerializeItem(NetworkWriter writer, T item) => FieldCodec.WriteFields(writer, item);
        public override T DeserializeItem(NetworkReader reader)
        {
            object boxed = default(T);
            FieldCodec.ReadFields(reader, boxed);
            return (T)boxed;
        }
    }
}
