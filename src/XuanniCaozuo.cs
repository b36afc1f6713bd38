/*
 * Drives a boss in Unity each frame by writing state enums on its own XuanniAnimation,
 * XuanniAttack and XuanniHit components. Each Update first pulls the camera in, kills minions
 * during a long ultimate and activates minions as health drops. It then handles a one-shot
 * ultimate and the stun that follows it. After that it tries, in order, an escape while being hit,
 * holding still during an attack or while the hero uses an ultimate, and otherwise a timed attack
 * or a wander pose based on distance to the hero. Difficulty comes from the static zhuangtai.hard.
 */
using UnityEngine;

public class XuanniCaozuo : MonoBehaviour
{
	public GameObject zhuxiangji;

	/// <summary>
	/// The hero being fought. Its GameObject name (fj, lh, qy, welnetro or other) selects which
	/// hero component types are queried.
	/// </summary>
	public Transform target;

	public bool julijin;

	/// <summary>
	/// Seconds since the last wander pose was rolled. It is set to 4 when far away, which exceeds
	/// the largest roll threshold of 3.4, so a new pose is drawn on the next wander frame.
	/// </summary>
	private float paihuaitime = 3f;

	/// <summary>
	/// Reference life for the minion thresholds at 80, 60 and 40 percent of it, compared against
	/// the static XuanniHit.life.
	/// </summary>
	public float oldlife;

	private int nanducc;

	/// <summary>
	/// Last rolled wander value, from 1.6 to 3.0; its band picks the move state. Starting at 0, it
	/// selects runyou until the first roll.
	/// </summary>
	private float paihuaizitai;

	/// <summary>
	/// Base delay for timed attacks, which are rolled once attack1time passes cc + 2. Start adds 2
	/// on hard 1 and 1 on hard 2, so cc 0 gives 4, 3 and 2 seconds on hard 1, 2 and 3.
	/// </summary>
	public float cc;

	/// <summary>
	/// Attack timer. It grows while in range, shrinks slowly while hit, and resets when an attack
	/// is rolled or guai.guaiattack is set.
	/// </summary>
	private float attack1time;

	/// <summary>
	/// Time spent in the hit state, counted toward an escape move; reset only when one is chosen.
	/// </summary>
	private float duoshantime;

	/// <summary>
	/// Stays 0 until the health-triggered ultimate fires, then stays 1, so that ultimate fires at
	/// most once.
	/// </summary>
	private int juezhaopd;

	/// <summary>
	/// Counted only in frames after the ultimate where dazhaopd is false. It is never reset, so the
	/// 2-to-5-second stun window happens once.
	/// </summary>
	private float yunxuantime;

	/// <summary>
	/// Minions activated as health falls and killed when the boss's ultimate runs past 7 seconds;
	/// each may be null.
	/// </summary>
	public GameObject xiaoguai1;

	public GameObject xiaoguai2;

	public GameObject xiaoguai3;

	public GameObject xiaoguai4;

	public GameObject xiaoguai5;

	public GameObject xiaoguai6;

	/// <summary>
	/// Adjusts cc once before the first Update. On hard 3 and other values, cc keeps its inspector
	/// value.
	/// </summary>
	private void Start()
	{
		if (zhuangtai.hard == 1)
		{
			cc += 2f;
		}
		else if (zhuangtai.hard == 2)
		{
			cc += 1f;
		}
		if (zhuangtai.hard == 2)
		{
			nanducc = 5;
		}
		else if (zhuangtai.hard == 3)
		{
			nanducc = 10;
		}
	}

