/*
 * Keeps one networked object in step with the local game objects it stands for, either a player or
 * an enemy, as chosen by isPlayerOrEnemy. Each fixed step, the instance that owns the data (the
 * local player, or the host for enemies) commits state from go_self to the server through
 * commands, sync lists and SyncVars. Every other instance reads that state back into go_other
 * through network_forMirovio. The same object also carries room and game messages: enemy spawn and
 * destroy, doors, hits, kicks, player lists, game start and scene-loaded checks. Commands run on
 * the server and fan out to clients through ClientRpc or TargetRpc calls.
 */
using I2.Loc;
using MasterServerKit;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;

namespace ralretix
{
    public partial class DataForSync : NetworkBehaviour
    {
        /// <summary>
        /// The scene object this instance reads its state from and commits: the local player, or,
        /// on the host, the enemy it drives.
        /// </summary>
        public GameObject go_self;
        /// <summary>
        /// The scene object that shows a remote player or enemy and is refreshed from the synced
        /// values; it is null until one of the Delay_ coroutines or a hook assigns it.
        /// </summary>
        public GameObject go_other;
        /// <summary>
        /// True for player objects and false for enemy objects; this flag picks the startup
        /// coroutine, the commit/refresh direction in FixedUpdate and the early exit in
        /// OnNetworkDestroy.
        /// </summary>
        public bool isPlayerOrEnemy;

        #region 同步变量
        /// <summary>
        /// 是否是侵略者
        /// </summary>
        [SyncVar(hook = "OnChangeIsInvader")]
        public bool isInvader;

        /// <summary>
        /// Taken from Network_forMirovio.Instance in Start and again in InitFormRoomToGame; every
        /// refresh, RPC handler and commit goes through it.
        /// </summary>
        INetwork_forMirovio network_forMirovio;
        /// <summary>
        /// 在Network_forLcc中的index
        /// </summary>
        public int indexInForMirovio;

        /// <summary>
        /// 如果为空，别人看到的名字也为空
        /// </summary>
        [SyncVar(hook = "OnChangeName")]
        public string userName;
        /// <summary>
        /// Static, so it is shared by every instance. Delay_Assign sets it once the local player
        /// has started, and Delay_RegisterAct_Player on remote player objects waits for it.
        /// </summary>
        static bool hasStartLocal = false;

        /// <summary>
        /// Each of these sync lists is used as a single slot: the Cmd_Commit methods keep at most
        /// one element, at index 0.
        /// </summary>
        Sync_AnimInfo sync_AnimInfo = new Sync_AnimInfo();

        Sync_HeroState sync_HeroState = new Sync_HeroState();

        Sync_Equip sync_Equip = new Sync_Equip();

        Sync_Float sync_Life = new Sync_Float();
        #endregion

        /// <summary>
        /// Runs on the server; setting the SyncVar there sends the new value to clients and fires
        /// OnChangeIsInvader on them.
        /// </summary>
        [Command]
        public void Cmd_CommitIsInvader(bool isInvader)
        {
            this.isInvader = isInvader;
        }

        private void OnChangeIsInvader(bool isInvader)
        {
            // With a UNET SyncVar hook the field is not assigned for us, so the hook writes the
            // new value itself.
            this.isInvader = isInvader;
            if (!isLocalPlayer)
            {
                // On remote copies, this replaces whatever go_other held with the dedicated
                // invader object and makes it visible.
                go_other = NetMgr.Instance.goOtherInvader;
                go_other.SetActive(true);
                print("assign new invader!!!!");
            }
        }

        [Command]
        public void Cmd_CommitUserName(string newName)
        {
            userName = newName;
        }

