/*
 * Drives an enemy's reaction to being hit, its health phases and its death rewards. Start sets the
 * health pool by `ShixueCaozuo.zhonglei` (5 gives 3400, 6 gives 5500) and makes sure the shake and
 * health-bar components are present. Update turns falling `life` into `jieduan` phase changes with
 * a `xuruotime` window, shows the weak-state effect and fades the hit flash. FixedUpdate calls
 * AttackUpdate, which, while `ShixueAnimation.state` is `hit`, runs the reaction chosen by
 * `state`. Each reaction plays a clip, writes `movey`/`movez` into `ShixueAnimation` and, near the
 * clip's end, hands control back by resetting both state machines.
 */
using System;
using UnityEngine;

public partial class ShixueHit : MonoBehaviour
{
	/// <summary>
	/// Sign and size of the horizontal push in hit3, hit10, hitfukong and hit6. hit1, hit2, hit3
	/// and hit10 negate it once per hit, depending on facing.
	/// </summary>
	private float z;

	/// <summary>
	/// Vertical multiplier for the launch arc in hitfukong and the drop in hit6.
	/// </summary>
	private float y = 1f;

	public Transform nv2zhua_target;

	/// <summary>
	/// Selects the reaction AttackUpdate runs. It is read only while the `ShixueAnimation` state is
	/// `hit`, and most reactions set it back to `hit0` when their clip ends.
	/// </summary>
	public ShixueHit.Hero_Hit state = ShixueHit.Hero_Hit.hit0;

	/// <summary>
	/// Set in Start from `Random.Range(0, 10)`, so it is 0 to 9.
	/// </summary>
	public int qtesuiji;

	/// <summary>
	/// Mesh found in Start whose emission is tinted red while `shoujibiansetime` is above zero.
	/// </summary>
	public Transform shoujibianse;

	/// <summary>
	/// Taken after Start has applied the per-type override, so it matches the starting `life`.
	/// </summary>
	public float lifemax;

	public bool jiaoxue;

	public GameObject xiangjitarget;

	public GameObject qteanniu;

	public GameObject pomutexiao;

	public GameObject yanshizhadan_jianqi;

	/// <summary>
	/// Counts down in Update while the flash is on. Once it drops to zero or below, it is parked at
	/// -10 so the emission is reset only once.
	/// </summary>
	private float shoujibiansetime;

	private bool chufa;

	/// <summary>
	/// Latch so the death rewards in die() are given only once.
	/// </summary>
	private bool shuajingyuan;

	/// <summary>
	/// Chooses between the plain drop and the timed-energy reward branch in die().
	/// </summary>
	public bool fuhuopd;

	private bool laguai;

	/// <summary>
	/// Shared by hit1, hit2, hit3 and hit10. It makes the facing check run only once during a
	/// clip's first 0.2 s, and it is cleared once the clip is past that point.
	/// </summary>
	private bool hit1lookpd;

	/// <summary>
	/// Playback speed for hitdazhao. Unlike the other reactions, it is not scaled by
	/// `zhuangtai.shijianzanting`.
	/// </summary>
	private float dazhaosudu = 1f;

	public GameObject shoujiyinxiao;

	/// <summary>
	/// Each `tm` counter grows in FixedUpdate until it passes its `mintime`, then its `tmpd` flag
	/// is latched true. Nothing here resets them.
	/// </summary>
	private float mintime = 0.3f;

	private float tm;

	private bool tmpd;

	private float mintime2 = 0.3f;

	private float tm2;

	private bool tmpd2;

	private float mintime3 = 0.3f;

	private float tm3;

	private bool tmpd3;

	private float mintime4 = 0.3f;

	private float tm4;

	private bool tmpd4;

	private float mintime_nv2dingshen = 0.3f;

	private float tm_nv2dingshen;

	private bool tmpd_nv2dingshen;

	public bool qianhoupd;

	private float luodilianzhao = 0.35f;

	public GameObject fangyu;

	public GameObject texiao1;

	public GameObject texiao1huaban;

	public GameObject texiao2;

	public GameObject texiao3;

	public GameObject gongtexiao;

	public GameObject huotexiao;

	public GameObject bingtexiao;

	public GameObject xueji1;

	public GameObject xueji2;

	public GameObject xueji3;

	public bool xuejino;

	public GameObject siwang;

