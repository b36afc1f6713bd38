// Stand-in for the Unity engine: UNET NetworkDiscovery (UDP broadcasts of a short text on the local network).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UnityEngine.Networking
{
    public struct NetworkBroadcastResult
    {
        public string serverAddress;
        public byte[] broadcastData;
    }

    /// <summary>
    /// As a server it sends broadcastData every broadcastInterval ms to the broadcast address of
    /// broadcastPort; as a client it listens there and calls OnReceivedBroadcast on the main thread
    /// with the sender as "::ffff:a.b.c.d".
    /// </summary>
    public class NetworkDiscovery : MonoBehaviour
    {
        public int broadcastPort = 47777;
        public int broadcastKey = 2222;
        public int broadcastVersion = 1;
        public int broadcastSubVersion = 1;
        public int broadcastInterval = 1000;
        public bool useNetworkManager;
        public string broadcastData = "HELLO";
        /// <summary>
        /// No OnGUI reads showGUI, offsetX or offsetY here; Unity's version draws its discovery
        /// buttons at that offset when showGUI is set.
        /// </summary>
        public bool showGUI = true;
        public int offsetX;
        public int offsetY;

        int m_HostId = -1;
        bool m_Running, m_IsServer, m_IsClient;
        UdpClient m_Socket;
        Timer m_Timer;
        readonly Dictionary<string, NetworkBroadcastResult> m_BroadcastsReceived = new Dictionary<string, NetworkBroadcastResult>();

        public int hostId { get => m_HostId; set => m_HostId = value; }
        public bool running { get => m_Running; set => m_Running = value; }
        public bool isServer { get => m_IsServer; set => m_IsServer = value; }
        public bool isClient { get => m_IsClient; set => m_IsClient = value; }
        public Dictionary<string, NetworkBroadcastResult> broadcastsReceived => m_BroadcastsReceived;

        public bool Initialize()
        {
            if (broadcastData.Length >= 1024)
            {
                Debug.LogError("NetworkDiscovery Initialize - data too large. max is 1024");
                return false;
            }
            // useNetworkManager is ignored here; in Unity it makes Initialize broadcast the
            // NetworkManager's address and port instead.
            m_HostId = 0;
            return true;
        }

        public bool StartAsServer()
        {
            // Here hostId -1 means Initialize was not called. Unity's version instead refuses when
            // hostId is not -1, and sets it on start.
            if (m_HostId == -1 || m_Running) return false;
            try
            {
                m_Socket = new UdpClient { EnableBroadcast = true };
                m_IsServer = true;
                m_Running = true;
                UdpClient socket = m_Socket;
                m_Timer = new Timer(_ => SendOnce(socket), null, 0, Math.Max(50, broadcastInterval));
                return true;
            }
            catch (Exception e)
            {
                Debug.LogError("NetworkDiscovery StartAsServer failed: " + e.Message);
                return false;
            }
        }

        void SendOnce(UdpClient socket)
        {
            var w = new NetworkWriter();
            w.Write(broadcastKey);
            w.Write(broadcastVersion);
            w.Write(broadcastSubVersion);
            w.Write(broadcastData);
            byte[] packet = w.ToArray();
            try { socket.Send(packet, packet.Length, new IPEndPoint(IPAddress.Broadcast, broadcastPort)); }
            catch (Exception) { }
        }

        public bool StartAsClient()
        {
            if (m_HostId == -1 || m_Running) return false;
            try
            {
                var socket = new UdpClient();
                socket.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                socket.Client.Bind(new IPEndPoint(IPAddress.Any, broadcastPort));
                m_Socket = socket;
                m_IsClient = true;
                m_Running = true;
                var thread = new Thread(() => ReceiveLoop(socket)) { IsBackground = true, Name = "NetworkDiscovery " + broadcastPort };
                thread.Start();
                return true;
            }
            catch (Exception e)
            {
                Debug.LogError("NetworkDiscovery StartAsClient failed: " + e.Message);
                return false;
            }
        }

        void ReceiveLoop(UdpClient socket)
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] packet;
                try { packet = socket.Receive(ref from); }
                catch (Exception) { return; }
                string data;
                try
                {
                    var r = new NetworkReader(packet);
                    if (r.ReadInt32() != broadcastKey || r.ReadInt32() != broadcastVersion || r.ReadInt32() != broadcastSubVersion) continue;
                    data = r.ReadString();
                }
                catch (Exception) { continue; }
                string address = "::ffff:" + from.Address.MapToIPv4();
                NetPump.Post(() =>
                {
                    if (m_Socket != socket || this == null) return;
                    // The text is stored as UTF-8 here; Unity keeps the received bytes, which hold
                    // it as UTF-16.
                    m_BroadcastsReceived[address] = new NetworkBroadcastResult { serverAddress = address, broadcastData = Encoding.UTF8.GetBytes(data) };
                    try { OnReceivedBroadcast(address, data); }
                    catch (Exception e) { Debug.LogException(e); }
                });
            }
        }

        public void StopBroadcast()
        {
            if (m_Timer != null) { m_Timer.Dispose(); m_Timer = null; }
            if (m_Socket != null) { try { m_Socket.Close(); } catch (Exception) { } m_Socket = null; }
            m_Running = false;
            m_IsServer = m_IsClient = false;
        }

        void OnDestroy() { StopBroadcast(); }

        public virtual void OnReceivedBroadcast(string fromAddress, string data) { }
    }
}