        private void OnChangeName(string newName)
        {
            // userName still holds the old value at this point, so the log shows old and new side
            // by side.
            print("---------************  userName:" + userName + " newName:" + newName);
            userName = newName;
            // Only the label of a remote copy is updated here; the local player's label is set
            // directly in InitFormRoomToGame.
            if (go_other != null)
            {
                TextMesh textMesh = go_other.GetComponentInChildren<TextMesh>();
                if (textMesh != null)
                {
                    textMesh.text = userName;
                }
            }
        }

        private void Start()
        {
            // Each sync list gets a back reference to this object so its commit and change
            // callbacks can reach the owning DataForSync.
            network_forMirovio = Network_forMirovio.Instance;
            sync_HeroState.Init(this);
            sync_Equip.Init(this);
            sync_AnimInfo.Init(this);
            sync_Life.Init(this);
        }

        #region 客户端关键函数
        /// <summary>
        /// 客户端函数：
        /// 用同步的变量赋值给go_other的相应属性
        /// </summary>
        public void InitFormRoomToGame()
        {
            // Fetched again here because this can be called before Start has run on this object.
            network_forMirovio = Network_forMirovio.Instance;
            if (isLocalPlayer)
            {
                // 1. 添加给自己
                NetMgr.Instance.dataForSyncPlayer = this;
                // Sends our name to the server so that every other client's OnChangeName hook
                // labels our remote copy.
                CallCmd_CommitUserName(MyClientApi.Instance.gameClient.username);
                go_self = NetMgr.Instance.goPlayer;
                var tp = go_self.GetComponentInChildren<TextMesh>();
                if (tp != null)
                {
                    tp.text = MyClientApi.Instance.gameClient.username;
                }
            }
            else
            {
                // 2. 派发给其他客人
                go_other = NetMgr.Instance.GetOtherGamer(isInvader);
                go_other.SetActive(true);
                RegisterAction_notLocalPlayer();
            }
        }


        public override void OnStartLocalPlayer()
        {
            print("--------OnStartLocalPlayer");
            // UNET calls this only on the client that owns this player object; the assignment is
            // postponed by one frame in Delay_Assign.
            StartCoroutine(Delay_Assign());
        }

        public override void OnStartClient()
        {
            print("--------OnStartClient");
            // Players wait for the local player to start, while enemies only wait a frame before
            // taking a slot.
            if(isPlayerOrEnemy)
            {
                StartCoroutine(Delay_RegisterAct_Player());
            }
            else
            {
                StartCoroutine(Delay_RegisterAct_Enemy());
            }
        }

        public override void OnNetworkDestroy()
        {
            // Enemy objects leave with no further handling; everything below is for a departing
            // player.
            if(!isPlayerOrEnemy)
            {
                return;
            }
            print("=====================OnNetworkDestroy:" + (go_other != null ? go_other.name : "null"));
            if(go_other)
            {
                network_forMirovio.OnOtherQuit(go_other);
                go_other.SetActive(false);
            }
            // The request is sent through the local player's object so the server can broadcast
            // the updated player list to the room.
            NetMgr.Instance.dataForSyncPlayer.CallCmd_RequestPlayers();

            if (isPlayerOrEnemy)
            {
                // A LAN client whose host has left goes straight back to the lobby instead of
                // showing the message.
                if(NetMgr.isLanGame && !NetMgr.isHost)
                {
                    UI_netGame.OnExitToLobbyButtonPressed();
                    return;
                }
                if (NetMgr.isInGameOrRoom)
                {
                    LocalizedString ls = "msg/net/otherQuit";
                    MsgBoxMgr.ShowMsg_0Btn(ls, null);
                }
            }
        }
        #endregion

        #region 启动时分配自己或派发对象
        /// <summary>
        /// 如果是自己就赋值dataForSyncPlayer
        /// </summary>
        /// <returns></returns>
        private IEnumerator Delay_Assign()
        {
            //等到执行Update（包括所有start）
            yield return null;

            NetMgr.Instance.dataForSyncPlayer = this;
            if (NetMgr.isEnterPlayingGame)
            {
                // Joining a game that is already running marks this player as the invader, and the
                // SyncVar spreads that to the others.
                CallCmd_CommitIsInvader(true);
            }
            go_self = NetMgr.Instance.goPlayer;
            hasStartLocal = true;

            // Outside a game or room, the player list is requested at once so the room UI can show
            // names.
            if (!NetMgr.isInGameOrRoom)
            {
                print("=====================Delay_Assign");
                CallCmd_RequestPlayers();
            }

        }
        
