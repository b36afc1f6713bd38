/*
 * Drives an interactive spot that offers the player a trade: forget one random blood-rune skill
 * for a random gain in one of four stats, chosen once in Start. Each frame Update follows
 * whichever of the player's two forms is active. When the player is close, it shows a prompt or,
 * after the right trigger, forces a kneeling attack pose. While the "cundang" clip is between 1
 * and 1.25 s it opens a dialog. The answer reaches huidiao through a 0.1 s Invoke of DelayCall,
 * and an accepted trade ends in gaibian, which sets close so Update fades the lights and sound and
 * then disables the component.
 */
using System;
using UnityEngine;
using ralretix;

public class lingxujitan : MonoBehaviour
{
	/// <summary>
	/// Whichever of fangli_model or fangjin_model is set decides which form the found "fj" object
	/// is, so fj_obj and fl_obj always hold the same two forms whichever one is active at start.
	/// </summary>
	private void Start()
	{
		UnityEngine.Object.Destroy(base.gameObject);
		this.fj = GameObject.Find("fj");
		if (this.fj.GetComponent<PersonAttack_nan1>().fangli_model)
		{
			this.fj_obj = this.fj;
			this.fl_obj = this.fj.GetComponent<PersonAttack_nan1>().fangli_model;
		}
		else if (this.fj.GetComponent<PersonAttack_nan1>().fangjin_model)
		{
			this.fl_obj = this.fj;
			this.fj_obj = this.fj.GetComponent<PersonAttack_nan1>().fangjin_model;
		}
		// The integer Range excludes its upper bound, so suiji is 0 to 3, one value per bonus
		// branch below.
		this.suiji = UnityEngine.Random.Range(0, 4);
	}

	/// <summary>
	/// Stores a dialog choice and defers its handling by 0.1 s, the same steps the dialog callback
	/// in Update takes.
	/// </summary>
	private void ade(int n)
	{
		this.nnn = n;
		base.Invoke("DelayCall", 0.1f);
	}

	private void Update()
	{
		// Weapon state 4 means the fl_obj form is active; any other value tracks fj_obj.
		if (zhuangtai.fjwuqi == 4)
		{
			if (this.fj != this.fl_obj)
			{
				this.fj = this.fl_obj;
			}
		}
		else if (this.fj != this.fj_obj)
		{
			this.fj = this.fj_obj;
		}
		// Squared distance avoids a square root: 4 is a 2-unit radius and 25 is 5 units, so a
		// player 1.5 units away gives 2.25 and is in range.
		float num = Vector3.SqrMagnitude(base.gameObject.transform.position - this.fj.transform.position);
		if (!this.close)
		{
			// Opening the dialog sets zhuangtai.ui, which keeps this branch from running again
			// until the dialog is closed.
			if (num < 4f && !zhuangtai.ui)
			{
				// qidongpd latches and stays true until guanbi, gaibian or a cancel clears it.
				if (JoyStickMapping.Instance != null && JoyStickMapping.Instance.RightTrigger_WasPressed)
				{
					this.qidongpd = true;
				}
				// Before the trigger, the prompt shows only while the player is not already in the
				// qidao attack.
				if (!this.qidongpd)
				{
					if (this.fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && this.fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qidao)
					{
						xuetiao_zhujue.shibeiui = false;
					}
					else
					{
						xuetiao_zhujue.shibeiui = true;
					}
				}
				else
				{
					xuetiao_zhujue.shibeiui = false;
					this.fj.transform.LookAt(base.gameObject.transform.position);
					// Keeps only the yaw from LookAt, so the character turns toward the spot
					// without tilting.
					this.fj.transform.eulerAngles = new Vector3(0f, this.fj.transform.eulerAngles.y, 0f);
					this.fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
					this.fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.qidao;
				}
				// chufapd allows one dialog per pass through the 1 to 1.25 s window, and it is
				// reset once the clip time leaves that window.
				if (this.fj.GetComponent<Animation>()["cundang"].time > 1f && this.fj.GetComponent<Animation>()["cundang"].time < 1.25f && !this.chufapd && this.fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && this.fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qidao)
				{
					this.chufapd = true;
					string text = string.Empty;
					if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
					{
						if (this.suiji == 0)
						{
							text = "随机遗忘一个嗜血印技能\n随机获得额外10点-50点生命值上限";
						}
						else if (this.suiji == 1)
						{
							text = "随机遗忘一个嗜血印技能\n随机获得额外10点-30点嗜血值上限";
						}
						else if (this.suiji == 2)
						{
							text = "随机遗忘一个嗜血印技能\n随机获得额外10点-80点攻击力";
						}
						else if (this.suiji == 3)
						{
							text = "随机遗忘一个嗜血印技能\n随机获得额外10点-90点防御力";
						}
					}
					else if (this.suiji == 0)
					{
						text = "Randomly forget a bloodthirsty\nRandomly get 10 to 50 health limit";
					}
					else if (this.suiji == 1)
					{
						text = "Randomly forget a bloodthirsty\nRandomly get 10 to 30 bloodthirsty";
					}
					else if (this.suiji == 2)
					{
						text = "Randomly forget a bloodthirsty\nRandomly gain 10 to 80 attack power";
					}
					else if (this.suiji == 3)
					{
						text = "Randomly forget a bloodthirsty\nRandomly gain 10 to 90 defense";
					}
					// The box's answer is stored in nnn and handled 0.1 s later through DelayCall.
					MsgBoxMgr.ShowMsg_1or2Btn(text, false, delegate(int n)
					{
						this.nnn = n;
						base.Invoke("DelayCall", 0.1f);
					});
					zhuangtai.ui = true;
					zhuangtai.QTEpd = true;
				}
				else if (this.fj.GetComponent<Animation>()["cundang"].time < 1f || this.fj.GetComponent<Animation>()["cundang"].time > 1.25f)
				{
					this.chufapd = false;
				}
			}
			else if (num > 4f && num < 25f)
			{
				xuetiao_zhujue.shibeiui = false;
			}
		}
		if (this.close)
		{
			if (this.lizi.GetComponent<ParticleSystem>().isPlaying)
			{
				this.lizi.GetComponent<ParticleSystem>().Stop(true);
			}
			this.light1.SetActive(false);
			this.light2.GetComponent<LightShake>().enabled = false;
			// Intensity falls 2 per second, so starting from 1.0 it drops below 0.1 after about
			// 0.45 s. At that point the particles are destroyed and the component disables itself,
			// which also stops the audio fade below.
			this.light2.GetComponent<Light>().intensity -= Time.deltaTime * 2f;
			if (this.light2.GetComponent<Light>().intensity < 0.1f)
			{
				if (this.lizi)
				{
					UnityEngine.Object.Destroy(this.lizi);
				}
				base.enabled = false;
			}
			// Volume falls by 1 per second, but only while the component is still enabled.
			this.muisc1.GetComponent<AudioSource>().volume -= Time.deltaTime;
			this.muisc2.GetComponent<AudioSource>().volume -= Time.deltaTime;
		}
	}

