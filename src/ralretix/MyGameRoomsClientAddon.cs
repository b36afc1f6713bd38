/*
 * Client addon that carries game-room requests to the master server: joining or creating a room,
 * quitting it, announcing entry into a game, and asking for or sending the list of allowed zone
 * server IPs. Join results arrive in OnResponseJoinRoom, which hands the room ip, port, name, game
 * mode and invasion flag to the stored success callback. The allowed-zone reply has its own
 * handler, registered and unregistered next to the base handlers, and its list goes to MyPing.
 */
using System.Collections.Generic;
using UnityEngine.Networking;
using MasterServerKit;
using System;

namespace ralretix
{
    public class MyGameRoomsClientAddon : MasterServerKit.GameRoomsClientAddon
    {
        // 额外添加了游戏模式
        JionRoomSuccessCallBack joinGameRoomSuccessCallback;

        public void JoinGameRoom(string userName, int id, string password, string roomNameFormat, bool joinOrCreate, JionRoomSuccessCallBack successCallback, System.Action<MasterServerKit.JoinGameRoomError> errorCallback)
        {
            // Only one join can be pending: a new call overwrites both callbacks of the previous
            // one.
            joinGameRoomSuccessCallback = successCallback;
            joinGameRoomErrorCallback = errorCallback;

            MyRequestJoinGameRoomMessage request = new MyRequestJoinGameRoomMessage();
            request.id = id;
            request.password = password;
            request.userName = userName;
            request.roomName = roomNameFormat;
            request.joinOrCreateRoom = joinOrCreate;
            networkClient.client.Send(GameRoomsNetworkProtocol.RequestJoinGameRoom, request);
        }
        public void QuitFromRoom(string roomIp, int roomPort)
        {
            QuitFromRoomMessage msg = new QuitFromRoomMessage();
            msg.ip = roomIp;
            msg.port = roomPort;
            networkClient.client.Send(GameRoomsNetworkProtocol.NotifyQuitFromRoom, msg);
        }

        void OnResponseAllowedZoneServer(NetworkMessage netMsg)
        {
            AllowedZoneServerMessage msg = netMsg.ReadMessage<AllowedZoneServerMessage>();
            // A reply without a list leaves MyPing untouched; otherwise the array is copied into a
            // new List.
            if (msg != null && msg.zoneIpAllowed != null)
            {
                MyPing.Instance.InitIp(new List<string>(msg.zoneIpAllowed));
            }
        }

        public void GetAllowedZoneServer()
        {
            networkClient.client.Send(GameRoomsNetworkProtocol.RequestAllowedZoneServer, new AllowedZoneServerMessage());
        }
        public void NotifyEnterGame()
        {
            EnterGameMessage msg = new EnterGameMessage();
            msg.ip = NetMgr.roomIp;
            msg.port = NetMgr.roomPort;
            networkClient.client.Send(GameRoomsNetworkProtocol.NotifyEnterGame, msg);
        }

        protected override void OnResponseJoinRoom(NetworkMessage netMsg)
        {
            ResponseJoinGameRoomMessage msg = netMsg.ReadMessage<ResponseJoinGameRoomMessage>();
            if (msg.success)
            {
                // Each callback runs at most once; it is cleared after use, so a repeated response
                // finds it null.
                if (joinGameRoomSuccessCallback != null)
                {
                    joinGameRoomSuccessCallback(msg.ip, msg.port, msg.roomName, msg.gameMode, msg.allowInvade);
                    joinGameRoomSuccessCallback = null;
                }
            }
            else
            {
                if (joinGameRoomErrorCallback != null)
                {
                    joinGameRoomErrorCallback(msg.error);
                    joinGameRoomErrorCallback = null;
                }
            }
        }

        protected override void RegisterNetworkHandlers()
        {
            base.RegisterNetworkHandlers();
            networkClient.client.RegisterHandler(GameRoomsNetworkProtocol.ResponseAllowedZoneServer, OnResponseAllowedZoneServer);
        }

        protected override void UnregisterNetworkHandlers()
        {
            base.UnregisterNetworkHandlers();
            networkClient.client.UnregisterHandler(GameRoomsNetworkProtocol.ResponseAllowedZoneServer);
        }

        /// <summary>这个仅供给编辑器使用，所以不写进类，否则影响ab包</summary>
        public void ABCDE(bool aa, string[] bb)
        {
            // Reuses the RequestAllowedZoneServer message id, filling both fields from the
            // arguments instead of sending the empty message that GetAllowedZoneServer sends.
            AllowedZoneServerMessage msg = new AllowedZoneServerMessage();
            msg.bSetOrGet = aa;
            msg.zoneIpAllowed = bb;
            networkClient.client.Send(GameRoomsNetworkProtocol.RequestAllowedZoneServer, msg);
        }
    }
}