        private IEnumerator Delay_RegisterAct_Enemy()
        {
            yield return null;
            //在Network_forLcc中的index
            indexInForMirovio = NetMgr.Instance.Get_IndexNeedToAssign();
            if (indexInForMirovio < 0)
            {
                yield break;
            }

            // On the host the enemy in that slot is the source of data and is committed; on a
            // client it is the target that gets refreshed.
            if (NetMgr.isHost)
            {
                go_self = NetMgr.Instance.arrOther[indexInForMirovio];
            }
            else
            {
                go_other = NetMgr.Instance.arrOther[indexInForMirovio];
                RegisterAction_notLocalPlayer();
            }

        }
        private IEnumerator Delay_RegisterAct_Player()
        {
            do
            {
                yield return null;
            }
            while(!hasStartLocal);//避免进房间时本地还没开始

            if(!isLocalPlayer)
            {
                go_other = NetMgr.Instance.GetOtherGamer(isInvader);
                RegisterAction_notLocalPlayer();
                // On the host, once in a game or room, it waits two seconds after another player
                // arrives and then runs the enemy handling on the UI.
                if (NetMgr.isHost && NetMgr.isInGameOrRoom)
                {
                    yield return new WaitForSeconds(2);
                    print("**************------------------- before Btn_DealWithEnemies");
                    UI_netGame.Instance.Btn_DealWithEnemies();
                }
            }
        }
        #endregion

        #region 常规运行
        private void FixedUpdate()
        {
            // Owner commits and others refresh: a local player commits and a remote player
            // refreshes; for enemies the host commits and clients refresh.
            if(isPlayerOrEnemy)
            {
                if (!isLocalPlayer)
                {
                    Update_Refresh();
                }
                else
                {
                    Update_Commit();
                }
            }
            else
            {
                if(NetMgr.isHost)
                {//如果是host，则提交go_self给network_forMirovio
                    Update_Commit();
                }
                else
                {//如果是client，则获取network_forLcc的相应数据并给go_other
                    Update_Refresh();
                }
            }
        }
        public override float GetNetworkSendInterval()
        {
            // Asks UNET to send dirty sync data up to every 0.01 s, which is about 100 times a
            // second.
            return 0.01f;
        }
        #endregion

        #region host给client发送require->spawn
        /// <summary>
        /// 在Host执行：生成enemy并交给客户端控制
        /// </summary>
        /// <param name="index"></param>
        [Command]
        public void Cmd_SpawnEnemy(int index)
        {
            // Clients are told to show the enemy before the networked object is spawned.
            CallRpc_ShowEnemy(index);
            GameObject enemy = Instantiate(DataInServer.Instance.dataForSync_enemyPrefab);
            // The spawned object gets client authority for the connection that sent the command,
            // so that client may send commands through it.
            NetworkServer.SpawnWithClientAuthority(enemy, connectionToClient);
            // The server keeps the new object at this index, replacing any earlier entry, so
            // Cmd_DestroyEnemy can find it later.
            DataInServer.Instance.arrDataForSync[index] = enemy.GetComponent<DataForSync>();
        }

        /// <summary>
        /// 客户端执行此，打开对应的Enemy
        /// </summary>
        /// <param name="index"></param>
        [ClientRpc]
        void Rpc_ShowEnemy(int index)
        {
            print("Rpc_ShowEnemy");
            NetMgr.Instance.OnShowEnemy(index);
        } 
        #endregion