	public GameObject siwangkong;

	/// <summary>
	/// Scratch rotation used only to spawn the `yanshizhadan` effect with this object's
	/// orientation.
	/// </summary>
	private Quaternion cc = default(Quaternion);

	/// <summary>
	/// The default of 100 is replaced in Start for `zhonglei` 5 and 6.
	/// </summary>
	public float life = 100f;

	/// <summary>
	/// Update destroys this object as soon as this value is at or below zero.
	/// </summary>
	public float life_host = 100f;

	public float life_dunpai = 200f;

	private float life_powu;

	private int num_powu;

	private int max_powu;

	public GameObject dunpai;

	public GameObject dunpaibroke;

	public GameObject wupin;

	public Transform nan1;

	public Transform nan2;

	public Transform nv1;

	public Transform nv2;

	public GameObject[] jian;

	public GameObject jian_dingshen;

	private float oldlife;

	public GameObject jingyuan;

	public GameObject shuaguai;

	private void Start()
	{
		// Falls back to a scene-wide lookup by name when nothing is assigned in the inspector.
		if (this.xiangjitarget == null)
		{
			this.xiangjitarget = GameObject.Find("target");
		}
		if (this.xueji3 == null)
		{
			this.xueji3 = GameObject.Find("xueji1");
		}
		// Adds the shake component only if one is not already attached.
		if (base.gameObject.GetComponent<Obj_shake>())
		{
		}
		else
		{
			base.gameObject.AddComponent<Obj_shake>();
		}
		this.state = ShixueHit.Hero_Hit.hit0;
		// The health pool depends on enemy type. Any other `zhonglei` keeps the inspector value.
		if (base.gameObject.GetComponent<ShixueCaozuo>().zhonglei == 5)
		{
			this.life = 3400f;
		}
		else if (base.gameObject.GetComponent<ShixueCaozuo>().zhonglei == 6)
		{
			this.life = 5500f;
		}
		// Set after the type override, so it equals the final starting `life`.
		this.life_powu = this.life * 1f;
		this.max_powu = 2;
		if (this.texiao3 == null)
		{
			this.texiao3 = (Resources.Load("texiao/fj_zhongjie_baodian") as GameObject);
		}
		this.qtesuiji = UnityEngine.Random.Range(0, 10);
		// A health bar is added only when `ShixueAnimation.kongzhi` is false and none exists. Its
		// `jingying` flag is true for type 5 and false for type 6.
		if (!base.gameObject.GetComponent<ShixueAnimation>().kongzhi)
		{
			if (!base.gameObject.GetComponent<xuetiao_shixue>())
			{
				base.gameObject.AddComponent<xuetiao_shixue>();
				if (base.gameObject.GetComponent<ShixueCaozuo>().zhonglei == 5)
				{
					base.gameObject.GetComponent<xuetiao_shixue>().jingying = true;
				}
				else if (base.gameObject.GetComponent<ShixueCaozuo>().zhonglei == 6)
				{
					base.gameObject.GetComponent<xuetiao_shixue>().jingying = false;
				}
			}
		}
		// Must follow the `life` override, otherwise `lifemax` would hold the inspector default.
		this.lifemax = this.life;
		this.shoujibianse = base.gameObject.transform.Find("shixuekuangmo_new").Find("SXKM_01");
	}

