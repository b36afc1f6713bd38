/*
 * Turns contacts on one hit region of the boss into damage, effects, scoring and hit reactions.
 * OnTriggerEnter identifies the striking object by its GameObject name and subtracts from a static
 * life pool that every region shares. It also spawns effects through dajitexiao, updates lianjicc,
 * MouseLookcc and zhuangtai counters, and may request a reaction through the Houzihit methods.
 * FixedUpdate refills the static per-attacker cooldowns and, through AttackUpdate, plays the
 * requested reaction while the boss's ShujingAnimation is in its hit state. The first qualifying
 * contact after life falls below zero sets siwang, which leads through hit4 to a held die pose.
 */
using UnityEngine;

public partial class ShujingHit : MonoBehaviour
{
	/// <summary>
	/// Sibling hit regions of the same boss. Every guarded Houzihit request changes this region's
	/// state only while both siblings sit in hit0, so the guarded reactions play on one region at a
	/// time.
	/// </summary>
	public GameObject hit_qita1;

	public GameObject hit_qita2;

	/// <summary>
	/// Reaction this region is playing; hit0 means none, and AttackUpdate has no case for it. Start
	/// resets it and the Houzihit methods set it. Each reaction method clears it back to hit0,
	/// except hit4, which moves on to die.
	/// </summary>
	public Hero_Hit state;

	private float z;

	/// <summary>
	/// Starts at 1 and is overwritten per move by the trigger branches and by the dmshangtiao2 grab
	/// in FixedUpdate.
	/// </summary>
	private float y = 1f;

	/// <summary>
	/// Region flags that qingshouji reads to pick a light-reaction family. It checks pd_tou or
	/// pd_zhong first, then pd_you, then pd_zuo; with none set, no light reaction is requested.
	/// </summary>
	public bool pd_zuo;

	public bool pd_you;

	public bool pd_zhong;

	public bool pd_tou;

	/// <summary>
	/// Body renderer flashed on hits: damaging branches set its material colour to (3,3,3,1), and
	/// FixedUpdate fades the channels down while red stays above 1.
	/// </summary>
	public GameObject bossshenti;

	/// <summary>
	/// One-shot latch for nv2's grab damage in FixedUpdate. It is set when the damage window is
	/// entered and cleared once the clip passes the window, so each pass through the clip deals
	/// damage once.
	/// </summary>
	private bool chufa;

	/// <summary>
	/// Static death flag shared by every region. It is set by the first qualifying contact after
	/// life drops below zero. From then on, most trigger branches are skipped and Update pushes
	/// each region with a CharacterController into hit4 and then die.
	/// </summary>
	public static bool siwang;

	/// <summary>
	/// Playback speed for the hitdazhao reaction; this class keeps it at 1.
	/// </summary>
	private float dazhaosudu = 1f;

	/// <summary>
	/// Seconds accumulated in the xuanyun reaction, which ends once this passes 2. Many branches
	/// zero it while shouji is false, so such a hit during a stun restarts the 2-second count.
	/// </summary>
	private float xuanyuntime;

	/// <summary>
	/// Object whose shouji_muisc component plays the hit sound on full-path contacts.
	/// </summary>
	public GameObject shoujiyinxiao;

	/// <summary>
	/// Rotation indices for qingshouji: touhitpd alternates between 0 and 1, while youhitpd and
	/// zuohitpd cycle 0, 1, 2. They advance whether or not the requested reaction is accepted by
	/// the Houzihit guard.
	/// </summary>
	private int touhitpd;

	private int youhitpd;

	private int zuohitpd;

	/// <summary>
	/// Cleared when a stun ends.
	/// </summary>
	private bool zhongjipd;

	/// <summary>
	/// Cooldown threshold for nan1 contacts: tm must exceed it before tmpd re-arms, and each nan1
	/// move branch rewrites it for the next gap. Because tm grows at half of deltaTime, a value of
	/// 0.1 here means about 0.2 s of game time.
	/// </summary>
	public static float mintime = 0.3f;

	/// <summary>
	/// Thresholds for the other cooldowns, which grow at full deltaTime: tm2 for nan2, tm3 for the
	/// nv1 projectile names and qishou1cc, and tm4 for the nv2 names.
	/// </summary>
	public static float mintime2 = 0.3f;

	public static float mintime3 = 0.3f;

	public static float mintime4 = 0.3f;

	/// <summary>
	/// Separate threshold for jian_dingshen contacts, so that object is limited independently of
	/// the other nv2 hits.
	/// </summary>
	public static float mintime_nv2dingshen = 0.3f;

	/// <summary>
	/// Static health pool shared by every region. Start sets it by difficulty and every damaging
	/// branch subtracts from it. It can fall well below zero before death is registered, because
	/// death is only checked at the start of a later contact.
	/// </summary>
	public static float life = 1000f;

	/// <summary>
	/// Each tm/tmpd pair is one attacker's cooldown. A landing hit sets tmpd false and tm to 0,
	/// FixedUpdate counts tm up, and tmpd turns true once tm passes the matching mintime. The pairs
	/// are static and every branch requires its flag, so one attacker lands at most one hit per
	/// window across all regions.
	/// </summary>
	public static float tm = 0f;

	public static bool tmpd;

	public static float tm2 = 0f;

	public static bool tmpd2;

	public static float tm3 = 0f;

	public static bool tmpd3;

	public static float tm4 = 0f;

	public static bool tmpd4;

	public static float tm_nv2dingshen = 0f;

	public static bool tmpd_nv2dingshen;

	public bool qianhoupd;

	private float luodilianzhao = 0.35f;

	/// <summary>
	/// Effect prefabs spawned through dajitexiao. dajitexiao filters blood prefabs by their
	/// GameObject name, so the names of the assigned prefabs decide whether the red and shezhi
	/// settings hide them.
	/// </summary>
	public GameObject texiao1;

	public GameObject texiao2;

	public GameObject gongtexiao;

	public GameObject huotexiao;

	public GameObject bingtexiao;

	public GameObject xueji1;

	public GameObject xueji2;

	/// <summary>
	/// xueji3 is never spawned through dajitexiao; instead its xueji1 component's chuxue is called
	/// with this region's GameObject.
	/// </summary>
	public GameObject xueji3;

	public GameObject xueji4;

	private int oldlife;

	/// <summary>
	/// Holds the lianjicc instance whose addpingjia_* methods are credited with a value and a move
	/// name on scoring hits.
	/// </summary>
	public GameObject wupin;

	/// <summary>
	/// Attacking characters. Each trigger branch checks the matching caozuo_* component: enabled
	/// selects the full damage path, otherwise the hit costs a flat 1 or 0.5 (0.1 for
	/// jian_dingshen).
	/// </summary>
	public Transform nan1;

	public Transform nan2;

	public Transform nv1;

	public Transform nv2;

	/// <summary>
	/// Point that nv2 is eased toward during the grab moves handled in FixedUpdate.
	/// </summary>
	public Transform nv2zhua_target;

	/// <summary>
	/// Boss root carrying ShujingAnimation, ShujingCaozuo, BossAttack and the Animation clips that
	/// every reaction plays.
	/// </summary>
	public GameObject boss;

	/// <summary>
	/// Arrow objects shown on nv2 hits, used as a ring: jiannum wraps from 11 back to 0, so the
	/// array needs at least 12 entries. jiannum is static, so all regions share one position in the
	/// ring.
	/// </summary>
	public GameObject[] jian;

	public static int jiannum;

	/// <summary>
	/// Object activated by a jian_huali2 contact; its own contacts are then limited by the
	/// tm_nv2dingshen cooldown.
	/// </summary>
	public GameObject jian_dingshen;

	/// <summary>
	/// Static flag set by full-path contacts; most branches call qingshouji only while it is false.
	/// This class only ever sets it to true.
	/// </summary>
	public static bool shouji;
	/// <summary>
	/// Rotation reused by dajitexiao for every spawned effect; only its eulerAngles are written
	/// before each use.
	/// </summary>
	Quaternion calmeno;

	/// <summary>
	/// Runs once per region at start. Because life is static, each region writes the same
	/// difficulty value: 900, 1200 or 1600 for hard 1, 2 or 3. Any other difficulty keeps whatever
	/// value life last held, which is 1000 only on first load, since static fields persist between
	/// scene loads. siwang is reset for the same reason.
	/// </summary>
	private void Start()
	{
		state = Hero_Hit.hit0;
		if (zhuangtai.hard == 1)
		{
			life = 900f;
		}
		else if (zhuangtai.hard == 2)
		{
			life = 1200f;
		}
		else if (zhuangtai.hard == 3)
		{
			life = 1600f;
		}
		siwang = false;
	}