	private void DelayCall()
	{
		this.huidiao(this.nnn);
	}

	/// <summary>
	/// Runs only after the player confirms the result box. It frees the global UI flags, starts the
	/// fade and spawns two effects rotated to the player's current facing.
	/// </summary>
	private void gaibian()
	{
		zhuangtai.ui = false;
		zhuangtai.QTEpd = false;
		this.close = true;
		shoubing_shake.Shake(base.gameObject, 2f, 0.5f);
		this.qidongpd = false;
		Vector3 eulerAngles = this.fj.transform.rotation.eulerAngles;
		eulerAngles += new Vector3(0f, 0f, 0f);
		this.cc.eulerAngles = eulerAngles;
		UnityEngine.Object.Instantiate<GameObject>(this.zhouyintexiaonew, this.fj.transform.position + new Vector3(0f, 0.35f, 0f), this.cc);
		eulerAngles = this.fj.transform.rotation.eulerAngles;
		eulerAngles += new Vector3(0f, 0f, 0f);
		this.cc.eulerAngles = eulerAngles;
		UnityEngine.Object.Instantiate<GameObject>(this.zhouyin_xj, this.zhouyin_xjtarget.transform.position + new Vector3(0f, 0f, 0f), this.cc);
		// For health and rage, the base value, the maximum and the current value all rise by the
		// same add_zhi, so the current value keeps pace with the new maximum.
		if (this.suiji == 0)
		{
			zhuangtai.life_jichu += this.add_zhi;
			zhuangtai.lifemax_nan1 += this.add_zhi;
			zhuangtai.life_nan1 += this.add_zhi;
			return;
		}
		if (this.suiji == 1)
		{
			zhuangtai.nuqi_jichu += this.add_zhi;
			zhuangtai.nuqimax_nan1 += this.add_zhi;
			zhuangtai.nuqi_nan1 += this.add_zhi;
			return;
		}
		if (this.suiji == 2)
		{
			zhuangtai.gongji_shixue2 += this.add_zhi;
			return;
		}
		if (this.suiji == 3)
		{
			zhuangtai.fangyu_shixue2 += this.add_zhi;
		}
	}

	/// <summary>
	/// Closes the exchange without any stat change.
	/// </summary>
	private void guanbi()
	{
		zhuangtai.ui = false;
		zhuangtai.QTEpd = false;
		this.qidongpd = false;
	}

