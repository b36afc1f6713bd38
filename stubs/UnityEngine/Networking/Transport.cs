// Stand-in for the Unity engine: UNET transport (connections, messages, NetworkServerSimple, NetworkClient) over TCP on this machine.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public delegate void NetworkMessageDelegate(NetworkMessage netMsg);

    /// <summary>Message ids the stand-in uses itself; a game's own ids start above Highest.</summary>
    public class MsgType
    {
        public const short ObjectDestroy = 1;
        public const short Rpc = 2;
        public const short ObjectSpawn = 3;
        public const short Owner = 4;
        public const short Command = 5;
        public const short UpdateVars = 8;
        public const short SyncList = 9;
        public const short Connect = 32;
        public const short Disconnect = 33;
        public const short Error = 34;
        public const short Ready = 35;
        public const short NotReady = 36;
        public const short AddPlayer = 37;
        public const short RemovePlayer = 38;
        public const short Highest = 47;
    }

    public enum NetworkError { Ok = 0, WrongHost = 1, WrongConnection = 2, WrongChannel = 3, NoResources = 4, BadMessage = 5, Timeout = 6, MessageToLong = 7, WrongOperation = 8, VersionMismatch = 9, CRCMismatch = 10, DNSFailure = 11 }

    public class NetworkMessage
    {
        public short msgType;
        public NetworkConnection conn;
        public NetworkReader reader;
        public int channelId;

        public TMsg ReadMessage<TMsg>() where TMsg : MessageBase, new()
        {
            var msg = new TMsg();
            msg.Deserialize(reader);
            return msg;
        }
        public void ReadMessage<TMsg>(TMsg msg) where TMsg : MessageBase { msg.Deserialize(reader); }
    }

    /// <summary>One end of a link between a server and a client: a TCP socket or, for a host's own client, an in-process pair.</summary>
    public class NetworkConnection
    {
        static int nextId;

        public int hostId;
        public int connectionId;
        public string address;
        public bool isReady;
        public float lastMessageTime;
        public NetworkError lastError;
        public bool logNetworkMessages;
        readonly List<PlayerController> m_PlayerControllers = new List<PlayerController>();
        readonly HashSet<NetworkInstanceId> m_ClientOwnedObjects = new HashSet<NetworkInstanceId>();

        internal NetEndpoint endpoint;      // receives what arrives on this connection
        internal TcpClient tcp;
        internal NetworkConnection localPeer; // the other end of an in-process pair
        internal bool closed;
        internal bool isLocal => localPeer != null;
        readonly object sendLock = new object();

        /// <summary>
        /// connectionId comes from one counter shared by every connection in the process, unlike
        /// UNET, where the transport layer hands out connection ids for each host.
        /// </summary>
        public NetworkConnection() { connectionId = Interlocked.Increment(ref nextId); }

        public List<PlayerController> playerControllers => m_PlayerControllers;
        public HashSet<NetworkInstanceId> clientOwnedObjects => m_ClientOwnedObjects;
        public bool isConnected => !closed && (tcp != null || localPeer != null);

        public virtual bool Send(short msgType, MessageBase msg) => SendByChannel(msgType, msg, 0);
        public virtual bool SendUnreliable(short msgType, MessageBase msg) => SendByChannel(msgType, msg, 1);
        /// <summary>
        /// channelId is ignored here, so every message goes reliably and in order over the one TCP
        /// stream or local pair, unlike UNET, where the channel selects its quality of service,
        /// such as unreliable delivery.
        /// </summary>
        public virtual bool SendByChannel(short msgType, MessageBase msg, int channelId)
        {
            var w = new NetworkWriter();
            w.Write(msgType);
            msg.Serialize(w);
            return SendFrame(w.ToArray());
        }
        public virtual bool SendWriter(NetworkWriter writer, int channelId) => SendFrame(writer.ToArray());

        /// <summary>Sends one frame: a 16-bit message id and the message bytes.</summary>
        internal bool SendFrame(byte[] frame)
        {
            if (closed) { lastError = NetworkError.WrongConnection; return false; }
            if (localPeer != null)
            {
                NetworkConnection peer = localPeer;
                NetPump.Post(() => { if (!peer.closed && peer.endpoint != null) peer.endpoint.Deliver(peer, frame); });
                return true;
            }
            if (tcp == null) { lastError = NetworkError.WrongConnection; return false; }
            try
            {
                var len = BitConverter.GetBytes(frame.Length);
                lock (sendLock)
                {
                    NetworkStream s = tcp.GetStream();
                    s.Write(len, 0, 4);
                    s.Write(frame, 0, frame.Length);
                }
                return true;
            }
            catch (Exception e)
            {
                lastError = NetworkError.WrongConnection;
                Debug.LogWarning("NetworkConnection " + connectionId + " send failed: " + e.Message);
                Close(true);
                return false;
            }
        }

        public void Disconnect() { Close(true); }

        /// <summary>Closes the link; both ends get a Disconnect message once.</summary>
        internal void Close(bool notifyPeer)
        {
            if (closed) return;
            closed = true;
            isReady = false;
            if (tcp != null) { try { tcp.Close(); } catch (Exception) { } }
            NetEndpoint ep = endpoint;
            NetPump.Post(() => { if (ep != null) ep.OnClosed(this); });
            if (localPeer != null && notifyPeer) localPeer.Close(false);
        }

        internal void StartReading()
        {
            var thread = new Thread(ReadLoop) { IsBackground = true, Name = "UNET read " + connectionId };
            thread.Start();
        }

        void ReadLoop()
        {
            try
            {
                NetworkStream s = tcp.GetStream();
                var head = new byte[4];
                while (!closed)
                {
                    if (!ReadExactly(s, head, 4)) break;
                    int n = BitConverter.ToInt32(head, 0);
                    if (n < 2 || n > 16 * 1024 * 1024) break;
                    var frame = new byte[n];
                    if (!ReadExactly(s, frame, n)) break;
                    NetPump.Post(() => { if (!closed && endpoint != null) endpoint.Deliver(this, frame); });
                }
            }
            catch (Exception) { }
            Close(false);
        }

        static bool ReadExactly(NetworkStream s, byte[] buf, int n)
        {
            int got = 0;
            while (got < n)
            {
                int r = s.Read(buf, got, n - got);
                if (r <= 0) return false;
                got += r;
            }
            return true;
        }

        public override string ToString() => "connectionId: " + connectionId + " address: " + address + " isReady: " + isReady;
    }

    /// <summary>What owns connections and handlers: a server or a client.</summary>
    internal abstract class NetEndpoint
    {
        internal readonly Dictionary<short, NetworkMessageDelegate> handlers = new Dictionary<short, NetworkMessageDelegate>();

        internal void Deliver(NetworkConnection conn, byte[] frame)
        {
            var reader = new NetworkReader(frame);
            short msgType = reader.ReadInt16();
            conn.lastMessageTime = Time.realtimeSinceStartup;
            NetworkMessageDelegate h;
            if (!handlers.TryGetValue(msgType, out h))
            {
                Debug.LogError("Unknown message ID " + msgType + " connId:" + conn.connectionId);
                return;
            }
            // channelId of the message is never set, so handlers always see 0 in this stub,
            // whereas UNET reports the channel the message arrived on.
            Invoke(h, new NetworkMessage { msgType = msgType, conn = conn, reader = reader });
        }

        internal void Raise(short msgType, NetworkConnection conn)
        {
            NetworkMessageDelegate h;
            if (handlers.TryGetValue(msgType, out h))
                Invoke(h, new NetworkMessage { msgType = msgType, conn = conn, reader = new NetworkReader() });
        }

        static void Invoke(NetworkMessageDelegate h, NetworkMessage msg)
        {
            try { h(msg); }
            catch (Exception e) { Debug.LogException(e); }
        }

        internal abstract void OnClosed(NetworkConnection conn);
    }

    /// <summary>Runs what socket threads received on the main thread, once a frame, after Update.</summary>
    internal static class NetPump
    {
        static readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();
        static int registered;

        internal static void Post(Action a)
        {
            EnsureRegistered();
            queue.Enqueue(a);
        }

        internal static event Action onPump;

        static void Run()
        {
            int n = queue.Count;
            Action a;
            while (n-- > 0 && queue.TryDequeue(out a)) a();
            if (onPump != null) onPump();
        }

        internal static void EnsureRegistered()
        {
            if (Interlocked.Exchange(ref registered, 1) != 0) return;
            PlayerLoop.AddUpdateSystem(Run);
            PlayerLoop.AddResetSystem(Reset);
        }

        /// <summary>PlayerLoop.Reset: every server and client of the stand-in closes, queued messages are dropped.</summary>
        static void Reset()
        {
            NetworkManager.singleton = null;
            NetworkServer.ResetState();
            NetworkClient.ShutdownAll();
            ClientScene.ResetState();
            Action a;
            while (queue.TryDequeue(out a)) { }
            if (onReset != null) onReset();
        }

        internal static event Action onReset;

        internal static bool IsLocalAddress(string ip)
        {
            if (string.IsNullOrEmpty(ip)) return false;
            if (ip == "localhost") return true;
            IPAddress addr;
            if (!IPAddress.TryParse(ip, out addr)) return false;
            if (IPAddress.IsLoopback(addr) || addr.Equals(IPAddress.Any)) return true;
            try
            {
                foreach (IPAddress a in Dns.GetHostAddresses(Dns.GetHostName()))
                    if (a.Equals(addr)) return true;
            }
            catch (Exception) { }
            return false;
        }

        internal static IPAddress BindAddress(string ip)
        {
            IPAddress addr;
            if (!string.IsNullOrEmpty(ip) && IPAddress.TryParse(ip, out addr)) return addr;
            // With no address, this stub binds to the loopback address only, so Listen(port)
            // cannot be reached from other machines; UNET with no address listens on all
            // interfaces.
            return IPAddress.Loopback;
        }
    }

    /// <summary>A plain message server: listens on a TCP port and hands each message to the handler registered for its id.</summary>
    public class NetworkServerSimple
    {
        internal sealed class Endpoint : NetEndpoint
        {
            internal NetworkServerSimple owner;
            internal override void OnClosed(NetworkConnection conn)
            {
                if (!owner.m_Connections.Remove(conn)) return;
                Raise(MsgType.Disconnect, conn);
            }
        }

        internal readonly Endpoint endpoint;
        readonly List<NetworkConnection> m_Connections = new List<NetworkConnection>();
        TcpListener listener;
        int m_ListenPort;

        public NetworkServerSimple()
        {
            endpoint = new Endpoint { owner = this };
            NetPump.EnsureRegistered();
        }

        public int listenPort { get => m_ListenPort; set => m_ListenPort = value; }
        /// <summary>
        /// Always 0 while listening in this stub, unlike UNET, where this is the host id returned
        /// by the transport when the server was added.
        /// </summary>
        public int serverHostId => listener != null ? 0 : -1;
        public ReadOnlyCollection<NetworkConnection> connections => m_Connections.AsReadOnly();
        public Dictionary<short, NetworkMessageDelegate> handlers => endpoint.handlers;
        internal bool listening => listener != null;
        internal string bindIp;

        public bool Listen(int serverListenPort) => Listen(null, serverListenPort);
        public bool Listen(string ipAddress, int serverListenPort)
        {
            if (listener != null) Stop();
            try
            {
                bindIp = ipAddress;
                var l = new TcpListener(NetPump.BindAddress(ipAddress), serverListenPort);
                l.Start();
                listener = l;
                m_ListenPort = ((IPEndPoint)l.LocalEndpoint).Port;
                var thread = new Thread(() => AcceptLoop(l)) { IsBackground = true, Name = "UNET accept " + m_ListenPort };
                thread.Start();
                return true;
            }
            catch (Exception e)
            {
                Debug.LogError("NetworkServerSimple.Listen(" + ipAddress + ":" + serverListenPort + ") failed: " + e.Message);
                return false;
            }
        }

        void AcceptLoop(TcpListener l)
        {
            while (true)
            {
                TcpClient c;
                try { c = l.AcceptTcpClient(); }
                catch (Exception) { return; }
                c.NoDelay = true;
                var conn = new NetworkConnection { tcp = c, endpoint = endpoint, address = ((IPEndPoint)c.Client.RemoteEndPoint).Address.ToString() };
                NetPump.Post(() => Accept(conn));
                conn.StartReading();
            }
        }

        internal void Accept(NetworkConnection conn)
        {
            if (conn.closed) return;
            conn.endpoint = endpoint;
            m_Connections.Add(conn);
            endpoint.Raise(MsgType.Connect, conn);
        }

        public void RegisterHandler(short msgType, NetworkMessageDelegate handler) { endpoint.handlers[msgType] = handler; }
        public void UnregisterHandler(short msgType) { endpoint.handlers.Remove(msgType); }
        public void ClearHandlers() { endpoint.handlers.Clear(); }

        /// <summary>Messages are pumped once a frame by the stand-in; nothing is left to do here.</summary>
        public void Update() { }
        public void UpdateConnections() { }

        public NetworkConnection FindConnection(int connectionId) => m_Connections.Find(c => c.connectionId == connectionId);

        public void SendBytesTo(int connectionId, byte[] bytes, int numBytes, int channelId)
        {
            NetworkConnection c = FindConnection(connectionId);
            // numBytes is ignored and the whole array is sent, unlike UNET, which sends only the
            // first numBytes bytes.
            if (c != null) c.SendWriter(new NetworkWriter(bytes), channelId);
        }

        public void DisconnectAllConnections()
        {
            foreach (NetworkConnection c in m_Connections.ToArray()) c.Disconnect();
        }

        public void Stop()
        {
            if (listener != null) { try { listener.Stop(); } catch (Exception) { } listener = null; }
            DisconnectAllConnections();
        }
    }

    /// <summary>A client of a server on this machine or elsewhere; Connect is asynchronous and ends with a Connect or Disconnect message.</summary>
    public class NetworkClient
    {
        internal sealed class Endpoint : NetEndpoint
        {
            internal NetworkClient owner;
            internal override void OnClosed(NetworkConnection conn)
            {
                if (owner.m_Connection != conn) return;
                owner.m_Connected = false;
                Raise(MsgType.Disconnect, conn);
            }
        }

        static readonly List<NetworkClient> s_Clients = new List<NetworkClient>();
        internal readonly Endpoint endpoint;
        NetworkConnection m_Connection;
        bool m_Connected;
        string m_ServerIp = "";
        int m_ServerPort;

        public NetworkClient()
        {
            endpoint = new Endpoint { owner = this };
            NetPump.EnsureRegistered();
            lock (s_Clients) s_Clients.Add(this);
        }

        public static List<NetworkClient> allClients { get { lock (s_Clients) return new List<NetworkClient>(s_Clients); } }
        public static bool active { get { lock (s_Clients) return s_Clients.Count > 0; } }

        public string serverIp => m_ServerIp;
        public int serverPort => m_ServerPort;
        public NetworkConnection connection => m_Connection;
        public bool isConnected => m_Connected;
        public Dictionary<short, NetworkMessageDelegate> handlers => endpoint.handlers;

        /// <summary>Connecting to the port of this process's own NetworkServer makes this the host's client.</summary>
        public void Connect(string serverIp, int serverPort)
        {
            Disconnect();
            m_ServerIp = serverIp;
            m_ServerPort = serverPort;
            if (NetworkServer.active && NetworkServer.listenPort == serverPort && NetPump.IsLocalAddress(serverIp))
            {
                ConnectLocal();
                return;
            }
            var conn = new NetworkConnection { endpoint = endpoint, address = serverIp };
            m_Connection = conn;
            Task.Run(() =>
            {
                var c = new TcpClient { NoDelay = true };
                try
                {
                    string host = serverIp == "localhost" ? "127.0.0.1" : serverIp;
                    if (!c.ConnectAsync(host, serverPort).Wait(5000)) throw new TimeoutException("timeout");
                }
                catch (Exception e)
                {
                    try { c.Close(); } catch (Exception) { }
                    NetPump.Post(() =>
                    {
                        if (m_Connection != conn) return;
                        conn.lastError = NetworkError.Timeout;
                        Debug.LogWarning("NetworkClient: could not connect to " + serverIp + ":" + serverPort + " (" + (e.InnerException ?? e).Message + ")");
                        conn.closed = true;
                        m_Connected = false;
                        endpoint.Raise(MsgType.Disconnect, conn);
                    });
                    return;
                }
                conn.tcp = c;
                NetPump.Post(() =>
                {
                    if (m_Connection != conn || conn.closed) { try { c.Close(); } catch (Exception) { } return; }
                    m_Connected = true;
                    endpoint.Raise(MsgType.Connect, conn);
                });
                conn.StartReading();
            });
        }

        void ConnectLocal()
        {
            var toServer = new NetworkConnection { endpoint = endpoint, address = "localClient" };
            var toClient = new NetworkConnection { address = "localClient" };
            toServer.localPeer = toClient;
            toClient.localPeer = toServer;
            m_Connection = toServer;
            isLocalClient = true;
            NetPump.Post(() =>
            {
                if (m_Connection != toServer || toServer.closed) return;
                NetworkServer.AcceptLocal(toClient);
                m_Connected = true;
                endpoint.Raise(MsgType.Connect, toServer);
            });
        }

        internal bool isLocalClient;

        public bool Send(short msgType, MessageBase msg)
        {
            if (m_Connection == null || !m_Connected)
            {
                Debug.LogError("NetworkClient Send with no connection (msgType " + msgType + ")");
                return false;
            }
            return m_Connection.Send(msgType, msg);
        }
        /// <summary>
        /// Same path as Send in this stub, so the message is reliable and ordered; UNET sends it on
        /// an unreliable channel.
        /// </summary>
        public bool SendUnreliable(short msgType, MessageBase msg) => Send(msgType, msg);
        public bool SendByChannel(short msgType, MessageBase msg, int channelId) => Send(msgType, msg);
        public bool SendWriter(NetworkWriter writer, int channelId) => m_Connection != null && m_Connected && m_Connection.SendWriter(writer, channelId);

        public void RegisterHandler(short msgType, NetworkMessageDelegate handler) { endpoint.handlers[msgType] = handler; }
        public void UnregisterHandler(short msgType) { endpoint.handlers.Remove(msgType); }

        public void Disconnect()
        {
            NetworkConnection c = m_Connection;
            if (c == null) return;
            m_Connected = false;
            c.Close(true);
        }

        public void Shutdown()
        {
            Disconnect();
            m_Connection = null;
            lock (s_Clients) s_Clients.Remove(this);
        }

        public static void ShutdownAll()
        {
            foreach (NetworkClient c in allClients) c.Shutdown();
        }
    }
}