        #region 销毁敌人
        /// <summary>
        /// 身为客户端，发送“需要销毁我”的信息
        /// </summary>
        /// <param name="index"></param>
        [Command]
        public void Cmd_DestroyEnemy(int index)
        {
            // An index of -1 destroys every stored enemy object; no Rpc_OnDestroyEnemy is sent in
            // this case.
            if(index == -1)
            {
                foreach (var ds in DataInServer.Instance.arrDataForSync)
                {
                    if(ds!=null)
                        NetworkServer.Destroy(ds.gameObject);
                }
                return;
            }


            DataForSync ds2 = DataInServer.Instance.arrDataForSync[index];
            if (ds2!=null)
            {
                NetworkServer.Destroy(ds2.gameObject);
                // The RPC is sent only when an object was really found and destroyed at this
                // index.
                CallRpc_OnDestroyEnemy(index);

            }
        }
        /// <summary>
        /// server检测到销毁时，给所有client发送销毁信息
        /// </summary>
        /// <param name="index"></param>
        [ClientRpc]
        void Rpc_OnDestroyEnemy(int index)
        {
            print("Rpc_OnDestroyEnemy");
            network_forMirovio.OnDestroyEnemy(index);
        } 
        #endregion

        #region 开关门
        /// <summary>
        /// 身为客户端，发送“需要开门”的信息
        /// </summary>
        /// <param name="index"></param>
        [Command]
        public void Cmd_OpenDoor(int index)
        {
            // Only a closed door is opened and broadcast, so repeated requests for one door send
            // one RPC at most.
            if (DataInServer.Instance.arrItemIsOpened[index] == false)
            {
                DataInServer.Instance.arrItemIsOpened[index] = true;
                CallRpc_OpenDoor(index);
            }
        }
        /// <summary>
        /// 身为客户端，发送“需要关门”的信息
        /// </summary>
        /// <param name="index"></param>
        [Command]
        public void Cmd_CloseDoor(int index)
        {
            if (DataInServer.Instance.arrItemIsOpened[index])
            {
                DataInServer.Instance.arrItemIsOpened[index] = false;
                CallRpc_CloseDoor(index);
            }
        }
        /// <summary>
        /// 身为客户端，发送“需要开关门”的信息
        /// </summary>
        /// <param name="index"></param>
        [Command]
        public void Cmd_SwitchDoor(int index)
        {
            // Indices at or past the end of the door array are ignored; the new state travels with
            // the RPC so clients set it outright.
            if (index < DataInServer.Instance.arrItemIsOpened.Length)
            {
                bool newState = !DataInServer.Instance.arrItemIsOpened[index];
                DataInServer.Instance.arrItemIsOpened[index] = newState;
                CallRpc_SwitchDoor(index, newState);
            }
        }
        [ClientRpc]
        void Rpc_OpenDoor(int index)
        {
            network_forMirovio.OpenDoor(index);
        }
        [ClientRpc]
        void Rpc_CloseDoor(int index)
        {
            network_forMirovio.CloseDoor(index);
        }
        [ClientRpc]
        void Rpc_SwitchDoor(int index, bool newState)
        {
            network_forMirovio.SwitchDoor(index, newState);
        } 
        #endregion

        /// <summary>
        /// 攻击方发送“给别人害了”的信息
        /// </summary>
        /// <param name="index"></param>
        [Command]
        public void Cmd_TargetBeHit(int index, HeroState state, Vector3 backDistance)
        {
            // Searches the server's whole scene for every DataForSync, players and enemies alike.
            DataForSync[] allDs = FindObjectsOfType<DataForSync>();

            foreach (var ds in allDs)
            {
                // Only player objects owned by another connection are hit. For example, with
                // players A, B and C, a hit sent by A reaches B and C once each.
                if (ds.isPlayerOrEnemy && this.connectionToClient != ds.connectionToClient)
                {
                    CallTarget_BeHit(ds.connectionToClient, index, state, backDistance);
                }
            }

        }
        /// <summary>
        /// 别人攻击了自己
        /// </summary>
        /// <param name="index"></param>
        [TargetRpc]
        void Target_BeHit(NetworkConnection target, int index, HeroState state, Vector3 backDistance)
        {
            // Runs only on the target connection's client; index names the enemy or hit object
            // inside network_forMirovio.
            network_forMirovio.EnemyBeHit(index, state, backDistance);
        }

