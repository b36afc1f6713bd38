/*
 * Room lobby that lists rooms from a room search as buttons and routes to creating, joining,
 * invading or going back. OnEnable drops back to the start scene when there is no master server
 * connection, and otherwise requests the room list and the allowed zone servers. In LAN games,
 * Start replays the earlier choice by invoking the matching button handler after half a second.
 * The static ZoneToIp and IpToZone map zone codes to IPs through ZONE_IP_ environment variables;
 * the create dialog uses them to label servers.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using MasterServerKit;

namespace ralretix
{
	public class UI_Lobby : MonoBehaviour
	{
		public GameObject matchButtonPrefab;
		public UI_ServerInfo serverInfo;
		public InputField inputZoneName;
		public InputField inputCreateCount;
		[Space]
		public UI_CreateGame ui_CreateGame;
		public Transform tfScrollContent;
		private List<SpawnedGameNetwork> listCurrentShow;
		/// <summary>
		/// IpToZone searches in this order, so when several zones resolve to the same IP the
		/// earliest one wins.
		/// </summary>
		public static string[] zoneNames = new string[] { "BJ1", "BJ2", "HHHT1", "HZ1", "SH1", "SH2","SZ1", "ZJK1" };

		public static UI_Lobby Instance { get; private set; }

		private void Awake()
		{
			Instance = this;
		}

		void OnEnable()
		{
			Cursor.visible = true;
			Cursor.lockState = CursorLockMode.None;
			NetMgr.isInGameOrRoom = false;
			// Without a master server connection there is nothing to list, so the lobby
			// disconnects and returns to the start scene.
			if(!UI_StartNet.bConnectWithMasterServer)
			{
				BtnBack();
            }
			Btn_FindRooms_gamers();
			MyClientApi.Instance.GetAllowedZoneServer();
            NetMgr.isEnterPlayingGame = false;
        }

		void Start()
		{
			inputZoneName.text = "HHHT1";
			inputCreateCount.text = "1";
			serverInfo.gameObject.SetActive(false);
			ui_CreateGame.gameObject.SetActive(false);
			if(MyPing.Instance != null)
				MyPing.Instance.enabled = true;
			if(NetMgr.isLanGame)
				DealWithLan();
        }

		private void OnDestroy()
		{
			if(MyPing.Instance != null)
				MyPing.Instance.enabled = false;
		}

		private void DealWithLan()
		{
			// The Invoke calls name methods by string, so renaming Btn_CreateRoom,
			// Btn_JoinAssignedRoom or Btn_JoinRandomRoom breaks them silently.
			if(UI_LanLobby_msk.isEnterOrBack)
			{
				if(UI_LanLobby_msk.isRoomCreater)
				{
					MyClientApi.Instance.GetComponent<MyGameRoomsClientAddon>().ABCDE(true, new string[] { UI_LanLobby_msk.localIp });
					Invoke("Btn_CreateRoom", 0.5f);
				}
				else if(NetMgr.isPrivateRoom)
					Invoke("Btn_JoinAssignedRoom", 0.5f);
				else
					Invoke("Btn_JoinRandomRoom", 0.5f);
			}
			else
				BtnBack();
		}
		 
		public void Btn_FindRooms_gamers()
		{
			var filters = new List<Property>();
			var options = new List<Property>();
			MyClientApi.Instance.FindGameRooms(filters, options, OnRoomsFound);
		}

		/// <summary>
		/// Returns the distinct IPs in first-seen order; a later duplicate is skipped by the
		/// Contains check.
		/// </summary>
		List<string> FindIpNotRepeat(SpawnedGameNetwork[] games)
		{
			var listIp = new List<string>();
			foreach(var item in games)
				if(!listIp.Contains(item.ip))
					listIp.Add(item.ip);
			return listIp;
		}

		void OnRoomsFound(SpawnedGameNetwork[] games)
		{
			if(tfScrollContent == null)
				return;
			// The children are copied first and then destroyed, so the loop over childCount is
			// unaffected by the removals.
			var list = new List<GameObject>();
			for(int i = 0; i < tfScrollContent.childCount; i++)
				list.Add((tfScrollContent.transform.GetChild(i).gameObject));
			foreach(var item in list)
				Destroy(item);
			listCurrentShow = new List<SpawnedGameNetwork>(games);
			listCurrentShow.Sort(delegate (SpawnedGameNetwork x, SpawnedGameNetwork y)
			{
				return string.Compare(x.name, y.name);
			}
			);
			// Open rooms with exactly one player come first and are all kept. Other rooms are
			// appended only until the total reaches 58. For example, 10 open single-player rooms
			// and 60 others give 10 + 48 buttons.
			int maxNum = 58;
			List<SpawnedGameNetwork> listCan = listCurrentShow.FindAll(x => x.allowEnter && x.numPlayers == 1);
			List<SpawnedGameNetwork> listCanNo = listCurrentShow.FindAll(x => !(x.allowEnter && x.numPlayers == 1));
			listCurrentShow = new List<SpawnedGameNetwork>(listCan);
			if(listCurrentShow.Count < maxNum)
			{
				foreach(var item in listCanNo)
				{
					listCurrentShow.Add(item);
					if(listCurrentShow.Count >= maxNum)
						break;
				}
			}
			for(int i = 0; i < listCurrentShow.Count; i++)
			{
				var game = listCurrentShow[i];
				var matchButton = Instantiate(matchButtonPrefab);
				var matchBtn = matchButton.GetComponent<MyMatchBtn>();
				string roomName = game.nameShowForGamers;
				matchBtn.SetMatchData(roomName, game.id, game.ip, game.isPrivate, game.isInGame);
				matchBtn.labelTop.text = roomName;
				matchBtn.labelBottom.text = game.numPlayers + "/" + game.maxPlayers;
				// A button is clickable only while the room has a free slot and accepts entry.
				matchBtn.GetComponent<Button>().interactable = game.numPlayers < game.maxPlayers && game.allowEnter;
				I2.Loc.LocalizedString strInvade = "network/invade";
				I2.Loc.LocalizedString strPlaying = "network/playing";
				// A running room shows "invade" if it accepts entry and "playing" if it does not;
				// a room not yet started shows nothing.
				matchBtn.txtPlaying.text = game.isInGame ? (game.allowEnter ? (string)strInvade : (string)strPlaying) : string.Empty;
				// gameMode is used directly as an index into ArrGameMode (0 pestilence, 1
				// protectLi, 2 pk), so it must stay in 0..2.
				string gameMode = UI_CreateGame.ArrGameMode[game.gameMode];
                if (gameMode.StartsWith("mode_"))
                    gameMode = gameMode.Substring(5);
                matchBtn.txtGameMode.text = gameMode;
				// The displayed index starts at 1.
				matchBtn.txtIndex.text = string.Empty + (i + 1);
				matchButton.transform.SetParent(tfScrollContent.transform, false);
			}
		}
		
		public void Btn_CreateRoom()
		{
			ui_CreateGame.Open(false);
		}

		public void Btn_JoinRandomRoom()
		{
			// Id -1 with no password or name asks for a random room.
			MyMatchBtn.JoinGameRoom(-1, null, null, true);
		}

		public void Btn_InvadeRandomRoom()
		{
			NetMgr.isEnterPlayingGame = true;
			// Id -2 asks for a random running room; the flag set first makes UI_Room start the
			// game automatically.
			MyMatchBtn.JoinGameRoom(-2, null, null, true);
		}

		public void Btn_JoinAssignedRoom()
		{
			ui_CreateGame.Open(true);
		}

		public void BtnBack()
		{
			MyClientApi.Instance.masterServerClient.client.Disconnect();
			SceneManager.LoadScene("_GameClient_Start");
		}

		/// <summary>
		/// Zone codes are upper-cased first, so "bj1" resolves like "BJ1". QD1 resolves here but is
		/// absent from zoneNames, so IpToZone never returns it. Unknown codes give an empty string.
		/// </summary>
		public static string ZoneToIp(string zone)
		{
			zone = zone.ToUpper();
			switch(zone)
			{
				case "BJ1":return ZoneIpSetting(zone);
				case "BJ2":return ZoneIpSetting(zone);
				case "SH1":return ZoneIpSetting(zone);
				case "SH2":return ZoneIpSetting(zone);
				case "HZ1":return ZoneIpSetting(zone);
				case "ZJK1":return ZoneIpSetting(zone);
				case "SZ1":return ZoneIpSetting(zone);
				case "QD1":return ZoneIpSetting(zone);
				case "HHHT1":return ZoneIpSetting(zone);
				case "ZoneLocal":
					print("-------------------*/*/*/ZoneToIp:" + zone);
					return UI_LanLobby_msk.localIp;
			}
			return string.Empty;
		}

		/// <summary>
		/// 区服地址的设置：环境变量ZONE_IP_区名，默认本机
		/// </summary>
		static string ZoneIpSetting(string zone)
		{
			// For example, zone BJ1 reads ZONE_IP_BJ1. When no variables are set, every zone gives
			// the loopback address, so IpToZone maps that address to BJ1, the first entry in
			// zoneNames.
			return System.Environment.GetEnvironmentVariable("ZONE_IP_" + zone) ?? "127.0.0.1";
		}

		public static string IpToZone(string ip)
		{
			foreach(var item in zoneNames)
			{
				if(ZoneToIp(item) == ip)
					return item;
			}
			// IPs that match no listed zone are labelled "New Server".
			return "New Server";
		}
	}
}
