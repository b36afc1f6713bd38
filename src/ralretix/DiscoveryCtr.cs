/*
 * Singleton wrapper around the Net_discovery component on the same GameObject, used for LAN room
 * discovery. On the host side it initializes discovery and, in a coroutine, stops any running
 * broadcast, rebuilds the payload and broadcasts. On the client side it initializes and listens,
 * and every broadcast heard is passed on through Act_OnReceivedData.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

namespace ralretix
{
    public class DiscoveryCtr : MonoBehaviour
    {
        public static DiscoveryCtr Instance { get; private set; }

        public Action<string, string> Act_OnReceivedData;
        Net_discovery discovery;
        string broadcastData = "data to send";
        void Awake()
        {
            Instance = this;
            discovery = GetComponent<Net_discovery>();
        }

        public void StartAsServer()
        {
            if (!discovery.Initialize())
            {
                Debug.LogError("discovery.Initialize failed!");
                return;
            }
            StartCoroutine(Coro_StartAsServer());
        }

        private IEnumerator Coro_StartAsServer()
        {
            // 还在广播状态则停止当前广播，因为后续逻辑需要修改广播数据
            if (discovery.running)
            {
                discovery.StopBroadcast();
                yield return new WaitForSeconds(0.2f);
            }

            // Four comma-separated fields, matching the four that
            // UI_LanLobby_msk.ConvertToRoomInfo expects; a public one-player room could read
            // False,1,1,Room followed by the terminator.
            broadcastData = NetMgr.isPrivateRoom + "," + NetMgr.gameMode + "," + UI_Room.playerCount + "," + NetMgr.roomName+"\0";
            discovery.broadcastData = broadcastData;

            discovery.StartAsServer();
        }

        public void StartAsClient()
        {
            if (!discovery.Initialize())
            {
                Debug.LogError("discovery.Initialize failed!");
                return;
            }
            // Skips starting when discovery is already running, so repeated Find clicks do not
            // start a second client.
            if (!discovery.running)
                discovery.StartAsClient();
        }

        public void StopBroadcast()
        {
            if (discovery.running)
                discovery.StopBroadcast();
        }

        /// 接收广播数据（客户端使用的接口）
        public void OnReceivedBroadcast(string fromAddress, string data)
        {
            MonoBehaviour.print(fromAddress + data);
            // 这里做一层中转了，广播的数据都是由这里发送的
            if (Act_OnReceivedData != null)
                Act_OnReceivedData(fromAddress, data);
        }
    }
}
