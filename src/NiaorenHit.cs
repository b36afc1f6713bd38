/*
 * Tracks one enemy's health, hit reactions and knockback through Unity callbacks. OnTriggerEnter
 * matches the name of each colliding object against the weapons and projectiles of the characters
 * held in nan1, nan2, nv1 and nv2. For each match it subtracts damage from life, writes shared
 * combo, rage and camera values into static classes, and calls a Houzihit* method that selects a
 * Hero_Hit reaction. FixedUpdate runs AttackUpdate, which plays the chosen clip and feeds movez
 * and movey into NiaorenAnimation until the clip ends. FixedUpdate also advances five cooldown
 * timers that gate later contacts, and holds the enemy in place during several of nv2's grab
 * attacks. When life reaches zero, the enemy spawns a death effect, triggers jingyuan and destroys
 * itself.
 */
using System;
using UnityEngine;

public class NiaorenHit : MonoBehaviour
{
	/// <summary>
	/// Sets starting life from zhuangtai.hard: 1 gives 300, 2 gives 450 and 3 gives 500. Any other
	/// value keeps the field default of 100. The state starts at hit0, which AttackUpdate treats as
	/// no reaction.
	/// </summary>
	private void Start()
	{
		this.state = NiaorenHit.Hero_Hit.hit0;
		// GameObject.Find returns null when no object named gongjimubiao exists, and reading
		// .transform on that result then throws, so the scene must contain that object before this
		// component starts.
		target_ren = GameObject.Find("gongjimubiao").transform;
		if (zhuangtai.hard == 1)
		{
			life = 300f;
		}
		else if (zhuangtai.hard == 2)
		{
			life = 450f;
		}
		else if (zhuangtai.hard == 3)
		{
			life = 500f;
		}
		// texiao3 is loaded from Resources only when the inspector left it empty. It is the effect
		// spawned on nan1's zhongjie1 hits. If the path does not resolve, the as-cast leaves the
		// field null instead of throwing.
		if (texiao3 == null)
		{
			texiao3 = (Resources.Load("texiao/fj_zhongjie_baodian") as GameObject);
		}
	}

