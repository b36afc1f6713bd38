/*
 * Networking message reporting a game server's player count and names, its player limit and
 * whether new players may enter.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

namespace ralretix
{
	public class MyUpdateGameServerStateMessage : MessageBase
	{
		public int numPlayers;
		public string[] playerNames;
		public int maxPlayers;
		public bool allowEnter;

		public MyUpdateGameServerStateMessage() { }
	}
}
