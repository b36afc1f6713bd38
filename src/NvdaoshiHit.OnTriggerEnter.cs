using System;
using UnityEngine;

public partial class NvdaoshiHit : MonoBehaviour
{
	/// <summary>
	/// Unity calls this once for each collider that enters. The name sections below test different
	/// names, so one call runs at most one of them. The death check at the end is then reached
	/// unless a fangyu branch returned first.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		// Everything depends on this object's NvdaoshiAttack state not being fangyu on entry. If
		// it is fangyu, the call changes nothing at all, and the life check at the end is skipped
		// as well.
		if ((base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu))
		{
			// The wuqi_nan1 and jianqi1 sections share the tmpd gate. Once either one registers,
			// both ignore further contacts until tmpd is true again, and no line in this method
			// sets it back to true.
			if ((other.gameObject.name == "wuqi_nan1") && this.tmpd)
			{
				// The pingjia, gongjiadd and buff amounts below are subtracted before the nan1
				// state is examined, and only while nan1's caozuo_nan1 is enabled. They stay
				// subtracted even if the branch chosen later returns on the fangyu path.
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					// Random.Range(0, 10) with ints returns 0 to 9, so > 5 accepts 6..9, four of
					// ten values. The 0.5 raise is therefore tried only while BloodAmount is under
					// 0.2; for example, 0.1 becomes 0.6.
					if ((BleedBehavior.BloodAmount < 0.2f) && (UnityEngine.Random.Range(0, 10) > 5))
					{
						BleedBehavior.BloodAmount += 0.5f;
					}
					// minBloodAmount is zeroed on every enabled contact, whether or not the random
					// roll above raised BloodAmount.
					BleedBehavior.minBloodAmount = 0f;
					// pingjia selects a flat extra: 3 gives 2.5, 4 gives 5, 5 gives 10, 6 gives
					// 17.5 and 7 gives 25. Any other value, such as 0..2 or 8, adds nothing. The
					// same table recurs in most later sections.
					if (global::zhuangtai.pingjia == 3)
					{
						this.life -= 2.5f;
					}
					else if (global::zhuangtai.pingjia == 4)
					{
						this.life -= 5f;
					}
					else if (global::zhuangtai.pingjia == 5)
					{
						this.life -= 10f;
					}
					else if (global::zhuangtai.pingjia == 6)
					{
						this.life -= 17.5f;
					}
					else if (global::zhuangtai.pingjia == 7)
					{
						this.life -= 25f;
					}
					// gongjiadd_nan1 counts at half weight, so a value of 20 removes 10 more life.
					// Together with pingjia 5 that is 20 life gone before the move's own
					// subtraction.
					this.life -= global::zhuangtai.gongjiadd_nan1 * 0.5f;
					// buff_gongjiadd is taken in full if either nan1 buff timer is still above
					// zero. If both timers are 0 or below, it is skipped.
					if (((global::zhuangtai.buff_gongjitime_nan1 > 0f) || (global::zhuangtai.buff_wuditime_nan1 > 0f)))
					{
						this.life -= global::zhuangtai.buff_gongjiadd;
					}
				}
				// Registration happens for every wuqi_nan1 contact, enabled or not. The gate
				// closes, tm restarts at 0, PersonAttack_nan1.dazhong is raised, and mintime gets
				// 0.2, which most move branches below replace.
				this.tmpd = false;
				this.tm = 0f;
				PersonAttack_nan1.dazhong = true;
				this.mintime = 0.2f;
				// nuqi_nan1 gains 1 per registered contact before the move is known, so even a
				// fangyu return keeps this gain. Several moves add more further down.
				global::zhuangtai.nuqi_nan1 += 1f;
				// The move comes from nan1's PersonAttack_nan1 state through one else-if chain. A
				// state not listed matches nothing, so only the registration above and any bonus
				// subtraction take effect.
				if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1))
				{
					// Each move branch sets its own mintime and z first. Those values stay in
					// place even if the branch then returns on the fangyu path.
					this.mintime = 0.3f;
					this.z = 1.5f;
					// First case: this object is itself in the attack animation state and not in
					// fangyu. Only the texiao1 effect plays and no Houzihit call is made, but the
					// life subtraction block after this if chain still runs.
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						// These are the same dajitexiao values as the third case uses below, so
						// the effect is identical with or without a Houzihit call.
						this.dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						// The fangyu path is taken when this object is attacking in the fangyu
						// state, or when state is Hero_Hit.fangyushouji. It returns immediately,
						// skipping the move's life subtraction, the lianji step and the death
						// check at the end. The nuqi gain and any bonus subtraction above were
						// already applied.
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							// On the fangyu path only the Shake call needs caozuo_nan1 enabled;
							// Houzifangyu and the fangyu effect run either way.
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						// Third case: a Houzihit call is chosen only while nan1's caozuo_nan1 is
						// enabled, but the texiao1 effect at the end of this else plays
						// regardless.
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							if (base.GetComponent<CharacterController>().isGrounded)
							{
								// On the ground, if the beijiluodi clip time is still below
								// luodilianzhao while in jumpluodi, the landing case uses
								// Houzihit6, the same call as in the air. Any other grounded
								// contact uses Houzihit1.
								if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
								{
									this.Houzihit6();
								}
								else
								{
									this.z = 1.5f;
									this.Houzihit1();
								}
							}
							else
							{
								// In the air attack1 always uses Houzihit6, whatever the
								// beijiluodi time is.
								this.Houzihit6();
							}
						}
						this.dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
					}
					// This is attack1's life block, shared by the first and third cases: a lianji
					// step, a 50 percent xueji roll, the addpingjia entry and a base of 15.
					// Example: pingjia 5 and gongjiadd_nan1 20 with no buff remove 10 + 10 + 15 =
					// 35 life.
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						// Random.Range(0, 10) < 5 accepts 0..4, half of the ten values. So the
						// xueji effects and the chuxue call appear on about half of enabled hits.
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
							// chuxue receives this GameObject; it is called only on the same roll
							// as the two xueji effects.
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						// lianjicc.addpingjia_nan1 takes a weight and a key string. attack1 and
						// attack2 both pass 1 with the same key, putonggongji1_nan1.
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
						this.life -= 15f;
					}
				}
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2))
				{
					// attack2 follows attack1 with z 2.5 and its own dajitexiao values. The
					// landing and airborne cases use Houzihit7 instead of Houzihit6, and the
					// grounded case uses Houzihit2.
					this.mintime = 0.3f;
					this.z = 2.5f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, -10f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							if (base.GetComponent<CharacterController>().isGrounded)
							{
								if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
								{
									this.Houzihit7();
								}
								else
								{
									this.Houzihit2();
								}
							}
							else
							{
								this.Houzihit7();
							}
						}
						this.dajitexiao(texiao1, 0f, 0f, -10f, 1.5f);
					}
					// attack2's life block rolls the xueji effects at 50 percent but makes no
					// chuxue call, and its base is again 15.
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
						this.life -= 15f;
					}
				}
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3))
				{
					// attack3 starts with z 10. The grounded case below lowers it to 3 before
					// Houzihit3, while the landing and airborne cases keep 10 for Houzihit6.
					this.mintime = 0.3f;
					this.z = 10f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							if (base.GetComponent<CharacterController>().isGrounded)
							{
								if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
								{
									this.Houzihit6();
								}
								else
								{
									this.z = 3f;
									this.Houzihit3();
								}
							}
							else
							{
								this.Houzihit6();
							}
						}
						this.dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
					}
					// attack3's life block also raises MouseLookcc.layuan with layuanfx 1 and
					// always makes a Shake call, in addition to the 50 percent xueji roll.
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						// layuan and layuanfx are static on MouseLookcc, so each hit that sets
						// them overwrites the values an earlier hit left.
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = 1f;
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
							this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						// This Shake call runs on every enabled attack3 hit, independent of the
						// xueji roll above it.
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
						this.life -= 15f;
					}
				}
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4))
				{
					// attack4 is divided by the time of nan1's putonggongji4 clip into open
					// windows: (0.2, 0.4), (0.5, 0.7), (0.8, 1.0) and (1.6, 1.9). A time of 0.45,
					// or exactly 0.4, matches no window, so that contact gets only the
					// registration with mintime 0.2 and no move subtraction.
					this.mintime = 0.2f;
					if ((this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.2f) && (this.nan1.GetComponent<Animation>()["putonggongji4"].time < 0.4f))
					{
						// The first three windows set z 0.01 and use the same fangyu test as
						// attack1. Unlike attack1, the third case here plays no effect after its
						// Houzihit call; the texiao1 calls sit in the life block instead.
						this.z = 0.01f;
						if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
						{
							this.dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
						}
						else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
						{
							this.Houzifangyu();
							this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
							if (this.nan1.GetComponent<caozuo_nan1>().enabled)
							{
								Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
							}
							return;
						}
						else
						{
							if (this.nan1.GetComponent<caozuo_nan1>().enabled)
							{
								if (base.GetComponent<CharacterController>().isGrounded)
								{
									if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
									{
										this.Houzihit7();
									}
									else
									{
										this.Houzihit1();
									}
								}
								else
								{
									this.Houzihit7();
								}
							}
						}
						// Window 1's life block always plays both xueji effects, with no random
						// roll, and passes 0.5 to addpingjia_nan1 rather than 1.
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							lianjicc.lianji++;
							lianjicc.lianjidjs = 1f;
							MouseLookcc.layuan = true;
							// layuanfx is the negated putonggongji4 time read through
							// NvdaoshiAnimation.target's Animation, not through nan1. If target is
							// nan1, a time of 0.3 gives -0.3.
							MouseLookcc.layuanfx = -this.gameObject.GetComponent<NvdaoshiAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
							this.dajitexiao(texiao1, 0f, 0f, 25f, 1.5f);
							this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
							this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
							this.life -= 15f;
						}
					}
					else if ((this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.5f) && (this.nan1.GetComponent<Animation>()["putonggongji4"].time < 0.7f))
					{
						// In window 2 a grounded contact uses Houzihit2, while landing and
						// airborne contacts use Houzihit6.
						this.z = 0.01f;
						if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
						{
							this.dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
						}
						else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
						{
							this.Houzifangyu();
							this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
							if (this.nan1.GetComponent<caozuo_nan1>().enabled)
							{
								Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
							}
							return;
						}
						else
						{
							if (this.nan1.GetComponent<caozuo_nan1>().enabled)
							{
								if (base.GetComponent<CharacterController>().isGrounded)
								{
									if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
									{
										this.Houzihit6();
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
						}
						// Window 2 rolls the xueji effects at 50 percent and makes the chuxue call
						// on the same roll.
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							lianjicc.lianji++;
							lianjicc.lianjidjs = 1f;
							MouseLookcc.layuan = true;
							MouseLookcc.layuanfx = -this.gameObject.GetComponent<NvdaoshiAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
							this.dajitexiao(texiao1, 0f, 0f, -15f, 1.5f);
							if (UnityEngine.Random.Range(0, 10) < 5)
							{
								this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
								this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
								this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
							}
							this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
							this.life -= 15f;
						}
					}
					else if ((this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.8f) && (this.nan1.GetComponent<Animation>()["putonggongji4"].time < 1f))
					{
						// Window 3 chooses calls like window 1: Houzihit1 on the ground, and
						// Houzihit7 on landing or in the air.
						this.z = 0.01f;
						if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
						{
							this.dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
						}
						else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
						{
							this.Houzifangyu();
							this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
							if (this.nan1.GetComponent<caozuo_nan1>().enabled)
							{
								Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
							}
							return;
						}
						else
						{
							if (this.nan1.GetComponent<caozuo_nan1>().enabled)
							{
								if (base.GetComponent<CharacterController>().isGrounded)
								{
									if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
									{
										this.Houzihit7();
									}
									else
									{
										this.Houzihit1();
									}
								}
								else
								{
									this.Houzihit7();
								}
							}
						}
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							lianjicc.lianji++;
							lianjicc.lianjidjs = 1f;
							MouseLookcc.layuan = true;
							// Window 3 doubles the clip time before negating it, so a time of 0.9
							// gives layuanfx -1.8.
							MouseLookcc.layuanfx = -(this.gameObject.GetComponent<NvdaoshiAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2f);
							this.dajitexiao(texiao1, 0f, 0f, 25f, 1.5f);
							this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
							this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
							this.life -= 15f;
						}
					}
					else if ((this.nan1.GetComponent<Animation>()["putonggongji4"].time > 1.6f) && (this.nan1.GetComponent<Animation>()["putonggongji4"].time < 1.9f))
					{
						// Window 4 uses mintime 0.35 and z 18, and a grounded contact here uses
						// Houzihit7 rather than Houzihit1.
						this.mintime = 0.35f;
						this.z = 18f;
						if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
						{
							this.dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
						}
						else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
						{
							this.Houzifangyu();
							this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
							if (this.nan1.GetComponent<caozuo_nan1>().enabled)
							{
								Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
							}
							return;
						}
						else
						{
							if (this.nan1.GetComponent<caozuo_nan1>().enabled)
							{
								if (base.GetComponent<CharacterController>().isGrounded)
								{
									if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
									{
										this.Houzihit6();
									}
									else
									{
										this.Houzihit7();
									}
								}
								else
								{
									this.Houzihit6();
								}
							}
						}
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							lianjicc.lianji++;
							lianjicc.lianjidjs = 1f;
							MouseLookcc.layuan = true;
							MouseLookcc.layuanfx = -(this.gameObject.GetComponent<NvdaoshiAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2f);
							// Window 4 adds a Shake of 1.5 and 6 on every enabled hit.
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
							this.dajitexiao(texiao1, 0f, 0f, -35f, 1.5f);
							if (UnityEngine.Random.Range(0, 10) < 5)
							{
								this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
								this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
								this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
								// Only when the 50 percent xueji roll succeeds does this window
								// also set Time.timeScale to 0.8. The global scale stays at that
								// value until another line in the program changes it.
								Time.timeScale = 0.8f;
							}
							this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
							this.life -= 15f;
						}
					}
				}
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5))
				{
					// attack5 has no fangyu test: every enabled contact gets Houzihit10. Its life
					// block removes 35, adds 8 nuqi on top of the 1 above (9 in all), and sets
					// Time.timeScale to 0.4.
					this.mintime = 0.3f;
					this.z = 6f;
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						this.Houzihit10();
					}
					this.dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						MouseLookcc.layuan = true;
						// A fixed layuanfx of -2, unlike attack4 where it follows the clip time.
						MouseLookcc.layuanfx = -2f;
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						// Each slow-down sets the scale outright rather than multiplying it, so
						// this 0.4 replaces any earlier value.
						Time.timeScale = 0.4f;
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
						global::zhuangtai.nuqi_nan1 += 8f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "putonggongji5_nan1");
						this.life -= 35f;
					}
				}
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2))
				{
					// dmhuali2 draws tmprd once from Range(0, 3), which gives 0, 1 or 2, before
					// any branch. The same value then selects the Houzihit call in whichever case
					// below uses it.
					this.z = 3.5f;
					this.y = 0.5f;
					int tmprd = UnityEngine.Random.Range(0, 3);
					this.mintime = 0.1f;
					// Within 1.55 to 1.8 of dimianhuali2, z becomes 0 and y 0.1, and a contact
					// outside the attack or fangyu cases gets Houzihitfukong. Outside this window
					// the usual three cases apply with the random choice below.
					if ((this.nan1.GetComponent<Animation>()["dimianhuali2"].time > 1.55f) && (this.nan1.GetComponent<Animation>()["dimianhuali2"].time < 1.8f))
					{
						this.z = 0f;
						this.y = 0.1f;
						if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
						{
							this.dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
						}
						else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
						{
							this.Houzifangyu();
							this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
							if (this.nan1.GetComponent<caozuo_nan1>().enabled)
							{
								Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
							}
							return;
						}
						else
						{
							// The CharacterController radius is set to 0.00011 before
							// Houzihitfukong on this path; no line in this method sets it back.
							base.GetComponent<CharacterController>().radius = 0.00011f;
							if (this.nan1.GetComponent<caozuo_nan1>().enabled)
							{
								Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
								// Time.timeScale 0.3 and the Shake call need caozuo_nan1 enabled;
								// the radius change and Houzihitfukong do not.
								Time.timeScale = 0.3f;
							}
							this.Houzihitfukong();
						}
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						// Unlike attack1 to attack4, this choice has no caozuo_nan1 test, so it
						// runs for any nan1 contact in this state.
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							// For a landing or airborne contact, z is 8.5 and tmprd 0 or 2 gives
							// Houzihit7 while 1 gives Houzihit6, so Houzihit7 is twice as likely.
							// On the ground z is 3 and tmprd 0, 1 and 2 give Houzihit1, Houzihit2
							// and Houzihit3 with equal chance.
							if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
							{
								this.z = 8.5f;
								if ((tmprd == 0))
								{
									this.Houzihit7();
								}
								else if ((tmprd == 1))
								{
									this.Houzihit6();
								}
								else if ((tmprd == 2))
								{
									this.Houzihit7();
								}
							}
							else
							{
								this.z = 3f;
								if ((tmprd == 0))
								{
									this.Houzihit1();
								}
								else if ((tmprd == 1))
								{
									this.Houzihit2();
								}
								else if ((tmprd == 2))
								{
									this.Houzihit3();
								}
							}
						}
						else
						{
							this.z = 8.5f;
							if ((tmprd == 0))
							{
								this.Houzihit7();
							}
							else if ((tmprd == 1))
							{
								this.Houzihit6();
							}
							else if ((tmprd == 2))
							{
								this.Houzihit7();
							}
						}
					}
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						MouseLookcc.layuan = true;
						// layuanfx here is positive and grows with the dimianhuali2 time, so 1.6
						// gives 3.2.
						MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["dimianhuali2"].time * 2f;
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						// The key huali2_nan1 with weight 0.5 is also passed by zhongjie1 below.
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
						this.life -= 15f;
					}
				}
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1))
				{
					// zhongjie1 has no fangyu test and no Houzihit call outside its window. Only
					// within 0.25 to 0.5 of zhongjieji_KongZhong_1 does this object get
					// Houzihitfukong, with z 0, y 0.01 and the radius set first.
					this.z = 3.5f;
					this.y = 0.5f;
					int tmpn1 = UnityEngine.Random.Range(0, 3);
					this.mintime = 0.1f;
					if ((this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.25f) && (this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.5f))
					{
						this.z = 0f;
						this.y = 0.01f;
						// The radius change and Houzihitfukong in this window run whether or not
						// caozuo_nan1 is enabled; only the Shake call needs it.
						base.GetComponent<CharacterController>().radius = 0.00011f;
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
						}
						this.Houzihitfukong();
					}
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time * 2f;
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						// zhongjie1 is the only nan1 move that passes texiao3 to dajitexiao, and
						// it removes 10 rather than 15.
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
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1))
				{
					// dmhuali1 sets z to -0.1. On the ground it splits 50/50 between Houzihit1 and
					// Houzihit2, with Houzihit7 for the landing case, and in the air it uses
					// Houzihit6; none of this needs caozuo_nan1.
					this.z = -0.1f;
					this.mintime = 0.1f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
							{
								this.Houzihit7();
							}
							else if ((UnityEngine.Random.Range(0, 10) < 5))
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
						// The last argument here is 2.5, against 1.5 for most nan1 hits; the xueji
						// calls in the life block below use 2.5 as well.
						this.dajitexiao(texiao1, 0f, 0f, -55f, 2.5f);
					}
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						MouseLookcc.layuan = true;
						// layuanfx is the negated dimianhualijineng1 time. This move makes no
						// addpingjia_nan1 call, so it only adds the lianji step and the 15 life
						// loss.
						MouseLookcc.layuanfx = -this.nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
							this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						this.life -= 15f;
					}
				}
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2))
				{
					// y is set to 0 for qishou1_2, so no y value left by an earlier hit remains
					// for this move.
					this.y = 0f;
					this.z = 3.5f;
					this.mintime = 0.3f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						// Within 1.4 to 1.6 of dimianqishou1_2, this contact always plays the
						// xueji effects and makes the chuxue call, then calls Houzihit10 with z
						// 5.5. The 50 percent roll in the life block can play them a second time.
						if ((this.nan1.GetComponent<Animation>()["dimianqishou1_2"].time > 1.4f) && (this.nan1.GetComponent<Animation>()["dimianqishou1_2"].time < 1.6f))
						{
							this.z = 5.5f;
							this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
							this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
							this.Houzihit10();
							this.mintime = 0.3f;
						}
						else if (base.GetComponent<CharacterController>().isGrounded)
						{
							if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
							{
								this.Houzihit7();
							}
							else if ((UnityEngine.Random.Range(0, 10) < 5))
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
						// Range(1, 350) with ints gives 1..349 as this move's dajitexiao value, so
						// it varies on every contact.
						this.dajitexiao(texiao1, 0f, 0f, UnityEngine.Random.Range(1, 350), 1.5f);
					}
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
							this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4.0f);
						// Time.timeScale 0.8 applies to every enabled qishou1_2 hit, not only to
						// the 1.4 to 1.6 window.
						Time.timeScale = 0.8f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "qishou_nan1");
						this.life -= 15f;
					}
				}
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji))
				{
					// dmzhongji has no fangyu test and no grounding test. Every contact sets y 1
					// and z 0.5 and calls Houzihitfukong, enabled or not; enabled hits then remove
					// 35.
					this.mintime = 0.3f;
					this.y = 1f;
					this.z = 0.5f;
					this.Houzihitfukong();
					this.dajitexiao(texiao1, 0f, 0f, -95f, 1.5f);
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = 2f;
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
						this.life -= 35f;
					}
				}
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3))
				{
					// dmzhongji3 uses the longest mintime for nan1, 0.6, and tests only the fangyu
					// path. Every other contact gets Houzihit10 with z 8.
					this.mintime = 0.6f;
					this.z = 8f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						this.Houzihit10();
					}
					this.dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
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
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
						// 9 more nuqi on top of the 1 above, 10 in all, plus a weight of 3 for
						// addpingjia_nan1.
						global::zhuangtai.nuqi_nan1 += 9f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "zhongji_nan1");
						this.life -= 35f;
					}
				}
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao))
				{
					// kongshangtiao calls Houzihitfukong with y 1.5 and z 0.2 for every contact.
					// Enabled hits remove 22 and add 2 nuqi.
					this.y = 1.5f;
					this.z = 0.2f;
					this.mintime = 0.1f;
					this.Houzihitfukong();
					// The final 5.5 in this move's dajitexiao calls is the largest such value
					// among the nan1 moves.
					this.dajitexiao(texiao1, 0f, 0f, 88f, 5.5f);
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
						global::zhuangtai.nuqi_nan1 += 2f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(2f, "shangtiaokong_nan1");
						this.life -= 22f;
					}
				}
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1))
				{
					// kongattack1 to kongattack3 share one pattern: the fangyu test, then a single
					// Houzihit call made only when enabled. kongattack1 and kongattack2 set y to
					// -2 and use Houzihit6 and Houzihit7; kongattack3 sets y 0.5 and uses
					// Houzihit6.
					this.mintime = 0.3f;
					this.z = 1f;
					this.y = -2f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, -25f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							this.Houzihit6();
						}
						this.dajitexiao(texiao1, 0f, 0f, -25f, 1.5f);
					}
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
						}
						// The key putonggongjikong_nan1 with weight 1 is shared by all three
						// kongattack moves.
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
						this.life -= 15f;
					}
				}
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2))
				{
					this.mintime = 0.3f;
					this.z = 1f;
					this.y = -2f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							this.Houzihit7();
						}
						this.dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
					}
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
						}
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
						this.life -= 15f;
					}
				}
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3))
				{
					this.mintime = 0.3f;
					this.z = 0.5f;
					this.y = 0.5f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, 15f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							this.Houzihit6();
						}
						this.dajitexiao(texiao1, 0f, 0f, 15f, 1.5f);
					}
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
						}
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
						// kongattack3 removes 25, the other two remove 15.
						this.life -= 25f;
					}
				}
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2))
				{
					// konghuali2 reuses the tmprd scheme of dmhuali2. Within 1.65 to 1.85 of
					// kongzhonghuali2 it sets y 0.2 and z 0, changes the radius and calls
					// Houzihitfukong; at other times it makes the random Houzihit choice.
					this.z = 3f;
					this.y = 0.5f;
					int tmprd = UnityEngine.Random.Range(0, 3);
					this.mintime = 0.1f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						if ((this.nan1.GetComponent<Animation>()["kongzhonghuali2"].time > 1.65f) && (this.nan1.GetComponent<Animation>()["kongzhonghuali2"].time < 1.85f))
						{
							this.y = 0.2f;
							this.z = 0f;
							// The radius is set to 0.00011 here for any contact inside the window,
							// without a caozuo_nan1 test.
							base.GetComponent<CharacterController>().radius = 0.00011f;
							if (this.nan1.GetComponent<caozuo_nan1>().enabled)
							{
								Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
								Time.timeScale = 0.3f;
							}
							this.Houzihitfukong();
						}
						else if (base.GetComponent<CharacterController>().isGrounded)
						{
							// Here the landing and airborne cases keep z at 3 from the top of this
							// branch, not 8.5 as in dmhuali2.
							if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
							{
								if ((tmprd == 0))
								{
									this.Houzihit7();
								}
								else if ((tmprd == 1))
								{
									this.Houzihit6();
								}
								else if ((tmprd == 2))
								{
									this.Houzihit7();
								}
							}
							else
							{
								this.z = 3f;
								if ((tmprd == 0))
								{
									this.Houzihit1();
								}
								else if ((tmprd == 1))
								{
									this.Houzihit2();
								}
								else if ((tmprd == 2))
								{
									this.Houzihit3();
								}
							}
						}
						else if ((tmprd == 0))
						{
							this.Houzihit7();
						}
						else if ((tmprd == 1))
						{
							this.Houzihit6();
						}
						else if ((tmprd == 2))
						{
							this.Houzihit7();
						}
						// This texiao1 effect follows either the window case or the random choice,
						// so every contact outside the attack and fangyu cases plays it.
						this.dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
					}
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						MouseLookcc.layuan = true;
						// layuanfx is twice the kongzhonghuali2 time, so 1.7 gives 3.4.
						MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["kongzhonghuali2"].time * 2f;
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
						}
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2kong_nan1");
						this.life -= 15f;
					}
				}
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1))
				{
					// konghuali1 zeroes y and z and sets the radius to 0.00001 on every contact,
					// before the window test. tmprd2 from Range(0, 350) gives 0..349 for the
					// dajitexiao calls in the second case.
					this.z = 0f;
					this.y = 0f;
					int tmprd = UnityEngine.Random.Range(0, 3);
					int tmprd2 = UnityEngine.Random.Range(0, 350);
					// This radius is ten times smaller than the 0.00011 used by the dmhuali2 and
					// konghuali2 windows.
					base.GetComponent<CharacterController>().radius = 0.00001f;
					// Within 0.2 to 0.6 of kongzhonghuali_1, y becomes -8 and z 3, and everything
					// in that case needs caozuo_nan1. Outside it, y is 2 and z 0, and the tmprd
					// choice runs even when caozuo_nan1 is disabled.
					if ((this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f) && (this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f))
					{
						this.mintime = 0.3f;
						this.y = -8f;
						this.z = 3f;
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							lianjicc.lianji++;
							lianjicc.lianjidjs = 1f;
							// In this window Houzihit6 is called only when enabled, so a disabled
							// nan1 gets no Houzihit call here.
							this.Houzihit6();
							this.dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
							this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
							this.life -= 15f;
						}
					}
					else
					{
						this.mintime = 0.1f;
						this.y = 2f;
						this.z = 0f;
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
							{
								if ((tmprd == 0))
								{
									this.Houzihit7();
								}
								else if ((tmprd == 1))
								{
									this.Houzihit6();
								}
								else if ((tmprd == 2))
								{
									this.Houzihit7();
								}
							}
							else
							{
								this.z = 0f;
								if ((tmprd == 0))
								{
									this.Houzihit1();
								}
								else if ((tmprd == 1))
								{
									this.Houzihit2();
								}
								else if ((tmprd == 2))
								{
									this.Houzihit3();
								}
							}
						}
						else if ((tmprd == 0))
						{
							this.Houzihit7();
						}
						else if ((tmprd == 1))
						{
							this.Houzihit6();
						}
						else if ((tmprd == 2))
						{
							this.Houzihit7();
						}
						// Outside the window, enabled hits also set layuanfx to the negated clip
						// time, so 1.2 gives -1.2.
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							lianjicc.lianji++;
							lianjicc.lianjidjs = 1f;
							MouseLookcc.layuan = true;
							MouseLookcc.layuanfx = -this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
							// The same tmprd2 value feeds texiao1 and both xueji calls, so all
							// three get one shared value per hit.
							this.dajitexiao(texiao1, 0f, 0f, tmprd2, 1.5f);
							if (UnityEngine.Random.Range(0, 10) < 5)
							{
								this.dajitexiao(this.xueji1, 0f, tmprd2, -5f, 1.5f);
								this.dajitexiao(this.xueji2, 0f, tmprd2, 0f, 1.5f);
							}
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
							this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "hualikong_nan1");
							this.life -= 15f;
						}
					}
				}
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2))
				{
					// konghuali1_2 calls Houzihitfukong with y 0.3 and z 0 for any contact and
					// sets the radius to 0.00001. Enabled hits set Time.timeScale 0.4 and remove
					// 15, with no addpingjia call.
					this.y = 0.3f;
					this.z = 0f;
					this.mintime = 0.3f;
					this.Houzihitfukong();
					base.GetComponent<CharacterController>().radius = 0.00001f;
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						Time.timeScale = 0.4f;
						this.dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
						this.life -= 15f;
					}
				}
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2))
				{
					// kongxiapi_2 closes the gate and resets tm and dazhong again, using mintime
					// 0.3. Enabled hits remove 35, pass 3 to addpingjia_nan1 and set
					// Time.timeScale 0.5.
					this.tmpd = false;
					this.tm = 0f;
					PersonAttack_nan1.dazhong = true;
					this.mintime = 0.3f;
					if (((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2) || (this.nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)))
					{
						// Houzihitxiapi is called when the state, read again, is still kongxiapi_2
						// or nan1's PersonAnimation_nan1 state is xiapiluodi.
						this.Houzihitxiapi();
					}
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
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
				else if ((this.nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi))
				{
					this.tmpd = false;
					this.tm = 0f;
					PersonAttack_nan1.dazhong = true;
					this.mintime = 0.3f;
					if (((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2) || (this.nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)))
					{
						this.Houzihitxiapi();
					}
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -1f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
						this.life -= 35f;
					}
				}
				else if ((this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1))
				{
					// dazhao1_1 zeroes nuqi_nan1 on every contact, which cancels the 1 added
					// above. It is divided by the time of nan1's dazhao3 clip: below 1, (1.25,
					// 1.5), (1.6, 6) and (6.5, 6.7). Times such as 1.1 or 6.2 match none, yet the
					// effect and life block below still apply.
					global::zhuangtai.nuqi_nan1 = 0f;
					this.mintime = 0.15f;
					this.z = 0f;
					if (this.nan1.GetComponent<Animation>()["dazhao3"].time < 1f)
					{
						// Below 1 second, z is 0.7 and the call is Houzihit1; the whole move uses
						// mintime 0.15.
						this.z = 0.7f;
						this.Houzihit1();
					}
					else if ((this.nan1.GetComponent<Animation>()["dazhao3"].time > 1.25f) && (this.nan1.GetComponent<Animation>()["dazhao3"].time < 1.5f))
					{
						this.z = 1f;
						this.y = 1.3f;
						// In the 1.25 to 1.5 window, Houzihitfukong, Time.timeScale 0.4, layuanfx
						// 2 and the Shake call all run without a caozuo_nan1 test.
						this.Houzihitfukong();
						Time.timeScale = 0.4f;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = 2f;
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
					}
					else if ((this.nan1.GetComponent<Animation>()["dazhao3"].time > 1.6f) && (this.nan1.GetComponent<Animation>()["dazhao3"].time < 6f))
					{
						// From 1.6 to 6 the call is Houzihit6 with y -0.2, and layuanfx follows
						// the clip time: at 3.0 it becomes -0.3.
						this.z = 0.8f;
						this.y = -0.2f;
						this.Houzihit6();
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -(this.nan1.GetComponent<Animation>()["dazhao3"].time * 0.1f);
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 5f);
						// && binds tighter than ||, so this reads as (3.3 to 3.8) or (4.9 to 5.2).
						// Inside either range Time.timeScale drops to 0.3, in addition to the
						// Shake call.
						if ((this.nan1.GetComponent<Animation>()["dazhao3"].time > 3.3f) && (this.nan1.GetComponent<Animation>()["dazhao3"].time < 3.8f) || (this.nan1.GetComponent<Animation>()["dazhao3"].time > 4.9f) && (this.nan1.GetComponent<Animation>()["dazhao3"].time < 5.2f))
						{
							Time.timeScale = 0.3f;
						}
					}
					else if ((this.nan1.GetComponent<Animation>()["dazhao3"].time > 6.5f) && (this.nan1.GetComponent<Animation>()["dazhao3"].time < 6.7f))
					{
						// From 6.5 to 6.7 the contact ends in Houzihitxiapi, with a larger Shake
						// of 4 and 8.
						this.Houzihitxiapi();
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 8f);
						Time.timeScale = 0.3f;
					}
					// Range(0, 180) gives 0..179. This effect plays for every dazhao1_1 contact,
					// whichever window matched.
					this.dajitexiao(texiao1, 0f, 0f, UnityEngine.Random.Range(0, 180), 1.5f);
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
						// Range(15, 20) with ints returns 15..19, so each enabled dazhao1_1 hit
						// removes a whole number in that range after the bonuses taken above.
						this.life -= UnityEngine.Random.Range(15, 20);
					}
				}
			}
			// jianqi1 shares tmpd with wuqi_nan1 and sets its y, z and mintime before any state
			// test. Its bonuses are subtracted after the base amount rather than before.
			if ((other.gameObject.name == "jianqi1") && this.tmpd)
			{
				this.tmpd = false;
				this.tm = 0f;
				PersonAttack_nan1.dazhong = true;
				this.mintime = 0.3f;
				this.y = 0.5f;
				this.z = 1f;
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.5f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					// Mid-attack without fangyu, or standing, or in any of the four run states: 10
					// life and the effects, with no Houzihit call. The xueji roll uses > 4, which
					// accepts 5..9, half the values.
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)) || ((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.stand) || (base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.runhou) || (base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.runqian) || (base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.runyou) || (base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.runzuo)))
					{
						this.dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
						if (UnityEngine.Random.Range(0, 10) > 4)
						{
							this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
							this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						this.life -= 10f;
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						// The fangyu return here comes before the nuqi, addpingjia and bonus lines
						// below, so none of them apply on that path.
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						// Any other animation state gets Houzihitfukong, a larger Shake of 1.5 and
						// 8, and a 3.5 value in its dajitexiao calls; the base is still 10.
						this.Houzihitfukong();
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 8f);
						this.dajitexiao(texiao1, 0f, 0f, -55f, 3.5f);
						if (UnityEngine.Random.Range(0, 10) > 4)
						{
							this.dajitexiao(this.xueji1, 86f, 135f, 55f, 3.5f);
							this.dajitexiao(this.xueji2, 178f, 135f, 55f, 3.5f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						this.life -= 10f;
					}
					// Example for an enabled jianqi1 hit in the other-state case: pingjia 7,
					// gongjiadd_nan1 10 and an active buff with buff_gongjiadd 5 remove 10 + 25 +
					// 5 + 5 = 45 life.
					global::zhuangtai.nuqi_nan1 += 1f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "yuancheng_nan1");
					if (global::zhuangtai.pingjia == 3)
					{
						this.life -= 2.5f;
					}
					else if (global::zhuangtai.pingjia == 4)
					{
						this.life -= 5f;
					}
					else if (global::zhuangtai.pingjia == 5)
					{
						this.life -= 10f;
					}
					else if (global::zhuangtai.pingjia == 6)
					{
						this.life -= 17.5f;
					}
					else if (global::zhuangtai.pingjia == 7)
					{
						this.life -= 25f;
					}
					this.life -= global::zhuangtai.gongjiadd_nan1 * 0.5f;
					if (((global::zhuangtai.buff_gongjitime_nan1 > 0f) || (global::zhuangtai.buff_wuditime_nan1 > 0f)))
					{
						this.life -= global::zhuangtai.buff_gongjiadd;
					}
				}
				else
				{
					// With caozuo_nan1 disabled the contact still closes the gate and removes 1
					// life, with no effect and no Houzihit call.
					this.life -= 1f;
				}
			}
			// wuqi_nan2 repeats the wuqi_nan1 scheme with its own gate tmpd2, tm2 and mintime2,
			// and with nan2's caozuo_nan2, PersonAttack_nan2 and zhuangtai fields. Most moves here
			// remove 20 as their base.
			if ((other.gameObject.name == "wuqi_nan2") && this.tmpd2)
			{
				// The bonuses use the same pingjia table as nan1, with gongjiadd_nan2 at half
				// weight and nan2's own buff timers.
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					if ((BleedBehavior.BloodAmount < 0.2f) && (UnityEngine.Random.Range(0, 10) > 5))
					{
						BleedBehavior.BloodAmount += 0.5f;
					}
					BleedBehavior.minBloodAmount = 0f;
					if (global::zhuangtai.pingjia == 3)
					{
						this.life -= 2.5f;
					}
					else if (global::zhuangtai.pingjia == 4)
					{
						this.life -= 5f;
					}
					else if (global::zhuangtai.pingjia == 5)
					{
						this.life -= 10f;
					}
					else if (global::zhuangtai.pingjia == 6)
					{
						this.life -= 17.5f;
					}
					else if (global::zhuangtai.pingjia == 7)
					{
						this.life -= 25f;
					}
					this.life -= global::zhuangtai.gongjiadd_nan2 * 0.5f;
					if (global::zhuangtai.buff_gongjitime_nan2 > 0f || global::zhuangtai.buff_wuditime_nan2 > 0f)
					{
						this.life -= global::zhuangtai.buff_gongjiadd;
					}
				}
				// Registration runs for every wuqi_nan2 contact, enabled or not, before the nan2
				// state is examined.
				this.tmpd2 = false;
				this.tm2 = 0f;
				PersonAttack_nan2.dazhong = true;
				this.mintime2 = 0.2f;
				// nuqi_nan2 gains 1.5 per registered contact. The dazhao1_1 to dazhao1_3 branches
				// take the same 1.5 back, so those moves net zero.
				global::zhuangtai.nuqi_nan2 += 1.5f;
				if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1))
				{
					this.mintime2 = 0.3f;
					// nan2's attack1 starts z at 5.5. A grounded contact lowers it to 2.5 before
					// Houzihit1, while landing and airborne contacts keep 5.5 for Houzihit6.
					this.z = 5.5f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, 40f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							if (base.GetComponent<CharacterController>().isGrounded)
							{
								if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
								{
									this.Houzihit6();
								}
								else
								{
									this.z = 2.5f;
									this.Houzihit1();
								}
							}
							else
							{
								this.Houzihit6();
							}
						}
						this.dajitexiao(texiao1, 0f, 0f, 40f, 1.5f);
					}
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji1_nan2");
						this.life -= 20f;
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2))
				{
					// nan2's attack2 uses Houzihit6 for a grounded contact and Houzihit7 for
					// landing or airborne contacts, with z 5.5 throughout.
					this.mintime2 = 0.3f;
					this.z = 5.5f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, 15f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							if (base.GetComponent<CharacterController>().isGrounded)
							{
								if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
								{
									this.Houzihit7();
								}
								else
								{
									this.Houzihit6();
								}
							}
							else
							{
								this.Houzihit7();
							}
						}
						this.dajitexiao(texiao1, 0f, 0f, 15f, 1.5f);
					}
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
						}
						// attack2's life block adds a Shake of 1.5 and 3 on every enabled hit and
						// removes 20.
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3.0f);
						this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji2_nan2");
						this.life -= 20f;
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3))
				{
					// nan2's attack3 has no fangyu test. Enabled contacts get Houzihit10, remove
					// 20, gain 6.5 more nuqi (8 in all) and set Time.timeScale 0.7.
					this.mintime2 = 0.3f;
					this.z = 6f;
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						this.Houzihit10();
					}
					this.dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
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
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 8f);
						Time.timeScale = 0.7f;
						global::zhuangtai.nuqi_nan2 += 6.5f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
						this.life -= 20f;
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie))
				{
					// zhongjie calls Houzihit10 for every contact, enabled or not, with a
					// dajitexiao value from 0..349. Enabled hits remove 35 and add 2.5 nuqi.
					this.mintime2 = 0.3f;
					this.z = 6f;
					this.Houzihit10();
					this.dajitexiao(texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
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
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 8f);
						Time.timeScale = 0.7f;
						global::zhuangtai.nuqi_nan2 += 2.5f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
						this.life -= 35f;
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5))
				{
					this.mintime2 = 0.3f;
					this.z = 2f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						// attack5 is the nan2 move that passes texiao2 instead of texiao1.
						this.dajitexiao(texiao2, 0f, 0f, -55f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						// Houzihit3 runs for any contact outside the attack and fangyu cases,
						// whether or not caozuo_nan2 is enabled.
						this.Houzihit3();
						this.dajitexiao(texiao2, 0f, 0f, -55f, 1.5f);
					}
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
						// Range(1, 10) gives 1..9, so < 5 accepts four of nine values, about 44
						// percent, unlike the 0..9 rolls elsewhere.
						if (UnityEngine.Random.Range(1, 10) < 5)
						{
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						Time.timeScale = 0.4f;
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 8f);
						global::zhuangtai.nuqi_nan2 += 8.5f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
						this.life -= 20f;
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4) && (this.nan2.GetComponent<Animation>()["dazhao2new"].time > 3f))
				{
					// This dazhao1_4 case applies only while dazhao2new is past 3 seconds. Past 4
					// it calls Houzihit10 with z 8 and Time.timeScale 0.3; between 3 and 4 it
					// picks Houzihit6 or Houzihit7 at 50 percent.
					this.mintime2 = 0.3f;
					this.z = 2f;
					if ((this.nan2.GetComponent<Animation>()["dazhao2new"].time > 4f))
					{
						this.z = 8f;
						this.Houzihit10();
						Time.timeScale = 0.3f;
					}
					else if ((UnityEngine.Random.Range(0, 10) < 5))
					{
						this.Houzihit6();
					}
					else
					{
						this.Houzihit7();
					}
					// The Houzihit choice and this texiao2 effect run without a caozuo_nan2 test.
					this.dajitexiao(texiao2, 0f, 0f, -55f, 1.5f);
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.3f, 5f);
						global::zhuangtai.nuqi_nan2 += 8.5f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
					}
					// These 35 life sit outside the caozuo_nan2 test, so they are removed whether
					// or not nan2's caozuo_nan2 is enabled.
					this.life -= 35f;
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1))
				{
					// dmshangtiao1 calls Houzihitfukong with y 1 and z 1 outside the attack and
					// fangyu cases. Its enabled block always plays the xueji effects and the
					// chuxue call, removes 20 and makes no addpingjia call.
					this.mintime2 = 0.3f;
					this.y = 1f;
					this.z = 1f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, 88f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						this.Houzihitfukong();
						this.dajitexiao(texiao1, 0f, 0f, 88f, 2.5f);
					}
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
						this.life -= 20f;
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2))
				{
					// dmshangtiao2 works the same way with y 0.008 and mintime2 0.1. Its
					// dajitexiao calls end in 6 and 7, and the xueji roll uses < 8, which accepts
					// 0..7, 80 percent.
					this.mintime2 = 0.1f;
					this.y = 0.008f;
					this.z = 1f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, 55f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						this.Houzihitfukong();
						this.dajitexiao(texiao1, 0f, 0f, 55f, 6f);
					}
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						if (UnityEngine.Random.Range(0, 10) < 8)
						{
							this.dajitexiao(this.xueji1, 86f, 135f, 55f, 7f);
							this.dajitexiao(this.xueji2, 178f, 135f, 55f, 7f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
						this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "shangtiaozhuijia_nan2");
						this.life -= 20f;
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2))
				{
					// nan2's dmhuali2 sets z to 0 and draws tmprd from 0..2. Its Houzihit choice
					// depends on nan2's dimianhuali2 time, not on whether this object is grounded.
					this.z = 0f;
					int tmprd = UnityEngine.Random.Range(0, 3);
					this.mintime2 = 0.1f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						// Before 1.65 seconds, y is 1 and tmprd 0 or 2 gives Houzihit7 while 1
						// gives Houzihit6. From 1.65 on, y is 0.4 and the call is Houzihitfukong.
						if ((this.nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time < 1.65f))
						{
							this.y = 1f;
							if ((tmprd == 0))
							{
								this.Houzihit7();
							}
							else if ((tmprd == 1))
							{
								this.Houzihit6();
							}
							else if ((tmprd == 2))
							{
								this.Houzihit7();
							}
						}
						else
						{
							this.y = 0.4f;
							this.Houzihitfukong();
						}
						this.dajitexiao(texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
					}
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.8f, 6f);
						// Time.timeScale drops to 0.5 only past 1.65, so a time of exactly 1.65
						// gets Houzihitfukong without the slow-down.
						if ((this.nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.65f))
						{
							Time.timeScale = 0.5f;
						}
						this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "huali_nan2");
						this.life -= 10f;
					}
					// The radius is set to 0.00011 after the whole move, for every contact that
					// did not return on the fangyu path, enabled or not.
					base.GetComponent<CharacterController>().radius = 0.00011f;
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1))
				{
					// nan2's dmhuali1 chooses Houzihit calls like nan1's dmhuali1, but uses random
					// dajitexiao values, a 40 percent xueji roll (< 4) and a base of 10.
					this.z = -0.1f;
					this.mintime2 = 0.1f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							// The Shake on this fangyu path is 1 and 1, lighter than the 3 and 6
							// used on the other fangyu paths.
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.0f, 1f);
						}
						return;
					}
					else
					{
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
							{
								this.Houzihit7();
							}
							else if ((UnityEngine.Random.Range(0, 10) < 5))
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
						this.dajitexiao(texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 2.5f);
					}
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						if (UnityEngine.Random.Range(0, 10) < 4)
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
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2))
				{
					// nan2's qishou1_2 has mintime2 0.1, no clip window, and removes 20 with no
					// addpingjia call.
					this.y = 0f;
					this.z = 3.5f;
					this.mintime2 = 0.1f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
							{
								this.Houzihit7();
							}
							else if ((UnityEngine.Random.Range(0, 10) < 5))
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
						this.dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
					}
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
							this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4.0f);
						this.life -= 20f;
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2))
				{
					// qishou2 uses mintime2 0.8, the longest in the nan2 section, and calls
					// Houzihitfukong with y 0.5 and z 1 for every contact.
					this.y = 0.5f;
					this.z = 1f;
					this.mintime2 = 0.8f;
					this.Houzihitfukong();
					this.dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
							this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 4.0f);
						this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "qishou_nan2");
						this.life -= 20f;
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji))
				{
					// nan2's dmzhongji follows nan1's, but removes 20, also sets Time.timeScale
					// 0.8 and adds 1.5 nuqi.
					this.mintime2 = 0.3f;
					this.y = 1f;
					this.z = 0.5f;
					this.Houzihitfukong();
					this.dajitexiao(texiao1, 0f, 0f, -95f, 1.5f);
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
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
						global::zhuangtai.nuqi_nan2 += 1.5f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
						this.life -= 20f;
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4) && (this.nan2.GetComponent<Animation>()["dazhao2new"].time < 2f))
				{
					// This dazhao1_4 case applies while dazhao2new is below 2 seconds. It calls
					// Houzihitfukong for every contact, uses texiao2, and rolls chuxue with < 3,
					// which is 30 percent.
					this.mintime2 = 0.3f;
					this.y = 1f;
					this.z = 0.5f;
					this.Houzihitfukong();
					this.dajitexiao(texiao2, 0f, 0f, -95f, 1.5f);
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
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
						global::zhuangtai.nuqi_nan2 += 1.5f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji3))
				{
					// nan2's dmzhongji3 has no fangyu test; every contact gets Houzihit10 with z
					// 8.
					this.mintime2 = 0.6f;
					this.z = 8f;
					this.Houzihit10();
					this.dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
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
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
						Time.timeScale = 0.8f;
						// The amount depends on zhuangtai.rumo: above 0.1 it is 40, otherwise 70,
						// and then 20 more below. That gives 60 or 90 in all, after the bonuses
						// taken at the start.
						if ((global::zhuangtai.rumo > 0.1f))
						{
							this.life -= 40f;
						}
						else
						{
							this.life -= 70f;
						}
						global::zhuangtai.nuqi_nan2 += 10.5f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "zhongji_nan2");
						this.life -= 20f;
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao))
				{
					// nan2's kongshangtiao calls Houzihitfukong with y 1.5 and z 3.5 for any
					// contact. Its enabled block adds the lianji step, the effects and a Shake
					// call.
					this.y = 1.5f;
					this.z = 3.5f;
					this.mintime2 = 0.3f;
					this.Houzihitfukong();
					this.dajitexiao(texiao1, 0f, 0f, 88f, 5.5f);
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 5.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 5.5f);
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack1))
				{
					// nan2's kongattack1 to kongattack3 use y 0.5, 0.5 and 0.1. When enabled they
					// call Houzihit6, Houzihit7 and Houzihitfukong respectively, and each removes
					// 20.
					this.mintime2 = 0.3f;
					this.z = 1f;
					this.y = 0.5f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							this.Houzihit6();
						}
						this.dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
					}
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
						}
						this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
						this.life -= 20f;
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2))
				{
					this.mintime2 = 0.3f;
					this.z = 0.5f;
					this.y = 0.5f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							this.Houzihit7();
						}
						this.dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
					}
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
						}
						this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
						this.life -= 20f;
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3))
				{
					this.mintime2 = 0.3f;
					this.z = 0.5f;
					this.y = 0.1f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							this.Houzihitfukong();
						}
						this.dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
					}
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
						}
						this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
						this.life -= 20f;
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali2))
				{
					// nan2's konghuali2 has no fangyu test. The 1.65 to 1.85 window of
					// kongzhonghualijineng_2 always makes the Shake call and sets Time.timeScale
					// 0.3, without a caozuo_nan2 test, before Houzihitfukong.
					this.z = 3f;
					this.y = 0.5f;
					int tmprd = UnityEngine.Random.Range(0, 3);
					this.mintime2 = 0.1f;
					if (this.nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.65f && this.nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.85f)
					{
						this.y = 0.8f;
						this.z = 0.0f;
						// Unlike nan1's konghuali2 window, this one leaves the radius unchanged
						// and uses y 0.8.
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
						Time.timeScale = 0.3f;
						this.Houzihitfukong();
					}
					else if (base.GetComponent<CharacterController>().isGrounded)
					{
						if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
						{
							if ((tmprd == 0))
							{
								this.Houzihit7();
							}
							else if ((tmprd == 1))
							{
								this.Houzihit6();
							}
							else if ((tmprd == 2))
							{
								this.Houzihit7();
							}
						}
						else
						{
							this.z = 3f;
							if ((tmprd == 0))
							{
								this.Houzihit1();
							}
							else if ((tmprd == 1))
							{
								this.Houzihit2();
							}
							else if ((tmprd == 2))
							{
								this.Houzihit3();
							}
						}
					}
					else if ((tmprd == 0))
					{
						this.Houzihit7();
					}
					else if ((tmprd == 1))
					{
						this.Houzihit6();
					}
					else if ((tmprd == 2))
					{
						this.Houzihit7();
					}
					// The enabled block here adds the lianji step and the effects; the only life
					// taken comes from the bonuses at the start.
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
						}
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1))
				{
					// nan2's konghuali1 follows nan1's without the radius change. Inside the 0.2
					// to 0.6 window, the Houzihit6 call and the effects need caozuo_nan2 enabled;
					// outside it, the Shake call, the lianji step and the effects run regardless.
					this.z = 0f;
					this.y = 0f;
					int tmprd = UnityEngine.Random.Range(0, 3);
					int tmprd2 = UnityEngine.Random.Range(0, 350);
					if ((this.nan2.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f) && (this.nan2.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f))
					{
						this.mintime2 = 0.3f;
						this.y = -8f;
						this.z = 3f;
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							lianjicc.lianji++;
							lianjicc.lianjidjs = 1f;
							this.Houzihit6();
							this.dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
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
							if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
							{
								if ((tmprd == 0))
								{
									this.Houzihit7();
								}
								else if ((tmprd == 1))
								{
									this.Houzihit6();
								}
								else if ((tmprd == 2))
								{
									this.Houzihit7();
								}
							}
							else
							{
								this.z = 0f;
								if ((tmprd == 0))
								{
									this.Houzihit1();
								}
								else if ((tmprd == 1))
								{
									this.Houzihit2();
								}
								else if ((tmprd == 2))
								{
									this.Houzihit3();
								}
							}
						}
						else if ((tmprd == 0))
						{
							this.Houzihit7();
						}
						else if ((tmprd == 1))
						{
							this.Houzihit6();
						}
						else if ((tmprd == 2))
						{
							this.Houzihit7();
						}
						// This lianji step has no caozuo_nan2 test, so every contact outside the
						// window counts.
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.texiao1, 0f, 0f, tmprd2, 1.5f);
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, tmprd2, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, tmprd2, 0f, 1.5f);
						}
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1_2))
				{
					// nan2's konghuali1_2 runs everything without a caozuo_nan2 test: the lianji
					// step, Houzihitfukong, Time.timeScale 0.4 and the effects.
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
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongqishou_1))
				{
					// kongqishou_1 sets y 2 and z 3.5. Grounded contacts choose like dmhuali1,
					// airborne contacts pick Houzihit6 or Houzihit7 at 50 percent, and none of
					// this needs caozuo_nan2.
					this.y = 2f;
					this.z = 3.5f;
					this.mintime2 = 0.1f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
						{
							this.Houzihit7();
						}
						else if ((UnityEngine.Random.Range(0, 10) < 5))
						{
							this.Houzihit1();
						}
						else
						{
							this.Houzihit2();
						}
					}
					else if ((UnityEngine.Random.Range(0, 10) < 5))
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
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2))
				{
					// nan2's kongxiapi_2 removes 30 and then 20, 50 life in all, with no
					// caozuo_nan2 test, and passes 4 to addpingjia_nan2.
					this.tmpd2 = false;
					this.tm2 = 0f;
					PersonAttack.dazhong = true;
					this.mintime2 = 0.3f;
					if (((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2) || (this.nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)))
					{
						// Houzihitxiapi runs when the state read again is kongxiapi_2 or nan2's
						// PersonAnimation_nan2 state is xiapiluodi.
						this.Houzihitxiapi();
					}
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.life -= 30f;
					this.life -= 20f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
				}
				else if ((this.nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi))
				{
					// This xiapiluodi case is reached only when no PersonAttack_nan2 state above
					// matched. It removes the same 50 life and also sets layuanfx -1 and adds 8.5
					// nuqi.
					this.tmpd2 = false;
					this.tm2 = 0f;
					PersonAttack.dazhong = true;
					this.mintime2 = 0.3f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1f;
					if (((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2) || (this.nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)))
					{
						this.Houzihitxiapi();
					}
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.life -= 30f;
					this.life -= 20f;
					global::zhuangtai.nuqi_nan2 += 8.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1))
				{
					// Subtracting 1.5 cancels the 1.5 added at registration, so a dazhao1_1
					// contact leaves nuqi_nan2 unchanged.
					global::zhuangtai.nuqi_nan2 -= 1.5f;
					this.mintime2 = 0.2f;
					this.z = 5.5f;
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
						{
							this.Houzihit6();
						}
						else
						{
							this.z = 2.5f;
							this.Houzihit1();
						}
					}
					else
					{
						this.Houzihit6();
					}
					// The Houzihit choice and this effect run without a caozuo_nan2 test; only the
					// lines below need it.
					this.dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						// 10 plus 20 gives 30 for an enabled dazhao1_1 hit, after the bonuses.
						this.life -= 10f;
						this.life -= 20f;
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2))
				{
					// dazhao1_2 starts z at 6.5 and lowers it to 2.5 for a grounded Houzihit3.
					// Enabled hits remove 15 + 20 = 35.
					global::zhuangtai.nuqi_nan2 -= 1.5f;
					this.mintime2 = 0.2f;
					this.z = 6.5f;
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
						{
							this.Houzihit6();
						}
						else
						{
							this.z = 2.5f;
							this.Houzihit3();
						}
					}
					else
					{
						this.Houzihit6();
					}
					this.dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 7f);
						this.life -= 15f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f, "dazhao_nan2");
						this.life -= 20f;
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3))
				{
					global::zhuangtai.nuqi_nan2 -= 1.5f;
					// dazhao1_3: past 0.4 seconds of nan2's dazhao3 clip the call is Houzihit10
					// with z 6, and the enabled block adds layuanfx -2, a Shake of 4 and 9, and
					// Time.timeScale 0.3. Before that the call is Houzihit6 with z 5. Enabled hits
					// remove 30 + 20 = 50.
					this.mintime2 = 0.4f;
					if ((this.nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f))
					{
						this.z = 6f;
						this.Houzihit10();
					}
					else
					{
						this.z = 5f;
						this.Houzihit6();
					}
					this.dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						if ((this.nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f))
						{
							MouseLookcc.layuan = true;
							MouseLookcc.layuanfx = -2f;
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
						}
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
							this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						if ((this.nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f))
						{
							Time.timeScale = 0.3f;
						}
						this.life -= 30f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "dazhao_nan2");
						this.life -= 20f;
					}
				}
				else if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4))
				{
					// The two earlier dazhao1_4 cases take dazhao2new times above 3 and below 2,
					// so this one covers 2 to 3 inclusive. It always calls Houzihit7 with y -3 and
					// sets Time.timeScale 0.3, with no caozuo_nan2 test.
					this.mintime2 = 0.1f;
					this.z = 0f;
					this.y = -3f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
					this.Houzihit7();
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
					Time.timeScale = 0.3f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
				}
				// This is a separate if after the chain. For dmyuancheng_yuandi no state in the
				// chain matches, so the registration above runs first and then this block.
				if ((this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi))
				{
					this.mintime2 = 0.1f;
					// z is the negative distance from nan2 to this object, so two objects 4 units
					// apart give -4.
					this.z = -Vector3.Distance(this.nan2.transform.position, base.gameObject.transform.position) * 1f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						// Houzihit1 is the only call here, for any contact outside the attack and
						// fangyu cases, enabled or not.
						this.Houzihit1();
						this.dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
					}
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
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "gouzi_nan2");
						this.life -= 20f;
					}
				}
			}
			// nv1 sources form one else-if chain by name, mostly gated by tmpd3. For qigong and
			// qigong_dazhao, nuqi_nv1 gains 1 as soon as the contact registers, before the attack
			// or fangyu test.
			if (((other.gameObject.name == "qigong(Clone)") && this.tmpd3) || ((other.gameObject.name == "qigong_dazhao(Clone)") && this.tmpd3))
			{
				global::zhuangtai.nuqi_nv1++;
				if ((other.gameObject.name == "qigong_dazhao(Clone)"))
				{
					// Only qigong_dazhao is destroyed here. A plain qigong is destroyed only on
					// the disabled path further down.
					UnityEngine.Object.Destroy(other.gameObject);
				}
				this.tmpd3 = false;
				this.tm3 = 0f;
				this.mintime3 = 0.3f;
				this.y = 0f;
				this.z = 0.3f;
				if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
				{
					// Mid-attack without fangyu, enabled contacts remove 6 plus a smaller pingjia
					// table (1, 2, 4, 7, 10 for pingjia 3..7), gongjiadd_nv1 at 0.2 and
					// buff_gongjiadd at 0.4. Example: pingjia 6, gongjiadd_nv1 10 and an active
					// buff of 5 remove 6 + 7 + 2 + 2 = 17.
					this.dajitexiao(texiao2, 0f, 0f, -20f, 1.5f);
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						this.life -= 6f;
						if (global::zhuangtai.pingjia == 3)
						{
							this.life -= 1f;
						}
						else if (global::zhuangtai.pingjia == 4)
						{
							this.life -= 2f;
						}
						else if (global::zhuangtai.pingjia == 5)
						{
							this.life -= 4f;
						}
						else if (global::zhuangtai.pingjia == 6)
						{
							this.life -= 7f;
						}
						else if (global::zhuangtai.pingjia == 7)
						{
							this.life -= 10f;
						}
						this.life -= global::zhuangtai.gongjiadd_nv1 * 0.2f;
						if ((global::zhuangtai.buff_gongjitime_nv1 > 0f || global::zhuangtai.buff_wuditime_nv1 > 0f))
						{
							this.life -= global::zhuangtai.buff_gongjiadd * 0.4f;
						}
					}
				}
				else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
				{
					this.Houzifangyu();
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2.5f);
					}
					return;
				}
				else
				{
					// Outside the attack and fangyu cases, enabled contacts remove the same
					// 6-based amount, roll the xueji effects at 30 percent (> 6 accepts 7..9) and
					// set Time.timeScale 0.9. The disabled path destroys the incoming object and
					// removes only 0.5.
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2.5f);
						this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
						if (UnityEngine.Random.Range(0, 10) > 6)
						{
							this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
							this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
						}
						this.life -= 6f;
						if (global::zhuangtai.pingjia == 3)
						{
							this.life -= 1f;
						}
						else if (global::zhuangtai.pingjia == 4)
						{
							this.life -= 2f;
						}
						else if (global::zhuangtai.pingjia == 5)
						{
							this.life -= 4f;
						}
						else if (global::zhuangtai.pingjia == 6)
						{
							this.life -= 7f;
						}
						else if (global::zhuangtai.pingjia == 7)
						{
							this.life -= 10f;
						}
						this.life -= global::zhuangtai.gongjiadd_nv1 * 0.2f;
						if ((global::zhuangtai.buff_gongjitime_nv1 > 0f || global::zhuangtai.buff_wuditime_nv1 > 0f))
						{
							this.life -= global::zhuangtai.buff_gongjiadd * 0.4f;
						}
						Time.timeScale = 0.9f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qigong_nv1");
					}
					else
					{
						UnityEngine.Object.Destroy(other.gameObject);
						this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
						this.life -= 0.5f;
					}
					// The Houzihit call needs caozuo_nv1 enabled. The landing case gives
					// Houzihit1; other grounded contacts set y 2 and pick Houzihit1 for 6..9 (40
					// percent), otherwise Houzihit2. In the air y is -2.5 and z 2.3, with the same
					// split between Houzihit6 and Houzihit7.
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
							{
								this.Houzihit1();
							}
							else
							{
								this.y = 2f;
								if ((UnityEngine.Random.Range(0, 10) > 5))
								{
									this.Houzihit1();
								}
								else
								{
									this.Houzihit2();
								}
							}
						}
						else
						{
							this.y = -2.5f;
							this.z = 2.3f;
							if ((UnityEngine.Random.Range(0, 10) > 5))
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
			else if (((other.gameObject.name == "qishou1(Clone)") && this.tmpd3))
			{
				// qishou1 uses mintime3 0.5 and removes 20 with the full pingjia table and
				// gongjiadd_nv1 at 0.5. Unlike qigong, its attack-state case subtracts even when
				// caozuo_nv1 is disabled.
				this.tmpd3 = false;
				this.tm3 = 0f;
				PersonAttack_nv1.dazhong = true;
				this.mintime3 = 0.5f;
				this.y = 0f;
				this.z = 0.3f;
				if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
				{
					// qishou1 and the huo names pass huotexiao where the nan sources pass texiao1.
					this.dajitexiao(this.huotexiao, 0f, 0f, -20f, 1.5f);
					this.life -= 20f;
					if (global::zhuangtai.pingjia == 3)
					{
						this.life -= 2.5f;
					}
					else if (global::zhuangtai.pingjia == 4)
					{
						this.life -= 5f;
					}
					else if (global::zhuangtai.pingjia == 5)
					{
						this.life -= 10f;
					}
					else if (global::zhuangtai.pingjia == 6)
					{
						this.life -= 17.5f;
					}
					else if (global::zhuangtai.pingjia == 7)
					{
						this.life -= 25f;
					}
					this.life -= global::zhuangtai.gongjiadd_nv1 * 0.5f;
					if ((global::zhuangtai.buff_gongjitime_nv1 > 0f || global::zhuangtai.buff_wuditime_nv1 > 0f))
					{
						this.life -= global::zhuangtai.buff_gongjiadd;
					}
				}
				else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
				{
					this.Houzifangyu();
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
				else
				{
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
						if ((UnityEngine.Random.Range(0, 10) > 5))
						{
							this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
							this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						this.life -= 20f;
						if (global::zhuangtai.pingjia == 3)
						{
							this.life -= 2.5f;
						}
						else if (global::zhuangtai.pingjia == 4)
						{
							this.life -= 5f;
						}
						else if (global::zhuangtai.pingjia == 5)
						{
							this.life -= 10f;
						}
						else if (global::zhuangtai.pingjia == 6)
						{
							this.life -= 17.5f;
						}
						else if (global::zhuangtai.pingjia == 7)
						{
							this.life -= 25f;
						}
						this.life -= global::zhuangtai.gongjiadd_nv1 * 0.5f;
						if ((global::zhuangtai.buff_gongjitime_nv1 > 0f || global::zhuangtai.buff_wuditime_nv1 > 0f))
						{
							this.life -= global::zhuangtai.buff_gongjiadd;
						}
						// An enabled hit sets NvdaoshiAnimation's huoshaotime 0.6, bingdongtime 1
						// and bingdongpd 0. The bing sources below do the reverse: they set
						// bingdongtime, and huoshaotime 1 with huoshaopd 0.
						base.gameObject.GetComponent<NvdaoshiAnimation>().huoshaotime = 0.6f;
						base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime = 1f;
						base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongpd = 0f;
						Time.timeScale = 0.8f;
						global::zhuangtai.nuqi_nv1 = global::zhuangtai.nuqi_nv1 + 1f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou1_nv1");
					}
					else
					{
						this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
						this.life -= 0.5f;
					}
					if ((UnityEngine.Random.Range(0, 10) >= 0))
					{
						// Grounded contacts other than the landing case set y 2 and z 5.3 and call
						// Houzihit3. Airborne contacts set y -1.5 and z 5.3 and split 40/60
						// between Houzihit6 and Houzihit7.
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
							{
								this.Houzihit1();
							}
							else
							{
								this.y = 2f;
								this.z = 5.3f;
								this.Houzihit3();
							}
						}
						else
						{
							this.y = -1.5f;
							this.z = 5.3f;
							if ((UnityEngine.Random.Range(0, 10) > 5))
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
			else if ((other.gameObject.name == "qishou2") && this.tmpd3)
			{
				this.tmpd3 = false;
				this.tm3 = 0f;
				PersonAttack_nv1.dazhong = true;
				// mintime3 is 0.5 while nv1's bingwu clip is playing, and 0.15 otherwise.
				if (this.nv1.GetComponent<Animation>().IsPlaying("bingwu"))
				{
					this.mintime3 = 0.5f;
				}
				else
				{
					this.mintime3 = 0.15f;
				}
				this.y = 0f;
				this.z = 0.3f;
				if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
				{
					// The bing names and dazhao1 pass bingtexiao to dajitexiao.
					this.dajitexiao(this.bingtexiao, 0f, 0f, -20f, 1.5f);
					this.life -= 10f;
					if (global::zhuangtai.pingjia == 3)
					{
						this.life -= 2.5f;
					}
					else if (global::zhuangtai.pingjia == 4)
					{
						this.life -= 5f;
					}
					else if (global::zhuangtai.pingjia == 5)
					{
						this.life -= 10f;
					}
					else if (global::zhuangtai.pingjia == 6)
					{
						this.life -= 17.5f;
					}
					else if (global::zhuangtai.pingjia == 7)
					{
						this.life -= 25f;
					}
					this.life -= global::zhuangtai.gongjiadd_nv1 * 0.5f;
					if ((global::zhuangtai.buff_gongjitime_nv1 > 0f || global::zhuangtai.buff_wuditime_nv1 > 0f))
					{
						this.life -= global::zhuangtai.buff_gongjiadd;
					}
				}
				else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
				{
					this.Houzifangyu();
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
				else
				{
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
						this.life -= 10f;
						if (global::zhuangtai.pingjia == 3)
						{
							this.life -= 2.5f;
						}
						else if (global::zhuangtai.pingjia == 4)
						{
							this.life -= 5f;
						}
						else if (global::zhuangtai.pingjia == 5)
						{
							this.life -= 10f;
						}
						else if (global::zhuangtai.pingjia == 6)
						{
							this.life -= 17.5f;
						}
						else if (global::zhuangtai.pingjia == 7)
						{
							this.life -= 25f;
						}
						this.life -= global::zhuangtai.gongjiadd_nv1 * 0.5f;
						if ((global::zhuangtai.buff_gongjitime_nv1 > 0f || global::zhuangtai.buff_wuditime_nv1 > 0f))
						{
							this.life -= global::zhuangtai.buff_gongjiadd;
						}
						// bingdongtime 0.6 together with huoshaotime 1 and huoshaopd 0 is the
						// reverse of the assignment qishou1 makes.
						base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime = 0.6f;
						base.gameObject.GetComponent<NvdaoshiAnimation>().huoshaotime = 1f;
						base.gameObject.GetComponent<NvdaoshiAnimation>().huoshaopd = 0f;
						MouseLookcc.layuan = true;
						// layuanfx is the bingwu time times 10, so 0.2 seconds gives 2.
						MouseLookcc.layuanfx = this.nv1.GetComponent<Animation>()["bingwu"].time * 10f;
						global::zhuangtai.nuqi_nv1 += 1f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou2_nv1");
					}
					else
					{
						this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
						this.life -= 0.5f;
					}
					if ((UnityEngine.Random.Range(0, 10) >= 0))
					{
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
							{
								this.Houzihit1();
							}
							else
							{
								// z is -0.05 here for both grounded and airborne contacts, against
								// 5.3 for qishou1.
								this.y = 2f;
								this.z = -0.05f;
								this.Houzihit3();
							}
						}
						else
						{
							this.y = -1.5f;
							this.z = -0.05f;
							if ((UnityEngine.Random.Range(0, 10) > 5))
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
			else if (((other.gameObject.name == "bing1(Clone)") && this.tmpd3))
			{
				// bing1 has no attack or fangyu test. Enabled contacts remove 20 with the pingjia
				// table, set Time.timeScale 0.9 and bingdongtime 0.6, and add 2 nuqi.
				if (this.nv1.GetComponent<caozuo_nv1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
					this.life -= 20f;
					if (global::zhuangtai.pingjia == 3)
					{
						this.life -= 2.5f;
					}
					else if (global::zhuangtai.pingjia == 4)
					{
						this.life -= 5f;
					}
					else if (global::zhuangtai.pingjia == 5)
					{
						this.life -= 10f;
					}
					else if (global::zhuangtai.pingjia == 6)
					{
						this.life -= 17.5f;
					}
					else if (global::zhuangtai.pingjia == 7)
					{
						this.life -= 25f;
					}
					this.life -= global::zhuangtai.gongjiadd_nv1 * 0.5f;
					if ((global::zhuangtai.buff_gongjitime_nv1 > 0f || global::zhuangtai.buff_wuditime_nv1 > 0f))
					{
						this.life -= global::zhuangtai.buff_gongjiadd;
					}
					Time.timeScale = 0.9f;
					base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime = 0.6f;
					base.gameObject.GetComponent<NvdaoshiAnimation>().huoshaotime = 1f;
					base.gameObject.GetComponent<NvdaoshiAnimation>().huoshaopd = 0f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					global::zhuangtai.nuqi_nv1 += 2f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "bing1_nv1");
				}
				else
				{
					this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
					this.life -= 0.5f;
				}
				// The gate closes only after the subtraction above, and it closes whether or not
				// caozuo_nv1 is enabled.
				this.tmpd3 = false;
				this.tm3 = 0f;
				PersonAttack_nv1.dazhong = true;
				this.mintime3 = 0.5f;
				this.y = 0f;
				this.z = 0.3f;
				if ((UnityEngine.Random.Range(0, 10) >= 0))
				{
					// Grounded contacts get Houzihitfukong with y 1.2. Airborne contacts set y
					// -3.5 and z 5.3 and call Houzihit6 or Houzihit7.
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						this.y = 1.2f;
						this.Houzihitfukong();
					}
					else
					{
						this.y = -3.5f;
						this.z = 5.3f;
						if ((UnityEngine.Random.Range(0, 10) > 5))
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
			else if (((other.gameObject.name == "bing2(Clone)") && this.tmpd3))
			{
				// bing2 uses mintime3 0.6 and a base of 30. Grounded contacts set z 1 and pick
				// Houzihit1 or Houzihit2.
				this.tmpd3 = false;
				this.tm3 = 0f;
				PersonAttack_nv1.dazhong = true;
				this.mintime3 = 0.6f;
				this.y = 0f;
				this.z = 0.3f;
				if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
				{
					this.dajitexiao(this.bingtexiao, 0f, 0f, -20f, 1.5f);
					this.life -= 30f;
					if (global::zhuangtai.pingjia == 3)
					{
						this.life -= 2.5f;
					}
					else if (global::zhuangtai.pingjia == 4)
					{
						this.life -= 5f;
					}
					else if (global::zhuangtai.pingjia == 5)
					{
						this.life -= 10f;
					}
					else if (global::zhuangtai.pingjia == 6)
					{
						this.life -= 17.5f;
					}
					else if (global::zhuangtai.pingjia == 7)
					{
						this.life -= 25f;
					}
					this.life -= global::zhuangtai.gongjiadd_nv1 * 0.5f;
					if ((global::zhuangtai.buff_gongjitime_nv1 > 0f || global::zhuangtai.buff_wuditime_nv1 > 0f))
					{
						this.life -= global::zhuangtai.buff_gongjiadd;
					}
				}
				else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
				{
					this.Houzifangyu();
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
				else
				{
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
						this.life -= 30f;
						if (global::zhuangtai.pingjia == 3)
						{
							this.life -= 2.5f;
						}
						else if (global::zhuangtai.pingjia == 4)
						{
							this.life -= 5f;
						}
						else if (global::zhuangtai.pingjia == 5)
						{
							this.life -= 10f;
						}
						else if (global::zhuangtai.pingjia == 6)
						{
							this.life -= 17.5f;
						}
						else if (global::zhuangtai.pingjia == 7)
						{
							this.life -= 25f;
						}
						this.life -= global::zhuangtai.gongjiadd_nv1 * 0.5f;
						if ((global::zhuangtai.buff_gongjitime_nv1 > 0f || global::zhuangtai.buff_wuditime_nv1 > 0f))
						{
							this.life -= global::zhuangtai.buff_gongjiadd;
						}
						Time.timeScale = 0.9f;
						// For bing2, bingdongtime is 0.5 and the nuqi gain is 0.5.
						base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime = 0.5f;
						base.gameObject.GetComponent<NvdaoshiAnimation>().huoshaotime = 1f;
						base.gameObject.GetComponent<NvdaoshiAnimation>().huoshaopd = 0f;
						global::zhuangtai.nuqi_nv1 += 0.5f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "bing2_nv1");
					}
					else
					{
						this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
						this.life -= 0.5f;
					}
					if ((UnityEngine.Random.Range(0, 10) >= 0))
					{
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							this.z = 1f;
							if ((UnityEngine.Random.Range(0, 10) > 5))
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
							if ((UnityEngine.Random.Range(0, 10) > 5))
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
			else if (((other.gameObject.name == "bing2jiansu") && this.tmpd3))
			{
				// bing2jiansu subtracts no life and skips the caozuo_nv1 test. It adds a lianji
				// step, plays the effect, sets bingdongtime 0.1, and uses mintime3 0.7 with y and
				// z at 0.
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
				base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime = 0.1f;
				base.gameObject.GetComponent<NvdaoshiAnimation>().huoshaotime = 1f;
				base.gameObject.GetComponent<NvdaoshiAnimation>().huoshaopd = 0f;
				this.tmpd3 = false;
				this.tm3 = 0f;
				PersonAttack_nv1.dazhong = true;
				this.mintime3 = 0.7f;
				this.y = 0f;
				this.z = 0f;
			}
			else if (((other.gameObject.name == "bing3(Clone)") && this.tmpd3))
			{
				// bing3 removes 100 with the pingjia table when enabled, and also sets
				// Time.timeScale 0.8, makes a Shake of 3.5 and 8, and adds 5 nuqi.
				if (this.nv1.GetComponent<caozuo_nv1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
					this.life -= 100f;
					if (global::zhuangtai.pingjia == 3)
					{
						this.life -= 2.5f;
					}
					else if (global::zhuangtai.pingjia == 4)
					{
						this.life -= 5f;
					}
					else if (global::zhuangtai.pingjia == 5)
					{
						this.life -= 10f;
					}
					else if (global::zhuangtai.pingjia == 6)
					{
						this.life -= 17.5f;
					}
					else if (global::zhuangtai.pingjia == 7)
					{
						this.life -= 25f;
					}
					this.life -= global::zhuangtai.gongjiadd_nv1 * 0.5f;
					if ((global::zhuangtai.buff_gongjitime_nv1 > 0f || global::zhuangtai.buff_wuditime_nv1 > 0f))
					{
						this.life -= global::zhuangtai.buff_gongjiadd;
					}
					Time.timeScale = 0.8f;
					base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime = 0.4f;
					base.gameObject.GetComponent<NvdaoshiAnimation>().huoshaotime = 1f;
					base.gameObject.GetComponent<NvdaoshiAnimation>().huoshaopd = 0f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 8f);
					global::zhuangtai.nuqi_nv1 += 5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nv1(4f, "bing3_nv1");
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
				if ((UnityEngine.Random.Range(0, 10) >= 0))
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						// The grounded and airborne cases both set z 8 and call Houzihit10, so
						// grounding makes no difference for bing3.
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
			else if (((other.gameObject.name == "huo1(Clone)") && this.tmpd3))
			{
				// huo1 removes 20 with the pingjia table, sets huoshaotime 0.6 and layuanfx -2,
				// and adds 1 nuqi.
				if (this.nv1.GetComponent<caozuo_nv1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
					this.life -= 20f;
					if (global::zhuangtai.pingjia == 3)
					{
						this.life -= 2.5f;
					}
					else if (global::zhuangtai.pingjia == 4)
					{
						this.life -= 5f;
					}
					else if (global::zhuangtai.pingjia == 5)
					{
						this.life -= 10f;
					}
					else if (global::zhuangtai.pingjia == 6)
					{
						this.life -= 17.5f;
					}
					else if (global::zhuangtai.pingjia == 7)
					{
						this.life -= 25f;
					}
					this.life -= global::zhuangtai.gongjiadd_nv1 * 0.5f;
					if ((global::zhuangtai.buff_gongjitime_nv1 > 0f || global::zhuangtai.buff_wuditime_nv1 > 0f))
					{
						this.life -= global::zhuangtai.buff_gongjiadd;
					}
					Time.timeScale = 0.9f;
					base.gameObject.GetComponent<NvdaoshiAnimation>().huoshaotime = 0.6f;
					base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime = 1f;
					base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongpd = 0f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -2f;
					global::zhuangtai.nuqi_nv1 += 1f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "huo1_nv1");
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
				if ((UnityEngine.Random.Range(0, 10) >= 0))
				{
					// Every huo1 contact, grounded or not, sets y 3.5 and z 1.3 and calls
					// Houzihit6 or Houzihit7.
					this.y = 3.5f;
					this.z = 1.3f;
					if ((UnityEngine.Random.Range(0, 10) > 5))
					{
						this.Houzihit6();
					}
					else
					{
						this.Houzihit7();
					}
				}
			}
			else if (((other.gameObject.name == "huo2(Clone)") && this.tmpd3))
			{
				// huo2 uses a base of 60.
				this.tmpd3 = false;
				this.tm3 = 0f;
				PersonAttack_nv1.dazhong = true;
				this.mintime3 = 0.5f;
				this.y = 0f;
				this.z = 0.3f;
				if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
				{
					this.dajitexiao(this.huotexiao, 0f, 0f, -20f, 1.5f);
					this.life -= 60f;
					if (global::zhuangtai.pingjia == 3)
					{
						this.life -= 2.5f;
					}
					else if (global::zhuangtai.pingjia == 4)
					{
						this.life -= 5f;
					}
					else if (global::zhuangtai.pingjia == 5)
					{
						this.life -= 10f;
					}
					else if (global::zhuangtai.pingjia == 6)
					{
						this.life -= 17.5f;
					}
					else if (global::zhuangtai.pingjia == 7)
					{
						this.life -= 25f;
					}
					this.life -= global::zhuangtai.gongjiadd_nv1 * 0.5f;
					if ((global::zhuangtai.buff_gongjitime_nv1 > 0f || global::zhuangtai.buff_wuditime_nv1 > 0f))
					{
						this.life -= global::zhuangtai.buff_gongjiadd;
					}
				}
				else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
				{
					this.Houzifangyu();
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
				else
				{
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
						this.life -= 60f;
						if (global::zhuangtai.pingjia == 3)
						{
							this.life -= 2.5f;
						}
						else if (global::zhuangtai.pingjia == 4)
						{
							this.life -= 5f;
						}
						else if (global::zhuangtai.pingjia == 5)
						{
							this.life -= 10f;
						}
						else if (global::zhuangtai.pingjia == 6)
						{
							this.life -= 17.5f;
						}
						else if (global::zhuangtai.pingjia == 7)
						{
							this.life -= 25f;
						}
						this.life -= global::zhuangtai.gongjiadd_nv1 * 0.5f;
						if ((global::zhuangtai.buff_gongjitime_nv1 > 0f || global::zhuangtai.buff_wuditime_nv1 > 0f))
						{
							this.life -= global::zhuangtai.buff_gongjiadd;
						}
						base.gameObject.GetComponent<NvdaoshiAnimation>().huoshaotime = 0.3f;
						base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime = 1f;
						base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongpd = 0f;
						global::zhuangtai.nuqi_nv1 = global::zhuangtai.nuqi_nv1 + 1f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "huo2_nv1");
					}
					else
					{
						this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
						this.life -= 0.5f;
					}
					if ((UnityEngine.Random.Range(0, 10) >= 0))
					{
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							// Grounded huo2 contacts set z 5 and pick Houzihit3 (40 percent) or
							// Houzihit10. Airborne contacts set y -3.5 and z 7.
							this.z = 5f;
							if ((UnityEngine.Random.Range(0, 10) > 5))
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
							if ((UnityEngine.Random.Range(0, 10) > 5))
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
			else if (((other.gameObject.name == "huo3") && this.tmpd3))
			{
				// huo3 removes 20. Enabled hits also set huoshaotime 0.1, make a Shake of 2 and 5,
				// set layuanfx 2 and Time.timeScale 0.7.
				this.tmpd3 = false;
				this.tm3 = 0f;
				PersonAttack_nv1.dazhong = true;
				this.mintime3 = 0.3f;
				this.y = 0f;
				this.z = 0.3f;
				if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
				{
					this.dajitexiao(this.huotexiao, 0f, 0f, -20f, 1.5f);
					this.life -= 20f;
					if (global::zhuangtai.pingjia == 3)
					{
						this.life -= 2.5f;
					}
					else if (global::zhuangtai.pingjia == 4)
					{
						this.life -= 5f;
					}
					else if (global::zhuangtai.pingjia == 5)
					{
						this.life -= 10f;
					}
					else if (global::zhuangtai.pingjia == 6)
					{
						this.life -= 17.5f;
					}
					else if (global::zhuangtai.pingjia == 7)
					{
						this.life -= 25f;
					}
					this.life -= global::zhuangtai.gongjiadd_nv1 * 0.5f;
					if ((global::zhuangtai.buff_gongjitime_nv1 > 0f || global::zhuangtai.buff_wuditime_nv1 > 0f))
					{
						this.life -= global::zhuangtai.buff_gongjiadd;
					}
				}
				else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
				{
					this.Houzifangyu();
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
				else
				{
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
						this.life -= 20f;
						if (global::zhuangtai.pingjia == 3)
						{
							this.life -= 2.5f;
						}
						else if (global::zhuangtai.pingjia == 4)
						{
							this.life -= 5f;
						}
						else if (global::zhuangtai.pingjia == 5)
						{
							this.life -= 10f;
						}
						else if (global::zhuangtai.pingjia == 6)
						{
							this.life -= 17.5f;
						}
						else if (global::zhuangtai.pingjia == 7)
						{
							this.life -= 25f;
						}
						this.life -= global::zhuangtai.gongjiadd_nv1 * 0.5f;
						if ((global::zhuangtai.buff_gongjitime_nv1 > 0f || global::zhuangtai.buff_wuditime_nv1 > 0f))
						{
							this.life -= global::zhuangtai.buff_gongjiadd;
						}
						base.gameObject.GetComponent<NvdaoshiAnimation>().huoshaotime = 0.1f;
						base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime = 1f;
						base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongpd = 0f;
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = 2f;
						Time.timeScale = 0.7f;
						global::zhuangtai.nuqi_nv1 += 0.5f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f, "huo3_nv1");
					}
					else
					{
						this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
						this.life -= 0.5f;
					}
					if ((UnityEngine.Random.Range(0, 10) >= 0))
					{
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							// Grounded huo3 contacts set z 5 and split between Houzihit3 and
							// Houzihit2.
							this.z = 5f;
							if ((UnityEngine.Random.Range(0, 10) > 5))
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
							if ((UnityEngine.Random.Range(0, 10) > 5))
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
			else if (((other.gameObject.name == "dazhao1(Clone)") && this.tmpd3))
			{
				// dazhao1 zeroes nuqi_nv1 on every contact. Enabled hits remove 30 with the
				// pingjia table and tie both the Shake length and layuanfx to the binghuodazhao
				// time: at 2 seconds the Shake gets 3 and layuanfx gets 0.5.
				global::zhuangtai.nuqi_nv1 = 0f;
				if (this.nv1.GetComponent<caozuo_nv1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
					this.life -= 30f;
					if (global::zhuangtai.pingjia == 3)
					{
						this.life -= 2.5f;
					}
					else if (global::zhuangtai.pingjia == 4)
					{
						this.life -= 5f;
					}
					else if (global::zhuangtai.pingjia == 5)
					{
						this.life -= 10f;
					}
					else if (global::zhuangtai.pingjia == 6)
					{
						this.life -= 17.5f;
					}
					else if (global::zhuangtai.pingjia == 7)
					{
						this.life -= 25f;
					}
					this.life -= global::zhuangtai.gongjiadd_nv1 * 0.5f;
					if ((global::zhuangtai.buff_gongjitime_nv1 > 0f || global::zhuangtai.buff_wuditime_nv1 > 0f))
					{
						this.life -= global::zhuangtai.buff_gongjiadd;
					}
					Time.timeScale = 0.9f;
					base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime = 0.9f;
					base.gameObject.GetComponent<NvdaoshiAnimation>().huoshaotime = 1f;
					base.gameObject.GetComponent<NvdaoshiAnimation>().huoshaopd = 0f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, this.nv1.GetComponent<Animation>()["binghuodazhao"].time + 1f);
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = this.nv1.GetComponent<Animation>()["binghuodazhao"].time - 1.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "dazhao_nv1");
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
				// z starts at 0.05, then becomes 0 for grounded contacts or 1 for airborne ones.
				this.z = 0.05f;
				if ((UnityEngine.Random.Range(0, 10) >= 0))
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						this.z = 0f;
						if ((UnityEngine.Random.Range(0, 10) > 5))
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
						if ((UnityEngine.Random.Range(0, 10) > 5))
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
			// nv2 sources start a second else-if chain, separate from the nv1 chain and mostly
			// gated by tmpd4. A jian contact adds 1 nuqi_nv2 and destroys the incoming object
			// before any attack or fangyu test.
			if (((other.gameObject.name == "jian(Clone)") && this.tmpd4))
			{
				global::zhuangtai.nuqi_nv2++;
				UnityEngine.Object.Destroy(other.gameObject);
				this.tmpd4 = false;
				this.tm4 = 0f;
				PersonAttack_nv2.dazhong = true;
				// mintime4 0.05 is the smallest gap value set anywhere in this method.
				this.mintime4 = 0.05f;
				this.y = 0f;
				this.z = 0.3f;
				if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
				{
					// Attack-state hits use the smaller 8-based table, like qigong. For example,
					// pingjia 5 with gongjiadd_nv2 10 and no buff removes 8 + 4 + 2 = 14.
					this.dajitexiao(this.gongtexiao, 0f, 0f, -20f, 1.5f);
					if (this.nv2.GetComponent<caozuo_nv2>().enabled)
					{
						this.life -= 8f;
						if (global::zhuangtai.pingjia == 3)
						{
							this.life -= 1f;
						}
						else if (global::zhuangtai.pingjia == 4)
						{
							this.life -= 2f;
						}
						else if (global::zhuangtai.pingjia == 5)
						{
							this.life -= 4f;
						}
						else if (global::zhuangtai.pingjia == 6)
						{
							this.life -= 7f;
						}
						else if (global::zhuangtai.pingjia == 7)
						{
							this.life -= 10f;
						}
						this.life -= global::zhuangtai.gongjiadd_nv2 * 0.2f;
						if ((global::zhuangtai.buff_gongjitime_nv2 > 0f || global::zhuangtai.buff_wuditime_nv2 > 0f))
						{
							this.life -= global::zhuangtai.buff_gongjiadd * 0.4f;
						}
					}
				}
				else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
				{
					this.Houzifangyu();
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
					if (this.nv2.GetComponent<caozuo_nv2>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
				else
				{
					if (this.nv2.GetComponent<caozuo_nv2>().enabled)
					{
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
						if (global::zhuangtai.pingjia == 3)
						{
							this.life -= 1f;
						}
						else if (global::zhuangtai.pingjia == 4)
						{
							this.life -= 2f;
						}
						else if (global::zhuangtai.pingjia == 5)
						{
							this.life -= 4f;
						}
						else if (global::zhuangtai.pingjia == 6)
						{
							this.life -= 7f;
						}
						else if (global::zhuangtai.pingjia == 7)
						{
							this.life -= 10f;
						}
						this.life -= global::zhuangtai.gongjiadd_nv2 * 0.2f;
						if ((global::zhuangtai.buff_gongjitime_nv2 > 0f || global::zhuangtai.buff_wuditime_nv2 > 0f))
						{
							this.life -= global::zhuangtai.buff_gongjiadd * 0.4f;
						}
						// One jian object is activated and its showtime reset to 0. jiannum then
						// advances and wraps from 11 back to 0, so indices 0..11 are reused in
						// turn. jian_huali1, dazhao1_qy and dazhao2 below advance the same
						// jiannum.
						this.jian[jiannum].active = true;
						this.jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0.0f;
						if (jiannum == 11)
						{
							jiannum = 0;
						}
						else
						{
							jiannum += 1;
						}
						this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
					}
					else
					{
						this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
						this.life -= 0.5f;
					}
					// The Houzihit call needs caozuo_nv2 enabled. Grounded contacts set z 1;
					// airborne contacts set y 1 and z 2.3.
					if (this.nv2.GetComponent<caozuo_nv2>().enabled)
					{
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							this.z = 1f;
							if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
							{
								this.Houzihit1();
							}
							else if ((UnityEngine.Random.Range(0, 10) > 5))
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
							if ((UnityEngine.Random.Range(0, 10) > 5))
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
			else if ((other.gameObject.name == "shengsuocc") && this.tmpd4 && (base.gameObject.transform == this.nv2.GetComponent<PersonAnimation_nv2>().target_guai))
			{
				// shengsuocc is handled only when this object is nv2's target_guai and lies less
				// than 22 units from nv2. At 22 or farther nothing happens and tmpd4 stays open.
				if (Vector3.Distance(this.nv2.transform.position, base.gameObject.transform.position) < 22f)
				{
					// PersonAttack_nv2.shengzistop is raised before the incoming object is
					// destroyed and the gate closes.
					PersonAttack_nv2.shengzistop = true;
					UnityEngine.Object.Destroy(other.gameObject);
					this.tmpd4 = false;
					this.tm4 = 0f;
					PersonAttack_nv2.dazhong = true;
					this.mintime4 = 0.05f;
					this.y = 0f;
					this.z = 0.3f;
					if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
					{
						this.dajitexiao(this.gongtexiao, 0f, 0f, -20f, 1.5f);
						// The base is only 4, but the full pingjia table and gongjiadd_nv2 at 0.5
						// apply, so pingjia 7 adds 25 to it.
						this.life -= 4f;
						if (global::zhuangtai.pingjia == 3)
						{
							this.life -= 2.5f;
						}
						else if (global::zhuangtai.pingjia == 4)
						{
							this.life -= 5f;
						}
						else if (global::zhuangtai.pingjia == 5)
						{
							this.life -= 10f;
						}
						else if (global::zhuangtai.pingjia == 6)
						{
							this.life -= 17.5f;
						}
						else if (global::zhuangtai.pingjia == 7)
						{
							this.life -= 25f;
						}
						this.life -= global::zhuangtai.gongjiadd_nv2 * 0.5f;
						if ((global::zhuangtai.buff_gongjitime_nv2 > 0f || global::zhuangtai.buff_wuditime_nv2 > 0f))
						{
							this.life -= global::zhuangtai.buff_gongjiadd;
						}
					}
					else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nv2.GetComponent<caozuo_nv2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					else
					{
						if (this.nv2.GetComponent<caozuo_nv2>().enabled)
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
							this.life -= 4f;
							if (global::zhuangtai.pingjia == 3)
							{
								this.life -= 2.5f;
							}
							else if (global::zhuangtai.pingjia == 4)
							{
								this.life -= 5f;
							}
							else if (global::zhuangtai.pingjia == 5)
							{
								this.life -= 10f;
							}
							else if (global::zhuangtai.pingjia == 6)
							{
								this.life -= 17.5f;
							}
							else if (global::zhuangtai.pingjia == 7)
							{
								this.life -= 25f;
							}
							this.life -= global::zhuangtai.gongjiadd_nv2 * 0.5f;
							if ((global::zhuangtai.buff_gongjitime_nv2 > 0f || global::zhuangtai.buff_wuditime_nv2 > 0f))
							{
								this.life -= global::zhuangtai.buff_gongjiadd;
							}
							// Enabled hits add 3 nuqi_nv2 and pass the same jian_nv2 key as jian.
							global::zhuangtai.nuqi_nv2 += 3f;
							this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
						}
						else
						{
							this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
							this.life -= 0.5f;
						}
						if ((UnityEngine.Random.Range(0, 10) >= 0))
						{
							if (base.GetComponent<CharacterController>().isGrounded)
							{
								if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
								{
									this.Houzihit1();
								}
								else
								{
									this.y = 2f;
									if ((UnityEngine.Random.Range(0, 10) > 5))
									{
										this.Houzihit1();
									}
									else
									{
										this.Houzihit2();
									}
								}
							}
							else
							{
								this.y = -1f;
								this.z = 2.3f;
								if ((UnityEngine.Random.Range(0, 10) > 5))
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
			}
			else if (((other.gameObject.name == "jian_huali1(Clone)") && this.tmpd4) || ((other.gameObject.name == "jian_konghuali1(Clone)") && this.tmpd4))
			{
				this.tmpd4 = false;
				this.tm4 = 0f;
				PersonAttack_nv2.dazhong = true;
				this.mintime4 = 0.1f;
				this.y = 0f;
				// jian_huali1 and jian_konghuali1 share this branch: mintime4 0.1, z 1 and a base
				// of 10.
				this.z = 1f;
				if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
				{
					this.dajitexiao(this.gongtexiao, 0f, 0f, -20f, 1.5f);
					this.life -= 10f;
					if (global::zhuangtai.pingjia == 3)
					{
						this.life -= 2.5f;
					}
					else if (global::zhuangtai.pingjia == 4)
					{
						this.life -= 5f;
					}
					else if (global::zhuangtai.pingjia == 5)
					{
						this.life -= 10f;
					}
					else if (global::zhuangtai.pingjia == 6)
					{
						this.life -= 17.5f;
					}
					else if (global::zhuangtai.pingjia == 7)
					{
						this.life -= 25f;
					}
					this.life -= global::zhuangtai.gongjiadd_nv2 * 0.5f;
					if ((global::zhuangtai.buff_gongjitime_nv2 > 0f || global::zhuangtai.buff_wuditime_nv2 > 0f))
					{
						this.life -= global::zhuangtai.buff_gongjiadd;
					}
				}
				else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
				{
					this.Houzifangyu();
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
					if (this.nv2.GetComponent<caozuo_nv2>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2f);
					}
					return;
				}
				else
				{
					if (this.nv2.GetComponent<caozuo_nv2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2f);
						// Here the gongtexiao effect belongs to the same 30 percent roll as the
						// xueji effects, so most hits play none of them.
						if (UnityEngine.Random.Range(0, 10) > 6)
						{
							this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
							this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
							this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
						}
						this.life -= 10f;
						if (global::zhuangtai.pingjia == 3)
						{
							this.life -= 2.5f;
						}
						else if (global::zhuangtai.pingjia == 4)
						{
							this.life -= 5f;
						}
						else if (global::zhuangtai.pingjia == 5)
						{
							this.life -= 10f;
						}
						else if (global::zhuangtai.pingjia == 6)
						{
							this.life -= 17.5f;
						}
						else if (global::zhuangtai.pingjia == 7)
						{
							this.life -= 25f;
						}
						this.life -= global::zhuangtai.gongjiadd_nv2 * 0.5f;
						if ((global::zhuangtai.buff_gongjitime_nv2 > 0f || global::zhuangtai.buff_wuditime_nv2 > 0f))
						{
							this.life -= global::zhuangtai.buff_gongjiadd;
						}
						// This branch also activates the next jian slot and advances jiannum, then
						// adds 1 nuqi_nv2.
						this.jian[jiannum].active = true;
						this.jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0.0f;
						if (jiannum == 11)
						{
							jiannum = 0;
						}
						else
						{
							jiannum += 1;
						}
						global::zhuangtai.nuqi_nv2 += 1f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f, "huali_nv2");
					}
					else
					{
						// With caozuo_nv2 disabled, only a 30 percent effect and 0.5 life remain;
						// the Houzihit call below still runs.
						if ((UnityEngine.Random.Range(0, 10) > 6))
						{
							this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
						}
						this.life -= 0.5f;
					}
					if ((UnityEngine.Random.Range(0, 10) >= 0))
					{
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
							{
								this.Houzihit1();
							}
							else if ((UnityEngine.Random.Range(0, 10) > 5))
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
							if ((UnityEngine.Random.Range(0, 10) > 5))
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
			else if (((other.gameObject.name == "jian_zhongji(Clone)") && this.tmpd4) || ((other.gameObject.name == "jian_zhongji1(Clone)") && this.tmpd4))
			{
				// jian_zhongji and jian_zhongji1 have no attack or fangyu test. Enabled hits
				// remove 35 with the pingjia table, add 5 nuqi_nv2, and may raise BloodAmount the
				// way wuqi_nan1 does.
				if (this.nv2.GetComponent<caozuo_nv2>().enabled)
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
						// The chuxue call is made only while this object is grounded, and only on
						// the 40 percent roll.
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
					}
					this.life -= 35f;
					if (global::zhuangtai.pingjia == 3)
					{
						this.life -= 2.5f;
					}
					else if (global::zhuangtai.pingjia == 4)
					{
						this.life -= 5f;
					}
					else if (global::zhuangtai.pingjia == 5)
					{
						this.life -= 10f;
					}
					else if (global::zhuangtai.pingjia == 6)
					{
						this.life -= 17.5f;
					}
					else if (global::zhuangtai.pingjia == 7)
					{
						this.life -= 25f;
					}
					this.life -= global::zhuangtai.gongjiadd_nv2 * 0.5f;
					if ((global::zhuangtai.buff_gongjitime_nv2 > 0f || global::zhuangtai.buff_wuditime_nv2 > 0f))
					{
						this.life -= global::zhuangtai.buff_gongjiadd;
					}
					if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
					{
						BleedBehavior.BloodAmount += 0.5f;
					}
					BleedBehavior.minBloodAmount = 0f;
					global::zhuangtai.nuqi_nv2 += 5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
				}
				else
				{
					this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
					this.life -= 0.5f;
				}
				// The gate closes after the subtraction, whether or not caozuo_nv2 is enabled, and
				// z starts at 6.
				this.tmpd4 = false;
				this.tm4 = 0f;
				PersonAttack_nv2.dazhong = true;
				this.mintime4 = 0.3f;
				this.y = 0f;
				this.z = 6f;
				// The Houzihit call depends on which object hit. jian_zhongji keeps z 6 on the
				// ground and uses z 9 and y -2 in the air; jian_zhongji1 calls Houzihitfukong with
				// z 0.2 and y 1.
				if ((other.gameObject.name == "jian_zhongji(Clone)"))
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
						{
							this.Houzihit1();
						}
						else if ((UnityEngine.Random.Range(0, 10) > 5))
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
						if ((UnityEngine.Random.Range(0, 10) > 5))
						{
							this.Houzihit6();
						}
						else
						{
							this.Houzihit7();
						}
					}
				}
				else if ((other.gameObject.name == "jian_zhongji1(Clone)"))
				{
					this.z = 0.2f;
					this.y = 1f;
					this.Houzihitfukong();
				}
			}
			else if (((other.gameObject.name == "jian_huali2(Clone)") && this.tmpd4))
			{
				// jian_huali2 subtracts no life. It destroys the incoming object, closes tmpd4,
				// and activates jian_dingshen with all its children; a collider named
				// jian_dingshen is handled by the next branch.
				UnityEngine.Object.Destroy(other.gameObject);
				this.tmpd4 = false;
				this.tm4 = 0f;
				PersonAttack_nv2.dazhong = true;
				this.mintime4 = 0.1f;
				this.jian_dingshen.SetActiveRecursively(true);
			}
			else if (((other.gameObject.name == "jian_dingshen") && this.tmpd_nv2dingshen) && this.life > 0f)
			{
				// jian_dingshen has its own gate tmpd_nv2dingshen and timers, and is ignored once
				// life is 0 or below. Each registered contact removes 4, or 0.1 when caozuo_nv2 is
				// disabled, with no pingjia table.
				this.tmpd_nv2dingshen = false;
				this.tm_nv2dingshen = 0f;
				PersonAttack_nv2.dazhong = true;
				this.mintime_nv2dingshen = 0.15f;
				this.y = 0f;
				this.z = 0f;
				if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)))
				{
					this.dajitexiao(this.gongtexiao, 0f, 0f, -20f, 1.5f);
					// The attack-state case removes 4 without the pingjia table or gongjiadd.
					this.life -= 4f;
				}
				else if (((base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) && (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)) || this.state == Hero_Hit.fangyushouji)
				{
					this.Houzifangyu();
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
					if (this.nv2.GetComponent<caozuo_nv2>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
				else
				{
					if (this.nv2.GetComponent<caozuo_nv2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 1f);
						// Range(0, 360) gives 0..359 for the dajitexiao value.
						this.dajitexiao(this.gongtexiao, 0f, 0f, UnityEngine.Random.Range(0, 360), 1f);
						if (UnityEngine.Random.Range(0, 10) > 6)
						{
							this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
							this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
						}
						this.life -= 4f;
						// Each enabled contact adds only 0.1 nuqi_nv2.
						global::zhuangtai.nuqi_nv2 += 0.1f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "suoming_nv2");
					}
					else
					{
						this.dajitexiao(this.gongtexiao, 0f, 0f, UnityEngine.Random.Range(0, 360), 1f);
						this.life -= 0.1f;
					}
					// The Houzihit choice runs whether or not caozuo_nv2 is enabled.
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
						{
							this.Houzihit1();
						}
						else if ((UnityEngine.Random.Range(0, 10) > 5))
						{
							this.Houzihit1();
						}
						else
						{
							this.Houzihit2();
						}
					}
					else if ((UnityEngine.Random.Range(0, 10) > 5))
					{
						this.Houzihit6();
					}
					else
					{
						this.Houzihit7();
					}
				}
			}
			else if (((other.gameObject.name == "dazhao1_qy(Clone)") && this.tmpd4))
			{
				// dazhao1_qy removes 10 with the pingjia table and advances a jian slot. Its
				// registration below uses mintime4 0.2 and z 1.
				if (this.nv2.GetComponent<caozuo_nv2>().enabled)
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
					if (global::zhuangtai.pingjia == 3)
					{
						this.life -= 2.5f;
					}
					else if (global::zhuangtai.pingjia == 4)
					{
						this.life -= 5f;
					}
					else if (global::zhuangtai.pingjia == 5)
					{
						this.life -= 10f;
					}
					else if (global::zhuangtai.pingjia == 6)
					{
						this.life -= 17.5f;
					}
					else if (global::zhuangtai.pingjia == 7)
					{
						this.life -= 25f;
					}
					this.life -= global::zhuangtai.gongjiadd_nv2 * 0.5f;
					if ((global::zhuangtai.buff_gongjitime_nv2 > 0f || global::zhuangtai.buff_wuditime_nv2 > 0f))
					{
						this.life -= global::zhuangtai.buff_gongjiadd;
					}
					this.jian[jiannum].active = true;
					this.jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
					if (jiannum == 11)
					{
						jiannum = 0;
					}
					else
					{
						jiannum += 1;
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "dazhao_nv2");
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
				if ((UnityEngine.Random.Range(0, 10) >= 0))
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
						{
							this.Houzihit1();
						}
						else if ((UnityEngine.Random.Range(0, 10) > 5))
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
						if ((UnityEngine.Random.Range(0, 10) > 5))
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
			else if (((other.gameObject.name == "dazhao2(Clone)") && this.tmpd4))
			{
				// dazhao2 removes 160 plus the pingjia table. With pingjia 7 and gongjiadd_nv2 20
				// and no buff, that is 160 + 25 + 10 = 195. The effects roll > 3, which accepts
				// 6..9, 60 percent.
				if (this.nv2.GetComponent<caozuo_nv2>().enabled)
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
					this.life -= 160f;
					if (global::zhuangtai.pingjia == 3)
					{
						this.life -= 2.5f;
					}
					else if (global::zhuangtai.pingjia == 4)
					{
						this.life -= 5f;
					}
					else if (global::zhuangtai.pingjia == 5)
					{
						this.life -= 10f;
					}
					else if (global::zhuangtai.pingjia == 6)
					{
						this.life -= 17.5f;
					}
					else if (global::zhuangtai.pingjia == 7)
					{
						this.life -= 25f;
					}
					this.life -= global::zhuangtai.gongjiadd_nv2 * 0.5f;
					if ((global::zhuangtai.buff_gongjitime_nv2 > 0f || global::zhuangtai.buff_wuditime_nv2 > 0f))
					{
						this.life -= global::zhuangtai.buff_gongjiadd;
					}
					this.jian[jiannum].active = true;
					this.jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
					if (jiannum == 11)
					{
						jiannum = 0;
					}
					else
					{
						jiannum += 1;
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "dazhao_nv2");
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
				if ((UnityEngine.Random.Range(0, 10) >= 0))
				{
					// Every dazhao2 contact ends in Houzihit10 with z 5, enabled or not.
					this.Houzihit10();
				}
			}
			else if (((other.gameObject.name == "qishou1cc(Clone)") && this.tmpd3))
			{
				// qishou1cc sits in the chain that starts with jian but is gated by tmpd3 and uses
				// nv1's gongjiadd and buff fields. With no caozuo test, every contact removes 20
				// plus bonuses, sets Time.timeScale 0.8 and adds 1 nuqi_nv1.
				this.tmpd3 = false;
				this.tm3 = 0f;
				this.mintime3 = 0.5f;
				this.y = 0f;
				this.z = 0.3f;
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
				if (global::zhuangtai.pingjia == 3)
				{
					this.life -= 2.5f;
				}
				else if (global::zhuangtai.pingjia == 4)
				{
					this.life -= 5f;
				}
				else if (global::zhuangtai.pingjia == 5)
				{
					this.life -= 10f;
				}
				else if (global::zhuangtai.pingjia == 6)
				{
					this.life -= 17.5f;
				}
				else if (global::zhuangtai.pingjia == 7)
				{
					this.life -= 25f;
				}
				this.life -= global::zhuangtai.gongjiadd_nv1 * 0.5f;
				if ((global::zhuangtai.buff_gongjitime_nv1 > 0f || global::zhuangtai.buff_wuditime_nv1 > 0f))
				{
					this.life -= global::zhuangtai.buff_gongjiadd;
				}
				// Time.timeScale 0.8 is set on every qishou1cc contact.
				Time.timeScale = 0.8f;
				global::zhuangtai.nuqi_nv1 = global::zhuangtai.nuqi_nv1 + 1f;
				if ((UnityEngine.Random.Range(0, 10) >= 0))
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && (base.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.jumpluodi))
						{
							this.Houzihit1();
						}
						else
						{
							this.y = 2f;
							this.z = 5.3f;
							this.Houzihit3();
						}
					}
					else
					{
						this.y = -1.5f;
						this.z = 5.3f;
						if ((UnityEngine.Random.Range(0, 10) > 5))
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
			else if ((((other.gameObject.name == "Bip01 L Toe0Nub") || (other.gameObject.name == "Bip01 R Toe0Nub")) && this.tmpd4))
			{
				// Either of the two named toe nodes counts. When caozuo_nv2 is enabled, only the
				// pingjia and gongjiadd amounts are taken here, along with layuanfx 2, a possible
				// BloodAmount raise and the shoujiyinxiao call; the base amount comes afterwards.
				if (this.nv2.GetComponent<caozuo_nv2>().enabled)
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
					if (global::zhuangtai.pingjia == 3)
					{
						this.life -= 2.5f;
					}
					else if (global::zhuangtai.pingjia == 4)
					{
						this.life -= 5f;
					}
					else if (global::zhuangtai.pingjia == 5)
					{
						this.life -= 10f;
					}
					else if (global::zhuangtai.pingjia == 6)
					{
						this.life -= 17.5f;
					}
					else if (global::zhuangtai.pingjia == 7)
					{
						this.life -= 25f;
					}
					this.life -= global::zhuangtai.gongjiadd_nv2 * 0.5f;
					if ((global::zhuangtai.buff_gongjitime_nv2 > 0f || global::zhuangtai.buff_wuditime_nv2 > 0f))
					{
						this.life -= global::zhuangtai.buff_gongjiadd;
					}
					if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
					{
						BleedBehavior.BloodAmount += 0.5f;
					}
					BleedBehavior.minBloodAmount = 0f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
					// The shouji_muisc call is made only for enabled toe hits.
					this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				this.tmpd4 = false;
				this.tm4 = 0f;
				PersonAttack_nv2.dazhong = true;
				// The base follows nv2's kongzhong_zhongjieji time. Below 2.2 it is 10 with
				// mintime4 0.25 and y 0.1; from 2.2 on it is 20 with mintime4 0.1 and y 0.22. Both
				// call Houzihitfukong and apply even when caozuo_nv2 is disabled.
				if ((this.nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f))
				{
					this.mintime4 = 0.25f;
					this.z = 0.2f;
					this.y = 0.1f;
					this.Houzihitfukong();
					this.life -= 10f;
				}
				else
				{
					this.mintime4 = 0.1f;
					this.z = 1f;
					this.y = 0.22f;
					this.Houzihitfukong();
					this.life -= 20f;
				}
			}
			// The death check runs after any section that did not return, including calls where no
			// name matched.
			if ((this.life <= 0f))
			{
				// The death effect plays only when xuegongpd is set. zhuangtai.red selects the 0.5
				// value over 1.5, and grounding selects siwang over siwangkong.
				if (this.xuegongpd)
				{
					if ((global::zhuangtai.red))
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
				}
				// NvdaoshiCaozuo.target must be set here, because its gameObject is read. jingyuan
				// receives it before open() is called.
				this.jingyuan.GetComponent<jinghua_open>().target = base.gameObject.GetComponent<NvdaoshiCaozuo>().target.gameObject;
				this.jingyuan.GetComponent<jinghua_open>().open();
				guai.chouhen = 0;
				// Unity's Destroy takes effect after the current frame's update, so the object
				// stays in the scene until then. Moving it far out first removes it from its
				// position right away.
				base.gameObject.transform.position = new Vector3(10000f, -10000f, 100000f);
				// Time.timeScale 0.3 applies only when the target is nv2, nan1, nan2 or nv1 and
				// that object's caozuo component is enabled. Any other target leaves the time
				// scale as it was.
				if ((base.gameObject.GetComponent<NvdaoshiCaozuo>().target == this.nv2))
				{
					if (this.nv2.GetComponent<caozuo_nv2>().enabled)
					{
						Time.timeScale = 0.3f;
					}
				}
				else if ((base.gameObject.GetComponent<NvdaoshiCaozuo>().target == this.nan1))
				{
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Time.timeScale = 0.3f;
					}
				}
				else if ((base.gameObject.GetComponent<NvdaoshiCaozuo>().target == this.nan2))
				{
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						Time.timeScale = 0.3f;
					}
				}
				else if ((base.gameObject.GetComponent<NvdaoshiCaozuo>().target == this.nv1))
				{
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Time.timeScale = 0.3f;
					}
				}
				// Destroy is the last step, after every read of this object's components above.
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
	}
}