	/// <summary>
	/// Enables this enemy's xuetiao_niaoren component only while the character the camera follows
	/// has this enemy as its target_guai. The camera's MouseLookcc.person is compared against nv2,
	/// nan2, nan1 and nv1 in that order. If it is none of them, the component keeps whatever
	/// enabled state it already had. Enemies without the component skip the whole check.
	/// </summary>
	private void Update()
	{
		if (base.gameObject.GetComponent<xuetiao_niaoren>())
		{
			if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv2)
			{
				if (base.gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
				{
					base.gameObject.GetComponent<xuetiao_niaoren>().enabled = true;
				}
				else
				{
					base.gameObject.GetComponent<xuetiao_niaoren>().enabled = false;
				}
			}
			else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan2)
			{
				if (base.gameObject.transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
				{
					base.gameObject.GetComponent<xuetiao_niaoren>().enabled = true;
				}
				else
				{
					base.gameObject.GetComponent<xuetiao_niaoren>().enabled = false;
				}
			}
			else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan1)
			{
				if (base.gameObject.transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
				{
					base.gameObject.GetComponent<xuetiao_niaoren>().enabled = true;
				}
				else
				{
					base.gameObject.GetComponent<xuetiao_niaoren>().enabled = false;
				}
			}
			else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv1)
			{
				if (base.gameObject.transform == nv1.GetComponent<PersonAnimation_nv1>().target_guai)
				{
					base.gameObject.GetComponent<xuetiao_niaoren>().enabled = true;
				}
				else
				{
					base.gameObject.GetComponent<xuetiao_niaoren>().enabled = false;
				}
			}
		}
	}

	/// <summary>
	/// AttackUpdate runs before the grab block further down. A grab branch that rewrites beiji01's
	/// time or speed therefore acts on the clip AttackUpdate just played, and the grab's later
	/// write wins for that step.
	/// </summary>
	private void FixedUpdate()
	{
		this.AttackUpdate();
		// Each block below is one cooldown. tm counts up by Time.deltaTime, which is the fixed
		// step inside FixedUpdate, until it exceeds mintime; tmpd then opens the gate. Example: a
		// hit sets tm to 0 and mintime to 0.3. With a 0.02 step, tm reaches 0.32 after 16 steps,
		// and the next contact from that group is accepted. Once the gate is open, tm stops
		// counting and stays just above mintime until a hit resets it.
		if (this.tm > this.mintime)
		{
			this.tmpd = true;
		}
		else
		{
			this.tm += Time.deltaTime;
		}
		// tm2 and tmpd2 gate only nan2's wuqi_nan2 contacts. They are independent of nan1's gate,
		// so blows from different characters never block each other.
		if (this.tm2 > this.mintime2)
		{
			this.tmpd2 = true;
		}
		else
		{
			this.tm2 += Time.deltaTime;
		}
		// tm3 and tmpd3 gate every nv1 projectile and qishou1cc. huoshao also closes this gate,
		// for 0.05 s.
		if (this.tm3 > this.mintime3)
		{
			this.tmpd3 = true;
		}
		else
		{
			this.tm3 += Time.deltaTime;
		}
		// tm4 and tmpd4 gate nv2's arrows, rope, big attacks and kicks. The grab strikes below
		// raise mintime4 without resetting tm4.
		if (this.tm4 > this.mintime4)
		{
			this.tmpd4 = true;
		}
		else
		{
			this.tm4 += Time.deltaTime;
		}
		// jian_dingshen has its own gate, so its repeated ticks do not use up nv2's main arrow
		// cooldown, and the reverse also holds.
		if (this.tm_nv2dingshen > this.mintime_nv2dingshen)
		{
			this.tmpd_nv2dingshen = true;
		}
		else
		{
			this.tm_nv2dingshen += Time.deltaTime;
		}
		// Runs only while NiaorenCaozuo's target is nv2 and nv2's target_guai is this enemy. Every
		// matched phase ends in a return, so at most one grab phase applies per step.
		if (base.gameObject.GetComponent<NiaorenCaozuo>().target == nv2 && nv2.GetComponent<PersonAnimation_nv2>().target_guai == base.gameObject.transform)
		{
			// Once nv2's laguai clip is past 0.02 s, the enemy enters hit1 on the ground or hit6
			// in the air with z and y zeroed. beiji01 is then rewound to 0.02 and slowed to 0.1.
			// Houzihit1 first writes 0.15, but the later write wins. Because this repeats every
			// step for as long as nv2 stays in shengzi_genjin, the clip is held near its start.
			if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.shengzi_genjin && nv2.gameObject.GetComponent<Animation>()["laguai"].time > 0.02f)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.z = 0f;
					this.y = 0f;
					this.Houzihit1();
					base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
					base.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
					return;
				}
				this.z = 0f;
				this.y = 0f;
				this.Houzihit6();
				base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
				base.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
				return;
			}
			else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1)
			{
				if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)
				{
					// Lerp with t = deltaTime * 10 closes a fixed fraction of the remaining gap
					// each step. At a 0.02 step t is 0.2, so a 5-unit gap shrinks to 4, then 3.2,
					// and so on. This moves nv2's transform, not the enemy's.
					nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10f);
					return;
				}
				if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.6f)
				{
					// beiji01 stays frozen at 0.02 s, which is inside hit1's 0 to 0.3 s push
					// window. hit1 therefore still applies movez = -deltaTime * z * 3.6 each step.
					// With z at 1, that is about -0.072 per step at a 0.02 step.
					this.y = 0f;
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						this.z = 1f;
						this.Houzihit1();
						base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
						base.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
						return;
					}
					this.z = 1f;
					this.Houzihit6();
					base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
					base.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
					return;
				}
				else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.8f)
				{
					// chufa makes the strike land once per pass through the 0.6 to 0.8 s window,
					// even though FixedUpdate runs many times inside it. The same latch is shared
					// with the dmshangtiao2 branch, which clears it once its own clip passes 0.4
					// s.
					if (!this.chufa)
					{
						this.chufa = true;
						// mintime4 is the threshold of nv2's projectile gate. Changing it here
						// alters the countdown tm4 is already in, without resetting tm4.
						this.mintime4 = 0.3f;
						// y of 2.3 and z of -3.5 feed hit6. A negative z flips the sign of movez,
						// so hit6 computes -0.02 * -3.5 * 2.4 = +0.168 per step during its first
						// 0.1 s.
						this.y = 2.3f;
						this.z = -3.5f;
						// Damage is 20, plus a bonus by zhuangtai.pingjia (3: 2.5, 4: 5, 5: 10, 6:
						// 17.5, 7: 25, any other value: 0), plus half of gongjiadd_nv2, plus the
						// full buff_gongjiadd while either nv2 buff timer is positive. Example:
						// pingjia 5, gongjiadd_nv2 10 and no buff give 20 + 10 + 5 = 35.
						this.life -= 20f;
						if (zhuangtai.pingjia == 3)
						{
							this.life -= 2.5f;
						}
						else if (zhuangtai.pingjia == 4)
						{
							this.life -= 5f;
						}
						else if (zhuangtai.pingjia == 5)
						{
							this.life -= 10f;
						}
						else if (zhuangtai.pingjia == 6)
						{
							this.life -= 17.5f;
						}
						else if (zhuangtai.pingjia == 7)
						{
							this.life -= 25f;
						}
						this.life -= zhuangtai.gongjiadd_nv2 * 0.5f;
						if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
						{
							this.life -= zhuangtai.buff_gongjiadd;
						}
						zhuangtai.nuqi_nv2 += 5f;
						this.Houzihit6();
						this.dajitexiao(this.texiao2, 0f, 0f, 88f, 2.5f);
						// MouseLookcc.layuan and layuanfx are static camera values that many hits
						// in this class write. layuanfx takes signed magnitudes such as 2, -1.5 or
						// values derived from clip times.
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = 2f;
						// lianji is a static counter raised once per credited hit, and lianjidjs
						// is set to 1 at the same time. Nearly every hit branch below repeats this
						// pair.
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 6f);
						// addpingjia_nv2 receives a weight and a key string. Both vary per attack
						// across this class, for example 2 with xiapi_nv2 here.
						this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "xiapi_nv2");
						// Passing the enemy's own CharacterController reuses the death block at
						// the end of OnTriggerEnter; this works because a CharacterController is a
						// Collider. The call is made only once life is at or below zero. The
						// chuchang early return in OnTriggerEnter still applies.
						if (this.life <= 0f) { this.OnTriggerEnter(base.GetComponent<CharacterController>()); }
						return;
					}
				}
				else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
				{
					// Clearing the latch after the clip passes 0.8 s rearms the strike for the
					// next use of this attack.
					this.chufa = false;
					return;
				}
			}
			else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
			{
				// Same pattern as the branch above, but on nv2's dimianshangti clip with shorter
				// windows. Below 0.2 s, nv2 is pulled in and the enemy is frozen. From 0.2 to 0.4
				// s, one launching strike lands. Past 0.4 s, the latch resets.
				if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.2f)
				{
					nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10f);
					this.y = 0f;
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						this.z = 1f;
						this.Houzihit1();
						base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
						base.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
						return;
					}
					this.z = 1f;
					this.Houzihit6();
					base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
					base.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
					return;
				}
				else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.4f)
				{
					if (!this.chufa)
					{
						this.chufa = true;
						this.mintime4 = 0.3f;
						this.y = 0.6f;
						this.z = 1.5f;
						this.life -= 20f;
						if (zhuangtai.pingjia == 3)
						{
							this.life -= 2.5f;
						}
						else if (zhuangtai.pingjia == 4)
						{
							this.life -= 5f;
						}
						else if (zhuangtai.pingjia == 5)
						{
							this.life -= 10f;
						}
						else if (zhuangtai.pingjia == 6)
						{
							this.life -= 17.5f;
						}
						else if (zhuangtai.pingjia == 7)
						{
							this.life -= 25f;
						}
						this.life -= zhuangtai.gongjiadd_nv2 * 0.5f;
						if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
						{
							this.life -= zhuangtai.buff_gongjiadd;
						}
						zhuangtai.nuqi_nv2 += 5f;
						// This strike launches with hitfukong instead of hit6. With y at 0.6, the
						// first band of hitfukong's ladder rises 18.5 * 0.6 * 0.02, about 0.22 per
						// step at a 0.02 step.
						this.Houzihitfukong();
						this.dajitexiao(this.texiao2, 0f, 0f, 88f, 2.5f);
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = 2f;
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
						this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "shangtiao_nv2");
						if (this.life <= 0f) { this.OnTriggerEnter(base.GetComponent<CharacterController>()); }
						return;
					}
				}
				else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.4f)
				{
					this.chufa = false;
					return;
				}
			}
			else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhongjie && nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.9f)
			{
				nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10f);
			}
		}
	}

	/// <summary>
	/// Drives the current reaction only while NiaorenAnimation.state is hit. Once that state
	/// becomes anything else, for example runhou after a launch, the dispatch stops even though
	/// this.state keeps its old value. hit0 does nothing.
	/// </summary>
	private void AttackUpdate()
	{
		if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.hit)
		{
			switch (this.state)
			{
			case NiaorenHit.Hero_Hit.hit0:
				break;
			case NiaorenHit.Hero_Hit.hit1:
				this.hit1();
				break;
			case NiaorenHit.Hero_Hit.hit2:
				this.hit2();
				break;
			case NiaorenHit.Hero_Hit.hit3:
				this.hit3();
				break;
			case NiaorenHit.Hero_Hit.hit10:
				this.hit10();
				break;
			case NiaorenHit.Hero_Hit.hitfukong:
				this.hitfukong();
				break;
			case NiaorenHit.Hero_Hit.hit6:
				this.hit6();
				break;
			case NiaorenHit.Hero_Hit.hit7:
				this.hit7();
				break;
			case NiaorenHit.Hero_Hit.hitxiapi:
				this.hitxiapi();
				break;
			case NiaorenHit.Hero_Hit.hitdazhao:
				this.hitdazhao();
				break;
			}
		}
		// Enables CursorHit when this enemy is nv2's target_guai and disables it when nv2 targets
		// another object. When nv2 has no target, the flag is left as it was.
		if (nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
		{
			if (nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai == base.gameObject.transform)
			{
				base.gameObject.GetComponent<CursorHit>().enabled = true;
				return;
			}
			base.gameObject.GetComponent<CursorHit>().enabled = false;
		}
	}

	/// <summary>
	/// Plays beiji01 at normal speed and turns the enemy with NiaorenAnimation.zhuan during the
	/// first 0.2 s. While the clip is between 0 and 0.3 s, it pushes with movez = -deltaTime * z *
	/// 3.6. Houzihit1 starts the clip at 0.15 s, so only 7 or 8 steps of the window remain.
	/// Example: z 1.5 at a 0.02 step gives -0.108 per step, roughly -0.8 in total.
	/// </summary>
	private void hit1()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji01");
		base.gameObject.GetComponent<Animation>()["beiji01"].speed = 1f;
		if (base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
		{
			base.GetComponent<NiaorenAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["beiji01"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.3f)
		{
			base.GetComponent<NiaorenAnimation>().movez = -Time.deltaTime * this.z * 1.2f * 3f;
		}
		else
		{
			base.GetComponent<NiaorenAnimation>().movez = 0f;
		}
		// The exit compares against the length minus 0.1 minus fps.ccyanchi, so the reaction
		// returns to idle slightly before the clip finishes. A larger ccyanchi ends it earlier.
		// Example: a 1.0 s clip with ccyanchi 0.05 exits once time exceeds 0.85.
		if (base.gameObject.GetComponent<Animation>()["beiji01"].time > base.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
		{
			this.state = NiaorenHit.Hero_Hit.hit0;
			base.gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Reaction selected by Houzihitdazhao. beiji01 plays at dazhaosudu, vertical motion is
	/// cleared, and the enemy creeps back at a fixed -deltaTime * 0.1 that ignores z.
	/// </summary>
	private void hitdazhao()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji01");
		base.gameObject.GetComponent<Animation>()["beiji01"].speed = this.dazhaosudu;
		if (base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
		{
			base.GetComponent<NiaorenAnimation>().zhuan();
		}
		base.GetComponent<NiaorenAnimation>().movey = 0f;
		base.GetComponent<NiaorenAnimation>().movez = -Time.deltaTime * 0.1f;
		if (base.gameObject.GetComponent<Animation>()["beiji01"].time > base.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
		{
			this.state = NiaorenHit.Hero_Hit.hit0;
			base.gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Same shape as hit1, on beiji02. Houzihit2 also starts this clip at 0.15 s, leaving a similar
	/// short push window.
	/// </summary>
	private void hit2()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji02");
		base.gameObject.GetComponent<Animation>()["beiji02"].speed = 1f;
		if (base.gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
		{
			base.GetComponent<NiaorenAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["beiji02"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji02"].time < 0.3f)
		{
			base.GetComponent<NiaorenAnimation>().movez = -Time.deltaTime * this.z * 1.2f * 3f;
		}
		else
		{
			base.GetComponent<NiaorenAnimation>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["beiji02"].time > base.gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
		{
			this.state = NiaorenHit.Hero_Hit.hit0;
			base.gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Like hit1 but on beiji03, with a 0.35 s push window and a factor of 3 instead of 3.6.
	/// Houzihit3 rewinds the clip only on a repeat hit3, so entering from another reaction keeps
	/// beiji03's current time.
	/// </summary>
	private void hit3()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji03");
		base.gameObject.GetComponent<Animation>()["beiji03"].speed = 1f;
		if (base.gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
		{
			base.GetComponent<NiaorenAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["beiji03"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji03"].time < 0.35f)
		{
			base.GetComponent<NiaorenAnimation>().movez = -Time.deltaTime * this.z * 1f * 3f;
		}
		else
		{
			base.GetComponent<NiaorenAnimation>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["beiji03"].time > base.gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
		{
			this.state = NiaorenHit.Hero_Hit.hit0;
			base.gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Heavy knockback. beiji10 runs at speed 1 for its first 0.2 s, then at
	/// NiaorenAnimation.suijiqishen, while movez = -deltaTime * z * 3 is applied for 0.55 s of clip
	/// time. Example: z 8 at a 0.02 step gives -0.48 per step, about -13 over the 27 steps of the
	/// window if the clip stays at speed 1.
	/// </summary>
	private void hit10()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji10");
		if (base.gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
		{
			base.GetComponent<NiaorenAnimation>().zhuan();
			base.gameObject.GetComponent<Animation>()["beiji10"].speed = 1f;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["beiji10"].speed = base.gameObject.GetComponent<NiaorenAnimation>().suijiqishen;
		}
		if (base.gameObject.GetComponent<Animation>()["beiji10"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
		{
			base.GetComponent<NiaorenAnimation>().movez = -Time.deltaTime * this.z * 3f;
		}
		else
		{
			base.GetComponent<NiaorenAnimation>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["beiji10"].time > base.gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi)
		{
			this.state = NiaorenHit.Hero_Hit.hit0;
			base.gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Launch arc on beiji_tiao. Each time band sets the vertical step to a multiple of y and slows
	/// playback as the arc flattens. The multipliers are 18.5, 13.5, 10.5, 5.5, 2, 0, -1 and then
	/// -3; the speeds are 1, 1, 0.8, 0.5, 0.4, 0.3, 0.2 and 0.2. Every band applies a horizontal
	/// push of -deltaTime * 1.5 * z.
	/// </summary>
	private void hitfukong()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji_tiao");
		if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
		{
			base.GetComponent<NiaorenAnimation>().zhuan();
		}
		base.GetComponent<NiaorenAnimation>().movey = -Time.deltaTime * 5f;
		// Band edges are exclusive. A time of exactly 0.05, 0.1 and so on matches no band and
		// takes the final else, which falls at -3 * y.
		if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
		{
			// Example: with y 1 and z 1 at a 0.02 step, this first band rises 0.37 and moves -0.03
			// per step.
			base.GetComponent<NiaorenAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
			base.GetComponent<NiaorenAnimation>().movey = Time.deltaTime * 18.5f * this.y;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
		{
			base.GetComponent<NiaorenAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
			base.GetComponent<NiaorenAnimation>().movey = Time.deltaTime * 13.5f * this.y;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
		{
			base.GetComponent<NiaorenAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
			base.GetComponent<NiaorenAnimation>().movey = Time.deltaTime * 10.5f * this.y;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.8f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.18f)
		{
			base.GetComponent<NiaorenAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
			base.GetComponent<NiaorenAnimation>().movey = Time.deltaTime * 5.5f * this.y;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.5f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.18f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
		{
			base.GetComponent<NiaorenAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
			base.GetComponent<NiaorenAnimation>().movey = Time.deltaTime * 2f * this.y;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.4f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
		{
			base.GetComponent<NiaorenAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
			base.GetComponent<NiaorenAnimation>().movey = 0f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.3f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.28f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.35f)
		{
			base.GetComponent<NiaorenAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
			base.GetComponent<NiaorenAnimation>().movey = -Time.deltaTime * 1f * this.y;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.2f;
		}
		else
		{
			base.GetComponent<NiaorenAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
			base.GetComponent<NiaorenAnimation>().movey = -Time.deltaTime * 3f * this.y;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.2f;
		}
		// A launch ends by setting NiaorenAnimation to runhou instead of idle, and this.state
		// stays hitfukong. AttackUpdate stops driving the reaction because NiaorenAnimation.state
		// is no longer hit.
		if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > base.gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
		{
			base.GetComponent<NiaorenAnimation>().movez = 0f;
			base.GetComponent<NiaorenAnimation>().movey = 0f;
			base.gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.runhou;
		}
	}

	private void hit6()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji01");
		base.gameObject.GetComponent<Animation>()["beiji01"].speed = 1f;
		if (base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
		{
			base.GetComponent<NiaorenAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["beiji01"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.1f)
		{
			base.GetComponent<NiaorenAnimation>().movez = -Time.deltaTime * this.z * 0.8f * 3f;
		}
		else
		{
			base.GetComponent<NiaorenAnimation>().movey = 0f;
			base.GetComponent<NiaorenAnimation>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["beiji01"].time > base.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
		{
			this.state = NiaorenHit.Hero_Hit.hit0;
			base.gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.idle;
		}
	}

	private void hit7()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji02");
		base.gameObject.GetComponent<Animation>()["beiji02"].speed = 1f;
		if (base.gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
		{
			base.GetComponent<NiaorenAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["beiji02"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji02"].time < 0.1f)
		{
			base.GetComponent<NiaorenAnimation>().movez = -Time.deltaTime * this.z * 0.8f * 3f;
		}
		else
		{
			base.GetComponent<NiaorenAnimation>().movey = 0f;
			base.GetComponent<NiaorenAnimation>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["beiji02"].time > base.gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
		{
			this.state = NiaorenHit.Hero_Hit.hit0;
			base.gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Slam reaction. beiji03 is cross-faded in at a tenth of normal speed. While the enemy is
	/// airborne, it is driven down by deltaTime * 58 each step, which is 1.16 at a 0.02 step.
	/// </summary>
	private void hitxiapi()
	{
		base.gameObject.GetComponent<Animation>()["beiji03"].speed = 0.1f;
		base.gameObject.GetComponent<Animation>().CrossFade("beiji03", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
		{
			base.GetComponent<NiaorenAnimation>().zhuan();
		}
		// The first grounded step clears motion, shakes the camera, spawns impact effects and
		// switches to hit10 with y 0.5 and z 1. The next AttackUpdate therefore plays beiji10 and
		// knocks the enemy back.
		if (base.GetComponent<CharacterController>().isGrounded)
		{
			this.y = 0.5f;
			this.z = 1f;
			base.GetComponent<NiaorenAnimation>().movey = 0f;
			base.GetComponent<NiaorenAnimation>().movez = 0f;
			Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 7f);
			this.dajitexiao(this.texiao2, 0f, 0f, -5f, 1.5f);
			this.dajitexiao(this.xueji1, 86f, 135f, 55f, 3.5f);
			this.dajitexiao(this.xueji2, 178f, 135f, 55f, 3.5f);
			this.state = NiaorenHit.Hero_Hit.hit10;
			return;
		}
		base.GetComponent<NiaorenAnimation>().movey = -Time.deltaTime * 58f;
	}

	/// <summary>
	/// OnTriggerEnter, huoshao and the grab logic call these entry points. Each puts
	/// NiaorenAnimation into hit and selects a Hero_Hit value for AttackUpdate. Houzihit1 always
	/// restarts beiji01 at 0.15 s, so repeated light hits replay from the same point.
	/// </summary>
	public void Houzihit1()
	{
		base.gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.hit;
		base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.15f;
		this.state = NiaorenHit.Hero_Hit.hit1;
	}

	/// <summary>
	/// Like Houzihit1, but for beiji02. The unconditional 0.15 s restart also applies when the
	/// enemy is already in hit2.
	/// </summary>
	public void Houzihit2()
	{
		base.gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.hit;
		base.gameObject.GetComponent<Animation>()["beiji02"].time = 0.15f;
		this.state = NiaorenHit.Hero_Hit.hit2;
	}

	/// <summary>
	/// Rewinds beiji03 to 0 only when the enemy is already in hit3. Entering from another reaction
	/// continues from the clip's current time.
	/// </summary>
	public void Houzihit3()
	{
		base.gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.hit;
		if (this.state == NiaorenHit.Hero_Hit.hit3)
		{
			base.gameObject.GetComponent<Animation>()["beiji03"].time = 0f;
		}
		this.state = NiaorenHit.Hero_Hit.hit3;
	}

	/// <summary>
	/// A repeat hit10 rewinds beiji10 so the knockback window in hit10 applies again from the
	/// start.
	/// </summary>
	public void Houzihit10()
	{
		base.gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.hit;
		if (this.state == NiaorenHit.Hero_Hit.hit10)
		{
			base.gameObject.GetComponent<Animation>()["beiji10"].time = 0f;
		}
		this.state = NiaorenHit.Hero_Hit.hit10;
	}

	/// <summary>
	/// A repeat launch rewinds beiji_tiao to 0, so the arc restarts from its fastest rising band.
	/// Without the rewind, a juggle would continue in the falling bands.
	/// </summary>
	public void Houzihitfukong()
	{
		base.gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.hit;
		if (this.state == NiaorenHit.Hero_Hit.hitfukong)
		{
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
		}
		this.state = NiaorenHit.Hero_Hit.hitfukong;
	}

	/// <summary>
	/// A repeat hit6 rewinds beiji01. hit6 pushes only during the first 0.1 s, so each rewind gives
	/// another short push.
	/// </summary>
	public void Houzihit6()
	{
		base.gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.hit;
		if (this.state == NiaorenHit.Hero_Hit.hit6)
		{
			base.gameObject.GetComponent<Animation>()["beiji01"].time = 0f;
		}
		this.state = NiaorenHit.Hero_Hit.hit6;
	}

	/// <summary>
	/// Same as Houzihit6, on beiji02 for hit7.
	/// </summary>
	public void Houzihit7()
	{
		base.gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.hit;
		if (this.state == NiaorenHit.Hero_Hit.hit7)
		{
			base.gameObject.GetComponent<Animation>()["beiji02"].time = 0f;
		}
		this.state = NiaorenHit.Hero_Hit.hit7;
	}

	/// <summary>
	/// Selects the slam reaction handled by hitxiapi. Several callers use it: nan1 and nan2 slams,
	/// nv1's huo1 and the end of nan1's dazhao1_1.
	/// </summary>
	public void Houzihitxiapi()
	{
		base.gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.hit;
		if (this.state == NiaorenHit.Hero_Hit.hitxiapi)
		{
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
		}
		this.state = NiaorenHit.Hero_Hit.hitxiapi;
	}

	/// <summary>
	/// Selects hitdazhao and does not touch any clip time.
	/// </summary>
	public void Houzihitdazhao()
	{
		base.gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.hit;
		this.state = NiaorenHit.Hero_Hit.hitdazhao;
	}

	/// <summary>
	/// Resolves each contact by the colliding object's name. Separate blocks run in sequence:
	/// nan1's blade, jianqi1, nan2's blade, an else-if chain of nv1 projectiles, an else-if chain
	/// of nv2 attacks, and finally the death check. Most blocks deal full damage and combo credit
	/// only when the attacker's caozuo component is enabled, and a token amount otherwise.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		// While NiaorenCaozuo.chuchang is set, contacts are ignored entirely, including the death
		// check at the end.
		if (base.gameObject.GetComponent<NiaorenCaozuo>().chuchang)
		{
			return;
		}
		// Damage and rage are applied before the attack state is examined. Every accepted blade
		// contact therefore costs life, even when a later branch blocks or no state matches. A
		// controlled hit deals 15, plus the pingjia bonus (2.5 to 25), half of gongjiadd_nan1, and
		// half of buff_gongjiadd during a nan1 buff. An uncontrolled hit deals a flat 1.
		if (other.gameObject.name == "wuqi_nan1" && this.tmpd)
		{
			if (nan1.GetComponent<caozuo_nan1>().enabled)
			{
				// When BloodAmount is below 0.2, a roll of 6 to 9 from Random.Range(0, 10), which
				// has an exclusive upper bound, adds 0.5; the chance is 4 in 10. minBloodAmount is
				// then cleared either way.
				if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				this.life -= 15f;
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 25f;
				}
				this.life -= zhuangtai.gongjiadd_nan1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd * 0.5f;
				}
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.life -= 1f;
			}
			// The gate closes before the reaction is chosen, so further blade contacts are ignored
			// until tm exceeds mintime. The branches below overwrite mintime to set that wait, for
			// example 0.3 after attack1 or 0.35 after attack4's finisher.
			this.tmpd = false;
			this.tm = 0f;
			// PersonAttack_nan1.dazhong is raised here only when this enemy is nan1's own
			// target_guai, so hits on other enemies do not set it.
			if (base.gameObject.transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
			{
				PersonAttack_nan1.dazhong = true;
			}
			this.mintime = 0.2f;
			zhuangtai.nuqi_nan1 += 1f;
			// Each nan1 attack state sets z, and sometimes y, before calling Houzihit*, because
			// the reaction methods read those fields on every step. Grounded enemies take hit1,
			// hit2 or hit3; airborne ones take hit6 or hit7.
			if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1)
			{
				this.mintime = 0.3f;
				this.z = 1.5f;
				// If this enemy is itself in NiaorenAttack.attack2, the contact only spawns the
				// fangyu effect and gives no reaction or combo credit. Life and rage were already
				// changed above. Returning also skips the death check at the end of this call. The
				// same block test recurs in many branches below.
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.z = 1.5f;
					this.Houzihit1();
				}
				else
				{
					this.Houzihit6();
				}
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					// Random.Range(0, 10) < 3 gives a 3 in 10 chance of extra blood effects, and <
					// 5 gives even odds. dajitexiao can still drop them, depending on
					// zhuangtai.red and the prefab's name.
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2)
			{
				this.mintime = 0.3f;
				this.z = 2.5f;
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.Houzihit2();
				}
				else
				{
					this.Houzihit7();
				}
				this.dajitexiao(this.texiao1, 0f, 0f, -10f, 1.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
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
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3)
			{
				this.mintime = 0.3f;
				// z is set to 10 but overwritten to 3 on the ground. Airborne enemies keep 10 for
				// hit6, which gives -0.02 * 10 * 2.4 = -0.48 per step during its 0.1 s push.
				this.z = 10f;
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.z = 3f;
					this.Houzihit3();
				}
				else
				{
					this.Houzihit6();
				}
				this.dajitexiao(this.texiao1, 0f, 0f, 55f, 1.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1f;
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4)
			{
				// attack4 is a multi-hit string on nan1's putonggongji4 clip. Contacts at 0.2 to
				// 0.4, 0.5 to 0.7 and 0.8 to 1.0 s are light hits with almost no knockback (z
				// 0.01). Contacts at 1.6 to 1.9 s are the finisher, with z 18 and a 0.35 s gate.
				// Contacts outside those windows keep the damage already applied above but get no
				// reaction.
				this.mintime = 0.2f;
				if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.2f && nan1.GetComponent<Animation>()["putonggongji4"].time < 0.4f)
				{
					this.z = 0.01f;
					if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
					{
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
						return;
					}
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						this.Houzihit1();
					}
					else
					{
						this.Houzihit7();
					}
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						MouseLookcc.layuan = true;
						// The camera value is the negated time of putonggongji4 on
						// NiaorenAnimation.target's Animation. Example: -0.3 at 0.3 s; the third
						// and fourth windows double it, so 0.9 s gives -1.8.
						MouseLookcc.layuanfx = -base.gameObject.GetComponent<NiaorenAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
						this.dajitexiao(this.texiao1, 0f, 0f, 25f, 1.5f);
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
					}
				}
				else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.5f && nan1.GetComponent<Animation>()["putonggongji4"].time < 0.7f)
				{
					// This window and the two after it have no block test, so an enemy in attack2
					// still reacts to them.
					this.z = 0.01f;
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						this.Houzihit2();
					}
					else
					{
						this.Houzihit6();
					}
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -base.gameObject.GetComponent<NiaorenAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
						this.dajitexiao(this.texiao1, 0f, 0f, -15f, 1.5f);
						if (UnityEngine.Random.Range(0, 10) < 3)
						{
							this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
					}
				}
				else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.8f && nan1.GetComponent<Animation>()["putonggongji4"].time < 1f)
				{
					this.z = 0.01f;
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						this.Houzihit1();
					}
					else
					{
						this.Houzihit7();
					}
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -base.gameObject.GetComponent<NiaorenAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2f;
						this.dajitexiao(this.texiao1, 0f, 0f, 25f, 1.5f);
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
					}
				}
				else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 1.6f && nan1.GetComponent<Animation>()["putonggongji4"].time < 1.9f)
				{
					this.mintime = 0.35f;
					this.z = 18f;
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						this.Houzihit7();
					}
					else
					{
						this.Houzihit6();
					}
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -base.gameObject.GetComponent<NiaorenAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2f;
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
						this.dajitexiao(this.texiao1, 0f, 0f, -35f, 1.5f);
						if (UnityEngine.Random.Range(0, 10) < 3)
						{
							this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
							// The finisher drops Time.timeScale to 0.8 only on the 3 in 10 roll
							// that also spawns blood. This class only ever lowers timeScale and
							// never raises it back.
							Time.timeScale = 0.8f;
						}
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
					}
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5)
			{
				// attack5 always knocks down with hit10 and z 6. When nan1 is controlled, it adds
				// 35 to the 15-plus already taken and 8 more rage. Example: with no pingjia bonus,
				// gongjiadd or buff, the contact removes 50 in total.
				this.mintime = 0.3f;
				this.z = 6f;
				this.Houzihit10();
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -2f;
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					Time.timeScale = 0.4f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
					zhuangtai.nuqi_nan1 += 8f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "putonggongji5_nan1");
					this.life -= 35f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2)
			{
				this.z = 3.5f;
				this.y = 0.5f;
				// hitType is drawn from 0 to 2 so that grounded and airborne enemies can each pick
				// a reaction variant. The finishing window of dimianhuali2, 1.55 to 1.8 s, ignores
				// it.
				int hitType = UnityEngine.Random.Range(0, 3);
				this.mintime = 0.1f;
				if (nan1.GetComponent<Animation>()["dimianhuali2"].time > 1.55f && nan1.GetComponent<Animation>()["dimianhuali2"].time < 1.8f)
				{
					// In the finishing window, the enemy is launched with z 0 and y -0.1, and the
					// CharacterController radius is set to 0.00011. This window has no block test,
					// so a blocking enemy is still launched.
					this.z = 0f;
					this.y = -0.1f;
					base.GetComponent<CharacterController>().radius = 0.00011f;
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
						Time.timeScale = 0.3f;
					}
					this.Houzihitfukong();
				}
				else
				{
					if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
					{
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
						return;
					}
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						this.z = 3f;
						if (hitType == 0)
						{
							this.Houzihit1();
						}
						else if (hitType == 1)
						{
							this.Houzihit2();
						}
						else if (hitType == 2)
						{
							this.Houzihit3();
						}
					}
					else
					{
						// Airborne enemies use z 8.5. hitType 0 and 2 both map to hit7 and 1 maps
						// to hit6, so hit7 comes up two times in three.
						this.z = 8.5f;
						if (hitType == 0)
						{
							this.Houzihit7();
						}
						else if (hitType == 1)
						{
							this.Houzihit6();
						}
						else if (hitType == 2)
						{
							this.Houzihit7();
						}
					}
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					// Here layuanfx is positive and grows with the clip. Example: 1.6 s into
					// dimianhuali2 gives 3.2.
					MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["dimianhuali2"].time * 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1)
			{
				this.z = 3.5f;
				this.y = 0.5f;
				int hitType = UnityEngine.Random.Range(0, 3);
				this.mintime = 0.1f;
				// Only the 0.25 to 0.5 s window of zhongjieji_KongZhong_1 launches the enemy.
				// Outside it, no reaction method is called and the current reaction continues. A
				// controlled contact still takes 10 extra life below.
				if (nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.25f && nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.5f)
				{
					this.z = 0f;
					this.y = 0f;
					base.GetComponent<CharacterController>().radius = 0.00011f;
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
					}
					this.Houzihitfukong();
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time * 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.texiao3, 0f, 0f, 5f, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
					this.life -= 10f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1)
			{
				// A z of -0.1 is a slight pull instead of a push. hit1 computes -0.02 * -0.1 * 3.6
				// = +0.0072 per step.
				this.z = -0.1f;
				this.mintime = 0.1f;
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.Houzihit1();
					}
					else
					{
						this.Houzihit2();
					}
				}
				else
				{
					this.Houzihit6();
				}
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 2.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2)
			{
				this.y = 0f;
				this.z = 3.5f;
				// Inside 1.4 to 1.6 s of dimianqishou1_2, the enemy is knocked down with hit10 and
				// z 5.5 and always gets blood effects. This path skips the block test that the
				// other path applies.
				if (nan1.GetComponent<Animation>()["dimianqishou1_2"].time > 1.4f && nan1.GetComponent<Animation>()["dimianqishou1_2"].time < 1.6f)
				{
					this.z = 5.5f;
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					this.Houzihit10();
					this.mintime = 0.3f;
				}
				else
				{
					this.mintime = 0.3f;
					if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
					{
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
						return;
					}
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.Houzihit1();
						}
						else
						{
							this.Houzihit2();
						}
					}
					else
					{
						this.Houzihit6();
					}
				}
				// The hit effect's roll angle is a random integer from 1 to 349, since the upper
				// bound is exclusive.
				this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(1, 350), 1.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
					Time.timeScale = 0.8f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "qishou_nan1");
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji)
			{
				// dmzhongji always launches, with y 1 and z 0.5 and a 0.3 s gate. There is no
				// block test.
				this.mintime = 0.3f;
				this.y = 1f;
				this.z = 0.5f;
				this.Houzihitfukong();
				this.dajitexiao(this.texiao1, 0f, 0f, -95f, 1.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
					this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3)
			{
				// The 0.6 s gate is the longest for nan1, so the heavy dmzhongji3 hit registers at
				// most once per 0.6 s. When controlled, it adds 35 damage and 9 rage.
				this.mintime = 0.6f;
				this.z = 8f;
				this.Houzihit10();
				this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.5f;
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
					zhuangtai.nuqi_nan1 += 9f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "zhongji_nan1");
					this.life -= 35f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao)
			{
				// kongshangtiao launches higher (y 1.5) with only a 0.1 s gate, so repeated
				// contacts during the same swing can re-launch.
				this.y = 1.5f;
				this.z = 0.5f;
				this.mintime = 0.1f;
				this.Houzihitfukong();
				this.dajitexiao(this.texiao1, 0f, 0f, 88f, 5.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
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
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1)
			{
				this.mintime = 0.3f;
				this.z = 0.3f;
				// Air attacks use small z values of about 0.3, so hit6 pushes only -0.0144 per
				// step at a 0.02 step and keeps the enemy close.
				this.y = -2f;
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				this.Houzihit6();
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.texiao1, 0f, 0f, -25f, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2)
			{
				this.mintime = 0.3f;
				this.z = 0.3f;
				this.y = 0f;
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				this.Houzihitfukong();
				if (nan1.GetComponent<caozuo_nan1>().enabled)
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
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3)
			{
				this.mintime = 0.3f;
				this.z = 0.3f;
				this.y = 0.5f;
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				this.Houzihit6();
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2)
			{
				this.z = 3f;
				this.y = 0.5f;
				// Same shape as nan1's dmhuali2, on kongzhonghuali2 with a finishing window of
				// 1.65 to 1.85 s. Here airborne variants keep z 3 instead of switching to 8.5.
				int hitType = UnityEngine.Random.Range(0, 3);
				this.mintime = 0.1f;
				if (nan1.GetComponent<Animation>()["kongzhonghuali2"].time > 1.65f && nan1.GetComponent<Animation>()["kongzhonghuali2"].time < 1.85f)
				{
					this.y = -0.1f;
					this.z = 0f;
					base.GetComponent<CharacterController>().radius = 0.00011f;
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
						Time.timeScale = 0.3f;
					}
					this.Houzihitfukong();
				}
				else
				{
					if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
					{
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
						return;
					}
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						this.z = 3f;
						if (hitType == 0)
						{
							this.Houzihit1();
						}
						else if (hitType == 1)
						{
							this.Houzihit2();
						}
						else if (hitType == 2)
						{
							this.Houzihit3();
						}
					}
					else if (hitType == 0)
					{
						this.Houzihit7();
					}
					else if (hitType == 1)
					{
						this.Houzihit6();
					}
					else if (hitType == 2)
					{
						this.Houzihit7();
					}
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["kongzhonghuali2"].time * 2f;
					this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2kong_nan1");
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1)
			{
				this.z = 0f;
				this.y = 0f;
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				// The CharacterController radius is cut to 1E-05 on every contact that passes the
				// block test, before the window check. In 0.2 to 0.6 s of kongzhonghuali_1, the
				// hit6 reaction with y -8 and z 3 happens only when nan1 is controlled. Outside
				// that window, one random angle from 0 to 349 is shared by the hit and blood
				// effects.
				int hitType = UnityEngine.Random.Range(0, 3);
				int angle = UnityEngine.Random.Range(0, 350);
				base.GetComponent<CharacterController>().radius = 1E-05f;
				if (nan1.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && nan1.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
				{
					this.mintime = 0.1f;
					this.y = -8f;
					this.z = 3f;
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.Houzihit6();
						this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					}
				}
				else
				{
					this.mintime = 0.1f;
					this.y = 2f;
					this.z = 0f;
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						this.z = 0f;
						if (hitType == 0)
						{
							this.Houzihit1();
						}
						else if (hitType == 1)
						{
							this.Houzihit2();
						}
						else if (hitType == 2)
						{
							this.Houzihit3();
						}
					}
					else if (hitType == 0)
					{
						this.Houzihit7();
					}
					else if (hitType == 1)
					{
						this.Houzihit6();
					}
					else if (hitType == 2)
					{
						this.Houzihit7();
					}
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
						this.dajitexiao(this.texiao1, 0f, 0f, angle, 1.5f);
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, angle, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, angle, 0f, 1.5f);
						}
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "hualikong_nan1");
					}
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2)
			{
				// konghuali1_2 always launches with y 0.3 and z 0, so the enemy rises without
				// being pushed back.
				this.y = 0.3f;
				this.z = 0f;
				this.mintime = 0.3f;
				this.Houzihitfukong();
				base.GetComponent<CharacterController>().radius = 1E-05f;
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					Time.timeScale = 0.4f;
					this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
					this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
					this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2)
			{
				// For the slam, PersonAttack_nan1.dazhong is raised whether or not this enemy is
				// nan1's target_guai. Houzihitxiapi then drives the enemy to the ground, and a
				// controlled slam takes 35 more.
				this.tmpd = false;
				this.tm = 0f;
				PersonAttack_nan1.dazhong = true;
				this.mintime = 0.3f;
				if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
				{
					this.Houzihitxiapi();
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1f;
					Time.timeScale = 0.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
					this.life -= 35f;
				}
			}
			else if (nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
			{
				this.tmpd = false;
				this.tm = 0f;
				PersonAttack_nan1.dazhong = true;
				this.mintime = 0.3f;
				if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
				{
					this.Houzihitxiapi();
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
					this.life -= 35f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
			{
				// Every accepted contact during dazhao1_1 empties nan1's rage, and dazhao3's clock
				// scripts the sequence. Before 1 s come small hits. From 1.25 to 1.5 s comes a
				// launch with 0.4 slow motion. From 1.6 to 6 s come juggling air hits, with 0.3
				// slow motion inside 3.3 to 3.8 s and 4.9 to 5.2 s. From 6.5 to 6.7 s comes the
				// slam. Gaps such as 1.0 to 1.25 s keep the current reaction.
				zhuangtai.nuqi_nan1 = 0f;
				this.mintime = 0.15f;
				this.z = 0f;
				if (nan1.GetComponent<Animation>()["dazhao3"].time < 1f)
				{
					this.z = 1f;
					this.Houzihit1();
				}
				else if (nan1.GetComponent<Animation>()["dazhao3"].time > 1.25f && nan1.GetComponent<Animation>()["dazhao3"].time < 1.5f)
				{
					this.z = 0.5f;
					this.y = 1f;
					this.Houzihitfukong();
					Time.timeScale = 0.4f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
				}
				else if (nan1.GetComponent<Animation>()["dazhao3"].time > 1.6f && nan1.GetComponent<Animation>()["dazhao3"].time < 6f)
				{
					this.z = 0.8f;
					this.y = -0.2f;
					this.Houzihit6();
					MouseLookcc.layuan = true;
					// The camera value shrinks with the clip. Example: 4 s gives -0.4.
					MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["dazhao3"].time * 0.1f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 5f);
					if ((nan1.GetComponent<Animation>()["dazhao3"].time > 3.3f && nan1.GetComponent<Animation>()["dazhao3"].time < 3.8f) || (nan1.GetComponent<Animation>()["dazhao3"].time > 4.9f && nan1.GetComponent<Animation>()["dazhao3"].time < 5.2f))
					{
						Time.timeScale = 0.3f;
					}
				}
				else if (nan1.GetComponent<Animation>()["dazhao3"].time > 6.5f && nan1.GetComponent<Animation>()["dazhao3"].time < 6.7f)
				{
					this.Houzihitxiapi();
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 8f);
					Time.timeScale = 0.3f;
				}
				this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 180), 1.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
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
				// These 2 points are taken on every accepted contact, whether or not nan1 is
				// controlled, on top of the 15-plus or 1 taken above.
				this.life -= 2f;
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi)
			{
				this.mintime = 0.1f;
				// z is the negated distance to nan1, so hit1 pulls the enemy toward nan1. Example:
				// at 5 units and a 0.02 step, hit1 moves +0.36 per step, about 2.7 over the
				// roughly 0.15 s left in its window.
				this.z = -Vector3.Distance(nan1.transform.position, base.gameObject.transform.position) * 1f;
				this.Houzihit1();
				this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1.5f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
				}
			}
		}
		// jianqi1 shares nan1's blade gate, so a jianqi1 contact and a blade contact cannot both
		// land within one cooldown. Here the block test comes before any damage, so a blocked
		// jianqi1 costs no life and leaves the gate open.
		if (other.gameObject.name == "jianqi1" && this.tmpd)
		{
			if (nan1.GetComponent<caozuo_nan1>().enabled)
			{
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 1.5f;
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 8f);
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 3.5f);
				if (UnityEngine.Random.Range(0, 10) > 4)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 3.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 3.5f);
					this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
				}
				// A controlled jianqi1 deals 10 plus the same pingjia, gongjiadd_nan1 and
				// half-buff terms as the blade. Every accepted contact then launches with y 0.5
				// and z 1 and raises dazhong regardless of target.
				this.life -= 10f;
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 25f;
				}
				this.life -= zhuangtai.gongjiadd_nan1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd * 0.5f;
				}
				zhuangtai.nuqi_nan1 += 1f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "yuancheng_nan1");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.life -= 1f;
			}
			this.tmpd = false;
			this.tm = 0f;
			PersonAttack_nan1.dazhong = true;
			this.mintime = 0.3f;
			this.y = 0.5f;
			this.z = 1f;
			this.Houzihitfukong();
		}
		// nan2's blade follows the same structure as nan1's but uses its own gate. It deals 20
		// plus the pingjia bonus, half of gongjiadd_nan2 and the full buff_gongjiadd during a nan2
		// buff, and adds 1.5 rage per contact.
		if (other.gameObject.name == "wuqi_nan2" && this.tmpd2)
		{
			if (nan2.GetComponent<caozuo_nan2>().enabled)
			{
				if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				this.life -= 20f;
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 25f;
				}
				this.life -= zhuangtai.gongjiadd_nan2 * 0.5f;
				if (zhuangtai.buff_gongjitime_nan2 > 0f || zhuangtai.buff_wuditime_nan2 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd;
				}
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.life -= 1f;
			}
			this.tmpd2 = false;
			this.tm2 = 0f;
			if (base.gameObject.transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
			{
				PersonAttack_nan2.dazhong = true;
			}
			this.mintime2 = 0.2f;
			zhuangtai.nuqi_nan2 += 1.5f;
			if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1)
			{
				this.mintime2 = 0.3f;
				this.z = 5.5f;
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					// Grounded enemies drop from the preset z 5.5 to 2.5 for hit1. Airborne
					// enemies keep 5.5, which hit6 turns into -0.264 per step at a 0.02 step.
					this.z = 2.5f;
					this.Houzihit1();
				}
				else
				{
					this.Houzihit6();
				}
				this.dajitexiao(this.texiao1, 0f, 0f, 40f, 1.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji1_nan2");
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2)
			{
				this.mintime2 = 0.3f;
				this.z = 5.5f;
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					// For nan2's attack2, grounded enemies take hit6 and airborne ones take hit7.
					// Both push only during the first 0.1 s of their clip.
					this.Houzihit6();
				}
				else
				{
					this.Houzihit7();
				}
				this.dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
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
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3)
			{
				// attack3 always knocks down with hit10. When nan2 is controlled, it adds 35
				// damage, 6.5 rage and 0.7 slow motion.
				this.mintime2 = 0.3f;
				this.z = 6f;
				this.Houzihit10();
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -2f;
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 8f);
					Time.timeScale = 0.7f;
					zhuangtai.nuqi_nan2 += 6.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
					this.life -= 35f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie)
			{
				// zhongjie uses the same knockdown, but controlled contacts take 55 extra and a
				// random effect angle.
				this.mintime2 = 0.3f;
				this.z = 6f;
				this.Houzihit10();
				this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 8f);
					Time.timeScale = 0.7f;
					zhuangtai.nuqi_nan2 += 2.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
					this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
					this.life -= 55f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5)
			{
				this.mintime2 = 0.3f;
				this.z = 2f;
				this.Houzihit3();
				this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					if (UnityEngine.Random.Range(1, 10) < 5)
					{
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Time.timeScale = 0.4f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 8f);
					zhuangtai.nuqi_nan2 += 2.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time > 3f)
			{
				this.mintime2 = 0.3f;
				this.z = 2f;
				if (nan2.GetComponent<Animation>()["dazhao2new"].time > 4f)
				{
					this.z = 8f;
					this.Houzihit10();
					Time.timeScale = 0.3f;
				}
				else if (UnityEngine.Random.Range(0, 10) < 5)
				{
					this.Houzihit6();
				}
				else
				{
					this.Houzihit7();
				}
				this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
					zhuangtai.nuqi_nan2 += 8.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
				}
				// These 35 points are taken whether or not nan2 is controlled.
				this.life -= 35f;
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1)
			{
				this.mintime2 = 0.3f;
				this.y = 1f;
				this.z = 1f;
				this.Houzihitfukong();
				this.dajitexiao(this.texiao1, 0f, 0f, 88f, 2.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
					this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2)
			{
				this.mintime2 = 0.1f;
				// A y of 0.008 makes the launch almost flat: 18.5 * 0.008 * 0.02 is about 0.003
				// per step in the first band.
				this.y = 0.008f;
				this.z = 1f;
				this.Houzihitfukong();
				this.dajitexiao(this.texiao1, 0f, 0f, 55f, 6f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 7f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 7f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "shangtiaozhuijia_nan2");
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2)
			{
				// Before 1.65 s of dimianhuali2, even a grounded enemy gets the air reactions hit6
				// or hit7, with y 1. From 1.65 s, a low launch with y 0.4 follows. The
				// CharacterController radius is cut after every contact that passes the block
				// test.
				this.z = 0f;
				int hitType = UnityEngine.Random.Range(0, 3);
				this.mintime2 = 0.1f;
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				if (nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time < 1.65f)
				{
					this.y = 1f;
					if (hitType == 0)
					{
						this.Houzihit7();
					}
					else if (hitType == 1)
					{
						this.Houzihit6();
					}
					else if (hitType == 2)
					{
						this.Houzihit7();
					}
				}
				else
				{
					this.y = 0.4f;
					this.Houzihitfukong();
				}
				this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.8f, 6f);
					if (nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.65f)
					{
						Time.timeScale = 0.5f;
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "huali_nan2");
					this.life -= 10f;
				}
				base.GetComponent<CharacterController>().radius = 0.00011f;
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1)
			{
				this.z = -0.1f;
				this.mintime2 = 0.1f;
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.Houzihit1();
					}
					else
					{
						this.Houzihit2();
					}
				}
				else
				{
					this.Houzihit6();
				}
				this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 2)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 0.5f, 1f);
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "putonggongjibianzhao_nan2");
					this.life -= 10f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2)
			{
				this.y = 0f;
				this.z = 3.5f;
				this.mintime2 = 0.1f;
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.Houzihit1();
					}
					else
					{
						this.Houzihit2();
					}
				}
				else
				{
					this.Houzihit6();
				}
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2)
			{
				this.y = 0.5f;
				this.z = 1f;
				// qishou2's gate of 0.8 s is the longest on nan2's blade, so the launch registers
				// at most once per 0.8 s.
				this.mintime2 = 0.8f;
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				this.Houzihitfukong();
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 4f);
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "qishou_nan2");
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji)
			{
				this.mintime2 = 0.3f;
				this.y = 1f;
				this.z = 0.5f;
				this.Houzihitfukong();
				this.dajitexiao(this.texiao1, 0f, 0f, -95f, 1.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
					this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
					Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan2 += 1.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time < 2f)
			{
				this.mintime2 = 0.3f;
				this.y = 1f;
				this.z = 0.5f;
				this.Houzihitfukong();
				this.dajitexiao(this.texiao2, 0f, 0f, -95f, 1.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
					this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
					Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan2 += 1.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji3)
			{
				this.mintime2 = 0.6f;
				this.z = 8f;
				this.Houzihit10();
				this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.5f;
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
					Time.timeScale = 0.8f;
					// Damage depends on zhuangtai.rumo. Above 0.1, the hit takes 40; at 0.1 or
					// below, including zero, it takes 70.
					if (zhuangtai.rumo > 0.1f)
					{
						this.life -= 40f;
					}
					else
					{
						this.life -= 70f;
					}
					zhuangtai.nuqi_nan2 += 2.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "zhongji_nan2");
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao)
			{
				this.y = 1.5f;
				this.z = 3.5f;
				this.mintime2 = 0.3f;
				this.Houzihitfukong();
				this.dajitexiao(this.texiao1, 0f, 0f, 88f, 5.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 5.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 5.5f);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack1)
			{
				this.mintime2 = 0.3f;
				this.z = 1f;
				this.y = 0.5f;
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				this.Houzihit6();
				if (nan2.GetComponent<caozuo_nan2>().enabled)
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
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2)
			{
				this.mintime2 = 0.3f;
				this.z = 0.5f;
				this.y = 0.5f;
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				this.Houzihit7();
				if (nan2.GetComponent<caozuo_nan2>().enabled)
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
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3)
			{
				this.mintime2 = 0.15f;
				this.z = 0.5f;
				this.y = 0.5f;
				this.Houzihit6();
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.texiao1, 0f, 0f, 35f, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
					}
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali2)
			{
				this.z = 3f;
				this.y = 0.5f;
				int hitType = UnityEngine.Random.Range(0, 3);
				this.mintime2 = 0.1f;
				// In the finishing window of kongzhonghualijineng_2, shake and 0.3 slow motion are
				// applied without checking whether nan2 is controlled.
				if (nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.65f && nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.85f)
				{
					this.y = 0.8f;
					this.z = 0f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
					Time.timeScale = 0.3f;
					this.Houzihitfukong();
				}
				else if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.z = 3f;
					if (hitType == 0)
					{
						this.Houzihit1();
					}
					else if (hitType == 1)
					{
						this.Houzihit2();
					}
					else if (hitType == 2)
					{
						this.Houzihit3();
					}
				}
				else if (hitType == 0)
				{
					this.Houzihit7();
				}
				else if (hitType == 1)
				{
					this.Houzihit6();
				}
				else if (hitType == 2)
				{
					this.Houzihit7();
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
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
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1)
			{
				this.z = 0f;
				this.y = 0f;
				int hitType = UnityEngine.Random.Range(0, 3);
				int angle = UnityEngine.Random.Range(0, 350);
				// Within 0.2 to 0.6 s of kongzhonghuali_1, the hit6 reaction happens only for a
				// controlled nan2. Outside it, a random reaction is chosen, and combo credit plus
				// effects are added without any control check.
				if (nan2.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && nan2.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
				{
					this.mintime2 = 0.3f;
					this.y = -8f;
					this.z = 3f;
					if (nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.Houzihit6();
						this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					}
				}
				else
				{
					this.mintime2 = 0.1f;
					this.y = 2f;
					this.z = 0f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						this.z = 0f;
						if (hitType == 0)
						{
							this.Houzihit1();
						}
						else if (hitType == 1)
						{
							this.Houzihit2();
						}
						else if (hitType == 2)
						{
							this.Houzihit3();
						}
					}
					else if (hitType == 0)
					{
						this.Houzihit7();
					}
					else if (hitType == 1)
					{
						this.Houzihit6();
					}
					else if (hitType == 2)
					{
						this.Houzihit7();
					}
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.texiao1, 0f, 0f, angle, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, angle, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, angle, 0f, 1.5f);
					}
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1_2)
			{
				this.y = 0.3f;
				this.z = 0f;
				this.mintime2 = 0.3f;
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.Houzihitfukong();
				Time.timeScale = 0.4f;
				this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
				this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
				this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongqishou_1)
			{
				this.y = 2f;
				this.z = 3.5f;
				this.mintime2 = 0.1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.Houzihit1();
					}
					else
					{
						this.Houzihit2();
					}
				}
				else if (UnityEngine.Random.Range(0, 10) < 5)
				{
					this.Houzihit6();
				}
				else
				{
					this.Houzihit7();
				}
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				if (UnityEngine.Random.Range(0, 10) < 3)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2)
			{
				this.tmpd2 = false;
				this.tm2 = 0f;
				// The slam raises PersonAttack.dazhong rather than PersonAttack_nan2.dazhong. It
				// takes 50 on every accepted contact, whether or not nan2 is controlled.
				PersonAttack.dazhong = true;
				this.mintime2 = 0.3f;
				if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
				{
					this.Houzihitxiapi();
				}
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.life -= 50f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
			}
			else if (nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
			{
				this.tmpd2 = false;
				this.tm2 = 0f;
				PersonAttack.dazhong = true;
				this.mintime2 = 0.3f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = -1f;
				if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
				{
					this.Houzihitxiapi();
				}
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.life -= 50f;
				zhuangtai.nuqi_nan2 += 2.5f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
			{
				// Each contact during nan2's dazhao1_1, dazhao1_2 and dazhao1_3 takes 1.5 from
				// nan2's rage before the reaction is chosen.
				zhuangtai.nuqi_nan2 -= 1.5f;
				this.mintime2 = 0.2f;
				this.z = 5.5f;
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.z = 2.5f;
					this.Houzihit1();
				}
				else
				{
					this.Houzihit6();
				}
				this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					this.life -= 10f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
			{
				zhuangtai.nuqi_nan2 -= 1.5f;
				this.mintime2 = 0.2f;
				this.z = 6.5f;
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.z = 2.5f;
					this.Houzihit3();
				}
				else
				{
					this.Houzihit6();
				}
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 7f);
					this.life -= 15f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f, "dazhao_nan2");
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
			{
				zhuangtai.nuqi_nan2 -= 1.5f;
				this.mintime2 = 0.4f;
				// dazhao3 past 0.4 s switches from hit6 with z 5 to a hit10 knockdown with z 6. A
				// controlled nan2 then adds camera pull, heavy shake and 0.3 slow motion.
				if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
				{
					this.z = 6f;
					this.Houzihit10();
				}
				else
				{
					this.z = 5f;
					this.Houzihit6();
				}
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
					{
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -2f;
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
					}
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
					{
						Time.timeScale = 0.3f;
					}
					this.life -= 30f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "dazhao_nan2");
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
			{
				// This plain dazhao1_4 branch covers dazhao2new times from 2 to 3 s inclusive. It
				// drives the enemy down with y -3 into hit7 and applies shake and slow motion
				// without any control check.
				this.mintime2 = 0.1f;
				this.z = 0f;
				this.y = -3f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
				this.Houzihit7();
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				Time.timeScale = 0.3f;
				if (UnityEngine.Random.Range(0, 10) < 3)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
				}
			}
			// This is a separate if, not part of the chain above, so it runs after whichever
			// branch matched. No earlier branch tests dmyuancheng_yuandi, so for that state only
			// this pull toward nan2 applies. z is the negated distance, as in nan1's version.
			if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
			{
				this.mintime2 = 0.1f;
				this.z = -Vector3.Distance(nan2.transform.position, base.gameObject.transform.position) * 1f;
				this.Houzihit1();
				this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1.5f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 3)
					{
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "gouzi_nan2");
				}
			}
		}
		// nv1's projectiles are matched by instance name, where "(Clone)" marks a copy made by
		// Instantiate. qigong and qigong_dazhao share this branch. The dazhao copy is always
		// destroyed on contact, and a plain qigong is destroyed only when nv1 is not controlled.
		if ((other.gameObject.name == "qigong(Clone)" && this.tmpd3) || (other.gameObject.name == "qigong_dazhao(Clone)" && this.tmpd3))
		{
			zhuangtai.nuqi_nv1 += 1f;
			if (other.gameObject.name == "qigong_dazhao(Clone)")
			{
				UnityEngine.Object.Destroy(other.gameObject);
			}
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2.5f);
				this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
				if (UnityEngine.Random.Range(0, 10) > 5)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
				}
				// qigong uses a reduced table: 6, plus (pingjia 3: 1, 4: 2, 5: 4, 6: 7, 7: 10),
				// plus 0.2 of gongjiadd_nv1, plus 0.4 of buff_gongjiadd. Example: pingjia 7,
				// gongjiadd_nv1 20 and no buff give 6 + 10 + 4 = 20.
				this.life -= 6f;
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 10f;
				}
				this.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				Time.timeScale = 0.9f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qigong_nv1");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				UnityEngine.Object.Destroy(other.gameObject);
				this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
				this.life -= 0.5f;
			}
			this.tmpd3 = false;
			this.tm3 = 0f;
			this.mintime3 = 0.3f;
			this.y = 0f;
			this.z = 0.3f;
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				// Grounded enemies get y 2 with hit1 (rolls 6 to 9, 4 in 10) or hit2. Airborne
				// enemies get y -2.5 and z 2.3 with hit6 or hit7 at the same odds.
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.y = 2f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit1();
					}
					else
					{
						this.Houzihit2();
					}
				}
				else
				{
					this.y = -2.5f;
					this.z = 2.3f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit6();
					}
					else
					{
						this.Houzihit7();
					}
				}
			}
		}
		else if (other.gameObject.name == "qishou1(Clone)" && this.tmpd3)
		{
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
				if (UnityEngine.Random.Range(0, 10) > 5)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
					this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
				}
				this.life -= 10f;
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 25f;
				}
				this.life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd;
				}
				// qishou1 sets NiaorenAnimation.huoshaotime to 0.6 and resets bingdongtime to 1
				// and bingdongpd to 0. The bing hits below do the mirror image: they set
				// bingdongtime and reset huoshaotime and huoshaopd.
				base.gameObject.GetComponent<NiaorenAnimation>().huoshaotime = 0.6f;
				base.gameObject.GetComponent<NiaorenAnimation>().bingdongtime = 1f;
				base.gameObject.GetComponent<NiaorenAnimation>().bingdongpd = 0f;
				Time.timeScale = 0.8f;
				zhuangtai.nuqi_nv1 += 1f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou1_nv1");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
				this.life -= 0.5f;
			}
			this.tmpd3 = false;
			this.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			this.mintime3 = 0.5f;
			this.y = 0f;
			this.z = 0.3f;
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.y = 2f;
					this.z = 5.3f;
					this.Houzihit3();
				}
				else
				{
					this.y = -1.5f;
					this.z = 5.3f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit6();
					}
					else
					{
						this.Houzihit7();
					}
				}
			}
		}
		else if (other.gameObject.name == "qishou2" && this.tmpd3)
		{
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				this.life -= 10f;
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 25f;
				}
				this.life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd;
				}
				base.gameObject.GetComponent<NiaorenAnimation>().bingdongtime = 0.6f;
				base.gameObject.GetComponent<NiaorenAnimation>().huoshaotime = 1f;
				base.gameObject.GetComponent<NiaorenAnimation>().huoshaopd = 0f;
				MouseLookcc.layuan = true;
				// layuanfx scales with nv1's bingwu clip time by 10. Example: 0.2 s gives 2.
				MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["bingwu"].time * 10f;
				zhuangtai.nuqi_nv1 += 1f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou2_nv1");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				this.life -= 0.5f;
			}
			this.tmpd3 = false;
			this.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			// The gate depends on whether nv1 is playing bingwu: 0.5 s if it is, 0.15 s if not. A
			// lingering qishou2 therefore hits faster outside that animation.
			if (nv1.GetComponent<Animation>().IsPlaying("bingwu"))
			{
				this.mintime3 = 0.5f;
			}
			else
			{
				this.mintime3 = 0.15f;
			}
			this.y = 0f;
			this.z = 0.3f;
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.y = 2f;
					// A z of -0.05 gives a slight pull toward the source instead of a push,
					// whether the enemy is grounded or airborne.
					this.z = -0.05f;
					this.Houzihit3();
				}
				else
				{
					this.y = -1.5f;
					this.z = -0.05f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit6();
					}
					else
					{
						this.Houzihit7();
					}
				}
			}
		}
		else if (other.gameObject.name == "bing1(Clone)" && this.tmpd3)
		{
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				this.life -= 20f;
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 25f;
				}
				this.life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.9f;
				base.gameObject.GetComponent<NiaorenAnimation>().bingdongtime = 0.6f;
				base.gameObject.GetComponent<NiaorenAnimation>().huoshaotime = 1f;
				base.gameObject.GetComponent<NiaorenAnimation>().huoshaopd = 0f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				zhuangtai.nuqi_nv1 += 2f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "bing1_nv1");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				this.life -= 0.5f;
			}
			this.tmpd3 = false;
			this.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			this.mintime3 = 0.5f;
			this.y = 0f;
			this.z = 0.3f;
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.y = 1.2f;
					// A grounded enemy hit by bing1 is launched with y 1.2. An airborne one is
					// driven down with y -3.5 and pushed with z 5.3.
					this.Houzihitfukong();
				}
				else
				{
					this.y = -3.5f;
					this.z = 5.3f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit6();
					}
					else
					{
						this.Houzihit7();
					}
				}
			}
		}
		else if (other.gameObject.name == "bing2(Clone)" && this.tmpd3)
		{
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				this.life -= 30f;
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 25f;
				}
				this.life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.9f;
				base.gameObject.GetComponent<NiaorenAnimation>().bingdongtime = 0.5f;
				base.gameObject.GetComponent<NiaorenAnimation>().huoshaotime = 1f;
				base.gameObject.GetComponent<NiaorenAnimation>().huoshaopd = 0f;
				zhuangtai.nuqi_nv1 += 0.5f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "bing2_nv1");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				this.life -= 0.5f;
			}
			this.tmpd3 = false;
			this.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			this.mintime3 = 0.6f;
			this.y = 0f;
			this.z = 0.3f;
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.z = 1f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit1();
					}
					else
					{
						this.Houzihit2();
					}
				}
				else
				{
					this.y = -3.5f;
					this.z = 1f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit6();
					}
					else
					{
						this.Houzihit7();
					}
				}
			}
		}
		else if (other.gameObject.name == "bing2jiansu" && this.tmpd3)
		{
			// bing2jiansu deals no damage and has no control check. It adds a combo, spawns the
			// effect, sets bingdongtime to 0.1 and closes nv1's gate for 0.7 s. y and z are
			// zeroed, but no reaction is chosen.
			lianjicc.lianji++;
			lianjicc.lianjidjs = 1f;
			this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
			base.gameObject.GetComponent<NiaorenAnimation>().bingdongtime = 0.1f;
			base.gameObject.GetComponent<NiaorenAnimation>().huoshaotime = 1f;
			base.gameObject.GetComponent<NiaorenAnimation>().huoshaopd = 0f;
			this.tmpd3 = false;
			this.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			this.mintime3 = 0.7f;
			this.y = 0f;
			this.z = 0f;
		}
		else if (other.gameObject.name == "bing3(Clone)" && this.tmpd3)
		{
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				// bing3 deals 100 plus bonuses when nv1 is controlled. Grounded and airborne
				// enemies both take the same hit10 knockdown with z 8.
				this.life -= 100f;
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 25f;
				}
				this.life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.8f;
				base.gameObject.GetComponent<NiaorenAnimation>().bingdongtime = 0.4f;
				base.gameObject.GetComponent<NiaorenAnimation>().huoshaotime = 1f;
				base.gameObject.GetComponent<NiaorenAnimation>().huoshaopd = 0f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 8f);
				zhuangtai.nuqi_nv1 += 5f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(4f, "bing3_nv1");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				this.life -= 0.5f;
			}
			this.tmpd3 = false;
			this.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			this.mintime3 = 0.3f;
			this.y = 0f;
			this.z = 0.3f;
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.z = 8f;
					this.Houzihit10();
				}
				else
				{
					this.z = 8f;
					this.Houzihit10();
				}
			}
		}
		else if (other.gameObject.name == "huo1(Clone)" && this.tmpd3)
		{
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
				this.life -= 20f;
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 25f;
				}
				this.life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.9f;
				base.gameObject.GetComponent<NiaorenAnimation>().huoshaotime = 0.6f;
				base.gameObject.GetComponent<NiaorenAnimation>().bingdongtime = 1f;
				base.gameObject.GetComponent<NiaorenAnimation>().bingdongpd = 0f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = -2f;
				zhuangtai.nuqi_nv1 += 1f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "huo1_nv1");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
				this.life -= 0.5f;
			}
			this.tmpd3 = false;
			this.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			this.mintime3 = 0.5f;
			this.y = 0f;
			this.z = 0.3f;
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				// huo1 always slams the enemy down with hitxiapi, which lands it and then knocks
				// it back through hit10.
				this.z = 1.3f;
				this.Houzihitxiapi();
			}
		}
		else if (other.gameObject.name == "huo2(Clone)" && this.tmpd3)
		{
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
				// huo2 deals 60 plus bonuses. A grounded enemy picks hit3 or hit10 with z 5; an
				// airborne one is driven down with y -3.5 and z 7.
				this.life -= 60f;
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 25f;
				}
				this.life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd;
				}
				base.gameObject.GetComponent<NiaorenAnimation>().huoshaotime = 0.3f;
				base.gameObject.GetComponent<NiaorenAnimation>().bingdongtime = 1f;
				base.gameObject.GetComponent<NiaorenAnimation>().bingdongpd = 0f;
				zhuangtai.nuqi_nv1 += 1f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "huo2_nv1");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
				this.life -= 0.5f;
			}
			this.tmpd3 = false;
			this.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			this.mintime3 = 0.5f;
			this.y = 0f;
			this.z = 0.3f;
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.z = 5f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit3();
					}
					else
					{
						this.Houzihit10();
					}
				}
				else
				{
					this.y = -3.5f;
					this.z = 7f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit6();
					}
					else
					{
						this.Houzihit7();
					}
				}
			}
		}
		else if (other.gameObject.name == "huo3" && this.tmpd3)
		{
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
				this.life -= 20f;
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 25f;
				}
				this.life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd;
				}
				base.gameObject.GetComponent<NiaorenAnimation>().huoshaotime = 0.1f;
				base.gameObject.GetComponent<NiaorenAnimation>().bingdongtime = 1f;
				base.gameObject.GetComponent<NiaorenAnimation>().bingdongpd = 0f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				Time.timeScale = 0.7f;
				zhuangtai.nuqi_nv1 += 0.5f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f, "huo3_nv1");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
				this.life -= 0.5f;
			}
			this.tmpd3 = false;
			this.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			this.mintime3 = 0.3f;
			this.y = 0f;
			this.z = 0.3f;
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.z = 5f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit3();
					}
					else
					{
						this.Houzihit2();
					}
				}
				else
				{
					this.y = -3.5f;
					this.z = 7f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit6();
					}
					else
					{
						this.Houzihit7();
					}
				}
			}
		}
		else if (other.gameObject.name == "dazhao1(Clone)" && this.tmpd3)
		{
			// Any accepted dazhao1 contact empties nv1's rage, whether or not nv1 is controlled.
			zhuangtai.nuqi_nv1 = 0f;
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				this.life -= 30f;
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 25f;
				}
				this.life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.9f;
				base.gameObject.GetComponent<NiaorenAnimation>().bingdongtime = 0.9f;
				base.gameObject.GetComponent<NiaorenAnimation>().huoshaotime = 1f;
				base.gameObject.GetComponent<NiaorenAnimation>().huoshaopd = 0f;
				// Shake strength grows with nv1's binghuodazhao clip: time + 1, so 0.5 s gives
				// 1.5. The camera value is time - 1.5, so 0.5 s gives -1.
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, nv1.GetComponent<Animation>()["binghuodazhao"].time + 1f);
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["binghuodazhao"].time - 1.5f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "dazhao_nv1");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
				this.life -= 0.5f;
			}
			this.tmpd3 = false;
			this.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			this.mintime3 = 0.5f;
			this.y = 0f;
			this.z = 0.05f;
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.z = 0f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit1();
					}
					else
					{
						this.Houzihit2();
					}
				}
				else
				{
					this.y = -3.5f;
					this.z = 1f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit6();
					}
					else
					{
						this.Houzihit7();
					}
				}
			}
		}
		// Each arrow is destroyed on contact and gives nv2 1 rage before the block test, so even a
		// blocked arrow is used up. A controlled hit deals 8, plus a reduced pingjia table (1 to
		// 10), 0.2 of gongjiadd_nv2 and 0.4 of buff_gongjiadd.
		if (other.gameObject.name == "jian(Clone)" && this.tmpd4)
		{
			zhuangtai.nuqi_nv2 += 1f;
			UnityEngine.Object.Destroy(other.gameObject);
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 2f);
				this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
				if (UnityEngine.Random.Range(0, 10) > 6)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
				}
				this.life -= 8f;
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 10f;
				}
				this.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				// jian is used as a ring of 12 objects. The slot at the static jiannum is
				// activated and its jianxiaoshi.showtime reset, then the index advances and wraps
				// from 11 back to 0. Because jiannum is static, every NiaorenHit shares the index,
				// and jian must hold at least 12 entries. Example: jiannum 11 shows jian[11] and
				// resets to 0.
				this.jian[NiaorenHit.jiannum].active = true;
				this.jian[NiaorenHit.jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
				if (NiaorenHit.jiannum == 11)
				{
					NiaorenHit.jiannum = 0;
				}
				else
				{
					NiaorenHit.jiannum++;
				}
				this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
				this.life -= 0.5f;
			}
			this.tmpd4 = false;
			this.tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			// The 0.05 s gate lets several arrows register in quick succession, about every third
			// step at a 0.02 step.
			this.mintime4 = 0.05f;
			this.y = 0f;
			this.z = 0.3f;
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.z = 1f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit1();
					}
					else
					{
						this.Houzihit2();
					}
				}
				else
				{
					this.y = 1f;
					this.z = 2.3f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit6();
					}
					else
					{
						this.Houzihit7();
					}
				}
			}
		}
		else if (other.gameObject.name == "shengsuocc" && this.tmpd4 && base.gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
		{
			if (Vector3.Distance(nv2.transform.position, base.gameObject.transform.position) < 22f)
			{
				PersonAttack_nv2.shengzistop = true;
				UnityEngine.Object.Destroy(other.gameObject);
				if (nv2.GetComponent<caozuo_nv2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
					this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
					if (UnityEngine.Random.Range(0, 10) > 6)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
					}
					// The rope deals 4 plus the pingjia bonus and adds 3 rage. It has no gongjiadd
					// or buff term.
					this.life -= 4f;
					if (zhuangtai.pingjia == 3)
					{
						this.life -= 2.5f;
					}
					else if (zhuangtai.pingjia == 4)
					{
						this.life -= 5f;
					}
					else if (zhuangtai.pingjia == 5)
					{
						this.life -= 10f;
					}
					else if (zhuangtai.pingjia == 6)
					{
						this.life -= 17.5f;
					}
					else if (zhuangtai.pingjia == 7)
					{
						this.life -= 25f;
					}
					zhuangtai.nuqi_nv2 += 3f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
					this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				else
				{
					this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
					this.life -= 0.5f;
				}
				this.tmpd4 = false;
				this.tm4 = 0f;
				PersonAttack_nv2.dazhong = true;
				this.mintime4 = 0.05f;
				this.y = 0f;
				this.z = 0.3f;
				if (UnityEngine.Random.Range(0, 10) >= 0)
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						this.y = 2f;
						if (UnityEngine.Random.Range(0, 10) > 5)
						{
							this.Houzihit1();
						}
						else
						{
							this.Houzihit2();
						}
					}
					else
					{
						this.y = -1f;
						this.z = 2.3f;
						if (UnityEngine.Random.Range(0, 10) > 5)
						{
							this.Houzihit6();
						}
						else
						{
							this.Houzihit7();
						}
					}
				}
			}
		}
		else if ((other.gameObject.name == "jian_huali1(Clone)" && this.tmpd4) || (other.gameObject.name == "jian_konghuali1(Clone)" && this.tmpd4))
		{
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2f);
				if (UnityEngine.Random.Range(0, 10) > 6)
				{
					this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
				}
				// This table is the usual pingjia bonus scaled by 0.8 (2, 4, 8, 14, 20).
				// gongjiadd_nv2 is taken at 0.5 * 0.8 = 0.4. Example: pingjia 6 and gongjiadd_nv2
				// 10 give 8 + 14 + 4 = 26.
				this.life -= 8f;
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 2f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 4f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 8f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 14f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 20f;
				}
				this.life -= zhuangtai.gongjiadd_nv2 * 0.5f * 0.8f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd;
				}
				this.jian[NiaorenHit.jiannum].active = true;
				this.jian[NiaorenHit.jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
				if (NiaorenHit.jiannum == 11)
				{
					NiaorenHit.jiannum = 0;
				}
				else
				{
					NiaorenHit.jiannum++;
				}
				zhuangtai.nuqi_nv2 += 0.2f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f, "huali_nv2");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				if (UnityEngine.Random.Range(0, 10) > 6)
				{
					this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
				}
				this.life -= 0.5f;
			}
			this.tmpd4 = false;
			this.tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			this.mintime4 = 0.1f;
			this.y = 0f;
			this.z = 1f;
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit1();
					}
					else
					{
						this.Houzihit2();
					}
				}
				else
				{
					this.z = 4f;
					this.y = -2f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit6();
					}
					else
					{
						this.Houzihit7();
					}
				}
			}
		}
		else if ((other.gameObject.name == "jian_zhongji(Clone)" && this.tmpd4) || (other.gameObject.name == "jian_zhongji1(Clone)" && this.tmpd4))
		{
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
				if (UnityEngine.Random.Range(0, 10) > 5)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
				}
				this.life -= 35f;
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 25f;
				}
				this.life -= zhuangtai.gongjiadd_nv2 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd;
				}
				if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				zhuangtai.nuqi_nv2 += 5f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
				this.life -= 0.5f;
			}
			this.tmpd4 = false;
			this.tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			this.mintime4 = 0.3f;
			this.y = 0f;
			this.z = 6f;
			// jian_zhongji gives a ground or air flinch, with z 6 on the ground or z 9 and y -2 in
			// the air. jian_zhongji1 instead launches with y 1 and almost no push.
			if (other.gameObject.name == "jian_zhongji(Clone)")
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit1();
					}
					else
					{
						this.Houzihit2();
					}
				}
				else
				{
					this.z = 9f;
					this.y = -2f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit6();
					}
					else
					{
						this.Houzihit7();
					}
				}
			}
			else if (other.gameObject.name == "jian_zhongji1(Clone)")
			{
				this.z = 0.2f;
				this.y = 1f;
				this.Houzihitfukong();
			}
		}
		else if (other.gameObject.name == "jian_huali2(Clone)" && this.tmpd4)
		{
			// jian_huali2 deals no damage. The projectile is destroyed and jian_dingshen is
			// activated along with its children; that object then hits through the next branch
			// under its own gate.
			UnityEngine.Object.Destroy(other.gameObject);
			this.tmpd4 = false;
			this.tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			this.mintime4 = 0.1f;
			this.jian_dingshen.SetActiveRecursively(true);
		}
		else if (other.gameObject.name == "jian_dingshen" && this.tmpd_nv2dingshen && this.life > 0f)
		{
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				if (base.gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack && base.gameObject.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
				{
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
					return;
				}
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 1f);
				this.dajitexiao(this.gongtexiao, 0f, 0f, UnityEngine.Random.Range(0, 360), 1f);
				if (UnityEngine.Random.Range(0, 10) > 6)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
				}
				this.life -= 4f;
				zhuangtai.nuqi_nv2 += 0.1f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "suoming_nv2");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				this.dajitexiao(this.gongtexiao, 0f, 0f, UnityEngine.Random.Range(0, 360), 1f);
				this.life -= 0.1f;
			}
			this.tmpd_nv2dingshen = false;
			this.tm_nv2dingshen = 0f;
			PersonAttack_nv2.dazhong = true;
			this.mintime_nv2dingshen = 0.15f;
			this.y = 0f;
			this.z = 0f;
			if (base.GetComponent<CharacterController>().isGrounded)
			{
				if (UnityEngine.Random.Range(0, 10) > 5)
				{
					this.Houzihit1();
				}
				else
				{
					this.Houzihit2();
				}
			}
			else if (UnityEngine.Random.Range(0, 10) > 5)
			{
				this.Houzihit6();
			}
			else
			{
				this.Houzihit7();
			}
		}
		else if (other.gameObject.name == "dazhao1_qy(Clone)" && this.tmpd4)
		{
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.6f, 5f);
				if (UnityEngine.Random.Range(0, 10) > 6)
				{
					this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
				}
				this.life -= 10f;
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 25f;
				}
				this.life -= zhuangtai.gongjiadd_nv2 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd;
				}
				this.jian[NiaorenHit.jiannum].active = true;
				this.jian[NiaorenHit.jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
				if (NiaorenHit.jiannum == 11)
				{
					NiaorenHit.jiannum = 0;
				}
				else
				{
					NiaorenHit.jiannum++;
				}
				this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "dazhao_nv2");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				if (UnityEngine.Random.Range(0, 10) > 6)
				{
					this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
				}
				this.life -= 0.5f;
			}
			this.tmpd4 = false;
			this.tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			this.mintime4 = 0.2f;
			this.y = 0f;
			this.z = 1f;
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit1();
					}
					else
					{
						this.Houzihit2();
					}
				}
				else
				{
					this.z = 4f;
					this.y = -2f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit6();
					}
					else
					{
						this.Houzihit7();
					}
				}
			}
		}
		else if (other.gameObject.name == "dazhao2(Clone)" && this.tmpd4)
		{
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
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
				// dazhao2 deals 160 plus bonuses when nv2 is controlled, and it always knocks down
				// with hit10 and z 5.
				this.life -= 160f;
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 25f;
				}
				this.life -= zhuangtai.gongjiadd_nv2 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd;
				}
				this.jian[NiaorenHit.jiannum].active = true;
				this.jian[NiaorenHit.jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
				if (NiaorenHit.jiannum == 11)
				{
					NiaorenHit.jiannum = 0;
				}
				else
				{
					NiaorenHit.jiannum++;
				}
				this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "dazhao_nv2");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				if (UnityEngine.Random.Range(0, 10) > 6)
				{
					this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
				}
				this.life -= 0.5f;
			}
			this.tmpd4 = false;
			this.tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			this.mintime4 = 0.5f;
			this.y = 0f;
			this.z = 5f;
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				this.Houzihit10();
			}
		}
		else if (other.gameObject.name == "qishou1cc(Clone)" && this.tmpd3)
		{
			lianjicc.lianji++;
			lianjicc.lianjidjs = 1f;
			this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
			if (UnityEngine.Random.Range(0, 10) > 5)
			{
				this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
				this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
				this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
			}
			this.life -= 20f;
			if (zhuangtai.pingjia == 3)
			{
				this.life -= 2.5f;
			}
			else if (zhuangtai.pingjia == 4)
			{
				this.life -= 5f;
			}
			else if (zhuangtai.pingjia == 5)
			{
				this.life -= 10f;
			}
			else if (zhuangtai.pingjia == 6)
			{
				this.life -= 17.5f;
			}
			else if (zhuangtai.pingjia == 7)
			{
				this.life -= 25f;
			}
			this.life -= zhuangtai.gongjiadd_nv1 * 0.5f;
			if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
			{
				this.life -= zhuangtai.buff_gongjiadd;
			}
			Time.timeScale = 0.8f;
			zhuangtai.nuqi_nv1 += 1f;
			this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			this.tmpd3 = false;
			this.tm3 = 0f;
			this.mintime3 = 0.5f;
			this.y = 0f;
			this.z = 0.3f;
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.y = 2f;
					this.z = 5.3f;
					this.Houzihit3();
				}
				else
				{
					this.y = -1.5f;
					this.z = 5.3f;
					if (UnityEngine.Random.Range(0, 10) > 5)
					{
						this.Houzihit6();
					}
					else
					{
						this.Houzihit7();
					}
				}
			}
		}
		else if ((other.gameObject.name == "Bip01 L Toe0Nub" && this.tmpd4) || (other.gameObject.name == "Bip01 R Toe0Nub" && this.tmpd4))
		{
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
				if (UnityEngine.Random.Range(0, 10) > 5)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
				}
				// A controlled kick takes only the pingjia, gongjiadd and buff terms here. Base
				// damage is applied below for every accepted kick.
				if (zhuangtai.pingjia == 3)
				{
					this.life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					this.life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					this.life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					this.life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					this.life -= 25f;
				}
				this.life -= zhuangtai.gongjiadd_nv2 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					this.life -= zhuangtai.buff_gongjiadd;
				}
				if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
				this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			this.tmpd4 = false;
			this.tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			// Base damage follows nv2's kongzhong_zhongjieji clip. Before 2.2 s, the kick lifts
			// the enemy slightly (y 0.1), takes 15 and sets a 0.25 s gate. From 2.2 s, it launches
			// higher (y 0.62, z 1), takes 25 and sets a 0.1 s gate.
			if (nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f)
			{
				this.mintime4 = 0.25f;
				this.z = 0.2f;
				this.y = 0.1f;
				this.Houzihitfukong();
				this.life -= 15f;
			}
			else
			{
				this.mintime4 = 0.1f;
				this.z = 1f;
				this.y = 0.62f;
				this.Houzihitfukong();
				this.life -= 25f;
			}
		}
		// The death test runs after every contact that reaches it, including gated or unmatched
		// names. A life already at or below zero is therefore resolved on the next trigger of any
		// kind.
		if (this.life <= 0f)
		{
			// The death effect uses siwang on the ground and siwangkong in the air. It spawns 0.5
			// above the pivot when zhuangtai.red is set and 1.5 otherwise.
			if (zhuangtai.red)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					this.dajitexiao(this.siwang, 0f, 195f, -5f, 0.5f);
				}
				else
				{
					this.dajitexiao(this.siwangkong, 0f, 195f, -5f, 0.5f);
				}
			}
			else if (base.GetComponent<CharacterController>().isGrounded)
			{
				this.dajitexiao(this.siwang, 0f, 195f, -5f, 1.5f);
			}
			else
			{
				this.dajitexiao(this.siwangkong, 0f, 195f, -5f, 1.5f);
			}
			// jingyuan's jinghua_open receives NiaorenCaozuo's target before open() is called, so
			// the target must be set before opening.
			this.jingyuan.GetComponent<jinghua_open>().target = base.gameObject.GetComponent<NiaorenCaozuo>().target.gameObject;
			this.jingyuan.GetComponent<jinghua_open>().open();
			guai.chouhen = 0;
			// The object is moved far away before Destroy, which takes effect only at the end of
			// the frame. Until then the enemy stays out of range of other contacts and checks.
			base.gameObject.transform.position = new Vector3(10000f, -10000f, 100000f);
			// Slow motion at 0.3 is applied only when the character this enemy was targeting is
			// the player-controlled one.
			if (base.gameObject.GetComponent<NiaorenCaozuo>().target == nv2)
			{
				if (nv2.GetComponent<caozuo_nv2>().enabled)
				{
					Time.timeScale = 0.3f;
				}
			}
			else if (base.gameObject.GetComponent<NiaorenCaozuo>().target == nan1)
			{
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					Time.timeScale = 0.3f;
				}
			}
			else if (base.gameObject.GetComponent<NiaorenCaozuo>().target == nan2)
			{
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					Time.timeScale = 0.3f;
				}
			}
			else if (base.gameObject.GetComponent<NiaorenCaozuo>().target == nv1 && nv1.GetComponent<caozuo_nv1>().enabled)
			{
				Time.timeScale = 0.3f;
			}
			// When mimipd is set, every character whose caozuo component is enabled gains 12 life
			// in zhuangtai.
			if (this.mimipd)
			{
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					zhuangtai.life_nan1 += 12f;
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					zhuangtai.life_nan2 += 12f;
				}
				if (nv1.GetComponent<caozuo_nv1>().enabled)
				{
					zhuangtai.life_nv1 += 12f;
				}
				if (nv2.GetComponent<caozuo_nv2>().enabled)
				{
					zhuangtai.life_nv2 += 12f;
				}
			}
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	/// <summary>
	/// Public fire tick. It ignores the tmpd3 gate and always lands, dealing 1 damage. It closes
	/// nv1's gate for 0.05 s, adds a combo and flinches the enemy with hit1 or hit2 at even odds,
	/// with z 0 so there is no push. It has no death check of its own, so a life at zero is
	/// resolved on the next OnTriggerEnter.
	/// </summary>
	public void huoshao()
	{
		this.tmpd3 = false;
		this.tm3 = 0f;
		PersonAttack_nv1.dazhong = true;
		this.mintime3 = 0.05f;
		this.life -= 1f;
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1f;
		this.z = 0f;
		if (UnityEngine.Random.Range(0, 10) < 5)
		{
			this.Houzihit1();
			return;
		}
		this.Houzihit2();
	}

	/// <summary>
	/// Spawns an effect rotated relative to this enemy: the enemy's Euler angles plus (x, y, z),
	/// placed at its position raised by posy. Prefabs whose name is in the listed blood names are
	/// skipped unless zhuangtai.red is set. Example: an enemy at yaw 90 with offsets (0, 195, -5)
	/// spawns the effect at Euler (0, 285, -5).
	/// </summary>
	private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
	{
		if (!zhuangtai.red && (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue"))
		{
			return;
		}
		Vector3 euler = base.transform.rotation.eulerAngles;
		euler += new Vector3(x, y, z);
		// cc is a reused field. Quaternion is a struct, so Instantiate receives the value and
		// later calls do not affect effects already spawned.
		this.cc.eulerAngles = euler;
		UnityEngine.Object.Instantiate<GameObject>(texiao, base.transform.position + new Vector3(0f, posy, 0f), this.cc);
	}

	/// <summary>
	/// The point nv2 is pulled toward during the grab phases in FixedUpdate.
	/// </summary>
	public Transform nv2zhua_target;

	/// <summary>
	/// The current hit reaction. AttackUpdate acts on it only while NiaorenAnimation.state is hit.
	/// </summary>
	public NiaorenHit.Hero_Hit state;

	/// <summary>
	/// Horizontal knockback strength that the reaction methods read on every step. Positive values
	/// push through a negative movez, and negative values pull. Each trigger branch sets it before
	/// calling Houzihit*.
	/// </summary>
	private float z;

	/// <summary>
	/// Vertical launch strength read by hitfukong, which multiplies it by 18.5 down to -3 across
	/// its bands. The slam sets it to 0.5 on landing.
	/// </summary>
	private float y = 1f;

	private Transform target_ren;

	public GameObject xiangjitarget;

	/// <summary>
	/// One-shot latch for the grab strikes in FixedUpdate, shared by the dmshangtiao1 and
	/// dmshangtiao2 phases.
	/// </summary>
	private bool chufa;

	private bool laguai;

	/// <summary>
	/// Playback speed of beiji01 in hitdazhao. It is not reassigned in this class.
	/// </summary>
	private float dazhaosudu = 1f;

	public GameObject shoujiyinxiao;

	/// <summary>
	/// Threshold for tm. Branches reassign it per attack, so the wait before the next nan1 contact
	/// depends on the last accepted hit.
	/// </summary>
	private float mintime = 0.3f;

	private float tm;

	/// <summary>
	/// Starts false. With tm at 0 and mintime at 0.3, the enemy ignores nan1 for its first 0.3 s,
	/// about 16 steps at 0.02; the other gates start the same way.
	/// </summary>
	private bool tmpd;

	private float mintime2 = 0.3f;

	private float tm2;

	private bool tmpd2;

	private float mintime3 = 0.3f;

	private float tm3;

	/// <summary>
	/// nv1's gate. huoshao also closes it, so a fire tick delays the next nv1 projectile by at
	/// least 0.05 s.
	/// </summary>
	private bool tmpd3;

	private float mintime4 = 0.3f;

	private float tm4;

	private bool tmpd4;

	private float mintime_nv2dingshen = 0.3f;

	private float tm_nv2dingshen;

	/// <summary>
	/// Separate gate for jian_dingshen ticks, so they do not consume nv2's main gate.
	/// </summary>
	private bool tmpd_nv2dingshen;

	public bool qianhoupd;

	private float luodilianzhao = 0.35f;

	private Quaternion cc = default(Quaternion);

	public GameObject fangyu;

	public GameObject texiao1;

	public GameObject texiao2;

	public GameObject texiao3;

	public GameObject gongtexiao;

	public GameObject huotexiao;

	public GameObject bingtexiao;

	public GameObject xueji1;

	public GameObject xueji2;

	public GameObject xueji3;

	public GameObject siwang;

	public GameObject siwangkong;

	/// <summary>
	/// Replaced in Start when hard is 1 to 3. It can go below zero; the death test uses &lt;= 0.
	/// </summary>
	public float life = 100f;

	public GameObject wupin;

	public Transform nan1;

	public Transform nan2;

	public Transform nv1;

	public Transform nv2;

	/// <summary>
	/// Ring of objects activated on nv2 arrow and dazhao hits. It needs at least 12 entries,
	/// because jiannum wraps after 11.
	/// </summary>
	public GameObject[] jian;

	public GameObject jian_dingshen;

	/// <summary>
	/// Static, so every enemy carrying this component advances the same index into its own jian
	/// array.
	/// </summary>
	public static int jiannum = 0;

	/// <summary>
	/// When set, killing this enemy heals each controlled character by 12.
	/// </summary>
	public bool mimipd;

	/// <summary>
	/// Object whose jinghua_open is aimed at this enemy's target and opened on death.
	/// </summary>
	public GameObject jingyuan;

	/// <summary>
	/// Reaction kinds. hit0 is the idle value, and AttackUpdate dispatches on the other members by
	/// name, not by numeric order.
	/// </summary>
	public enum Hero_Hit
	{
		hit0,
		hit1,
		hit2,
		hit3,
		hit10,
		hitfukong,
		hit6,
		hit7,
		hitxiapi,
		hitdazhao
	}
}
