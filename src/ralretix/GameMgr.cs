/*
 * Scene-level controller that publishes itself through the static Instance in Awake, holds
 * references to the menu UI panels, starts mini-game prefabs and equips a default item for one
 * scene. Awake also forces the ui_gamerMsg panel to be visible. OnDisable tells MsgBoxMgr that a
 * scene jump is happening. Start calls EnterMiniGameSetting(true) only when NetMgr reports a
 * network game.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using UnityEngine.UI;
using DG.Tweening;
using Facepunch.Steamworks;

namespace ralretix
{
	public class GameMgr : MonoBehaviour
	{
		public Camera camMenu;

		/// <summary>
		/// 为了setting时，背景随着画质而改变颜色
		/// </summary>
		public Image imgBg;

		[Space]
		public UI_ShopMenu shop;
		public UI_GamerMsg ui_gamerMsg;//(原gamerardPage)
		public UI_Menu mainMenu;//处于开始菜单

		public UI_CircleMenu circleMenu;

		public UI_InGameSelect1 inGameSelect1;//选择敌人效果

		public UI_EquipSelect equipSelect;

		//以下是嵌入久远桃源本时需要的物体
		//开始菜单选择"小游戏",生成
		[Header("test")]
		public GameObject prefabHuaRongDao;//的GameObject。

		/// <summary>
		/// 触手战争小游戏的物体
		/// </summary>
		public GameObject[] prefabGames;
		string strHuaRongDaoLevel = "2";

		[Header("just for debug")]
		public Renderer rCube;
		public Camera camDebug;



		public static GameMgr Instance;

		void Awake()
		{
			Instance = this;

			//必须要显示"准备开始mod"
			ui_gamerMsg.gameObject.SetActive(true);
		}

		void OnEnable()
		{
		}

		void OnDisable()
		{
			print("[GameMgr]OnDisable----");
			MsgBoxMgr.OnSceneJump();
		}

		void OnDestroy()
		{
			print("[GameMgr]OnDestroy****");
		}

		public static bool IsInLittleGame = false;

		void Start()
		{
            if (NetMgr.isNetGame)
            {
                EnterMiniGameSetting(true);
            }
		}

		void Update()
		{
		}



        public void EnterMiniGameSetting(bool enterOrQuit)
        {
		
		}


		/// <summary>
		/// 进入触手战争游戏
		/// </summary>
		/// <param name="prefabIndex"></param>
		public void EnterMiniGame(int prefabIndex, Action OnClose = null)
		{
			// prefabIndex must be a valid index into prefabGames; the new instance's UI_GameBase
			// is looked up in its children, and that object is activated and started.
			var go = Instantiate(prefabGames[prefabIndex]);
			var game = go.GetComponentInChildren<UI_GameBase>();
			game.gameObject.SetActive(true);
			// The finish callback ignores win and score: it calls EnterMiniGameSetting(false) and
			// then runs OnClose if one was given. EnterMiniGameSetting(true) is called right after
			// StartGame returns.
			game.StartGame((bool win, int score) =>
			{
				EnterMiniGameSetting(false);

				if (OnClose != null)
				{
					OnClose();
				}
			}, MsgTips.Dic["game_startGame"]);

			EnterMiniGameSetting(true);

		}



		/// <summary>
		/// 赋予场景所需的装备
		/// </summary>
		public void EquipFor_sence_xu()
		{
			// Item 3000101 is reused from the bag when present and otherwise obtained through
			// PickEquip. Dressed slot 3 is filled only when it is empty, so an item already worn
			// there is kept.
			var equip = Equipment.listInBag.Find(x => x.id == 3000101);//先在包裹找有没有
			if (equip == null) equip = Equipment.PickEquip(3000101, false);

			if (Equipment.listDressed[3] == null)
			{
				Equipment.listDressed[3] = equip;
			}
		}
	}
}
