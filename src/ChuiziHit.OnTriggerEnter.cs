/*
 * Decides what a trigger contact does to this enemy. The entering collider's name and a per-source
 * ready flag pick the hero source, and that hero's current attack or animation state picks a
 * branch. The branch subtracts from life, updates shared static counters (lianji, nuqi,
 * MouseLookcc, Time.timeScale), and chooses either a Houzihit reaction or the Houzifangyu block
 * path. Each source has its own flag, timer and interval fields; a contact clears the flag, zeroes
 * the timer and writes a new interval, and this method never sets a flag back to true. Paths that
 * do not return early fall into the siwangjiance block, which handles death once life is at or
 * below zero and xuegongpd holds.
 */
using DG.Tweening;
using UnityEngine;

public partial class ChuiziHit : MonoBehaviour
{
	/// <summary>
	/// Set only inside the death block. Once it is true, any later trigger entry with life at or
	/// below zero returns at the top. So the death effects, the jingyuan call and Destroy run once,
	/// even if more colliders enter while the Destroy from this frame is still pending.
	/// </summary>
	private bool siwang_yichuli;

	/// <summary>
	/// Unity calls this when another collider enters this object's trigger. The body is a long run
	/// of name tests on other.gameObject, and one collider has one name, so at most one source
	/// block acts per call. Many branches return early. Those returns also skip the death check at
	/// the bottom, so a life that drops to zero on such a path is only handled on a later contact.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		// A dead enemy ignores further hits and goes straight to the death block at the bottom,
		// which runs only once.
		if (life <= 0f)
		{
			if (siwang_yichuli)
			{
				return;
			}
			// The goto jumps over every hit branch, so a dead enemy gets no more damage,
			// reactions, lianji or addpingjia credit. It only retries the death block, which still
			// requires xuegongpd to be true.
			goto siwangjiance;
		}
		// Any life value above 9999 makes each contact a no-op, including the death check, so a
		// very large life keeps this enemy untouched by every source handled here.
		if (life > 9999f)
		{
			return;
		}
		// This block handles nan1's weapon. tmpd gates it: a contact that passes clears tmpd
		// below, and any further overlap is ignored until tmpd is set true again outside this
		// method. jianqi1 further down uses the same flag.
		if (other.gameObject.name == "wuqi_nan1" && tmpd)
		{
			// The bonus damage applies only while caozuo_nan1 is enabled. It is taken before the
			// attack branch runs, so a hit that the enemy then blocks still costs this bonus.
			if (nan1.GetComponent<caozuo_nan1>().enabled)
			{
				// Random.Range(0, 10) returns 0 to 9, so > 5 passes for 6..9, four chances in ten.
				// A BloodAmount below 0.2 is raised by 0.5 only on those rolls; minBloodAmount is
				// zeroed on every enabled hit either way.
				if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				// Tier bonus from zhuangtai.pingjia: 3 removes 2.5, 4 removes 5, 5 removes 10, 6
				// removes 17.5 and 7 removes 25; any other value adds nothing. Example: pingjia 5,
				// gongjiadd_nan1 4 and an active buff with buff_gongjiadd 3 remove 10 + 2 + 3 = 15
				// before the move's own damage.
				if (zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 25f;
				}
				life -= zhuangtai.gongjiadd_nan1 * 0.5f;
				// The flat buff_gongjiadd is added when either nan1's attack-buff timer or its
				// wudi timer is still positive. Both timers at zero skip it.
				if (zhuangtai.buff_gongjitime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
			}
			else
			{
			}
			// These steps run for every nan1 weapon contact that gets this far, whether or not an
			// attack arm below matches and whether or not the enemy blocks. tmpd goes false, tm
			// restarts at zero and PersonAttack_nan1.dazhong is raised. mintime gets a default of
			// 0.2, which most arms overwrite.
			tmpd = false;
			tm = 0f;
			PersonAttack_nan1.dazhong = true;
			mintime = 0.2f;
			// nuqi_nan1 rises by 1 per contact here, before the move is known and before the block
			// check, so blocked hits and contacts that fall between attack4 windows still add to
			// it.
			zhuangtai.nuqi_nan1++;
			// Branch on nan1's current PersonAttack_nan1 state; only the first matching arm runs.
			// Each arm writes mintime, z and sometimes y. It then decides between leaving the
			// enemy's action alone, the block return, or a Houzihit method. Last, if caozuo_nan1
			// is enabled, it applies damage, lianji and addpingjia_nan1 credit.
			if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1)
			{
				mintime = 0.3f;
				z = 1.5f;
				// This is the first gate. An enemy that is mid-attack with anything but fangyu,
				// idle, or in runqian, runhou, runzuo or runyou keeps its action. Only the
				// dajitexiao call runs and no Houzihit method is chosen, but the damage block
				// below still applies.
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				}
				else
				{
					// Block path. In this else the enemy is neither idle nor running, so the
					// attack clause here means ChuiziAttack is fangyu; the fangyushouji hit state
					// also counts. The block path calls Houzifangyu, the fangyu dajitexiao and
					// CameraShake.Shake if enabled, then returns. That return skips the move
					// damage, lianji and the death check.
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					// Reaction choice. A grounded enemy in jumpluodi with beijiluodi time below
					// luodilianzhao gets Houzihit6. Any other grounded enemy gets Houzihit1 with z
					// set to 1.5. An airborne enemy gets Houzihit6. Example: luodilianzhao 0.5 and
					// beijiluodi at 0.3 during jumpluodi picks Houzihit6; at 0.7 it picks
					// Houzihit1.
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							Houzihit6();
						}
						else
						{
							z = 1.5f;
							Houzihit1();
						}
					}
					else
					{
						Houzihit6();
					}
					dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				}
				// Credit applies only when caozuo_nan1 is enabled. lianji goes up by one and
				// lianjidjs is set to 1. On a coin flip the two xueji calls and xueji1.chuxue run.
				// addpingjia_nan1 gets 1 point, and life drops by a further 15.
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					// < 5 passes for 0..4, five values out of ten, an even split.
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
					// Together with the bonus above: with pingjia 4 and no gongjiadd or buff, an
					// attack1 hit removes 5 + 15 = 20.
					life -= 15f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2)
			{
				// attack2 follows attack1's layout with z 2.5, and the ordinary grounded path
				// keeps that value. The reactions are Houzihit7 for the landing window or airborne
				// and Houzihit2 otherwise. The fourth dajitexiao argument is -10, and its coin
				// flip adds the xueji calls without chuxue.
				mintime = 0.3f;
				z = 2.5f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, -10f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							Houzihit7();
						}
						else
						{
							Houzihit2();
						}
					}
					else
					{
						Houzihit7();
					}
					dajitexiao(texiao1, 0f, 0f, -10f, 1.5f);
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji2_nan1");
					life -= 15f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3)
			{
				mintime = 0.3f;
				// attack3 starts with z 10. The ordinary grounded reaction lowers z to 3 before
				// Houzihit3, while the landing-window and airborne cases keep 10 with Houzihit6.
				z = 10f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, 55f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							Houzihit6();
						}
						else
						{
							z = 3f;
							Houzihit3();
						}
					}
					else
					{
						Houzihit6();
					}
					dajitexiao(texiao1, 0f, 0f, 55f, 1.5f);
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					// MouseLookcc.layuan and layuanfx are static, so whichever branch writes them
					// last decides the value. attack3 writes 1.
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					// attack3 calls CameraShake.Shake on every enabled hit, not only on the coin
					// flip.
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
					life -= 15f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4)
			{
				// attack4 acts only inside four windows of nan1's putonggongji4 animation time:
				// 0.2 to 0.4, 0.5 to 0.7, 0.8 to 1.0 and 1.6 to 1.9 seconds. A contact at a time
				// between windows, such as 0.45, has already cleared tmpd and added nuqi above. It
				// deals no move damage and triggers no reaction.
				mintime = 0.2f;
				if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.2f && nan1.GetComponent<Animation>()["putonggongji4"].time < 0.4f)
				{
					// The first three windows use z 0.01. Only the last window raises z to 18 and
					// mintime to 0.35.
					z = 0.01f;
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
					{
						dajitexiao(texiao1, 0f, 0f, 25f, 1.5f);
					}
					else
					{
						if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
						{
							Houzifangyu();
							dajitexiao(fangyu, 0f, 0f, -5f, 2f);
							if (nan1.GetComponent<caozuo_nan1>().enabled)
							{
								Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
							}
							return;
						}
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
							{
								Houzihit7();
							}
							else
							{
								Houzihit1();
							}
						}
						else
						{
							Houzihit7();
						}
					}
					// In this window the reaction path spawns no texiao1 effect of its own. The
					// texiao1 call in this block runs only with caozuo_nan1 enabled, so with it
					// disabled a reacting enemy gets no texiao1 effect.
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						MouseLookcc.layuan = true;
						// layuanfx is the negated putonggongji4 time, read through
						// ChuiziAnimation.target rather than nan1. At time 0.3 it becomes -0.3.
						MouseLookcc.layuanfx = 0f - gameObject.GetComponent<ChuiziAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
						dajitexiao(texiao1, 0f, 0f, 25f, 1.5f);
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
						// Each window gives addpingjia_nan1 only 0.5, so a swing whose contacts
						// land in all four windows gives 2.
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
						life -= 15f;
					}
				}
				else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.5f && nan1.GetComponent<Animation>()["putonggongji4"].time < 0.7f)
				{
					z = 0.01f;
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
					{
						dajitexiao(texiao1, 0f, 0f, -15f, 1.5f);
					}
					else
					{
						if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
						{
							Houzifangyu();
							dajitexiao(fangyu, 0f, 0f, -5f, 2f);
							if (nan1.GetComponent<caozuo_nan1>().enabled)
							{
								Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
							}
							return;
						}
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
							{
								Houzihit6();
							}
							else
							{
								Houzihit2();
							}
						}
						else
						{
							Houzihit6();
						}
					}
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = 0f - gameObject.GetComponent<ChuiziAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
						dajitexiao(texiao1, 0f, 0f, -15f, 1.5f);
						if (Random.Range(0, 10) < 5)
						{
							dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
							dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
							xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						}
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
						life -= 15f;
					}
				}
				else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.8f && nan1.GetComponent<Animation>()["putonggongji4"].time < 1f)
				{
					z = 0.01f;
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
					{
						dajitexiao(texiao1, 0f, 0f, 25f, 1.5f);
					}
					else
					{
						if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
						{
							Houzifangyu();
							dajitexiao(fangyu, 0f, 0f, -5f, 2f);
							if (nan1.GetComponent<caozuo_nan1>().enabled)
							{
								Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
							}
							return;
						}
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
							{
								Houzihit7();
							}
							else
							{
								Houzihit1();
							}
						}
						else
						{
							Houzihit7();
						}
					}
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						MouseLookcc.layuan = true;
						// The later windows double the value: time 0.9 gives -1.8, and time 1.7 in
						// the last window gives -3.4.
						MouseLookcc.layuanfx = 0f - gameObject.GetComponent<ChuiziAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2f;
						dajitexiao(texiao1, 0f, 0f, 25f, 1.5f);
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
						life -= 15f;
					}
				}
				else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 1.6f && nan1.GetComponent<Animation>()["putonggongji4"].time < 1.9f)
				{
					// This is the final window of attack4. It uses mintime 0.35 and z 18, and the
					// ordinary grounded reaction is Houzihit7 instead of Houzihit1.
					mintime = 0.35f;
					z = 18f;
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
					{
						dajitexiao(texiao1, 0f, 0f, -35f, 1.5f);
					}
					else
					{
						if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
						{
							Houzifangyu();
							dajitexiao(fangyu, 0f, 0f, -5f, 2f);
							if (nan1.GetComponent<caozuo_nan1>().enabled)
							{
								Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
							}
							return;
						}
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
							{
								Houzihit6();
							}
							else
							{
								Houzihit7();
							}
						}
						else
						{
							Houzihit6();
						}
					}
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = 0f - gameObject.GetComponent<ChuiziAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2f;
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
						dajitexiao(texiao1, 0f, 0f, -35f, 1.5f);
						if (Random.Range(0, 10) < 5)
						{
							dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
							dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
							xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
							// Time.timeScale is global, so this slows the whole game to 80
							// percent. It happens only on the same coin flip that adds the xueji
							// calls, and this method never restores timeScale.
							Time.timeScale = 0.8f;
						}
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
						life -= 15f;
					}
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5)
			{
				// attack5 uses a different gate. An enemy attacking with anything but houkongfan
				// keeps its action, and fangyu counts here. Every other state, idle and running
				// included, gets Houzihit10. There is no block return, so the damage below always
				// follows when caozuo_nan1 is enabled.
				mintime = 0.3f;
				z = 6f;
				if (base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.houkongfan)
				{
					dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				}
				else
				{
					Houzihit10();
					dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -2f;
					dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					// An enabled attack5 hit sets timeScale to 0.4 and adds 8 to nuqi_nan1, 9 with
					// the 1 above. It also gives addpingjia_nan1 3 points and removes 35 life.
					Time.timeScale = 0.4f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
					zhuangtai.nuqi_nan1 += 8f;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "putonggongji5_nan1");
					life -= 35f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2)
			{
				// num comes from Random.Range(0, 3), so it is 0, 1 or 2, and it is drawn up front
				// for the reaction switch further down. The defaults here are z 3.5, y 0.5 and
				// mintime 0.1.
				z = 3.5f;
				y = 0.5f;
				int num = Random.Range(0, 3);
				mintime = 0.1f;
				// Between 1.55 and 1.8 seconds of dimianhuali2 the branch changes: z becomes 0 and
				// y 0.2. A non-attacking enemy has its CharacterController radius cut to 0.00011
				// before Houzihitfukong.
				if (nan1.GetComponent<Animation>()["dimianhuali2"].time > 1.55f && nan1.GetComponent<Animation>()["dimianhuali2"].time < 1.8f)
				{
					z = 0f;
					y = 0.2f;
					// The gate here is any attack state, fangyu included, so only the fangyushouji
					// hit state leads to the block return below.
					if (base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack)
					{
						dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
					}
					else
					{
						if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
						{
							Houzifangyu();
							dajitexiao(fangyu, 0f, 0f, -5f, 2f);
							if (nan1.GetComponent<caozuo_nan1>().enabled)
							{
								Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
							}
							return;
						}
						// The radius is cut before the reaction call, and nothing in this method
						// restores it.
						base.GetComponent<CharacterController>().radius = 0.00011f;
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
							// With caozuo_nan1 enabled, this window calls CameraShake.Shake and
							// sets timeScale to 0.3.
							Time.timeScale = 0.3f;
						}
						Houzihitfukong();
					}
				}
				else if (base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack)
				{
					dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							// In the landing window or airborne, z is 8.5; num 0 or 2 gives
							// Houzihit7 and 1 gives Houzihit6. On the ordinary grounded path z is
							// 3, and num 0, 1 or 2 gives Houzihit1, 2 or 3.
							z = 8.5f;
							if (num == 0)
							{
								Houzihit7();
							}
							else if (num == 1)
							{
								Houzihit6();
							}
							else if (num == 2)
							{
								Houzihit7();
							}
						}
						else
						{
							z = 3f;
							if (num == 0)
							{
								Houzihit1();
							}
							else if (num == 1)
							{
								Houzihit2();
							}
							else if (num == 2)
							{
								Houzihit3();
							}
						}
					}
					else
					{
						z = 8.5f;
						if (num == 0)
						{
							Houzihit7();
						}
						else if (num == 1)
						{
							Houzihit6();
						}
						else if (num == 2)
						{
							Houzihit7();
						}
					}
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					// layuanfx follows dimianhuali2 time doubled and positive: at 1.6 seconds it
					// is 3.2.
					MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["dimianhuali2"].time * 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
					life -= 15f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1)
			{
				// zhongjie1 reacts only between 0.25 and 0.5 seconds of zhongjieji_KongZhong_1.
				// The radius cut and CameraShake there happen whether or not the enemy is
				// attacking. Outside that window the enemy gets no reaction, but the enabled
				// credit below still runs.
				z = 3.5f;
				y = 0.5f;
				int num2 = Random.Range(0, 3);
				mintime = 0.1f;
				if (nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.25f && nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.5f)
				{
					z = 0f;
					y = 0.01f;
					base.GetComponent<CharacterController>().radius = 0.00011f;
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
					}
					if (base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack)
					{
						dajitexiao(texiao3, 0f, 0f, -5f, 1.5f);
					}
					else
					{
						Houzihitfukong();
					}
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time * 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(texiao3, 0f, 0f, 5f, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
					// zhongjie1 removes 10 rather than the 15 of the ground moves.
					life -= 10f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1)
			{
				// dmhuali1 uses a small negative z of -0.1. A grounded enemy outside the landing
				// window gets Houzihit1 or Houzihit2 on an even split.
				z = -0.1f;
				mintime = 0.1f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							Houzihit7();
						}
						else if (Random.Range(0, 10) < 5)
						{
							Houzihit1();
						}
						else
						{
							Houzihit2();
						}
					}
					else
					{
						Houzihit6();
					}
					// The last dajitexiao argument is 2.5 in this arm, against 1.5 in most others.
					dajitexiao(texiao1, 0f, 0f, -55f, 2.5f);
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					// layuanfx is minus the dimianhualijineng1 time. This arm has no addpingjia
					// call and removes a flat 15.
					MouseLookcc.layuanfx = 0f - nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 2.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 2.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					life -= 15f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2)
			{
				// qishou1_2 uses the same reaction choice as dmhuali1, with z 3.5, y 0 and mintime
				// 0.3. It adds a CameraShake.Shake on enabled hits.
				y = 0f;
				z = 3.5f;
				mintime = 0.3f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							Houzihit7();
						}
						else if (Random.Range(0, 10) < 5)
						{
							Houzihit1();
						}
						else
						{
							Houzihit2();
						}
					}
					else
					{
						Houzihit6();
					}
					dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
					life -= 15f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji)
			{
				// dmzhongji skips both the gate and the block check. Houzihitfukong runs on every
				// contact with y 1 and z 0.5.
				mintime = 0.3f;
				y = 1f;
				z = 0.5f;
				Houzihitfukong();
				dajitexiao(texiao1, 0f, 0f, -95f, 1.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
					dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
					life -= 35f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3)
			{
				// dmzhongji3 has the longest nan1 interval, 0.6, and uses the houkongfan gate from
				// attack5. An enabled hit adds 9 to nuqi_nan1, gives 3 addpingjia points and
				// removes 35.
				mintime = 0.6f;
				z = 8f;
				if (base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.houkongfan)
				{
					dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
				}
				else
				{
					Houzihit10();
					dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.5f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
					zhuangtai.nuqi_nan1 += 9f;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "zhongji_nan1");
					life -= 35f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao)
			{
				// For kongshangtiao, an enemy attacking with anything but houkongfan keeps its
				// action; otherwise Houzihitfukong runs with y 1.5. On the reaction path the last
				// dajitexiao argument is 5.5 instead of 1.5.
				y = 1.5f;
				z = 0.2f;
				mintime = 0.1f;
				if (base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.houkongfan)
				{
					dajitexiao(texiao1, 0f, 0f, 88f, 1.5f);
				}
				else
				{
					Houzihitfukong();
					dajitexiao(texiao1, 0f, 0f, 88f, 5.5f);
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 86f, 135f, 55f, 5.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 5.5f);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 5f);
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					// An enabled kongshangtiao hit sets timeScale to 0.8, adds 2 to nuqi_nan1 and
					// 2 addpingjia points, and removes 22.
					Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan1 += 2f;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(2f, "shangtiaokong_nan1");
					life -= 22f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1)
			{
				// kongattack1, 2 and 3 use the standard gate and block path. Their reaction is
				// fixed (Houzihit6, Houzihit7 and Houzihit6) with no grounded check. kongattack1
				// and 2 use y -2; kongattack3 uses y 0.5.
				mintime = 0.3f;
				z = 1f;
				y = -2f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, -25f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					Houzihit6();
					dajitexiao(texiao1, 0f, 0f, -25f, 1.5f);
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
					life -= 15f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2)
			{
				mintime = 0.3f;
				z = 1f;
				y = -2f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					Houzihit7();
					dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
					life -= 15f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3)
			{
				mintime = 0.3f;
				z = 0.5f;
				y = 0.5f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, 15f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					Houzihit6();
					dajitexiao(texiao1, 0f, 0f, 15f, 1.5f);
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
					// kongattack3 removes 25 where the other two remove 15.
					life -= 25f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2)
			{
				// konghuali2 chooses its reaction through num3 as dmhuali2 does. Its window (1.65
				// to 1.85 seconds of kongzhonghuali2) is tested after the block return, so a
				// blocking enemy never reaches Houzihitfukong here.
				z = 3f;
				y = 0.5f;
				int num3 = Random.Range(0, 3);
				mintime = 0.1f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (nan1.GetComponent<Animation>()["kongzhonghuali2"].time > 1.65f && nan1.GetComponent<Animation>()["kongzhonghuali2"].time < 1.85f)
					{
						y = 0.4f;
						z = 0f;
						base.GetComponent<CharacterController>().radius = 0.00011f;
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
							Time.timeScale = 0.3f;
						}
						Houzihitfukong();
					}
					else if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							if (num3 == 0)
							{
								Houzihit7();
							}
							else if (num3 == 1)
							{
								Houzihit6();
							}
							else if (num3 == 2)
							{
								Houzihit7();
							}
						}
						else
						{
							z = 3f;
							if (num3 == 0)
							{
								Houzihit1();
							}
							else if (num3 == 1)
							{
								Houzihit2();
							}
							else if (num3 == 2)
							{
								Houzihit3();
							}
						}
					}
					else if (num3 == 0)
					{
						Houzihit7();
					}
					else if (num3 == 1)
					{
						Houzihit6();
					}
					else if (num3 == 2)
					{
						Houzihit7();
					}
					dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					// The kongzhonghuali2 time is doubled: 1.7 seconds gives 3.4.
					MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["kongzhonghuali2"].time * 2f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2kong_nan1");
					life -= 15f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1)
			{
				// num4 (0..2) picks the reaction. num5 (0..349) feeds the dajitexiao calls further
				// down. The radius is cut to 1E-05 on every contact, before any window test.
				z = 0f;
				y = 0f;
				int num4 = Random.Range(0, 3);
				int num5 = Random.Range(0, 350);
				base.GetComponent<CharacterController>().radius = 1E-05f;
				// Between 0.2 and 0.6 seconds of kongzhonghuali_1, y is -8 and z is 3. An enemy
				// whose ChuiziAttack is runjian or attack3 only gets the dajitexiao call.
				// Otherwise Houzihit6, the effects, lianji and the 15 damage all sit behind
				// caozuo_nan1, so with it disabled this window does nothing to the enemy.
				if (nan1.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && nan1.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
				{
					mintime = 0.3f;
					y = -8f;
					z = 3f;
					if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
					{
						dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
					}
					else if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						Houzihit6();
						dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
						life -= 15f;
					}
				}
				else
				{
					// Outside that window the values are mintime 0.1, y 2 and z 0, with the
					// houkongfan gate and then the num4 switch. The ordinary grounded path keeps z
					// at 0.
					mintime = 0.1f;
					y = 2f;
					z = 0f;
					if (base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.houkongfan)
					{
						dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
					}
					else if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							if (num4 == 0)
							{
								Houzihit7();
							}
							else if (num4 == 1)
							{
								Houzihit6();
							}
							else if (num4 == 2)
							{
								Houzihit7();
							}
						}
						else
						{
							z = 0f;
							if (num4 == 0)
							{
								Houzihit1();
							}
							else if (num4 == 1)
							{
								Houzihit2();
							}
							else if (num4 == 2)
							{
								Houzihit3();
							}
						}
					}
					else if (num4 == 0)
					{
						Houzihit7();
					}
					else if (num4 == 1)
					{
						Houzihit6();
					}
					else if (num4 == 2)
					{
						Houzihit7();
					}
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = 0f - nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
						// One num5 roll goes to the fourth argument of the texiao1 call and the
						// third argument of both xueji calls, so all three share the same value.
						dajitexiao(texiao1, 0f, 0f, num5, 1.5f);
						if (Random.Range(0, 10) < 5)
						{
							dajitexiao(xueji1, 0f, num5, -5f, 1.5f);
							dajitexiao(xueji2, 0f, num5, 0f, 1.5f);
						}
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "hualikong_nan1");
						life -= 15f;
					}
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2)
			{
				// For konghuali1_2, an enemy whose ChuiziAttack is runjian or attack3 gets only
				// the dajitexiao call. Any other enemy gets the same call followed by
				// Houzihitfukong. There is no block check.
				y = 0.3f;
				z = 0f;
				mintime = 0.3f;
				if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
				{
					dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
				}
				else
				{
					dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
					Houzihitfukong();
				}
				// The radius cut here comes after the reaction call, unlike the branches that cut
				// it first.
				base.GetComponent<CharacterController>().radius = 1E-05f;
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					Time.timeScale = 0.4f;
					dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
					dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
					life -= 15f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2)
			{
				// These repeat the common steps already done above this chain and write the same
				// values.
				tmpd = false;
				tm = 0f;
				PersonAttack_nan1.dazhong = true;
				mintime = 0.3f;
				// Unless the enemy is attacking with something other than houkongfan, it gets
				// Houzihitxiapi. The inner test passes because this arm was entered on
				// kongxiapi_2.
				if (base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.houkongfan)
				{
					dajitexiao(texiao2, 0f, 0f, -5f, 1.5f);
				}
				else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
				{
					Houzihitxiapi();
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1f;
					// An enabled kongxiapi_2 hit also sets timeScale to 0.5. The xiapiluodi arm
					// below has the same credit without that change.
					Time.timeScale = 0.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
					life -= 35f;
				}
			}
			else if (nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
			{
				// This arm tests nan1's PersonAnimation_nan1 state rather than its attack state.
				// It is reached only when no attack arm above matched.
				tmpd = false;
				tm = 0f;
				PersonAttack_nan1.dazhong = true;
				mintime = 0.3f;
				if (base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.houkongfan)
				{
					dajitexiao(texiao2, 0f, 0f, -5f, 1.5f);
				}
				else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
				{
					Houzihitxiapi();
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1f;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
					life -= 35f;
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
			{
				// Each dazhao1_1 contact zeroes nuqi_nan1, overriding the +1 above. The reaction
				// depends on dazhao3 time: under 1 second, Houzihit1 with z 0.7; 1.25 to 1.5,
				// Houzihitfukong; 1.6 to 6, Houzihit6; 6.5 to 6.7, Houzihitxiapi. A time in a gap,
				// such as 1.1, gets no reaction.
				zhuangtai.nuqi_nan1 = 0f;
				mintime = 0.15f;
				z = 0f;
				// An enemy whose ChuiziAttack is runjian or attack3 is not given any Houzihit
				// call. It only gets the dajitexiao call with a Random.Range(0, 180) argument.
				if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
				{
					dajitexiao(texiao1, 0f, 0f, Random.Range(0, 180), 1.5f);
				}
				else
				{
					if (nan1.GetComponent<Animation>()["dazhao3"].time < 1f)
					{
						z = 0.7f;
						Houzihit1();
					}
					else if (nan1.GetComponent<Animation>()["dazhao3"].time > 1.25f && nan1.GetComponent<Animation>()["dazhao3"].time < 1.5f)
					{
						z = 1f;
						y = 1.3f;
						Houzihitfukong();
						Time.timeScale = 0.4f;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = 2f;
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
					}
					else if (nan1.GetComponent<Animation>()["dazhao3"].time > 1.6f && nan1.GetComponent<Animation>()["dazhao3"].time < 6f)
					{
						z = 0.8f;
						y = -0.2f;
						Houzihit6();
						MouseLookcc.layuan = true;
						// layuanfx grows more negative with time: at 3 seconds it is -0.3, at 5
						// seconds -0.5.
						MouseLookcc.layuanfx = 0f - nan1.GetComponent<Animation>()["dazhao3"].time * 0.1f;
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 5f);
						// Two sub-ranges, 3.3 to 3.8 and 4.9 to 5.2 seconds, also set timeScale to
						// 0.3.
						if ((nan1.GetComponent<Animation>()["dazhao3"].time > 3.3f && nan1.GetComponent<Animation>()["dazhao3"].time < 3.8f) || (nan1.GetComponent<Animation>()["dazhao3"].time > 4.9f && nan1.GetComponent<Animation>()["dazhao3"].time < 5.2f))
						{
							Time.timeScale = 0.3f;
						}
					}
					else if (nan1.GetComponent<Animation>()["dazhao3"].time > 6.5f && nan1.GetComponent<Animation>()["dazhao3"].time < 6.7f)
					{
						Houzihitxiapi();
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 8f);
						Time.timeScale = 0.3f;
					}
					dajitexiao(texiao1, 0f, 0f, Random.Range(0, 180), 1.5f);
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "dazhao_nan1");
					// Random.Range with int bounds excludes the upper bound, so each enabled hit
					// removes 15 to 19.
					life -= Random.Range(15, 20);
				}
			}
		}
		// jianqi1 is a separate if after the weapon chain and uses tmpd as well. Whichever of the
		// two lands first closes the gate for both until tmpd is reopened.
		if (other.gameObject.name == "jianqi1" && tmpd)
		{
			tmpd = false;
			tm = 0f;
			PersonAttack_nan1.dazhong = true;
			// mintime 0.3, y 0.5 and z 1 are written before the caozuo_nan1 test, so they apply on
			// both outcomes.
			mintime = 0.3f;
			y = 0.5f;
			z = 1f;
			// With caozuo_nan1 enabled, everything happens inside this block, including the
			// reaction. With it disabled, the only effect is the single point of life at the
			// bottom.
			if (nan1.GetComponent<caozuo_nan1>().enabled)
			{
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 1.5f;
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				// This uses the same pingjia, gongjiadd_nan1 and buff stack as the weapon path,
				// and it is applied before the block check.
				if (zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 25f;
				}
				life -= zhuangtai.gongjiadd_nan1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				// An enemy passing the standard gate keeps its action but still loses 10. The
				// xueji calls run when the roll is > 4, five chances in ten.
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
					if (Random.Range(0, 10) > 4)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					life -= 10f;
				}
				else
				{
					// The block return comes before the nuqi_nan1 gain and the addpingjia call at
					// the end of this block, and before the death check.
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					// Every unblocked reacting enemy gets Houzihitfukong here rather than a
					// grounded or airborne choice, and CameraShake.Shake receives 8 as its last
					// argument.
					Houzihitfukong();
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 8f);
					dajitexiao(texiao1, 0f, 0f, -55f, 3.5f);
					if (Random.Range(0, 10) > 4)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 3.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 3.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					life -= 10f;
				}
				zhuangtai.nuqi_nan1++;
				wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "yuancheng_nan1");
			}
			else
			{
				life--;
			}
		}
		// nan2's weapon uses the same layout as nan1's. It has its own gate tmpd2, timer tm2 and
		// interval mintime2, and it uses caozuo_nan2, gongjiadd_nan2 and nan2's buff timers in the
		// bonus stack.
		if (other.gameObject.name == "wuqi_nan2" && tmpd2)
		{
			if (nan2.GetComponent<caozuo_nan2>().enabled)
			{
				if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				if (zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 25f;
				}
				life -= zhuangtai.gongjiadd_nan2 * 0.5f;
				if (zhuangtai.buff_gongjitime_nan2 > 0f || zhuangtai.buff_wuditime_nan2 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
			}
			else
			{
			}
			// These common nan2 steps run even if the enemy blocks below or no arm matches.
			tmpd2 = false;
			tm2 = 0f;
			PersonAttack_nan2.dazhong = true;
			mintime2 = 0.2f;
			// nuqi_nan2 gains 1.5 per contact before the move is known, where nan1 gains 1.
			zhuangtai.nuqi_nan2 += 1.5f;
			if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1)
			{
				mintime2 = 0.3f;
				// attack1 uses z 5.5, reduced to 2.5 for the ordinary grounded Houzihit1. An
				// enabled hit removes 20, the usual per-move base for nan2.
				z = 5.5f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, 40f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							Houzihit6();
						}
						else
						{
							z = 2.5f;
							Houzihit1();
						}
					}
					else
					{
						Houzihit6();
					}
					dajitexiao(texiao1, 0f, 0f, 40f, 1.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji1_nan2");
					life -= 20f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2)
			{
				// attack2 uses Houzihit6 for the ordinary grounded reaction and Houzihit7 for the
				// landing window and airborne cases. Enabled hits add a CameraShake.Shake.
				mintime2 = 0.3f;
				z = 5.5f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, 15f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, 15f, 2f);
						if (nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							Houzihit7();
						}
						else
						{
							Houzihit6();
						}
					}
					else
					{
						Houzihit7();
					}
					dajitexiao(texiao1, 0f, 0f, 15f, 1.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji2_nan2");
					life -= 20f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3)
			{
				mintime2 = 0.3f;
				z = 6f;
				// attack3 and zhongjie have no block path. Only an enemy whose ChuiziAttack is
				// runjian or attack3 avoids Houzihit10; every other enemy gets it.
				if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
				{
					dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				}
				else
				{
					Houzihit10();
					dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -2f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 8f);
					Time.timeScale = 0.7f;
					// An enabled attack3 hit adds 6.5 to nuqi_nan2, 8 with the 1.5 above, and sets
					// timeScale to 0.7.
					zhuangtai.nuqi_nan2 += 6.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
					life -= 20f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie)
			{
				mintime2 = 0.3f;
				z = 6f;
				if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
				{
					dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				}
				else
				{
					Houzihit10();
					dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				}
				// zhongjie makes a second texiao1 dajitexiao call with a Random.Range(0, 350)
				// argument on every contact, outside the caozuo_nan2 test.
				dajitexiao(texiao1, 0f, 0f, Random.Range(0, 350), 1.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 8f);
					Time.timeScale = 0.7f;
					zhuangtai.nuqi_nan2 += 2.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
					// zhongjie removes 35 rather than 20 and adds 2.5 to nuqi_nan2.
					life -= 35f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5)
			{
				mintime2 = 0.3f;
				z = 2f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao2, 0f, 0f, -55f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					// attack5's reaction is Houzihit3 whether the enemy is grounded or airborne.
					Houzihit3();
					dajitexiao(texiao2, 0f, 0f, -55f, 1.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
					// Random.Range(1, 10) yields 1..9, so < 5 passes for 1..4: four chances in
					// nine.
					if (Random.Range(1, 10) < 5)
					{
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					// Every enabled attack5 hit sets timeScale to 0.4 and adds 8.5 to nuqi_nan2,
					// 10 with the contact gain.
					Time.timeScale = 0.4f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 8f);
					zhuangtai.nuqi_nan2 += 8.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
					life -= 20f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time > 3f)
			{
				// dazhao1_4 is matched in three places in this chain. This arm takes dazhao2new
				// times above 3, a later arm takes times below 2, and the plain dazhao1_4 arm near
				// the end catches 2 to 3 inclusive. Example: at 2.5 seconds the first two tests
				// fail and the plain arm runs.
				mintime2 = 0.3f;
				z = 2f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao2, 0f, 0f, -55f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					// Above 4 seconds the arm uses Houzihit10 with z 8 and timeScale 0.3. Between
					// 3 and 4 seconds it picks Houzihit6 or Houzihit7 on a coin flip.
					if (nan2.GetComponent<Animation>()["dazhao2new"].time > 4f)
					{
						z = 8f;
						Houzihit10();
						Time.timeScale = 0.3f;
					}
					else if (Random.Range(0, 10) < 5)
					{
						Houzihit6();
					}
					else
					{
						Houzihit7();
					}
					dajitexiao(texiao2, 0f, 0f, -55f, 1.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.3f, 5f);
					zhuangtai.nuqi_nan2 += 8.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
					life -= 35f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1)
			{
				mintime2 = 0.3f;
				// dmshangtiao1 gives Houzihitfukong to any enemy that neither keeps its action nor
				// blocks. On enabled hits chuxue always runs, with no coin flip, and there is no
				// addpingjia call.
				y = 1f;
				z = 1f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, 88f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					Houzihitfukong();
					dajitexiao(texiao1, 0f, 0f, 88f, 2.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 86f, 135f, 55f, 2.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 2.5f);
					xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
					life -= 20f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2)
			{
				mintime2 = 0.1f;
				// dmshangtiao2 uses y 0.008 and mintime2 0.1. Its last dajitexiao argument is 6 or
				// 7, and the xueji calls run on eight chances in ten (< 8 on 0..9).
				y = 0.008f;
				z = 1f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, 55f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					Houzihitfukong();
					dajitexiao(texiao1, 0f, 0f, 55f, 6f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 8)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 7f);
						dajitexiao(xueji2, 178f, 135f, 55f, 7f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "shangtiaozhuijia_nan2");
					life -= 20f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2)
			{
				// nan2's dmhuali2 splits on dimianhuali2 time at 1.65 seconds. Before that, it
				// uses y 1 and a num6 pick of Houzihit7, Houzihit6 or Houzihit7. From 1.65 on, it
				// uses y 0.4 and Houzihitfukong. This arm subtracts no life on any path.
				z = 0f;
				int num6 = Random.Range(0, 3);
				mintime2 = 0.1f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, Random.Range(0, 350), 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time < 1.65f)
					{
						y = 1f;
						if (num6 == 0)
						{
							Houzihit7();
						}
						else if (num6 == 1)
						{
							Houzihit6();
						}
						else if (num6 == 2)
						{
							Houzihit7();
						}
					}
					else
					{
						y = 0.4f;
						Houzihitfukong();
					}
					dajitexiao(texiao1, 0f, 0f, Random.Range(0, 350), 1.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.8f, 6f);
					// Only contacts after 1.65 seconds set timeScale to 0.5. A contact at exactly
					// 1.65 reaches Houzihitfukong above but skips this change.
					if (nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.65f)
					{
						Time.timeScale = 0.5f;
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "huali_nan2");
				}
				// The radius cut runs on every dmhuali2 contact, including when the enemy keeps
				// its action. Only a block return above skips it.
				base.GetComponent<CharacterController>().radius = 0.00011f;
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1)
			{
				// nan2's dmhuali1 removes no life either. Its block shake uses 1 and 1, and
				// enabled xueji calls run on four chances in ten.
				z = -0.1f;
				mintime2 = 0.1f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, Random.Range(0, 350), 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 1f);
						}
						return;
					}
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							Houzihit7();
						}
						else if (Random.Range(0, 10) < 5)
						{
							Houzihit1();
						}
						else
						{
							Houzihit2();
						}
					}
					else
					{
						Houzihit6();
					}
					dajitexiao(texiao1, 0f, 0f, Random.Range(0, 350), 1.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 4)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 0.5f, 1f);
					wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "putonggongjibianzhao_nan2");
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2)
			{
				// qishou1_2 for nan2 matches nan1's version, but with mintime2 0.1 and -55 in the
				// block dajitexiao call.
				y = 0f;
				z = 3.5f;
				mintime2 = 0.1f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -55f, 2f);
						if (nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							Houzihit7();
						}
						else if (Random.Range(0, 10) < 5)
						{
							Houzihit1();
						}
						else
						{
							Houzihit2();
						}
					}
					else
					{
						Houzihit6();
					}
					dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
					life -= 20f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2)
			{
				// qishou2 has the longest nan2 interval, 0.8, and no block path. An enemy whose
				// ChuiziAttack is runjian or attack3 avoids Houzihitfukong.
				y = 0.5f;
				z = 1f;
				mintime2 = 0.8f;
				if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
				{
					dajitexiao(texiao1, 0f, 0f, -95f, 1.5f);
				}
				else
				{
					Houzihitfukong();
					dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 4f);
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "qishou_nan2");
					life -= 20f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji)
			{
				// Here a runjian or attack3 enemy avoids both Houzihitfukong and the layuan write;
				// the empty branch below leaves MouseLookcc untouched for it.
				mintime2 = 0.3f;
				y = 1f;
				z = 0.5f;
				if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
				{
					dajitexiao(texiao1, 0f, 0f, -95f, 1.5f);
				}
				else
				{
					Houzihitfukong();
					dajitexiao(texiao1, 0f, 0f, -95f, 1.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
					{
					}
					else
					{
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = 2f;
					}
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
					dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
					Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan2 += 1.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
					life -= 20f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time < 2f)
			{
				mintime2 = 0.3f;
				// This arm covers dazhao2new times below 2 seconds. It matches dmzhongji, except
				// that the layuan values are written for every enemy.
				y = 1f;
				z = 0.5f;
				if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
				{
					dajitexiao(texiao1, 0f, 0f, -95f, 1.5f);
				}
				else
				{
					Houzihitfukong();
					dajitexiao(texiao1, 0f, 0f, -95f, 1.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
					dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
					Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan2 += 1.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
					life -= 20f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji3)
			{
				mintime2 = 0.6f;
				z = 8f;
				if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
				{
					dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
				}
				else
				{
					Houzihit10();
					dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.5f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
					Time.timeScale = 0.8f;
					// A rumo above 0.1 lowers this subtraction from 70 to 40. With the fixed 20
					// below, an enabled hit removes 60 or 90.
					if (zhuangtai.rumo > 0.1f)
					{
						life -= 40f;
					}
					else
					{
						life -= 70f;
					}
					zhuangtai.nuqi_nan2 += 10.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "zhongji_nan2");
					life -= 20f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao)
			{
				// kongshangtiao for nan2 calls Houzihitfukong on every contact with no gate or
				// block, and removes no life.
				y = 1.5f;
				z = 3.5f;
				mintime2 = 0.3f;
				Houzihitfukong();
				dajitexiao(texiao1, 0f, 0f, 88f, 5.5f);
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 86f, 135f, 55f, 5.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 5.5f);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack1)
			{
				mintime2 = 0.3f;
				z = 1f;
				y = 0.5f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					Houzihit6();
					dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
					life -= 20f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2)
			{
				mintime2 = 0.3f;
				z = 0.5f;
				y = 0.5f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					Houzihit7();
					dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
					life -= 20f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3)
			{
				mintime2 = 0.3f;
				z = 0.5f;
				y = 0.1f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					Houzihitfukong();
					dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
					life -= 20f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali2)
			{
				// konghuali2 for nan2 has no gate or block check. Its window is 1.65 to 1.85
				// seconds of kongzhonghualijineng_2; there, CameraShake.Shake and timeScale 0.3
				// run even with caozuo_nan2 disabled.
				z = 3f;
				y = 0.5f;
				int num7 = Random.Range(0, 3);
				mintime2 = 0.1f;
				if (nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.65f && nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.85f)
				{
					y = 0.8f;
					z = 0f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
					Time.timeScale = 0.3f;
					Houzihitfukong();
				}
				else if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
					{
						if (num7 == 0)
						{
							Houzihit7();
						}
						else if (num7 == 1)
						{
							Houzihit6();
						}
						else if (num7 == 2)
						{
							Houzihit7();
						}
					}
					else
					{
						z = 3f;
						if (num7 == 0)
						{
							Houzihit1();
						}
						else if (num7 == 1)
						{
							Houzihit2();
						}
						else if (num7 == 2)
						{
							Houzihit3();
						}
					}
				}
				else if (num7 == 0)
				{
					Houzihit7();
				}
				else if (num7 == 1)
				{
					Houzihit6();
				}
				else if (num7 == 2)
				{
					Houzihit7();
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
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
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1)
			{
				// Between 0.2 and 0.6 seconds of kongzhonghuali_1, the reaction and effects depend
				// on caozuo_nan2. Outside that window the reaction, lianji and effects run with no
				// such test. Neither path removes life.
				z = 0f;
				y = 0f;
				int num8 = Random.Range(0, 3);
				int num9 = Random.Range(0, 350);
				if (nan2.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && nan2.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
				{
					mintime2 = 0.3f;
					y = -8f;
					z = 3f;
					if (nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						Houzihit6();
						dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
					}
				}
				else
				{
					mintime2 = 0.1f;
					y = 2f;
					z = 0f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							if (num8 == 0)
							{
								Houzihit7();
							}
							else if (num8 == 1)
							{
								Houzihit6();
							}
							else if (num8 == 2)
							{
								Houzihit7();
							}
						}
						else
						{
							z = 0f;
							if (num8 == 0)
							{
								Houzihit1();
							}
							else if (num8 == 1)
							{
								Houzihit2();
							}
							else if (num8 == 2)
							{
								Houzihit3();
							}
						}
					}
					else if (num8 == 0)
					{
						Houzihit7();
					}
					else if (num8 == 1)
					{
						Houzihit6();
					}
					else if (num8 == 2)
					{
						Houzihit7();
					}
					// This lianji increment sits outside any caozuo_nan2 test.
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					dajitexiao(texiao1, 0f, 0f, num9, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, num9, -5f, 1.5f);
						dajitexiao(xueji2, 0f, num9, 0f, 1.5f);
					}
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1_2)
			{
				// konghuali1_2 for nan2 runs everything with no caozuo_nan2 test: lianji,
				// Houzihitfukong, timeScale 0.4 and the effects. It removes no life.
				y = 0.3f;
				z = 0f;
				mintime2 = 0.3f;
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Houzihitfukong();
				Time.timeScale = 0.4f;
				dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
				dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
				dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongqishou_1)
			{
				// kongqishou_1 has no gate or block. A grounded enemy gets its reaction from the
				// landing window or a coin flip, and an airborne enemy gets Houzihit6 or Houzihit7
				// evenly.
				y = 2f;
				z = 3.5f;
				mintime2 = 0.1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
					{
						Houzihit7();
					}
					else if (Random.Range(0, 10) < 5)
					{
						Houzihit1();
					}
					else
					{
						Houzihit2();
					}
				}
				else if (Random.Range(0, 10) < 5)
				{
					Houzihit6();
				}
				else
				{
					Houzihit7();
				}
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				if (Random.Range(0, 10) < 5)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2)
			{
				// kongxiapi_2 for nan2 removes 30 and then 20, 50 in total, and gives
				// addpingjia_nan2 4 points, all without a caozuo_nan2 test.
				tmpd2 = false;
				tm2 = 0f;
				mintime2 = 0.3f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao2, 0f, 0f, 88f, 1.5f);
				}
				else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
				{
					Houzihitxiapi();
				}
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				life -= 30f;
				wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
				life -= 20f;
			}
			else if (nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
			{
				// As with nan1, this arm runs only when no attack arm matched. It adds 8.5 to
				// nuqi_nan2 and sets layuanfx to -1 before the reaction.
				tmpd2 = false;
				tm2 = 0f;
				PersonAttack.dazhong = true;
				mintime2 = 0.3f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = -1f;
				if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
				{
					dajitexiao(texiao2, 0f, 0f, 88f, 1.5f);
				}
				else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
				{
					Houzihitxiapi();
				}
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				life -= 30f;
				zhuangtai.nuqi_nan2 += 8.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
				life -= 20f;
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
			{
				// Each dazhao1_1, dazhao1_2 or dazhao1_3 contact takes 1.5 from nuqi_nan2,
				// cancelling the 1.5 added above, so these hits leave nuqi_nan2 unchanged.
				zhuangtai.nuqi_nan2 -= 1.5f;
				mintime2 = 0.2f;
				z = 5.5f;
				if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
				{
					dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
				}
				else
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							Houzihit6();
						}
						else
						{
							z = 2.5f;
							Houzihit1();
						}
					}
					else
					{
						Houzihit6();
					}
					dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					// Two subtractions of 10 and 20 make 30 per enabled dazhao1_1 hit.
					life -= 10f;
					life -= 20f;
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
			{
				zhuangtai.nuqi_nan2 -= 1.5f;
				mintime2 = 0.2f;
				z = 6.5f;
				if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
				{
					dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				}
				else
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							Houzihit6();
						}
						else
						{
							z = 2.5f;
							Houzihit3();
						}
					}
					else
					{
						Houzihit6();
					}
					dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 7f);
					life -= 15f;
					life -= 20f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f, "dazhao_nan2");
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
			{
				zhuangtai.nuqi_nan2 -= 1.5f;
				// dazhao1_3 splits on dazhao3 time at 0.4 seconds. Later contacts get Houzihit10
				// with z 6, plus CameraShake.Shake, the layuan write and timeScale 0.3 when
				// enabled. Earlier contacts get Houzihit6 with z 5. Enabled hits remove 30 + 20 =
				// 50.
				mintime2 = 0.4f;
				if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
				{
					dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				}
				else
				{
					if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
					{
						z = 6f;
						Houzihit10();
					}
					else
					{
						z = 5f;
						Houzihit6();
					}
					dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				}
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
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
						dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
					{
						Time.timeScale = 0.3f;
					}
					life -= 30f;
					life -= 20f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "dazhao_nan2");
				}
			}
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
			{
				// This plain dazhao1_4 arm is reached for dazhao2new times from 2 to 3. It always
				// runs Houzihit7 with y -3 and sets timeScale 0.3, with no gate, block or damage.
				mintime2 = 0.1f;
				z = 0f;
				y = -3f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
				Houzihit7();
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
				Time.timeScale = 0.3f;
				if (Random.Range(0, 10) < 5)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
				}
			}
			// This is a separate if, tested after whichever chain arm ran. The chain's
			// attack-state arms cannot match dmyuancheng_yuandi, so only the xiapiluodi animation
			// arm could also have acted on the same contact.
			if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
			{
				mintime2 = 0.1f;
				// z is minus the distance between nan2 and this enemy: at 6 units apart it is -6.
				z = 0f - Vector3.Distance(nan2.transform.position, base.gameObject.transform.position) * 1f;
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
					{
						Houzifangyu();
						dajitexiao(fangyu, 0f, 0f, -5f, 2f);
						if (nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					Houzihit1();
					dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
				}
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1.5f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
						dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "gouzi_nan2");
					life -= 20f;
				}
			}
		}
		// nv1's instantiated objects share the tmpd3 gate. From here the name tests form one
		// else-if chain, and it continues into the qishou1cc test at the far end.
		if ((other.gameObject.name == "qigong(Clone)" && tmpd3) || (other.gameObject.name == "qigong_dazhao(Clone)" && tmpd3))
		{
			// nuqi_nv1 rises by 1 before the caozuo_nv1 test.
			zhuangtai.nuqi_nv1++;
			if (other.gameObject.name == "qigong_dazhao(Clone)")
			{
				// A qigong_dazhao object is destroyed on every contact. A plain qigong is
				// destroyed only on the disabled path below.
				Object.Destroy(other.gameObject);
			}
			// On the enabled path, the xueji calls run on three chances in ten (> 6), timeScale is
			// set to 0.9, and addpingjia_nv1 gets 1 point.
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2.5f);
				dajitexiao(texiao2, 0f, 0f, -55f, 1f);
				if (Random.Range(0, 10) > 6)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1f);
				}
				// qigong uses a lighter stack. The base is 6, the tier removes 1, 2, 4, 7 or 10
				// for pingjia 3 to 7, gongjiadd_nv1 is scaled by 0.2 and the buff by 0.4. Example:
				// pingjia 6, gongjiadd 5 and an active buff of 10 give 6 + 7 + 1 + 4 = 18.
				life -= 6f;
				if (zhuangtai.pingjia == 3)
				{
					life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 10f;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				Time.timeScale = 0.9f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qigong_nv1");
			}
			else
			{
				// With caozuo_nv1 disabled, the qigong object is destroyed and only 0.5 life is
				// taken.
				Object.Destroy(other.gameObject);
				dajitexiao(texiao2, 0f, 0f, -55f, 1f);
				life -= 0.5f;
			}
			// The gate closes after the damage, so both paths leave tmpd3 false. qigong does not
			// raise PersonAttack_nv1.dazhong.
			tmpd3 = false;
			tm3 = 0f;
			// nv1 intervals differ by object: 0.3 here, 0.5 for most, 0.6 for bing2 and 0.7 for
			// bing2jiansu.
			mintime3 = 0.3f;
			y = 0f;
			z = 0.3f;
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
			{
				dajitexiao(texiao2, 0f, 0f, 45f, 1.5f);
			}
			else
			{
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
				{
					Houzifangyu();
					dajitexiao(fangyu, 0f, 0f, -5f, 2f);
					if (nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2.5f);
					}
					return;
				}
				if (Random.Range(0, 10) >= 0)
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							Houzihit1();
						}
						else
						{
							// For the ordinary grounded qigong reaction, y is 2 and the pick is
							// Houzihit1 on four chances in ten (> 5), otherwise Houzihit2. An
							// airborne enemy gets y -2.5 and z 2.3.
							y = 2f;
							if (Random.Range(0, 10) > 5)
							{
								Houzihit1();
							}
							else
							{
								Houzihit2();
							}
						}
					}
					else
					{
						y = -2.5f;
						z = 2.3f;
						if (Random.Range(0, 10) > 5)
						{
							Houzihit6();
						}
						else
						{
							Houzihit7();
						}
					}
				}
			}
		}
		else if (other.gameObject.name == "qishou1(Clone)" && tmpd3)
		{
			// qishou1 has a base of 10 plus the full tier table and 0.5 of gongjiadd_nv1, the same
			// stack as nan1's weapon.
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
				if (Random.Range(0, 10) > 5)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1f);
					xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
				}
				life -= 10f;
				if (zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 25f;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				// qishou1 sets huoshaotime to 0.6, bingdongtime to 1 and bingdongpd to 0. The bing
				// objects below write the mirror values: a short bingdongtime, huoshaotime 1 and
				// huoshaopd 0.
				base.gameObject.GetComponent<ChuiziAnimation>().huoshaotime = 0.6f;
				base.gameObject.GetComponent<ChuiziAnimation>().bingdongtime = 1f;
				base.gameObject.GetComponent<ChuiziAnimation>().bingdongpd = 0f;
				Time.timeScale = 0.8f;
				zhuangtai.nuqi_nv1++;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou1_nv1");
			}
			else
			{
				dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0f;
			// The nv1 objects from here on raise PersonAttack_nv1.dazhong, which qigong does not.
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.5f;
			y = 0f;
			z = 0.3f;
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
			{
				dajitexiao(texiao2, 0f, 0f, 45f, 1.5f);
			}
			else
			{
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
				{
					Houzifangyu();
					dajitexiao(fangyu, 0f, 0f, -5f, 2f);
					if (nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
				if (Random.Range(0, 10) >= 0)
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							Houzihit1();
						}
						else
						{
							// For the ordinary grounded qishou1 reaction, y is 2, z 5.3, and the
							// method is Houzihit3.
							y = 2f;
							z = 5.3f;
							Houzihit3();
						}
					}
					else
					{
						y = -1.5f;
						z = 5.3f;
						if (Random.Range(0, 10) > 5)
						{
							Houzihit6();
						}
						else
						{
							Houzihit7();
						}
					}
				}
			}
		}
		else if (other.gameObject.name == "qishou2" && tmpd3)
		{
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
				life -= 10f;
				if (zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 25f;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				base.gameObject.GetComponent<ChuiziAnimation>().bingdongtime = 0.6f;
				base.gameObject.GetComponent<ChuiziAnimation>().huoshaotime = 1f;
				base.gameObject.GetComponent<ChuiziAnimation>().huoshaopd = 0f;
				MouseLookcc.layuan = true;
				// layuanfx is ten times the bingwu time: at 0.2 seconds it is 2.
				MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["bingwu"].time * 10f;
				zhuangtai.nuqi_nv1++;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou2_nv1");
			}
			else
			{
				dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			// The interval stays at 0.5 while nv1's bingwu animation is playing and is 0.15
			// otherwise.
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
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
			{
				dajitexiao(texiao2, 0f, 0f, 45f, 1.5f);
			}
			else
			{
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
				{
					Houzifangyu();
					dajitexiao(fangyu, 0f, 0f, -5f, 2f);
					if (nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
				if (Random.Range(0, 10) >= 0)
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							Houzihit1();
						}
						else
						{
							// qishou2 uses z -0.05 for both grounded and airborne reactions.
							y = 2f;
							z = -0.05f;
							Houzihit3();
						}
					}
					else
					{
						y = -1.5f;
						z = -0.05f;
						if (Random.Range(0, 10) > 5)
						{
							Houzihit6();
						}
						else
						{
							Houzihit7();
						}
					}
				}
			}
		}
		else if (other.gameObject.name == "bing1(Clone)" && tmpd3)
		{
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
				life -= 20f;
				if (zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 25f;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.9f;
				base.gameObject.GetComponent<ChuiziAnimation>().bingdongtime = 0.6f;
				base.gameObject.GetComponent<ChuiziAnimation>().huoshaotime = 1f;
				base.gameObject.GetComponent<ChuiziAnimation>().huoshaopd = 0f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				zhuangtai.nuqi_nv1 += 2f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "bing1_nv1");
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
			z = 0.3f;
			// bing1 has no block path. A runjian or attack3 enemy gets only the dajitexiao call. A
			// grounded enemy gets Houzihitfukong with y 1.2, and an airborne one gets y -3.5 with
			// Houzihit6 or Houzihit7.
			if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
			{
				dajitexiao(texiao2, 0f, 0f, 88f, 1.5f);
			}
			else if (Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					y = 1.2f;
					Houzihitfukong();
				}
				else
				{
					y = -3.5f;
					z = 5.3f;
					if (Random.Range(0, 10) > 5)
					{
						Houzihit6();
					}
					else
					{
						Houzihit7();
					}
				}
			}
		}
		else if (other.gameObject.name == "bing2(Clone)" && tmpd3)
		{
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
				life -= 30f;
				if (zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 25f;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.9f;
				base.gameObject.GetComponent<ChuiziAnimation>().bingdongtime = 0.5f;
				base.gameObject.GetComponent<ChuiziAnimation>().huoshaotime = 1f;
				base.gameObject.GetComponent<ChuiziAnimation>().huoshaopd = 0f;
				zhuangtai.nuqi_nv1 += 0.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "bing2_nv1");
			}
			else
			{
				dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.6f;
			y = 0f;
			z = 0.3f;
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
			{
				dajitexiao(texiao2, 0f, 0f, 45f, 1.5f);
			}
			else
			{
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
				{
					Houzifangyu();
					dajitexiao(fangyu, 0f, 0f, -5f, 2f);
					if (nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
				if (Random.Range(0, 10) >= 0)
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						// bing2 uses z 1 for both grounded and airborne reactions.
						z = 1f;
						if (Random.Range(0, 10) > 5)
						{
							Houzihit1();
						}
						else
						{
							Houzihit2();
						}
					}
					else
					{
						y = -3.5f;
						z = 1f;
						if (Random.Range(0, 10) > 5)
						{
							Houzihit6();
						}
						else
						{
							Houzihit7();
						}
					}
				}
			}
		}
		else if (other.gameObject.name == "bing2jiansu" && tmpd3)
		{
			// bing2jiansu removes no life and has no caozuo_nv1 test. It adds to lianji, sets
			// bingdongtime to 0.1 and closes tmpd3 with an interval of 0.7.
			lianjicc.lianji++;
			lianjicc.lianjidjs = 1f;
			dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
			base.gameObject.GetComponent<ChuiziAnimation>().bingdongtime = 0.1f;
			base.gameObject.GetComponent<ChuiziAnimation>().huoshaotime = 1f;
			base.gameObject.GetComponent<ChuiziAnimation>().huoshaopd = 0f;
			tmpd3 = false;
			tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.7f;
			y = 0f;
			z = 0f;
		}
		else if (other.gameObject.name == "bing3(Clone)" && tmpd3)
		{
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
				// bing3 has a base of 100 before the tier and bonus stack.
				life -= 100f;
				if (zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 25f;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.8f;
				base.gameObject.GetComponent<ChuiziAnimation>().bingdongtime = 0.4f;
				base.gameObject.GetComponent<ChuiziAnimation>().huoshaotime = 1f;
				base.gameObject.GetComponent<ChuiziAnimation>().huoshaopd = 0f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 8f);
				zhuangtai.nuqi_nv1 += 5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(4f, "bing3_nv1");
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
			y = 0f;
			z = 0.3f;
			// bing3's reaction is Houzihit3 with z 4 whether or not the enemy is grounded.
			if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
			{
				dajitexiao(texiao2, 0f, 0f, 88f, 1.5f);
			}
			else if (Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					z = 4f;
					Houzihit3();
				}
				else
				{
					z = 4f;
					Houzihit3();
				}
			}
		}
		else if (other.gameObject.name == "huo1(Clone)" && tmpd3)
		{
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
				life -= 20f;
				if (zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 25f;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.9f;
				base.gameObject.GetComponent<ChuiziAnimation>().huoshaotime = 0.6f;
				base.gameObject.GetComponent<ChuiziAnimation>().bingdongtime = 1f;
				base.gameObject.GetComponent<ChuiziAnimation>().bingdongpd = 0f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = -2f;
				zhuangtai.nuqi_nv1++;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "huo1_nv1");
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
			if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
			{
				dajitexiao(texiao2, 0f, 0f, 88f, 1.5f);
			}
			else if (Random.Range(0, 10) >= 0)
			{
				// huo1 gives every reacting enemy y 3.5 and z 1.3, then Houzihit6 on four chances
				// in ten, otherwise Houzihit7.
				y = 3.5f;
				z = 1.3f;
				if (Random.Range(0, 10) > 5)
				{
					Houzihit6();
				}
				else
				{
					Houzihit7();
				}
			}
		}
		else if (other.gameObject.name == "huo2(Clone)" && tmpd3)
		{
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
				// huo2 has a base of 60. Its grounded reaction is Houzihit3 or Houzihit10.
				life -= 60f;
				if (zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 25f;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				base.gameObject.GetComponent<ChuiziAnimation>().huoshaotime = 0.3f;
				base.gameObject.GetComponent<ChuiziAnimation>().bingdongtime = 1f;
				base.gameObject.GetComponent<ChuiziAnimation>().bingdongpd = 0f;
				zhuangtai.nuqi_nv1++;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "huo2_nv1");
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
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
			{
				dajitexiao(texiao2, 0f, 0f, 45f, 1.5f);
			}
			else
			{
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
				{
					Houzifangyu();
					dajitexiao(fangyu, 0f, 0f, -5f, 2f);
					if (nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
				if (Random.Range(0, 10) >= 0)
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						z = 5f;
						if (Random.Range(0, 10) > 5)
						{
							Houzihit3();
						}
						else
						{
							Houzihit10();
						}
					}
					else
					{
						y = -3.5f;
						z = 7f;
						if (Random.Range(0, 10) > 5)
						{
							Houzihit6();
						}
						else
						{
							Houzihit7();
						}
					}
				}
			}
		}
		else if (other.gameObject.name == "huo3" && tmpd3)
		{
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
				life -= 20f;
				if (zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 25f;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				// huo3 writes the shortest huoshaotime, 0.1.
				base.gameObject.GetComponent<ChuiziAnimation>().huoshaotime = 0.1f;
				base.gameObject.GetComponent<ChuiziAnimation>().bingdongtime = 1f;
				base.gameObject.GetComponent<ChuiziAnimation>().bingdongpd = 0f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				Time.timeScale = 0.7f;
				zhuangtai.nuqi_nv1 += 0.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f, "huo3_nv1");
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
			y = 0f;
			z = 0.3f;
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
			{
				dajitexiao(texiao2, 0f, 0f, 45f, 1.5f);
			}
			else
			{
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
				{
					Houzifangyu();
					dajitexiao(fangyu, 0f, 0f, -5f, 2f);
					if (nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
				if (Random.Range(0, 10) >= 0)
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						z = 5f;
						if (Random.Range(0, 10) > 5)
						{
							Houzihit3();
						}
						else
						{
							Houzihit2();
						}
					}
					else
					{
						y = -3.5f;
						z = 7f;
						if (Random.Range(0, 10) > 5)
						{
							Houzihit6();
						}
						else
						{
							Houzihit7();
						}
					}
				}
			}
		}
		else if (other.gameObject.name == "dazhao1(Clone)" && tmpd3)
		{
			// dazhao1 zeroes nuqi_nv1 on every contact.
			zhuangtai.nuqi_nv1 = 0f;
			if (nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
				life -= 30f;
				if (zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 25f;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.9f;
				base.gameObject.GetComponent<ChuiziAnimation>().bingdongtime = 0.9f;
				base.gameObject.GetComponent<ChuiziAnimation>().huoshaotime = 1f;
				base.gameObject.GetComponent<ChuiziAnimation>().huoshaopd = 0f;
				// Shake's last argument grows with binghuodazhao time (time + 1), and layuanfx is
				// that time minus 1.5. At 2 seconds they are 3 and 0.5.
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, nv1.GetComponent<Animation>()["binghuodazhao"].time + 1f);
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["binghuodazhao"].time - 1.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "dazhao_nv1");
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
			z = 0.05f;
			if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
			{
				dajitexiao(bingtexiao, 0f, 0f, 88f, 1.5f);
			}
			else if (Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					// For dazhao1, a grounded reaction uses z 0.
					z = 0f;
					if (Random.Range(0, 10) > 5)
					{
						Houzihit1();
					}
					else
					{
						Houzihit2();
					}
				}
				else
				{
					y = -3.5f;
					z = 1f;
					if (Random.Range(0, 10) > 5)
					{
						Houzihit6();
					}
					else
					{
						Houzihit7();
					}
				}
			}
		}
		// nv2's objects share tmpd4. shengsuocc counts only when this enemy is nv2's target_guai
		// and nearer than 22 units; it sets PersonAttack_nv2.shengzistop and is destroyed. A jian
		// object adds 1 to nuqi_nv2 and is destroyed.
		if ((other.gameObject.name == "jian(Clone)" && tmpd4) || (other.gameObject.name == "shengsuocc" && tmpd4 && base.gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai && Vector3.Distance(nv2.transform.position, base.gameObject.transform.position) < 22f))
		{
			if (other.gameObject.name == "shengsuocc")
			{
				PersonAttack_nv2.shengzistop = true;
				Object.Destroy(other.gameObject);
			}
			else
			{
				zhuangtai.nuqi_nv2++;
				Object.Destroy(other.gameObject);
			}
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 2f);
				dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
				if (Random.Range(0, 10) > 6)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1f);
				}
				// jian damage is a base of 8, the small tier table, 0.2 of gongjiadd_nv2 and 0.4
				// of the buff.
				life -= 8f;
				if (zhuangtai.pingjia == 3)
				{
					life -= 1f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 2f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 4f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 7f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 10f;
				}
				life -= zhuangtai.gongjiadd_nv2 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				// jian is used as a ring of twelve. The slot at jiannum is shown, its jianxiaoshi
				// showtime is reset, and then jiannum advances and wraps from 11 to 0. The array
				// needs at least twelve entries, and the thirteenth hit reuses slot 0.
				jian[jiannum].SetActive(value: true);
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
			}
			else
			{
				dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
				life -= 0.5f;
			}
			tmpd4 = false;
			tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			// Plain jian contacts close tmpd4 for only 0.05, the shortest interval in this method.
			mintime4 = 0.05f;
			y = 0f;
			z = 0.3f;
			// For nv2 objects the first gate returns instead of making a dajitexiao call, so an
			// enemy that keeps its action also skips the death check on that call.
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
			{
				return;
			}
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
			{
				Houzifangyu();
				dajitexiao(fangyu, 0f, 0f, -5f, 2f);
				if (nv2.GetComponent<caozuo_nv2>().enabled)
				{
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
				}
			}
			else
			{
				if (Random.Range(0, 10) < 0)
				{
					return;
				}
				// A grounded reaction sets z to 1. The landing window gives Houzihit1; otherwise
				// Houzihit1 comes on four chances in ten, else Houzihit2. Airborne uses y 1 and z
				// 2.3.
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					z = 1f;
					if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else if (Random.Range(0, 10) > 5)
					{
						Houzihit1();
					}
					else
					{
						Houzihit2();
					}
				}
				else
				{
					y = 1f;
					z = 2.3f;
					if (Random.Range(0, 10) > 5)
					{
						Houzihit6();
					}
					else
					{
						Houzihit7();
					}
				}
			}
		}
		else if (other.gameObject.name == "jian_huali1(Clone)" && tmpd4 || other.gameObject.name == "jian_konghuali1(Clone)" && tmpd4)
		{
			// jian_huali1 and jian_konghuali1 are not destroyed in this method.
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2f);
				dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
				if (Random.Range(0, 10) > 6)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1f);
				}
				life -= 10f;
				if (zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 25f;
				}
				life -= zhuangtai.gongjiadd_nv2 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				jian[jiannum].SetActive(value: true);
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
			}
			else
			{
				// With caozuo_nv2 disabled, the dajitexiao call runs on three chances in ten and
				// 0.5 life is taken.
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
			y = 0f;
			z = 1f;
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
			{
				return;
			}
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
			{
				Houzifangyu();
				dajitexiao(fangyu, 0f, 0f, -5f, 2f);
				if (nv2.GetComponent<caozuo_nv2>().enabled)
				{
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
				}
			}
			else if (Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else if (Random.Range(0, 10) > 5)
					{
						Houzihit1();
					}
					else
					{
						Houzihit2();
					}
				}
				else
				{
					z = 4f;
					y = -2f;
					if (Random.Range(0, 10) > 5)
					{
						Houzihit6();
					}
					else
					{
						Houzihit7();
					}
				}
			}
		}
		else if (other.gameObject.name == "jian_zhongji(Clone)" && tmpd4 || other.gameObject.name == "jian_zhongji1(Clone)" && tmpd4)
		{
			// The zhongji objects have a base of 35 with the full tier table. They raise
			// BloodAmount on a roll, add 5 to nuqi_nv2 and give 3 addpingjia points; chuxue runs
			// only while grounded.
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
				if (Random.Range(0, 10) > 5)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1f);
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
				}
				life -= 35f;
				if (zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 25f;
				}
				life -= zhuangtai.gongjiadd_nv2 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				zhuangtai.nuqi_nv2 += 5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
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
			y = 0f;
			z = 6f;
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
			{
				return;
			}
			// jian_zhongji reacts like a plain jian, but with z 9 and y -2 when airborne.
			// jian_zhongji1 instead calls Houzihitfukong with z 0.2 and y 1.
			if (other.gameObject.name == "jian_zhongji(Clone)")
			{
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
				{
					Houzifangyu();
					dajitexiao(fangyu, 0f, 0f, -5f, 2f);
					if (nv2.GetComponent<caozuo_nv2>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
				}
				else if (Random.Range(0, 10) >= 0)
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
						{
							Houzihit1();
						}
						else if (Random.Range(0, 10) > 5)
						{
							Houzihit1();
						}
						else
						{
							Houzihit2();
						}
					}
					else
					{
						z = 9f;
						y = -2f;
						if (Random.Range(0, 10) > 5)
						{
							Houzihit6();
						}
						else
						{
							Houzihit7();
						}
					}
				}
			}
			else
			{
				if (other.gameObject.name != "jian_zhongji1(Clone)")
				{
					return;
				}
				if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
				{
					Houzifangyu();
					dajitexiao(fangyu, 0f, 0f, -5f, 2f);
					if (nv2.GetComponent<caozuo_nv2>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
				}
				else if (Random.Range(0, 10) < 0)
				{
				}
				else
				{
					z = 0.2f;
					y = 1f;
					Houzihitfukong();
				}
			}
		}
		else if (other.gameObject.name == "jian_huali2(Clone)" && tmpd4)
		{
			// jian_huali2 removes no life itself. It is destroyed and jian_dingshen is activated
			// with its children, and jian_dingshen then hits through the separate tmpd_nv2dingshen
			// gate below.
			Object.Destroy(other.gameObject);
			tmpd4 = false;
			tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			mintime4 = 0.1f;
			jian_dingshen.SetActiveRecursively(state: true);
		}
		else if (other.gameObject.name == "jian_dingshen" && tmpd_nv2dingshen && life > 0f)
		{
			// Each jian_dingshen contact removes 4 life (0.1 if disabled) and adds 0.1 to
			// nuqi_nv2. It sets mintime_nv2dingshen to 0.15 and passes a 0..359 roll to
			// dajitexiao.
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 1f);
				dajitexiao(gongtexiao, 0f, 0f, Random.Range(0, 360), 1f);
				if (Random.Range(0, 10) > 6)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1f);
				}
				life -= 4f;
				zhuangtai.nuqi_nv2 += 0.1f;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "suoming_nv2");
			}
			else
			{
				dajitexiao(gongtexiao, 0f, 0f, Random.Range(0, 360), 1f);
				life -= 0.1f;
			}
			tmpd_nv2dingshen = false;
			tm_nv2dingshen = 0f;
			PersonAttack_nv2.dazhong = true;
			mintime_nv2dingshen = 0.15f;
			y = 0f;
			z = 0f;
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
			{
				return;
			}
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
			{
				Houzifangyu();
				dajitexiao(fangyu, 0f, 0f, -5f, 2f);
				if (nv2.GetComponent<caozuo_nv2>().enabled)
				{
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
				}
			}
			else if (base.GetComponent<CharacterController>().isGrounded)
			{
				if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
				{
					Houzihit1();
				}
				else if (Random.Range(0, 10) > 5)
				{
					Houzihit1();
				}
				else
				{
					Houzihit2();
				}
			}
			else if (Random.Range(0, 10) > 5)
			{
				Houzihit6();
			}
			else
			{
				Houzihit7();
			}
		}
		else if (other.gameObject.name == "dazhao1_qy(Clone)" && tmpd4)
		{
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.6f, 5f);
				dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
				if (Random.Range(0, 10) > 6)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1f);
				}
				life -= 10f;
				if (zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 25f;
				}
				life -= zhuangtai.gongjiadd_nv2 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				jian[jiannum].SetActive(value: true);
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
			mintime4 = 0.2f;
			y = 0f;
			z = 1f;
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
			{
				return;
			}
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
			{
				Houzifangyu();
				dajitexiao(fangyu, 0f, 0f, -5f, 2f);
				if (nv2.GetComponent<caozuo_nv2>().enabled)
				{
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
				}
			}
			else if (Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else if (Random.Range(0, 10) > 5)
					{
						Houzihit1();
					}
					else
					{
						Houzihit2();
					}
				}
				else
				{
					z = 4f;
					y = -2f;
					if (Random.Range(0, 10) > 5)
					{
						Houzihit6();
					}
					else
					{
						Houzihit7();
					}
				}
			}
		}
		else if (other.gameObject.name == "dazhao2(Clone)" && tmpd4)
		{
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 7f);
				dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
				if (Random.Range(0, 10) > 3)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1f);
				}
				// dazhao2 has a base of 160, the largest single subtraction in this method.
				life -= 160f;
				if (zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 25f;
				}
				life -= zhuangtai.gongjiadd_nv2 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				jian[jiannum].SetActive(value: true);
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
			}
			else
			{
				if (Random.Range(0, 10) > 6)
				{
					// The disabled path here uses texiao2 rather than gongtexiao.
					dajitexiao(texiao2, 0f, 0f, -55f, 1f);
				}
				life -= 0.5f;
			}
			tmpd4 = false;
			tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			// dazhao2 closes tmpd4 for 0.5 with z 5, and a reacting enemy always gets Houzihit10.
			mintime4 = 0.5f;
			y = 0f;
			z = 5f;
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
			{
				return;
			}
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
			{
				Houzifangyu();
				dajitexiao(fangyu, 0f, 0f, -5f, 2f);
				if (nv2.GetComponent<caozuo_nv2>().enabled)
				{
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
				}
			}
			else if (Random.Range(0, 10) >= 0)
			{
				Houzihit10();
			}
		}
		else if (other.gameObject.name == "qishou1cc(Clone)" && tmpd3)
		{
			// qishou1cc uses tmpd3 with no caozuo_nv1 test, so it always removes 20 plus the nv1
			// bonus stack. It does not raise PersonAttack_nv1.dazhong.
			lianjicc.lianji++;
			lianjicc.lianjidjs = 1f;
			dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
			if (Random.Range(0, 10) > 5)
			{
				dajitexiao(xueji1, 86f, 135f, 55f, 1f);
				dajitexiao(xueji2, 178f, 135f, 55f, 1f);
				xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
			}
			life -= 20f;
			if (zhuangtai.pingjia == 3)
			{
				life -= 2.5f;
			}
			else if (zhuangtai.pingjia == 4)
			{
				life -= 5f;
			}
			else if (zhuangtai.pingjia == 5)
			{
				life -= 10f;
			}
			else if (zhuangtai.pingjia == 6)
			{
				life -= 17.5f;
			}
			else if (zhuangtai.pingjia == 7)
			{
				life -= 25f;
			}
			life -= zhuangtai.gongjiadd_nv1 * 0.5f;
			if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
			{
				life -= zhuangtai.buff_gongjiadd;
			}
			Time.timeScale = 0.8f;
			zhuangtai.nuqi_nv1++;
			tmpd3 = false;
			tm3 = 0f;
			mintime3 = 0.5f;
			y = 0f;
			z = 0.3f;
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
			{
				return;
			}
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.fangyu) || state == ChuiziHit.Hero_Hit.fangyushouji)
			{
				Houzifangyu();
				dajitexiao(fangyu, 0f, 0f, -5f, 2f);
				if (nv1.GetComponent<caozuo_nv1>().enabled)
				{
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
				}
			}
			else if (Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (base.GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && base.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else
					{
						y = 2f;
						z = 5.3f;
						Houzihit3();
					}
				}
				else
				{
					y = -1.5f;
					z = 5.3f;
					if (Random.Range(0, 10) > 5)
					{
						Houzihit6();
					}
					else
					{
						Houzihit7();
					}
				}
			}
		}
		else if ((other.gameObject.name == "Bip01 L Toe0Nub" && tmpd4) || (other.gameObject.name == "Bip01 R Toe0Nub" && tmpd4))
		{
			// These Toe0Nub objects share tmpd4. With caozuo_nv2 enabled there is no base damage,
			// only the tier and bonus stack, plus the BloodAmount roll and 3 addpingjia points. A
			// sound plays when soundyesorno.yinxiaoyuanpd is set.
			if (nv2.GetComponent<caozuo_nv2>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				dajitexiao(texiao2, 0f, 0f, -55f, 1f);
				if (Random.Range(0, 10) > 5)
				{
					dajitexiao(xueji1, 86f, 135f, 55f, 1f);
					dajitexiao(xueji2, 178f, 135f, 55f, 1f);
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
				}
				if (zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if (zhuangtai.pingjia == 4)
				{
					life -= 5f;
				}
				else if (zhuangtai.pingjia == 5)
				{
					life -= 10f;
				}
				else if (zhuangtai.pingjia == 6)
				{
					life -= 17.5f;
				}
				else if (zhuangtai.pingjia == 7)
				{
					life -= 25f;
				}
				life -= zhuangtai.gongjiadd_nv2 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
				if (soundyesorno.yinxiaoyuanpd)
				{
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
			}
			tmpd4 = false;
			tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			// Before 2.2 seconds of kongzhong_zhongjieji, the returns spare any attacking enemy
			// not in houkongfan, plus idle, running, runjian and attack3 enemies. Others get
			// Houzihitfukong and lose 10. From 2.2 seconds on, the standard gate applies, so a
			// fangyu enemy is included and loses 20. These subtractions run even with caozuo_nv2
			// disabled.
			if (nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f)
			{
				mintime4 = 0.25f;
				z = 0.2f;
				y = 0.1f;
				if (base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu)
				{
					return;
				}
				if (base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
				{
					return;
				}
				if (base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.houkongfan)
				{
					return;
				}
				if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
				{
					return;
				}
				Houzihitfukong();
				life -= 10f;
				return;
			}
			mintime4 = 0.1f;
			z = 1f;
			y = 0.22f;
			if ((base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && base.gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.idle || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runqian || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runhou || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runzuo || base.gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.runyou)
			{
				return;
			}
			if (base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.runjian || base.gameObject.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack3)
			{
				return;
			}
			Houzihitfukong();
			life -= 20f;
		}
		// The death block is reached by falling through or by the goto at the top. It also needs
		// xuegongpd; without it siwang_yichuli stays false and each later contact retries.
		siwangjiance:
		if (life <= 0f && xuegongpd)
		{
			siwang_yichuli = true;
			// zhuangtai.red gives 0.5 as the last dajitexiao argument instead of 1.5. Grounding
			// chooses siwang or siwangkong.
			if (zhuangtai.red)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					dajitexiao(siwang, 0f, 195f, -5f, 0.5f);
				}
				else
				{
					dajitexiao(siwangkong, 0f, 195f, -5f, 0.5f);
				}
			}
			else if (base.GetComponent<CharacterController>().isGrounded)
			{
				dajitexiao(siwang, 0f, 195f, -5f, 1.5f);
			}
			else
			{
				dajitexiao(siwangkong, 0f, 195f, -5f, 1.5f);
			}
			// The target is written into jinghua_open before open() is called.
			jingyuan.GetComponent<jinghua_open>().target = base.gameObject.GetComponent<ChuiziCaozuo>().target.gameObject;
			jingyuan.GetComponent<jinghua_open>().open();
			guai.chouhen = 0;
			// Destroy takes effect only after the current update, so the object is first moved far
			// off to (10000, -10000, 100000).
			base.gameObject.transform.position = new Vector3(10000f, -10000f, 100000f);
			// timeScale drops to 0.3 only if the hero this enemy was targeting has its caozuo
			// component enabled. A target that is none of the four heroes leaves timeScale
			// unchanged.
			if (base.gameObject.GetComponent<ChuiziCaozuo>().target == nv2)
			{
				if (nv2.GetComponent<caozuo_nv2>().enabled)
				{
					Time.timeScale = 0.3f;
				}
			}
			else if (base.gameObject.GetComponent<ChuiziCaozuo>().target == nan1)
			{
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					Time.timeScale = 0.3f;
				}
			}
			else if (base.gameObject.GetComponent<ChuiziCaozuo>().target == nan2)
			{
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					Time.timeScale = 0.3f;
				}
			}
			else if (base.gameObject.GetComponent<ChuiziCaozuo>().target == nv1 && nv1.GetComponent<caozuo_nv1>().enabled)
			{
				Time.timeScale = 0.3f;
			}
			Object.Destroy(base.gameObject);
		}
	}
}
