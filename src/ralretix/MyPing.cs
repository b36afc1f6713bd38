/*
 * Keeps a rolling round-trip time for each address handed to InitIp, using Unity Ping objects.
 * Update collects finished pings into dicIpPing, destroys them and schedules the next ping one
 * second later through Delay_SendPing. An address with no result past its six-second deadline is
 * pinged again after 0.1 s. Three dictionaries keyed by address share the state: the live Ping
 * (null while waiting), the last result in ms, and the deadline.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ralretix
{
    public class MyPing : MonoBehaviour
    {
        public static MyPing Instance { get; private set; }

        /// <summary>
        /// Last measured time in ms for each address; -1 until the first ping for it completes.
        /// </summary>
        public Dictionary<string, int> dicIpPing = new Dictionary<string, int>();
        /// <summary>
        /// Pause in seconds between a finished ping and the next one.
        /// </summary>
        float intervalMin = 1;
        /// <summary>
        /// Seconds a ping may run before its address is pinged again; also the first deadline given
        /// to a new address.
        /// </summary>
        float intervalMax = 6;

        private void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// A null entry marks an address whose old ping has been destroyed and whose next one is
        /// still waiting in Delay_SendPing.
        /// </summary>
        Dictionary<string, Ping> dicIpPingObj = new Dictionary<string, Ping>();
        Dictionary<string, float> dicIpTime = new Dictionary<string, float>();
        private void Update()
        {
            // Addresses whose Ping is destroyed at the end of this frame. An address can be added
            // twice; the second pass then finds null and skips it.
            List<string> listIp = new List<string>();
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                foreach (var item in dicIpPingObj)
                {
                    var ping = item.Value;
                    // The slot is set to null later in this same frame, so a finished ping is read
                    // and rescheduled only once.
                    if (ping != null && ping.isDone)
                    {
                        dicIpPing[ping.ip] = ping.time;
                        string ip = ping.ip;
                        listIp.Add(ip);
                        StartCoroutine(Delay_SendPing(ip, intervalMin));
                    }
                }
            }
            // Loops over a copy of the keys because the body writes dicIpTime values, which would
            // break an enumeration of the live dictionary.
            foreach (var ip in new List<string>(dicIpTime.Keys))
            {
                // A timed-out address is queued for a new ping 0.1 s later; its deadline is moved
                // forward so no further coroutine starts before Delay_SendPing runs again.
                if (dicIpTime.ContainsKey(ip))
                {
                    if (Time.time > dicIpTime[ip])
                    {
                        var ping = dicIpPingObj[ip];
                        if (ping != null)
                        {
                            listIp.Add(ip);
                        }
                        StartCoroutine(Delay_SendPing(ip, 0.1f));
                        dicIpTime[ip] = Time.time + intervalMax;
                    }
                }
            }

            // Pings are destroyed only after both loops, because writing to dicIpPingObj while the
            // first loop enumerates it would invalidate that loop.
            for (int i = 0; i < listIp.Count; i++)
            {
                var ping = dicIpPingObj[listIp[i]];
                if (ping != null)
                {
                    ping.DestroyPing();
                    dicIpPingObj[listIp[i]] = null;
                }
            }
        }

        IEnumerator Delay_SendPing(string ip, float delay)
        {
            yield return new WaitForSeconds(delay);
            // InitIp may have dropped the address during the wait; then no new ping is started.
            if (dicIpPingObj.ContainsKey(ip))
            {
                dicIpPingObj[ip] = new Ping(ip);
                dicIpTime[ip] = Time.time + intervalMax;
            }
        }

       

        /// <summary>
        /// Makes the tracked set equal to listIp. Addresses not in it are destroyed and removed
        /// from all three dictionaries, and new ones start pinging at once with a result of -1.
        /// Addresses already tracked keep their state.
        /// </summary>
        public void InitIp(List<string> listIp)
        {
            List<string> listIpNotExist = new List<string>();
            foreach (var item in dicIpPingObj)
            {
                if (listIp.Contains(item.Key) == false)
                {
                    listIpNotExist.Add(item.Key);
                }
            }
            foreach (var ip in listIpNotExist)
            {
                if (dicIpPingObj[ip] != null)
                {
                    dicIpPingObj[ip].DestroyPing();
                }
                dicIpPingObj.Remove(ip);
                dicIpPing.Remove(ip);
                dicIpTime.Remove(ip);
            }


            foreach (var ip in listIp)
            {
                if (dicIpPingObj.ContainsKey(ip) == false)
                {
                    dicIpPingObj.Add(ip, new Ping(ip));
                    dicIpPing.Add(ip, -1);
                    dicIpTime.Add(ip, Time.time + intervalMax);
                }
            }
        }

        /// <summary>
        /// Returns -1 both for an unknown address and for one not measured yet.
        /// </summary>
        public int this[string ip]
        {
            get
            {
                if (dicIpPing.ContainsKey(ip))
                {
                    return dicIpPing[ip];
                }
                return -1;
            }
        }

        static string[] colors_hex = new string[]{
            "#00BC01FF",    //绿色
		    "#FFB900FF",    //黄色
		    "#FF0000FF"     //红色
        };
        static Color[] colors = new Color[]{
            Color.green,    //绿色
		    new Color(1,0.80784315f,0),    //黄色
		    Color.red     //红色
        };
        /// <summary>
        /// Buckets by hundreds of ms: 0–99 green, 100–199 yellow, 200 and above red. For example
        /// 150 / 100 = 1 gives yellow, and 450 / 100 = 4 is clamped to 2, red. No result (0 or -1)
        /// gives white.
        /// </summary>
        public static Color GetColor(int ms)
        {
            if (colors.Length == 0 || ms <= 0)
            {
                return Color.white;
            }
            int index = ms / 100;
            if (index >= colors.Length)
            {
                index = colors.Length - 1;
            }
            return colors[index];
        }

        /// <summary>
        /// Uses the same buckets as GetColor but returns a hex string, and red text when there is
        /// no result. The clamp uses the length of colors, which equals the length of colors_hex.
        /// </summary>
        public static string GetColor_hex(int ms)
        {
            if (colors.Length == 0 || ms <= 0)
            {
                return "#ff0000ff";
            }
            int index = ms / 100;
            if (index >= colors.Length)
            {
                index = colors.Length - 1;
            }
            return colors_hex[index];
        }
    }
}
