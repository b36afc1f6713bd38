/*
 * Handles damage and hit reactions for one hit zone of a boss. OnTriggerEnter identifies the
 * incoming collider by its GameObject name and runs a branch for the attacker it belongs to (nan1,
 * nan2, nv1 or nv2). That branch subtracts from a static life pool shared by every instance,
 * spawns effects through dajitexiao, and updates globals on zhuangtai, lianjicc and MouseLookcc as
 * well as Time.timeScale. Each attacker has its own static cooldown: a hit closes it, and
 * FixedUpdate reopens it once the timer passes the threshold that hit chose. Hits and the public
 * Houzi methods set the local Hero_Hit state and switch the boss's Shaerdan_banAnimation to hit,
 * and while the boss stays in that state, AttackUpdate plays the matching boss clip every physics
 * step and returns the boss to idle near the clip's end. Once life is below zero, the next
 * qualifying hit marks siwang, after which Update disables this object's CharacterController.
 */
using UnityEngine;

/// <summary>
/// Expects every public GameObject and Transform reference to be set in the Inspector. Nearly every
/// code path dereferences boss, nan1, nan2, nv1, nv2, wupin, bossshenti and the effect prefabs
/// without a null check, so a missing reference throws on the first physics step or the first
/// trigger.
/// </summary>
public class Shaerdan_banHit : MonoBehaviour
{

	/// <summary>
	/// Reaction the boss is currently playing because of this zone. hit0 has no case in
	/// AttackUpdate, so it means no reaction is running. The sibling zones read this value to
	/// decide whether they may start a reaction of their own.
	/// </summary>
	public enum Hero_Hit
	{
		hit0,
		hit1,
		hit2,
		hit3,
		hit4,
		hitqing1,
		hitqing1_1,
		hitqing1_2,
		hitqing2,
		hitqing2_1,
		hitqing2_2,
		hitqing3,
		hitqing4,
		hitxuanyun,
		hitdazhao,
		die
	}

	/// <summary>
	/// Other hit zones on the same boss, read through their own Shaerdan_banHit components. The
	/// Houzi reaction methods start a new reaction here only while both siblings are in hit0, so at
	/// most one zone drives a reaction animation at a time.
	/// </summary>
	public GameObject hit_qita1;
	public GameObject hit_qita2;
	/// <summary>
	/// Point toward which FixedUpdate lerps nv2 during the nv2 attacks that grab this zone.
	/// </summary>
	public Transform nv2zhua_target;
	/// <summary>
	/// Boss root object. Its Animation component plays the reaction clips, and its
	/// Shaerdan_banAnimation state and movey/movez values are written by the reaction methods.
	/// </summary>
	public GameObject boss;
	/// <summary>
	/// Public so that sibling zones can read it. Only this component's own methods assign it.
	/// </summary>
	public Shaerdan_banHit.Hero_Hit state;

	/// <summary>
	/// Cooldown threshold for nan1 weapon hits. Each hit branch overwrites it, so the gap before
	/// the next nan1 hit depends on the attack that landed last. Because it is static, every zone
	/// shares one value.
	/// </summary>
	public static float mintime = 0.3f;

	/// <summary>
	/// The numbered thresholds pair with tm2..tm4 and cover nan2, nv1 and nv2 hits.
	/// mintime_nv2dingshen covers only the jian_dingshen collider.
	/// </summary>
	public static float mintime2 = 0.3f;

	public static float mintime3 = 0.3f;

	public static float mintime4 = 0.3f;

	public static float mintime_nv2dingshen = 0.3f;

	private float z;

	private float y = 1f;

	/// <summary>
	/// Side flags set in the Inspector. qingshouji checks pd_you first and then pd_zuo to choose
	/// between the hitqing2 and hitqing1 reactions. A zone with neither flag set never starts a
	/// light reaction from qingshouji.
	/// </summary>
	public bool pd_zuo;

	public bool pd_you;

	public bool pd_zhong;

	public bool pd_tou;

	public GameObject bossshenti;

	/// <summary>
	/// Boss health shared by every instance, because it is static. Start sets it from
	/// zhuangtai.hard to 800, 1000 or 1200 for difficulty 1, 2 or 3. For any other difficulty it
	/// keeps its current value, which is 1000 the first time the class is used.
	/// </summary>
	public static float life = 1000f;

	/// <summary>
	/// One-shot latch for the nv2 grab attacks in FixedUpdate. It makes the damage window apply
	/// once per animation pass instead of once per physics step.
	/// </summary>
	private bool chufa;

	/// <summary>
	/// Set by a hit branch that finds life already below zero. Most trigger branches require it to
	/// be false before they do anything, and the Houzi reaction methods return early once it is
	/// true while life is negative.
	/// </summary>
	public static bool siwang;

	/// <summary>
	/// Playback speed used by hitdazhao for its clip. It starts at 1.
	/// </summary>
	private float dazhaosudu = 1f;

	/// <summary>
	/// Seconds spent in the hitxuanyun reaction. Most controlled hits reset it to zero, so the
	/// two-second stun limit counts from the latest such hit rather than from the stun's start.
	/// </summary>
	private float xuanyuntime;

	public GameObject shoujiyinxiao;

	private int touhitpd;

	/// <summary>
	/// Counters stepped by qingshouji through 0, 1, 2 and back to 0. Every step calls the same
	/// reaction method.
	/// </summary>
	private int youhitpd;

	private int zuohitpd;

	private bool zhongjipd;

	/// <summary>
	/// Cooldown timer for nan1 hits. OnTriggerEnter zeroes it and clears tmpd on a hit, and
	/// FixedUpdate advances it until it exceeds mintime, then sets tmpd again. Branches for nan1
	/// colliders require tmpd to be true.
	/// </summary>
	public static float tm;

	public static bool tmpd;

	/// <summary>
	/// The same timer-and-flag pattern exists for nan2 (tm2/tmpd2), nv1 (tm3/tmpd3), nv2
	/// (tm4/tmpd4) and the jian_dingshen collider (tm_nv2dingshen). This lets one attacker's hit
	/// keep another attacker's cooldown open.
	/// </summary>
	public static float tm2;

	public static bool tmpd2;

	public static float tm3;

	public static bool tmpd3;

	public static float tm4;

	public static bool tmpd4;

	public static float tm_nv2dingshen;

	public static bool tmpd_nv2dingshen;

	public bool qianhoupd;

	private float luodilianzhao = 0.35f;

	public GameObject texiao1;

	public GameObject texiao2;

	public GameObject gongtexiao;

	public GameObject huotexiao;

	public GameObject bingtexiao;

	public GameObject xueji1;

	public GameObject xueji2;

	public GameObject xueji3;

	public GameObject xueji4;

	private int oldlife;

	public GameObject wupin;

	public Transform nan1;

	public Transform nan2;

	public Transform nv1;

	public Transform nv2;

	/// <summary>
	/// Pool of objects that the nv2 arrow branches switch on one after another. The index comes
	/// from jiannum, which wraps after 11, so the array needs at least twelve entries.
	/// </summary>
	public GameObject[] jian;

	/// <summary>
	/// Next slot in jian. It is static, so all zones advance the same slot sequence. Example: at 11
	/// the hit uses jian[11] and the next hit uses jian[0].
	/// </summary>
	public static int jiannum;

	public GameObject jian_dingshen;

	/// <summary>
	/// Set to true by most controlled hits and only ever set to true by this component. Several
	/// branches call qingshouji only while it is still false.
	/// </summary>
	public static bool shouji;

	/// <summary>
	/// Scratch rotation that dajitexiao fills from Euler angles before each Instantiate.
	/// </summary>
	private Quaternion cc;

	/// <summary>
	/// Runs once per instance. Several zones on one boss each rerun the same difficulty lookup and
	/// reset siwang, which gives the same result.
	/// </summary>
	private void Start()
	{
		this.state = Shaerdan_banHit.Hero_Hit.hit0;
		if (zhuangtai.hard == 1)
		{
			Shaerdan_banHit.life = 800f;
		}
		else if (zhuangtai.hard == 2)
		{
			Shaerdan_banHit.life = 1000f;
		}
		else if (zhuangtai.hard == 3)
		{
			Shaerdan_banHit.life = 1200f;
		}
		Shaerdan_banHit.siwang = false;
	}