        /// <summary>
        /// host把某玩家踢出
        /// </summary>
        /// <param name="nameToKick"></param>
        [Command]
        public void Cmd_KickByHost(string nameToKick)
        {
            // Only the host, the room's first player, may kick.
            MyGameServer myGameServer = FindObjectOfType<MyGameServer>();
            if (myGameServer == null || myGameServer.players.FindIndex(p => p.connection == connectionToClient) != 0)
            {
                return;
            }
            // Every DataForSync owned by another connection gets the disconnect; a client that
            // owns several such objects gets it more than once.
            DataForSync[] allDs = FindObjectsOfType<DataForSync>();
            foreach (var ds in allDs)
            {
                if (this.connectionToClient != ds.connectionToClient)
                {
                    CallTarget_Disconnect(ds.connectionToClient, nameToKick);
                }
            }
            RemovePlayerInGameServer(nameToKick);
        }
        [TargetRpc]
        void Target_Disconnect(NetworkConnection target, string nameToKick)
        {
            print("name:======**" + MyClientApi.Instance.gameClient.username + "///" + nameToKick);
            // Each receiving client checks the name against its own login, so only the named
            // player leaves the room.
            if(MyClientApi.Instance.gameClient.username == nameToKick)
            {
                UI_Room.Instance.Btn_Back();

            }

        }
        void RemovePlayerInGameServer(string playerName)
        {
            MyGameServer myGameServer = FindObjectOfType<MyGameServer>();
            if (myGameServer != null)
            {
                // Removes the first player whose name matches; nothing happens if no match or no
                // MyGameServer is found.
                var python = myGameServer.players.Find(p => p.name == playerName);
                if (python != null)
                {
                    myGameServer.BaseRemovePlayer(python.connection);
                }
            }
        }

        /// <summary>
        /// Host游戏已开始，可以进来了
        /// </summary>
        /// <param name="enableEnter"></param>
        [Command]
        public void Cmd_EnableEnterWhenInGame(bool enableEnter)
        {
            print("=================================-------------111");
            MyGameServer myGameServer = FindObjectOfType<MyGameServer>();
            if(myGameServer != null)
            {
                print("=================================-------------222");
                myGameServer.EnableEnterWhenInGame(enableEnter);
            }

        }


        /// <summary>
        /// host把其他人踢出后，给host发的信息
        /// </summary>
        /// <param name="playerName"></param>
        [Command]
        public void Cmd_OnClientDisconnected(string playerName)
        {
            // A player may only say that he himself left, not another player still in the room.
            MyGameServer myGameServer = FindObjectOfType<MyGameServer>();
            // The player is removed and the broadcast sent only if the name is unknown or belongs
            // to the sender's own connection.
            if (myGameServer != null && myGameServer.players.Exists(p => p.name == playerName && p.connection != connectionToClient))
            {
                return;
            }
            RemovePlayerInGameServer(playerName);

            CallRpc_OnOtherClientDisconnected(playerName);
        }
        [ClientRpc]
        void Rpc_OnOtherClientDisconnected(string playerName)
        {
            UI_Room.Instance.OnClientDisconnected(playerName);
        }

