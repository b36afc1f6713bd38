using UnityEngine;
using UnityEngine.Networking;
using Unity;

namespace ralretix
{
    /// <summary>
    /// What Unity's weaver generates for DataForSync (it does not run here): the senders CallCmd_*, CallRpc_*
    /// and CallTarget_*, the invokers registered for them, the sync list set-up and the sync var encoding.
    /// </summary>
    public partial class DataForSync
    {
        /// <summary>
        /// These ids travel with each Command, ClientRpc and TargetRpc, and the static constructor
        /// registers each invoker under the same value. Client and server must hold identical
        /// values, or a message arrives under an id with no invoker.
        /// </summary>
        private static int kCmdCmd_CommitIsInvader = -2129796662;
        private static int kCmdCmd_CommitUserName = 1260791061;
        private static int kCmdCmd_SpawnEnemy = -1531574023;
        private static int kCmdCmd_DestroyEnemy = 1475250098;
        private static int kCmdCmd_OpenDoor = 1256967620;
        private static int kCmdCmd_CloseDoor = 651919088;
        private static int kCmdCmd_SwitchDoor = -718838632;
        private static int kCmdCmd_TargetBeHit = 1812236693;
        private static int kCmdCmd_KickByHost = 2133400045;
        private static int kCmdCmd_EnableEnterWhenInGame = 2084557394;
        private static int kCmdCmd_OnClientDisconnected = -1972115135;
        private static int kCmdCmd_RequestPlayers = 772134409;
        private static int kCmdCmd_StartGame = 1644613874;
        private static int kCmdCmd_GameSceneLoaded = -689097897;
        private static int kCmdCmd_CommitSelfTf = -141833703;
        private static int kCmdCmd_CommitAnimInfo = 901535976;
        private static int kCmdCmd_CommitHeroStates = -1309839929;
        private static int kCmdCmd_CommitEquip = 563776815;
        private static int kCmdCmd_CommitLife = 1017837579;
        private static int kCmdCmd_CommitIsOnGround = 652521063;
        private static int kRpcRpc_ShowEnemy = 1654234228;
        private static int kRpcRpc_OnDestroyEnemy = 684009490;
        private static int kRpcRpc_OpenDoor = 1046323745;
        private static int kRpcRpc_CloseDoor = 1037680919;
        private static int kRpcRpc_SwitchDoor = 683669345;
        private static int kRpcRpc_OnOtherClientDisconnected = -1138561742;
        private static int kRpcRpc_Response = 1420602330;
        private static int kRpcRpc_OnAllGameSceneLoaded = -114048614;
        private static int kTargetRpcTarget_BeHit = 1822949157;
        private static int kTargetRpcTarget_Disconnect = 388362779;
        private static int kTargetRpcTarget_StartGame = -1863894363;
        /// <summary>
        /// These are the ids for the three sync lists; Awake passes them on.
        /// </summary>
        private static int kListsync_AnimInfo = -1805424234;
        private static int kListsync_HeroState = -1457901524;
        private static int kListsync_Equip = -1882721319;