	/// <summary>
	/// Plays the reaction first, then advances the cooldown timers. Each active region runs this on
	/// the same static timers, so with the siblings active every timer grows once per region per
	/// step. Example with one region and 0.02 s steps: tm gains 0.01 per step and passes a mintime
	/// of 0.1 after 11 steps; tm2 gains 0.02 and passes 0.2 after 11 steps.
	/// </summary>
	private void FixedUpdate()
	{
		AttackUpdate();
		// Once past its threshold a timer stops counting, and tmpd stays true until a hit clears
		// it.
		if (tm > mintime)
		{
			tmpd = true;
		}
		else
		{
			tm += Time.deltaTime * 0.5f;
		}
		if (tm2 > mintime2)
		{
			tmpd2 = true;
		}
		else
		{
			tm2 += Time.deltaTime;
		}
		if (tm3 > mintime3)
		{
			tmpd3 = true;
		}
		else
		{
			tm3 += Time.deltaTime;
		}
		if (tm4 > mintime4)
		{
			tmpd4 = true;
		}
		else
		{
			tm4 += Time.deltaTime;
		}
		if (tm_nv2dingshen > mintime_nv2dingshen)
		{
			tmpd_nv2dingshen = true;
		}
		else
		{
			tm_nv2dingshen += Time.deltaTime;
		}
		// nv2's grab moves are applied here rather than on contact. They run only when the boss
		// targets nv2 and nv2 has chosen this region as target_guai, so only one region takes the
		// damage. Damage timing follows nv2's own clip time. This path checks neither tmpd4 nor
		// siwang; it only sets mintime4 for nv2's next contact.
		if (boss.GetComponent<ShujingCaozuo>().target == nv2 && nv2.GetComponent<PersonAnimation_nv2>().target_guai == gameObject.transform)
		{
			Animation nv2Anim = nv2.gameObject.GetComponent<Animation>();
			PersonAttack_nv2.Hero_Attack nv2State = nv2.GetComponent<PersonAttack_nv2>().state;
			if (nv2State == PersonAttack_nv2.Hero_Attack.dmshangtiao1)
			{
				// dmshangtiao1 timeline on kongzhongcaita: before 0.2 s nv2 is pulled in, between
				// 0.6 and 0.8 s the damage lands once, and after 0.8 s the latch reopens for the
				// next pass.
				float t = nv2Anim["kongzhongcaita"].time;
				if (t < 0.2f)
				{
					// Lerp by deltaTime*10 covers a fixed fraction of the remaining gap each step
					// (0.2 at 0.02 s steps), so nv2 eases in rather than snapping.
					nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10f);
				}
				else if (t > 0.6f && t < 0.8f && !chufa)
				{
					chufa = true;
					mintime4 = 0.3f;
					dajitexiao(texiao2, 0f, 0f, 88f, 2.5f);
					// Damage is 20 plus a pingjia bonus (3:1, 4:2, 5:4, 6:7, 7:10, none
					// otherwise), plus 0.2 of gongjiadd_nv2, plus 0.4 of buff_gongjiadd while
					// either nv2 buff timer runs. Example: pingjia 5, gongjiadd_nv2 10 and no buff
					// give 20+4+2 = 26.
					life -= 20f;
					if (zhuangtai.pingjia == 3) life -= 1f;
					else if (zhuangtai.pingjia == 4) life -= 2f;
					else if (zhuangtai.pingjia == 5) life -= 4f;
					else if (zhuangtai.pingjia == 6) life -= 7f;
					else if (zhuangtai.pingjia == 7) life -= 10f;
					life -= zhuangtai.gongjiadd_nv2 * 0.2f;
					if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
					{
						life -= zhuangtai.buff_gongjiadd * 0.4f;
					}
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					// Bumps the static lianji count and sets lianjidjs back to 1, the same pair
					// that every scoring branch updates.
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 86f, 135f, 55f, 2.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 2.5f);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 6f);
					wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "xiapi_nv2");
				}
				else if (t > 0.8f)
				{
					chufa = false;
				}
			}
			else if (nv2State == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
			{
				// dmshangtiao2 uses dimianshangti with an earlier window: pull before 0.2 s,
				// damage once between 0.2 and 0.4 s, latch reopened after 0.4 s. The damage
				// formula matches dmshangtiao1.
				float t = nv2Anim["dimianshangti"].time;
				if (t < 0.2f)
				{
					nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10f);
					// y is held at 0 throughout the pull phase.
					y = 0f;
				}
				else if (t > 0.2f && t < 0.4f && !chufa)
				{
					chufa = true;
					mintime4 = 0.3f;
					dajitexiao(texiao2, 0f, 0f, 88f, 2.5f);
					life -= 20f;
					if (zhuangtai.pingjia == 3) life -= 1f;
					else if (zhuangtai.pingjia == 4) life -= 2f;
					else if (zhuangtai.pingjia == 5) life -= 4f;
					else if (zhuangtai.pingjia == 6) life -= 7f;
					else if (zhuangtai.pingjia == 7) life -= 10f;
					life -= zhuangtai.gongjiadd_nv2 * 0.2f;
					if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
					{
						life -= zhuangtai.buff_gongjiadd * 0.4f;
					}
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 86f, 135f, 55f, 2.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 2.5f);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6f);
					wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "shangtiao_nv2");
				}
				else if (t > 0.4f)
				{
					chufa = false;
				}
			}
			else if (nv2State == PersonAttack_nv2.Hero_Attack.zhongjie && nv2Anim["kongzhong_zhongjieji"].time < 0.9f)
			{
				// During zhongjie nv2 is only pulled, and only while kongzhong_zhongjieji is under
				// 0.9 s; the toe-bone branch in OnTriggerEnter reads the same clip's time for its
				// damage.
				nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10f);
			}
		}
		// Fades the hit flash: while red exceeds 1, each colour channel drops by 5*deltaTime per
		// step. From the flash value of 3 at 0.02 s steps that is 0.1 per step, so about 20 steps
		// or 0.4 s.
		if (bossshenti.GetComponent<Renderer>().material.color.r > 1f)
		{
			bossshenti.GetComponent<Renderer>().material.color -= new Color(Time.deltaTime * 5f, Time.deltaTime * 5f, Time.deltaTime * 5f, 1f);
		}
	}

	/// <summary>
	/// Death lock. Once life is below zero and siwang is set, every region with a
	/// CharacterController is forced into hit4 unless it is already in die, and its controller is
	/// disabled. hit4 ends in die, which this check leaves alone, so the region settles there.
	/// </summary>
	private void Update()
	{
		if (life < 0f && siwang && gameObject.GetComponent<CharacterController>() != null)
		{
			if (state != Hero_Hit.die)
			{
				state = Hero_Hit.hit4;
			}
			gameObject.GetComponent<CharacterController>().enabled = false;
		}
	}

	/// <summary>
	/// Dispatches the current reaction only while the boss's ShujingAnimation state is hit. A
	/// finishing reaction sets the boss to idle, which stops dispatch for every region until a
	/// Houzihit method sets hit again; hit0 falls through the switch untouched.
	/// </summary>
	private void AttackUpdate()
	{
		if (boss.GetComponent<ShujingAnimation>().state != ShujingAnimation.Hero_State.hit)
		{
			return;
		}
		switch (state)
		{
		case Hero_Hit.hit1:
			hit1();
			break;
		case Hero_Hit.hit2:
			hit2();
			break;
		case Hero_Hit.hit3:
			hit3();
			break;
		case Hero_Hit.hit4:
			hit4();
			break;
		case Hero_Hit.hitxuanyun:
			xuanyun();
			break;
		case Hero_Hit.hitqing1:
			hitqing1();
			break;
		case Hero_Hit.hitqing1_1:
			hitqing1_1();
			break;
		case Hero_Hit.hitqing1_2:
			hitqing1_2();
			break;
		case Hero_Hit.hitqing2:
			hitqing2();
			break;
		case Hero_Hit.hitqing2_1:
			hitqing2_1();
			break;
		case Hero_Hit.hitqing2_2:
			hitqing2_2();
			break;
		case Hero_Hit.hitqing3:
			hitqing3();
			break;
		case Hero_Hit.hitqing4:
			hitqing4();
			break;
		case Hero_Hit.hitdazhao:
			hitdazhao();
			break;
		case Hero_Hit.die:
			die();
			break;
		}
	}

	/// <summary>
	/// Heavy reaction on beiji01, cross-faded over 0.2 s. It applies negative movey every step and
	/// negative movez for the first 0.3 s. It ends when the clip is within 0.1 s plus fps.ccyanchi
	/// of its end: with a length of 1.0 and ccyanchi of 0.05, that is after 0.85 s.
	/// </summary>
	private void hit1()
	{
		Animation anim = boss.GetComponent<Animation>();
		ShujingAnimation shujing = boss.GetComponent<ShujingAnimation>();
		anim.CrossFade("beiji01", 0.2f);
		anim["beiji01"].speed = 1f;
		shujing.movey = -Time.deltaTime * 5f;
		if (anim["beiji01"].time > 0f && anim["beiji01"].time < 0.3f)
		{
			shujing.movez = -Time.deltaTime * 2f;
		}
		else
		{
			shujing.movez = 0f;
		}
		// Ending returns the boss to idle, which also halts AttackUpdate on the sibling regions.
		if (anim["beiji01"].time > anim["beiji01"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			shujing.state = ShujingAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Reaction to a dazhao request: it starts beiji01 with Play at dazhaosudu, holds the boss
	/// still, and clears xuanyuntime when it finishes.
	/// </summary>
	private void hitdazhao()
	{
		Animation anim = boss.GetComponent<Animation>();
		ShujingAnimation shujing = boss.GetComponent<ShujingAnimation>();
		anim.Play("beiji01");
		anim["beiji01"].speed = dazhaosudu;
		shujing.movey = 0f;
		shujing.movez = 0f;
		if (anim["beiji01"].time > anim["beiji01"].length - 0.1f - fps.ccyanchi)
		{
			xuanyuntime = 0f;
			state = Hero_Hit.hit0;
			shujing.state = ShujingAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Same shape as hit1, on beiji02.
	/// </summary>
	private void hit2()
	{
		Animation anim = boss.GetComponent<Animation>();
		ShujingAnimation shujing = boss.GetComponent<ShujingAnimation>();
		anim.CrossFade("beiji02", 0.2f);
		anim["beiji02"].speed = 1f;
		shujing.movey = -Time.deltaTime * 5f;
		if (anim["beiji02"].time > 0f && anim["beiji02"].time < 0.3f)
		{
			shujing.movez = -Time.deltaTime * 2f;
		}
		else
		{
			shujing.movez = 0f;
		}
		if (anim["beiji02"].time > anim["beiji02"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			shujing.state = ShujingAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Like hit1, on beiji03 at 0.9 speed with a 0.35 s movez window. The slower playback means the
	/// end threshold is reached later in game time.
	/// </summary>
	private void hit3()
	{
		Animation anim = boss.GetComponent<Animation>();
		ShujingAnimation shujing = boss.GetComponent<ShujingAnimation>();
		anim.CrossFade("beiji03", 0.2f);
		anim["beiji03"].speed = 0.9f;
		shujing.movey = -Time.deltaTime * 5f;
		if (anim["beiji03"].time > 0f && anim["beiji03"].time < 0.35f)
		{
			shujing.movez = -Time.deltaTime * 2f;
		}
		else
		{
			shujing.movez = 0f;
		}
		if (anim["beiji03"].time > anim["beiji03"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			shujing.state = ShujingAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Killing reaction on beiji04. movez is -3*deltaTime up to 0.4 s, zero from 0.4 to 0.5 s,
	/// -2*deltaTime from 0.5 to 1.2 s, then zero. At the clip's end it moves to die instead of hit0
	/// and leaves the boss in hit, so AttackUpdate keeps running die.
	/// </summary>
	private void hit4()
	{
		Animation anim = boss.GetComponent<Animation>();
		ShujingAnimation shujing = boss.GetComponent<ShujingAnimation>();
		anim.Play("beiji04");
		anim["beiji04"].speed = 0.9f;
		shujing.movey = -Time.deltaTime * 5f;
		if (anim["beiji04"].time > 0f && anim["beiji04"].time < 0.4f)
		{
			shujing.movez = -Time.deltaTime * 3f;
		}
		else if (anim["beiji04"].time > 0.5f && anim["beiji04"].time < 1.2f)
		{
			shujing.movez = -Time.deltaTime * 2f;
		}
		else
		{
			shujing.movez = 0f;
		}
		if (anim["beiji04"].time > anim["beiji04"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.die;
		}
	}

	/// <summary>
	/// Stun: loops the xuanyun clip by rewinding it near its end, and leaves once more than 2 s of
	/// deltaTime has accumulated. At 0.02 s steps that is about 100 steps, whatever the clip
	/// length.
	/// </summary>
	private void xuanyun()
	{
		Animation anim = boss.GetComponent<Animation>();
		ShujingAnimation shujing = boss.GetComponent<ShujingAnimation>();
		anim.CrossFade("xuanyun", 0.2f);
		anim["xuanyun"].speed = 0.8f;
		shujing.movez = 0f;
		shujing.movey = -Time.deltaTime * 5f;
		xuanyuntime += Time.deltaTime;
		if (xuanyuntime > 2f)
		{
			zhongjipd = false;
			xuanyuntime = 0f;
			state = Hero_Hit.hit0;
			shujing.state = ShujingAnimation.Hero_State.idle;
		}
		else if (anim["xuanyun"].time > anim["xuanyun"].length - 0.1f - fps.ccyanchi)
		{
			anim["xuanyun"].time = 0f;
		}
	}

	/// <summary>
	/// Holds the final pose: once the clip reaches its end threshold, time is pinned at length
	/// minus 0.08 and speed drops to 0.1. With ccyanchi at zero or above, the pinned time is still
	/// past the threshold, so it is re-pinned every step and never finishes.
	/// </summary>
	private void die()
	{
		Animation anim = boss.GetComponent<Animation>();
		ShujingAnimation shujing = boss.GetComponent<ShujingAnimation>();
		anim.Play("siwang");
		anim["siwang"].speed = 0.8f;
		shujing.movey = -Time.deltaTime * 5f;
		shujing.movez = 0f;
		if (anim["siwang"].time > anim["siwang"].length - 0.1f - fps.ccyanchi)
		{
			anim["siwang"].time = anim["siwang"].length - 0.08f;
			anim["siwang"].speed = 0.1f;
		}
	}

	/// <summary>
	/// Light reactions start their clip with Play at speed 1 and keep movez at 0. hitqing1 and
	/// hitqing2 use the same beiji01 and beiji02 clips that hit1 and hit2 cross-fade into.
	/// </summary>
	private void hitqing1()
	{
		Animation anim = boss.GetComponent<Animation>();
		ShujingAnimation shujing = boss.GetComponent<ShujingAnimation>();
		anim.Play("beiji01");
		anim["beiji01"].speed = 1f;
		shujing.movey = -Time.deltaTime * 5f;
		shujing.movez = 0f;
		if (anim["beiji01"].time > anim["beiji01"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			shujing.state = ShujingAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Second step of the pd_zuo rotation, on beiji05; hitqing1_2 on beiji06 is the third.
	/// </summary>
	private void hitqing1_1()
	{
		Animation anim = boss.GetComponent<Animation>();
		ShujingAnimation shujing = boss.GetComponent<ShujingAnimation>();
		anim.Play("beiji05");
		anim["beiji05"].speed = 1f;
		shujing.movey = -Time.deltaTime * 5f;
		shujing.movez = 0f;
		if (anim["beiji05"].time > anim["beiji05"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			shujing.state = ShujingAnimation.Hero_State.idle;
		}
	}

	private void hitqing1_2()
	{
		Animation anim = boss.GetComponent<Animation>();
		ShujingAnimation shujing = boss.GetComponent<ShujingAnimation>();
		anim.Play("beiji06");
		anim["beiji06"].speed = 1f;
		shujing.movey = -Time.deltaTime * 5f;
		shujing.movez = 0f;
		if (anim["beiji06"].time > anim["beiji06"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			shujing.state = ShujingAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Start of the pd_you rotation; hitqing2_1 on beiji07 and hitqing2_2 on beiji08 follow.
	/// </summary>
	private void hitqing2()
	{
		Animation anim = boss.GetComponent<Animation>();
		ShujingAnimation shujing = boss.GetComponent<ShujingAnimation>();
		anim.Play("beiji02");
		anim["beiji02"].speed = 1f;
		shujing.movey = -Time.deltaTime * 5f;
		shujing.movez = 0f;
		if (anim["beiji02"].time > anim["beiji02"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			shujing.state = ShujingAnimation.Hero_State.idle;
		}
	}

	private void hitqing2_1()
	{
		Animation anim = boss.GetComponent<Animation>();
		ShujingAnimation shujing = boss.GetComponent<ShujingAnimation>();
		anim.Play("beiji07");
		anim["beiji07"].speed = 1f;
		shujing.movey = -Time.deltaTime * 5f;
		shujing.movez = 0f;
		if (anim["beiji07"].time > anim["beiji07"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			shujing.state = ShujingAnimation.Hero_State.idle;
		}
	}

	private void hitqing2_2()
	{
		Animation anim = boss.GetComponent<Animation>();
		ShujingAnimation shujing = boss.GetComponent<ShujingAnimation>();
		anim.Play("beiji08");
		anim["beiji08"].speed = 1f;
		shujing.movey = -Time.deltaTime * 5f;
		shujing.movez = 0f;
		if (anim["beiji08"].time > anim["beiji08"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			shujing.state = ShujingAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Reaction used for pd_tou and pd_zhong regions, and requested at random by many trigger
	/// branches directly. Unlike the other light reactions, it adds -1*deltaTime movez for the
	/// first 0.3 s.
	/// </summary>
	private void hitqing3()
	{
		Animation anim = boss.GetComponent<Animation>();
		ShujingAnimation shujing = boss.GetComponent<ShujingAnimation>();
		anim.Play("beiji03");
		anim["beiji03"].speed = 1f;
		shujing.movey = -Time.deltaTime * 5f;
		if (anim["beiji03"].time > 0f && anim["beiji03"].time < 0.3f)
		{
			shujing.movez = -Time.deltaTime * 1f;
		}
		else
		{
			shujing.movez = 0f;
		}
		if (anim["beiji03"].time > anim["beiji03"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			shujing.state = ShujingAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Alternates with hitqing3 on pd_tou and pd_zhong regions, on beiji04 at speed 1. Unlike hit4,
	/// which plays the same clip, it returns to hit0.
	/// </summary>
	private void hitqing4()
	{
		Animation anim = boss.GetComponent<Animation>();
		ShujingAnimation shujing = boss.GetComponent<ShujingAnimation>();
		anim.Play("beiji04");
		anim["beiji04"].speed = 1f;
		shujing.movey = -Time.deltaTime * 5f;
		if (anim["beiji04"].time > 0f && anim["beiji04"].time < 0.3f)
		{
			shujing.movez = -Time.deltaTime * 1f;
		}
		else
		{
			shujing.movez = 0f;
		}
		if (anim["beiji04"].time > anim["beiji04"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			shujing.state = ShujingAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Guard pattern shared by the hit1 to hit3 and hitqing requests. The request is ignored once
	/// dead, and also while the boss is in xiuxiandaiji or this region is stunned. The boss is put
	/// in hit even when a reacting sibling blocks this region's state change, which keeps that
	/// sibling's reaction dispatching.
	/// </summary>
	public void Houzihit1()
	{
		if (life < 0f && siwang)
		{
			return;
		}
		if (boss.GetComponent<ShujingAnimation>().state != ShujingAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
		{
			boss.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.hit;
			// This region takes the reaction only when both siblings are in hit0.
			if (hit_qita1.GetComponent<ShujingHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShujingHit>().state == Hero_Hit.hit0)
			{
				state = Hero_Hit.hit1;
			}
		}
	}

	public void Houzihit2()
	{
		if (life < 0f && siwang)
		{
			return;
		}
		if (boss.GetComponent<ShujingAnimation>().state != ShujingAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
		{
			boss.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.hit;
			if (hit_qita1.GetComponent<ShujingHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShujingHit>().state == Hero_Hit.hit0)
			{
				state = Hero_Hit.hit2;
			}
		}
	}

	public void Houzihit3()
	{
		if (life < 0f && siwang)
		{
			return;
		}
		if (boss.GetComponent<ShujingAnimation>().state != ShujingAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
		{
			boss.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.hit;
			if (hit_qita1.GetComponent<ShujingHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShujingHit>().state == Hero_Hit.hit0)
			{
				state = Hero_Hit.hit3;
			}
		}
	}

	/// <summary>
	/// Death request: it skips the dead, xiuxiandaiji and stun guards and keeps only the sibling
	/// check. If a sibling is mid-reaction, the state is not set here; Update then forces hit4 on
	/// every region with a controller once siwang is set.
	/// </summary>
	public void Houzihit4()
	{
		boss.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.hit;
		if (hit_qita1.GetComponent<ShujingHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShujingHit>().state == Hero_Hit.hit0)
		{
			state = Hero_Hit.hit4;
		}
	}

	/// <summary>
	/// Unconditional: overrides any current reaction, including a stun, and ignores the siblings.
	/// </summary>
	public void Houzihitdazhao()
	{
		boss.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.hit;
		state = Hero_Hit.hitdazhao;
	}

	/// <summary>
	/// Unconditional stun. Re-stunning rewinds the xuanyun clip but leaves xuanyuntime as it is, so
	/// this call alone does not extend the 2-second limit.
	/// </summary>
	public void Houzixuanyun()
	{
		boss.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.hit;
		if (state == Hero_Hit.hitxuanyun)
		{
			boss.GetComponent<Animation>()["xuanyun"].time = 0f;
		}
		state = Hero_Hit.hitxuanyun;
	}

	public void Houzihitqing1()
	{
		if (life < 0f && siwang)
		{
			return;
		}
		if (boss.GetComponent<ShujingAnimation>().state != ShujingAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
		{
			boss.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.hit;
			if (hit_qita1.GetComponent<ShujingHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShujingHit>().state == Hero_Hit.hit0)
			{
				state = Hero_Hit.hitqing1;
			}
		}
	}

	public void Houzihitqing1_1()
	{
		if (life < 0f && siwang)
		{
			return;
		}
		if (boss.GetComponent<ShujingAnimation>().state != ShujingAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
		{
			boss.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.hit;
			if (hit_qita1.GetComponent<ShujingHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShujingHit>().state == Hero_Hit.hit0)
			{
				state = Hero_Hit.hitqing1_1;
			}
		}
	}

	public void Houzihitqing1_2()
	{
		if (life < 0f && siwang)
		{
			return;
		}
		if (boss.GetComponent<ShujingAnimation>().state != ShujingAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
		{
			boss.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.hit;
			if (hit_qita1.GetComponent<ShujingHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShujingHit>().state == Hero_Hit.hit0)
			{
				state = Hero_Hit.hitqing1_2;
			}
		}
	}

	public void Houzihitqing2()
	{
		if (life < 0f && siwang)
		{
			return;
		}
		if (boss.GetComponent<ShujingAnimation>().state != ShujingAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
		{
			boss.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.hit;
			if (hit_qita1.GetComponent<ShujingHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShujingHit>().state == Hero_Hit.hit0)
			{
				state = Hero_Hit.hitqing2;
			}
		}
	}

	public void Houzihitqing2_1()
	{
		if (life < 0f && siwang)
		{
			return;
		}
		if (boss.GetComponent<ShujingAnimation>().state != ShujingAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
		{
			boss.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.hit;
			if (hit_qita1.GetComponent<ShujingHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShujingHit>().state == Hero_Hit.hit0)
			{
				state = Hero_Hit.hitqing2_1;
			}
		}
	}

	public void Houzihitqing2_2()
	{
		if (life < 0f && siwang)
		{
			return;
		}
		if (boss.GetComponent<ShujingAnimation>().state != ShujingAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
		{
			boss.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.hit;
			if (hit_qita1.GetComponent<ShujingHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShujingHit>().state == Hero_Hit.hit0)
			{
				state = Hero_Hit.hitqing2_2;
			}
		}
	}

	public void Houzihitqing3()
	{
		if (life < 0f && siwang)
		{
			return;
		}
		if (boss.GetComponent<ShujingAnimation>().state != ShujingAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
		{
			boss.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.hit;
			if (hit_qita1.GetComponent<ShujingHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShujingHit>().state == Hero_Hit.hit0)
			{
				state = Hero_Hit.hitqing3;
			}
		}
	}

	public void Houzihitqing4()
	{
		if (life < 0f && siwang)
		{
			return;
		}
		if (boss.GetComponent<ShujingAnimation>().state != ShujingAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
		{
			boss.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.hit;
			if (hit_qita1.GetComponent<ShujingHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShujingHit>().state == Hero_Hit.hit0)
			{
				state = Hero_Hit.hitqing4;
			}
		}
	}

	/// <summary>
	/// Picks a light reaction for this region. It does nothing while the boss attacks, and on 20%
	/// of calls: Random.Range(0, 10) returns 0 to 9, and 8 or 9 skips. Otherwise it requests the
	/// next step of the region's rotation. Example: three calls that pass the skip on a pd_you
	/// region give hitqing2, hitqing2_1 and hitqing2_2, after which the cycle restarts.
	/// </summary>
	private void qingshouji()
	{
		if (boss.GetComponent<ShujingAnimation>().state == ShujingAnimation.Hero_State.attack || Random.Range(0, 10) >= 8)
		{
			return;
		}
		// pd_tou and pd_zhong share touhitpd; the checks are ordered, so a region with several
		// flags uses the first match.
		if (pd_tou || pd_zhong)
		{
			if (touhitpd == 0)
			{
				Houzihitqing3();
				touhitpd = 1;
			}
			else if (touhitpd == 1)
			{
				Houzihitqing4();
				touhitpd = 0;
			}
		}
		else if (pd_you)
		{
			if (youhitpd == 0)
			{
				Houzihitqing2();
				youhitpd = 1;
			}
			else if (youhitpd == 1)
			{
				Houzihitqing2_1();
				youhitpd = 2;
			}
			else if (youhitpd == 2)
			{
				Houzihitqing2_2();
				youhitpd = 0;
			}
		}
		else if (pd_zuo)
		{
			if (zuohitpd == 0)
			{
				Houzihitqing1();
				zuohitpd = 1;
			}
			else if (zuohitpd == 1)
			{
				Houzihitqing1_1();
				zuohitpd = 2;
			}
			else if (zuohitpd == 2)
			{
				Houzihitqing1_2();
				zuohitpd = 0;
			}
		}
	}

	/// <summary>
	/// Resolves one contact, doing nothing while ShujingCaozuo.shujingbati is set. The striker is
	/// identified only by its GameObject name, and clones spawned from prefabs carry the (Clone)
	/// suffix, so renaming a prefab disconnects its branch. Each branch requires its attacker's
	/// static cooldown flag, so a swing entering several regions in turn damages only the first.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		if (boss.GetComponent<ShujingCaozuo>().shujingbati)
		{
			return;
		}
		string hitName = other.gameObject.name;
		CameraShake shake = Camera.main.GetComponent<CameraShake>();
		// nan1 weapon. The order within the branch is: death check; base damage and effects when
		// caozuo_nan1 is enabled; cooldown reset; then per-move adjustments keyed on nan1's
		// PersonAttack_nan1 state.
		if (hitName == "wuqi_nan1" && tmpd && !siwang)
		{
			// The death check runs before any damage, so death registers on the first qualifying
			// contact after life has gone below zero. That contact deals no damage and skips the
			// cooldown reset.
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			// An enabled caozuo_nan1 selects the full path; otherwise the hit costs a flat 1. The
			// move branches below still apply their cooldowns and any effects they spawn outside
			// their caozuo check.
			bool kongzhi = nan1.GetComponent<caozuo_nan1>().enabled;
			if (kongzhi)
			{
				if (!shouji)
				{
					qingshouji();
					xuanyuntime = 0f;
				}
				shouji = true;
				// Starts the body flash that FixedUpdate fades.
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				// Tops up BleedBehavior with a 40% chance (rolls 6 to 9 of 0 to 9), and only while
				// BloodAmount is under 0.2.
				if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				// Base damage is 5 plus the pingjia bonus (3:1, 4:2, 5:4, 6:7, 7:10), plus 0.2 of
				// gongjiadd_nan1, plus 0.25 of buff_gongjiadd while a nan1 buff timer runs.
				// Example: pingjia 7, gongjiadd_nan1 20 and an active buff_gongjiadd of 40 give
				// 5+10+4+10 = 29.
				life -= 5f;
				if (zhuangtai.pingjia == 3) life -= 1f;
				else if (zhuangtai.pingjia == 4) life -= 2f;
				else if (zhuangtai.pingjia == 5) life -= 4f;
				else if (zhuangtai.pingjia == 6) life -= 7f;
				else if (zhuangtai.pingjia == 7) life -= 10f;
				life -= zhuangtai.gongjiadd_nan1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.25f;
				}
				// 80% chance of the xueji4 effect (rolls 0 to 7).
				if (Random.Range(0, 10) < 8)
				{
					dajitexiao(xueji4, -180f, 0f, 0f, 1.5f);
				}
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				life -= 1f;
			}
			// The cooldown restarts with a default threshold of 0.1 that most move branches
			// overwrite. nuqi_nan1 grows by 1 per landed contact even on the flat path.
			tmpd = false;
			tm = 0f;
			PersonAttack_nan1.dazhong = true;
			mintime = 0.1f;
			zhuangtai.nuqi_nan1++;
			Animation nan1Anim = nan1.GetComponent<Animation>();
			PersonAttack_nan1.Hero_Attack nan1State = nan1.GetComponent<PersonAttack_nan1>().state;
			// Move branches set per-move z, y and the next cooldown. Those without their own life
			// line add nothing beyond the base damage above.
			if (nan1State == PersonAttack_nan1.Hero_Attack.attack1)
			{
				mintime = 0.1f;
				z = 1.5f;
				dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					// 50% chance of the blood effects (rolls 0 to 4).
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.attack2)
			{
				mintime = 0.1f;
				z = 2.5f;
				dajitexiao(texiao1, 0f, 0f, 15f, 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.attack3)
			{
				// attack3 waits 0.2 before the next nan1 hit and adds a shake and the MouseLookcc
				// layuan flag on the full path.
				mintime = 0.2f;
				z = 10f;
				dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					shake.Shake(gameObject, 2f, 7f);
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.attack4)
			{
				// attack4 is a multi-hit move: contacts are sorted by putonggongji4 clip time into
				// windows at 0.2–0.4, 0.5–0.7, 0.8–1.0 and 1.6–1.9 s. A contact outside every
				// window has still taken the base damage but gets no effects or scoring.
				mintime = 0.1f;
				float t = nan1Anim["putonggongji4"].time;
				if (t > 0.2f && t < 0.4f)
				{
					z = 0.01f;
					if (kongzhi)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						dajitexiao(texiao1, 0f, 0f, 25f, 1.5f);
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
					}
				}
				else if (t > 0.5f && t < 0.7f)
				{
					z = 0.01f;
					if (kongzhi)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						dajitexiao(texiao1, 0f, 0f, -15f, 1.5f);
						if (Random.Range(0, 10) < 5)
						{
							dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
							dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
							xueji3.GetComponent<xueji1>().chuxue(gameObject);
						}
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
					}
				}
				else if (t > 0.8f && t < 1f)
				{
					z = 0.01f;
					if (kongzhi)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						dajitexiao(texiao1, 0f, 0f, 25f, 1.5f);
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
					}
				}
				else if (t > 1.6f && t < 1.9f)
				{
					// The final window lengthens the cooldown to 0.15. On the 50% blood roll it
					// also slows time to 0.8.
					mintime = 0.15f;
					z = 18f;
					if (kongzhi)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						shake.Shake(gameObject, 1.5f, 6f);
						dajitexiao(texiao1, 0f, 0f, -35f, 1.5f);
						if (Random.Range(0, 10) < 5)
						{
							dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
							dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
							xueji3.GetComponent<xueji1>().chuxue(gameObject);
							// Time.timeScale is global, so this slows the whole game, and
							// cooldowns measured in game time stretch in real time.
							Time.timeScale = 0.8f;
						}
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
					}
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.attack5)
			{
				// attack5 always gets blood effects, a 0.6 time scale, and +8 nuqi_nan1 on top of
				// the per-contact increment. It has only a 10% chance (roll 9) of requesting
				// hitqing3.
				mintime = 0.2f;
				z = 6f;
				dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -2f;
					dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
					Time.timeScale = 0.6f;
					shake.Shake(gameObject, 2.5f, 7f);
					zhuangtai.nuqi_nan1 += 8f;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "putonggongji5_nan1");
					if (Random.Range(0, 10) > 8)
					{
						z = 2f;
						Houzihitqing3();
					}
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.dmhuali2)
			{
				// dmhuali2 reads dimianhuali2's clip time for two things. Between 1.55 and 1.8 s,
				// z is zeroed and time slows to 0.3. That time also feeds layuanfx as t*2, so 1.6
				// s gives 3.2.
				z = 3.5f;
				y = 0.5f;
				mintime = 0.1f;
				float t = nan1Anim["dimianhuali2"].time;
				if (t > 1.55f && t < 1.8f)
				{
					z = 0f;
					y = 0.4f;
					if (kongzhi)
					{
						shake.Shake(gameObject, 1.5f, 5f);
						Time.timeScale = 0.3f;
					}
				}
				if (kongzhi)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = t * 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.zhongjie1)
			{
				// zhongjie1 mirrors dmhuali2 on zhongjieji_KongZhong_1. Its 0.25–0.5 s window also
				// sets this region's CharacterController radius to 0.00011, and the full path
				// costs 5 more life.
				z = 3.5f;
				y = 0.5f;
				mintime = 0.1f;
				float t = nan1Anim["zhongjieji_KongZhong_1"].time;
				if (t > 0.25f && t < 0.5f)
				{
					z = 0f;
					y = 0.01f;
					GetComponent<CharacterController>().radius = 0.00011f;
					if (kongzhi)
					{
						shake.Shake(gameObject, 1.5f, 5f);
					}
				}
				if (kongzhi)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = t * 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
					life -= 5f;
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.dmhuali1)
			{
				// dmhuali1 sets layuanfx to the negated dimianhualijineng1 time, uses larger
				// effects (posy 2.5), and credits no pingjia.
				z = -0.1f;
				mintime = 0.1f;
				dajitexiao(texiao1, 0f, 0f, -55f, 2.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -nan1Anim["dimianhualijineng1"].time;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 2.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 2.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.qishou1_2)
			{
				// qishou1_2 rotates its hit effect by a random 1 to 349 degrees on z and uses a
				// 0.3 cooldown.
				y = 0f;
				z = 3.5f;
				mintime = 0.3f;
				dajitexiao(texiao1, 0f, 0f, Random.Range(1, 350), 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					shake.Shake(gameObject, 1.5f, 4f);
					Time.timeScale = 0.8f;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "qishou_nan1");
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.dmzhongji)
			{
				// dmzhongji always spawns the blood effects on the full path and credits no
				// pingjia.
				mintime = 0.3f;
				y = 1f;
				z = 0.5f;
				dajitexiao(texiao1, 0f, 0f, -95f, 1.5f);
				if (kongzhi)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
					dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
					shake.Shake(gameObject, 2.5f, 6f);
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.dmzhongji3)
			{
				// dmzhongji3 has the longest nan1 cooldown, 0.6. It adds 9 nuqi_nan1 and has a 40%
				// chance (rolls 6 to 9) of requesting hitqing3.
				mintime = 0.6f;
				z = 8f;
				dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.5f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					shake.Shake(gameObject, 4f, 9f);
					zhuangtai.nuqi_nan1 += 9f;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "zhongji_nan1");
					if (Random.Range(0, 10) > 5)
					{
						z = 2f;
						Houzihitqing3();
					}
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.kongshangtiao)
			{
				// kongshangtiao passes posy 5.5, which dajitexiao turns into effects 4.5 units
				// above the region's origin.
				y = 1.5f;
				z = 1.5f;
				mintime = 0.3f;
				dajitexiao(texiao1, 0f, 0f, 88f, 5.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 86f, 135f, 55f, 5.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 5.5f);
					shake.Shake(gameObject, 2.5f, 5f);
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan1 += 2f;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(2f, "shangtiaokong_nan1");
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.kongattack1)
			{
				// The air chain kongattack1 to kongattack3 differs only in z, y, cooldown and
				// effect angle, with no shake or time change.
				mintime = 0.2f;
				z = 1f;
				y = -2f;
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.kongattack2)
			{
				mintime = 0.1f;
				z = 0.5f;
				y = 0f;
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.kongattack3)
			{
				mintime = 0.3f;
				z = 0.5f;
				y = 0.5f;
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(texiao1, 0f, 0f, 35f, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.konghuali2)
			{
				// Same window pattern as dmhuali2 on kongzhonghuali2, at 1.65–1.85 s, with y 0.8
				// inside the window.
				z = 3f;
				y = 0.5f;
				mintime = 0.1f;
				float t = nan1Anim["kongzhonghuali2"].time;
				if (t > 1.65f && t < 1.85f)
				{
					y = 0.8f;
					z = 0f;
					if (kongzhi)
					{
						shake.Shake(gameObject, 1.5f, 5f);
						Time.timeScale = 0.3f;
					}
				}
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = t * 2f;
					dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2kong_nan1");
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.konghuali1)
			{
				// konghuali1 splits by kongzhonghuali_1 time. From 0.2 to 0.6 s it uses y -8 and z
				// 3. At any other time it uses y 2, with one random angle jiaodu (0 to 349) shared
				// by the hit effect and both blood effects.
				z = 0f;
				y = 0f;
				int jiaodu = Random.Range(0, 350);
				float t = nan1Anim["kongzhonghuali_1"].time;
				if (t > 0.2f && t < 0.6f)
				{
					mintime = 0.1f;
					y = -8f;
					z = 3f;
					if (kongzhi)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
					}
				}
				else
				{
					mintime = 0.1f;
					y = 2f;
					z = 0f;
					if (kongzhi)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -t;
						dajitexiao(texiao1, 0f, 0f, jiaodu, 1.5f);
						if (Random.Range(0, 10) < 5)
						{
							dajitexiao(xueji1, 0f, jiaodu, -5f, 1.5f);
							dajitexiao(xueji2, 0f, jiaodu, 0f, 1.5f);
						}
						shake.Shake(gameObject, 2f, 5f);
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "hualikong_nan1");
					}
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.konghuali1_2)
			{
				// konghuali1_2 slows time to 0.4 and credits no pingjia.
				y = 0.3f;
				z = 0f;
				mintime = 0.3f;
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					Time.timeScale = 0.4f;
					dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
					dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
					dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.kongxiapi_2)
			{
				// kongxiapi_2 repeats the cooldown reset with a 0.3 threshold and credits 3
				// pingjia. It slows time to 0.5 and has a 10% chance of requesting hitqing3.
				tmpd = false;
				tm = 0f;
				PersonAttack_nan1.dazhong = true;
				mintime = 0.3f;
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1f;
					Time.timeScale = 0.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
					if (Random.Range(0, 10) > 8)
					{
						z = 2f;
						Houzihitqing3();
					}
				}
			}
			else if (nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
			{
				// Reached only after every listed attack state fails to match: nan1 in the
				// xiapiluodi animation state gets the kongxiapi_2 treatment without the slow-down.
				tmpd = false;
				tm = 0f;
				PersonAttack_nan1.dazhong = true;
				mintime = 0.3f;
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1f;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
					if (Random.Range(0, 10) > 8)
					{
						z = 2f;
						Houzihitqing3();
					}
				}
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.dazhao1_1)
			{
				// dazhao1_1 empties nuqi_nan1 on each contact and always costs an extra 2 life, on
				// either path. Bands on dazhao3 time: under 1 s, z is 1; at 1.25–1.5 s, a 0.4
				// slow; at 1.6–6 s, continuous shake with 0.3 slows at 3.3–3.8 and 4.9–5.2 s; at
				// 6.4–6.8 s, a heavy shake. y keeps its previous value outside the bands that set
				// it.
				zhuangtai.nuqi_nan1 = 0f;
				mintime = 0.15f;
				z = 0f;
				float t = nan1Anim["dazhao3"].time;
				if (t < 1f)
				{
					z = 1f;
				}
				else if (t > 1.25f && t < 1.5f)
				{
					z = 1f;
					y = 1.2f;
					Time.timeScale = 0.4f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					shake.Shake(gameObject, 2f, 5f);
				}
				else if (t > 1.6f && t < 6f)
				{
					z = 0.5f;
					y = -0.2f;
					MouseLookcc.layuan = true;
					// Example: at t = 4 s, layuanfx is -0.4.
					MouseLookcc.layuanfx = -t * 0.1f;
					shake.Shake(gameObject, 3f, 5f);
					if ((t > 3.3f && t < 3.8f) || (t > 4.9f && t < 5.2f))
					{
						Time.timeScale = 0.3f;
					}
				}
				else if (t > 6.4f && t < 6.8f)
				{
					shake.Shake(gameObject, 4f, 8f);
					Time.timeScale = 0.3f;
				}
				dajitexiao(texiao1, 0f, 0f, Random.Range(0, 180), 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "dazhao_nan1");
				}
				life -= 2f;
			}
			else if (nan1State == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi)
			{
				// z becomes the negative distance from nan1 to this region, so a region 6 units
				// away gets z -6.
				mintime = 0.1f;
				z = -Vector3.Distance(nan1.position, gameObject.transform.position) * 1f;
				dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
				if (kongzhi)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1.5f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
				}
			}
		}
		// jianqi1 projectile, sharing nan1's tm/tmpd cooldown. The full path costs 1 plus the nan1
		// bonuses, always flashes and shakes, and adds blood on 50% of contacts (rolls 5 to 9).
		if (hitName == "jianqi1" && tmpd && !siwang)
		{
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			if (nan1.GetComponent<caozuo_nan1>().enabled)
			{
				if (!shouji)
				{
					qingshouji();
					xuanyuntime = 0f;
					// A first hit on a pd_tou region while the boss runs BossAttack attack3
					// requests hit4, whose end moves the region into die. qingshouji just above
					// returned early in this case, because the boss was attacking.
					if (pd_tou && boss.GetComponent<BossAttack>().state == BossAttack.Hero_Attack.attack3 && boss.GetComponent<ShujingAnimation>().state == ShujingAnimation.Hero_State.attack)
					{
						Houzihit4();
					}
				}
				shouji = true;
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 1.5f;
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				shake.Shake(gameObject, 1.5f, 8f);
				dajitexiao(texiao1, 0f, 0f, -55f, 3.5f);
				if (Random.Range(0, 10) > 4)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 3.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 3.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
				}
				life -= 1f;
				if (zhuangtai.pingjia == 3) life -= 1f;
				else if (zhuangtai.pingjia == 4) life -= 2f;
				else if (zhuangtai.pingjia == 5) life -= 4f;
				else if (zhuangtai.pingjia == 6) life -= 7f;
				else if (zhuangtai.pingjia == 7) life -= 10f;
				life -= zhuangtai.gongjiadd_nan1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.25f;
				}
				zhuangtai.nuqi_nan1++;
				wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "yuancheng_nan1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				life -= 1f;
			}
			// Every jianqi1 contact uses a fixed 0.3 cooldown.
			tmpd = false;
			tm = 0f;
			PersonAttack_nan1.dazhong = true;
			mintime = 0.3f;
			y = 0.5f;
			z = 1f;
		}
		// nan2 weapon, with the same structure as nan1 and its own tm2 cooldown. Base damage is 10
		// plus 1.5 times nan1's pingjia bonus (3:1.5 up to 7:15), plus 0.3 of gongjiadd_nan2, plus
		// 0.4 of buff_gongjiadd. Example: pingjia 4, gongjiadd_nan2 10 and no buff give 10+3+3 =
		// 16.
		if (hitName == "wuqi_nan2" && tmpd2 && !siwang)
		{
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			bool kongzhi = nan2.GetComponent<caozuo_nan2>().enabled;
			if (kongzhi)
			{
				if (!shouji)
				{
					qingshouji();
					xuanyuntime = 0f;
				}
				shouji = true;
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				life -= 10f;
				if (zhuangtai.pingjia == 3) life -= 1.5f;
				else if (zhuangtai.pingjia == 4) life -= 3f;
				else if (zhuangtai.pingjia == 5) life -= 6f;
				else if (zhuangtai.pingjia == 6) life -= 10.5f;
				else if (zhuangtai.pingjia == 7) life -= 15.000001f;
				life -= zhuangtai.gongjiadd_nan2 * 0.3f;
				if (zhuangtai.buff_gongjitime_nan2 > 0f || zhuangtai.buff_wuditime_nan2 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				if (Random.Range(0, 10) < 8)
				{
					dajitexiao(xueji4, -180f, 0f, 0f, 1.5f);
				}
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				life -= 1f;
			}
			// Default 0.2 threshold, and +1.5 nuqi_nan2 per landed contact.
			tmpd2 = false;
			tm2 = 0f;
			PersonAttack_nan2.dazhong = true;
			mintime2 = 0.2f;
			zhuangtai.nuqi_nan2 += 1.5f;
			Animation nan2Anim = nan2.GetComponent<Animation>();
			PersonAttack_nan2.Hero_Attack nan2State = nan2.GetComponent<PersonAttack_nan2>().state;
			if (nan2State == PersonAttack_nan2.Hero_Attack.attack1)
			{
				mintime2 = 0.3f;
				z = 5.5f;
				dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji1_nan2");
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.attack2)
			{
				mintime2 = 0.2f;
				z = 5.5f;
				dajitexiao(texiao1, 0f, 0f, 15f, 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
					}
					shake.Shake(gameObject, 1.5f, 3f);
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji2_nan2");
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.attack3)
			{
				mintime2 = 0.3f;
				z = 6f;
				dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -2f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					shake.Shake(gameObject, 3f, 8f);
					Time.timeScale = 0.5f;
					zhuangtai.nuqi_nan2 += 6.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
					if (Random.Range(0, 10) > 5)
					{
						z = 2f;
						Houzihitqing3();
					}
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.zhongjie)
			{
				// zhongjie requests hitqing3 on 60% of contacts (rolls 4 to 9), even on the flat
				// path, and the full path costs 15 more life.
				mintime2 = 0.3f;
				z = 6f;
				if (Random.Range(0, 10) > 3)
				{
					z = 2f;
					Houzihitqing3();
				}
				dajitexiao(texiao1, 0f, 0f, Random.Range(0, 350), 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					shake.Shake(gameObject, 2f, 8f);
					Time.timeScale = 0.7f;
					zhuangtai.nuqi_nan2 += 2.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
					life -= 15f;
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.attack5)
			{
				// attack5 always spawns texiao2 and the blood effects on the full path, slows to
				// 0.4 and adds 8.5 nuqi_nan2.
				mintime2 = 0.3f;
				z = 2f;
				dajitexiao(texiao2, 0f, 0f, -55f, 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
					Time.timeScale = 0.4f;
					shake.Shake(gameObject, 2.5f, 8f);
					zhuangtai.nuqi_nan2 += 8.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2Anim["dazhao2new"].time > 3f)
			{
				// dazhao1_4 is split by dazhao2new time across three branches: over 3 s here,
				// under 2 s further down, and the plain dazhao1_4 branch at the end catching 2 to
				// 3 s. This late phase randomly requests hit1 or hit2 and always costs 35 more
				// life.
				mintime2 = 0.15f;
				z = 0.8f;
				if (Random.Range(0, 10) < 5)
				{
					Houzihit1();
				}
				else
				{
					Houzihit2();
				}
				dajitexiao(texiao2, 0f, 0f, -55f, 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
					shake.Shake(gameObject, 1.5f, 7f);
					zhuangtai.nuqi_nan2 += 8.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
				}
				life -= 35f;
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.dmshangtiao1)
			{
				mintime2 = 0.3f;
				y = 1f;
				z = 1f;
				dajitexiao(texiao1, 0f, 0f, 88f, 2.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 86f, 135f, 55f, 2.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 2.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
					shake.Shake(gameObject, 1.5f, 5f);
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.dmshangtiao2)
			{
				// dmshangtiao2's effect posy of 6 and blood posy of 7 place them 5 and 6 units up;
				// blood appears on 80% of full-path contacts.
				mintime2 = 0.1f;
				y = 0.008f;
				z = 1.3f;
				dajitexiao(texiao1, 0f, 0f, 55f, 6f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 8)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 7f);
						dajitexiao(xueji2, 178f, 135f, 55f, 7f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					shake.Shake(gameObject, 1.5f, 5f);
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "shangtiaozhuijia_nan2");
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.dmhuali2)
			{
				z = 0.5f;
				mintime2 = 0.1f;
				dajitexiao(texiao1, 0f, 0f, Random.Range(0, 350), 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					shake.Shake(gameObject, 1.8f, 6f);
					// The 0.5 slow depends on nan1's dimianhuali2 clip time being past 1.65 s.
					if (nan1.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.65f)
					{
						Time.timeScale = 0.5f;
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "huali_nan2");
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.dmhuali1)
			{
				z = -0.1f;
				mintime2 = 0.1f;
				dajitexiao(texiao1, 0f, 0f, Random.Range(0, 350), 2.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 4)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					shake.Shake(gameObject, 0.5f, 1f);
					wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "putonggongjibianzhao_nan2");
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.qishou1_2)
			{
				y = 0f;
				z = 3.5f;
				mintime2 = 0.1f;
				dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					shake.Shake(gameObject, 1.5f, 4f);
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.qishou2)
			{
				// qishou2 has the longest nan2 cooldown, 0.8, and a 40% chance of requesting
				// hitqing3.
				y = 0.5f;
				z = 1f;
				mintime2 = 0.8f;
				dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					shake.Shake(gameObject, 2f, 4f);
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "qishou_nan2");
					if (Random.Range(0, 10) > 5)
					{
						z = 2f;
						Houzihitqing3();
					}
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.dmzhongji)
			{
				mintime2 = 0.3f;
				y = 1f;
				z = 0.5f;
				dajitexiao(texiao1, 0f, 0f, -95f, 1.5f);
				if (kongzhi)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
					dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
					shake.Shake(gameObject, 2.5f, 6f);
					Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan2 += 1.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
					if (Random.Range(0, 10) > 5)
					{
						z = 2f;
						Houzihitqing3();
					}
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2Anim["dazhao2new"].time < 2f)
			{
				mintime2 = 0.3f;
				y = 1f;
				z = 0.5f;
				dajitexiao(texiao2, 0f, 0f, -95f, 1.5f);
				if (kongzhi)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
					dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
					if (Random.Range(0, 10) < 3)
					{
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					shake.Shake(gameObject, 2.5f, 6f);
					Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan2 += 1.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.dmzhongji3)
			{
				mintime2 = 0.6f;
				z = 8f;
				dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.5f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					shake.Shake(gameObject, 4f, 9f);
					Time.timeScale = 0.8f;
					// dmzhongji3 deals 10 extra while zhuangtai.rumo is above 0.1, and 20
					// otherwise.
					if (zhuangtai.rumo > 0.1f)
					{
						life -= 10f;
					}
					else
					{
						life -= 20f;
					}
					zhuangtai.nuqi_nan2 += 10.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "zhongji_nan2");
					if (Random.Range(0, 10) > 5)
					{
						z = 2f;
						Houzihitqing3();
					}
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.kongshangtiao)
			{
				y = 1.5f;
				z = 3.5f;
				mintime2 = 0.3f;
				dajitexiao(texiao1, 0f, 0f, 88f, 5.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 86f, 135f, 55f, 5.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 5.5f);
					shake.Shake(gameObject, 1.5f, 5f);
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.kongattack1)
			{
				mintime2 = 0.2f;
				z = 1f;
				y = 0.5f;
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.kongattack2)
			{
				mintime2 = 0.3f;
				z = 0.5f;
				y = 0.5f;
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.kongattack3)
			{
				mintime2 = 0.1f;
				z = 0.5f;
				y = 0.1f;
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					dajitexiao(texiao1, 0f, 0f, 35f, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
					shake.Shake(gameObject, 1.5f, 5f);
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.konghuali2)
			{
				z = 3f;
				y = 0.5f;
				mintime2 = 0.1f;
				// The shake and 0.3 slow in the 1.65–1.85 s window apply on the flat path too.
				float t = nan2Anim["kongzhonghualijineng_2"].time;
				if (t > 1.65f && t < 1.85f)
				{
					y = 0.8f;
					z = 0f;
					shake.Shake(gameObject, 1.5f, 5f);
					Time.timeScale = 0.3f;
				}
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
					}
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.konghuali1)
			{
				z = 0f;
				y = 0f;
				int jiaodu = Random.Range(0, 350);
				float t = nan2Anim["kongzhonghuali_1"].time;
				if (t > 0.2f && t < 0.6f)
				{
					mintime2 = 0.3f;
					y = -8f;
					z = 3f;
					if (kongzhi)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
					}
				}
				else
				{
					// Outside the 0.2–0.6 s window, lianji and the effects apply regardless of
					// caozuo_nan2.
					mintime2 = 0.1f;
					y = 2f;
					z = 0f;
					shake.Shake(gameObject, 1.5f, 3f);
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(texiao1, 0f, 0f, jiaodu, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, jiaodu, -5f, 1.5f);
						dajitexiao(xueji2, 0f, jiaodu, 0f, 1.5f);
					}
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.konghuali1_2)
			{
				// konghuali1_2 and kongqishou_1 count lianji and spawn effects with no caozuo_nan2
				// check.
				y = 0.3f;
				z = 0f;
				mintime2 = 0.3f;
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Time.timeScale = 0.4f;
				dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
				dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
				dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.kongqishou_1)
			{
				y = 2f;
				z = 3.5f;
				mintime2 = 0.1f;
				shake.Shake(gameObject, 1.5f, 4f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				if (Random.Range(0, 10) < 5)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.kongxiapi_2)
			{
				// Costs 10 more life on either path and credits 4 pingjia; 40% chance of
				// requesting hitqing3.
				tmpd2 = false;
				tm2 = 0f;
				PersonAttack.dazhong = true;
				mintime2 = 0.3f;
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				life -= 10f;
				wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
				if (Random.Range(0, 10) > 5)
				{
					z = 2f;
					Houzihitqing3();
				}
			}
			else if (nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
			{
				// nan2 in the xiapiluodi animation state costs 10 more life on either path and
				// adds 8.5 nuqi_nan2.
				tmpd2 = false;
				tm2 = 0f;
				PersonAttack.dazhong = true;
				mintime2 = 0.3f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = -1f;
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				life -= 10f;
				zhuangtai.nuqi_nan2 += 8.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.dazhao1_1)
			{
				// The dazhao1_1 to dazhao1_3 branches take back the 1.5 nuqi_nan2 added above, so
				// those contacts leave the meter unchanged. dazhao1_1 and dazhao1_2 cost 5 more
				// life on the full path.
				zhuangtai.nuqi_nan2 -= 1.5f;
				mintime2 = 0.2f;
				z = 5.5f;
				dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					life -= 5f;
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.dazhao1_2)
			{
				zhuangtai.nuqi_nan2 -= 1.5f;
				mintime2 = 0.2f;
				z = 6.5f;
				dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					shake.Shake(gameObject, 2.5f, 7f);
					life -= 5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f, "dazhao_nan2");
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.dazhao1_3)
			{
				// The shake, MouseLookcc pull and 0.3 slow apply only after 0.4 s of dazhao3; the
				// full path costs 10 more life.
				zhuangtai.nuqi_nan2 -= 1.5f;
				mintime2 = 0.4f;
				dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				if (kongzhi)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (nan2Anim["dazhao3"].time > 0.4f)
					{
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -2f;
						shake.Shake(gameObject, 4f, 9f);
					}
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					if (nan2Anim["dazhao3"].time > 0.4f)
					{
						Time.timeScale = 0.3f;
					}
					life -= 10f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "dazhao_nan2");
				}
			}
			else if (nan2State == PersonAttack_nan2.Hero_Attack.dazhao1_4)
			{
				// Middle phase of dazhao1_4 (2 to 3 s of dazhao2new): y -3, a 0.3 slow, and
				// effects with no caozuo_nan2 check.
				mintime2 = 0.1f;
				z = 0f;
				y = -3f;
				shake.Shake(gameObject, 1.5f, 3f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				Time.timeScale = 0.3f;
				if (Random.Range(0, 10) < 5)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
				}
			}
			// This is a separate if, not part of the chain, so it is evaluated after whichever
			// branch above ran; of those, only the xiapiluodi animation branch can also match on
			// the same contact.
			if (nan2State == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
			{
				mintime2 = 0.1f;
				// Same distance rule as nan1: 6 units away gives z -6.
				z = -Vector3.Distance(nan2.position, gameObject.transform.position) * 1f;
				dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
				if (kongzhi)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1.5f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "gouzi_nan2");
				}
			}
		}
		// nv1's qigong projectiles share the tm3 cooldown with the other nv1 names and never call
		// qingshouji. nuqi_nv1 grows before the path check. qigong_dazhao is destroyed on any
		// contact, and plain qigong only on the flat path.
		if ((hitName == "qigong(Clone)" && tmpd3 && !siwang) || (hitName == "qigong_dazhao(Clone)" && tmpd3 && !siwang))
		{
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			zhuangtai.nuqi_nv1++;
			if (hitName == "qigong_dazhao(Clone)")
			{
				Object.Destroy(other.gameObject);
			}
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				shouji = true;
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				shake.Shake(gameObject, 1f, 2.5f);
				dajitexiao(texiao2, 0f, 0f, -55f, 1f);
				if (Random.Range(0, 10) > 6)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1f);
				}
				// Base damage is 4 plus a quarter of the usual pingjia bonus (3:0.25 up to 7:2.5),
				// plus 0.05 of gongjiadd_nv1, plus 0.1 of buff_gongjiadd. Example: pingjia 6,
				// gongjiadd_nv1 20 and no buff give 4+1.75+1 = 6.75.
				life -= 4f;
				if (zhuangtai.pingjia == 3) life -= 0.25f;
				else if (zhuangtai.pingjia == 4) life -= 0.5f;
				else if (zhuangtai.pingjia == 5) life -= 1f;
				else if (zhuangtai.pingjia == 6) life -= 1.75f;
				else if (zhuangtai.pingjia == 7) life -= 2.5f;
				life -= zhuangtai.gongjiadd_nv1 * 0.05f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.1f;
				}
				Time.timeScale = 0.9f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qigong_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				Object.Destroy(other.gameObject);
				dajitexiao(texiao2, 0f, 0f, -55f, 1f);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0f;
			mintime3 = 0.3f;
		}
		else if (hitName == "qishou1(Clone)" && tmpd3 && !siwang)
		{
			// qishou1 projectile: 10 base with the full nv1 bonuses, a 40% chance of requesting
			// hitqing3, and a 0.5 cooldown.
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (!shouji)
				{
					qingshouji();
					xuanyuntime = 0f;
				}
				shouji = true;
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
				if (Random.Range(0, 10) > 5)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
				}
				life -= 10f;
				if (zhuangtai.pingjia == 3) life -= 1f;
				else if (zhuangtai.pingjia == 4) life -= 2f;
				else if (zhuangtai.pingjia == 5) life -= 4f;
				else if (zhuangtai.pingjia == 6) life -= 7f;
				else if (zhuangtai.pingjia == 7) life -= 10f;
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				Time.timeScale = 0.8f;
				zhuangtai.nuqi_nv1++;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou1_nv1");
				if (Random.Range(0, 10) > 5)
				{
					z = 2f;
					Houzihitqing3();
				}
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.5f;
			y = 0f;
			z = 0.3f;
		}
		else if (hitName == "qishou2" && tmpd3 && !siwang)
		{
			// qishou2 is matched without a Clone suffix and reads nv1's bingwu clip. layuanfx is
			// ten times bingwu's time, and the cooldown is 0.5 while bingwu plays and 0.15
			// otherwise.
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (!shouji)
				{
					qingshouji();
					xuanyuntime = 0f;
				}
				shouji = true;
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
				life -= 10f;
				if (zhuangtai.pingjia == 3) life -= 1f;
				else if (zhuangtai.pingjia == 4) life -= 2f;
				else if (zhuangtai.pingjia == 5) life -= 4f;
				else if (zhuangtai.pingjia == 6) life -= 7f;
				else if (zhuangtai.pingjia == 7) life -= 10f;
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["bingwu"].time * 10f;
				zhuangtai.nuqi_nv1++;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou2_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			if (nv1.GetComponent<Animation>().IsPlaying("bingwu"))
			{
				mintime3 = 0.5f;
			}
			else
			{
				mintime3 = 0.15f;
			}
			y = 0f;
			z = 0.3f;
		}
		else if (hitName == "bing1(Clone)" && tmpd3)
		{
			// bing1 projectile: 20 base, +2 nuqi_nv1, a 40% chance of requesting hitqing3, and a
			// 0.5 cooldown.
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (!shouji)
				{
					qingshouji();
					xuanyuntime = 0f;
				}
				shouji = true;
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
				life -= 20f;
				if (zhuangtai.pingjia == 3) life -= 1f;
				else if (zhuangtai.pingjia == 4) life -= 2f;
				else if (zhuangtai.pingjia == 5) life -= 4f;
				else if (zhuangtai.pingjia == 6) life -= 7f;
				else if (zhuangtai.pingjia == 7) life -= 10f;
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				Time.timeScale = 0.9f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				zhuangtai.nuqi_nv1 += 2f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "bing1_nv1");
				if (Random.Range(0, 10) > 5)
				{
					z = 2f;
					Houzihitqing3();
				}
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.5f;
			y = 0f;
			z = 0.8f;
		}
		else if (hitName == "bing2(Clone)" && tmpd3 && !siwang)
		{
			// bing2 projectile: 20 base, a 50% chance of requesting hitqing3 (rolls 5 to 9), and a
			// short 0.2 cooldown.
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (!shouji)
				{
					qingshouji();
					xuanyuntime = 0f;
				}
				shouji = true;
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
				life -= 20f;
				if (zhuangtai.pingjia == 3) life -= 1f;
				else if (zhuangtai.pingjia == 4) life -= 2f;
				else if (zhuangtai.pingjia == 5) life -= 4f;
				else if (zhuangtai.pingjia == 6) life -= 7f;
				else if (zhuangtai.pingjia == 7) life -= 10f;
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				Time.timeScale = 0.9f;
				zhuangtai.nuqi_nv1 += 0.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "bing2_nv1");
				if (Random.Range(0, 10) > 4)
				{
					z = 2f;
					Houzihitqing3();
				}
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.2f;
		}
		else if (hitName == "bing3(Clone)" && tmpd3 && !siwang)
		{
			// bing3 projectile: 80 base, the largest nv1 projectile hit, +5 nuqi_nv1, and a 70%
			// chance of requesting hitqing3 (rolls 3 to 9).
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (!shouji)
				{
					qingshouji();
					xuanyuntime = 0f;
				}
				shouji = true;
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
				life -= 80f;
				if (zhuangtai.pingjia == 3) life -= 1f;
				else if (zhuangtai.pingjia == 4) life -= 2f;
				else if (zhuangtai.pingjia == 5) life -= 4f;
				else if (zhuangtai.pingjia == 6) life -= 7f;
				else if (zhuangtai.pingjia == 7) life -= 10f;
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				Time.timeScale = 0.8f;
				shake.Shake(gameObject, 3.5f, 8f);
				zhuangtai.nuqi_nv1 += 5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(4f, "bing3_nv1");
				if (Random.Range(0, 10) > 2)
				{
					z = 2f;
					Houzihitqing3();
				}
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.3f;
		}
		else if (hitName == "huo1(Clone)" && tmpd3)
		{
			// huo1 projectile: 20 base, a 40% chance of requesting hitqing3, and a 0.5 cooldown.
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (!shouji)
				{
					qingshouji();
					xuanyuntime = 0f;
				}
				shouji = true;
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
				life -= 20f;
				if (zhuangtai.pingjia == 3) life -= 1f;
				else if (zhuangtai.pingjia == 4) life -= 2f;
				else if (zhuangtai.pingjia == 5) life -= 4f;
				else if (zhuangtai.pingjia == 6) life -= 7f;
				else if (zhuangtai.pingjia == 7) life -= 10f;
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				Time.timeScale = 0.9f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = -2f;
				zhuangtai.nuqi_nv1++;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "huo1_nv1");
				if (Random.Range(0, 10) > 5)
				{
					z = 2f;
					Houzihitqing3();
				}
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.5f;
		}
		else if (hitName == "huo2(Clone)" && tmpd3 && !siwang)
		{
			// huo2 projectile: 30 base, a 50% chance of requesting hitqing3, and a 0.2 cooldown.
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (!shouji)
				{
					qingshouji();
					xuanyuntime = 0f;
				}
				shouji = true;
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
				life -= 30f;
				if (zhuangtai.pingjia == 3) life -= 1f;
				else if (zhuangtai.pingjia == 4) life -= 2f;
				else if (zhuangtai.pingjia == 5) life -= 4f;
				else if (zhuangtai.pingjia == 6) life -= 7f;
				else if (zhuangtai.pingjia == 7) life -= 10f;
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				zhuangtai.nuqi_nv1++;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "huo2_nv1");
				if (Random.Range(0, 10) > 4)
				{
					z = 2f;
					Houzihitqing3();
				}
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.2f;
		}
		else if (hitName == "huo3" && tmpd3 && !siwang)
		{
			// huo3: 10 base, a 0.7 slow, a 70% chance of requesting hitqing3, and a 0.3 cooldown.
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (!shouji)
				{
					qingshouji();
					xuanyuntime = 0f;
				}
				shouji = true;
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
				life -= 10f;
				if (zhuangtai.pingjia == 3) life -= 1f;
				else if (zhuangtai.pingjia == 4) life -= 2f;
				else if (zhuangtai.pingjia == 5) life -= 4f;
				else if (zhuangtai.pingjia == 6) life -= 7f;
				else if (zhuangtai.pingjia == 7) life -= 10f;
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				shake.Shake(gameObject, 2f, 5f);
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				Time.timeScale = 0.7f;
				zhuangtai.nuqi_nv1 += 0.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f, "huo3_nv1");
				if (Random.Range(0, 10) > 2)
				{
					z = 2f;
					Houzihitqing3();
				}
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.3f;
		}
		else if (hitName == "dazhao1(Clone)" && tmpd3 && !siwang)
		{
			// dazhao1 empties nuqi_nv1 on any contact. On the full path it deals 30 base and
			// always requests hit3. The shake duration and layuanfx follow binghuodazhao's time:
			// at 2 s, Shake gets 3 as its last argument and layuanfx is 0.5.
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			zhuangtai.nuqi_nv1 = 0f;
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (!shouji)
				{
					qingshouji();
					xuanyuntime = 0f;
				}
				shouji = true;
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
				life -= 30f;
				if (zhuangtai.pingjia == 3) life -= 1f;
				else if (zhuangtai.pingjia == 4) life -= 2f;
				else if (zhuangtai.pingjia == 5) life -= 4f;
				else if (zhuangtai.pingjia == 6) life -= 7f;
				else if (zhuangtai.pingjia == 7) life -= 10f;
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				Time.timeScale = 0.9f;
				float dazhaoTime = nv1.GetComponent<Animation>()["binghuodazhao"].time;
				shake.Shake(gameObject, 2f, dazhaoTime + 1f);
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = dazhaoTime - 1.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "dazhao_nv1");
				z = 2f;
				Houzihit3();
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.5f;
		}
		// nv2 arrow: destroyed on contact, with nuqi_nv2 counted first. The full path deals 4 base
		// with the same quarter bonuses as qigong and shows the next arrow in the jian ring. The
		// 0.05 cooldown allows rapid repeats.
		if (hitName == "jian(Clone)" && tmpd4 && !siwang)
		{
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			zhuangtai.nuqi_nv2++;
			Object.Destroy(other.gameObject);
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				shouji = true;
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				shake.Shake(gameObject, 1.5f, 2f);
				dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
				if (Random.Range(0, 10) > 6)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1f);
				}
				life -= 4f;
				if (zhuangtai.pingjia == 3) life -= 0.25f;
				else if (zhuangtai.pingjia == 4) life -= 0.5f;
				else if (zhuangtai.pingjia == 5) life -= 1f;
				else if (zhuangtai.pingjia == 6) life -= 1.75f;
				else if (zhuangtai.pingjia == 7) life -= 2.5f;
				life -= zhuangtai.gongjiadd_nv2 * 0.05f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.1f;
				}
				// Shows the current ring slot and restarts its jianxiaoshi showtime. Example:
				// jiannum 11 shows jian[11] and then wraps to 0.
				jian[jiannum].active = true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
				if (jiannum == 11)
				{
					jiannum = 0;
				}
				else
				{
					jiannum++;
				}
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
				life -= 0.5f;
			}
			tmpd4 = false;
			tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			mintime4 = 0.05f;
		}
		else if (hitName == "shengsuocc" && tmpd4 && !siwang && gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
		{
			// shengsuocc counts only on the region nv2 has targeted, and only within 22 units.
			// Otherwise the contact is ignored completely, with no cooldown reset.
			if (Vector3.Distance(nv2.position, gameObject.transform.position) < 22f)
			{
				if (life < 0f && !siwang)
				{
					siwang = true;
					Houzihit4();
					return;
				}
				// Sets PersonAttack_nv2.shengzistop and destroys the object before the damage
				// path.
				PersonAttack_nv2.shengzistop = true;
				Object.Destroy(other.gameObject);
				if (nv2.GetComponent<caozuo_nv2>().enabled)
				{
					if (!shouji)
					{
						qingshouji();
						xuanyuntime = 0f;
					}
					shouji = true;
					bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					shake.Shake(gameObject, 1.5f, 4f);
					dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
					if (Random.Range(0, 10) > 6)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1f);
					}
					life -= 4f;
					if (zhuangtai.pingjia == 3) life -= 1f;
					else if (zhuangtai.pingjia == 4) life -= 2f;
					else if (zhuangtai.pingjia == 5) life -= 4f;
					else if (zhuangtai.pingjia == 6) life -= 7f;
					else if (zhuangtai.pingjia == 7) life -= 10f;
					life -= zhuangtai.gongjiadd_nv2 * 0.2f;
					if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
					{
						life -= zhuangtai.buff_gongjiadd * 0.4f;
					}
					zhuangtai.nuqi_nv2 += 3f;
					wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				else
				{
					dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
					life -= 0.5f;
				}
				tmpd4 = false;
				tm4 = 0f;
				PersonAttack_nv2.dazhong = true;
				mintime4 = 0.05f;
			}
		}
		else if ((hitName == "jian_huali1(Clone)" && tmpd4 && !siwang) || (hitName == "jian_konghuali1(Clone)" && tmpd4 && !siwang))
		{
			// jian_huali1 and jian_konghuali1 are not destroyed. The full path deals 8 base,
			// spawns effects on 30% of contacts (rolls 7 to 9), and advances the jian ring; the
			// cooldown is 0.1.
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				if (!shouji)
				{
					qingshouji();
					xuanyuntime = 0f;
				}
				shouji = true;
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				shake.Shake(gameObject, 1f, 3f);
				if (Random.Range(0, 10) > 6)
				{
					dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
					dajitexiao(xueji1, 86f, 135f, 55f, 1f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1f);
				}
				life -= 8f;
				if (zhuangtai.pingjia == 3) life -= 1f;
				else if (zhuangtai.pingjia == 4) life -= 2f;
				else if (zhuangtai.pingjia == 5) life -= 4f;
				else if (zhuangtai.pingjia == 6) life -= 7f;
				else if (zhuangtai.pingjia == 7) life -= 10f;
				life -= zhuangtai.gongjiadd_nv2 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				jian[jiannum].active = true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
				if (jiannum == 11)
				{
					jiannum = 0;
				}
				else
				{
					jiannum++;
				}
				zhuangtai.nuqi_nv2++;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f, "huali_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				if (Random.Range(0, 10) > 6)
				{
					dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
				}
				life -= 0.5f;
			}
			tmpd4 = false;
			tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			mintime4 = 0.1f;
		}
		else if ((hitName == "jian_zhongji(Clone)" && tmpd4 && !siwang) || (hitName == "jian_zhongji1(Clone)" && tmpd4 && !siwang))
		{
			// jian_zhongji and jian_zhongji1: the heaviest regular nv2 hit, with a cooldown of
			// 0.3.
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				if (!shouji)
				{
					qingshouji();
					xuanyuntime = 0f;
				}
				shouji = true;
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
				if (Random.Range(0, 10) > 5)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1f);
					// The ground blood effect is spawned only while this region's controller is
					// grounded.
					if (GetComponent<CharacterController>().isGrounded)
					{
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
				}
				// 35 base, a blood top-up as for melee, +5 nuqi_nv2, and a 50% chance of
				// requesting hitqing3.
				life -= 35f;
				if (zhuangtai.pingjia == 3) life -= 1f;
				else if (zhuangtai.pingjia == 4) life -= 2f;
				else if (zhuangtai.pingjia == 5) life -= 4f;
				else if (zhuangtai.pingjia == 6) life -= 7f;
				else if (zhuangtai.pingjia == 7) life -= 10f;
				life -= zhuangtai.gongjiadd_nv2 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				zhuangtai.nuqi_nv2 += 5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
				if (Random.Range(0, 10) > 4)
				{
					z = 2f;
					Houzihitqing3();
				}
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
				life -= 0.5f;
			}
			tmpd4 = false;
			tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			mintime4 = 0.3f;
		}
		else if (hitName == "jian_huali2(Clone)")
		{
			// jian_huali2 deals no damage and has no cooldown or siwang check. It destroys the
			// object, restarts the nv2 cooldown at 0.1, and activates jian_dingshen with its
			// children.
			Object.Destroy(other.gameObject);
			tmpd4 = false;
			tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			mintime4 = 0.1f;
			jian_dingshen.SetActiveRecursively(true);
		}
		else if (hitName == "jian_dingshen" && tmpd_nv2dingshen && life > 0f)
		{
			// jian_dingshen is gated by its own cooldown and life above zero rather than siwang,
			// and has no death check. It costs 1 life per contact, or 0.1 on the flat path.
			// OnTriggerEnter fires once per entry, so repeated damage needs repeated entries. The
			// 10% z assignment comes without a reaction request.
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				if (!shouji)
				{
					qingshouji();
					xuanyuntime = 0f;
				}
				shouji = true;
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				shake.Shake(gameObject, 1f, 1f);
				dajitexiao(gongtexiao, 0f, 0f, Random.Range(0, 360), 1f);
				if (Random.Range(0, 10) > 6)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1f);
				}
				life -= 1f;
				zhuangtai.nuqi_nv2 += 0.1f;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "suoming_nv2");
				if (Random.Range(0, 10) > 8)
				{
					z = 2f;
				}
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(gongtexiao, 0f, 0f, Random.Range(0, 360), 1f);
				life -= 0.1f;
			}
			tmpd_nv2dingshen = false;
			tm_nv2dingshen = 0f;
			PersonAttack_nv2.dazhong = true;
			mintime_nv2dingshen = 0.05f;
		}
		else if (hitName == "dazhao1_qy(Clone)" && !siwang)
		{
			// dazhao1_qy has no tmpd4 check, so every entry counts, but it still restarts tm4. The
			// full path always requests hitqing3 and advances the jian ring.
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				if (!shouji)
				{
					qingshouji();
					xuanyuntime = 0f;
				}
				shouji = true;
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				shake.Shake(gameObject, 1.6f, 5f);
				if (Random.Range(0, 10) > 6)
				{
					dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
					dajitexiao(xueji1, 86f, 135f, 55f, 1f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1f);
				}
				life -= 10f;
				if (zhuangtai.pingjia == 3) life -= 1f;
				else if (zhuangtai.pingjia == 4) life -= 2f;
				else if (zhuangtai.pingjia == 5) life -= 4f;
				else if (zhuangtai.pingjia == 6) life -= 7f;
				else if (zhuangtai.pingjia == 7) life -= 10f;
				life -= zhuangtai.gongjiadd_nv2 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				jian[jiannum].active = true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
				if (jiannum == 11)
				{
					jiannum = 0;
				}
				else
				{
					jiannum++;
				}
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "dazhao_nv2");
				z = 2f;
				Houzihitqing3();
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				if (Random.Range(0, 10) > 6)
				{
					dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
				}
				life -= 0.5f;
			}
			tmpd4 = false;
			tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			mintime4 = 0.1f;
		}
		else if (hitName == "dazhao2(Clone)" && tmpd4 && !siwang)
		{
			// dazhao2 deals 160 base, the largest single hit here, always requests hit3 on the
			// full path, and sets a 0.5 cooldown.
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				if (!shouji)
				{
					qingshouji();
					xuanyuntime = 0f;
				}
				shouji = true;
				bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				shake.Shake(gameObject, 3f, 7f);
				if (Random.Range(0, 10) > 3)
				{
					dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
					dajitexiao(xueji1, 86f, 135f, 55f, 1f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1f);
				}
				life -= 160f;
				if (zhuangtai.pingjia == 3) life -= 1f;
				else if (zhuangtai.pingjia == 4) life -= 2f;
				else if (zhuangtai.pingjia == 5) life -= 4f;
				else if (zhuangtai.pingjia == 6) life -= 7f;
				else if (zhuangtai.pingjia == 7) life -= 10f;
				life -= zhuangtai.gongjiadd_nv2 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				jian[jiannum].active = true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
				if (jiannum == 11)
				{
					jiannum = 0;
				}
				else
				{
					jiannum++;
				}
				wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "dazhao_nv2");
				z = 2f;
				Houzihit3();
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				if (Random.Range(0, 10) > 6)
				{
					dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
				}
				life -= 0.5f;
			}
			tmpd4 = false;
			tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			mintime4 = 0.5f;
		}
		else if (hitName == "qishou1cc(Clone)" && tmpd3 && !siwang)
		{
			// qishou1cc has no caozuo check: it always takes the full path, with nv1's bonuses and
			// the tm3 cooldown.
			if (life < 0f && !siwang)
			{
				siwang = true;
				Houzihit4();
				return;
			}
			if (!shouji)
			{
				qingshouji();
				xuanyuntime = 0f;
			}
			shouji = true;
			bossshenti.GetComponent<Renderer>().material.color = new Color(3f, 3f, 3f, 1f);
			lianjicc.lianji++;
			lianjicc.lianjidjs = 1f;
			dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
			if (Random.Range(0, 10) > 5)
			{
				dajitexiao(xueji1, 86f, 135f, 55f, 1f);
				dajitexiao(xueji2, 178f, 135f, 55f, 1f);
				xueji3.GetComponent<xueji1>().chuxue(gameObject);
			}
			life -= 10f;
			if (zhuangtai.pingjia == 3) life -= 1f;
			else if (zhuangtai.pingjia == 4) life -= 2f;
			else if (zhuangtai.pingjia == 5) life -= 4f;
			else if (zhuangtai.pingjia == 6) life -= 7f;
			else if (zhuangtai.pingjia == 7) life -= 10f;
			life -= zhuangtai.gongjiadd_nv1 * 0.2f;
			if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
			{
				life -= zhuangtai.buff_gongjiadd * 0.4f;
			}
			Time.timeScale = 0.8f;
			zhuangtai.nuqi_nv1++;
			if (Random.Range(0, 10) > 5)
			{
				z = 2f;
				Houzihitqing3();
			}
			shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			tmpd3 = false;
			tm3 = 0f;
			mintime3 = 0.5f;
			y = 0f;
			z = 0.3f;
		}
		else if ((hitName == "Bip01 L Toe0Nub" && tmpd4) || (hitName == "Bip01 R Toe0Nub" && tmpd4))
		{
			// nv2's foot bones. The death check and bonus damage run only when caozuo_nv2 is
			// enabled. The fixed damage and qingshouji below run on either path, regardless of
			// shouji. Under 2.2 s of kongzhong_zhongjieji the hit deals 6 with a 0.25 cooldown;
			// later it deals 10 with a 0.1 cooldown.
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				if (life < 0f && !siwang)
				{
					siwang = true;
					Houzihit4();
					return;
				}
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				dajitexiao(texiao2, 0f, 0f, -55f, 1f);
				if (Random.Range(0, 10) > 5)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1f);
					if (GetComponent<CharacterController>().isGrounded)
					{
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
				}
				// There is no base amount in this block; the fixed 6 or 10 applied below acts as
				// the base.
				if (zhuangtai.pingjia == 3) life -= 1f;
				else if (zhuangtai.pingjia == 4) life -= 2f;
				else if (zhuangtai.pingjia == 5) life -= 4f;
				else if (zhuangtai.pingjia == 6) life -= 7f;
				else if (zhuangtai.pingjia == 7) life -= 10f;
				life -= zhuangtai.gongjiadd_nv2 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			tmpd4 = false;
			tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			if (nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f)
			{
				mintime4 = 0.25f;
				z = 0.2f;
				y = 0.1f;
				qingshouji();
				life -= 6f;
			}
			else
			{
				mintime4 = 0.1f;
				z = 1f;
				y = 0.22f;
				qingshouji();
				life -= 10f;
			}
		}
	}

	/// <summary>
	/// Spawns an effect prefab at the region's rotation plus the given Euler offsets, raised by
	/// posy minus 1. Blood prefabs are recognised by name: with zhuangtai.red off, all five names
	/// are skipped; with shezhi below 3, three are skipped, leaving xuejiboss and shujingxue.
	/// Example: posy 1.5 spawns 0.5 above the origin, and offsets of 86, 135 and 55 are added to
	/// the Euler angles.
	/// </summary>
	private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
	{
		if (!zhuangtai.red)
		{
			if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
			{
				return;
			}
		}
		if (zhuangtai.shezhi < 3)
		{
			if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss")
			{
				return;
			}
		}
		Vector3 jiaodu = transform.rotation.eulerAngles;
		jiaodu += new Vector3(x, y, z);
		calmeno.eulerAngles = jiaodu;
		Object.Instantiate<GameObject>(texiao, transform.position + new Vector3(0f, posy - 1f, 0f), calmeno);
	}

	/// <summary>
	/// hit0 is the idle value. die is entered only at the end of hit4. The hitqing values are light
	/// reactions, requested by qingshouji's rotation or directly by trigger branches.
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
}
