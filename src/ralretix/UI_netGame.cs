/*
 * In-game network overlay. Its Start coroutine closes the loading window, registers the player
 * message receivers and reports that the scene has loaded. Its buttons leave for the lobby, let
 * the host open or close late entry, and clear enemies.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using UnityEngine.UI;
using MasterServerKit;

namespace ralretix
{
	public class UI_netGame : MonoBehaviour
	{
		public Canvas canvas;
		public Text txtHost;
		public Text txtInfo;
		public Camera[] cams;

		public static UI_netGame Instance { get; private set; }

		void Awake()
		{
			Instance = this;
		}

		IEnumerator Start()
		{
			// Waits one frame before closing the loading window, then half a second more before
			// registering receivers.
			yield return null;
			WindowManager.Instance.CloseWindow("GameClient_LoadingDialog");
			yield return new WaitForSeconds(0.5f);
			UI_GamerMsg.RegisterGamerMsgReceiver();
			if(!Network_forMirovio.Instance.bAllClientSceneLoaded)
				NetMgr.Instance.dataForSyncPlayer.CallCmd_GameSceneLoaded(NetMgr.gameMode, NetMgr.isEnterPlayingGame ? 1 : UI_Room.playerCount);
			// A lone player gets the single-player handling straight away.
			if(UI_Room.playerCount == 1)
				Network_forMirovio.Instance.OnLeftOnly1Player();
		}

		public void BtnBack()
		{
			OnExitToLobbyButtonPressed();
		}

		public static void OnExitToLobbyButtonPressed()
		{
			if(NetMgr.isLanGame)
				UI_Lan_Loading.Instance.ShowLoading(true);
			// Leaves the voice room before the network client stops or disconnects.
			MyGME.Instance.QuitRoom();
			if(MyClientApi.Instance.useNetworkManager)
				NetworkManager.singleton.StopClient();
			else
			{
				MyClientApi.Instance.gameClient.client.Disconnect();
				SceneManager.LoadScene("_GameClient_Lobby");
			}
		}

		public void Btn_EnableEnterWhenInGame()
		{
			// Only the host of a room that allows invading, and not an invader, can change late
			// entry.
			if(NetMgr.gameAllowedInvade && NetMgr.isHost && !NetMgr.Instance.dataForSyncPlayer.isInvader)
				NetMgr.Instance.dataForSyncPlayer.CallCmd_EnableEnterWhenInGame(true);
		}

		public void Btn_NotEnableEnterWhenInGame()
		{
			if(NetMgr.gameAllowedInvade && NetMgr.isHost && !NetMgr.Instance.dataForSyncPlayer.isInvader)
			NetMgr.Instance.dataForSyncPlayer.CallCmd_EnableEnterWhenInGame(false);
		}

		public void Btn_DealWithEnemies()
		{
			// Sync objects are recreated right after the destroy command is sent.
			NetMgr.Instance.dataForSyncPlayer.CallCmd_DestroyEnemy(-1);
			NetMgr.Instance.RecreateSyncObjs();
		}
	}
}
