/*
 * LAN lobby panel that hosts rooms and lists the rooms found by broadcast discovery. Creating a
 * room resolves this machine's IPv4 address, starts in-process master and zone servers when the
 * tracked server processes are not all running, then starts networking against that address.
 * Finding rooms clears the list and listens for broadcasts. Each valid payload is parsed into a
 * RoomInfo kept in dicData under the sender address, and RefreshList and OnReceivedData keep one
 * button per key under tfScrollContent, named by that key.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Net;
using System;
using System.Diagnostics;
using System.Net.Sockets;

namespace ralretix
{
    public class UI_LanLobby_msk : MonoBehaviour
    {
        string masterServerBinaryPath = "MasterServer.exe";
        string zoneServerBinaryPath = "ZoneServer.exe";
        public Transform tfScrollContent;
        public GameObject matchButtonPrefab;

        public Button btnCreateGame;
        public Button btnFindRoom;
        public Button btnBack;

        public static string localIp;
        public static bool isRoomCreater;
        /// <summary>是否是进入或者退出局域网</summary>
        public static bool isEnterOrBack;

        public static Process processMasterServer;
        public static Process processZoneServer;
        /* 快速匹配房间列表——通过discovery获取 */
        Dictionary<string, RoomInfo> dicData = new Dictionary<string, RoomInfo>();
        List<GameObject> matchesToRemove;

        private void OnEnable()
        {
            // enable时标识是刚进入小菜单
            isEnterOrBack = true;
        }

        void Start()
        {
            UI_Lan_Loading.Instance.ShowLoading(false);

            btnCreateGame.onClick.AddListener(CreateRoom);
            btnFindRoom.onClick.AddListener(FindRoom);
            btnBack.onClick.AddListener(Back);

            // Assignment replaces any handler DiscoveryCtr held, so from here on broadcasts go
            // only to this lobby.
            DiscoveryCtr.Instance.Act_OnReceivedData = OnReceivedData;
        }

        void CreateRoom()
        {
            UI_Lan_Loading.Instance.ShowLoading(true);
            localIp = GetLocalIP4();
            isRoomCreater = true;
            StartCoroutine(CreateRoom_Sim());
        }

        void FindRoom()
        {
            // Clearing dicData before RefreshList destroys every existing room button, so the list
            // starts empty.
            dicData.Clear();
            RefreshList();
            DiscoveryCtr.Instance.StartAsClient();
        }

        void Back()
        {
            DiscoveryCtr.Instance.StopBroadcast();
            UI_StartNet.Instance.SwitchToShowLanUI(false);
        }


        #region 临时自动启动zone和master模拟器
        public static void CloseProcessAllInLan()
        {
            // CloseMainWindow asks each process to close through its main window; a process
            // without one is not forced to exit.
            if (processZoneServer != null && !processZoneServer.HasExited)
            {
                processZoneServer.CloseMainWindow();
            }
            if (processMasterServer != null && !processMasterServer.HasExited)
            {
                processMasterServer.CloseMainWindow();
            }
            Process[] arrGameServers = Process.GetProcessesByName("GameServer");
            print(arrGameServers.Length);
            foreach (var item in arrGameServers)
            {
                if (!item.HasExited)
                {
                    item.CloseMainWindow();
                }
            }
        }

        IEnumerator CreateRoom_Sim()
        {
            Process[] arrGameServers = Process.GetProcessesByName("GameServer");
            // Servers are relaunched when any piece is missing or has exited; everything still
            // running is first asked to close, then the master and the zone server are started in
            // that order.
            if (processMasterServer == null || processMasterServer.HasExited
                || processZoneServer == null || processZoneServer.HasExited
                || arrGameServers == null || arrGameServers.Length == 0)
            {
                CloseProcessAllInLan();
                yield return StartCoroutine(LaunchMasterServer());
                yield return StartCoroutine(LaunchZoneServer());
            }
            print("=====----localIp:" + localIp);

            UI_StartNet.Instance.SetMasterServerIp(localIp);
            UI_StartNet.Instance.StartNet();
        }

        /// <summary>启动主MasterServer</summary>
        private IEnumerator LaunchMasterServer()
        {
            string arguments = string.Format("-ip {0}", localIp);
            arguments += " -batchmode -nographics";
            MasterServerKit.MasterServer.StartFromArgs(arguments);// 本机进程内的主服（代替"MasterServer.exe"）
            yield return new WaitForSeconds(1);
        }
        /// <summary>启动游戏进程</summary>
        private IEnumerator LaunchZoneServer()
        {
            // 目前都是本地的ip
            string arguments = string.Format("-ip {0} -ip-local {0} -master-ip {0} -zone ZoneLocal -pre-spawned 2", localIp);
            arguments += " -batchmode -nographics";
            MasterServerKit.ZoneServer.StartFromArgs(arguments);// 本机进程内的区服（代替"ZoneServer.exe"）
            // The zone server gets the same address for its own, local and master IPs; networking
            // starts only after this three-second wait.
            yield return new WaitForSeconds(3);
        }
        #endregion

        RoomInfo ConvertToRoomInfo(string data)
        {
            string[] ss = data.Split(',');
            // A payload must split into exactly four fields, so a comma inside the room name makes
            // it invalid and it is dropped.
            if (ss.Length != 4)
                return null;
            int mode;
            int playerCount;
            // The mode must be a valid index into UI_CreateGame.ArrGameMode, because SetBtnData
            // later reads that array with it.
            if (!int.TryParse(ss[1], out mode) || mode < 0 || mode >= UI_CreateGame.ArrGameMode.Length)
                return null;
            if (!int.TryParse(ss[2], out playerCount))
                return null;
            RoomInfo info = new RoomInfo();
            // Case-insensitive match, so True or true mark a private room and any other text means
            // public; True,1,1,Room gives a private mode-1 room named Room with one player.
            info.isPrivate = ss[0].Equals("true", StringComparison.OrdinalIgnoreCase);
            info.mode = mode;
            info.playerCount = playerCount;
            info.name = ss[3];
            info.isPlaying = false;
            return info;
        }
        void OnReceivedData(string fromAddress, string data)
        {
            // Everything after the seventh character of the sender address is kept; that string
            // keys dicData, names the button GameObject and becomes the button's ip.
            string from = fromAddress.Substring(7);
            RoomInfo info = ConvertToRoomInfo(data);
            if (info == null)
            {
                UnityEngine.Debug.LogError("OnReceivedData format error:" + data);
                return;
            }
            if (dicData.ContainsKey(from))
            {
                dicData[from] = info;
            }
            else
                dicData.Add(from, info);
            RefreshList();
            // RefreshList has just rebuilt matchesToRemove from all current children, so a key
            // already matched by a child name is skipped and only new rooms get a button.
            foreach (var item in dicData)
            {
                // 房间已存在，则跳过
                if (matchesToRemove.Find(obj => obj.name == item.Key))
                    continue;
                // 添加新房间
                var matchObject = Instantiate(matchButtonPrefab);
                matchObject.name = item.Key;
                MyMatchBtn curBtn = matchObject.GetComponent<MyMatchBtn>();
                SetBtnData(curBtn, item.Key, item.Value);
                curBtn.transform.SetParent(tfScrollContent.transform, false);
            }
        }
        /// <summary>刷新列表</summary>
        void RefreshList()
        {
            // 遍历已经存在房间，如果房间不存在了则删除
            matchesToRemove = new List<GameObject>();
            // Children are gathered into matchesToRemove first; Unity defers Destroy to the end of
            // the frame, so destroyed buttons stay listed until then.
            for (int i = 0; i < tfScrollContent.transform.childCount; i++)
            {
                matchesToRemove.Add(tfScrollContent.transform.GetChild(i).gameObject);
            }
            foreach (var item in matchesToRemove)
            {
                if (!dicData.ContainsKey(item.name))
                {
                    Destroy(item);
                }
                else
                {
                    MyMatchBtn btn = item.GetComponent<MyMatchBtn>();
                    SetBtnData(btn, item.name, dicData[item.name]);
                }
            }
        }
        void SetBtnData(MyMatchBtn btn, string ip, RoomInfo roomInfo)
        {
            btn.SetMatchData(roomInfo.name, 0, ip, roomInfo.isPrivate, roomInfo.isPlaying);
            btn.labelTop.text = roomInfo.name;
            btn.txtGameMode.text = UI_CreateGame.ArrGameMode[roomInfo.mode];
            btn.labelBottom.text = roomInfo.playerCount + "/2";
            // Rooms hold two players, shown as count/2, and only a room with exactly one player
            // can be joined: 0/2 and 2/2 both disable the button.
            btn.GetComponent<Button>().interactable = (roomInfo.playerCount == 1);
            // 以后再开启显示是否在游戏中
            btn.txtPlaying.gameObject.SetActive(false);
            btn.txtIndex.text = string.Empty;
        }

        /// <summary>超级简单的获取IPV4</summary>
        string GetLocalIP4()
        {
            // Returns the first host address whose text contains a dot, or null if none does.
            IPAddress[] arrIp = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            foreach (var item in arrIp)
            {
                string s = item.ToString();
                // win10下查询第一个ip的类型竟然是ipv6,导致连接上了外网
                if (s.Contains("."))
                {
                    MonoBehaviour.print("local ip:" + s);
                    return s;
                }
            }
            return null;
        }
        class RoomInfo
        {
            public bool isPrivate;
            public int mode;
            public int playerCount;
            public string name;
            public bool isPlaying;
        }
    }
}
