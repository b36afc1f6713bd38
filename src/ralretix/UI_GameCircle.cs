/*
 * Runs the interface of the circle mini-game on top of the Circle singleton. It subscribes to
 * Circle's refresh, start, caught and game-over events, and maps buttons and keys to the game, to
 * a quit prompt and to a paid restart. Starting a stage turns on the matching item root, picks a
 * wind and saves the stage. Game over shows a dialog that depends on the result and may grant
 * equipment on prize stages. While a dialog is open, pauseInput, and for the restart prompt
 * Time.timeScale, hold the game still.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

namespace ralretix
{
	public class UI_GameCircle : UI_GameBase
	{
		public static UI_GameCircle Instance { get; private set; }

		private void OnEnable()
		{
			Instance = this;
		}

		[Space]
		public Text txtCircleLeft;
		public Text txtCircleUsed;
		public Text txtStage;
		public Text txtPerfectReward;

		[Space]
		public AudioClip[] clips;

		public Transform[] tfItemRoots;

		bool hasSelected;
		Circle game;
		AudioSource _audio;
		int lastStage;
		int stageDisplayed;

		private void Start()
		{
			game = Circle.Instance;
			game.Action_RefreshUI += OnRefreshUI;
			game.Action_GameOver += Action_GameOver;
			game.Action_GameStart += Action_GameStart;
			game.Action_OnCaught += Action_OnCaught;

			_audio = GetComponent<AudioSource>();
			// Sets the first stage of the entry picked in the menu: entry 0 starts at stage 1 and
			// entry 2 at stage 21.
			game.stage = UI_CircleMenu.selectedIndex * 10 + 1;
			OnRefreshUI();
		}

		private void Update()
		{
			// All keys are ignored while a dialog has paused input.
			if (pauseInput) return;
			if (InControl.InputManager.ActiveDevice.Action2.WasPressed || Input.GetKeyDown(KeyCode.Escape))
			{
				ShowQuitAsk(null);
			}
			if (InControl.InputManager.ActiveDevice.Action1.WasPressed || Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.Space))
			{
				game.OnBtnA();
			}

			if (InControl.InputManager.ActiveDevice.Action4.WasPressed || Input.GetKeyDown(KeyCode.Backspace))
			{
				OnBtnY();
			}
		}

		protected override Action<object> GetActStartGame()
		{
			return (s) =>
			{
				game.StartGame();
			};
		}

		protected override bool GetBoolShowStartMsgBox()
		{
			return true;
		}

		string StageForDisplay(int stage)
		{
			// Stages come in blocks of ten, so stage 23 shows block 3. A stage ending in 0 gets
			// the reward label, a stage ending in 1 resets the counter to 1, and any other stage
			// counts up only when it differs from the previous call. Repeated refreshes therefore
			// don't advance the count: 21 shows "3 - 1" and 22 shows "3 - 2".
			int a = (stage - 1) / 10 + 1;
			int i = stage % 10;
			if (i == 0)
				return a + "- 奖励关";
			else if (i == 1)
				stageDisplayed = 1;
			else if (stage != lastStage)
			{
				stageDisplayed++;
			}
			lastStage = stage;
			return a + " - " + stageDisplayed;
		}

		public void OnRefreshUI()
		{
			txtCircleUsed.text = game.circleUsed.ToString();
			txtCircleLeft.text = game.circleLeft.ToString();
			txtStage.text = StageForDisplay(game.stage);
			txtPerfectReward.text = game.perfectReward + "/3";
		}

		private void OnBtnY()
		{
			pauseInput = true;
			// Freezes the game while the prompt is open. Both callbacks set the time scale back to
			// 1.
			Time.timeScale = 0;
			var remainOne = game.CheckRemainOnly1_InRewardStage();

			// A restart costs 100 of the restart_chance_circle item.
			if (Item.HaveEnough((int)ItemType.restart_chance_circle, 100))
			{
				var msg = MsgTips.Dic["circle_restart"];

				MsgBoxMgr.ShowMsg_1or2Btn(msg, false, new Action<int>((okOrCancel) =>
				{
					pauseInput = false;
					Time.timeScale = 1;

					if (okOrCancel == 1)
					{
						// Running coroutines and the circle's material tweens are stopped before
						// the restart. The time scale is back at 1 by then, so the 0.1 s Invoke
						// delay actually elapses.
						game.StopAllCoroutines();
						game.rigiCircle.GetComponent<Renderer>().material.DOKill();
						Item.ChangeItemCount((int)ItemType.restart_chance_circle, -100);
						game.Invoke("StartGame", 0.1f);
					}
				}));
			}
			else
			{
				var msg = MsgTips.Dic["circle_notEnoughMoney"];

				MsgBoxMgr.ShowMsg_1or2Btn(msg, true, new Action<int>((n) =>
				{
					pauseInput = false;
					Time.timeScale = 1;
				}));
			}
		}

		private void Action_GameStart()
		{
			for (int i = 0; i < tfItemRoots.Length; i++)
			{
				// Root i serves stages i+1 and i+21, so root 0 serves stages 1 and 21. Every other
				// root is hidden.
				if (i + 1 == game.stage || i + 1 + 20 == game.stage)
				{
					game.tfItemRoot = tfItemRoots[i];
					game.tfItemRoot.gameObject.SetActive(true);
					var cols = game.tfItemRoot.GetComponentsInChildren<Collider>();
					foreach (var item in cols)
					{
						item.enabled = true;
					}
					var renders = game.tfItemRoot.GetComponentsInChildren<Renderer>();
					foreach (var item in renders)
					{
						item.material.color = Color.white;
					}
					game.tfItemRoot.GetChild(0).gameObject.SetActive(true);
					for (int k = 0; k < game.tfItemRoot.childCount; k++)
					{
						// Sets the first child of each child back to the opaque material.
						game.tfItemRoot.GetChild(k).GetChild(0).GetComponent<Renderer>().material = game.matOpaque;
					}
				}
				else
					tfItemRoots[i].gameObject.SetActive(false);
			}
			//换随机风格
			game.windForce = WindForce.Instance.GetWind(-1);

			// Before this save, GetWind(-1) asks for a random wind, which stages up to 20 receive
			// as no wind. The stage is saved each time a stage starts.
			HeroProperty.Save_GameCircle_Level(game.stage);
		}

		private void Action_OnCaught()
		{
			_audio.clip = clips[0];
			_audio.Play();
		}

		private void Action_GameOver(int winFailComplete)
		{
			StartCoroutine(GameOver(winFailComplete));
		}

		IEnumerator GameOver(int winFailComplete)
		{
			// Input stays paused through the one-second delay and the dialog. winFailComplete is 1
			// for a win, 2 for a fail and 3 for completion.
			pauseInput = true;
			yield return new WaitForSeconds(1f);
			if (winFailComplete == 1) //win
			{
				if (game.IsPrizeStage())
					Reward();
				var msg = MsgTips.Dic["circle_win"];
				_audio.clip = clips[2];
				// A win with zero misses swaps in the perfect message and clip.
				if (game.miss == 0)
				{
					msg = MsgTips.Dic["circle_perfect"];
					_audio.clip = clips[1];
				}
				MsgBoxMgr.ShowMsg_1or2Btn(msg, false, new System.Action<int>((n) =>
				{
					// Button 2 quits. Any other answer starts the next game.
					if (n == 2)
						QuitGame();
					else
					{
						pauseInput = false;
						game.StartGame();
					}
				}));
			}
			else if (winFailComplete == 2)//fail
			{
				_audio.clip = clips[3];

				if (Item.HaveEnough((int)ItemType.restart_chance_circle, 100))
				{
					var msg = MsgTips.Dic["circle_restart"];
					MsgBoxMgr.ShowMsg_1or2Btn(msg, false, new System.Action<int>((n) =>
					{
						if (n == 2)
							QuitGame();
						else
						{
							Item.ChangeItemCount((int)ItemType.restart_chance_circle, -100);
							pauseInput = false;
							game.StartGame();
						}
					}));
				}
				else
				{
					var msg = MsgTips.Dic["circle_over"];
					MsgBoxMgr.ShowMsg_1or2Btn(msg, true, new System.Action<int>((n) =>
					{
						QuitGame();
					}));
				}
			}
			else if (winFailComplete == 3)//complete
			{
				_audio.clip = clips[1];
				if (game.IsPrizeStage())
					Reward();
				var msg = MsgTips.Dic["circle_complete"];
				MsgBoxMgr.ShowMsg_1or2Btn(msg, true, new System.Action<int>((n) =>
				{
					QuitGame();
				}));
			}

			// Plays the clip chosen by the branch that ran. For any other result value it replays
			// whatever clip was loaded last.
			_audio.Play();
		}
		
		/// <summary>
		/// Main equipment ids for prize stages, indexed by stage / 10 - 1.
		/// </summary>
		int[] ArrPrize = new int[] { 50008, 40008, 20008, 30008};

		void Reward()
		{
			// The rarity roll is 0–99: below 50 gives 1 (50%), 50–79 gives 2 (30%), 80–94 gives 3
			// (15%) and 95–99 gives 4 (5%).
			var random_num = UnityEngine.Random.Range(0, 100);
			int rareType = 1;
			if (random_num < 50)
			{
				rareType = 1;
			}
			else if (random_num < 80)
			{
				rareType = 2;
			}
			else if (random_num < 95)
			{
				rareType = 3;
			}
			else
			{
				rareType = 4;
			}


			// Stage 10 picks index 0 (50008) and stage 20 picks index 1 (40008).
			int mainSkill = ArrPrize[game.stage / 10 - 1];
			List<int> listPrize = RandomMgr.FindSameNameEquips(mainSkill, rareType -1);
			
			// When the rolled rarity has no match, the pool takes all four rarity levels.
			if (listPrize.Count == 0)
			{
				for (int i = 0; i < 4; i++)
				{
					listPrize.AddRange(RandomMgr.FindSameNameEquips(mainSkill, i));
				}
			}

			// Picks one id at random. If the pool is still empty, nothing is granted.
			listPrize = MyRandom.RandomNum(1, listPrize);

			if (listPrize.Count>0)
			{
				Equipment.PickEquip(listPrize[0], true);
			}
			print("get prize-----------------------------------");
		}
	}
}
