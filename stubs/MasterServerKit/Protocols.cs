// Stand-in for Master Server Kit (studio-modified copy): protocol ids, errors, room data and messages.
using System;
using UnityEngine.Networking;

namespace MasterServerKit
{
    public enum ClientAddonType { MasterServer, GameServer }

    public enum LoginError { DatabaseConnectionError, NonexistingUser, InvalidCredentials, ServerFull, AuthenticationRequired, UserAlreadyLoggedIn }

    public enum JoinGameRoomError { CantCreateNewRoom, GameExpired, GameFull, InvalidPassword, NoRoomToJoin }

    public static class AuthenticationNetworkProtocol
    {
        public const short RequestPlayerLogin = 100;
        public const short ResponsePlayerLogin = 101;
    }

    public static class GameRoomsNetworkProtocol
    {
        public const short RequestJoinGameRoom = 110;
        public const short ResponseJoinGameRoom = 111;
        public const short RequestFindGameRooms = 112;
        public const short ResponseFindGameRooms = 113;
        public const short NotifyQuitFromRoom = 114;
        public const short RequestAllowedZoneServer = 115;
        public const short ResponseAllowedZoneServer = 116;
        public const short NotifyEnterGame = 117;
        public const short UpdateGameServerState = 118;
        public const short RegisterGameServer = 119;
    }

    public static class ChatNetworkProtocol
    {
        public const short SendPublicChatMessage = 130;
        public const short ReceivePublicChatMessage = 131;
    }

    public static class GameServerNetworkProtocol
    {
        public const short RequestPlayerEnter = 140;
    }

    public static class ZoneServerNetworkProtocol
    {
        public const short RegisterZoneServer = 150;
        public const short RequestSpawnGameServer = 151;
    }

    [Serializable]
    public class Property
    {
        public string name;
        public string value;
    }

    /// <summary>A room as the master lists it; the field order is its wire format.</summary>
    [Serializable]
    public class SpawnedGameNetwork
    {
        public int id;
        public string ip;
        public int port;
        public string name;
        public int numPlayers;
        public int maxPlayers;
        public bool isPrivate;
        public Property[] properties;
        public string nameShowForGamers;
        public bool allowEnter;
        public bool isInGame;
        public int gameMode;
    }

    public class RequestPlayerLoginMessage : MessageBase
    {
        public bool isAnonymous;
        public string username;
        public string password;
    }

    public class ResponsePlayerLoginMessage : MessageBase
    {
        public bool success;
        public string username;
        public LoginError error;
    }

    /// <summary>The studio's join request (same bytes as the game's MyRequestJoinGameRoomMessage).</summary>
    public class RequestJoinGameRoomMessage : MessageBase
    {
        public int id;
        public string password;
        public string userName;
        public string roomName;
        public bool joinOrCreateRoom;
        public bool allowInvade;
    }

    public class ResponseJoinGameRoomMessage : MessageBase
    {
        public bool success;
        public string ip;
        public int port;
        public string roomName;
        public int gameMode;
        public bool allowInvade;
        public JoinGameRoomError error;
    }

    public class RequestFindGameRoomsMessage : MessageBase
    {
        public Property[] filters;
        public Property[] options;
    }

    public class ResponseFindGameRoomsMessage : MessageBase
    {
        public SpawnedGameNetwork[] gameRooms;
    }

    public class SendPublicChatMessage : MessageBase
    {
        public string channel;
        public string text;
    }

    public class ReceivePublicChatMessage : MessageBase
    {
        public string channel;
        public string sender;
        public string text;
    }

    public class RequestPlayerEnterMessage : MessageBase
    {
        public string username;
    }

    // Same bytes as the game's own messages (AllowedZoneServerMessage, MyUpdateGameServerStateMessage,
    // QuitFromRoomMessage / EnterGameMessage), read by the stand-in servers.
    internal class ZoneListMessage : MessageBase
    {
        public bool bSetOrGet;
        public string[] zoneIpAllowed;
    }

    internal class GameServerStateMessage : MessageBase
    {
        public int numPlayers;
        public string[] playerNames;
        public int maxPlayers;
        public bool allowEnter;
    }

    internal class RoomAddressMessage : MessageBase
    {
        public string ip;
        public int port;
    }

    internal class RegisterGameServerMessage : MessageBase
    {
        public int roomId;
        public string ip;
        public int port;
    }

    internal class RegisterZoneServerMessage : MessageBase
    {
        public string ip;
        public string zoneName;
    }

    internal class SpawnGameServerMessage : MessageBase
    {
        public int roomId;
        public string name;
        public int gameMode;
    }
}
