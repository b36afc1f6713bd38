/*
 * Forwards each received LAN broadcast, after the base handling, to DiscoveryCtr.Instance, so a
 * DiscoveryCtr must already have run Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

namespace ralretix
{
    public class Net_discovery : NetworkDiscovery
    {
        public override void OnReceivedBroadcast(string fromAddress, string data)
        {
            MonoBehaviour.print("+++++++++++++---------" + data);
            base.OnReceivedBroadcast(fromAddress, data);
            DiscoveryCtr.Instance.OnReceivedBroadcast(fromAddress, data);
        }
    }
}