        [Command]
        public void Cmd_RequestPlayers()
        {
            GameServer gs = FindObjectOfType<GameServer>();
            if (gs != null)
            {
                // With a game server present, the room's player names come from its player list.
                CallRpc_Response(gs.players.ConvertAll(p => p.name).ToArray());
            }
            else
            {
                // Without one, the names come only from the game objects of the sender's own
                // player controllers.
                CallRpc_Response(connectionToClient.playerControllers.ConvertAll(p => p.gameObject.name).ToArray());
            }
        }
        [ClientRpc]
        void Rpc_Response(string[] names)
        {
            if(go_other!=null)
            {
                print("------------////****" + go_other.name);
            }
            if(go_self!=null)
            {
                print("===================///***" + go_self.name);
            }
            // Every client replaces its room name list with the array received.
            UI_Room.SetPlayerName(names);
        }

        /// <summary>
        /// Host开始游戏，调用此让client也开始
        /// </summary>
        [Command]
        public void Cmd_StartGame()
        {
            var ds = FindObjectsOfType<DataForSync>();
            foreach (var d in ds)
            {
                // Each object not owned by the host triggers Btn_Start on its owner's client;
                // dsCount is the total number of DataForSync objects, the host's included.
                if(connectionToClient != d.connectionToClient)
                {
                    CallTarget_StartGame(d.connectionToClient, ds.Length);
                }
            }
        }
        [TargetRpc]
        void Target_StartGame(NetworkConnection target, int dsCount)
        {
            print("[Target_StartGame] " + dsCount);
            UI_Room.Instance.Btn_Start();
        }

        /// <summary>
        /// client执行完loadScene->调server该方法
        /// </summary>
        /// <param name="gameMode"></param>
        [Command]
        public void Cmd_GameSceneLoaded(int gameMode, int playerCountInRoom)
        {
            // DataInServer counts the reports; the broadcast happens only once it reports that all
            // clients have loaded.
            if(DataInServer.Instance.AllGameSceneLoaded(gameMode, playerCountInRoom))
            {
                CallRpc_OnAllGameSceneLoaded();
            }
        }
        [ClientRpc]
        void Rpc_OnAllGameSceneLoaded()
        {
            network_forMirovio.OnAllClientLoadedGameScene();
        }

        #region 同步自身transform
        /// <summary>
        /// 提交自己的方位/旋转
        /// </summary>
        /// <param name="pos"></param>
        [Command]
        public void Cmd_CommitSelfTf(Vector3 pos, Quaternion rot)
        {
            playerPos = pos;
            playerRot = rot;
        }
        #endregion

        #region 同步自身动画的info参数和触发
        [Command]
        public void Cmd_CommitAnimInfo(AnimInfo info)
        {
            // The list is used as one synced value: the first commit adds index 0, and later
            // commits overwrite it.
            if (sync_AnimInfo.Count == 0)
                sync_AnimInfo.Add(info);
            else sync_AnimInfo[0] = info;
        }

        [Command]
        public void Cmd_CommitHeroStates(HeroState info)
        {
            if (sync_HeroState.Count == 0)
                sync_HeroState.Add(info);
            else sync_HeroState[0] = info;
        }

        [Command]
        public void Cmd_CommitEquip(EquipInSlots info)
        {
            if (sync_Equip.Count == 0)
                sync_Equip.Add(info);
            else sync_Equip[0] = info;
        }
        #endregion

        #region 提交生命值
        // 生命值是要被经常修改的值
        [SyncVar(hook = "OnChangeLife")]
        public float life = 100;
        [Command]
        public void Cmd_CommitLife(float life)
        {
            // Written on the server so the SyncVar reaches all clients and fires OnChangeLife.
            this.life = life;
        }

        /// <summary>
        /// life改变时让另一个client的hp产生对应改变
        /// </summary>
        /// <param name="f"></param>
        void OnChangeLife(float f)
        {
            life = f;
            // The hook only pushes life for enemies on non-host clients with a bound go_other;
            // remote players get theirs every step in Update_Refresh.
            if (network_forMirovio != null && !isPlayerOrEnemy && !NetMgr.isHost && go_other != null)
            {
                network_forMirovio.Refresh_Life(life, this);
            }
        } 
        #endregion

