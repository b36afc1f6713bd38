/*
 * Game server that reports player changes to the master through a queue instead of sending each
 * state message directly. AddPlayer, RemovePlayer and EnableEnterWhenInGame each append a
 * MyUpdateGameServerStateMessage to gameServerStateUpdates. Update sends and removes every queued
 * message whenever the master connection is up, so changes made while it is down wait until it
 * reconnects. Update overrides the base one and keeps only the queue flush, plus the webGL server
 * update when no network manager is used.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using MasterServerKit;

namespace ralretix
{
    public class MyGameServer : GameServer
    {
        protected List<MyUpdateGameServerStateMessage> gameServerStateUpdates = new List<MyUpdateGameServerStateMessage>();
        const float kEmptyTime = 10800;//60*60*3
        float shutDownDelay;
        float emptyTimePoint;

        protected override void Start()
        {
            base.Start();
            // Random.Range with int bounds excludes the upper one, so the delay lies between 10200
            // and 10799 seconds.
            shutDownDelay = kEmptyTime + UnityEngine.Random.Range(-600, 600);

        }

        protected override void Update()
        {
            /* GameServerBehaviour里，原来是强制每0.5秒发一个GameServerState给Master，但极少情况下，Master未处理完，Room又发来了，
             * 所以就在这里代理了一下，先存下来，用MyUpdateGameServerStateMessage，每次发生state改变时，就加个，直到发出去为止
             */
            if (gameToMaster != null && gameToMaster.isConnected)
            {
                // 这一步貌似没多余，但万一代码中有未知的地方发送了state，那这里正好可以发送出去，而不报错
                List<MyUpdateGameServerStateMessage> arrTemp = new List<MyUpdateGameServerStateMessage>();
                // Sent items are collected into arrTemp and removed afterwards, because removing
                // from gameServerStateUpdates inside this foreach would invalidate the enumerator
                // and throw.
                foreach (var item in gameServerStateUpdates)
                {
                    gameToMaster.Send(GameRoomsNetworkProtocol.UpdateGameServerState, item);
                    arrTemp.Add(item);
                }
                foreach (var item in arrTemp)
                {
                    gameServerStateUpdates.Remove(item);
                }
            }

            if (!useNetworkManager)
            {
                webGLServer.Update();
            }
        }
        void Update_ShutDownWhenNoPlayerForLongTime()
        {
            if (players.Count > 0)
                emptyTimePoint = Time.time;
            if (Time.time > emptyTimePoint + shutDownDelay)
            {
                CloseWhenEmpty();
                emptyTimePoint = Time.time + 99999;
            }
        }
        /* 游戏中断线后处理逻辑记录
         * 假如在游戏场景断线则直接从server的players移除，仅此而已，其余逻辑应交给client去判断
         * 
         * 例如：
         * 1.zoneServer的players移除的时机必须确认其在游戏中断，则自己死亡并清理死尸
         * 2.遣返逻辑：例如zoneServer1移除player1，而player1在zoneServer2，则zoneServer1提醒zoneServer2移除player1（多服务器间中转）
         *       假如zoneServer2是客户端服务端融合，则应该提醒客户端断掉连接
         * 
         */
        public override void RemovePlayer(NetworkConnection conn)
        {
            int countBefore = players.Count;
            UnityEngine.MonoBehaviour.print("before remove===============================players.Count:" + players.Count);
            // A connection with no matching player returns early, so nothing is removed and no
            // state message is queued.
            Player p1 = players.Find(x => x.connection == conn);
            if (p1 == null)
                return;
            base.BaseRemovePlayer(conn);
            UnityEngine.MonoBehaviour.print("after remove===============================players.Count:" + players.Count);

            MyUpdateGameServerStateMessage netObj = new MyUpdateGameServerStateMessage();
            netObj.numPlayers = players.Count;
            // Only the removed player's name is sent, with numPlayers holding the count left after
            // removal; maxPlayers -1 matches the value AddPlayer sends.
            netObj.playerNames = new string[] { p1.name };
            netObj.maxPlayers = -1;
            gameServerStateUpdates.Add(netObj);
            // CloseWhenEmpty is called only when the removal actually lowered the count and
            // closeWhenEmpty is set.
            if (countBefore != players.Count)
            {
                if (closeWhenEmpty)
                    CloseWhenEmpty();
            }
        }
        /// <summary>基类RemovePlayer不能外部调用，这里是为了调用</summary>
        public void BaseRemovePlayer(NetworkConnection conn)
        {
            base.BaseRemovePlayer(conn);
        }
        /// <summary>添加角色</summary>
        public override void AddPlayer(NetworkConnection conn, string username)
        {
            BaseAddPlayer(conn, username);

            MyUpdateGameServerStateMessage netObj = new MyUpdateGameServerStateMessage();
            netObj.numPlayers = players.Count;
            netObj.playerNames = new string[] { username };
            // 这里不是1比1而是不限制进入
            netObj.maxPlayers = -1;

            gameServerStateUpdates.Add(netObj);
        }
        /// <summary>是否允许在游戏进行过程中进入房间</summary>
        public void EnableEnterWhenInGame(bool enableEnter)
        {
            MyUpdateGameServerStateMessage netObj = new MyUpdateGameServerStateMessage();
            netObj.numPlayers = players.Count;
            netObj.playerNames = new string[0];
            // With 3 players, enabling gives maxPlayers 4 and disabling gives 3, equal to the
            // current count.
            netObj.maxPlayers = players.Count + (enableEnter ? 1 : 0);// 开启则能进入1个玩家
            // 这个是允许在游戏进行中进入的开关
            netObj.allowEnter = enableEnter;

            gameServerStateUpdates.Add(netObj);
        }
    }
}
