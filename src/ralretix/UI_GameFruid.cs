/*
 * Runs the fluid mini-game for the equipment picked in the selection view. Holding the button
 * pours water. Releasing it starts a five-second timer, and every flow trigger hit pushes that
 * timer back. After the timer runs out, water reaching the win trigger wins and rerolls the
 * equipment, while the dead trigger or the skip button uses up a chance. state follows a try: 0
 * ready, 1 pouring, 2 settling, 3 won, 4 lost, 9 waiting for reset. Layouts are copied into
 * "current" once, and a random one is shown per game.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Water2D;
using DG.Tweening;
using System;
using DG;

namespace ralretix
{
	public class UI_GameFruid : UI_GameBase
	{
		public static UI_GameFruid Instance { get; private set; }

		[Space]
		public TriggerCheck triggerDead;
		/// <summary>
		/// Assigned by SetStage from the layout shown.
		/// </summary>
		TriggerCheck triggerWin;
		[Space]
		public Text txtChanceTimes;
		public Text txtEquipName;
		[Space]
		public Text txtDebugTime;
		public Image imgBg;

		public Transform tfStageRoot;
		[Space]
		public AudioClip clipWater;
		[Space]
		public AudioClip clipWin;
		[Space]
		public AudioClip clipFail;

		int chanceTimes = 3;

		AudioSource _audio;
		private void Awake()
		{
			Instance = this;
		}

		/// <summary>
		/// Set by the selection view before the game opens. Reward replaces it with the rerolled
		/// equipment.
		/// </summary>
		public static Equipment equip;
		int state;
		bool hasContstructCurrent;

		Transform tfCurrent;
		Transform tf000;

		private void Start()
		{
			// Physics steps every 0.005 s (200 per second). This is a global setting and stays in
			// force after this scene.
			Time.fixedDeltaTime = 0.005f;
			imgBg.enabled = true;
			ShowEquipName();
			tfCurrent = tfStageRoot.Find("current");
			tf000 = tfStageRoot.Find("000");
			_audio = GetComponent<AudioSource>();
		}

		float targetTime;
		bool isFirstTime = true;

		private void Update()
		{
			// Shows the time left before the settle timer expires. It turns negative once the
			// timer has passed.
			txtDebugTime.text = (targetTime - Time.time).ToString("f2");
			if (pauseInput) return;
			if (InControl.InputManager.ActiveDevice.Action2.WasPressed || Input.GetKeyDown(KeyCode.Escape))
			{
				ShowQuitAsk(null);
			}
			if (InControl.InputManager.ActiveDevice.Action1.WasPressed || Input.GetMouseButtonDown(0))
			{
				// Pouring can start only from the ready state.
				if (state == 0)
				{
					state = 1;
					Water2D_Spawner.RunSpawner();
					_audio.clip = clipWater;
					_audio.time = 0;
					_audio.Play();
				}
			}
			if (InControl.InputManager.ActiveDevice.Action1.WasReleased || Input.GetMouseButtonUp(0))
			{
				if (state == 1)
				{
					// Releasing ends the pour, starts the five-second timer and uses up one
					// chance.
					state = 2;
					Water2D_Spawner.Stop();
					targetTime = Time.time + 5f;
					StartCoroutine(WaitForFlowOver());

					chanceTimes -= 1;
					txtChanceTimes.text = chanceTimes + "";

					_audio.clip = clipWater;
					// Seeks to the last second of the clip so only its tail plays.
					_audio.time = _audio.clip.length - 1;
					_audio.Play();
				}
			}
			if (InControl.InputManager.ActiveDevice.Action4.WasPressed || Input.GetKeyDown(KeyCode.Backspace))
			{
				// Skipping while pouring charges a chance here, because the release that normally
				// charges it hasn't happened yet. While settling, the chance was already charged.
				if (state == 1 || state == 2)
				{
					if (state == 1)
					{
						chanceTimes -= 1;
						txtChanceTimes.text = chanceTimes + "";
					}
					if (chanceTimes <= 0)
					{
						state = 4;
						OnGameResult();
					}
					else
					{
						state = 9;
						Invoke("TryAgain", 1f);
					}
				}
			}
		}

		void ShowEquipName()
		{
			txtEquipName.text = equip.title;
			int num = Equipment.CountBySkillNum(equip.skillNum);
			txtEquipName.color = UI_Assets.Instance.colorQualities[num];
		}

		IEnumerator WaitForFlowOver()
		{
			// Waits until targetTime, which flow trigger hits keep moving later.
			while (Time.time < targetTime)
			{
				yield return null;
			}
			Vector3 v = new Vector3(1, 1, 1);
			txtDebugTime.transform.DOShakeScale(0.5f, v, 10, 90, true);

			// The win trigger is enabled only after the water has settled, and the water then has
			// one second to reach it.
			triggerWin.gameObject.SetActive(true);

			yield return new WaitForSeconds(1f);
			// A state still at 2 means no trigger ended the try during that second.
			if (state == 2)
			{
				if (chanceTimes <= 0)
				{
					state = 4;
					OnGameResult();
				}
				else
				{
					state = 9;
					Invoke("TryAgain", 0.8f);
				}
			}

		}

		protected override Action<object> GetActStartGame()
		{
			Action<object> act = (s) =>
			{
				StartGame();
			};
			return act;
		}

		protected override bool GetBoolShowStartMsgBox()
		{
			return true;
		}
		void StartGame(bool changeStage = true)
		{
			chanceTimes = 3;
			if (!isFirstTime)
				TryAgain();
			txtChanceTimes.text = chanceTimes + "";
			isFirstTime = false;
			// changeStage is false after a paid restart from a loss, which keeps the same layout.
			if (changeStage)
			{
				StartCoroutine(Delay_SetStage(isFirstTime ? 0f : 0.4f));
			}
			pauseInput = false;
		}
		IEnumerator Delay_SetStage(float delay)
		{
			// Waits a fixed 0.4 s whatever delay is passed in.
			yield return new WaitForSeconds(0.4f);
			SetStage(equip.id);
			triggerWin.gameObject.SetActive(false);
		}

		void TryAgain()
		{
			// Cancels a running WaitForFlowOver so an old timer can't end the new try.
			StopAllCoroutines();
			StartCoroutine(Delay_TryAgain());
		}
		IEnumerator Delay_TryAgain()
		{
			// Fades the background in to cover the reset, then fades it out again.
			imgBg.DOFade(1, 0.3f);
			yield return new WaitForSeconds(0.4f);
			imgBg.DOFade(0, 0.4f);
			Water2D_Spawner.StopSpawner();
			triggerDead.gameObject.SetActive(true);
			triggerWin.gameObject.SetActive(false);
			yield return new WaitForSeconds(0.3f);

			// Input is accepted again only once the reset has finished.
			state = 0;
		}
		public void Act_OnTriggerEnter(TriggerCheck trigger)
		{
			// Flow triggers are handled in any state. They push the timer 2 s (afterTime) past
			// now, and Trigger00 also plays a random splash at most every 0.08 s.
			if (trigger.isTriggerFlow)
			{
				if (trigger.transform.name == "Trigger00")
				{
					if (Time.time > waterNextTime)
					{
						var i = UnityEngine.Random.Range(0, clips.Length);
						AudioSource.PlayClipAtPoint(clips[i], Vector3.zero, 0.1f);
						waterNextTime = Time.time + 0.08f;
					}
				}

				targetTime = Time.time + afterTime;
			}
			else if (state == 1 || state == 2)
			{
				// The dead trigger follows the same chance rules as the skip button.
				if (trigger == triggerDead)
				{
					if (state == 1)
					{
						chanceTimes -= 1;
						txtChanceTimes.text = chanceTimes + "";
					}
					if (chanceTimes <= 0)
					{
						state = 4;
						OnGameResult();
						return;
					}

					state = 9;
					Invoke("TryAgain", 1f);
				}
				else if (trigger == triggerWin)
				{
					state = 3;

					OnGameResult();
				}

				return;

			}

		}
		public AudioClip[] clips;
		float afterTime = 2f;
		float waterNextTime;

		private void OnGameResult()
		{
			pauseInput = true;
			// A try can end while the player still pours; the pour stops with the game.
			Water2D_Spawner.Stop();
			triggerDead.gameObject.SetActive(false);
			triggerWin.gameObject.SetActive(false);
			// Stops the settle timer and any pending reset coroutine.
			StopAllCoroutines();

			switch (state)
			{
				case 3:
					//draw a card
					Reward(2);
					_audio.clip = clipWin;
					_audio.time = 0;
					_audio.Play();
					// A restart is offered only while a restart_chance_fluid item remains, and
					// accepting it uses one.
					if (Item.GetItemCount((int)ItemType.restart_chance_fluid) > 0)
					{
						MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["fluid_win"], false, (n) =>
						{
							if (n == 1)
							{
								Item.ChangeItemCount((int)ItemType.restart_chance_fluid, -1, true,false);
								StartGame();
							}
							else
							{
								QuitGame();
							}
						});

					}
					else
						MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["fluid_win_quit"], true, (n) => { QuitGame(); });

					break;

				case 4:
					_audio.clip = clipFail;
					_audio.time = 0;
					_audio.Play();
					if (Item.GetItemCount((int)ItemType.restart_chance_fluid) > 0)
					{
						MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["fluid_fail_restart"], false, (n) =>
						{
							if (n == 1)
							{
								Item.ChangeItemCount((int)ItemType.restart_chance_fluid, -1, true,false);
								// Keeps the current layout for the retry.
								StartGame(false);
							}
							else {
								QuitGame();
							}
						});
					}
					else {

						MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["fluid_fail"], true, (n) => { QuitGame(); });
					}

					break;
				default:
					break;
			}
		}

		void SetStage(int equipId)
		{
			// Built once: three random children of "000" are cloned, then every child of the stage
			// root named by the first three digits of the id (id 1020304 gives "102"). All clones
			// go under "current".
			if (!hasContstructCurrent)
			{
				print("construct current!");
				//生成重复的内容，进行随机调换
				List<GameObject> list = new List<GameObject>();
				for (int ii = 0; ii < tf000.childCount; ii++)
				{
					list.Add(tf000.GetChild(ii).gameObject);
				}
				list = MyRandom.RandomNum(3, list);//只抽取3个面堆放测试
				for (int ii = 0; ii < list.Count; ii++)
				{
					var mi = Instantiate(list[ii]);
					mi.transform.parent = tfCurrent;
				}
				//遍历添加
				string stageName = equipId.ToString().Substring(0, 3);
				var tf = tfStageRoot.Find(stageName);
				for (int ii = 0; ii < tf.childCount; ii++)
				{
					var go3 = Instantiate(tf.GetChild(ii).gameObject);
					go3.transform.parent = tfCurrent;
				}
				hasContstructCurrent = true;
			}
			// The last child is the layout shown before, moved there by SetAsLastSibling. It is
			// hidden, and Range's exclusive upper bound leaves it out, so the same layout never
			// appears twice in a row.
			tfCurrent.GetChild(tfCurrent.childCount - 1).gameObject.SetActive(false);
			int random = UnityEngine.Random.Range(0, tfCurrent.childCount - 1);
			print("childCount:" + tfCurrent.childCount + " random:" + random);
			var tf2 = tfCurrent.GetChild(random);
			tf2.gameObject.SetActive(true);
			tf2.SetAsLastSibling();//占比最大，最后检查

			// The win trigger is the first grandchild of the chosen layout.
			triggerWin = tf2.GetChild(0).GetChild(0).GetComponent<TriggerCheck>();
			if (triggerWin == null)
			{
				Debug.LogError("triggerWin == null");
			}
		}

		void Reward(int random_up_equalOrDown = 1)
		{
			// When no candidate exists, the same id is picked again.
			int id = CastEquip(random_up_equalOrDown);
			if (id <= 0)
			{
				id = equip.id;
			}
			//替换当前装备
			var index = Equipment.listDressed.IndexOf(equip);
			Equipment.RemoveEquipInBag(equip.id);
			equip = Equipment.PickEquip(id, true);
			if (index >= 0)
			{
				Equipment.listDressed[index] = equip;
			}

			ShowEquipName();
		}

		int CastEquip(int random_up_equalOrDown = 1)
		{
			// The tier comes from skillNum. Tier 4 can't be rerolled.
			var skillNum = Equipment.CountBySkillNum(equip.skillNum);
			if (skillNum == 4)
			{
				print("orange equip cast invalid!");
				return -1;
			}
			bool caniUp = true;
			bool caniDown = true;
			bool canKeepSame = true;
			List<int> resultUp = null;
			List<int> resultDown = null;
			List<int> resultSame = null;
			if (skillNum == 0)
			{
				caniDown = false;
			}
			else
			{
				// Candidates share the name key id / 100 and sit one tier below, at the same tier
				// or one tier above.
				resultDown = RandomMgr.FindSameNameEquips(equip.id / 100, skillNum - 1);
				caniDown = resultDown.Count > 0;
			}

			resultSame = RandomMgr.FindSameNameEquips(equip.id / 100, skillNum);
			canKeepSame = resultSame.Count > 0;


			resultUp = RandomMgr.FindSameNameEquips(equip.id / 100, skillNum + 1);
			caniUp = resultUp.Count > 0;

			int result = -1;
			int resultUpChance = 20;
			int resultSameChance = 30;
			int resultDownChance = 100;

			// The roll covers 0–99 in mode 1, 50–99 in mode 2 and 0–49 in mode 3.
			int maxWeightMin = 0;
			int maxWeightMax = resultDownChance;
			if(random_up_equalOrDown == 2)
			{
				maxWeightMin = resultUpChance + resultSameChance;
			}else if(random_up_equalOrDown == 3)
			{
				maxWeightMax = resultUpChance + resultSameChance;
			}

			var random = UnityEngine.Random.Range(maxWeightMin, maxWeightMax);
			print("----random:" + random + " canUp:" + caniUp + " canSame:" + canKeepSame + " canDown:" + caniDown);

			// A roll below 20 prefers down, then same, then up. A roll of 20–49 prefers same, then
			// up, then down. A roll of 50 or more prefers up, then same, then down. Mode 3 never
			// moves up. For example, mode 2 rolling 73 on a tier-1 item that has tier-2 matches
			// yields a tier-2 id.
			if (random < resultUpChance)
			{
				if (caniDown)
				{
					result = MyRandom.RandomNum<int>(1, resultDown)[0];
				}
				else if (canKeepSame)
				{
					result = MyRandom.RandomNum<int>(1, resultSame)[0];
				}
				else if (caniUp && random_up_equalOrDown != 3)
				{
					result = MyRandom.RandomNum<int>(1, resultUp)[0];
				}
			}
			else if (random < resultUpChance + resultSameChance) //平级
			{
				//没有相同属性的，就选稀有/普通的
				if (canKeepSame)
				{
					result = MyRandom.RandomNum<int>(1, resultSame)[0];
				}
				else if (caniUp && random_up_equalOrDown != 3)
				{
					result = MyRandom.RandomNum<int>(1, resultUp)[0];
				}
				else if (caniDown)
				{
					result = MyRandom.RandomNum<int>(1, resultDown)[0];
				}
			}
			else
			{
				if (caniUp && random_up_equalOrDown != 3)
				{
					result = MyRandom.RandomNum<int>(1, resultUp)[0];
				}
				else if (canKeepSame)
				{
					result = MyRandom.RandomNum<int>(1, resultSame)[0];
				}
				else if (caniDown && random_up_equalOrDown != 2)
				{
					result = MyRandom.RandomNum<int>(1, resultDown)[0];
				}
			}
			// The result stays -1 only when every allowed candidate list is empty.
			if (result <= 0)
			{
				print("equip not changed!");
			}

			return result;
		}

	}
}
