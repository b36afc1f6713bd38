// Stand-in for the Unity engine: Ping (an ICMP echo to an address; time in ms, -1 when it failed).
using System;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class Ping
    {
        volatile bool m_IsDone;
        int m_Time = -1;

        public Ping(string address)
        {
            ip = address;
            Task.Run(() =>
            {
                try
                {
                    using (var p = new System.Net.NetworkInformation.Ping())
                    {
                        var reply = p.Send(address, 2000);
                        m_Time = reply.Status == System.Net.NetworkInformation.IPStatus.Success ? (int)reply.RoundtripTime : -1;
                    }
                }
                catch (Exception)
                {
                    // No ICMP here (no rights or no ping tool): this machine still answers at once.
                    m_Time = Networking.NetPump.IsLocalAddress(address) ? 0 : -1;
                }
                m_IsDone = true;
            });
        }

        public string ip { get; }
        public bool isDone => m_IsDone;
        public int time => m_IsDone ? m_Time : -1;
        public void DestroyPing() { }
    }
}