	private void Update()
	{
		// Type 6 has three phases. Above 4100 it is phase 1, below 4100 it moves 1→2, and below
		// 2100 it moves 2→3, each move setting `xuruotime` to 8. The checks run in sequence, so
		// one frame that takes life from 4200 to 2000 goes from phase 1 straight to 3. A life of
		// exactly 4100 changes nothing.
		if (base.gameObject.GetComponent<ShixueCaozuo>().zhonglei == 6)
		{
			if (this.life > 4100f)
			{
				base.gameObject.GetComponent<ShixueCaozuo>().jieduan = 1;
			}
			if (this.life < 4100f && base.gameObject.GetComponent<ShixueCaozuo>().jieduan == 1)
			{
				base.gameObject.GetComponent<ShixueCaozuo>().jieduan = 2;
				base.gameObject.GetComponent<ShixueCaozuo>().xuruotime = 8f;
			}
			if (this.life < 2100f && base.gameObject.GetComponent<ShixueCaozuo>().jieduan == 2)
			{
				base.gameObject.GetComponent<ShixueCaozuo>().jieduan = 3;
				base.gameObject.GetComponent<ShixueCaozuo>().xuruotime = 8f;
			}
			// Zero or less life forces the `hit` animation state with `die`, so AttackUpdate runs
			// die() on the next physics step.
			if (this.life <= 0f)
			{
				base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.hit;
				base.gameObject.GetComponent<ShixueHit>().state = ShixueHit.Hero_Hit.die;
			}
		}
		// Type 5 has one phase change: below 2500 it moves from 1 to 2 with an 11-second
		// `xuruotime`.
		if (base.gameObject.GetComponent<ShixueCaozuo>().zhonglei == 5)
		{
			if (this.life > 2500f)
			{
				base.gameObject.GetComponent<ShixueCaozuo>().jieduan = 1;
			}
			if (this.life < 2500f && base.gameObject.GetComponent<ShixueCaozuo>().jieduan == 1)
			{
				base.gameObject.GetComponent<ShixueCaozuo>().jieduan = 2;
				base.gameObject.GetComponent<ShixueCaozuo>().xuruotime = 11f;
			}
			if (this.life <= 0f)
			{
				base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.hit;
				base.gameObject.GetComponent<ShixueHit>().state = ShixueHit.Hero_Hit.die;
			}
		}
		// The effect shows only while the weak window is open and the animation is in `xuruo`, and
		// only if `nan1` is not flagged `qibosspd`. In every other case it is hidden.
		if (base.gameObject.GetComponent<ShixueCaozuo>().xuruotime > 0f && base.gameObject.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.xuruo)
		{
			if (!this.nan1.GetComponent<PersonAnimation_nan1>().qibosspd && this.pomutexiao)
			{
				this.pomutexiao.SetActive(true);
			}
		}
		else if (this.pomutexiao)
		{
			this.pomutexiao.SetActive(false);
		}
		if (this.life_host <= 0f)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		// Lazily spawns the effect once the spine bone is known and parents it at a fixed local
		// offset. If the instance is destroyed, Unity's null check makes this spawn it again.
		if (this.yanshizhadan_jianqi == null && base.gameObject.GetComponent<ShixueCaozuo>().Bip01_Spine1 != null)
		{
			GameObject original = Resources.Load("texiao/yanshizhadan") as GameObject;
			Vector3 eulerAngles = base.transform.rotation.eulerAngles;
			this.cc.eulerAngles = eulerAngles;
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(original, base.transform.position + new Vector3(0f, 0f, 0f), this.cc);
			gameObject.transform.parent = base.gameObject.GetComponent<ShixueCaozuo>().Bip01_Spine1.parent;
			gameObject.transform.localPosition = new Vector3(-0f, 0.858f, 0.01f);
			gameObject.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
			this.yanshizhadan_jianqi = gameObject;
		}
		// With a 0.02 fixed step this subtracts 0.236 per frame, so a value of 1 keeps the red
		// tint for about 5 frames.
		if (this.shoujibiansetime > 0f)
		{
			this.shoujibiansetime -= Time.fixedDeltaTime * 11.8f;
			if (this.shoujibianse)
			{
				this.shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0.118f, 0f, 0f));
			}
		}
		else if (this.shoujibiansetime > -5f)
		{
			this.shoujibiansetime = -10f;
			if (this.shoujibianse)
			{
				this.shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0f, 0f, 0f));
			}
		}
	}

	private void FixedUpdate()
	{
		// Reactions are stepped at the physics rate. Inside FixedUpdate, `Time.deltaTime` returns
		// the fixed step, so the movement values below are per physics step.
		this.AttackUpdate();
		// With `mintime` 0.3 and a 0.02 step, `tm` reaches 0.32 after 16 steps. `tmpd` then
		// becomes true and `tm` stops growing.
		if (this.tm > this.mintime)
		{
			this.tmpd = true;
		}
		else
		{
			this.tm += Time.deltaTime;
		}
		if (this.tm2 > this.mintime2)
		{
			this.tmpd2 = true;
		}
		else
		{
			this.tm2 += Time.deltaTime;
		}
		if (this.tm3 > this.mintime3)
		{
			this.tmpd3 = true;
		}
		else
		{
			this.tm3 += Time.deltaTime;
		}
		if (this.tm4 > this.mintime4)
		{
			this.tmpd4 = true;
		}
		else
		{
			this.tm4 += Time.deltaTime;
		}
		if (this.tm_nv2dingshen > this.mintime_nv2dingshen)
		{
			this.tmpd_nv2dingshen = true;
		}
		else
		{
			this.tm_nv2dingshen += Time.deltaTime;
		}
	}

	private void AttackUpdate()
	{
		// Only the `hit` animation state runs a reaction. `hit0`, or any value not listed, does
		// nothing.
		if (base.gameObject.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.hit)
		{
			switch (this.state)
			{
			case ShixueHit.Hero_Hit.hit1:
				this.hit1();
				break;
			case ShixueHit.Hero_Hit.hit2:
				this.hit2();
				break;
			case ShixueHit.Hero_Hit.hit3:
				this.hit3();
				break;
			case ShixueHit.Hero_Hit.hit10:
				this.hit10();
				break;
			case ShixueHit.Hero_Hit.hitfukong:
				this.hitfukong();
				break;
			case ShixueHit.Hero_Hit.hit6:
				this.hit6();
				break;
			case ShixueHit.Hero_Hit.hit7:
				this.hit7();
				break;
			case ShixueHit.Hero_Hit.hitxiapi:
				this.hitxiapi();
				break;
			case ShixueHit.Hero_Hit.hitdazhao:
				this.hitdazhao();
				break;
			case ShixueHit.Hero_Hit.fangyushouji:
				this.fangyushouji();
				break;
			case ShixueHit.Hero_Hit.fangyuzhongshouji:
				this.fangyuzhongshouji();
				break;
			case ShixueHit.Hero_Hit.die:
				this.die();
				break;
			}
		}
	}

	/// <summary>
	/// Replays "die" each step. The body turns to face `nan1` on yaw only for the first 0.2 s,
	/// plays at 0.75 speed until 4.5 s, then freezes, while `movey` keeps sinking it.
	/// </summary>
	private void die()
	{
		base.gameObject.GetComponent<Animation>().Play("die");
		if (base.gameObject.GetComponent<Animation>()["die"].time < 0.2f)
		{
			base.gameObject.transform.LookAt(this.nan1.transform);
			base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
			base.gameObject.GetComponent<Animation>()["die"].speed = 1f * zhuangtai.shijianzanting * 1f;
		}
		else if (base.gameObject.GetComponent<Animation>()["die"].time > 4.5f)
		{
			base.gameObject.GetComponent<Animation>()["die"].speed = 0f * zhuangtai.shijianzanting * 1f;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["die"].speed = 0.75f * zhuangtai.shijianzanting * 1f;
		}
		base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
		base.GetComponent<ShixueAnimation>().movez = 0f;
		// Ends the reaction 0.1 s plus `fps.ccyanchi` before the clip length, returning both state
		// machines to rest. hit1, hit2, hit3, hit10, hitdazhao and hit6 use the same end test.
		if (base.gameObject.GetComponent<Animation>()["die"].time > base.gameObject.GetComponent<Animation>()["die"].length - 0.1f - fps.ccyanchi)
		{
			this.state = ShixueHit.Hero_Hit.hit0;
			base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
		}
		// Rewards are given after 4.3 s of the clip, only when life is really gone, and only once
		// thanks to `shuajingyuan`.
		if (base.gameObject.GetComponent<Animation>()["die"].time > 4.3f && this.life <= 0f && !this.shuajingyuan)
		{
			// The achievement counter is not advanced in the two scenes named here.
			if (zhuangtai.cjname != "sence_xu" && zhuangtai.cjname != "sence_zhulindaroubo")
			{
				ralretix.Achievement.IncreaseCurrent(20008, 1, true);
			}
			this.shuajingyuan = true;
			// Plain branch: drops items and essence aimed at the `ShixueCaozuo` target, and clears
			// `guai.chouhen`.
			if (!this.fuhuopd)
			{
				this.wupin.GetComponent<wupin>().open(base.gameObject.transform, 0.05f);
				this.jingyuan.GetComponent<jinghua_open>().target = base.gameObject.GetComponent<ShixueCaozuo>().target.gameObject;
				this.jingyuan.GetComponent<jinghua_open>().open();
				guai.chouhen = 0;
			}
			else if (base.gameObject.GetComponent<ShixueCaozuo>().target && base.gameObject.GetComponent<ShixueCaozuo>().target.GetComponent<PersonAnimation_nan1>() && base.gameObject.GetComponent<ShixueCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled)
			{
				this.wupin.GetComponent<wupin>().open(base.gameObject.transform, 0.05f);
				this.jingyuan.GetComponent<jinghua_open>().target = base.gameObject.GetComponent<ShixueCaozuo>().target.gameObject;
				this.jingyuan.GetComponent<jinghua_open>().jiaxuenum = 10;
				this.jingyuan.GetComponent<jinghua_open>().open();
				if (zhuangtai.zhulin_zhanji >= zhulinroubo_luoji.shouweizhanji)
				{
					zhuangtai.nuqiwuxian_time = 30f;
				}
				if (zhuangtai.zhulin_zhanji < zhulinroubo_luoji.shouweizhanji && zhuangtai.zhulin_zhanji > zhulinroubo_luoji.shouweizhanji - 5)
				{
					zhuangtai.nuqiwuxian_time = 45f;
				}
				if (zhuangtai.zhulin_zhanji <= zhulinroubo_luoji.shouweizhanji - 5)
				{
					zhuangtai.nuqiwuxian_time = 60f;
				}
				// The announcement text is picked by the current localization language code.
				if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
				{
					zhulinroubo_luoji.wenzicc2 = "你击败了嗜血狂魔，获得无限嗜血能量30s";
				}
				else
				{
					zhulinroubo_luoji.wenzicc2 = "You beat Bloodthirster，Get unlimited energy for 30s";
				}
				// `num` starts at -2 and each drop adds one. Drops are allowed while it is -2 to
				// 1, so at most 4 are spawned.
				int num = -2;
				if (UnityEngine.Random.Range(0, 10) < 70)
				{
					for (int i = 0; i < zhuangtai.suijijinengshu.Length; i++)
					{
						// Each entry is dropped when the 0–99 roll is 86 or higher, a 14% chance.
						// Offsets land in -1.0 to 0.8 on x and z and 0.4 to 1.2 on y.
						int num2 = UnityEngine.Random.Range(0, 100);
						if (num2 > 85 && num <= 1)
						{
							num++;
							GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(zhuangtai.suijijinengshu[i], base.gameObject.transform.position + new Vector3(UnityEngine.Random.Range(-5, 5) * 0.2f, UnityEngine.Random.Range(2, 7) * 0.2f, UnityEngine.Random.Range(-5, 5) * 0.2f), base.gameObject.transform.rotation);
							gameObject.transform.eulerAngles = new Vector3(UnityEngine.Random.Range(0, 350), UnityEngine.Random.Range(0, 350), UnityEngine.Random.Range(0, 350));
							if (gameObject.GetComponent<jinghua_move>())
							{
								gameObject.GetComponent<jinghua_move>().target = base.gameObject.GetComponent<ShixueCaozuo>().target;
							}
						}
					}
				}
			}
			else if (base.gameObject.GetComponent<ShixueCaozuo>().target && base.gameObject.GetComponent<ShixueCaozuo>().target.GetComponent<FjHit>())
			{
				if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
				{
					zhulinroubo_luoji.wenzicc2 = base.gameObject.GetComponent<ShixueCaozuo>().target.GetComponent<FjHit>().renjiname + "击败了嗜血狂魔，获得无限嗜血能量30s";
				}
				else
				{
					zhulinroubo_luoji.wenzicc2 = base.gameObject.GetComponent<ShixueCaozuo>().target.GetComponent<FjHit>().renjiname + "beat Bloodthirster，Get unlimited energy for 30s";
				}
			}
			// The `shuaguai` object is activated whichever branch ran.
			if (this.shuaguai)
			{
				this.shuaguai.SetActive(true);
			}
		}
	}

	/// <summary>
	/// During the first 0.2 s, the facing check runs once. If this enemy faces within 70° of
	/// `nan1`'s forward (for example at 30°), `z` is negated. The rest of the clip plays at 0.7
	/// speed.
	/// </summary>
	private void hit1()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji01");
		if (base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
		{
			if (!this.hit1lookpd)
			{
				this.hit1lookpd = true;
				if (Vector3.Angle(base.transform.forward, this.nan1.forward) <= 70f)
				{
					this.z *= -1f;
				}
			}
			base.gameObject.GetComponent<Animation>()["beiji01"].speed = 1f * zhuangtai.shijianzanting * 1f;
		}
		else
		{
			this.hit1lookpd = false;
			base.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.7f * zhuangtai.shijianzanting * 1f;
		}
		base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
		base.GetComponent<ShixueAnimation>().movez = 0f;
		if (base.gameObject.GetComponent<Animation>()["beiji01"].time > base.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
		{
			this.state = ShixueHit.Hero_Hit.hit0;
			base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// The body turns to face `nan1` on yaw during the first 0.2 s and drifts back by 0.3×deltaTime
	/// per step without sinking.
	/// </summary>
	private void hitdazhao()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji01");
		base.gameObject.GetComponent<Animation>()["beiji01"].speed = this.dazhaosudu;
		if (base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
		{
			base.gameObject.transform.LookAt(this.nan1.transform);
			base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
		}
		base.GetComponent<ShixueAnimation>().movey = 0f;
		base.GetComponent<ShixueAnimation>().movez = -Time.deltaTime * 0.1f * 3f;
		if (base.gameObject.GetComponent<Animation>()["beiji01"].time > base.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
		{
			this.state = ShixueHit.Hero_Hit.hit0;
			base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Same flow as hit1, using the "beiji02" clip.
	/// </summary>
	private void hit2()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji02");
		if (base.gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
		{
			if (!this.hit1lookpd)
			{
				this.hit1lookpd = true;
				if (Vector3.Angle(base.transform.forward, this.nan1.forward) <= 70f)
				{
					this.z *= -1f;
				}
			}
			base.gameObject.GetComponent<Animation>()["beiji02"].speed = 1f * zhuangtai.shijianzanting * 1f;
		}
		else
		{
			this.hit1lookpd = false;
			base.gameObject.GetComponent<Animation>()["beiji02"].speed = 0.7f * zhuangtai.shijianzanting * 1f;
		}
		base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
		base.GetComponent<ShixueAnimation>().movez = 0f;
		if (base.gameObject.GetComponent<Animation>()["beiji02"].time > base.gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
		{
			this.state = ShixueHit.Hero_Hit.hit0;
			base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
		}
	}

	private void hit3()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji03");
		base.gameObject.GetComponent<Animation>()["beiji03"].speed = 1f;
		if (base.gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
		{
			if (!this.hit1lookpd)
			{
				this.hit1lookpd = true;
				if (Vector3.Angle(base.transform.forward, this.nan1.forward) <= 70f)
				{
					this.z *= -1f;
				}
			}
			base.gameObject.GetComponent<Animation>()["beiji03"].speed = 1f * zhuangtai.shijianzanting * 1f;
		}
		else
		{
			this.hit1lookpd = false;
			base.gameObject.GetComponent<Animation>()["beiji03"].speed = 0.7f * zhuangtai.shijianzanting * 1f;
		}
		base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
		// Pushback happens only during the first 0.35 s and only while `nan1`'s attack state is
		// `zhengtuo`. With a 0.02 step and `z` = 1, that is -0.024 per step.
		if (base.gameObject.GetComponent<Animation>()["beiji03"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji03"].time < 0.35f && this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo)
		{
			base.GetComponent<ShixueAnimation>().movez = -Time.deltaTime * this.z * 1f * 3f * 0.4f;
		}
		else
		{
			base.GetComponent<ShixueAnimation>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["beiji03"].time > base.gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
		{
			this.state = ShixueHit.Hero_Hit.hit0;
			base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Unlike hit1–hit3, this turns the body. Beyond 70° it faces `nan1`. Otherwise it faces
	/// directly away and negates `z`. After 0.2 s the playback speed comes from
	/// `ShixueAnimation.suijiqishen`.
	/// </summary>
	private void hit10()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji10");
		if (base.gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
		{
			if (!this.hit1lookpd)
			{
				this.hit1lookpd = true;
				if (Vector3.Angle(base.transform.forward, this.nan1.forward) > 70f)
				{
					base.gameObject.transform.LookAt(this.nan1.transform);
					base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
				}
				else
				{
					base.gameObject.transform.LookAt(this.nan1.transform);
					base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y + 180f, 0f);
					this.z *= -1f;
				}
			}
			base.gameObject.GetComponent<Animation>()["beiji10"].speed = 1f * zhuangtai.shijianzanting;
		}
		else
		{
			this.hit1lookpd = false;
			if (base.gameObject.GetComponent<Animation>()["beiji10"].time > 0.6f)
			{
				base.gameObject.GetComponent<Animation>()["beiji10"].speed = base.gameObject.GetComponent<ShixueAnimation>().suijiqishen * 1f * zhuangtai.shijianzanting;
			}
			else
			{
				base.gameObject.GetComponent<Animation>()["beiji10"].speed = base.gameObject.GetComponent<ShixueAnimation>().suijiqishen * zhuangtai.shijianzanting;
			}
		}
		base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
		// Pushback lasts the first 0.55 s and, unlike hit3, is also scaled by `shijianzanting`.
		if (base.gameObject.GetComponent<Animation>()["beiji10"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
		{
			base.GetComponent<ShixueAnimation>().movez = -Time.deltaTime * this.z * 3f * 0.4f * zhuangtai.shijianzanting;
		}
		else
		{
			base.GetComponent<ShixueAnimation>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["beiji10"].time > base.gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi)
		{
			this.state = ShixueHit.Hero_Hit.hit0;
			base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
		}
	}

	private void hitfukong()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji_tiao");
		if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
		{
			base.GetComponent<ShixueAnimation>().zhuan();
		}
		base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
		// The launch arc is split into time windows. With a 0.02 step and `y` = 1, rise per step
		// is 1.221 up to 0.05 s, 0.891 up to 0.1 s, and 0.63 up to 0.15 s. It is zero near the
		// apex, then falls. Times exactly on a window edge fall to the last branch.
		if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
		{
			base.GetComponent<ShixueAnimation>().movez = -Time.deltaTime * 3.5f * this.z * 4f;
			base.GetComponent<ShixueAnimation>().movey = Time.deltaTime * 18.5f * this.y * 3.3f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
		{
			base.GetComponent<ShixueAnimation>().movez = -Time.deltaTime * 2.5f * this.z * 4f;
			base.GetComponent<ShixueAnimation>().movey = Time.deltaTime * 13.5f * this.y * 3.3f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
		{
			base.GetComponent<ShixueAnimation>().movez = -Time.deltaTime * 1.5f * this.z * 3f;
			base.GetComponent<ShixueAnimation>().movey = Time.deltaTime * 10.5f * this.y * 3f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.62160003f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
		{
			base.GetComponent<ShixueAnimation>().movez = -Time.deltaTime * 1.5f * this.z * 3f;
			base.GetComponent<ShixueAnimation>().movey = 0f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.15540001f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
		{
			base.GetComponent<ShixueAnimation>().movez = -Time.deltaTime * 1.5f * this.z * 3f;
			base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 1f * this.y * 3f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.15540001f;
		}
		else
		{
			base.GetComponent<ShixueAnimation>().movez = -Time.deltaTime * 1.5f * this.z * 3f;
			base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 3f * this.y * 3f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.15540001f;
		}
		// The clip ends in `jumpdaiji` with both movement values cleared. `state` is not reset to
		// `hit0` here.
		if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > base.gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
		{
			base.GetComponent<ShixueAnimation>().movez = 0f;
			base.GetComponent<ShixueAnimation>().movey = 0f;
			base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.jumpdaiji;
		}
	}

	private void hit6()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji06");
		base.gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;
		if (base.gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
		{
			base.GetComponent<ShixueAnimation>().zhuan();
		}
		// The body is pushed only during the first 0.1 s and is then held still.
		if (base.gameObject.GetComponent<Animation>()["beiji06"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
		{
			base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * this.y * 3f;
			base.GetComponent<ShixueAnimation>().movez = -Time.deltaTime * this.z * 0.8f * 3f;
		}
		else
		{
			base.GetComponent<ShixueAnimation>().movey = 0f;
			base.GetComponent<ShixueAnimation>().movez = 0f;
		}
		// Ends by resetting `state` and handing the animation to `jumpdaiji`, not `idle`.
		if (base.gameObject.GetComponent<Animation>()["beiji06"].time > base.gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
		{
			this.state = ShixueHit.Hero_Hit.hit0;
			base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.jumpdaiji;
		}
	}
}
