/*
 * Message naming a game server by IP and port, with the port written as a packed unsigned integer
 * and read back in the same order.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

namespace ralretix
{
	public class EnterGameMessage : MessageBase
	{
		public string ip;
		public int port;

		public EnterGameMessage() { }

		public override void Serialize(NetworkWriter writer)
		{
			writer.Write(ip);
			// A negative port would wrap through the uint cast here and is cast back to int on
			// read.
			writer.WritePackedUInt32((uint)port);
		}

		public override void Deserialize(NetworkReader reader)
		{
			ip = reader.ReadString();
			port = (int)reader.ReadPackedUInt32();
		}
	}
}