	private void Update()
	{
		// Eases julicc toward 10. At 60 fps, t is about 0.008, so it closes under 1 percent of the
		// gap per frame.
		zhuxiangji.GetComponent<xiangjipz>().julicc = Mathf.Lerp(zhuxiangji.GetComponent<xiangjipz>().julicc, 10f, Time.deltaTime * 0.5f);
		Camera.main.farClipPlane = 200f;
		// Every present minion still above 0 life gets life 0 while dazhaotime exceeds 7.
		if (base.gameObject.GetComponent<XuanniEffect>().dazhaotime > 7f)
		{
			if (xiaoguai1 != null && xiaoguai1.GetComponent<NiaorenHit>().life > 0f)
			{
				xiaoguai1.GetComponent<NiaorenHit>().life = 0f;
			}
			if (xiaoguai2 != null && xiaoguai2.GetComponent<NiaorenHit>().life > 0f)
			{
				xiaoguai2.GetComponent<NiaorenHit>().life = 0f;
			}
			if (xiaoguai3 != null && xiaoguai3.GetComponent<NiaorenHit>().life > 0f)
			{
				xiaoguai3.GetComponent<NiaorenHit>().life = 0f;
			}
			if (xiaoguai4 != null && xiaoguai4.GetComponent<NiaorenHit>().life > 0f)
			{
				xiaoguai4.GetComponent<NiaorenHit>().life = 0f;
			}
			if (xiaoguai5 != null && xiaoguai5.GetComponent<NiaorenHit>().life > 0f)
			{
				xiaoguai5.GetComponent<NiaorenHit>().life = 0f;
			}
			if (xiaoguai6 != null && xiaoguai6.GetComponent<NiaorenHit>().life > 0f)
			{
				xiaoguai6.GetComponent<NiaorenHit>().life = 0f;
			}
		}
		// Only the band for the current health is activated. With oldlife 1000 and life 550, life
		// is under 600 but not 400, so minions 2 and 3 activate. A drop straight from above 800 to
		// under 400 activates only 4 to 6.
		if (XuanniHit.life < oldlife * 0.4f)
		{
			if (xiaoguai4 != null && !xiaoguai4.activeSelf)
			{
				xiaoguai4.SetActive(true);
			}
			if (xiaoguai5 != null && !xiaoguai5.activeSelf)
			{
				xiaoguai5.SetActive(true);
			}
			if (xiaoguai6 != null && !xiaoguai6.activeSelf)
			{
				xiaoguai6.SetActive(true);
			}
		}
		else if (XuanniHit.life < oldlife * 0.6f)
		{
			if (xiaoguai2 != null && !xiaoguai2.activeSelf)
			{
				xiaoguai2.SetActive(true);
			}
			if (xiaoguai3 != null && !xiaoguai3.activeSelf)
			{
				xiaoguai3.SetActive(true);
			}
		}
		else if (XuanniHit.life < oldlife * 0.8f && xiaoguai1 != null && !xiaoguai1.activeSelf)
		{
			xiaoguai1.SetActive(true);
		}
		// After the ultimate has fired, this forces the stun hit state from 2 to 5 counted
		// seconds, and the hit block below waits it out by returning.
		if (juezhaopd == 1 && !base.gameObject.GetComponent<XuanniEffect>().dazhaopd)
		{
			yunxuantime += Time.deltaTime;
			if (yunxuantime > 2f && yunxuantime < 5f)
			{
				base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.hit;
				base.gameObject.GetComponent<XuanniHit>().state = XuanniHit.Hero_Hit.yunxuan;
			}
		}
		// While the ultimate runs, nothing below executes, so no movement, attack or counter is
		// chosen.
		if (base.gameObject.GetComponent<XuanniEffect>().dazhaopd)
		{
			return;
		}
		// Fires the ultimate when life drops under 400 outside scene sence_xuegong_4. The rest of
		// this frame still runs, and the next frame stops at the dazhaopd return.
		if (XuanniHit.life < 400f && juezhaopd == 0 && Application.loadedLevelName != "sence_xuegong_4")
		{
			juezhaopd = 1;
			base.gameObject.GetComponent<XuanniEffect>().dazhaopd = true;
		}
		if (base.gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.hit)
		{
			if (base.gameObject.GetComponent<XuanniHit>().state == XuanniHit.Hero_Hit.yunxuan)
			{
				return;
			}
			// Escape timing while hit and not lianxichang: hard 3 waits 2 seconds (5 − 3), and
			// hard 1 waits 4.
			if (!base.gameObject.GetComponent<XuanniHit>().lianxichang)
			{
				duoshantime += Time.deltaTime;
				if (duoshantime > 5 - zhuangtai.hard)
				{
					if (Vector3.Distance(target.transform.position, base.gameObject.transform.position) < 8f)
					{
						// The chance of xiren1 is hard − 1 in 10, so 0 on hard 1 and 2 in 10 on
						// hard 3. The hero checks below can overwrite it with houkongfan.
						if (Random.Range(0, 10) < zhuangtai.hard - 1)
						{
							base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.attack;
							base.gameObject.GetComponent<XuanniAttack>().state = XuanniAttack.Hero_Attack.xiren1;
							duoshantime = 0f;
						}
						// For fj, lh, welnetro and qy, houkongfan is chosen unless the hero is in
						// dazhao1_1. Otherwise only the roll above acts, and since duoshantime
						// keeps its value, the check repeats next frame.
						if (target.name == "fj")
						{
							if (target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dazhao1_1)
							{
								base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.attack;
								base.gameObject.GetComponent<XuanniAttack>().state = XuanniAttack.Hero_Attack.houkongfan;
								duoshantime = 0f;
							}
						}
						else if (target.name == "lh")
						{
							if (target.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.dazhao1_1)
							{
								base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.attack;
								base.gameObject.GetComponent<XuanniAttack>().state = XuanniAttack.Hero_Attack.houkongfan;
								duoshantime = 0f;
							}
						}
						else if (target.name == "welnetro")
						{
							if (target.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.dazhao1_1)
							{
								base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.attack;
								base.gameObject.GetComponent<XuanniAttack>().state = XuanniAttack.Hero_Attack.houkongfan;
								duoshantime = 0f;
							}
						}
						else if (target.name == "qy" && target.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.dazhao1_1)
						{
							base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.attack;
							base.gameObject.GetComponent<XuanniAttack>().state = XuanniAttack.Hero_Attack.houkongfan;
							duoshantime = 0f;
						}
					}
					else
					{
						// Beyond 8 units the boss always answers with qiankongfan.
						base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.attack;
						base.gameObject.GetComponent<XuanniAttack>().state = XuanniAttack.Hero_Attack.qiankongfan;
						duoshantime = 0f;
					}
				}
			}
			// Shrinks the attack timer while hit, pushing back the next timed attack.
			attack1time -= Time.deltaTime * 0.1f;
		}
		// When the hero has been idle for more than 2 seconds, the boss becomes its target. Any
		// target that is not fj, qy or welnetro is treated as having caozuo_nan2.
		if (base.gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack)
		{
			if (target.name == "fj")
			{
				if (target.GetComponent<caozuo_nan1>().target_idletime > 2f)
				{
					target.GetComponent<PersonAnimation_nan1>().target_guai = base.gameObject.transform;
				}
			}
			else if (target.name != "qy" && target.name != "welnetro" && target.GetComponent<caozuo_nan2>().target_idletime > 2f)
			{
				target.GetComponent<PersonAnimation_nan2>().target_guai = base.gameObject.transform;
			}
			// Only the fangyu attack state falls through to the movement code; any other attack is
			// left to run.
			if (base.gameObject.GetComponent<XuanniAttack>().state != XuanniAttack.Hero_Attack.fangyu)
			{
				return;
			}
		}
		// Holds the boss's current state while the hero performs an ultimate. The fallback branch
		// covers lh and any unlisted name, checking six dazhao1 states.
		if (target.name == "fj")
		{
			if (target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
			{
				return;
			}
		}
		else if (target.name == "qy")
		{
			if (target.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dazhao1_1)
			{
				return;
			}
		}
		else if (target.name == "welnetro")
		{
			if (target.GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.dazhao1_1)
			{
				return;
			}
		}
		else
		{
			if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_0)
			{
				return;
			}
			if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
			{
				return;
			}
			if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
			{
				return;
			}
			if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
			{
				return;
			}
			if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
			{
				return;
			}
			if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_5)
			{
				return;
			}
		}
		float num = Vector3.Distance(target.position, base.gameObject.transform.position);
		// Beyond 32 units the boss closes in with runqiankuai.
		if (num > 32f)
		{
			paihuaitime = 4f;
			base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.runqiankuai;
		}
		else
		{
			attack1time += Time.deltaTime;
			if (attack1time > cc + 2f)
			{
				attack1time = 0f;
				// The roll is split into bands: under 200 gives attack1 only beyond 7 units, under
				// 400 attack2, under 600 attack3, under 900 attack4 unless
				// xishou_xuanni.xuannixishoupd is set, and the rest xiren1. So 150 at 5 units
				// gives attack2, and 700 with xuannixishoupd set gives xiren1. Every roll returns.
				int num2 = Random.Range(0, 1000);
				if (num2 < 200 && num > 7f)
				{
					base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XuanniAttack>().state = XuanniAttack.Hero_Attack.attack1;
					return;
				}
				if (num2 < 400)
				{
					base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XuanniAttack>().state = XuanniAttack.Hero_Attack.attack2;
					return;
				}
				if (num2 < 600)
				{
					base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XuanniAttack>().state = XuanniAttack.Hero_Attack.attack3;
					return;
				}
				if (num2 < 900 && !xishou_xuanni.xuannixishoupd)
				{
					base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XuanniAttack>().state = XuanniAttack.Hero_Attack.attack4;
					return;
				}
				if (num2 < 1000)
				{
					base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XuanniAttack>().state = XuanniAttack.Hero_Attack.xiren1;
					return;
				}
			}
			// A hit state set earlier this frame is not replaced by movement.
			if (base.gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.hit)
			{
				return;
			}
			if (num > 4f)
			{
				paihuaitime += Time.deltaTime;
				// The threshold is rerolled every frame between 2.5 and 3.4 seconds. When it is
				// crossed, a new pose value from 1.6 to 3.0 in steps of 0.1 is drawn.
				if (paihuaitime > Random.Range(25, 35) * 0.1f)
				{
					paihuaitime = 0f;
					paihuaizitai = Random.Range(16, 31) * 0.1f;
				}
				// Pose bands run from runyou at the low end through runzuo, runhou and runqian to
				// idle at the top; 2.5, for example, gives runqian.
				if (paihuaizitai < 1.9f)
				{
					base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.runyou;
				}
				else if (paihuaizitai < 2.2f)
				{
					base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.runzuo;
				}
				else if (paihuaizitai < 2.4f)
				{
					base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.runhou;
				}
				else if (paihuaizitai < 2.9f)
				{
					base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.runqian;
				}
				else
				{
					base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
				}
			}
			else if (num < 2.4f)
			{
				// Under 2.4 units the boss backs away.
				base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.runhou;
			}
			else
			{
				// Between 2.4 and 4 units, the timer gets a second increment per frame, doubling
				// the attack rate, unless guai.guaiattack holds it at 0.
				if (!guai.guaiattack)
				{
					attack1time += Time.deltaTime;
				}
				else
				{
					attack1time = 0f;
				}
				base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
			}
		}
		// Counters run only above hard 2, with a 3-in-10 chance per frame. Trigger ranges differ
		// by hero: 5 for fj, 27 for qy, 32 for welnetro and 4 for the rest.
		if (target != null && zhuangtai.hard > 2)
		{
			if (target.name == "fj")
			{
				// For fj, a counter is skipped while the hero is in fangyu2 or any miss state, or
				// while the boss is in fangyushouji. The roll comes last, so it is drawn only when
				// everything else passes.
				if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && base.gameObject.GetComponent<XuanniAnimation>().state != XuanniAnimation.Hero_State.attack && base.gameObject.GetComponent<XuanniHit>().state != XuanniHit.Hero_Hit.fangyushouji && Vector3.Distance(base.gameObject.transform.position, target.position) < 5f && Random.Range(0, 10) < 3)
				{
					base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XuanniAttack>().state = XuanniAttack.Hero_Attack.houkongfan;
				}
			}
			else if (target.name == "qy")
			{
				// For qy, only the hero's miss state blocks a counter.
				if (target.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack && target.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.miss && base.gameObject.GetComponent<XuanniAnimation>().state != XuanniAnimation.Hero_State.attack && Vector3.Distance(base.gameObject.transform.position, target.position) < 27f && Random.Range(0, 10) < 3)
				{
					base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XuanniAttack>().state = XuanniAttack.Hero_Attack.houkongfan;
				}
			}
			else if (target.name == "welnetro")
			{
				// For welnetro, the hero's fangyu1 and fangyu2 also block a counter.
				if (target.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack && target.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.miss && target.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.fangyu2 && base.gameObject.GetComponent<XuanniAnimation>().state != XuanniAnimation.Hero_State.attack && Vector3.Distance(base.gameObject.transform.position, target.position) < 32f && Random.Range(0, 10) < 3)
				{
					base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XuanniAttack>().state = XuanniAttack.Hero_Attack.houkongfan;
				}
			}
			else if (target.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack && target.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.miss && target.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu1 && base.gameObject.GetComponent<XuanniAnimation>().state != XuanniAnimation.Hero_State.attack && Vector3.Distance(base.gameObject.transform.position, target.position) < 4f && Random.Range(0, 10) < 3)
			{
				base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.attack;
				base.gameObject.GetComponent<XuanniAttack>().state = XuanniAttack.Hero_Attack.houkongfan;
			}
		}
	}
}
