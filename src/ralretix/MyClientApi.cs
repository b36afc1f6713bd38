using System;
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.Networking;

namespace ralretix
{
    public class MyClientApi : MasterServerKit.ClientAPI
    {
        public static MyClientApi Instance { get; private set; }
        void Awake()
        {
            // The first instance becomes Instance; later ones destroy their GameObject.
            if (Instance == null)
                Instance = this;
            else
                Destroy(gameObject);

            // bUseLocalIp is static, so it must be set before this Awake runs to point the client
            // at 127.0.0.1.
            if (bUseLocalIp)
                masterServerIp = "127.0.0.1";

            print("-----**********///"+masterServerIp);
        }
        /// <summary>
        /// Connect to a master server and authenticate the user.
        /// </summary>
        /// <param name="userName">Username</param>
        /// <param name="onSuccess">Login success callback</param>
        /// <param name="onError">Login error callback</param>
        public void Login(string userName,
            Action onSuccess,
            Action<MasterServerKit.LoginError> onError)
        {
            // If the addon is not registered, nothing is sent and no callback fires.
            MyAuthClientAddon addon = GetMasterServerClientAddon<MyAuthClientAddon>();
            if (addon != null)
            {
                addon.Login(userName, onSuccess, onError);
            }
        }

        // 改成适应自己的模块
        protected override void SetupDefaultMasterServerClientAddons()
        {
            {
                // Registers the project's own auth and game-room addons in place of the default
                // ones, so the lookups for MyAuthClientAddon and MyGameRoomsClientAddon find them.
                MyAuthClientAddon addon = gameObject.AddComponent<MyAuthClientAddon>();
                addon.RegisterAddon(MasterServerKit.ClientAddonType.MasterServer);
            }

            {
                MyGameRoomsClientAddon addon = gameObject.AddComponent<MyGameRoomsClientAddon>();
                addon.RegisterAddon(MasterServerKit.ClientAddonType.MasterServer);
            }

            {
                MasterServerKit.ChatClientAddon addon = gameObject.AddComponent<MasterServerKit.ChatClientAddon>();
                addon.RegisterAddon(MasterServerKit.ClientAddonType.MasterServer);
            }

            {
                MasterServerKit.DatabaseClientAddon addon = gameObject.AddComponent<MasterServerKit.DatabaseClientAddon>();
                addon.RegisterAddon(MasterServerKit.ClientAddonType.MasterServer);
            }
        }

        /// <summary>
        /// Join or create a game room with the specified parameters.
        /// </summary>
        /// <param name="roomId">Game room id, if given, it will connect to the game room on the id</param>
        /// <param name="roomNameFormat">Game room name</param>
        /// <param name="password">Game room password</param>
        /// <param name="joinOrCreate">If true and the game room doesn't exist, it will try to create one</param>
        /// <param name="successCallback">Join success callback</param>
        /// <param name="errorCallback">Join error callback</param>
        public void JoinGameRoom(string userName, int roomId, string password, string roomNameFormat, bool joinOrCreate, JionRoomSuccessCallBack successCallback, Action<MasterServerKit.JoinGameRoomError> errorCallback)
        {
            MyGameRoomsClientAddon addon = GetMasterServerClientAddon<MyGameRoomsClientAddon>();
            if (addon != null)
            {
                addon.JoinGameRoom(userName, roomId,password, roomNameFormat, joinOrCreate, successCallback, errorCallback);
            }
        }

        /// <summary>通知主服退出房间</summary>
        public void QuitFromRoom()
        {
            MyGameRoomsClientAddon addon = GetMasterServerClientAddon<MyGameRoomsClientAddon>();
            if (addon != null)
            {
                // The room ip and port come from NetMgr, which is set when a join succeeds.
                addon.QuitFromRoom(NetMgr.roomIp, NetMgr.roomPort);
            }
        }

        public void ShowPingTo(bool masterOrRoom)
        {
            GUIMainNetWorkInfo gui = GetComponent<GUIMainNetWorkInfo>();
            if (gui != null)
                gui.SetIp(masterOrRoom ? masterServerIp : NetMgr.roomIp);
        }
        public void GetAllowedZoneServer()
        {
            // Uses GetComponent, relying on SetupDefaultMasterServerClientAddons having added the
            // addon to this same GameObject.
            GetComponent<MyGameRoomsClientAddon>().GetAllowedZoneServer();
        }
        public void OnEnterGame()
        {
            GetComponent<MyGameRoomsClientAddon>().NotifyEnterGame();
        }
        public static bool bUseLocalIp = false;
    }
}