        #region 检测碰撞同步
        [SyncVar(hook = "OnChange_IsOnGround")]
        public bool isOnGround;
        /// <summary>
        /// 提交自己是否在地面上
        /// </summary>
        /// <param name="isOnGround"></param>
        [Command]
        public void Cmd_CommitIsOnGround(bool isOnGround)
        {
            this.isOnGround = isOnGround;
        }
        private void OnChange_IsOnGround(bool b)
        {
            isOnGround = b;
            if(network_forMirovio != null)
            {
                // indexInForMirovio is 0 unless this object took an enemy slot in
                // Delay_RegisterAct_Enemy.
                network_forMirovio.Refresh_IsOnGround(isOnGround, indexInForMirovio);
            }
        }
        #endregion
        
        /// <summary>
        /// 注册dataForSync派生类的action
        /// </summary>
        void RegisterAction_notLocalPlayer()
        {
            // Outside a game or room nothing is hooked up, so equipment and hero-state changes do
            // not reach network_forMirovio.
            if(!NetMgr.isInGameOrRoom)
            {
                return;
            }

            sync_HeroState.Act_OnChanged = network_forMirovio.On_HeroState_Changed;
            sync_Equip.Act_OnChanged = network_forMirovio.On_Equip_Changed;
        }


        /// <summary>
        /// 客户端调用，给自身赋值
        /// </summary>
        private void Update_Commit()
        {
            // Nothing is committed until go_self has been assigned by Delay_Assign,
            // InitFormRoomToGame or Delay_RegisterAct_Enemy.
            if (go_self == null)
            {
                return;
            }
            if(!NetMgr.isInGameOrRoom)
            {
                // In the lobby, fixed defaults are committed: nine empty equipment slots of -1 and
                // a constant hero state. CommitWhenChanged decides whether anything is sent.
                sync_Equip.CommitWhenChanged(new EquipInSlots(true, new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1 }));
                sync_HeroState.CommitWhenChanged(new HeroState(1, 1, 1));
                return;
            }

            // Copies go_self's pose onto this networked object so its transform matches the object
            // it stands for.
            transform.position = go_self.transform.position;
            transform.rotation = go_self.transform.rotation;
            sync_HeroState.CommitWhenChanged(network_forMirovio.Get_HeroState(this));
            sync_Equip.CommitWhenChanged(network_forMirovio.Get_EquipSlots(this));
            sync_AnimInfo.CommitWhenChanged(network_forMirovio.Get_AnimInfo(this));
            sync_Life.CommitWhenChanged(network_forMirovio.Get_Life(this));

            bool b = network_forMirovio.Get_IsOnGround(indexInForMirovio);
            // The command is sent only when the value differs from the synced one, so a steady
            // state sends nothing each step.
            if(isOnGround != b)
            {
                CallCmd_CommitIsOnGround(b);
            }
        }

        /// <summary>
        /// 客户端调用，获取network_forLcc的相应数据并给go_other
        /// </summary>
        private void Update_Refresh()
        {
            if (!NetMgr.isInGameOrRoom)
            {
                return;
            }
            if (go_other == null)
            {
                return;
            }

            // The transform goes first, then animation, life, hero state and ground flag, each
            // read from this object's synced values.
            network_forMirovio.UpdatOtherTf(this);

            // The sync lists stay empty until the owner's first commit arrives, so their index 0
            // is read only when Count is above zero.
            if(sync_AnimInfo.Count>0)
                network_forMirovio.Refresh_AnimInfo(sync_AnimInfo.GetItem(0), this);
            
            network_forMirovio.Refresh_Life(life, this);

            if (sync_HeroState.Count > 0)
                network_forMirovio.On_HeroState_Changed(sync_HeroState.GetItem(0), this);

            network_forMirovio.Refresh_IsOnGround(isOnGround, indexInForMirovio);
        }
    }
}
