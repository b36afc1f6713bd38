/*
 * Carries a request to join, or create, a game room over UNet networking, and writes and reads its
 * fields in one fixed order.
 */
using UnityEngine;
using UnityEngine.Networking;

namespace ralretix
{
	public class MyRequestJoinGameRoomMessage : MessageBase
	{
		public int id;

		public string password;

		public string userName;

		public string roomName;

		public bool joinOrCreateRoom;

		public bool allowInvade;

		public override void Serialize(NetworkWriter writer)
		{
			// The id is cast to uint and packed so small values take fewer bytes, and the cast
			// back on read restores negative ids.
			writer.WritePackedUInt32((uint)this.id);
			writer.Write(this.password);
			writer.Write(this.userName);
			writer.Write(this.roomName);
			writer.Write(this.joinOrCreateRoom);
			writer.Write(this.allowInvade);
		}

		public override void Deserialize(NetworkReader reader)
		{
			// Reads must keep the exact order of Serialize, or the strings and flags after this
			// are misread.
			this.id = (int)reader.ReadPackedUInt32();
			this.password = reader.ReadString();
			this.userName = reader.ReadString();
			this.roomName = reader.ReadString();
			this.joinOrCreateRoom = reader.ReadBoolean();
			this.allowInvade = reader.ReadBoolean();
		}
	}
}
