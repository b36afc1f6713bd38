/*
 * Message naming the room a client leaves by IP and port; Deserialize reads the string and then
 * the packed port, the same order Serialize writes them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

namespace ralretix
{
	public class QuitFromRoomMessage : MessageBase
	{
		public string ip;
		public int port;

		public QuitFromRoomMessage() { }

		public override void Serialize(NetworkWriter writer)
		{
			writer.Write(ip);
			writer.WritePackedUInt32((uint)port);
		}

		public override void Deserialize(NetworkReader reader)
		{
			ip = reader.ReadString();
			port = (int)reader.ReadPackedUInt32();
		}
	}
}