	/// <summary>
	/// Choice 1 accepts the offer and choice 2 declines it.
	/// </summary>
	private void huidiao(int num)
	{
		if (num == 1)
		{
			// The skill is forgotten here, before the result box is shown; an empty name means
			// there was nothing to forget.
			string text = RuneSkill.ForgetRandomSkill();
			if (text == string.Empty)
			{
				if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
				{
					MsgBoxMgr.ShowMsg_1or2Btn("当前没有可遗忘的嗜血印技能。", true, delegate(int n)
					{
						this.guanbi();
					});
					return;
				}
				MsgBoxMgr.ShowMsg_1or2Btn("There is currently no forgotten bloodthirsty", true, delegate(int n)
				{
					this.guanbi();
				});
				return;
			}
			else
			{
				string text2 = string.Empty;
				if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
				{
					if (this.suiji == 0)
					{
						// Integer Range excludes the upper bound, so this bonus is 10 to 49.
						// Likewise rage gives 10 to 29, attack 10 to 79 and defense 10 to 89.
						this.add_zhi = UnityEngine.Random.Range(10, 50);
						text2 = string.Concat(new string[]
						{
							"遗忘嗜血印：",
							text,
							"\n获得",
							this.add_zhi.ToString(),
							"点生命值上限"
						});
					}
					else if (this.suiji == 1)
					{
						this.add_zhi = UnityEngine.Random.Range(10, 30);
						text2 = string.Concat(new string[]
						{
							"遗忘嗜血印：",
							text,
							"\n获得",
							this.add_zhi.ToString(),
							"点嗜血值上限"
						});
					}
					else if (this.suiji == 2)
					{
						this.add_zhi = UnityEngine.Random.Range(10, 80);
						text2 = string.Concat(new string[]
						{
							"遗忘嗜血印：",
							text,
							"\n获得",
							this.add_zhi.ToString(),
							"点攻击力"
						});
					}
					else if (this.suiji == 3)
					{
						this.add_zhi = UnityEngine.Random.Range(10, 90);
						text2 = string.Concat(new string[]
						{
							"遗忘嗜血印：",
							text,
							"\n获得",
							this.add_zhi.ToString(),
							"点防御力"
						});
					}
				}
				else if (this.suiji == 0)
				{
					this.add_zhi = UnityEngine.Random.Range(10, 50);
					text2 = string.Concat(new string[]
					{
						"Forgotten bloodthirsty：",
						text,
						"\nGet ",
						this.add_zhi.ToString(),
						"Maximum health"
					});
				}
				else if (this.suiji == 1)
				{
					this.add_zhi = UnityEngine.Random.Range(10, 30);
					text2 = string.Concat(new string[]
					{
						"Forgotten bloodthirsty：",
						text,
						"\nGet ",
						this.add_zhi.ToString(),
						"Bloodthirsty limit"
					});
				}
				else if (this.suiji == 2)
				{
					this.add_zhi = UnityEngine.Random.Range(10, 80);
					text2 = string.Concat(new string[]
					{
						"Forgotten bloodthirsty：",
						text,
						"\nGet ",
						this.add_zhi.ToString(),
						"Attack power"
					});
				}
				else if (this.suiji == 3)
				{
					this.add_zhi = UnityEngine.Random.Range(10, 90);
					text2 = string.Concat(new string[]
					{
						"Forgotten bloodthirsty：",
						text,
						"\nGet ",
						this.add_zhi.ToString(),
						"Defensive power"
					});
				}
				// The bonus itself is applied only in gaibian, when this box is dismissed.
				MsgBoxMgr.ShowMsg_1or2Btn(text2, true, delegate(int n)
				{
					this.gaibian();
				});
				return;
			}
		}
		else if (num == 2)
		{
			// Declining only releases the UI flags and the trigger latch.
			zhuangtai.ui = false;
			zhuangtai.QTEpd = false;
			this.qidongpd = false;
		}
	}

	public lingxujitan()
	{
	}

	/// <summary>
	/// Bonus kind, 0 to 3: health, rage, attack, defense.
	/// </summary>
	public int suiji;

	public GameObject fj;

	private GameObject fj_obj;

	private GameObject fl_obj;

	public GameObject lizi;

	public GameObject light1;

	public GameObject light2;

	public GameObject muisc1;

	public GameObject muisc2;

	/// <summary>
	/// Set by gaibian and never cleared; it switches Update from interaction to fading out.
	/// </summary>
	private bool close;

	private bool qidongpd;

	private float julicc;

	/// <summary>
	/// Guards the single dialog per animation window.
	/// </summary>
	private bool chufapd;

	/// <summary>
	/// Dialog answer carried across the delayed Invoke.
	/// </summary>
	private int nnn;

	public GameObject zhouyintexiaonew;

	public GameObject zhouyin_xj;

	public GameObject zhouyin_xjtarget;

	/// <summary>
	/// Random bonus chosen in huidiao and applied in gaibian.
	/// </summary>
	private float add_zhi;

	/// <summary>
	/// Rotation reused for both spawned effects.
	/// </summary>
	private Quaternion cc = default(Quaternion);
}