        /// <summary>
        /// A static constructor runs before the first instance exists, so every invoker is
        /// registered before any DataForSync can receive a message.
        /// </summary>
        static DataForSync()
        {
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_CommitIsInvader, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_CommitIsInvader));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_CommitUserName, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_CommitUserName));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_SpawnEnemy, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_SpawnEnemy));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_DestroyEnemy, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_DestroyEnemy));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_OpenDoor, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_OpenDoor));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_CloseDoor, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_CloseDoor));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_SwitchDoor, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_SwitchDoor));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_TargetBeHit, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_TargetBeHit));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_KickByHost, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_KickByHost));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_EnableEnterWhenInGame, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_EnableEnterWhenInGame));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_OnClientDisconnected, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_OnClientDisconnected));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_RequestPlayers, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_RequestPlayers));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_StartGame, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_StartGame));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_GameSceneLoaded, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_GameSceneLoaded));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_CommitSelfTf, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_CommitSelfTf));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_CommitAnimInfo, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_CommitAnimInfo));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_CommitHeroStates, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_CommitHeroStates));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_CommitEquip, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_CommitEquip));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_CommitLife, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_CommitLife));
            NetworkBehaviour.RegisterCommandDelegate(typeof(DataForSync), kCmdCmd_CommitIsOnGround, new NetworkBehaviour.CmdDelegate(InvokeCmdCmd_CommitIsOnGround));
            NetworkBehaviour.RegisterRpcDelegate(typeof(DataForSync), kRpcRpc_ShowEnemy, new NetworkBehaviour.CmdDelegate(InvokeRpcRpc_ShowEnemy));
            NetworkBehaviour.RegisterRpcDelegate(typeof(DataForSync), kRpcRpc_OnDestroyEnemy, new NetworkBehaviour.CmdDelegate(InvokeRpcRpc_OnDestroyEnemy));
            NetworkBehaviour.RegisterRpcDelegate(typeof(DataForSync), kRpcRpc_OpenDoor, new NetworkBehaviour.CmdDelegate(InvokeRpcRpc_OpenDoor));
            NetworkBehaviour.RegisterRpcDelegate(typeof(DataForSync), kRpcRpc_CloseDoor, new NetworkBehaviour.CmdDelegate(InvokeRpcRpc_CloseDoor));
            NetworkBehaviour.RegisterRpcDelegate(typeof(DataForSync), kRpcRpc_SwitchDoor, new NetworkBehaviour.CmdDelegate(InvokeRpcRpc_SwitchDoor));
            NetworkBehaviour.RegisterRpcDelegate(typeof(DataForSync), kRpcRpc_OnOtherClientDisconnected, new NetworkBehaviour.CmdDelegate(InvokeRpcRpc_OnOtherClientDisconnected));
            NetworkBehaviour.RegisterRpcDelegate(typeof(DataForSync), kRpcRpc_Response, new NetworkBehaviour.CmdDelegate(InvokeRpcRpc_Response));
            NetworkBehaviour.RegisterRpcDelegate(typeof(DataForSync), kRpcRpc_OnAllGameSceneLoaded, new NetworkBehaviour.CmdDelegate(InvokeRpcRpc_OnAllGameSceneLoaded));
            // TargetRpcs go into the same RPC table as the ClientRpcs above, so their ids must not
            // clash with the Rpc ids.
            NetworkBehaviour.RegisterRpcDelegate(typeof(DataForSync), kTargetRpcTarget_BeHit, new NetworkBehaviour.CmdDelegate(InvokeRpcTarget_BeHit));
            NetworkBehaviour.RegisterRpcDelegate(typeof(DataForSync), kTargetRpcTarget_Disconnect, new NetworkBehaviour.CmdDelegate(InvokeRpcTarget_Disconnect));
            NetworkBehaviour.RegisterRpcDelegate(typeof(DataForSync), kTargetRpcTarget_StartGame, new NetworkBehaviour.CmdDelegate(InvokeRpcTarget_StartGame));
        }

        private void Awake()
        {
            // The lists need their owner and id before OnSerialize or OnDeserialize uses them.
            sync_AnimInfo.InitializeBehaviour(this, kListsync_AnimInfo);
            sync_HeroState.InitializeBehaviour(this, kListsync_HeroState);
            sync_Equip.InitializeBehaviour(this, kListsync_Equip);
        }

        public void CallCmd_CommitIsInvader(bool isInvader)
        {
            // This rejects the call only when no client is running. On a host, client and server
            // are both active and the command is sent.
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_CommitIsInvader called on server.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.Write(isInvader);
            SendCommandInternal(kCmdCmd_CommitIsInvader, writer, "Cmd_CommitIsInvader");
        }

        protected static void InvokeCmdCmd_CommitIsInvader(NetworkBehaviour obj, NetworkReader reader)
        {
            // obj is the instance the command arrived for. The cast assumes it is a DataForSync,
            // which the typeof in its registration ties it to.
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_CommitIsInvader called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_CommitIsInvader(reader.ReadBoolean());
        }

        public void CallCmd_CommitUserName(string newName)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_CommitUserName called on server.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.Write(newName);
            SendCommandInternal(kCmdCmd_CommitUserName, writer, "Cmd_CommitUserName");
        }

        protected static void InvokeCmdCmd_CommitUserName(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_CommitUserName called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_CommitUserName(reader.ReadString());
        }

        public void CallCmd_SpawnEnemy(int index)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_SpawnEnemy called on server.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            // The int goes out as a packed uint. An index of 5 stays 5, while -1 becomes
            // 4294967295, the longest packed form. The invoker's (int) cast turns it back into -1.
            writer.WritePackedUInt32((uint)index);
            SendCommandInternal(kCmdCmd_SpawnEnemy, writer, "Cmd_SpawnEnemy");
        }

        protected static void InvokeCmdCmd_SpawnEnemy(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_SpawnEnemy called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_SpawnEnemy((int)reader.ReadPackedUInt32());
        }

        public void CallCmd_DestroyEnemy(int index)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_DestroyEnemy called on server.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.WritePackedUInt32((uint)index);
            SendCommandInternal(kCmdCmd_DestroyEnemy, writer, "Cmd_DestroyEnemy");
        }

        protected static void InvokeCmdCmd_DestroyEnemy(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_DestroyEnemy called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_DestroyEnemy((int)reader.ReadPackedUInt32());
        }

        public void CallCmd_OpenDoor(int index)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_OpenDoor called on server.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.WritePackedUInt32((uint)index);
            SendCommandInternal(kCmdCmd_OpenDoor, writer, "Cmd_OpenDoor");
        }

        protected static void InvokeCmdCmd_OpenDoor(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_OpenDoor called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_OpenDoor((int)reader.ReadPackedUInt32());
        }

        public void CallCmd_CloseDoor(int index)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_CloseDoor called on server.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.WritePackedUInt32((uint)index);
            SendCommandInternal(kCmdCmd_CloseDoor, writer, "Cmd_CloseDoor");
        }

        protected static void InvokeCmdCmd_CloseDoor(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_CloseDoor called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_CloseDoor((int)reader.ReadPackedUInt32());
        }

        public void CallCmd_SwitchDoor(int index)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_SwitchDoor called on server.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.WritePackedUInt32((uint)index);
            SendCommandInternal(kCmdCmd_SwitchDoor, writer, "Cmd_SwitchDoor");
        }

        protected static void InvokeCmdCmd_SwitchDoor(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_SwitchDoor called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_SwitchDoor((int)reader.ReadPackedUInt32());
        }

        public void CallCmd_TargetBeHit(int index, HeroState state, Vector3 backDistance)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_TargetBeHit called on server.");
                return;
            }
            // The invoker reads index, then the HeroState, then backDistance. Writer and reader
            // must keep this order.
            NetworkWriter writer = new NetworkWriter();
            writer.WritePackedUInt32((uint)index);
            GeneratedNetworkCode._WriteHeroState_None(writer, state);
            writer.Write(backDistance);
            SendCommandInternal(kCmdCmd_TargetBeHit, writer, "Cmd_TargetBeHit");
        }

        protected static void InvokeCmdCmd_TargetBeHit(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_TargetBeHit called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_TargetBeHit((int)reader.ReadPackedUInt32(), GeneratedNetworkCode._ReadHeroState_None(reader), reader.ReadVector3());
        }

        public void CallCmd_KickByHost(string nameToKick)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_KickByHost called on server.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.Write(nameToKick);
            SendCommandInternal(kCmdCmd_KickByHost, writer, "Cmd_KickByHost");
        }

        protected static void InvokeCmdCmd_KickByHost(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_KickByHost called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_KickByHost(reader.ReadString());
        }

        public void CallCmd_EnableEnterWhenInGame(bool enableEnter)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_EnableEnterWhenInGame called on server.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.Write(enableEnter);
            SendCommandInternal(kCmdCmd_EnableEnterWhenInGame, writer, "Cmd_EnableEnterWhenInGame");
        }

        protected static void InvokeCmdCmd_EnableEnterWhenInGame(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_EnableEnterWhenInGame called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_EnableEnterWhenInGame(reader.ReadBoolean());
        }

        public void CallCmd_OnClientDisconnected(string playerName)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_OnClientDisconnected called on server.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.Write(playerName);
            SendCommandInternal(kCmdCmd_OnClientDisconnected, writer, "Cmd_OnClientDisconnected");
        }

        protected static void InvokeCmdCmd_OnClientDisconnected(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_OnClientDisconnected called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_OnClientDisconnected(reader.ReadString());
        }

        public void CallCmd_RequestPlayers()
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_RequestPlayers called on server.");
                return;
            }
            // The command carries no arguments, so the message is the id alone.
            NetworkWriter writer = new NetworkWriter();
            SendCommandInternal(kCmdCmd_RequestPlayers, writer, "Cmd_RequestPlayers");
        }

        protected static void InvokeCmdCmd_RequestPlayers(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_RequestPlayers called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_RequestPlayers();
        }

        public void CallCmd_StartGame()
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_StartGame called on server.");
                return;
            }
            // The command carries no arguments, so the message is the id alone.
            NetworkWriter writer = new NetworkWriter();
            SendCommandInternal(kCmdCmd_StartGame, writer, "Cmd_StartGame");
        }

        protected static void InvokeCmdCmd_StartGame(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_StartGame called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_StartGame();
        }

        public void CallCmd_GameSceneLoaded(int gameMode, int playerCountInRoom)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_GameSceneLoaded called on server.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            // gameMode is written before playerCountInRoom and read back in that order. Swapping
            // either side swaps the two values.
            writer.WritePackedUInt32((uint)gameMode);
            writer.WritePackedUInt32((uint)playerCountInRoom);
            SendCommandInternal(kCmdCmd_GameSceneLoaded, writer, "Cmd_GameSceneLoaded");
        }

        protected static void InvokeCmdCmd_GameSceneLoaded(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_GameSceneLoaded called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_GameSceneLoaded((int)reader.ReadPackedUInt32(), (int)reader.ReadPackedUInt32());
        }

        public void CallCmd_CommitSelfTf(Vector3 pos, Quaternion rot)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_CommitSelfTf called on server.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            // pos is written before rot; the invoker reads a Vector3 and then a Quaternion.
            writer.Write(pos);
            writer.Write(rot);
            SendCommandInternal(kCmdCmd_CommitSelfTf, writer, "Cmd_CommitSelfTf");
        }

        protected static void InvokeCmdCmd_CommitSelfTf(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_CommitSelfTf called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_CommitSelfTf(reader.ReadVector3(), reader.ReadQuaternion());
        }

        public void CallCmd_CommitAnimInfo(AnimInfo info)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_CommitAnimInfo called on server.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            // The generated writer must pair with _ReadAnimInfo_None in the invoker, or the
            // struct's fields are read misaligned.
            GeneratedNetworkCode._WriteAnimInfo_None(writer, info);
            SendCommandInternal(kCmdCmd_CommitAnimInfo, writer, "Cmd_CommitAnimInfo");
        }

        protected static void InvokeCmdCmd_CommitAnimInfo(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_CommitAnimInfo called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_CommitAnimInfo(GeneratedNetworkCode._ReadAnimInfo_None(reader));
        }

        public void CallCmd_CommitHeroStates(HeroState info)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_CommitHeroStates called on server.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            // This uses the same HeroState encoding as Cmd_TargetBeHit and Target_BeHit, so a
            // change to it affects all three.
            GeneratedNetworkCode._WriteHeroState_None(writer, info);
            SendCommandInternal(kCmdCmd_CommitHeroStates, writer, "Cmd_CommitHeroStates");
        }

        protected static void InvokeCmdCmd_CommitHeroStates(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_CommitHeroStates called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_CommitHeroStates(GeneratedNetworkCode._ReadHeroState_None(reader));
        }

        public void CallCmd_CommitEquip(EquipInSlots info)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_CommitEquip called on server.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            // The generated writer must pair with _ReadEquipInSlots_None in the invoker.
            GeneratedNetworkCode._WriteEquipInSlots_None(writer, info);
            SendCommandInternal(kCmdCmd_CommitEquip, writer, "Cmd_CommitEquip");
        }

        protected static void InvokeCmdCmd_CommitEquip(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_CommitEquip called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_CommitEquip(GeneratedNetworkCode._ReadEquipInSlots_None(reader));
        }

        public void CallCmd_CommitLife(float life)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_CommitLife called on server.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.Write(life);
            SendCommandInternal(kCmdCmd_CommitLife, writer, "Cmd_CommitLife");
        }

        protected static void InvokeCmdCmd_CommitLife(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_CommitLife called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_CommitLife(reader.ReadSingle());
        }

        public void CallCmd_CommitIsOnGround(bool isOnGround)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("Command function Cmd_CommitIsOnGround called on server.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.Write(isOnGround);
            SendCommandInternal(kCmdCmd_CommitIsOnGround, writer, "Cmd_CommitIsOnGround");
        }

        protected static void InvokeCmdCmd_CommitIsOnGround(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("Command Cmd_CommitIsOnGround called on client.");
                return;
            }
            ((DataForSync)obj).Cmd_CommitIsOnGround(reader.ReadBoolean());
        }

        public void CallRpc_ShowEnemy(int index)
        {
            // A ClientRpc is only sent while a server is active and runs on the clients.
            if (!NetworkServer.active)
            {
                Debug.LogError("RPC Function Rpc_ShowEnemy called on client.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.WritePackedUInt32((uint)index);
            SendRPCInternal(kRpcRpc_ShowEnemy, writer, "Rpc_ShowEnemy");
        }

        protected static void InvokeRpcRpc_ShowEnemy(NetworkBehaviour obj, NetworkReader reader)
        {
            // On a host the client is also active, so the host runs the RPC as well.
            if (!NetworkClient.active)
            {
                Debug.LogError("RPC Rpc_ShowEnemy called on server.");
                return;
            }
            ((DataForSync)obj).Rpc_ShowEnemy((int)reader.ReadPackedUInt32());
        }

        public void CallRpc_OnDestroyEnemy(int index)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("RPC Function Rpc_OnDestroyEnemy called on client.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.WritePackedUInt32((uint)index);
            SendRPCInternal(kRpcRpc_OnDestroyEnemy, writer, "Rpc_OnDestroyEnemy");
        }

        protected static void InvokeRpcRpc_OnDestroyEnemy(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("RPC Rpc_OnDestroyEnemy called on server.");
                return;
            }
            ((DataForSync)obj).Rpc_OnDestroyEnemy((int)reader.ReadPackedUInt32());
        }

        public void CallRpc_OpenDoor(int index)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("RPC Function Rpc_OpenDoor called on client.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.WritePackedUInt32((uint)index);
            SendRPCInternal(kRpcRpc_OpenDoor, writer, "Rpc_OpenDoor");
        }

        protected static void InvokeRpcRpc_OpenDoor(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("RPC Rpc_OpenDoor called on server.");
                return;
            }
            ((DataForSync)obj).Rpc_OpenDoor((int)reader.ReadPackedUInt32());
        }

        public void CallRpc_CloseDoor(int index)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("RPC Function Rpc_CloseDoor called on client.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.WritePackedUInt32((uint)index);
            SendRPCInternal(kRpcRpc_CloseDoor, writer, "Rpc_CloseDoor");
        }

        protected static void InvokeRpcRpc_CloseDoor(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("RPC Rpc_CloseDoor called on server.");
                return;
            }
            ((DataForSync)obj).Rpc_CloseDoor((int)reader.ReadPackedUInt32());
        }

        public void CallRpc_SwitchDoor(int index, bool newState)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("RPC Function Rpc_SwitchDoor called on client.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.WritePackedUInt32((uint)index);
            // newState follows the index and is read after it. Cmd_SwitchDoor sends only the
            // index.
            writer.Write(newState);
            SendRPCInternal(kRpcRpc_SwitchDoor, writer, "Rpc_SwitchDoor");
        }

        protected static void InvokeRpcRpc_SwitchDoor(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("RPC Rpc_SwitchDoor called on server.");
                return;
            }
            ((DataForSync)obj).Rpc_SwitchDoor((int)reader.ReadPackedUInt32(), reader.ReadBoolean());
        }

        public void CallRpc_OnOtherClientDisconnected(string playerName)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("RPC Function Rpc_OnOtherClientDisconnected called on client.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.Write(playerName);
            SendRPCInternal(kRpcRpc_OnOtherClientDisconnected, writer, "Rpc_OnOtherClientDisconnected");
        }

        protected static void InvokeRpcRpc_OnOtherClientDisconnected(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("RPC Rpc_OnOtherClientDisconnected called on server.");
                return;
            }
            ((DataForSync)obj).Rpc_OnOtherClientDisconnected(reader.ReadString());
        }

        public void CallRpc_Response(string[] names)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("RPC Function Rpc_Response called on client.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            // The array goes through the generated writer; InvokeRpcRpc_Response reads it with the
            // matching generated reader.
            GeneratedNetworkCode._WriteArrayString_None(writer, names);
            SendRPCInternal(kRpcRpc_Response, writer, "Rpc_Response");
        }

        protected static void InvokeRpcRpc_Response(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("RPC Rpc_Response called on server.");
                return;
            }
            ((DataForSync)obj).Rpc_Response(GeneratedNetworkCode._ReadArrayString_None(reader));
        }

        public void CallRpc_OnAllGameSceneLoaded()
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("RPC Function Rpc_OnAllGameSceneLoaded called on client.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            // The RPC carries no arguments, so the message is the id alone.
            SendRPCInternal(kRpcRpc_OnAllGameSceneLoaded, writer, "Rpc_OnAllGameSceneLoaded");
        }

        protected static void InvokeRpcRpc_OnAllGameSceneLoaded(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("RPC Rpc_OnAllGameSceneLoaded called on server.");
                return;
            }
            ((DataForSync)obj).Rpc_OnAllGameSceneLoaded();
        }

        /// <summary>
        /// Unlike the ClientRpcs, this goes only to the given connection.
        /// </summary>
        public void CallTarget_BeHit(NetworkConnection target, int index, HeroState state, Vector3 backDistance)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("TargetRPC Function Target_BeHit called on client.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.WritePackedUInt32((uint)index);
            GeneratedNetworkCode._WriteHeroState_None(writer, state);
            writer.Write(backDistance);
            // The connection itself is not written, only the id and arguments.
            SendTargetRPCInternal(target, kTargetRpcTarget_BeHit, writer, "Target_BeHit");
        }

        /// <summary>
        /// The wire carries no connection, so the client passes its own ready connection as the
        /// first argument.
        /// </summary>
        protected static void InvokeRpcTarget_BeHit(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("TargetRPC Target_BeHit called on server.");
                return;
            }
            ((DataForSync)obj).Target_BeHit(ClientScene.readyConnection, (int)reader.ReadPackedUInt32(), GeneratedNetworkCode._ReadHeroState_None(reader), reader.ReadVector3());
        }

        public void CallTarget_Disconnect(NetworkConnection target, string nameToKick)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("TargetRPC Function Target_Disconnect called on client.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            writer.Write(nameToKick);
            SendTargetRPCInternal(target, kTargetRpcTarget_Disconnect, writer, "Target_Disconnect");
        }

        /// <summary>
        /// Like Target_BeHit, the first argument is the client's ready connection, not a value read
        /// from the message.
        /// </summary>
        protected static void InvokeRpcTarget_Disconnect(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("TargetRPC Target_Disconnect called on server.");
                return;
            }
            ((DataForSync)obj).Target_Disconnect(ClientScene.readyConnection, reader.ReadString());
        }

        public void CallTarget_StartGame(NetworkConnection target, int dsCount)
        {
            if (!NetworkServer.active)
            {
                Debug.LogError("TargetRPC Function Target_StartGame called on client.");
                return;
            }
            NetworkWriter writer = new NetworkWriter();
            // dsCount uses the same packed form as the indices: a negative count comes back
            // negative after the cast.
            writer.WritePackedUInt32((uint)dsCount);
            SendTargetRPCInternal(target, kTargetRpcTarget_StartGame, writer, "Target_StartGame");
        }

        /// <summary>
        /// The first argument is the client's ready connection, followed by the packed dsCount.
        /// </summary>
        protected static void InvokeRpcTarget_StartGame(NetworkBehaviour obj, NetworkReader reader)
        {
            if (!NetworkClient.active)
            {
                Debug.LogError("TargetRPC Target_StartGame called on server.");
                return;
            }
            ((DataForSync)obj).Target_StartGame(ClientScene.readyConnection, (int)reader.ReadPackedUInt32());
        }

        // The values last sent, to find which sync vars changed (the weaver's setters mark them instead).
        private bool ___synced;
        /// <summary>
        /// Each of these pairs with one sync var and one mask bit.
        /// </summary>
        private bool ___isInvaderSent;
        private string ___userNameSent;
        private float ___lifeSent;
        private bool ___isOnGroundSent;
        private Vector3 ___playerPosSent;
        private Quaternion ___playerRotSent;

        /// <summary>
        /// Every sync var appears here, and each one must also be compared in OnSerialize. A var
        /// missing from either place is never detected as changed.
        /// </summary>
        private void ___Synced()
        {
            ___synced = true;
            ___isInvaderSent = isInvader;
            ___userNameSent = userName;
            ___lifeSent = life;
            ___isOnGroundSent = isOnGround;
            ___playerPosSent = playerPos;
            ___playerRotSent = playerRot;
        }

        /// <summary>
        /// Initial state: every sync var, then the three sync lists. Later: a mask of the sync vars changed
        /// since the last call, then those values.
        /// </summary>
        public override bool OnSerialize(NetworkWriter writer, bool initialState)
        {
            // On the first call this takes a snapshot of the current values. If that call is not
            // the initial state, nothing compares as changed and only a mask of 0 is written.
            if (!___synced)
            {
                ___Synced();
            }
            // This branch leaves the snapshot untouched, so the next delta still carries the
            // changes made since the previous delta, not since this full write.
            if (initialState)
            {
                writer.Write(isInvader);
                writer.Write(userName);
                writer.Write(life);
                writer.Write(isOnGround);
                writer.Write(playerPos);
                writer.Write(playerRot);
                // The three lists are written only in the initial state. The delta below carries
                // no list data.
                GeneratedNetworkCode._WriteStructSync_AnimInfo_None(writer, sync_AnimInfo);
                GeneratedNetworkCode._WriteStructSync_HeroState_None(writer, sync_HeroState);
                GeneratedNetworkCode._WriteStructSync_Equip_None(writer, sync_Equip);
                return true;
            }
            // Each changed field ORs in its own bit. OnDeserialize uses the same bit for the same
            // field, so a bit can only be reassigned on both sides together.
            uint dirty = 0u;
            if (___isInvaderSent != isInvader)
            {
                dirty |= 1u;
            }
            // Strings compare by value here. A null and an empty userName count as different and
            // set the bit.
            if (___userNameSent != userName)
            {
                dirty |= 2u;
            }
            // A NaN life never equals itself, so while life is NaN this bit is set and life is
            // written on every call.
            if (___lifeSent != life)
            {
                dirty |= 4u;
            }
            if (___isOnGroundSent != isOnGround)
            {
                dirty |= 8u;
            }
            // Unity compares Vector3 and Quaternion approximately, so a change of playerPos or
            // playerRot within that tolerance sets no bit.
            if (___playerPosSent != playerPos)
            {
                dirty |= 16u;
            }
            if (___playerRotSent != playerRot)
            {
                dirty |= 32u;
            }
            // The mask goes out first so the reader knows which values follow. The bits are 1
            // isInvader, 2 userName, 4 life, 8 isOnGround, 16 playerPos and 32 playerRot. If only
            // life and playerPos changed, the mask is 4 | 16 = 20, followed by life and then
            // playerPos.
            writer.WritePackedUInt32(dirty);
            if ((dirty & 1u) != 0u)
            {
                writer.Write(isInvader);
            }
            if ((dirty & 2u) != 0u)
            {
                writer.Write(userName);
            }
            if ((dirty & 4u) != 0u)
            {
                writer.Write(life);
            }
            if ((dirty & 8u) != 0u)
            {
                writer.Write(isOnGround);
            }
            if ((dirty & 16u) != 0u)
            {
                writer.Write(playerPos);
            }
            if ((dirty & 32u) != 0u)
            {
                writer.Write(playerRot);
            }
            // This runs whether or not any bit was set, so after every delta the snapshot equals
            // the values as of this call.
            ___Synced();
            // Returns false when only the zero mask was written.
            return dirty != 0u;
        }

        /// <summary>
        /// Initial state sets the fields; a change calls the sync var's hook with the new value (the hook
        /// stores it), or sets the field when it has none.
        /// </summary>
        public override void OnDeserialize(NetworkReader reader, bool initialState)
        {
            if (initialState)
            {
                // The reads follow the write order of OnSerialize's initial branch: the six sync
                // vars, then the three lists.
                isInvader = reader.ReadBoolean();
                userName = reader.ReadString();
                life = reader.ReadSingle();
                isOnGround = reader.ReadBoolean();
                playerPos = reader.ReadVector3();
                playerRot = reader.ReadQuaternion();
                GeneratedNetworkCode._ReadStructSync_AnimInfo_None(reader, sync_AnimInfo);
                GeneratedNetworkCode._ReadStructSync_HeroState_None(reader, sync_HeroState);
                GeneratedNetworkCode._ReadStructSync_Equip_None(reader, sync_Equip);
                return;
            }
            // The bits must be tested in the same order OnSerialize writes them, because a value
            // read out of turn shifts every later value. A mask of 0 reads nothing more.
            uint dirty = reader.ReadPackedUInt32();
            if ((dirty & 1u) != 0u)
            {
                // The hook receives the new value. The field is not set beforehand, so it still
                // holds the old value while the hook runs.
                OnChangeIsInvader(reader.ReadBoolean());
            }
            if ((dirty & 2u) != 0u)
            {
                OnChangeName(reader.ReadString());
            }
            if ((dirty & 4u) != 0u)
            {
                OnChangeLife(reader.ReadSingle());
            }
            if ((dirty & 8u) != 0u)
            {
                OnChange_IsOnGround(reader.ReadBoolean());
            }
            if ((dirty & 16u) != 0u)
            {
                // playerPos and playerRot have no hook, so their fields are set directly.
                playerPos = reader.ReadVector3();
            }
            if ((dirty & 32u) != 0u)
            {
                playerRot = reader.ReadQuaternion();
            }
        }
    }
}