	/// <summary>
	/// Runs at the physics rate. The reaction state machine runs first, then the five cooldown
	/// timers advance, then the nv2 grab handling runs, and last the body flash fades.
	/// Time.deltaTime returns the fixed step here, so every timer counts scaled game time, and the
	/// Time.timeScale reductions applied on hits stretch those windows in real time.
	/// </summary>
	private void FixedUpdate()
	{
		this.AttackUpdate();
		// tm and its siblings are static, so every enabled instance of this component adds to them
		// on each step. With three zones on one boss, a cooldown reaches its threshold about three
		// times as fast as a single zone would make it.
		if (Shaerdan_banHit.tm > Shaerdan_banHit.mintime)
		{
			Shaerdan_banHit.tmpd = true;
		}
		else
		{
			// The nan1 timer alone grows at half the step length. Example: after an attack1 hit
			// sets mintime to 0.1, one zone needs about 0.2 s of game time, roughly eleven 0.02 s
			// steps, before tmpd is true again.
			Shaerdan_banHit.tm += Time.deltaTime * 0.5f;
		}
		if (Shaerdan_banHit.tm2 > Shaerdan_banHit.mintime2)
		{
			Shaerdan_banHit.tmpd2 = true;
		}
		else
		{
			// nan2, nv1 and nv2 timers grow at the full step length. Example: mintime2 0.2 reopens
			// after about 0.2 s of game time for a single zone.
			Shaerdan_banHit.tm2 += Time.deltaTime;
		}
		if (Shaerdan_banHit.tm3 > Shaerdan_banHit.mintime3)
		{
			Shaerdan_banHit.tmpd3 = true;
		}
		else
		{
			Shaerdan_banHit.tm3 += Time.deltaTime;
		}
		if (Shaerdan_banHit.tm4 > Shaerdan_banHit.mintime4)
		{
			Shaerdan_banHit.tmpd4 = true;
		}
		else
		{
			Shaerdan_banHit.tm4 += Time.deltaTime;
		}
		// Separate timer for the jian_dingshen collider. A 0.05 threshold lets repeated entries of
		// that collider count about twenty times a second.
		if (Shaerdan_banHit.tm_nv2dingshen > Shaerdan_banHit.mintime_nv2dingshen)
		{
			Shaerdan_banHit.tmpd_nv2dingshen = true;
		}
		else
		{
			Shaerdan_banHit.tm_nv2dingshen += Time.deltaTime;
		}
		// Grab handling applies only when the boss's Shaerdan_banCaozuo target is nv2 and nv2's
		// PersonAnimation_nv2 target is this zone. That keeps the pull and the damage on one zone
		// even when several zones exist.
		if (this.boss.GetComponent<Shaerdan_banCaozuo>().target == this.nv2 && this.nv2.GetComponent<PersonAnimation_nv2>().target_guai == base.gameObject.transform)
		{
			// For dmshangtiao1 the pull, damage and reset are keyed to the time of nv2's
			// kongzhongcaita clip: pull before 0.2 s, damage once between 0.6 and 0.8 s, latch
			// reset after 0.8 s.
			if (this.nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1)
			{
				if (this.nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)
				{
					// Lerp with factor deltaTime*10 moves nv2 a fixed fraction of the remaining
					// distance each step. Example: with a 0.02 s step the factor is 0.2, so a 5 m
					// gap shrinks to 4 m after one step and to about 1.6 m after five.
					this.nv2.position = Vector3.Lerp(this.nv2.position, this.nv2zhua_target.position, Time.deltaTime * 10f);
				}
				else if (this.nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f && this.nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.8f && !this.chufa)
				{
					// Setting the latch first stops the rest of this block repeating on the
					// following steps of the same 0.6 to 0.8 s window.
					this.chufa = true;
					// Reopening nv2's cooldown threshold at 0.3 here does not clear tmpd4, so this
					// grab damage does not block nv2 arrow hits.
					Shaerdan_banHit.mintime4 = 0.3f;
					this.dajitexiao(this.texiao2, 0f, 0f, 88f, 2.5f);
					// Grab damage is 20 plus the zhuangtai.pingjia bonus plus 0.2 of
					// gongjiadd_nv2, plus 0.4 of buff_gongjiadd while either nv2 buff timer is
					// positive. Example: pingjia 5, gongjiadd_nv2 10 and an active buff with
					// buff_gongjiadd 20 gives 20 + 4 + 2 + 8 = 34.
					Shaerdan_banHit.life -= 20f;
					// pingjia bonus table used by most hit branches: 3 adds 1, 4 adds 2, 5 adds 4,
					// 6 adds 7, 7 adds 10, and any other value adds nothing. Some branches scale
					// this table; those are noted where they occur.
					if (zhuangtai.pingjia == 3)
					{
						Shaerdan_banHit.life -= 1f;
					}
					else if (zhuangtai.pingjia == 4)
					{
						Shaerdan_banHit.life -= 2f;
					}
					else if (zhuangtai.pingjia == 5)
					{
						Shaerdan_banHit.life -= 4f;
					}
					else if (zhuangtai.pingjia == 6)
					{
						Shaerdan_banHit.life -= 7f;
					}
					else if (zhuangtai.pingjia == 7)
					{
						Shaerdan_banHit.life -= 10f;
					}
					Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
					// The buff bonus applies if either the attack buff timer or the wudi buff
					// timer for nv2 is above zero. It reads the shared buff_gongjiadd amount, not
					// one stored per character.
					if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
					{
						Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
					}
					// Sets MouseLookcc.layuan with a layuanfx value of 2. Many other hits do the
					// same with other layuanfx values, some of them derived from an attacker's
					// clip time.
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					// Nearly every landed hit increments lianjicc.lianji and sets
					// lianjicc.lianjidjs back to 1, so a maintainer adding a new branch should
					// follow the same pair.
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 6f);
					// The wupin object's lianjicc receives a weight and a key string per hit. The
					// nv2 grab branches use weight 2 with the keys shown.
					this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "xiapi_nv2");
				}
				else if (this.nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
				{
					// Once the clip passes 0.8 s the latch reopens, so the next pass of the same
					// attack can deal damage again.
					this.chufa = false;
				}
			}
			else if (this.nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
			{
				// For dmshangtiao2 the windows are earlier on nv2's dimianshangti clip: pull
				// before 0.2 s, damage once between 0.2 and 0.4 s, latch reset after 0.4 s.
				if (this.nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.2f)
				{
					this.nv2.position = Vector3.Lerp(this.nv2.position, this.nv2zhua_target.position, Time.deltaTime * 10f);
					// Only this branch writes y during the pull phase.
					this.y = 0f;
				}
				else if (this.nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f && this.nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.4f && !this.chufa)
				{
					this.chufa = true;
					Shaerdan_banHit.mintime4 = 0.3f;
					this.dajitexiao(this.texiao2, 0f, 0f, 88f, 2.5f);
					Shaerdan_banHit.life -= 20f;
					if (zhuangtai.pingjia == 3)
					{
						Shaerdan_banHit.life -= 1f;
					}
					else if (zhuangtai.pingjia == 4)
					{
						Shaerdan_banHit.life -= 2f;
					}
					else if (zhuangtai.pingjia == 5)
					{
						Shaerdan_banHit.life -= 4f;
					}
					else if (zhuangtai.pingjia == 6)
					{
						Shaerdan_banHit.life -= 7f;
					}
					else if (zhuangtai.pingjia == 7)
					{
						Shaerdan_banHit.life -= 10f;
					}
					Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
					if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
					{
						Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
					}
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
					// Same damage formula as the dmshangtiao1 window, with a weaker first shake
					// argument and a different lianjicc key.
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
					this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "shangtiao_nv2");
				}
				else if (this.nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.4f)
				{
					this.chufa = false;
				}
			}
			else if (this.nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhongjie && this.nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.9f)
			{
				// During zhongjie, nv2 is pulled toward the grab point for the first 0.9 s of
				// kongzhong_zhongjieji. No damage is dealt here; the foot colliders in
				// OnTriggerEnter handle it.
				this.nv2.position = Vector3.Lerp(this.nv2.position, this.nv2zhua_target.position, Time.deltaTime * 10f);
			}
		}
		// Hits set the body material colour to white, and this fades red, green and blue by
		// deltaTime*5 per step while red is above 0.9. With a 0.02 s step each step takes off 0.1,
		// so the fade stops after one or two steps.
		if (this.bossshenti.GetComponent<Renderer>().material.color.r > 0.9f)
		{
			this.bossshenti.GetComponent<Renderer>().material.color -= new Color(Time.deltaTime * 5f, Time.deltaTime * 5f, Time.deltaTime * 5f, 1f);
		}
	}

	/// <summary>
	/// Runs every frame. Once life is negative and siwang is set, it disables this object's
	/// CharacterController if one exists, and keeps doing so while that stays true.
	/// </summary>
	private void Update()
	{
		if (Shaerdan_banHit.life < 0f && Shaerdan_banHit.siwang && base.gameObject.GetComponent<CharacterController>() != null)
		{
			base.gameObject.GetComponent<CharacterController>().enabled = false;
		}
	}

	/// <summary>
	/// Dispatches the current reaction only while the boss's animation state is hit. If some other
	/// component moves the boss out of hit, the reaction freezes mid-clip and resumes when the boss
	/// returns to hit.
	/// </summary>
	private void AttackUpdate()
	{
		if (this.boss.GetComponent<Shaerdan_banAnimation>().state == Shaerdan_banAnimation.Hero_State.hit)
		{
			// No case exists for hit0, so a zone whose reaction was refused because a sibling was
			// busy does nothing, while the boss remains in hit under the sibling's reaction.
			switch (this.state)
			{
			case Shaerdan_banHit.Hero_Hit.hit1:
				this.hit1();
				break;
			case Shaerdan_banHit.Hero_Hit.hit2:
				this.hit2();
				break;
			case Shaerdan_banHit.Hero_Hit.hit3:
				this.hit3();
				break;
			case Shaerdan_banHit.Hero_Hit.hit4:
				this.hit4();
				break;
			case Shaerdan_banHit.Hero_Hit.hitxuanyun:
				this.xuanyun();
				break;
			case Shaerdan_banHit.Hero_Hit.hitqing1:
				this.hitqing1();
				break;
			case Shaerdan_banHit.Hero_Hit.hitqing1_1:
				this.hitqing1_1();
				break;
			case Shaerdan_banHit.Hero_Hit.hitqing1_2:
				this.hitqing1_2();
				break;
			case Shaerdan_banHit.Hero_Hit.hitqing2:
				this.hitqing2();
				break;
			case Shaerdan_banHit.Hero_Hit.hitqing2_1:
				this.hitqing2_1();
				break;
			case Shaerdan_banHit.Hero_Hit.hitqing2_2:
				this.hitqing2_2();
				break;
			case Shaerdan_banHit.Hero_Hit.hitqing3:
				this.hitqing3();
				break;
			case Shaerdan_banHit.Hero_Hit.hitqing4:
				this.hitqing4();
				break;
			case Shaerdan_banHit.Hero_Hit.hitdazhao:
				this.hitdazhao();
				break;
			// hit4 leads here. Once in die, nothing in this component moves the zone back to hit0.
			case Shaerdan_banHit.Hero_Hit.die:
				this.die();
				break;
			}
		}
	}

	/// <summary>
	/// Reaction for Houzihit1. It cross-fades to beiji01 each step and pushes the boss down and
	/// briefly back through movey and movez. It returns the zone to hit0 and the boss to idle near
	/// the clip's end.
	/// </summary>
	private void hit1()
	{
		// Calling CrossFade on every step restarts nothing while the same clip is already playing,
		// so this only needs to keep the clip selected.
		this.boss.GetComponent<Animation>().CrossFade("beiji01", 0.2f);
		this.boss.GetComponent<Animation>()["beiji01"].speed = 1f;
		if (this.boss.GetComponent<Animation>()["beiji01"].time < 0.2f)
		{
		}
		// movey is rewritten each step as a small downward amount scaled by the step length.
		// Example: at a 0.02 s step it is -0.1.
		this.boss.GetComponent<Shaerdan_banAnimation>().movey = -Time.deltaTime * 5f;
		// movez pushes the boss back only during the first 0.3 s of the clip and is zeroed
		// afterwards, so the knockback stops even though the clip keeps playing.
		if (this.boss.GetComponent<Animation>()["beiji01"].time > 0f && this.boss.GetComponent<Animation>()["beiji01"].time < 0.3f)
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().movez = -Time.deltaTime * 2f;
		}
		else
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().movez = 0f;
		}
		// The reaction ends 0.1 s plus fps.ccyanchi before the clip's length. Example: length 1.2
		// and ccyanchi 0.05 end it once the clip time passes 1.05.
		if (this.boss.GetComponent<Animation>()["beiji01"].time > this.boss.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
		{
			this.state = Shaerdan_banHit.Hero_Hit.hit0;
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Reaction for Houzihitdazhao. It uses Play instead of CrossFade, holds the boss in place by
	/// zeroing both move values, and clears xuanyuntime when it ends.
	/// </summary>
	private void hitdazhao()
	{
		this.boss.GetComponent<Animation>().Play("beiji01");
		this.boss.GetComponent<Animation>()["beiji01"].speed = this.dazhaosudu;
		if (this.boss.GetComponent<Animation>()["beiji01"].time < 0.2f)
		{
		}
		this.boss.GetComponent<Shaerdan_banAnimation>().movey = 0f;
		this.boss.GetComponent<Shaerdan_banAnimation>().movez = 0f;
		if (this.boss.GetComponent<Animation>()["beiji01"].time > this.boss.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
		{
			this.xuanyuntime = 0f;
			this.state = Shaerdan_banHit.Hero_Hit.hit0;
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Same shape as hit1 on the beiji02 clip, including the 0.3 s knockback window.
	/// </summary>
	private void hit2()
	{
		this.boss.GetComponent<Animation>().CrossFade("beiji02", 0.2f);
		this.boss.GetComponent<Animation>()["beiji02"].speed = 1f;
		if (this.boss.GetComponent<Animation>()["beiji02"].time < 0.2f)
		{
		}
		this.boss.GetComponent<Shaerdan_banAnimation>().movey = -Time.deltaTime * 5f;
		if (this.boss.GetComponent<Animation>()["beiji02"].time > 0f && this.boss.GetComponent<Animation>()["beiji02"].time < 0.3f)
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().movez = -Time.deltaTime * 2f;
		}
		else
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().movez = 0f;
		}
		if (this.boss.GetComponent<Animation>()["beiji02"].time > this.boss.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
		{
			this.state = Shaerdan_banHit.Hero_Hit.hit0;
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Same shape as hit1 on beiji03, played at 0.9 speed with the knockback window stretched to
	/// 0.35 s of clip time.
	/// </summary>
	private void hit3()
	{
		this.boss.GetComponent<Animation>().CrossFade("beiji03", 0.2f);
		this.boss.GetComponent<Animation>()["beiji03"].speed = 0.9f;
		if (this.boss.GetComponent<Animation>()["beiji03"].time < 0.2f)
		{
		}
		this.boss.GetComponent<Shaerdan_banAnimation>().movey = -Time.deltaTime * 5f;
		if (this.boss.GetComponent<Animation>()["beiji03"].time > 0f && this.boss.GetComponent<Animation>()["beiji03"].time < 0.35f)
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().movez = -Time.deltaTime * 2f;
		}
		else
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().movez = 0f;
		}
		if (this.boss.GetComponent<Animation>()["beiji03"].time > this.boss.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
		{
			this.state = Shaerdan_banHit.Hero_Hit.hit0;
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Reaction for Houzihit4 on beiji04. Instead of returning to idle it switches this zone to die
	/// at the clip's end, so the boss keeps the hit state and die starts on the next step.
	/// </summary>
	private void hit4()
	{
		this.boss.gameObject.GetComponent<Animation>().Play("beiji04");
		this.boss.GetComponent<Animation>()["beiji04"].speed = 0.9f;
		if (this.boss.GetComponent<Animation>()["beiji04"].time < 0.2f)
		{
		}
		this.boss.GetComponent<Shaerdan_banAnimation>().movey = -Time.deltaTime * 5f;
		// Two knockback windows: a stronger push for the first 0.4 s and a weaker one from 0.5 to
		// 1.2 s of clip time. Between 0.4 and 0.5 s, and after 1.2 s, movez is zero.
		if (this.boss.GetComponent<Animation>()["beiji04"].time > 0f && this.boss.GetComponent<Animation>()["beiji04"].time < 0.4f)
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().movez = -Time.deltaTime * 3f;
		}
		else if (this.boss.gameObject.GetComponent<Animation>()["beiji04"].time > 0.5f && this.boss.GetComponent<Animation>()["beiji04"].time < 1.2f)
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().movez = -Time.deltaTime * 2f;
		}
		else
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().movez = 0f;
		}
		if (this.boss.GetComponent<Animation>()["beiji04"].time > this.boss.GetComponent<Animation>()["beiji04"].length - 0.1f - fps.ccyanchi)
		{
			this.state = Shaerdan_banHit.Hero_Hit.die;
		}
	}

	/// <summary>
	/// Stun reaction. It loops the xuanyun clip at 0.8 speed and ends after two seconds of
	/// xuanyuntime, clearing zhongjipd, resetting the timer and returning the boss to idle.
	/// </summary>
	private void xuanyun()
	{
		this.boss.GetComponent<Animation>().CrossFade("xuanyun", 0.2f);
		this.boss.GetComponent<Animation>()["xuanyun"].speed = 0.8f;
		if (this.boss.GetComponent<Animation>()["xuanyun"].time < 0.2f)
		{
		}
		this.boss.GetComponent<Shaerdan_banAnimation>().movez = 0f;
		this.boss.GetComponent<Shaerdan_banAnimation>().movey = -Time.deltaTime * 5f;
		// Because most controlled hits reset xuanyuntime to zero, a boss hit at least every two
		// seconds stays in this state.
		this.xuanyuntime += Time.deltaTime;
		if (this.xuanyuntime > 2f)
		{
			this.zhongjipd = false;
			this.xuanyuntime = 0f;
			this.state = Shaerdan_banHit.Hero_Hit.hit0;
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
		}
		else if (this.boss.GetComponent<Animation>()["xuanyun"].time > this.boss.GetComponent<Animation>()["xuanyun"].length - 0.1f - fps.ccyanchi)
		{
			// When the clip nears its end, rewinding it to zero makes it loop for the rest of the
			// stun, whatever wrap mode the clip has.
			this.boss.GetComponent<Animation>()["xuanyun"].time = 0f;
		}
	}

	/// <summary>
	/// Plays the siwang clip and holds it near its last frame. Nothing in this method leaves the
	/// die state.
	/// </summary>
	private void die()
	{
		this.boss.gameObject.GetComponent<Animation>().Play("siwang");
		this.boss.GetComponent<Animation>()["siwang"].speed = 0.8f;
		this.boss.GetComponent<Shaerdan_banAnimation>().movey = -Time.deltaTime * 5f;
		this.boss.GetComponent<Shaerdan_banAnimation>().movez = 0f;
		// Past the usual end threshold the time is pinned to 0.08 s before the end and the speed
		// drops to 0.1. Example: for a 2 s clip with ccyanchi 0, the time is set to 1.92, and
		// because it stays above the 1.9 threshold it is set again every step, which freezes the
		// pose.
		if (this.boss.GetComponent<Animation>()["siwang"].time > this.boss.GetComponent<Animation>()["siwang"].length - 0.1f - fps.ccyanchi)
		{
			this.boss.GetComponent<Animation>()["siwang"].time = this.boss.GetComponent<Animation>()["siwang"].length - 0.08f;
			this.boss.GetComponent<Animation>()["siwang"].speed = 0.1f;
		}
	}

	/// <summary>
	/// The hitqing methods are the light reactions started through qingshouji and the Houzihitqing
	/// methods. Each plays its clip with Play at normal speed and keeps the boss sliding down
	/// without knockback.
	/// </summary>
	private void hitqing1()
	{
		this.boss.GetComponent<Animation>().Play("beiji01");
		this.boss.GetComponent<Animation>()["beiji01"].speed = 1f;
		if (this.boss.GetComponent<Animation>()["beiji01"].time < 0.2f)
		{
		}
		this.boss.GetComponent<Shaerdan_banAnimation>().movey = -Time.deltaTime * 5f;
		this.boss.GetComponent<Shaerdan_banAnimation>().movez = 0f;
		if (this.boss.GetComponent<Animation>()["beiji01"].time > this.boss.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
		{
			this.state = Shaerdan_banHit.Hero_Hit.hit0;
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// hitqing1_1 and hitqing1_2 differ from hitqing1 only in the clip they play: beiji05 and
	/// beiji06.
	/// </summary>
	private void hitqing1_1()
	{
		this.boss.GetComponent<Animation>().Play("beiji05");
		this.boss.GetComponent<Animation>()["beiji05"].speed = 1f;
		if (this.boss.GetComponent<Animation>()["beiji05"].time < 0.2f)
		{
		}
		this.boss.GetComponent<Shaerdan_banAnimation>().movey = -Time.deltaTime * 5f;
		this.boss.GetComponent<Shaerdan_banAnimation>().movez = 0f;
		if (this.boss.GetComponent<Animation>()["beiji05"].time > this.boss.GetComponent<Animation>()["beiji05"].length - 0.1f - fps.ccyanchi)
		{
			this.state = Shaerdan_banHit.Hero_Hit.hit0;
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
		}
	}

	private void hitqing1_2()
	{
		this.boss.GetComponent<Animation>().Play("beiji06");
		this.boss.GetComponent<Animation>()["beiji06"].speed = 1f;
		if (this.boss.GetComponent<Animation>()["beiji06"].time < 0.2f)
		{
		}
		this.boss.GetComponent<Shaerdan_banAnimation>().movey = -Time.deltaTime * 5f;
		this.boss.GetComponent<Shaerdan_banAnimation>().movez = 0f;
		if (this.boss.GetComponent<Animation>()["beiji06"].time > this.boss.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
		{
			this.state = Shaerdan_banHit.Hero_Hit.hit0;
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
		}
	}

	private void hitqing2()
	{
		this.boss.GetComponent<Animation>().Play("beiji02");
		this.boss.GetComponent<Animation>()["beiji02"].speed = 1f;
		if (this.boss.GetComponent<Animation>()["beiji02"].time < 0.2f)
		{
		}
		this.boss.GetComponent<Shaerdan_banAnimation>().movey = -Time.deltaTime * 5f;
		this.boss.GetComponent<Shaerdan_banAnimation>().movez = 0f;
		if (this.boss.GetComponent<Animation>()["beiji02"].time > this.boss.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
		{
			this.state = Shaerdan_banHit.Hero_Hit.hit0;
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// hitqing2_1 and hitqing2_2 play beiji07 and beiji08 with the same no-knockback pattern as
	/// hitqing2.
	/// </summary>
	private void hitqing2_1()
	{
		this.boss.GetComponent<Animation>().Play("beiji07");
		this.boss.GetComponent<Animation>()["beiji07"].speed = 1f;
		if (this.boss.GetComponent<Animation>()["beiji07"].time < 0.2f)
		{
		}
		this.boss.GetComponent<Shaerdan_banAnimation>().movey = -Time.deltaTime * 5f;
		this.boss.GetComponent<Shaerdan_banAnimation>().movez = 0f;
		if (this.boss.GetComponent<Animation>()["beiji07"].time > this.boss.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
		{
			this.state = Shaerdan_banHit.Hero_Hit.hit0;
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
		}
	}

	private void hitqing2_2()
	{
		this.boss.GetComponent<Animation>().Play("beiji08");
		this.boss.GetComponent<Animation>()["beiji08"].speed = 1f;
		if (this.boss.GetComponent<Animation>()["beiji08"].time < 0.2f)
		{
		}
		this.boss.GetComponent<Shaerdan_banAnimation>().movey = -Time.deltaTime * 5f;
		this.boss.GetComponent<Shaerdan_banAnimation>().movez = 0f;
		if (this.boss.GetComponent<Animation>()["beiji08"].time > this.boss.GetComponent<Animation>()["beiji08"].length - 0.1f - fps.ccyanchi)
		{
			this.state = Shaerdan_banHit.Hero_Hit.hit0;
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Unlike the other light reactions, hitqing3 and hitqing4 add a weak knockback during the
	/// first 0.3 s of their clips.
	/// </summary>
	private void hitqing3()
	{
		this.boss.GetComponent<Animation>().Play("beiji03");
		this.boss.GetComponent<Animation>()["beiji03"].speed = 1f;
		if (this.boss.GetComponent<Animation>()["beiji03"].time < 0.2f)
		{
		}
		this.boss.GetComponent<Shaerdan_banAnimation>().movey = -Time.deltaTime * 5f;
		if (this.boss.GetComponent<Animation>()["beiji03"].time > 0f && this.boss.GetComponent<Animation>()["beiji03"].time < 0.3f)
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().movez = -Time.deltaTime * 1f;
		}
		else
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().movez = 0f;
		}
		if (this.boss.GetComponent<Animation>()["beiji03"].time > this.boss.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
		{
			this.state = Shaerdan_banHit.Hero_Hit.hit0;
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
		}
	}

	private void hitqing4()
	{
		this.boss.GetComponent<Animation>().Play("beiji04");
		this.boss.GetComponent<Animation>()["beiji04"].speed = 1f;
		if (this.boss.GetComponent<Animation>()["beiji04"].time < 0.2f)
		{
		}
		this.boss.GetComponent<Shaerdan_banAnimation>().movey = -Time.deltaTime * 5f;
		if (this.boss.GetComponent<Animation>()["beiji04"].time > 0f && this.boss.GetComponent<Animation>()["beiji04"].time < 0.3f)
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().movez = -Time.deltaTime * 1f;
		}
		else
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().movez = 0f;
		}
		if (this.boss.GetComponent<Animation>()["beiji04"].time > this.boss.GetComponent<Animation>()["beiji04"].length - 0.1f - fps.ccyanchi)
		{
			this.state = Shaerdan_banHit.Hero_Hit.hit0;
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Public entry that starts the hit1 reaction. It does nothing while the boss is dead, in the
	/// xiuxiandaiji animation state, or stunned through this zone. Otherwise it always switches the
	/// boss to hit, but takes the reaction only if both sibling zones are idle.
	/// </summary>
	public void Houzihit1()
	{
		// Returns early only when both conditions hold. A negative life without siwang still lets
		// the reaction start.
		if (Shaerdan_banHit.life < 0f && Shaerdan_banHit.siwang)
		{
			return;
		}
		if (this.boss.GetComponent<Shaerdan_banAnimation>().state != Shaerdan_banAnimation.Hero_State.xiuxiandaiji && this.state != Shaerdan_banHit.Hero_Hit.hitxuanyun)
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.hit;
			// The sibling check reads their state at the moment of the call. If a sibling is busy,
			// this zone stays in hit0 and the sibling's reaction drives the boss.
			if (this.hit_qita1.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0 && this.hit_qita2.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0)
			{
				this.state = Shaerdan_banHit.Hero_Hit.hit1;
			}
		}
	}

	/// <summary>
	/// Same gates as Houzihit1, selecting the hit2 reaction.
	/// </summary>
	public void Houzihit2()
	{
		if (Shaerdan_banHit.life < 0f && Shaerdan_banHit.siwang)
		{
			return;
		}
		if (this.boss.GetComponent<Shaerdan_banAnimation>().state != Shaerdan_banAnimation.Hero_State.xiuxiandaiji && this.state != Shaerdan_banHit.Hero_Hit.hitxuanyun)
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.hit;
			if (this.hit_qita1.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0 && this.hit_qita2.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0)
			{
				this.state = Shaerdan_banHit.Hero_Hit.hit2;
			}
		}
	}

	/// <summary>
	/// Same gates as Houzihit1, selecting the hit3 reaction.
	/// </summary>
	public void Houzihit3()
	{
		if (Shaerdan_banHit.life < 0f && Shaerdan_banHit.siwang)
		{
			return;
		}
		if (this.boss.GetComponent<Shaerdan_banAnimation>().state != Shaerdan_banAnimation.Hero_State.xiuxiandaiji && this.state != Shaerdan_banHit.Hero_Hit.hitxuanyun)
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.hit;
			if (this.hit_qita1.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0 && this.hit_qita2.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0)
			{
				this.state = Shaerdan_banHit.Hero_Hit.hit3;
			}
		}
	}

	/// <summary>
	/// Starts the heavier hit4 reaction that ends in die. It skips the dead, xiuxiandaiji and stun
	/// checks, but still respects busy siblings.
	/// </summary>
	public void Houzihit4()
	{
		this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.hit;
		if (this.hit_qita1.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0 && this.hit_qita2.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0)
		{
			this.state = Shaerdan_banHit.Hero_Hit.hit4;
		}
	}

	/// <summary>
	/// Starts hitdazhao without any gate, overriding stun and sibling reactions.
	/// </summary>
	public void Houzihitdazhao()
	{
		this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.hit;
		this.state = Shaerdan_banHit.Hero_Hit.hitdazhao;
	}

	/// <summary>
	/// Starts or restarts the stun without any gate. Rewinding the xuanyun clip when already
	/// stunned makes a repeated stun play from the start. It does not clear xuanyuntime, so the
	/// two-second limit still counts from the last reset.
	/// </summary>
	public void Houzixuanyun()
	{
		this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.hit;
		if (this.state == Shaerdan_banHit.Hero_Hit.hitxuanyun)
		{
			this.boss.GetComponent<Animation>()["xuanyun"].time = 0f;
		}
		this.state = Shaerdan_banHit.Hero_Hit.hitxuanyun;
	}

	/// <summary>
	/// The Houzihitqing methods share the gates of Houzihit1 and differ only in the light reaction
	/// they select.
	/// </summary>
	public void Houzihitqing1()
	{
		if (Shaerdan_banHit.life < 0f && Shaerdan_banHit.siwang)
		{
			return;
		}
		if (this.boss.GetComponent<Shaerdan_banAnimation>().state != Shaerdan_banAnimation.Hero_State.xiuxiandaiji && this.state != Shaerdan_banHit.Hero_Hit.hitxuanyun)
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.hit;
			if (this.hit_qita1.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0 && this.hit_qita2.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0)
			{
				this.state = Shaerdan_banHit.Hero_Hit.hitqing1;
			}
		}
	}

	public void Houzihitqing1_1()
	{
		if (Shaerdan_banHit.life < 0f && Shaerdan_banHit.siwang)
		{
			return;
		}
		if (this.boss.GetComponent<Shaerdan_banAnimation>().state != Shaerdan_banAnimation.Hero_State.xiuxiandaiji && this.state != Shaerdan_banHit.Hero_Hit.hitxuanyun)
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.hit;
			if (this.hit_qita1.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0 && this.hit_qita2.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0)
			{
				this.state = Shaerdan_banHit.Hero_Hit.hitqing1_1;
			}
		}
	}

	public void Houzihitqing1_2()
	{
		if (Shaerdan_banHit.life < 0f && Shaerdan_banHit.siwang)
		{
			return;
		}
		if (this.boss.GetComponent<Shaerdan_banAnimation>().state != Shaerdan_banAnimation.Hero_State.xiuxiandaiji && this.state != Shaerdan_banHit.Hero_Hit.hitxuanyun)
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.hit;
			if (this.hit_qita1.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0 && this.hit_qita2.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0)
			{
				this.state = Shaerdan_banHit.Hero_Hit.hitqing1_2;
			}
		}
	}

	public void Houzihitqing2()
	{
		if (Shaerdan_banHit.life < 0f && Shaerdan_banHit.siwang)
		{
			return;
		}
		if (this.boss.GetComponent<Shaerdan_banAnimation>().state != Shaerdan_banAnimation.Hero_State.xiuxiandaiji && this.state != Shaerdan_banHit.Hero_Hit.hitxuanyun)
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.hit;
			if (this.hit_qita1.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0 && this.hit_qita2.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0)
			{
				this.state = Shaerdan_banHit.Hero_Hit.hitqing2;
			}
		}
	}

	public void Houzihitqing2_1()
	{
		if (Shaerdan_banHit.life < 0f && Shaerdan_banHit.siwang)
		{
			return;
		}
		if (this.boss.GetComponent<Shaerdan_banAnimation>().state != Shaerdan_banAnimation.Hero_State.xiuxiandaiji && this.state != Shaerdan_banHit.Hero_Hit.hitxuanyun)
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.hit;
			if (this.hit_qita1.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0 && this.hit_qita2.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0)
			{
				this.state = Shaerdan_banHit.Hero_Hit.hitqing2_1;
			}
		}
	}

	public void Houzihitqing2_2()
	{
		if (Shaerdan_banHit.life < 0f && Shaerdan_banHit.siwang)
		{
			return;
		}
		if (this.boss.GetComponent<Shaerdan_banAnimation>().state != Shaerdan_banAnimation.Hero_State.xiuxiandaiji && this.state != Shaerdan_banHit.Hero_Hit.hitxuanyun)
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.hit;
			if (this.hit_qita1.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0 && this.hit_qita2.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0)
			{
				this.state = Shaerdan_banHit.Hero_Hit.hitqing2_2;
			}
		}
	}

	public void Houzihitqing3()
	{
		if (Shaerdan_banHit.life < 0f && Shaerdan_banHit.siwang)
		{
			return;
		}
		if (this.boss.GetComponent<Shaerdan_banAnimation>().state != Shaerdan_banAnimation.Hero_State.xiuxiandaiji && this.state != Shaerdan_banHit.Hero_Hit.hitxuanyun)
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.hit;
			if (this.hit_qita1.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0 && this.hit_qita2.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0)
			{
				this.state = Shaerdan_banHit.Hero_Hit.hitqing3;
			}
		}
	}

	/// <summary>
	/// Selects hitqing4 under the same gates.
	/// </summary>
	public void Houzihitqing4()
	{
		if (Shaerdan_banHit.life < 0f && Shaerdan_banHit.siwang)
		{
			return;
		}
		if (this.boss.GetComponent<Shaerdan_banAnimation>().state != Shaerdan_banAnimation.Hero_State.xiuxiandaiji && this.state != Shaerdan_banHit.Hero_Hit.hitxuanyun)
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.hit;
			if (this.hit_qita1.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0 && this.hit_qita2.GetComponent<Shaerdan_banHit>().state == Shaerdan_banHit.Hero_Hit.hit0)
			{
				this.state = Shaerdan_banHit.Hero_Hit.hitqing4;
			}
		}
	}

	/// <summary>
	/// Starts a light reaction for the side flagged on this zone, but only while the boss is not
	/// attacking. pd_you takes precedence over pd_zuo.
	/// </summary>
	private void qingshouji()
	{
		if (this.boss.GetComponent<Shaerdan_banAnimation>().state != Shaerdan_banAnimation.Hero_State.attack && UnityEngine.Random.Range(0, 10) < 10)
		{
			if (this.pd_you)
			{
				// Each of the three counter values leads to the same Houzihitqing2 call and only
				// advances the counter.
				if (this.youhitpd == 0)
				{
					this.Houzihitqing2();
					this.youhitpd = 1;
				}
				else if (this.youhitpd == 1)
				{
					this.Houzihitqing2();
					this.youhitpd = 2;
				}
				else if (this.youhitpd == 2)
				{
					this.Houzihitqing2();
					this.youhitpd = 0;
				}
			}
			else if (this.pd_zuo)
			{
				// Left-side counterpart, always reaching Houzihitqing1 whatever the counter value.
				if (this.zuohitpd == 0)
				{
					this.Houzihitqing1();
					this.zuohitpd = 1;
				}
				else if (this.zuohitpd == 1)
				{
					this.Houzihitqing1();
					this.zuohitpd = 2;
				}
				else if (this.zuohitpd == 2)
				{
					this.Houzihitqing1();
					this.zuohitpd = 0;
				}
			}
		}
	}

	private void zhongshouji()
	{
	}

	/// <summary>
	/// Sorts incoming colliders by exact GameObject name, so renaming a prefab or one of its clones
	/// silently stops its hits from registering. Within each attacker's chain only the first
	/// matching branch runs, but the nan1, jianqi, nan2, nv1 and nv2 groups are separate if
	/// statements.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		// nan1 melee hits need nan1's cooldown open and siwang clear.
		if (other.gameObject.name == "wuqi_nan1" && Shaerdan_banHit.tmpd && !Shaerdan_banHit.siwang)
		{
			// Death is only marked here, on the first qualifying hit after life has dropped below
			// zero. The return skips damage, effects and the cooldown reset for that hit.
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			// Full damage and effects apply only while nan1's caozuo_nan1 component is enabled.
			// Otherwise the hit costs 1 life. The attack-specific branches below run in both
			// cases.
			if (this.nan1.GetComponent<caozuo_nan1>().enabled)
			{
				this.qingshouji();
				// Resetting xuanyuntime keeps an ongoing stun alive for two more seconds.
				this.xuanyuntime = 0f;
				Shaerdan_banHit.shouji = true;
				// White flash that FixedUpdate fades back.
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				// With the value below 0.2, 4 in 10 hits add 0.5 to BleedBehavior.BloodAmount
				// (Random.Range(0, 10) above 5 means 6 to 9).
				if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				// Base controlled nan1 damage is 10 plus the pingjia table, 0.2 of gongjiadd_nan1
				// and, under a nan1 buff, 0.25 of buff_gongjiadd. Example: pingjia 6,
				// gongjiadd_nan1 25 and buff_gongjiadd 40 give 10 + 7 + 5 + 10 = 32 before any
				// attack extra.
				Shaerdan_banHit.life -= 10f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 10f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nan1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.25f;
				}
				// The xueji4 effect spawns on 8 of 10 hits (values 0 to 7).
				if (UnityEngine.Random.Range(0, 10) < 8)
				{
					this.dajitexiao(this.xueji4, -180f, 0f, 0f, 1.5f);
				}
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				// Hits while caozuo_nan1 is disabled take a flat 1 point and skip flash, sound and
				// effects, though the attack branches below still set cooldowns and some still
				// spawn effects.
				Shaerdan_banHit.life -= 1f;
			}
			// Closing the cooldown here means the next nan1 weapon contact is ignored until
			// FixedUpdate reopens it.
			Shaerdan_banHit.tmpd = false;
			Shaerdan_banHit.tm = 0f;
			PersonAttack_nan1.dazhong = true;
			// Default threshold 0.1. The attack branch below usually overwrites it, so the final
			// value is the one set last.
			Shaerdan_banHit.mintime = 0.1f;
			// Every nan1 weapon hit that gets this far adds 1 to zhuangtai.nuqi_nan1, whether or
			// not caozuo_nan1 is enabled.
			zhuangtai.nuqi_nan1 += 1f;
			// The chain selects by nan1's PersonAttack_nan1 state. Each branch chooses the
			// cooldown, the z and y values, the effect angles and any extra damage or camera
			// effects for that attack.
			if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1)
			{
				Shaerdan_banHit.mintime = 0.1f;
				this.z = 1.5f;
				this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attackzhong1)
			{
				Shaerdan_banHit.mintime = 0.3f;
				this.z = 1.5f;
				// Charged heavy attacks add extra damage when the matching zhongjixulipd flag on
				// PersonAttack_nan1 is set: 5 for zhong1 and zhong2, 15 for zhong3.
				if (this.nan1.GetComponent<PersonAttack_nan1>().zhongjixulipd1)
				{
					Shaerdan_banHit.life -= 5f;
				}
				this.dajitexiao(this.texiao1, 0f, 0f, 1f, 1.5f);
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, 1f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attackzhong2)
			{
				Shaerdan_banHit.mintime = 0.3f;
				this.z = 1.5f;
				if (this.nan1.GetComponent<PersonAttack_nan1>().zhongjixulipd2)
				{
					Shaerdan_banHit.life -= 5f;
				}
				this.dajitexiao(this.texiao1, 0f, 0f, -82f, 1.5f);
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					// zhong2 and zhong3 differ mainly in their layuanfx values, 0.5 and 1.
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 0.5f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, -82f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, -82f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attackzhong3)
			{
				Shaerdan_banHit.mintime = 0.3f;
				this.z = 1.5f;
				if (this.nan1.GetComponent<PersonAttack_nan1>().zhongjixulipd3)
				{
					Shaerdan_banHit.life -= 15f;
				}
				this.dajitexiao(this.texiao1, 0f, 0f, 1f, 1.5f);
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, 1f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 1f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2)
			{
				Shaerdan_banHit.mintime = 0.1f;
				this.z = 2.5f;
				this.dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3)
			{
				Shaerdan_banHit.mintime = 0.2f;
				// attack3 sets z to 10 and shakes the camera only in the controlled path.
				this.z = 10f;
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4)
			{
				Shaerdan_banHit.mintime = 0.1f;
				// attack4 counts only in its clip windows 0.2 to 0.4, 0.5 to 0.7, 0.8 to 1.0 and
				// 1.6 to 1.9 s. A contact outside them only sets the 0.1 cooldown and base damage,
				// with no effects or lianjicc update.
				if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.2f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 0.4f)
				{
					this.z = 0.01f;
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.texiao1, 0f, 0f, 25f, 1.5f);
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
					}
				}
				else if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.5f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 0.7f)
				{
					this.z = 0.01f;
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.texiao1, 0f, 0f, -15f, 1.5f);
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
						}
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
					}
				}
				else if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.8f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 1f)
				{
					this.z = 0.01f;
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.texiao1, 0f, 0f, 25f, 1.5f);
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
					}
				}
				else if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 1.6f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 1.9f)
				{
					// The last attack4 window uses a longer 0.15 threshold and z 18, and on half
					// of controlled hits also slows time to 0.8.
					Shaerdan_banHit.mintime = 0.15f;
					this.z = 18f;
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
						this.dajitexiao(this.texiao1, 0f, 0f, -35f, 1.5f);
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
							Time.timeScale = 0.8f;
						}
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
					}
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5)
			{
				Shaerdan_banHit.mintime = 0.2f;
				this.z = 6f;
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -2f;
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					// attack5 slows time to 0.6 and adds 8 more to nuqi_nan1, giving 9 for the hit
					// in total.
					Time.timeScale = 0.6f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 7f);
					zhuangtai.nuqi_nan1 += 8f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "putonggongji5_nan1");
					// One in ten controlled attack5 hits (value 9) replaces z with 2.
					if (UnityEngine.Random.Range(0, 10) > 8)
					{
						this.z = 2f;
					}
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2)
			{
				this.z = 3.5f;
				this.y = 0.5f;
				int num = UnityEngine.Random.Range(0, 3);
				Shaerdan_banHit.mintime = 0.1f;
				// The dimianhuali2 window from 1.55 to 1.8 s sets z to 0 and y to 0.4, and for
				// controlled hits shakes the camera and slows time to 0.3.
				if (this.nan1.GetComponent<Animation>()["dimianhuali2"].time > 1.55f && this.nan1.GetComponent<Animation>()["dimianhuali2"].time < 1.8f)
				{
					this.z = 0f;
					this.y = 0.4f;
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
						Time.timeScale = 0.3f;
					}
				}
				else if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
				}
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					// layuanfx follows nan1's clip time doubled. Example: a hit at 1.6 s sets it
					// to 3.2.
					MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["dimianhuali2"].time * 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1)
			{
				this.z = 3.5f;
				this.y = 0.5f;
				int num2 = UnityEngine.Random.Range(0, 3);
				Shaerdan_banHit.mintime = 0.3f;
				if (this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.25f && this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.5f)
				{
					this.z = 0f;
					this.y = 0.01f;
					// During the zhongjie1 window, 0.25 to 0.5 s, the CharacterController radius
					// on this object is shrunk to 0.00011. This component never restores it.
					base.GetComponent<CharacterController>().radius = 0.00011f;
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
					}
				}
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time * 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
					// Controlled zhongjie1 hits take 5 extra life.
					Shaerdan_banHit.life -= 5f;
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1)
			{
				this.z = -0.1f;
				Shaerdan_banHit.mintime = 0.1f;
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 2.5f);
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					// dmhuali1 uses the negated time of nan1's dimianhualijineng1 clip. Example:
					// 0.8 s gives -0.8.
					MouseLookcc.layuanfx = -this.nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
					}
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2)
			{
				this.y = 0f;
				this.z = 3.5f;
				Shaerdan_banHit.mintime = 0.3f;
				// Effect roll angle is random, from 1 to 349.
				this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(1, 350), 1.5f);
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
					Time.timeScale = 0.8f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "qishou_nan1");
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji)
			{
				Shaerdan_banHit.mintime = 0.3f;
				this.y = 1f;
				this.z = 0.5f;
				this.dajitexiao(this.texiao1, 0f, 0f, -95f, 1.5f);
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
					this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3)
			{
				// dmzhongji3 sets the longest nan1 threshold in this file, 0.6, so at half-rate
				// growth one zone waits about 1.2 s of game time for the next nan1 hit.
				Shaerdan_banHit.mintime = 0.6f;
				this.z = 8f;
				this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.5f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
					zhuangtai.nuqi_nan1 += 9f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "zhongji_nan1");
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.z = 2f;
					}
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao)
			{
				// kongshangtiao spawns its effects 4 m above the pivot (posy 5.5 minus 1.5).
				this.y = 1.5f;
				this.z = 1.5f;
				Shaerdan_banHit.mintime = 0.3f;
				this.dajitexiao(this.texiao1, 0f, 0f, 88f, 5.5f);
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 5.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 5.5f);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 5f);
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan1 += 2f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(2f, "shangtiaokong_nan1");
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1)
			{
				Shaerdan_banHit.mintime = 0.2f;
				this.z = 1f;
				// kongattack1 is the only nan1 air attack that sets y below zero.
				this.y = -2f;
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2)
			{
				Shaerdan_banHit.mintime = 0.1f;
				this.z = 0.5f;
				this.y = 0f;
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3)
			{
				Shaerdan_banHit.mintime = 0.3f;
				this.z = 0.5f;
				this.y = 0.5f;
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.texiao1, 0f, 0f, 35f, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2)
			{
				this.z = 3f;
				this.y = 0.5f;
				int num3 = UnityEngine.Random.Range(0, 3);
				Shaerdan_banHit.mintime = 0.1f;
				if (this.nan1.GetComponent<Animation>()["kongzhonghuali2"].time > 1.65f && this.nan1.GetComponent<Animation>()["kongzhonghuali2"].time < 1.85f)
				{
					this.y = 0.8f;
					this.z = 0f;
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
						Time.timeScale = 0.3f;
					}
				}
				else if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
				}
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["kongzhonghuali2"].time * 2f;
					this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2kong_nan1");
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1)
			{
				this.z = 0f;
				this.y = 0f;
				int num4 = UnityEngine.Random.Range(0, 3);
				int num5 = UnityEngine.Random.Range(0, 350);
				// konghuali1 splits on nan1's kongzhonghuali_1 clip: from 0.2 to 0.6 s it sets y
				// to -8 and z to 3, and otherwise y to 2 and z to 0 with a shake and lianjicc key.
				if (this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
				{
					Shaerdan_banHit.mintime = 0.1f;
					this.y = -8f;
					this.z = 3f;
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					}
				}
				else
				{
					Shaerdan_banHit.mintime = 0.1f;
					this.y = 2f;
					this.z = 0f;
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
						// num5 is a random angle from 0 to 349, shared by the main effect and both
						// optional effects so they line up.
						this.dajitexiao(this.texiao1, 0f, 0f, num5, 1.5f);
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, num5, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, num5, 0f, 1.5f);
						}
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "hualikong_nan1");
					}
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2)
			{
				this.y = 0.3f;
				this.z = 0f;
				Shaerdan_banHit.mintime = 0.3f;
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					Time.timeScale = 0.4f;
					this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
					this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
					this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2)
			{
				// The kongxiapi_2 branch repeats the cooldown reset done above, then forces the
				// threshold to 0.3.
				Shaerdan_banHit.tmpd = false;
				Shaerdan_banHit.tm = 0f;
				PersonAttack_nan1.dazhong = true;
				Shaerdan_banHit.mintime = 0.3f;
				if (this.nan1.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongxiapi_2 && this.nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
				{
				}
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1f;
					Time.timeScale = 0.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
					if (UnityEngine.Random.Range(0, 10) > 8)
					{
						this.z = 2f;
					}
				}
			}
			else if (this.nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
			{
				// Matches on nan1's animation state rather than its attack state, so it is reached
				// only when no earlier attack-state branch matched.
				Shaerdan_banHit.tmpd = false;
				Shaerdan_banHit.tm = 0f;
				PersonAttack_nan1.dazhong = true;
				Shaerdan_banHit.mintime = 0.3f;
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
					if (UnityEngine.Random.Range(0, 10) > 8)
					{
						this.z = 2f;
					}
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
			{
				// Each dazhao1_1 contact clears nuqi_nan1, undoing the 1 added above.
				zhuangtai.nuqi_nan1 = 0f;
				Shaerdan_banHit.mintime = 0.15f;
				this.z = 0f;
				// For dazhao1_1, z and y are chosen from the time of nan1's dazhao3 clip. Before 1
				// s z is 1; from 1.25 to 1.5 s the hit also slows time and shakes the camera; from
				// 1.6 to 6 s it shakes continuously; from 6.4 to 6.8 s it shakes hardest. Times
				// between these windows keep z at 0.
				if (this.nan1.GetComponent<Animation>()["dazhao3"].time < 1f)
				{
					this.z = 1f;
				}
				else if (this.nan1.GetComponent<Animation>()["dazhao3"].time > 1.25f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 1.5f)
				{
					this.z = 1f;
					this.y = 1.2f;
					Time.timeScale = 0.4f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
				}
				else if (this.nan1.GetComponent<Animation>()["dazhao3"].time > 1.6f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 6f)
				{
					this.z = 0.5f;
					this.y = -0.2f;
					MouseLookcc.layuan = true;
					// layuanfx falls as the clip advances. Example: at 4 s it is -0.4.
					MouseLookcc.layuanfx = -this.nan1.GetComponent<Animation>()["dazhao3"].time * 0.1f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 5f);
					// Inside 1.6 to 6 s, two sub-windows, 3.3 to 3.8 s and 4.9 to 5.2 s, slow time
					// to 0.3.
					if ((this.nan1.GetComponent<Animation>()["dazhao3"].time > 3.3f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 3.8f) || (this.nan1.GetComponent<Animation>()["dazhao3"].time > 4.9f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 5.2f))
					{
						Time.timeScale = 0.3f;
					}
				}
				else if (this.nan1.GetComponent<Animation>()["dazhao3"].time > 6.4f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 6.8f)
				{
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 8f);
					Time.timeScale = 0.3f;
				}
				this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 180), 1.5f);
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "dazhao_nan1");
				}
				// Every dazhao1_1 contact deals 2 extra damage, including contacts while
				// caozuo_nan1 is disabled.
				Shaerdan_banHit.life -= 2f;
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi)
			{
				Shaerdan_banHit.mintime = 0.1f;
				// z is set to minus the distance between nan1 and this zone. Example: 4 m apart
				// gives -4.
				this.z = -Vector3.Distance(this.nan1.transform.position, base.gameObject.transform.position) * 1f;
				this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1.5f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					}
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_2 && this.nan1.GetComponent<Animation>()["dazhao"].time < 2f)
			{
				// dazhao1_2 is split by nan1's dazhao clip time: before 2 s it behaves like
				// dmzhongji, and after 3 s it deals extra damage with a reaction. Contacts from 2
				// to 3 s match no branch.
				Shaerdan_banHit.mintime = 0.3f;
				this.y = 1f;
				this.z = 0.5f;
				this.dajitexiao(this.texiao2, 0f, 0f, -95f, 1.5f);
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
					this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
					Time.timeScale = 0.8f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(2f, "shangtiao_nan1");
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_2 && this.nan1.GetComponent<Animation>()["dazhao"].time > 3f)
			{
				Shaerdan_banHit.mintime = 0.15f;
				this.z = 0.8f;
				// The late dazhao1_2 hit starts hit1 or hit2 with even odds, through the Houzi
				// gates.
				if (UnityEngine.Random.Range(0, 10) < 5)
				{
					this.Houzihit1();
				}
				else
				{
					this.Houzihit2();
				}
				this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 7f);
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "putonggongji5_nan1");
				}
				// The late dazhao1_2 hit deals 15 extra in both the controlled and the
				// uncontrolled path.
				Shaerdan_banHit.life -= 15f;
			}
		}
		// Projectiles named jianqi1 or jianqi1_big share nan1's weapon cooldown, so a projectile
		// and a weapon swing cannot both register within one nan1 window.
		if ((other.gameObject.name == "jianqi1" && Shaerdan_banHit.tmpd && !Shaerdan_banHit.siwang) || (other.gameObject.name == "jianqi1_big" && Shaerdan_banHit.tmpd && !Shaerdan_banHit.siwang))
		{
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			if (this.nan1.GetComponent<caozuo_nan1>().enabled)
			{
				// qingshouji and the stun reset run only while shouji is false. Since this
				// component only sets shouji to true, later projectile hits usually skip them.
				if (!Shaerdan_banHit.shouji)
				{
					this.qingshouji();
					this.xuanyuntime = 0f;
					if (this.pd_tou)
					{
					}
				}
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 1.5f;
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				if (UnityEngine.Random.Range(0, 10) > 4)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
				}
				// Projectile damage is 1 plus the same nan1 bonuses as the weapon hit. Example:
				// pingjia 4 and gongjiadd_nan1 10 with no buff gives 1 + 2 + 2 = 5.
				Shaerdan_banHit.life -= 1f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 10f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nan1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.25f;
				}
				zhuangtai.nuqi_nan1 += 1f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "yuancheng_nan1");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				Shaerdan_banHit.life -= 1f;
			}
			Shaerdan_banHit.tmpd = false;
			Shaerdan_banHit.tm = 0f;
			PersonAttack_nan1.dazhong = true;
			// After a projectile hit the nan1 threshold is 0.2, about 0.4 s of game time at
			// half-rate growth for one zone.
			Shaerdan_banHit.mintime = 0.2f;
			this.y = 0.5f;
			this.z = 1f;
			// The projectile's parent object is destroyed only when the Bossguai target on wupin
			// exists and that target's PersonAnimation_nan1 target is this zone. Otherwise the
			// projectile survives and may hit again after the cooldown.
			if (this.wupin.GetComponent<Bossguai>().target && base.gameObject.transform == this.wupin.GetComponent<Bossguai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
			{
				UnityEngine.Object.Destroy(other.gameObject.transform.parent.gameObject);
			}
		}
		// nan2 weapon hits use tm2/tmpd2 and follow the same layout as the nan1 weapon block.
		if (other.gameObject.name == "wuqi_nan2" && Shaerdan_banHit.tmpd2 && !Shaerdan_banHit.siwang)
		{
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			if (this.nan2.GetComponent<caozuo_nan2>().enabled)
			{
				if (!Shaerdan_banHit.shouji)
				{
					this.qingshouji();
					this.xuanyuntime = 0f;
					if (this.pd_tou)
					{
					}
				}
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				// nan2 damage scales everything by 1.25 against nan1: base 10, a pingjia table of
				// 1.25, 2.5, 5, 8.75 and 12.5, 0.25 of gongjiadd_nan2 and 0.5 of buff_gongjiadd.
				// Example: pingjia 7, gongjiadd_nan2 20 and buff_gongjiadd 40 give 10 + 12.5 + 5 +
				// 20 = 47.5.
				Shaerdan_banHit.life -= 10f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 1.25f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 5f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 8.75f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 12.5f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nan2 * 0.25f;
				if (zhuangtai.buff_gongjitime_nan2 > 0f || zhuangtai.buff_wuditime_nan2 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.5f;
				}
				if (UnityEngine.Random.Range(0, 10) < 8)
				{
					this.dajitexiao(this.xueji4, -180f, 0f, 0f, 1.5f);
				}
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				Shaerdan_banHit.life -= 1f;
			}
			// Every nan2 hit that reaches this point closes the nan2 cooldown and adds 1.5 to
			// nuqi_nan2 before the attack-specific branch.
			Shaerdan_banHit.tmpd2 = false;
			Shaerdan_banHit.tm2 = 0f;
			PersonAttack_nan2.dazhong = true;
			Shaerdan_banHit.mintime2 = 0.2f;
			zhuangtai.nuqi_nan2 += 1.5f;
			// The chain selects by nan2's PersonAttack_nan2 state. Each branch chooses the
			// cooldown, z and y, effects and any extra damage or nuqi_nan2.
			if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1)
			{
				Shaerdan_banHit.mintime2 = 0.3f;
				this.z = 5.5f;
				this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji1_nan2");
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2)
			{
				Shaerdan_banHit.mintime2 = 0.2f;
				this.z = 5.5f;
				this.dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji2_nan2");
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3)
			{
				Shaerdan_banHit.mintime2 = 0.3f;
				this.z = 6f;
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -2f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					}
					// attack3 slows time to 0.5 and adds 6.5 nuqi_nan2, 8 in total with the base
					// 1.5. On 4 of 10 controlled hits (6 to 9) z becomes 2.
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 8f);
					Time.timeScale = 0.5f;
					zhuangtai.nuqi_nan2 += 6.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.z = 2f;
					}
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie)
			{
				Shaerdan_banHit.mintime2 = 0.3f;
				this.z = 6f;
				// zhongjie sets z to 2 on 6 of 10 hits (values 4 to 9), otherwise 6, whether or
				// not caozuo_nan2 is enabled.
				if (UnityEngine.Random.Range(0, 10) > 3)
				{
					this.z = 2f;
				}
				this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 8f);
					Time.timeScale = 0.7f;
					zhuangtai.nuqi_nan2 += 2.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
					this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
					// Controlled zhongjie hits take 15 extra life on top of the base damage.
					Shaerdan_banHit.life -= 15f;
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5)
			{
				Shaerdan_banHit.mintime2 = 0.3f;
				this.z = 2f;
				this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					Time.timeScale = 0.4f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 8f);
					zhuangtai.nuqi_nan2 += 8.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && this.nan2.GetComponent<Animation>()["dazhao2new"].time > 3f)
			{
				// Late dazhao1_4 (dazhao2new clip past 3 s) deals 35 extra in both paths and
				// starts hit1 or hit2 with even odds.
				Shaerdan_banHit.mintime2 = 0.15f;
				this.z = 0.8f;
				if (UnityEngine.Random.Range(0, 10) < 5)
				{
					this.Houzihit1();
				}
				else
				{
					this.Houzihit2();
				}
				this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 7f);
					zhuangtai.nuqi_nan2 += 8.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
				}
				Shaerdan_banHit.life -= 35f;
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1)
			{
				Shaerdan_banHit.mintime2 = 0.3f;
				this.y = 1f;
				this.z = 1f;
				this.dajitexiao(this.texiao1, 0f, 0f, 88f, 2.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2)
			{
				// dmshangtiao2 spawns its main effect 4.5 m up and the optional effects 5.5 m up,
				// on 8 of 10 controlled hits.
				Shaerdan_banHit.mintime2 = 0.1f;
				this.y = 0.008f;
				this.z = 1.3f;
				this.dajitexiao(this.texiao1, 0f, 0f, 55f, 6f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 8)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 7f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 7f);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "shangtiaozhuijia_nan2");
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2)
			{
				this.z = 0.5f;
				int num6 = UnityEngine.Random.Range(0, 3);
				Shaerdan_banHit.mintime2 = 0.1f;
				this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.8f, 6f);
					if (this.nan1.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.65f)
					{
						Time.timeScale = 0.5f;
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "huali_nan2");
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1)
			{
				this.z = -0.1f;
				Shaerdan_banHit.mintime2 = 0.1f;
				this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 2.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 4)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 0.5f, 1f);
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "putonggongjibianzhao_nan2");
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2)
			{
				this.y = 0f;
				this.z = 3.5f;
				Shaerdan_banHit.mintime2 = 0.1f;
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2)
			{
				this.y = 0.5f;
				this.z = 1f;
				// qishou2 sets the longest nan2 threshold in this file, 0.8 s of game time for one
				// zone.
				Shaerdan_banHit.mintime2 = 0.8f;
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 4f);
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "qishou_nan2");
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.z = 2f;
					}
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji)
			{
				Shaerdan_banHit.mintime2 = 0.3f;
				this.y = 1f;
				this.z = 0.5f;
				this.dajitexiao(this.texiao1, 0f, 0f, -95f, 1.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
					this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
					Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan2 += 1.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.z = 2f;
					}
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && this.nan2.GetComponent<Animation>()["dazhao2new"].time < 2f)
			{
				Shaerdan_banHit.mintime2 = 0.3f;
				this.y = 1f;
				this.z = 0.5f;
				this.dajitexiao(this.texiao2, 0f, 0f, -95f, 1.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
					this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
					Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan2 += 1.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji3)
			{
				Shaerdan_banHit.mintime2 = 0.6f;
				this.z = 8f;
				this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.5f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
					Time.timeScale = 0.8f;
					// dmzhongji3 extra damage depends on zhuangtai.rumo: 10 when it is above 0.1,
					// otherwise 20.
					if (zhuangtai.rumo > 0.1f)
					{
						Shaerdan_banHit.life -= 10f;
					}
					else
					{
						Shaerdan_banHit.life -= 20f;
					}
					zhuangtai.nuqi_nan2 += 10.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "zhongji_nan2");
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.z = 2f;
					}
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao)
			{
				this.y = 1.5f;
				this.z = 3.5f;
				Shaerdan_banHit.mintime2 = 0.3f;
				this.dajitexiao(this.texiao1, 0f, 0f, 88f, 5.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 5.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 5.5f);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack1)
			{
				Shaerdan_banHit.mintime2 = 0.2f;
				this.z = 1f;
				this.y = 0.5f;
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2)
			{
				Shaerdan_banHit.mintime2 = 0.3f;
				this.z = 0.5f;
				this.y = 0.5f;
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3)
			{
				Shaerdan_banHit.mintime2 = 0.1f;
				this.z = 0.5f;
				this.y = 0.1f;
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					this.dajitexiao(this.texiao1, 0f, 0f, 35f, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali2)
			{
				this.z = 3f;
				this.y = 0.5f;
				int num7 = UnityEngine.Random.Range(0, 3);
				Shaerdan_banHit.mintime2 = 0.1f;
				// In the konghuali2 window, 1.65 to 1.85 s of kongzhonghualijineng_2, the shake
				// and the 0.3 time scale apply even when caozuo_nan2 is disabled.
				if (this.nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.65f && this.nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.85f)
				{
					this.y = 0.8f;
					this.z = 0f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
					Time.timeScale = 0.3f;
				}
				else if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
				}
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
					}
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1)
			{
				this.z = 0f;
				this.y = 0f;
				int num8 = UnityEngine.Random.Range(0, 3);
				int num9 = UnityEngine.Random.Range(0, 350);
				if (this.nan2.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && this.nan2.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
				{
					Shaerdan_banHit.mintime2 = 0.3f;
					this.y = -8f;
					this.z = 3f;
					// The first konghuali1 window adds 5 to nuqi_nan2 in both paths.
					zhuangtai.nuqi_nan2 += 5f;
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					}
				}
				else
				{
					Shaerdan_banHit.mintime2 = 0.1f;
					this.y = 2f;
					this.z = 0f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
					// The later konghuali1 contacts update lianjicc and spawn effects without
					// checking caozuo_nan2.
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.texiao1, 0f, 0f, num9, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, num9, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, num9, 0f, 1.5f);
					}
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1_2)
			{
				this.y = 0.3f;
				this.z = 0f;
				Shaerdan_banHit.mintime2 = 0.3f;
				// konghuali1_2 and kongqishou_1 also skip the caozuo_nan2 check.
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Time.timeScale = 0.4f;
				this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
				this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
				this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongqishou_1)
			{
				this.y = 2f;
				this.z = 3.5f;
				Shaerdan_banHit.mintime2 = 0.1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				if (UnityEngine.Random.Range(0, 10) < 5)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2)
			{
				// kongxiapi_2 closes the nan2 cooldown a second time and deals 10 extra, then sets
				// z to 2 on 4 of 10 hits.
				Shaerdan_banHit.tmpd2 = false;
				Shaerdan_banHit.tm2 = 0f;
				PersonAttack.dazhong = true;
				Shaerdan_banHit.mintime2 = 0.3f;
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Shaerdan_banHit.life -= 10f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
				if (UnityEngine.Random.Range(0, 10) > 5)
				{
					this.z = 2f;
				}
			}
			else if (this.nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
			{
				Shaerdan_banHit.tmpd2 = false;
				Shaerdan_banHit.tm2 = 0f;
				PersonAttack.dazhong = true;
				Shaerdan_banHit.mintime2 = 0.3f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = -1f;
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Shaerdan_banHit.life -= 10f;
				zhuangtai.nuqi_nan2 += 8.5f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
			{
				// Each dazhao1_1, dazhao1_2 and dazhao1_3 contact subtracts 1.5 from nuqi_nan2,
				// cancelling the 1.5 added above.
				zhuangtai.nuqi_nan2 -= 1.5f;
				Shaerdan_banHit.mintime2 = 0.2f;
				this.z = 5.5f;
				this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					}
					Shaerdan_banHit.life -= 5f;
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
			{
				zhuangtai.nuqi_nan2 -= 1.5f;
				Shaerdan_banHit.mintime2 = 0.2f;
				this.z = 6.5f;
				this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 7f);
					Shaerdan_banHit.life -= 10f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f, "dazhao_nan2");
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
			{
				zhuangtai.nuqi_nan2 -= 1.5f;
				Shaerdan_banHit.mintime2 = 0.4f;
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					// dazhao1_3 slows time and drives MouseLookcc only once nan2's dazhao3 clip
					// passes 0.4 s.
					if (this.nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
					{
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -2f;
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
					}
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					}
					if (this.nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
					{
						Time.timeScale = 0.3f;
					}
					Shaerdan_banHit.life -= 10f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "dazhao_nan2");
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
			{
				// This branch covers dazhao1_4 when the dazhao2new clip is between 2 and 3 s,
				// because the earlier dazhao1_4 branches take the times before 2 s and after 3 s.
				Shaerdan_banHit.mintime2 = 0.1f;
				this.z = 0f;
				this.y = -3f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				Time.timeScale = 0.3f;
				if (UnityEngine.Random.Range(0, 10) < 5)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
				}
			}
			// A separate if after the chain: it runs whenever nan2 is in dmyuancheng_yuandi and is
			// checked even when an earlier branch already ran.
			if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
			{
				Shaerdan_banHit.mintime2 = 0.1f;
				// As with nan1, z becomes minus the nan2-to-zone distance.
				this.z = -Vector3.Distance(this.nan2.transform.position, base.gameObject.transform.position) * 1f;
				this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1.5f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "gouzi_nan2");
				}
			}
		}
		// nv1 hits use tm3/tmpd3. qigong and qigong_dazhao clones share this first branch.
		if ((other.gameObject.name == "qigong(Clone)" && Shaerdan_banHit.tmpd3 && !Shaerdan_banHit.siwang) || (other.gameObject.name == "qigong_dazhao(Clone)" && Shaerdan_banHit.tmpd3 && !Shaerdan_banHit.siwang))
		{
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			// nuqi_nv1 gains 1 before the controlled check, so disabled-control hits also add it.
			zhuangtai.nuqi_nv1 += 1f;
			// qigong_dazhao clones are destroyed on every hit, while plain qigong clones are
			// destroyed only in the uncontrolled path.
			if (other.gameObject.name == "qigong_dazhao(Clone)")
			{
				UnityEngine.Object.Destroy(other.gameObject);
			}
			if (this.nv1.GetComponent<caozuo_nv1>().enabled)
			{
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2.5f);
				this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
				if (UnityEngine.Random.Range(0, 10) > 6)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
				}
				// qigong damage uses a quarter-scale pingjia table of 0.25, 0.5, 1, 1.75 and 2.5,
				// with 0.05 of gongjiadd_nv1 and 0.1 of buff_gongjiadd. Example: pingjia 5,
				// gongjiadd_nv1 20 and buff_gongjiadd 40 give 4 + 1 + 1 + 4 = 10.
				Shaerdan_banHit.life -= 4f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 0.25f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 0.5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 1.75f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 2.5f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv1 * 0.05f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.1f;
				}
				Time.timeScale = 0.9f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qigong_nv1");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				UnityEngine.Object.Destroy(other.gameObject);
				this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 0.5f;
			}
			Shaerdan_banHit.tmpd3 = false;
			Shaerdan_banHit.tm3 = 0f;
			// qigong leaves nv1's threshold at 0.3 and does not set PersonAttack_nv1.dazhong,
			// unlike the other nv1 branches.
			Shaerdan_banHit.mintime3 = 0.3f;
		}
		else if (other.gameObject.name == "qishou1(Clone)" && Shaerdan_banHit.tmpd3 && !Shaerdan_banHit.siwang)
		{
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			if (this.nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (!Shaerdan_banHit.shouji)
				{
					this.qingshouji();
					this.xuanyuntime = 0f;
					if (this.pd_tou)
					{
					}
				}
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				// qishou1 uses the full pingjia table and 0.2/0.4 multipliers. Its base damage is
				// 5, or 0.5 when caozuo_nv1 is disabled.
				this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
				if (UnityEngine.Random.Range(0, 10) > 5)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
				}
				Shaerdan_banHit.life -= 5f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 10f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				Time.timeScale = 0.8f;
				zhuangtai.nuqi_nv1 += 1f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou1_nv1");
				if (UnityEngine.Random.Range(0, 10) > 5)
				{
					this.z = 2f;
				}
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 0.5f;
			}
			Shaerdan_banHit.tmpd3 = false;
			Shaerdan_banHit.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			// After qishou1, z is forced to 0.3, which overrides the random z of 2 chosen above.
			Shaerdan_banHit.mintime3 = 0.5f;
			this.y = 0f;
			this.z = 0.3f;
		}
		else if (other.gameObject.name == "qishou2" && Shaerdan_banHit.tmpd3 && !Shaerdan_banHit.siwang)
		{
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			if (this.nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (!Shaerdan_banHit.shouji)
				{
					this.qingshouji();
					this.xuanyuntime = 0f;
				}
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 5f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 10f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				MouseLookcc.layuan = true;
				// layuanfx is ten times nv1's bingwu clip time. Example: 0.35 s gives 3.5.
				MouseLookcc.layuanfx = this.nv1.GetComponent<Animation>()["bingwu"].time * 10f;
				zhuangtai.nuqi_nv1 += 1f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou2_nv1");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 0.5f;
			}
			Shaerdan_banHit.tmpd3 = false;
			Shaerdan_banHit.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			// qishou2's cooldown depends on whether nv1 is still playing bingwu: 0.5 while it is,
			// 0.15 otherwise.
			if (this.nv1.GetComponent<Animation>().IsPlaying("bingwu"))
			{
				Shaerdan_banHit.mintime3 = 0.5f;
			}
			else
			{
				Shaerdan_banHit.mintime3 = 0.15f;
			}
			this.y = 0f;
			this.z = 0.3f;
		}
		else if (other.gameObject.name == "bing1(Clone)" && Shaerdan_banHit.tmpd3)
		{
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			if (this.nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (!Shaerdan_banHit.shouji)
				{
					this.qingshouji();
					this.xuanyuntime = 0f;
				}
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				// bing1 and bing2 deal a base of 20, bing3 80, huo1 and huo2 10, huo3 20 and
				// dazhao1 30, each plus the same nv1 bonuses.
				Shaerdan_banHit.life -= 20f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 10f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				Time.timeScale = 0.9f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				zhuangtai.nuqi_nv1 += 2f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "bing1_nv1");
				if (UnityEngine.Random.Range(0, 10) > 5)
				{
					this.z = 2f;
				}
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 0.5f;
			}
			Shaerdan_banHit.tmpd3 = false;
			Shaerdan_banHit.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			// After bing1, z is forced to 0.8, overriding the random 2 set in the controlled path.
			Shaerdan_banHit.mintime3 = 0.5f;
			this.y = 0f;
			this.z = 0.8f;
		}
		else if (other.gameObject.name == "bing2(Clone)" && Shaerdan_banHit.tmpd3 && !Shaerdan_banHit.siwang)
		{
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			if (this.nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (!Shaerdan_banHit.shouji)
				{
					this.qingshouji();
					this.xuanyuntime = 0f;
				}
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 20f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 10f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				Time.timeScale = 0.9f;
				zhuangtai.nuqi_nv1 += 0.5f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "bing2_nv1");
				if (UnityEngine.Random.Range(0, 10) > 4)
				{
					this.z = 2f;
				}
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 0.5f;
			}
			Shaerdan_banHit.tmpd3 = false;
			Shaerdan_banHit.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			Shaerdan_banHit.mintime3 = 0.2f;
		}
		else if (other.gameObject.name == "bing3(Clone)" && Shaerdan_banHit.tmpd3 && !Shaerdan_banHit.siwang)
		{
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			if (this.nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (!Shaerdan_banHit.shouji)
				{
					this.qingshouji();
					this.xuanyuntime = 0f;
				}
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				// bing3 has the largest nv1 base damage in this file and adds 5 nuqi_nv1. On 7 of
				// 10 controlled hits (3 to 9) z becomes 2.
				Shaerdan_banHit.life -= 80f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 10f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				Time.timeScale = 0.8f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 8f);
				zhuangtai.nuqi_nv1 += 5f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(4f, "bing3_nv1");
				if (UnityEngine.Random.Range(0, 10) > 2)
				{
					this.z = 2f;
				}
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 0.5f;
			}
			Shaerdan_banHit.tmpd3 = false;
			Shaerdan_banHit.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			Shaerdan_banHit.mintime3 = 0.3f;
		}
		else if (other.gameObject.name == "huo1(Clone)" && Shaerdan_banHit.tmpd3)
		{
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			if (this.nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (!Shaerdan_banHit.shouji)
				{
					this.qingshouji();
					this.xuanyuntime = 0f;
				}
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 10f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 10f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				Time.timeScale = 0.9f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = -2f;
				zhuangtai.nuqi_nv1 += 1f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "huo1_nv1");
				if (UnityEngine.Random.Range(0, 10) > 5)
				{
					this.z = 2f;
				}
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 0.5f;
			}
			Shaerdan_banHit.tmpd3 = false;
			Shaerdan_banHit.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			Shaerdan_banHit.mintime3 = 0.5f;
		}
		else if (other.gameObject.name == "huo2(Clone)" && Shaerdan_banHit.tmpd3 && !Shaerdan_banHit.siwang)
		{
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			if (this.nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (!Shaerdan_banHit.shouji)
				{
					this.qingshouji();
					this.xuanyuntime = 0f;
				}
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 10f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 10f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				zhuangtai.nuqi_nv1 += 1f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "huo2_nv1");
				if (UnityEngine.Random.Range(0, 10) > 4)
				{
					this.z = 2f;
				}
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 0.5f;
			}
			Shaerdan_banHit.tmpd3 = false;
			Shaerdan_banHit.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			Shaerdan_banHit.mintime3 = 0.2f;
		}
		else if (other.gameObject.name == "huo3" && Shaerdan_banHit.tmpd3 && !Shaerdan_banHit.siwang)
		{
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			if (this.nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (!Shaerdan_banHit.shouji)
				{
					this.qingshouji();
					this.xuanyuntime = 0f;
				}
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 20f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 10f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				Time.timeScale = 0.7f;
				zhuangtai.nuqi_nv1 += 0.5f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f, "huo3_nv1");
				if (UnityEngine.Random.Range(0, 10) > 2)
				{
					this.z = 2f;
				}
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 0.5f;
			}
			Shaerdan_banHit.tmpd3 = false;
			Shaerdan_banHit.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			Shaerdan_banHit.mintime3 = 0.3f;
		}
		else if (other.gameObject.name == "dazhao1(Clone)" && Shaerdan_banHit.tmpd3 && !Shaerdan_banHit.siwang)
		{
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			// Any dazhao1 contact clears nuqi_nv1 before damage is applied.
			zhuangtai.nuqi_nv1 = 0f;
			if (this.nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (!Shaerdan_banHit.shouji)
				{
					this.qingshouji();
					this.xuanyuntime = 0f;
				}
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 30f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 10f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				Time.timeScale = 0.9f;
				// The second shake argument grows with nv1's binghuodazhao clip time, and layuanfx
				// is that time minus 1.5. Example: at 2 s they are 3 and 0.5.
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, this.nv1.GetComponent<Animation>()["binghuodazhao"].time + 1f);
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = this.nv1.GetComponent<Animation>()["binghuodazhao"].time - 1.5f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "dazhao_nv1");
				this.z = 2f;
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 0.5f;
			}
			Shaerdan_banHit.tmpd3 = false;
			Shaerdan_banHit.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			Shaerdan_banHit.mintime3 = 0.5f;
		}
		// nv2 projectile and foot hits use tm4/tmpd4, except jian_dingshen, which uses its own
		// timer, and qishou1cc, which uses the nv1 timer.
		if (other.gameObject.name == "jian(Clone)" && Shaerdan_banHit.tmpd4 && !Shaerdan_banHit.siwang)
		{
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			// Each jian clone adds 1 nuqi_nv2 and is destroyed on contact before the controlled
			// check.
			zhuangtai.nuqi_nv2 += 1f;
			UnityEngine.Object.Destroy(other.gameObject);
			if (this.nv2.GetComponent<caozuo_nv2>().enabled)
			{
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 2f);
				this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
				if (UnityEngine.Random.Range(0, 10) > 6)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
				}
				// jian damage mirrors qigong's quarter-scale formula with the nv2 values.
				Shaerdan_banHit.life -= 4f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 0.25f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 0.5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 1.75f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 2.5f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv2 * 0.05f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.1f;
				}
				// Activates the next pooled object and zeroes its jianxiaoshi showtime, then
				// advances jiannum, wrapping from 11 to 0.
				this.jian[Shaerdan_banHit.jiannum].active = true;
				this.jian[Shaerdan_banHit.jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
				if (Shaerdan_banHit.jiannum == 11)
				{
					Shaerdan_banHit.jiannum = 0;
				}
				else
				{
					Shaerdan_banHit.jiannum++;
				}
				this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 0.5f;
			}
			Shaerdan_banHit.tmpd4 = false;
			Shaerdan_banHit.tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			// A 0.05 threshold lets arrows in a quick volley register about twenty times a second.
			Shaerdan_banHit.mintime4 = 0.05f;
		}
		else if (other.gameObject.name == "shengsuocc" && Shaerdan_banHit.tmpd4 && !Shaerdan_banHit.siwang && base.gameObject.transform == this.nv2.GetComponent<PersonAnimation_nv2>().target_guai && Vector3.Distance(this.nv2.transform.position, base.gameObject.transform.position) < 22f)
		{
			// shengsuocc counts only when this zone is nv2's PersonAnimation_nv2 target and nv2 is
			// within 22 units. It then sets PersonAttack_nv2.shengzistop and destroys the
			// collider.
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			PersonAttack_nv2.shengzistop = true;
			UnityEngine.Object.Destroy(other.gameObject);
			if (this.nv2.GetComponent<caozuo_nv2>().enabled)
			{
				if (!Shaerdan_banHit.shouji)
				{
					this.qingshouji();
					this.xuanyuntime = 0f;
					if (this.pd_tou)
					{
					}
				}
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
				this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
				if (UnityEngine.Random.Range(0, 10) > 6)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
				}
				Shaerdan_banHit.life -= 4f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 10f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				zhuangtai.nuqi_nv2 += 3f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 0.5f;
			}
			Shaerdan_banHit.tmpd4 = false;
			Shaerdan_banHit.tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			Shaerdan_banHit.mintime4 = 0.05f;
		}
		else if ((other.gameObject.name == "jian_huali1(Clone)" && Shaerdan_banHit.tmpd4 && !Shaerdan_banHit.siwang) || (other.gameObject.name == "jian_konghuali1(Clone)" && Shaerdan_banHit.tmpd4 && !Shaerdan_banHit.siwang))
		{
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			// jian_huali1 and jian_konghuali1 deal a base of 8. Both paths show the gongtexiao
			// effect on only 3 of 10 hits (7 to 9).
			if (this.nv2.GetComponent<caozuo_nv2>().enabled)
			{
				if (!Shaerdan_banHit.shouji)
				{
					this.qingshouji();
					this.xuanyuntime = 0f;
					if (this.pd_tou)
					{
					}
				}
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 3f);
				if (UnityEngine.Random.Range(0, 10) > 6)
				{
					this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
				}
				Shaerdan_banHit.life -= 8f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 10f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				// Same pooled-object step as the jian branch.
				this.jian[Shaerdan_banHit.jiannum].active = true;
				this.jian[Shaerdan_banHit.jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
				if (Shaerdan_banHit.jiannum == 11)
				{
					Shaerdan_banHit.jiannum = 0;
				}
				else
				{
					Shaerdan_banHit.jiannum++;
				}
				zhuangtai.nuqi_nv2 += 1f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f, "huali_nv2");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				if (UnityEngine.Random.Range(0, 10) > 6)
				{
					this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
				}
				Shaerdan_banHit.life -= 0.5f;
			}
			Shaerdan_banHit.tmpd4 = false;
			Shaerdan_banHit.tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			Shaerdan_banHit.mintime4 = 0.1f;
		}
		else if ((other.gameObject.name == "jian_zhongji(Clone)" && Shaerdan_banHit.tmpd4 && !Shaerdan_banHit.siwang) || (other.gameObject.name == "jian_zhongji1(Clone)" && Shaerdan_banHit.tmpd4 && !Shaerdan_banHit.siwang))
		{
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			if (this.nv2.GetComponent<caozuo_nv2>().enabled)
			{
				if (!Shaerdan_banHit.shouji)
				{
					this.qingshouji();
					this.xuanyuntime = 0f;
					if (this.pd_tou)
					{
					}
				}
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
				if (UnityEngine.Random.Range(0, 10) > 5)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
				}
				// jian_zhongji and jian_zhongji1 deal a base of 35, may add blood like the melee
				// hits, and add 5 nuqi_nv2.
				Shaerdan_banHit.life -= 35f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 10f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				zhuangtai.nuqi_nv2 += 5f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
				if (UnityEngine.Random.Range(0, 10) > 4)
				{
					this.z = 2f;
				}
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
				Shaerdan_banHit.life -= 0.5f;
			}
			Shaerdan_banHit.tmpd4 = false;
			Shaerdan_banHit.tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			Shaerdan_banHit.mintime4 = 0.3f;
		}
		else if (other.gameObject.name == "jian_huali2(Clone)")
		{
			// jian_huali2 has no cooldown or siwang check. It destroys the projectile, closes
			// nv2's cooldown and activates jian_dingshen with all its children, which can then hit
			// through its own branch.
			UnityEngine.Object.Destroy(other.gameObject);
			Shaerdan_banHit.tmpd4 = false;
			Shaerdan_banHit.tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			Shaerdan_banHit.mintime4 = 0.1f;
			this.jian_dingshen.SetActiveRecursively(true);
		}
		else if (other.gameObject.name == "jian_dingshen" && Shaerdan_banHit.tmpd_nv2dingshen && Shaerdan_banHit.life > 0f)
		{
			// jian_dingshen enters only while life is above zero and its own timer is open. It
			// deals 1 when caozuo_nv2 is enabled, 0.1 otherwise, with a random effect angle from 0
			// to 359.
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			if (this.nv2.GetComponent<caozuo_nv2>().enabled)
			{
				if (!Shaerdan_banHit.shouji)
				{
					this.qingshouji();
					this.xuanyuntime = 0f;
					if (this.pd_tou)
					{
					}
				}
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 1f);
				this.dajitexiao(this.gongtexiao, 0f, 0f, UnityEngine.Random.Range(0, 360), 1f);
				if (UnityEngine.Random.Range(0, 10) > 6)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
				}
				Shaerdan_banHit.life -= 1f;
				zhuangtai.nuqi_nv2 += 0.1f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "suoming_nv2");
				if (UnityEngine.Random.Range(0, 10) > 8)
				{
					this.z = 2f;
				}
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.gongtexiao, 0f, 0f, UnityEngine.Random.Range(0, 360), 1f);
				Shaerdan_banHit.life -= 0.1f;
			}
			Shaerdan_banHit.tmpd_nv2dingshen = false;
			Shaerdan_banHit.tm_nv2dingshen = 0f;
			PersonAttack_nv2.dazhong = true;
			// Resetting only the jian_dingshen timer keeps these repeated contacts from closing
			// nv2's arrow cooldown.
			Shaerdan_banHit.mintime_nv2dingshen = 0.05f;
		}
		else if (other.gameObject.name == "dazhao1_qy(Clone)" && !Shaerdan_banHit.siwang)
		{
			// dazhao1_qy does not require tmpd4 to enter, but still closes it. Each contact deals
			// a base of 10 and always sets z to 2 in the controlled path.
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			if (this.nv2.GetComponent<caozuo_nv2>().enabled)
			{
				if (!Shaerdan_banHit.shouji)
				{
					this.qingshouji();
					this.xuanyuntime = 0f;
					if (this.pd_tou)
					{
					}
				}
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.6f, 5f);
				this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
				if (UnityEngine.Random.Range(0, 10) > 6)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
				}
				Shaerdan_banHit.life -= 10f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 10f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				this.jian[Shaerdan_banHit.jiannum].active = true;
				this.jian[Shaerdan_banHit.jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
				if (Shaerdan_banHit.jiannum == 11)
				{
					Shaerdan_banHit.jiannum = 0;
				}
				else
				{
					Shaerdan_banHit.jiannum++;
				}
				this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "dazhao_nv2");
				this.z = 2f;
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				if (UnityEngine.Random.Range(0, 10) > 6)
				{
					this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
				}
				Shaerdan_banHit.life -= 0.5f;
			}
			Shaerdan_banHit.tmpd4 = false;
			Shaerdan_banHit.tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			Shaerdan_banHit.mintime4 = 0.1f;
		}
		else if (other.gameObject.name == "dazhao2(Clone)" && Shaerdan_banHit.tmpd4 && !Shaerdan_banHit.siwang)
		{
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			if (this.nv2.GetComponent<caozuo_nv2>().enabled)
			{
				if (!Shaerdan_banHit.shouji)
				{
					this.qingshouji();
					this.xuanyuntime = 0f;
					if (this.pd_tou)
					{
					}
				}
				Shaerdan_banHit.shouji = true;
				this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 7f);
				if (UnityEngine.Random.Range(0, 10) > 3)
				{
					this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
				}
				// dazhao2 has the largest base damage in this file at 160, and its cooldown is set
				// to 0.5.
				Shaerdan_banHit.life -= 160f;
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 10f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				this.jian[Shaerdan_banHit.jiannum].active = true;
				this.jian[Shaerdan_banHit.jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
				if (Shaerdan_banHit.jiannum == 11)
				{
					Shaerdan_banHit.jiannum = 0;
				}
				else
				{
					Shaerdan_banHit.jiannum++;
				}
				this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "dazhao_nv2");
				this.z = 2f;
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				if (UnityEngine.Random.Range(0, 10) > 6)
				{
					this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
				}
				Shaerdan_banHit.life -= 0.5f;
			}
			Shaerdan_banHit.tmpd4 = false;
			Shaerdan_banHit.tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			Shaerdan_banHit.mintime4 = 0.5f;
		}
		else if (other.gameObject.name == "qishou1cc(Clone)" && Shaerdan_banHit.tmpd3 && !Shaerdan_banHit.siwang)
		{
			// qishou1cc uses nv1's cooldown but has no caozuo check, so it always applies full
			// nv1-formula damage with a base of 10.
			if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
			{
				Shaerdan_banHit.siwang = true;
				return;
			}
			// As elsewhere, qingshouji runs only while shouji is false.
			if (!Shaerdan_banHit.shouji)
			{
				this.qingshouji();
				this.xuanyuntime = 0f;
				if (this.pd_tou)
				{
				}
			}
			Shaerdan_banHit.shouji = true;
			this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
			lianjicc.lianji++;
			lianjicc.lianjidjs = 1f;
			this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
			if (UnityEngine.Random.Range(0, 10) > 5)
			{
				this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
				this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
			}
			Shaerdan_banHit.life -= 10f;
			if (zhuangtai.pingjia == 3)
			{
				Shaerdan_banHit.life -= 1f;
			}
			else if (zhuangtai.pingjia == 4)
			{
				Shaerdan_banHit.life -= 2f;
			}
			else if (zhuangtai.pingjia == 5)
			{
				Shaerdan_banHit.life -= 4f;
			}
			else if (zhuangtai.pingjia == 6)
			{
				Shaerdan_banHit.life -= 7f;
			}
			else if (zhuangtai.pingjia == 7)
			{
				Shaerdan_banHit.life -= 10f;
			}
			Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
			if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
			{
				Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
			}
			Time.timeScale = 0.8f;
			zhuangtai.nuqi_nv1 += 1f;
			if (UnityEngine.Random.Range(0, 10) > 5)
			{
				this.z = 2f;
			}
			this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			// Unlike the qishou1 branch, this one does not set PersonAttack_nv1.dazhong.
			Shaerdan_banHit.tmpd3 = false;
			Shaerdan_banHit.tm3 = 0f;
			Shaerdan_banHit.mintime3 = 0.5f;
			this.y = 0f;
			this.z = 0.3f;
		}
		else if ((other.gameObject.name == "Bip01 L Toe0Nub" && Shaerdan_banHit.tmpd4) || (other.gameObject.name == "Bip01 R Toe0Nub" && Shaerdan_banHit.tmpd4))
		{
			// Foot bones named Bip01 L/R Toe0Nub count as nv2 hits under tmpd4. The death check
			// sits inside the caozuo_nv2 test, so with control disabled a hit can lower life
			// further without marking siwang.
			if (this.nv2.GetComponent<caozuo_nv2>().enabled)
			{
				if (Shaerdan_banHit.life < 0f && !Shaerdan_banHit.siwang)
				{
					Shaerdan_banHit.siwang = true;
					return;
				}
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
				if (UnityEngine.Random.Range(0, 10) > 5)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
				}
				// The controlled foot hit has no base amount: only the pingjia bonus, 0.2 of
				// gongjiadd_nv2 and the buff term, plus the fixed amount below.
				if (zhuangtai.pingjia == 3)
				{
					Shaerdan_banHit.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					Shaerdan_banHit.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					Shaerdan_banHit.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					Shaerdan_banHit.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					Shaerdan_banHit.life -= 10f;
				}
				Shaerdan_banHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					Shaerdan_banHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			// From here on the foot hit runs even with caozuo_nv2 disabled, and qingshouji runs
			// without the shouji check.
			Shaerdan_banHit.tmpd4 = false;
			Shaerdan_banHit.tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			// Damage and cooldown depend on nv2's kongzhong_zhongjieji clip: before 2.2 s the hit
			// deals 6 with a 0.25 threshold, after that 10 with 0.1. Example: a controlled hit at
			// 2.5 s with pingjia 4 and gongjiadd_nv2 10 deals 2 + 2 + 10 = 14.
			if (this.nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f)
			{
				Shaerdan_banHit.mintime4 = 0.25f;
				this.z = 0.2f;
				this.y = 0.1f;
				this.qingshouji();
				Shaerdan_banHit.life -= 6f;
			}
			else
			{
				Shaerdan_banHit.mintime4 = 0.1f;
				this.z = 1f;
				this.y = 0.22f;
				this.qingshouji();
				Shaerdan_banHit.life -= 10f;
			}
		}
	}

	/// <summary>
	/// Spawns an effect prefab at this zone. Its rotation is this zone's rotation plus (x, y, z) in
	/// Euler degrees, and it is raised posy - 1.5 above the pivot. Example: with the zone at Euler
	/// (0, 90, 0), offsets (86, 135, 55) and posy 2.5 spawn it at (86, 225, 55), 1 m up.
	/// </summary>
	private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
	{
		// When zhuangtai.red is false, prefabs named xueji, xuejiboss, Blood_Splash_Cone,
		// Blood_Splash_Cone_Boss or shujingxue are never spawned.
		if (!zhuangtai.red && (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue"))
		{
			return;
		}
		// When zhuangtai.shezhi is below 3, xueji and both Blood_Splash_Cone prefabs are also
		// skipped, while xuejiboss and shujingxue still appear if red allows them.
		if (zhuangtai.shezhi < 3 && (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss"))
		{
			return;
		}
		Vector3 eulerAngles = base.transform.rotation.eulerAngles;
		eulerAngles += new Vector3(x, y, z);
		this.cc.eulerAngles = eulerAngles;
		// The spawned copy is not destroyed here, so it must remove itself.
		UnityEngine.Object.Instantiate(texiao, base.transform.position + new Vector3(0f, posy - 1.5f, 0f), this.cc);
	}
}
