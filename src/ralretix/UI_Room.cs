/*
 * Waiting room that shows up to four players with avatars and kick buttons, and lets the host
 * start the game. The player list lives in static fields that SetPlayerName fills from "id,name"
 * strings; this works whether or not a room UI instance exists, and the instance redraws when
 * present. Btn_Start and Btn_Back share one click guard so only the first is acted on. Each delays
 * the scene change with Invoke: a start loads the scene for NetMgr.gameMode, and a back quits the
 * room and disconnects.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.Networking;

using MasterServerKit;

namespace ralretix
{
	public class UI_Room : MonoBehaviour
	{
		public Text txtRoomName;
		public GameObject btnStart;
		public Transform tfPlayerUI_root;
		public Text[] txtPlayerNames;
		public SteamAvatar[] avatars;
		public GameObject[] btnKick;
		/// <summary>
		/// Static so SetPlayerName can record players even before the room UI exists; UI_netGame
		/// later reads the count.
		/// </summary>
		public static int playerCount;
		private static List<string> listGamer;
		private bool bBack;
		private bool bBtnHasClick;
		public ChatDialog chatDialog;

		public static UI_Room Instance { get; private set; }

		private void Awake()
		{
			Instance = this;
		}

		void OnEnable()
		{
			bBtnHasClick = false;
			UI_LanLobby_msk.isEnterOrBack = false;
			I2.Loc.LocalizedString strRoomName = "network/roomName";
			txtRoomName.text = strRoomName + NetMgr.roomName;
			// Mode 0 shows three player panels and the other modes show two.
			ActivePlayerUI(NetMgr.gameMode == 0 ? 3 : 2);
			listGamer = null;
		}

		// Use this for initialization
		void Start()
		{
			MyClientApi.Instance.ShowPingTo(false);
			OpenChatDialog();
			btnStart.SetActive(false);
			InitDisplay();
			if(NetMgr.isLanGame)
			{
				UI_Lan_Loading.Instance.ShowLoading(false);
				if(UI_LanLobby_msk.isRoomCreater)
					GetComponent<DiscoveryCtr>().StartAsServer();
			}
			// A player entering a running game skips waiting and starts after one second.
			if(NetMgr.isEnterPlayingGame)
				Invoke("Btn_Start", 1);
		}

		void InitDisplay()
		{
			// Assumes all three arrays hold at least four entries, one per player slot.
			for(int i = 0; i < 4; i++)
			{
				txtPlayerNames[i].text = string.Empty;
				btnKick[i].SetActive(false);
			}
		}
		
		public static void SetPlayerName(string[] names)
		{
			// A malformed entry or, for a non-empty array, a length outside 1 to 4 logs an error
			// and returns before any state changes.
			foreach(var item in names)
			{
				if(!item.Contains(","))
				{
					Debug.LogError("error name format:" + item);
					return;
				}
				if(names.Length > 4 || names.Length < 1)
				{
					Debug.LogError("names.Length more than 4!" + names.Length);
					return;
				}
			}
			listGamer = new List<string>(names);
			// Pads to four slots with null, so slot indices match the UI rows.
			while(listGamer.Count < 4)
				listGamer.Add(null);
			// Saves the previous host flag; the first name decides the new host.
			bool bHostChange = NetMgr.isHost;
			NetMgr.isHost = MyClientApi.Instance.gameClient.username == names[0];
			playerCount = names.Length;
			if(Instance != null)
				Instance.RefreshUI();
			print("==============================SetPlayerName");
			// Sync objects are recreated only when this client has just become host while in a
			// room or game with other players.
			if(NetMgr.isInGameOrRoom && Network_forMirovio.Instance != null && !bHostChange && NetMgr.isHost && playerCount > 1)
			{
				print("---------//////////////////////////////// before RecreateSyncObj");
				NetMgr.Instance.RecreateSyncObjs();
			}
		}

		void ActivePlayerUI( int count )
		{
			for(int i = 0; i < tfPlayerUI_root.childCount; i++)
				tfPlayerUI_root.GetChild(i).gameObject.SetActive(i < count);
		}

		void RefreshUI()
		{
			// The host sees Start in any mode except mode 2, which needs exactly two players; for
			// example, mode 2 with one player hides it.
			btnStart.SetActive(NetMgr.isHost && ((NetMgr.gameMode == 2 && playerCount == 2) || NetMgr.gameMode != 2));
			for(int i=0;i< listGamer.Count; i++)
			{
				if(avatars != null)
					avatars[i].ResetBySteamID(0);
				txtPlayerNames[i].text = string.Empty;
				if(listGamer[i] != null)
				{
					// Entries decode to an id parsed as ulong for the avatar and a display name; a
					// non-numeric id makes ulong.Parse throw.
					string[] str2 = UI_StartNet.DecodeIdAndName(listGamer[i]);
					ulong id = ulong.Parse(str2[0]);
					string sName = str2[1];
					if(avatars != null)
						avatars[i].ResetBySteamID(id);
					txtPlayerNames[i].text = sName;
					// Only the host sees kick buttons, and never for slot 0, which is the host.
					btnKick[i].SetActive(i > 0 && NetMgr.isHost);
				}
				else
					btnKick[i].SetActive(false);
			}
			if(NetMgr.isLanGame && UI_LanLobby_msk.isRoomCreater)
				GetComponent<DiscoveryCtr>().StartAsServer();
		}
		
		public void Btn_Start()
		{
			// Shared with Btn_Back; it is reset only in OnEnable.
			if(bBtnHasClick)
				return;
			bBtnHasClick = true;
			var chatAddon = MyClientApi.Instance.GetGameClientAddon<ChatClientAddon>();
            // Removes the room chat handler so chat no longer writes into this dialog once loading
            // starts.
            chatAddon.onReceivedPublicChatText = null;
            LoadingDialog.isLongLoading_once = true;
			print("[UI_Room]Btn_Start");
			if(NetMgr.isHost)
				NetMgr.Instance.dataForSyncPlayer.CallCmd_StartGame();
			NetMgr.isInGameOrRoom = true;
			WindowUtils.OpenLoadingDialog("Loading game...");
			Invoke("DelayLoading", 0.5f);
			MyClientApi.Instance.OnEnterGame();
			if(NetMgr.isLanGame)
				GetComponent<DiscoveryCtr>().StopBroadcast();
		}

		private void DelayLoading()
		{
			// Scene order matches the mode numbers: 0 pestilence, 1 the default game, 2 pk.
			string[] arr = new string[] { "_GameClient_Game_pestilence", "_GameClient_Game", "_GameClient_Game_pk" };
			SceneManager.LoadScene(arr[NetMgr.gameMode]);
		}

		public void Btn_Back()
		{
			if(bBtnHasClick)
				return;
			bBtnHasClick = true;
			// Makes OnClientDisconnected ignore the disconnect events this leave triggers.
			bBack = true;
			NetMgr.Instance.dataForSyncPlayer.CallCmd_OnClientDisconnected(UI_StartNet.UserName);
			// The short delay gives the disconnect command time to be sent before the room is
			// quit.
			Invoke("DelayBack", 0.1f);
			if(NetMgr.isLanGame)
				UI_Lan_Loading.Instance.ShowLoading(true);
		}

		private void DelayBack()
		{
			MyClientApi.Instance.QuitFromRoom();
			if(MyClientApi.Instance.useNetworkManager)
				NetworkManager.singleton.StopClient();
			else
			{
				MyClientApi.Instance.gameClient.client.Disconnect();
				SceneManager.LoadScene("_GameClient_Lobby");
			}
		}

		public void Btn_Kick( int index )
		{
			NetMgr.Instance.dataForSyncPlayer.CallCmd_KickByHost(listGamer[index]);
			// Removes the player locally at once instead of waiting for a disconnect event.
			OnRemovePlayer(listGamer[index]);
		}

		public void OnClientDisconnected(string name)
		{
			if(bBack)
				return;
			// A LAN client that is not the host leaves the room whenever it receives a disconnect.
			if(NetMgr.isLanGame && !NetMgr.isHost)
			{
				Btn_Back();
				return;
			}
			OnRemovePlayer(name);
		}

		void OnRemovePlayer(string name)
		{
			int index = listGamer.FindIndex(x => x != null && x == name);
			if(index < 0)
				return;
			// Removing the host shifts everyone up, so the next player becomes slot 0; other
			// removals leave a null gap. For example, [A,B,C,null] without A becomes [B,C,null],
			// and without B becomes [A,null,C,null].
			if(index == 0)
				listGamer.RemoveAt(0);
			else
				listGamer[index] = null;
			RefreshUI();
		}
		
		public void Btn_Chat()
		{

		}

        private void OpenChatDialog()
        {
            var chatAddon = MyClientApi.Instance.GetGameClientAddon<ChatClientAddon>();
            chatDialog.onSendButtonPressed = ((string text) =>
            {
                if (!string.IsNullOrEmpty(text))
                    chatAddon.SendPublicChatMessage("Game", text);
            });
            chatAddon.onReceivedPublicChatText = ((string channel, string sender, string text) =>
            {
                if (channel == "Game")
                {
                    // Senders arrive as "id,name" and only the part after the first comma is
                    // shown; a sender without a comma gives IndexOf -1, so the whole string is
                    // kept.
                    string chatSender = sender.Substring(sender.IndexOf(",") + 1);
                    chatDialog.WriteText(chatSender + ": " + text);
                }
            });
        }
    }
}
