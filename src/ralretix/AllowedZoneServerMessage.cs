/*
 * Networking message that carries a set-or-get flag and an array of allowed zone server IPs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

namespace ralretix
{
	public class AllowedZoneServerMessage : MessageBase
	{
		public bool bSetOrGet;
		public string[] zoneIpAllowed;

		public AllowedZoneServerMessage() { }
	}
}
