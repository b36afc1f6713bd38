/*
 * Applies damage, hit reactions and effects to this character when another collider enters its
 * trigger. The source is identified only by the other GameObject's name. Five separate if-blocks
 * handle, in order: nan1's weapon, a "jianqi1" object, nan2's weapon, a chain of nv1 objects, and
 * a chain of nv2 objects. Inside the weapon blocks, the attacker's current PersonAttack state and
 * animation time pick the branch. Each accepted hit closes a per-source gate flag (tmpd, tmpd2,
 * tmpd3, tmpd4 or tmpd_nv2dingshen), zeroes its tm and records a mintime. Most branches then
 * subtract from life and pick a Houzihit reaction. They also call dajitexiao and write shared
 * static state: lianjicc combo values, MouseLookcc, zhuangtai nuqi and Time.timeScale. Where a
 * branch checks for a guard (attacking with a fangyu attack, or state fangyushouji), Houzifangyu
 * plays and the method returns at once.
 */
using System;
using UnityEngine;

public partial class NandiziHit : MonoBehaviour
{
	/// <summary>
	/// Unity calls this when a collider enters this object's trigger. Only other.gameObject.name is
	/// used to identify the source, so renaming a prefab, or losing the "(Clone)" suffix on a
	/// spawned copy, stops that branch from matching.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		// This is the only check covering the whole method. A character at or below zero life
		// ignores every contact. One call can still push life well below zero, because the
		// subtractions below are never clamped.
		if (this.life <= 0f)
		{
			return;
		}
		// nan1 weapon block. tmpd is nan1's gate and must be true for the contact to count. It is
		// cleared after the bonus block below, whichever attack branch follows, so a second
		// contact is ignored here until something else sets tmpd back to true.
		if (other.gameObject.name == "wuqi_nan1" && this.tmpd)
		{
			// The bonus part of the damage is taken from the shared zhuangtai values before the
			// attack-specific branch is chosen. It applies only while nan1's caozuo_nan1 component
			// is enabled. With it disabled, nan1's branches mostly skip damage as well, because
			// their flat damage is gated on the same flag.
			if (this.nan1.GetComponent<caozuo_nan1>().enabled)
			{
				// Random.Range(0, 10) returns 0 to 9, so "> 5" passes on 6 to 9, a 40% chance.
				// BloodAmount is topped up by 0.5 only when it is under 0.2 and the roll passes.
				// minBloodAmount is forced to 0 on every enabled nan1 weapon hit.
				if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				// Taken together, this test and the else-if below apply the bonus unless the
				// target is guarding. The first covers a target attacking with any non-fangyu
				// attack; the second covers every other non-guard state. A target attacking with
				// fangyu, or in state fangyushouji, takes none of this bonus.
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					// pingjia ladder: 3 gives 2.5, 4 gives 5, 5 gives 10, 6 gives 17.5 and 7 gives
					// 25. Any other value, including 0 to 2 or 8, adds nothing. Example: pingjia
					// 5, gongjiadd_nan1 4 and an active buff with buff_gongjiadd 3 remove 10 + 2 +
					// 3 = 15 before the branch's flat damage.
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
					// Half of nan1's gongjiadd is removed on every unguarded hit, whatever pingjia
					// is. If gongjiadd_nan1 is 0, this removes nothing.
					this.life -= zhuangtai.gongjiadd_nan1 * 0.5f;
					// The shared buff_gongjiadd is removed in full when either of nan1's buff
					// timers is still positive. When both timers are 0 or below, it is skipped.
					if (zhuangtai.buff_gongjitime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
					{
						this.life -= zhuangtai.buff_gongjiadd;
					}
				}
				else if (!((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji))
				{
					// This is the same ladder and buff arithmetic as the attacking case above,
					// repeated for targets that are neither attacking nor guarding. Any retuning
					// has to be made in both copies to keep the two states consistent.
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
						this.life -= zhuangtai.buff_gongjiadd;
					}
				}
			}
			// From here the contact is committed: the gate closes, tm returns to 0 and mintime
			// gets a default of 0.2 that most branches override. These steps run before any guard
			// test, so a blocked hit still closes the gate, raises dazhong and adds nuqi.
			this.tmpd = false;
			this.tm = 0f;
			// PersonAttack_nan1.dazhong is a static flag, raised on every nan1 weapon contact,
			// including ones that end up blocked.
			PersonAttack_nan1.dazhong = true;
			this.mintime = 0.2f;
			// nan1 gains 1 nuqi per weapon contact. Some branches add more: 8 for attack5, 9 for
			// dmzhongji3 and 2 for kongshangtiao. dazhao1_1 sets it back to 0.
			zhuangtai.nuqi_nan1 += 1f;
			// The branch comes from nan1's PersonAttack_nan1.state at the moment of contact. If no
			// state in the chain matches, only the gate reset, nuqi and bonus above have taken
			// effect.
			if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1)
			{
				// attack1 sets mintime 0.3 and z 1.5. The grounded ordinary path assigns 1.5 again
				// before Houzihit1, so every attack1 path leaves z at 1.5.
				this.mintime = 0.3f;
				this.z = 1.5f;
				// A target that is mid-attack with a non-guard attack is not interrupted. Only the
				// effect plays, with no Houzihit call, but it still takes the flat damage below.
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				}
				else
				{
					// Guard case. Houzifangyu and the fangyu effect play, and the camera shakes
					// only with caozuo_nan1 enabled. The return leaves OnTriggerEnter entirely, so
					// the combo counter, blood effects, score and flat damage below never run. The
					// gate and nuqi changes above have already happened.
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							// Camera.main must have a CameraShake component. A missing component
							// here would throw during the trigger callback.
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					// Reactions need caozuo_nan1 enabled. "Early landing" means this character's
					// beijiluodi animation time is below luodilianzhao while NandiziAnimation
					// state is jumpluodi. An early-landing or airborne target gets Houzihit6. Any
					// other grounded target gets Houzihit1.
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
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
							this.Houzihit6();
						}
					}
					this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				}
				// Combo and flat damage, only with caozuo_nan1 enabled. lianji is incremented and
				// its timer lianjidjs reset to 1. A roll of Random.Range(0, 10) < 5 (values 0 to
				// 4, 50%) adds the blood effects, and score is recorded under putonggongji1_nan1.
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						// The xueji effects are spawned with fixed numbers that differ from branch
						// to branch. The two common sets are (0, 195/185, -5/0) and (86/178, 135,
						// 55); these calls follow the first set.
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
					// Worked total for an unguarded attack1 at pingjia 4, gongjiadd_nan1 2 and no
					// active buff: 5 + 1 from the bonus block plus this 15 = 21.
					this.life -= 15f;
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2)
			{
				// attack2 follows attack1's structure with z 2.5. Early-landing and airborne
				// targets get Houzihit7, and ordinary grounded targets get Houzihit2. The scoring
				// block has no xueji3 call, so only the two dajitexiao blood effects can appear.
				this.mintime = 0.3f;
				this.z = 2.5f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, -10f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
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
					this.dajitexiao(this.texiao1, 0f, 0f, -10f, 1.5f);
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
					// attack2 records its score under the same putonggongji1_nan1 key as attack1.
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
					this.life -= 15f;
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3)
			{
				// attack3 starts with z 10. The ordinary grounded path lowers z to 3 just before
				// Houzihit3, so only early-landing and airborne hits keep 10 with Houzihit6.
				this.mintime = 0.3f;
				this.z = 10f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, 55f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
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
					this.dajitexiao(this.texiao1, 0f, 0f, 55f, 1.5f);
				}
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					// attack3 also raises MouseLookcc.layuan with a fixed layuanfx of 1 and shakes
					// the camera (2, 7) before scoring.
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1f;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
					this.life -= 15f;
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4)
			{
				// attack4 lands several hits in one animation. Which hit this is comes from nan1's
				// putonggongji4 time. The windows handled are (0.2, 0.4), (0.5, 0.7), (0.8, 1.0)
				// and (1.6, 1.9). A contact at, say, 0.45 or 1.2 matches none of them and does
				// nothing beyond the common steps above, even though the gate has already closed.
				this.mintime = 0.2f;
				if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.2f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 0.4f)
				{
					// The first three attack4 windows use a very small z of 0.01.
					this.z = 0.01f;
					if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
					{
						this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
					}
					else
					{
						if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
						{
							this.Houzifangyu();
							this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
							if (this.nan1.GetComponent<caozuo_nan1>().enabled)
							{
								Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
							}
							return;
						}
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							if (base.GetComponent<CharacterController>().isGrounded)
							{
								if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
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
						// layuanfx is read through NandiziAnimation.target's putonggongji4 time,
						// not from nan1 directly, and negated. For example, a time of 0.3 gives
						// -0.3.
						MouseLookcc.layuanfx = -base.gameObject.GetComponent<NandiziAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
						this.dajitexiao(this.texiao1, 0f, 0f, 25f, 1.5f);
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
						// Each attack4 hit scores 0.5 under putonggongji4_nan1, half the 1 of
						// attack1 to attack3.
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
						this.life -= 15f;
					}
				}
				else if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.5f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 0.7f)
				{
					this.z = 0.01f;
					if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
					{
						this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
					}
					else
					{
						if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
						{
							this.Houzifangyu();
							this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
							if (this.nan1.GetComponent<caozuo_nan1>().enabled)
							{
								Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
							}
							return;
						}
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							if (base.GetComponent<CharacterController>().isGrounded)
							{
								if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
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
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -base.gameObject.GetComponent<NandiziAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
						this.dajitexiao(this.texiao1, 0f, 0f, -15f, 1.5f);
						// In the second window the blood effects and xueji3 come on a 50% roll,
						// where the first window always plays xueji1 and xueji2.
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
				else if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.8f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 1f)
				{
					this.z = 0.01f;
					if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
					{
						this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
					}
					else
					{
						if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
						{
							this.Houzifangyu();
							this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
							if (this.nan1.GetComponent<caozuo_nan1>().enabled)
							{
								Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
							}
							return;
						}
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							if (base.GetComponent<CharacterController>().isGrounded)
							{
								if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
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
						// From the third window on, the negated time is doubled: a time of 0.9
						// gives -1.8.
						MouseLookcc.layuanfx = -base.gameObject.GetComponent<NandiziAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2f;
						this.dajitexiao(this.texiao1, 0f, 0f, 25f, 1.5f);
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
						this.life -= 15f;
					}
				}
				else if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 1.6f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 1.9f)
				{
					// The last window uses mintime 0.35 and z 18. Ordinary grounded targets get
					// Houzihit7 here instead of Houzihit1 or Houzihit2.
					this.mintime = 0.35f;
					this.z = 18f;
					if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
					{
						this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
					}
					else
					{
						if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
						{
							this.Houzifangyu();
							this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
							if (this.nan1.GetComponent<caozuo_nan1>().enabled)
							{
								Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
							}
							return;
						}
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							if (base.GetComponent<CharacterController>().isGrounded)
							{
								if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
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
						MouseLookcc.layuanfx = -base.gameObject.GetComponent<NandiziAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2f;
						// The last attack4 hit also shakes the camera (1.5, 6) before its effects.
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
						this.dajitexiao(this.texiao1, 0f, 0f, -35f, 1.5f);
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
							this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
							// Time.timeScale is global and slows the whole game. It drops to 0.8
							// only when the 50% blood roll passes, and nothing in this method sets
							// it back.
							Time.timeScale = 0.8f;
						}
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
						this.life -= 15f;
					}
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5)
			{
				// attack5 has no guard or attack-state test. With caozuo_nan1 enabled, even a
				// guarding target gets Houzihit10 with z 6.
				this.mintime = 0.3f;
				this.z = 6f;
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					this.Houzihit10();
				}
				this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					// A fixed layuanfx of -2, in contrast to attack4's values derived from
					// animation time.
					MouseLookcc.layuanfx = -2f;
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					Time.timeScale = 0.4f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
					// With the common +1 at the top, an attack5 hit adds 9 nuqi in total. It also
					// scores 3 and removes 35 life, more than the 15 of attack1 to attack4.
					zhuangtai.nuqi_nan1 += 8f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "putonggongji5_nan1");
					this.life -= 35f;
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2)
			{
				// dmhuali2 draws num from Random.Range(0, 3), which gives 0, 1 or 2. In the
				// early-landing and airborne cases, 0 and 2 both pick Houzihit7. So Houzihit7 has
				// 2/3 odds and Houzihit6 has 1/3.
				this.z = 3.5f;
				this.y = 0.5f;
				int num = UnityEngine.Random.Range(0, 3);
				this.mintime = 0.1f;
				// The 1.55 to 1.8 window of nan1's dimianhuali2 is tested before the guard check.
				// Inside that window even a guarding target is launched with Houzihitfukong, with
				// z 0, y 0.1 and the controller radius shrunk to 0.00011.
				if (this.nan1.GetComponent<Animation>()["dimianhuali2"].time > 1.55f && this.nan1.GetComponent<Animation>()["dimianhuali2"].time < 1.8f)
				{
					this.z = 0f;
					this.y = 0.1f;
					base.GetComponent<CharacterController>().radius = 0.00011f;
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
						// The launch window also sets timeScale to 0.3, and only with caozuo_nan1
						// enabled.
						Time.timeScale = 0.3f;
					}
					this.Houzihitfukong();
				}
				else if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					// Outside the window, the reactions here are not gated on caozuo_nan1, unlike
					// attack1 to attack4.
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
						{
							// Early-landing and airborne cases raise z to 8.5. The ordinary
							// grounded case uses 3 and picks Houzihit1, 2 or 3 from num.
							this.z = 8.5f;
							if (num == 0)
							{
								this.Houzihit7();
							}
							else if (num == 1)
							{
								this.Houzihit6();
							}
							else if (num == 2)
							{
								this.Houzihit7();
							}
						}
						else
						{
							this.z = 3f;
							if (num == 0)
							{
								this.Houzihit1();
							}
							else if (num == 1)
							{
								this.Houzihit2();
							}
							else if (num == 2)
							{
								this.Houzihit3();
							}
						}
					}
					else
					{
						this.z = 8.5f;
						if (num == 0)
						{
							this.Houzihit7();
						}
						else if (num == 1)
						{
							this.Houzihit6();
						}
						else if (num == 2)
						{
							this.Houzihit7();
						}
					}
				}
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					// layuanfx rises with the animation: a dimianhuali2 time of 1.6 gives 3.2.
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
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
					this.life -= 15f;
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1)
			{
				// zhongjie1 has no guard or attack-state test at all. Outside its 0.25 to 0.5
				// window of zhongjieji_KongZhong_1 it makes no Houzihit call, and z 3.5 and y 0.5
				// are left for the next reader of those fields.
				this.z = 3.5f;
				this.y = 0.5f;
				int num2 = UnityEngine.Random.Range(0, 3);
				this.mintime = 0.1f;
				if (this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.25f && this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.5f)
				{
					this.z = 0f;
					this.y = 0.01f;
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
					// layuanfx is twice the zhongjieji_KongZhong_1 time, so 0.4 gives 0.8.
					MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time * 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
					// zhongjie1 removes 10 rather than 15 and reuses the huali2_nan1 score key.
					this.life -= 10f;
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1)
			{
				// dmhuali1 uses a slightly negative z of -0.1 and mintime 0.1. Ordinary grounded
				// targets choose Houzihit1 or Houzihit2 on a 50% roll.
				this.z = -0.1f;
				this.mintime = 0.1f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
						{
							this.Houzihit7();
						}
						else if (UnityEngine.Random.Range(0, 10) < 5)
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
					// The last argument 2.5 here is larger than the 1.5 used by the attacking path
					// just above.
					this.dajitexiao(this.texiao1, 0f, 0f, -55f, 2.5f);
				}
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					// layuanfx is the negated dimianhualijineng1 time read from nan1.gameObject.
					// This branch adds no score entry.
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
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2)
			{
				// qishou1_2 sets mintime only inside the non-guard path, to 0.3 in both sub-cases.
				// An attacking, non-guarding target keeps the 0.2 default set before the chain.
				this.y = 0f;
				this.z = 3.5f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					// Within 1.4 to 1.6 of dimianqishou1_2, the blood effects, xueji3 and
					// Houzihit3 always play. Outside that window, the usual early-landing,
					// grounded and airborne choice applies. The scoring block below can play the
					// same blood effects a second time.
					if (this.nan1.GetComponent<Animation>()["dimianqishou1_2"].time > 1.4f && this.nan1.GetComponent<Animation>()["dimianqishou1_2"].time < 1.6f)
					{
						this.z = 3.5f;
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
						this.Houzihit3();
						this.mintime = 0.3f;
					}
					else
					{
						this.mintime = 0.3f;
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
							{
								this.Houzihit7();
							}
							else if (UnityEngine.Random.Range(0, 10) < 5)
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
					// Random.Range(1, 350) with int arguments returns 1 to 349, passed as the
					// third number.
					this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(1, 350), 1.5f);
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
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
					// Every enabled qishou1_2 hit sets timeScale to 0.8, whichever path was taken
					// above.
					Time.timeScale = 0.8f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "qishou_nan1");
					this.life -= 15f;
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji)
			{
				// dmzhongji always calls Houzihitfukong with y 1 and z 0.5, whatever the target's
				// guard or attack state. The 35 damage and the effects still need caozuo_nan1
				// enabled.
				this.mintime = 0.3f;
				this.y = 1f;
				this.z = 0.5f;
				this.Houzihitfukong();
				this.dajitexiao(this.texiao1, 0f, 0f, -95f, 1.5f);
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
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3)
			{
				// dmzhongji3 has nan1's longest mintime, 0.6, and always calls Houzihit10 with z
				// 8, without checking caozuo_nan1.
				this.mintime = 0.6f;
				this.z = 8f;
				this.Houzihit10();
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
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					// The camera shake (4, 9) is the strongest in nan1's chain. Together with the
					// common +1, nuqi rises by 10, and the hit scores 3 and removes 35.
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
					zhuangtai.nuqi_nan1 += 9f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "zhongji_nan1");
					this.life -= 35f;
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao)
			{
				// kongshangtiao launches with y 1.5 and z 0.2. Its effect calls pass 5.5 as the
				// last argument instead of the usual 1.5.
				this.y = 1.5f;
				this.z = 0.2f;
				this.mintime = 0.1f;
				this.Houzihitfukong();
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
					// This hit sets timeScale to 0.8, adds 2 nuqi, scores 2 under
					// shangtiaokong_nan1 and removes 22.
					Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan1 += 2f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(2f, "shangtiaokong_nan1");
					this.life -= 22f;
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1)
			{
				// Air attacks: kongattack1 and kongattack2 set y to -2 and z to 1, and call
				// Houzihit6 and Houzihit7 respectively. kongattack3 uses y 0.5, z 0.5 and
				// Houzihit6. Each reaction needs caozuo_nan1 enabled.
				this.mintime = 0.3f;
				this.z = 1f;
				this.y = -2f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, -25f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						this.Houzihit6();
					}
					this.dajitexiao(this.texiao1, 0f, 0f, -25f, 1.5f);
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
					this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
					this.life -= 15f;
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2)
			{
				this.mintime = 0.3f;
				this.z = 1f;
				this.y = -2f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						this.Houzihit7();
					}
					this.dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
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
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3)
			{
				this.mintime = 0.3f;
				this.z = 0.5f;
				this.y = 0.5f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						this.Houzihit6();
					}
					this.dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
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
					// kongattack3 removes 25, more than the 15 of the first two air attacks. All
					// three share the putonggongjikong_nan1 score key.
					this.life -= 25f;
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2)
			{
				// konghuali2 mirrors dmhuali2, with two differences. Its window (1.65 to 1.85 of
				// kongzhonghuali2) is tested after the guard check, so a guarding target blocks
				// even inside the window. Outside the window, the early-landing and airborne picks
				// keep z at 3 instead of raising it.
				this.z = 3f;
				this.y = 0.5f;
				int num3 = UnityEngine.Random.Range(0, 3);
				this.mintime = 0.1f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (this.nan1.GetComponent<Animation>()["kongzhonghuali2"].time > 1.65f && this.nan1.GetComponent<Animation>()["kongzhonghuali2"].time < 1.85f)
					{
						this.y = 0.2f;
						this.z = 0f;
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
						if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
						{
							if (num3 == 0)
							{
								this.Houzihit7();
							}
							else if (num3 == 1)
							{
								this.Houzihit6();
							}
							else if (num3 == 2)
							{
								this.Houzihit7();
							}
						}
						else
						{
							this.z = 3f;
							if (num3 == 0)
							{
								this.Houzihit1();
							}
							else if (num3 == 1)
							{
								this.Houzihit2();
							}
							else if (num3 == 2)
							{
								this.Houzihit3();
							}
						}
					}
					else if (num3 == 0)
					{
						this.Houzihit7();
					}
					else if (num3 == 1)
					{
						this.Houzihit6();
					}
					else if (num3 == 2)
					{
						this.Houzihit7();
					}
					this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
				}
				if (this.nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					MouseLookcc.layuan = true;
					// layuanfx is twice the kongzhonghuali2 time. This branch has no xueji3 call.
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
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1)
			{
				// konghuali1 clears y and z, then draws num4 (0 to 2) and num5 (0 to 349). It
				// shrinks the radius to 0.00001 before either path, so the radius change happens
				// on every konghuali1 contact. There is no guard check.
				this.z = 0f;
				this.y = 0f;
				int num4 = UnityEngine.Random.Range(0, 3);
				int num5 = UnityEngine.Random.Range(0, 350);
				base.GetComponent<CharacterController>().radius = 0.00001f;
				// Within 0.2 to 0.6 of kongzhonghuali_1, y becomes -8 and z 3. Houzihit6, the
				// effects and 15 damage follow, all only with caozuo_nan1 enabled; with it
				// disabled, only mintime, y and z change.
				if (this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
				{
					this.mintime = 0.3f;
					this.y = -8f;
					this.z = 3f;
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						this.Houzihit6();
						this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
						this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
						this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
						this.life -= 15f;
					}
				}
				else
				{
					// At any other time, y is 2 and z is 0 with the usual random pick. Houzihit1,
					// 2 or 3 on the ground all keep z at 0.
					this.mintime = 0.1f;
					this.y = 2f;
					this.z = 0f;
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
						{
							if (num4 == 0)
							{
								this.Houzihit7();
							}
							else if (num4 == 1)
							{
								this.Houzihit6();
							}
							else if (num4 == 2)
							{
								this.Houzihit7();
							}
						}
						else
						{
							this.z = 0f;
							if (num4 == 0)
							{
								this.Houzihit1();
							}
							else if (num4 == 1)
							{
								this.Houzihit2();
							}
							else if (num4 == 2)
							{
								this.Houzihit3();
							}
						}
					}
					else if (num4 == 0)
					{
						this.Houzihit7();
					}
					else if (num4 == 1)
					{
						this.Houzihit6();
					}
					else if (num4 == 2)
					{
						this.Houzihit7();
					}
					if (this.nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1f;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
						// The same num5 is passed to texiao1 and to both xueji calls, so within
						// one hit all three receive the same random value.
						this.dajitexiao(this.texiao1, 0f, 0f, num5, 1.5f);
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.dajitexiao(this.xueji1, 0f, num5, -5f, 1.5f);
							this.dajitexiao(this.xueji2, 0f, num5, 0f, 1.5f);
						}
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
						this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "hualikong_nan1");
						this.life -= 15f;
					}
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2)
			{
				// konghuali1_2 always launches with Houzihitfukong and shrinks the radius. The
				// combo, timeScale 0.4, effects and 15 damage need caozuo_nan1 enabled. No score
				// entry is added.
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
					this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
					this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
					this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
					this.life -= 15f;
				}
			}
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2)
			{
				// kongxiapi_2 sets mintime 0.3 and calls Houzihitxiapi without any guard test.
				// With caozuo_nan1 enabled it also sets layuanfx to -1 and timeScale to 0.5,
				// scores 3 and removes 35.
				this.tmpd = false;
				this.tm = 0f;
				PersonAttack_nan1.dazhong = true;
				this.mintime = 0.3f;
				if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || this.nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
				{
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
			else if (this.nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
			{
				// This branch is reached only when no attack state above matched but nan1's
				// PersonAnimation_nan1 state is xiapiluodi. It matches kongxiapi_2 except that
				// timeScale is left alone.
				this.tmpd = false;
				this.tm = 0f;
				PersonAttack_nan1.dazhong = true;
				this.mintime = 0.3f;
				if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || this.nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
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
			else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
			{
				// dazhao1_1 empties nan1's nuqi on every contact, after the common +1, so nuqi
				// ends at 0. The reaction depends on nan1's dazhao3 time, and z starts at 0.
				zhuangtai.nuqi_nan1 = 0f;
				this.mintime = 0.15f;
				this.z = 0f;
				// Below 1.0: Houzihit1 with z 0.7. From 1.25 to 1.5: Houzihitfukong with y 1.3 and
				// timeScale 0.4. From 1.6 to 6.0: Houzihit6. From 6.5 to 6.7: Houzihitxiapi with
				// timeScale 0.3. Times in the gaps, such as 1.1 or 6.2, get no Houzihit call but
				// still take damage below.
				if (this.nan1.GetComponent<Animation>()["dazhao3"].time < 1f)
				{
					this.z = 0.7f;
					this.Houzihit1();
				}
				else if (this.nan1.GetComponent<Animation>()["dazhao3"].time > 1.25f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 1.5f)
				{
					this.z = 1f;
					this.y = 1.3f;
					this.Houzihitfukong();
					Time.timeScale = 0.4f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
				}
				else if (this.nan1.GetComponent<Animation>()["dazhao3"].time > 1.6f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 6f)
				{
					this.z = 0.8f;
					this.y = -0.2f;
					this.Houzihit6();
					MouseLookcc.layuan = true;
					// layuanfx scales with the time: dazhao3 at 3.0 gives -0.3.
					MouseLookcc.layuanfx = -this.nan1.GetComponent<Animation>()["dazhao3"].time * 0.1f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 5f);
					// Two sub-windows, 3.3 to 3.8 and 4.9 to 5.2, slow time further to 0.3.
					if ((this.nan1.GetComponent<Animation>()["dazhao3"].time > 3.3f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 3.8f) || (this.nan1.GetComponent<Animation>()["dazhao3"].time > 4.9f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 5.2f))
					{
						Time.timeScale = 0.3f;
					}
				}
				else if (this.nan1.GetComponent<Animation>()["dazhao3"].time > 6.5f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 6.7f)
				{
					this.Houzihitxiapi();
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 8f);
					Time.timeScale = 0.3f;
				}
				// Random.Range(0, 180) gives 0 to 179 for every dazhao1_1 contact.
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
					// Random.Range(15, 20) with ints returns 15 to 19. This is the only nan1
					// branch whose flat damage varies.
					this.life -= UnityEngine.Random.Range(15, 20);
				}
			}
		}
		// jianqi1 is a separate if, outside the nan1 weapon chain. It shares nan1's tmpd gate, so
		// a jianqi1 hit and a nan1 weapon hit each close the gate for the other.
		if (other.gameObject.name == "jianqi1" && this.tmpd)
		{
			this.tmpd = false;
			this.tm = 0f;
			PersonAttack_nan1.dazhong = true;
			this.mintime = 0.3f;
			this.y = 0.5f;
			this.z = 1f;
			// With caozuo_nan1 disabled, a jianqi1 hit removes only 1 life. The gate, mintime 0.3,
			// y 0.5 and z 1 are still set.
			if (this.nan1.GetComponent<caozuo_nan1>().enabled)
			{
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 1.5f;
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				// An attacking, non-guarding target takes 10 flat plus the ladder, half of
				// gongjiadd_nan1 and the buff, with no Houzihit call. Example: pingjia 7,
				// gongjiadd_nan1 6, no buff gives 10 + 25 + 3 = 38.
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
					// A roll "> 4" on 0 to 9 passes on 5 to 9, a 50% chance.
					if (UnityEngine.Random.Range(0, 10) > 4)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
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
					this.life -= zhuangtai.gongjiadd_nan1 * 0.5f;
					if (zhuangtai.buff_gongjitime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
					{
						this.life -= zhuangtai.buff_gongjiadd;
					}
				}
				else
				{
					// A guarding target returns before nuqi and score. Any other target is
					// launched with Houzihitfukong, a larger camera shake (1.5, 8), and effects
					// with last argument 3.5.
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					this.Houzihitfukong();
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 8f);
					this.dajitexiao(this.texiao1, 0f, 0f, -55f, 3.5f);
					if (UnityEngine.Random.Range(0, 10) > 4)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 3.5f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 3.5f);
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
					this.life -= zhuangtai.gongjiadd_nan1 * 0.5f;
					if (zhuangtai.buff_gongjitime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
					{
						this.life -= zhuangtai.buff_gongjiadd;
					}
				}
				// These run for both the attacking case and the launched case, adding 1 nuqi and 1
				// score under yuancheng_nan1.
				zhuangtai.nuqi_nan1 += 1f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "yuancheng_nan1");
			}
			else
			{
				this.life -= 1f;
			}
		}
		// nan2 weapon block, with its own gate (tmpd2, tm2, mintime2), so nan1 hits and nan2 hits
		// are throttled separately. y and z are single fields shared by every block.
		if (other.gameObject.name == "wuqi_nan2" && this.tmpd2)
		{
			// Same bonus structure as nan1's, but it reads gongjiadd_nan2 and nan2's buff timers.
			// buff_gongjiadd itself is shared.
			if (this.nan2.GetComponent<caozuo_nan2>().enabled)
			{
				if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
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
				}
				else if (!((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji))
				{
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
				}
			}
			this.tmpd2 = false;
			this.tm2 = 0f;
			PersonAttack_nan2.dazhong = true;
			this.mintime2 = 0.2f;
			// nan2 gains 1.5 nuqi per weapon contact, before any guard test.
			zhuangtai.nuqi_nan2 += 1.5f;
			if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1)
			{
				this.mintime2 = 0.3f;
				// nan2's attack1 uses z 5.5, lowered to 2.5 for the ordinary grounded Houzihit1.
				// Most nan2 moves remove 20 flat, where nan1's remove 15.
				this.z = 5.5f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, 40f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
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
					this.dajitexiao(this.texiao1, 0f, 0f, 40f, 1.5f);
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
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2)
			{
				// attack2 swaps nan1's pattern: ordinary grounded targets get Houzihit6, while
				// early-landing and airborne targets get Houzihit7.
				this.mintime2 = 0.3f;
				this.z = 5.5f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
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
					this.dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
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
					// attack2 also shakes the camera (1.5, 3) and scores under putonggongji2_nan2.
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji2_nan2");
					this.life -= 20f;
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3)
			{
				// nan2's attack3 has no guard test. Houzihit10 with z 6 needs caozuo_nan2 enabled.
				this.mintime2 = 0.3f;
				this.z = 6f;
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					this.Houzihit10();
				}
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
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 8f);
					Time.timeScale = 0.7f;
					// attack3 adds 6.5 nuqi, 8 in total with the common 1.5, and slows time to
					// 0.7.
					zhuangtai.nuqi_nan2 += 6.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
					this.life -= 20f;
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie)
			{
				// zhongjie calls Houzihit10 even when caozuo_nan2 is disabled. Damage is 35, and a
				// random third number from 0 to 349 is passed to the effect.
				this.mintime2 = 0.3f;
				this.z = 6f;
				this.Houzihit10();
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
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 8f);
					Time.timeScale = 0.7f;
					zhuangtai.nuqi_nan2 += 2.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
					this.life -= 35f;
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5)
			{
				// attack5's Houzihit3 for non-guarding targets is not gated on caozuo_nan2. Its
				// effects use texiao2 rather than texiao1.
				this.mintime2 = 0.3f;
				this.z = 2f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					this.Houzihit3();
					this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
				}
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					// Random.Range(1, 10) returns 1 to 9, so "< 5" passes on 1 to 4, a 4 in 9
					// chance for xueji3.
					if (UnityEngine.Random.Range(1, 10) < 5)
					{
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Time.timeScale = 0.4f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 8f);
					zhuangtai.nuqi_nan2 += 8.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
					this.life -= 20f;
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && this.nan2.GetComponent<Animation>()["dazhao2new"].time > 3f)
			{
				// This dazhao1_4 branch takes contacts only when dazhao2new time is above 3. A
				// later branch takes times below 2, and the final dazhao1_4 branch takes 2 to 3
				// inclusive. Above 4, the target gets Houzihit10 with z 8 and timeScale 0.3.
				// Between 3 and 4, it gets Houzihit6 or Houzihit7 at 50%.
				this.mintime2 = 0.3f;
				this.z = 2f;
				if (this.nan2.GetComponent<Animation>()["dazhao2new"].time > 4f)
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
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.3f, 5f);
					zhuangtai.nuqi_nan2 += 8.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
				}
				// The 35 damage sits outside the caozuo_nan2 test, so it applies even with that
				// component disabled.
				this.life -= 35f;
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1)
			{
				// dmshangtiao1 launches non-attacking targets with Houzihitfukong. Attacking,
				// non-guarding targets see only the effect but still take the 20 below. No score
				// entry is added.
				this.mintime2 = 0.3f;
				this.y = 1f;
				this.z = 1f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, 88f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					this.Houzihitfukong();
					this.dajitexiao(this.texiao1, 0f, 0f, 88f, 2.5f);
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
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2)
			{
				this.mintime2 = 0.1f;
				// dmshangtiao2 uses a much smaller y of 0.008 and mintime2 0.1. Its blood roll is
				// "< 8", an 80% chance, with effects using last argument 7.
				this.y = 0.008f;
				this.z = 1f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, 55f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					this.Houzihitfukong();
					this.dajitexiao(this.texiao1, 0f, 0f, 55f, 6f);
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
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2)
			{
				// nan2's dmhuali2 has no ground check. Before 1.65 of dimianhuali2, the reaction
				// is random with y 1: Houzihit7 for num6 0 or 2, Houzihit6 for 1. From 1.65 on, it
				// is Houzihitfukong with y 0.4.
				this.z = 0f;
				int num6 = UnityEngine.Random.Range(0, 3);
				this.mintime2 = 0.1f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (this.nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time < 1.65f)
					{
						this.y = 1f;
						if (num6 == 0)
						{
							this.Houzihit7();
						}
						else if (num6 == 1)
						{
							this.Houzihit6();
						}
						else if (num6 == 2)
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
					// timeScale drops to 0.5 only for times strictly above 1.65. A contact at
					// exactly 1.65 takes the launch path but keeps the current time scale.
					if (this.nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.65f)
					{
						Time.timeScale = 0.5f;
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "huali_nan2");
					this.life -= 10f;
				}
				// The radius is set at the very end of every unguarded dmhuali2 contact. A guarded
				// contact returns before reaching it.
				base.GetComponent<CharacterController>().radius = 0.00011f;
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1)
			{
				// dmhuali1 passes random values from 0 to 349 to the effect on both paths. Its
				// blood roll is "< 4", a 40% chance, with a small camera shake (0.5, 1).
				this.z = -0.1f;
				this.mintime2 = 0.1f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
						{
							this.Houzihit7();
						}
						else if (UnityEngine.Random.Range(0, 10) < 5)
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
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2)
			{
				// nan2's qishou1_2 has no score entry and removes 20. mintime2 is 0.1 here,
				// against 0.3 for nan1's qishou1_2.
				this.y = 0f;
				this.z = 3.5f;
				this.mintime2 = 0.1f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
						{
							this.Houzihit7();
						}
						else if (UnityEngine.Random.Range(0, 10) < 5)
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
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
					this.life -= 20f;
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2)
			{
				// qishou2 always launches with Houzihitfukong and sets mintime2 to 0.8, the
				// longest in nan2's block.
				this.y = 0.5f;
				this.z = 1f;
				this.mintime2 = 0.8f;
				this.Houzihitfukong();
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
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
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 4f);
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "qishou_nan2");
					this.life -= 20f;
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji)
			{
				// Same reaction values as nan1's dmzhongji. Here the enabled part also sets
				// timeScale to 0.8, adds 1.5 nuqi, scores 2 and removes 20.
				this.mintime2 = 0.3f;
				this.y = 1f;
				this.z = 0.5f;
				this.Houzihitfukong();
				this.dajitexiao(this.texiao1, 0f, 0f, -95f, 1.5f);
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
					zhuangtai.nuqi_nan2 += 1.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
					this.life -= 20f;
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && this.nan2.GetComponent<Animation>()["dazhao2new"].time < 2f)
			{
				// dazhao1_4 with dazhao2new time below 2 launches like dmzhongji, but uses
				// texiao2, rolls "< 3" (30%) for xueji3 and does not change life.
				this.mintime2 = 0.3f;
				this.y = 1f;
				this.z = 0.5f;
				this.Houzihitfukong();
				this.dajitexiao(this.texiao2, 0f, 0f, -95f, 1.5f);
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
					zhuangtai.nuqi_nan2 += 1.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji3)
			{
				// dmzhongji3's damage depends on zhuangtai.rumo. rumo above 0.1 gives 40 + 20 =
				// 60; otherwise 70 + 20 = 90. Both need caozuo_nan2 enabled, and the bonus from
				// the top block comes on top.
				this.mintime2 = 0.6f;
				this.z = 8f;
				this.Houzihit10();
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
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
					Time.timeScale = 0.8f;
					if (zhuangtai.rumo > 0.1f)
					{
						this.life -= 40f;
					}
					else
					{
						this.life -= 70f;
					}
					zhuangtai.nuqi_nan2 += 10.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "zhongji_nan2");
					this.life -= 20f;
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao)
			{
				// nan2's kongshangtiao launches and can increment the combo, but changes no life
				// and records no score.
				this.y = 1.5f;
				this.z = 3.5f;
				this.mintime2 = 0.3f;
				this.Houzihitfukong();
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
				// nan2's air attacks all remove 20. kongattack1 calls Houzihit6 with y 0.5,
				// kongattack2 calls Houzihit7, and kongattack3 calls Houzihitfukong with y 0.1.
				this.mintime2 = 0.3f;
				this.z = 1f;
				this.y = 0.5f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						this.Houzihit6();
					}
					this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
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
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2)
			{
				this.mintime2 = 0.3f;
				this.z = 0.5f;
				this.y = 0.5f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						this.Houzihit7();
					}
					this.dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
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
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3)
			{
				this.mintime2 = 0.3f;
				this.z = 0.5f;
				this.y = 0.1f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
					{
						this.Houzihitfukong();
					}
					this.dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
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
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali2)
			{
				// konghuali2 for nan2 has no guard test. Inside 1.65 to 1.85 of
				// kongzhonghualijineng_2 it shakes the camera, sets timeScale 0.3 without checking
				// caozuo_nan2, and launches with y 0.8. This branch changes no life and records no
				// score.
				this.z = 3f;
				this.y = 0.5f;
				int num7 = UnityEngine.Random.Range(0, 3);
				this.mintime2 = 0.1f;
				if (this.nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.65f && this.nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.85f)
				{
					this.y = 0.8f;
					this.z = 0f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
					Time.timeScale = 0.3f;
					this.Houzihitfukong();
				}
				else if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
					{
						if (num7 == 0)
						{
							this.Houzihit7();
						}
						else if (num7 == 1)
						{
							this.Houzihit6();
						}
						else if (num7 == 2)
						{
							this.Houzihit7();
						}
					}
					else
					{
						this.z = 3f;
						if (num7 == 0)
						{
							this.Houzihit1();
						}
						else if (num7 == 1)
						{
							this.Houzihit2();
						}
						else if (num7 == 2)
						{
							this.Houzihit3();
						}
					}
				}
				else if (num7 == 0)
				{
					this.Houzihit7();
				}
				else if (num7 == 1)
				{
					this.Houzihit6();
				}
				else if (num7 == 2)
				{
					this.Houzihit7();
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
				// nan2's konghuali1 uses the same kongzhonghuali_1 windows as nan1's version. It
				// has no radius change, no damage and no score.
				this.z = 0f;
				this.y = 0f;
				int num8 = UnityEngine.Random.Range(0, 3);
				int num9 = UnityEngine.Random.Range(0, 350);
				if (this.nan2.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && this.nan2.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
				{
					this.mintime2 = 0.3f;
					this.y = -8f;
					this.z = 3f;
					if (this.nan2.GetComponent<caozuo_nan2>().enabled)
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
					// Outside the early window, the camera shake and the combo increment further
					// down are not gated on caozuo_nan2.
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
						{
							if (num8 == 0)
							{
								this.Houzihit7();
							}
							else if (num8 == 1)
							{
								this.Houzihit6();
							}
							else if (num8 == 2)
							{
								this.Houzihit7();
							}
						}
						else
						{
							this.z = 0f;
							if (num8 == 0)
							{
								this.Houzihit1();
							}
							else if (num8 == 1)
							{
								this.Houzihit2();
							}
							else if (num8 == 2)
							{
								this.Houzihit3();
							}
						}
					}
					else if (num8 == 0)
					{
						this.Houzihit7();
					}
					else if (num8 == 1)
					{
						this.Houzihit6();
					}
					else if (num8 == 2)
					{
						this.Houzihit7();
					}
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
				// konghuali1_2 for nan2 launches, increments the combo and sets timeScale 0.4
				// without checking caozuo_nan2, and removes no life.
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
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongqishou_1)
			{
				// kongqishou_1 sets y 2 and z 3.5. Grounded targets use the early-landing rule or
				// a 50% choice between Houzihit1 and Houzihit2; airborne ones get a 50% choice
				// between Houzihit6 and Houzihit7. There is no damage.
				this.y = 2f;
				this.z = 3.5f;
				this.mintime2 = 0.1f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
					{
						this.Houzihit7();
					}
					else if (UnityEngine.Random.Range(0, 10) < 5)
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
				if (UnityEngine.Random.Range(0, 10) < 5)
				{
					this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
					this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
					this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2)
			{
				// kongxiapi_2 raises the static PersonAttack.dazhong. It then removes 30 + 20 = 50
				// and scores 4, none of it gated on caozuo_nan2.
				this.tmpd2 = false;
				this.tm2 = 0f;
				PersonAttack.dazhong = true;
				this.mintime2 = 0.3f;
				if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || this.nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
				{
					this.Houzihitxiapi();
				}
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.life -= 30f;
				this.life -= 20f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
			}
			else if (this.nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
			{
				// This branch is reached when no attack state matched but nan2's animation state
				// is xiapiluodi. It applies the same 50 damage and also sets layuanfx to -1 and
				// adds 8.5 nuqi.
				this.tmpd2 = false;
				this.tm2 = 0f;
				PersonAttack.dazhong = true;
				this.mintime2 = 0.3f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = -1f;
				if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || this.nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
				{
					this.Houzihitxiapi();
				}
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.life -= 30f;
				this.life -= 20f;
				zhuangtai.nuqi_nan2 += 8.5f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
			{
				// Each of dazhao1_1, dazhao1_2 and dazhao1_3 takes 1.5 nuqi back from nan2. This
				// cancels the common +1.5, so these hits leave nan2's nuqi unchanged.
				zhuangtai.nuqi_nan2 -= 1.5f;
				this.mintime2 = 0.2f;
				this.z = 5.5f;
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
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
				this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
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
					// dazhao1_1 removes 10 + 20 = 30 and adds no score entry.
					this.life -= 10f;
					this.life -= 20f;
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
			{
				zhuangtai.nuqi_nan2 -= 1.5f;
				this.mintime2 = 0.2f;
				this.z = 6.5f;
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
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
				this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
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
					// dazhao1_2 removes 15 + 20 = 35 and scores 0.4 under dazhao_nan2.
					this.life -= 15f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f, "dazhao_nan2");
					this.life -= 20f;
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
			{
				zhuangtai.nuqi_nan2 -= 1.5f;
				this.mintime2 = 0.4f;
				// dazhao1_3 switches on dazhao3 time 0.4. Above it: Houzihit10 with z 6, plus a
				// camera shake, layuanfx -2 and timeScale 0.3 when enabled. At or below it:
				// Houzihit6 with z 5. Damage is 30 + 20 = 50 in both cases.
				if (this.nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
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
				if (this.nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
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
						this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
					}
					if (this.nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
					{
						Time.timeScale = 0.3f;
					}
					this.life -= 30f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "dazhao_nan2");
					this.life -= 20f;
				}
			}
			else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
			{
				// This catches dazhao1_4 contacts not taken by the two earlier dazhao1_4 branches,
				// that is dazhao2new time from 2 to 3. It calls Houzihit7 with y -3 and sets
				// timeScale 0.3, with no damage.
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
			// This is its own if after the nan2 chain, and no branch in that chain tests
			// dmyuancheng_yuandi. The common nan2 steps have already run. z is the negated
			// distance to nan2: 6 units apart gives z -6.
			if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
			{
				this.mintime2 = 0.1f;
				this.z = -Vector3.Distance(this.nan2.transform.position, base.gameObject.transform.position) * 1f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nan2.GetComponent<caozuo_nan2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
					// Non-guarding targets always get Houzihit1 here, with no ground check.
					this.Houzihit1();
					this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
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
		// nv1 block: one else-if chain where every nv1 object shares the tmpd3 gate, so only the
		// first matching name is handled. The chain ends before the nv2 chain starts.
		if ((other.gameObject.name == "qigong(Clone)" && this.tmpd3) || (other.gameObject.name == "qigong_dazhao(Clone)" && this.tmpd3))
		{
			// nv1 gains 1 nuqi before the guard test, so blocked qigong hits still add it. A
			// qigong_dazhao clone is destroyed right away.
			zhuangtai.nuqi_nv1 += 1f;
			if (other.gameObject.name == "qigong_dazhao(Clone)")
			{
				UnityEngine.Object.Destroy(other.gameObject);
			}
			this.tmpd3 = false;
			this.tm3 = 0f;
			this.mintime3 = 0.3f;
			this.y = 0f;
			this.z = 0.3f;
			// qigong uses a lighter formula: 6 flat, a smaller ladder (3 gives 1, 4 gives 2, 5
			// gives 4, 6 gives 7, 7 gives 10), a fifth of gongjiadd_nv1 and 0.4 of buff_gongjiadd.
			// Example: pingjia 6, gongjiadd_nv1 10, buff 5 active gives 6 + 7 + 2 + 2 = 17.
			// Attacking targets take this with no Houzihit call.
			if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
			{
				this.dajitexiao(this.texiao2, 0f, 0f, -20f, 1.5f);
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
			}
			else
			{
				if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
				{
					this.Houzifangyu();
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2.5f);
					}
					return;
				}
				// With caozuo_nv1 enabled, the full formula applies and timeScale drops to 0.9.
				// Otherwise the projectile is destroyed and only 0.5 is removed.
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
				}
				else
				{
					UnityEngine.Object.Destroy(other.gameObject);
					this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
					this.life -= 0.5f;
				}
				// Reactions need caozuo_nv1. An early-landing target gets Houzihit1. Other
				// grounded targets set y 2 and roll "> 5" (40%) for Houzihit1, else Houzihit2.
				// Airborne targets set y -2.5 and z 2.3 and roll between Houzihit6 and Houzihit7.
				if (this.nv1.GetComponent<caozuo_nv1>().enabled)
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
						{
							this.Houzihit1();
						}
						else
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
		}
		else if (other.gameObject.name == "qishou1(Clone)" && this.tmpd3)
		{
			// qishou1 clones remove 20 flat plus the standard ladder, half of gongjiadd_nv1 and
			// the full buff. The object is not destroyed here.
			this.tmpd3 = false;
			this.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			this.mintime3 = 0.5f;
			this.y = 0f;
			this.z = 0.3f;
			if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
			{
				this.dajitexiao(this.huotexiao, 0f, 0f, -20f, 1.5f);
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
			}
			else
			{
				if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
				{
					this.Houzifangyu();
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
				if (this.nv1.GetComponent<caozuo_nv1>().enabled)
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
					// A fire hit sets huoshaotime to 0.6 and resets the other pair (bingdongtime
					// 1, bingdongpd 0). The bing branches below do the reverse, so each hit sets
					// one pair and resets the other.
					base.gameObject.GetComponent<NandiziAnimation>().huoshaotime = 0.6f;
					base.gameObject.GetComponent<NandiziAnimation>().bingdongtime = 1f;
					base.gameObject.GetComponent<NandiziAnimation>().bingdongpd = 0f;
					Time.timeScale = 0.8f;
					zhuangtai.nuqi_nv1 += 1f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou1_nv1");
				}
				else
				{
					// With caozuo_nv1 disabled, the effect plays and 0.5 is removed.
					this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
					this.life -= 0.5f;
				}
				if (UnityEngine.Random.Range(0, 10) >= 0)
				{
					// The reactions here are not gated on caozuo_nv1. Ordinary grounded hits get y
					// 2, z 5.3 and Houzihit3. Airborne hits get y -1.5, z 5.3 and a 40/60 choice
					// between Houzihit6 and Houzihit7.
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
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
		else if (other.gameObject.name == "qishou2" && this.tmpd3)
		{
			this.tmpd3 = false;
			this.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			// mintime3 is 0.5 while nv1 is playing the bingwu animation, and 0.15 otherwise.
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
			if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
			{
				this.dajitexiao(this.bingtexiao, 0f, 0f, -20f, 1.5f);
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
			}
			else
			{
				if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
				{
					this.Houzifangyu();
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
				if (this.nv1.GetComponent<caozuo_nv1>().enabled)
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
					// Ice-pattern hit: bingdongtime 0.6, with huoshaotime reset to 1 and huoshaopd
					// to 0.
					base.gameObject.GetComponent<NandiziAnimation>().bingdongtime = 0.6f;
					base.gameObject.GetComponent<NandiziAnimation>().huoshaotime = 1f;
					base.gameObject.GetComponent<NandiziAnimation>().huoshaopd = 0f;
					MouseLookcc.layuan = true;
					// layuanfx is ten times nv1's bingwu time, so 0.4 gives 4. A value is read
					// even when bingwu is not playing.
					MouseLookcc.layuanfx = this.nv1.GetComponent<Animation>()["bingwu"].time * 10f;
					zhuangtai.nuqi_nv1 += 1f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou2_nv1");
				}
				else
				{
					this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
					this.life -= 0.5f;
				}
				if (UnityEngine.Random.Range(0, 10) >= 0)
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
						{
							this.Houzihit1();
						}
						else
						{
							this.y = 2f;
							// qishou2 uses z -0.05 on both the ordinary grounded path (with
							// Houzihit3) and the airborne path.
							this.z = -0.05f;
							this.Houzihit3();
						}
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
		}
		else if (other.gameObject.name == "bing1(Clone)")
		{
			// bing1 clones are not gated by tmpd3, so every contact counts, though each still
			// clears tmpd3 for the other nv1 objects. There is no guard or attack-state test.
			// Enabled hits remove 20 plus ladder and bonuses and add 2 nuqi.
			if (this.nv1.GetComponent<caozuo_nv1>().enabled)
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
				base.gameObject.GetComponent<NandiziAnimation>().bingdongtime = 0.6f;
				base.gameObject.GetComponent<NandiziAnimation>().huoshaotime = 1f;
				base.gameObject.GetComponent<NandiziAnimation>().huoshaopd = 0f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
				zhuangtai.nuqi_nv1 += 2f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "bing1_nv1");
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
					// Grounded targets are launched with y 1.2. Airborne ones get y -3.5, z 5.3
					// and Houzihit6 or Houzihit7.
					this.y = 1.2f;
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
			// bing2 clones use mintime3 0.6 and 30 flat plus the ladder. Enabled unguarded hits
			// also set bingdongtime 0.5, timeScale 0.9 and add 0.5 nuqi.
			this.tmpd3 = false;
			this.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			this.mintime3 = 0.6f;
			this.y = 0f;
			this.z = 0.3f;
			if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
			{
				this.dajitexiao(this.bingtexiao, 0f, 0f, -20f, 1.5f);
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
			}
			else
			{
				if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
				{
					this.Houzifangyu();
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
				if (this.nv1.GetComponent<caozuo_nv1>().enabled)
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
					base.gameObject.GetComponent<NandiziAnimation>().bingdongtime = 0.5f;
					base.gameObject.GetComponent<NandiziAnimation>().huoshaotime = 1f;
					base.gameObject.GetComponent<NandiziAnimation>().huoshaopd = 0f;
					zhuangtai.nuqi_nv1 += 0.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "bing2_nv1");
				}
				else
				{
					this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
					this.life -= 0.5f;
				}
				if (UnityEngine.Random.Range(0, 10) >= 0)
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						// Grounded: z 1 and a roll between Houzihit1 and Houzihit2. Airborne: y
						// -3.5, z 1 and Houzihit6 or Houzihit7.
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
		}
		else if (other.gameObject.name == "bing2jiansu" && this.tmpd3)
		{
			// bing2jiansu deals no damage and makes no Houzihit call. It increments the combo,
			// plays the effect, sets bingdongtime 0.1 and resets the other pair, then closes tmpd3
			// with mintime3 0.7 and zeroes y and z.
			lianjicc.lianji++;
			lianjicc.lianjidjs = 1f;
			this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
			base.gameObject.GetComponent<NandiziAnimation>().bingdongtime = 0.1f;
			base.gameObject.GetComponent<NandiziAnimation>().huoshaotime = 1f;
			base.gameObject.GetComponent<NandiziAnimation>().huoshaopd = 0f;
			this.tmpd3 = false;
			this.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			this.mintime3 = 0.7f;
			this.y = 0f;
			this.z = 0f;
		}
		else if (other.gameObject.name == "bing3(Clone)" && this.tmpd3)
		{
			// bing3 clones remove 100 flat plus ladder and bonuses when caozuo_nv1 is enabled,
			// with no guard test. They also set timeScale 0.8, a shake of (3.5, 8), add 5 nuqi and
			// score 4.
			if (this.nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1f;
				this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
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
				base.gameObject.GetComponent<NandiziAnimation>().bingdongtime = 0.4f;
				base.gameObject.GetComponent<NandiziAnimation>().huoshaotime = 1f;
				base.gameObject.GetComponent<NandiziAnimation>().huoshaopd = 0f;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 8f);
				zhuangtai.nuqi_nv1 += 5f;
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
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					// Grounded and airborne paths are identical: z 8 and Houzihit10.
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
		else if (other.gameObject.name == "huo1(Clone)")
		{
			// huo1 clones, like bing1, have no tmpd3 gate and no guard test. Enabled hits remove
			// 20 plus ladder and bonuses, set huoshaotime 0.6 and layuanfx -2.
			if (this.nv1.GetComponent<caozuo_nv1>().enabled)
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
				base.gameObject.GetComponent<NandiziAnimation>().huoshaotime = 0.6f;
				base.gameObject.GetComponent<NandiziAnimation>().bingdongtime = 1f;
				base.gameObject.GetComponent<NandiziAnimation>().bingdongpd = 0f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = -2f;
				zhuangtai.nuqi_nv1 += 1f;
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
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				// The huo1 reaction ignores ground state: y 3.5, z 1.3 and a 40/60 choice between
				// Houzihit6 and Houzihit7.
				this.y = 3.5f;
				this.z = 1.3f;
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
		else if (other.gameObject.name == "huo2(Clone)" && this.tmpd3)
		{
			// huo2 clones remove 60 flat plus the ladder. Enabled unguarded hits set huoshaotime
			// 0.3 and add 1 nuqi.
			this.tmpd3 = false;
			this.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			this.mintime3 = 0.5f;
			this.y = 0f;
			this.z = 0.3f;
			if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
			{
				this.dajitexiao(this.huotexiao, 0f, 0f, -20f, 1.5f);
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
			}
			else
			{
				if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
				{
					this.Houzifangyu();
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
				if (this.nv1.GetComponent<caozuo_nv1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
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
					base.gameObject.GetComponent<NandiziAnimation>().huoshaotime = 0.3f;
					base.gameObject.GetComponent<NandiziAnimation>().bingdongtime = 1f;
					base.gameObject.GetComponent<NandiziAnimation>().bingdongpd = 0f;
					zhuangtai.nuqi_nv1 += 1f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "huo2_nv1");
				}
				else
				{
					this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
					this.life -= 0.5f;
				}
				if (UnityEngine.Random.Range(0, 10) >= 0)
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						// Grounded targets roll Houzihit3 at 40% or Houzihit10 at 60%, with z 5.
						// Airborne targets get y -3.5 and z 7.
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
		}
		else if (other.gameObject.name == "huo3" && this.tmpd3)
		{
			// huo3 is matched without the "(Clone)" suffix. It removes 20 flat plus the ladder,
			// and enabled unguarded hits set huoshaotime 0.1, timeScale 0.7 and a shake of (2, 5).
			this.tmpd3 = false;
			this.tm3 = 0f;
			PersonAttack_nv1.dazhong = true;
			this.mintime3 = 0.3f;
			this.y = 0f;
			this.z = 0.3f;
			if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
			{
				this.dajitexiao(this.huotexiao, 0f, 0f, -20f, 1.5f);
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
			}
			else
			{
				if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
				{
					this.Houzifangyu();
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
					if (this.nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
				if (this.nv1.GetComponent<caozuo_nv1>().enabled)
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
					base.gameObject.GetComponent<NandiziAnimation>().huoshaotime = 0.1f;
					base.gameObject.GetComponent<NandiziAnimation>().bingdongtime = 1f;
					base.gameObject.GetComponent<NandiziAnimation>().bingdongpd = 0f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					Time.timeScale = 0.7f;
					zhuangtai.nuqi_nv1 += 0.5f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f, "huo3_nv1");
				}
				else
				{
					this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
					this.life -= 0.5f;
				}
				if (UnityEngine.Random.Range(0, 10) >= 0)
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						// Grounded huo3 targets roll Houzihit3 at 40% or Houzihit2 at 60%, with z
						// 5.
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
		}
		else if (other.gameObject.name == "dazhao1(Clone)" && this.tmpd3)
		{
			// dazhao1 clones empty nv1's nuqi on every contact, even when caozuo_nv1 is disabled.
			zhuangtai.nuqi_nv1 = 0f;
			if (this.nv1.GetComponent<caozuo_nv1>().enabled)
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
				base.gameObject.GetComponent<NandiziAnimation>().bingdongtime = 0.9f;
				base.gameObject.GetComponent<NandiziAnimation>().huoshaotime = 1f;
				base.gameObject.GetComponent<NandiziAnimation>().huoshaopd = 0f;
				// The shake length and layuanfx follow nv1's binghuodazhao time. At 2.0 the shake
				// gets 3 and layuanfx 0.5; below 1.5, layuanfx is negative.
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
			// z defaults to 0.05. Grounded hits reset it to 0 before Houzihit1 or Houzihit2, and
			// airborne hits use z 1 with y -3.5.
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
		// nv2 block, a second else-if chain mostly gated by tmpd4 with tm4 and mintime4. It also
		// ends with a qishou1cc branch that uses nv1's tmpd3 gate.
		if (other.gameObject.name == "jian(Clone)" && this.tmpd4)
		{
			zhuangtai.nuqi_nv2 += 1f;
			// jian clones are destroyed on contact and set mintime4 to 0.05, the shortest in this
			// method. Damage follows the qigong formula with 8 flat, gongjiadd_nv2 and nv2's buff
			// timers.
			UnityEngine.Object.Destroy(other.gameObject);
			this.tmpd4 = false;
			this.tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			this.mintime4 = 0.05f;
			this.y = 0f;
			this.z = 0.3f;
			if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
			{
				this.dajitexiao(this.gongtexiao, 0f, 0f, -20f, 1.5f);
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
			}
			else
			{
				if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
				{
					this.Houzifangyu();
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
					if (this.nv2.GetComponent<caozuo_nv2>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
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
					// jian is used as a ring of 12 slots indexed by jiannum: index 11 wraps to 0,
					// so the thirteenth activation reuses slot 0. Each activation makes the object
					// active and resets its jianxiaoshi showtime to 0.
					this.jian[jiannum].SetActive(true);
					this.jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
					if (jiannum == 11)
					{
						jiannum = 0;
					}
					else
					{
						jiannum++;
					}
					this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
				}
				else
				{
					this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
					this.life -= 0.5f;
				}
				// Reactions need caozuo_nv2. Grounded targets get z 1; airborne targets get y 1
				// and z 2.3, with the usual rolls.
				if (this.nv2.GetComponent<caozuo_nv2>().enabled)
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						this.z = 1f;
						if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
						{
							this.Houzihit1();
						}
						else if (UnityEngine.Random.Range(0, 10) > 5)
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
		}
		else if (other.gameObject.name == "shengsuocc" && this.tmpd4 && base.gameObject.transform == this.nv2.GetComponent<PersonAnimation_nv2>().target_guai)
		{
			// shengsuocc counts only when this character is nv2's target_guai (checked in the
			// else-if) and is within 22 units of nv2. A farther contact changes nothing, not even
			// the gate. A counted hit sets PersonAttack_nv2.shengzistop and destroys the object
			// before the guard test.
			if (Vector3.Distance(this.nv2.transform.position, base.gameObject.transform.position) < 22f)
			{
				PersonAttack_nv2.shengzistop = true;
				UnityEngine.Object.Destroy(other.gameObject);
				this.tmpd4 = false;
				this.tm4 = 0f;
				PersonAttack_nv2.dazhong = true;
				this.mintime4 = 0.05f;
				this.y = 0f;
				this.z = 0.3f;
				if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
				{
					this.dajitexiao(this.gongtexiao, 0f, 0f, -20f, 1.5f);
					// shengsuocc removes 4 flat but the full ladder and half of gongjiadd_nv2. At
					// pingjia 7 the ladder's 25 far outweighs the base.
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
					this.life -= zhuangtai.gongjiadd_nv2 * 0.5f;
					if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
					{
						this.life -= zhuangtai.buff_gongjiadd;
					}
				}
				else
				{
					if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
					{
						this.Houzifangyu();
						this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
						if (this.nv2.GetComponent<caozuo_nv2>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
						}
						return;
					}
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
						// A counted, enabled shengsuocc hit adds 3 nuqi and scores under the same
						// jian_nv2 key as a jian clone.
						zhuangtai.nuqi_nv2 += 3f;
						this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
					}
					else
					{
						this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
						this.life -= 0.5f;
					}
					if (UnityEngine.Random.Range(0, 10) >= 0)
					{
						if (base.GetComponent<CharacterController>().isGrounded)
						{
							if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
							{
								this.Houzihit1();
							}
							else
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
		}
		else if ((other.gameObject.name == "jian_huali1(Clone)" && this.tmpd4) || (other.gameObject.name == "jian_konghuali1(Clone)" && this.tmpd4))
		{
			// jian_huali1 and jian_konghuali1 clones remove 10 flat plus the ladder and are not
			// destroyed. Blocked hits use a lighter shake (1, 2).
			this.tmpd4 = false;
			this.tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			this.mintime4 = 0.1f;
			this.y = 0f;
			this.z = 1f;
			if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
			{
				this.dajitexiao(this.gongtexiao, 0f, 0f, -20f, 1.5f);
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
			}
			else
			{
				if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
				{
					this.Houzifangyu();
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
					if (this.nv2.GetComponent<caozuo_nv2>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2f);
					}
					return;
				}
				if (this.nv2.GetComponent<caozuo_nv2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2f);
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
					this.jian[jiannum].SetActive(true);
					this.jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
					if (jiannum == 11)
					{
						jiannum = 0;
					}
					else
					{
						jiannum++;
					}
					zhuangtai.nuqi_nv2 += 1f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f, "huali_nv2");
				}
				else
				{
					// With caozuo_nv2 disabled, the effect plays on a 30% roll ("> 6") and 0.5 is
					// removed.
					if (UnityEngine.Random.Range(0, 10) > 6)
					{
						this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
					}
					this.life -= 0.5f;
				}
				if (UnityEngine.Random.Range(0, 10) >= 0)
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
						{
							this.Houzihit1();
						}
						else if (UnityEngine.Random.Range(0, 10) > 5)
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
						// Airborne targets here get z 4 and y -2.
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
		}
		else if ((other.gameObject.name == "jian_zhongji(Clone)" && this.tmpd4) || (other.gameObject.name == "jian_zhongji1(Clone)" && this.tmpd4))
		{
			// jian_zhongji and jian_zhongji1 clones have no guard or attack-state test. Enabled
			// hits remove 35 plus ladder and bonuses, add 5 nuqi and score 3. xueji3 fires only
			// for a grounded target.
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
				// The same BloodAmount top-up roll as the weapon blocks (40% when under 0.2),
				// followed by minBloodAmount 0.
				if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0f;
				zhuangtai.nuqi_nv2 += 5f;
				this.wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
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
			// jian_zhongji gives the usual ground and air reactions, with airborne z 9 and y -2.
			// jian_zhongji1 instead launches with z 0.2 and y 1.
			if (other.gameObject.name == "jian_zhongji(Clone)")
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
					{
						this.Houzihit1();
					}
					else if (UnityEngine.Random.Range(0, 10) > 5)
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
			// jian_huali2 deals nothing itself. It is destroyed, closes tmpd4 and activates
			// jian_dingshen with SetActiveRecursively. Contacts from an object named jian_dingshen
			// are handled by the next branch under the separate tmpd_nv2dingshen gate.
			UnityEngine.Object.Destroy(other.gameObject);
			this.tmpd4 = false;
			this.tm4 = 0f;
			PersonAttack_nv2.dazhong = true;
			this.mintime4 = 0.1f;
			this.jian_dingshen.SetActiveRecursively(true);
		}
		else if (other.gameObject.name == "jian_dingshen" && this.tmpd_nv2dingshen && this.life > 0f)
		{
			// jian_dingshen removes 4 per hit without ladder or bonuses, with mintime_nv2dingshen
			// 0.15; with caozuo_nv2 disabled it removes 0.1. Attacking targets take the 4 with no
			// Houzihit call.
			this.tmpd_nv2dingshen = false;
			this.tm_nv2dingshen = 0f;
			PersonAttack_nv2.dazhong = true;
			this.mintime_nv2dingshen = 0.15f;
			this.y = 0f;
			this.z = 0f;
			if (base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
			{
				this.dajitexiao(this.gongtexiao, 0f, 0f, -20f, 1.5f);
				this.life -= 4f;
			}
			else
			{
				if ((base.gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && base.gameObject.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.fangyu) || this.state == NandiziHit.Hero_Hit.fangyushouji)
				{
					this.Houzifangyu();
					this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
					if (this.nv2.GetComponent<caozuo_nv2>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
					}
					return;
				}
				if (this.nv2.GetComponent<caozuo_nv2>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1f;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 1f);
					// Random.Range(0, 360) gives 0 to 359 for this effect.
					this.dajitexiao(this.gongtexiao, 0f, 0f, UnityEngine.Random.Range(0, 360), 1f);
					if (UnityEngine.Random.Range(0, 10) > 6)
					{
						this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
						this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
					}
					this.life -= 4f;
					zhuangtai.nuqi_nv2 += 1f;
					this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "suoming_nv2");
				}
				else
				{
					this.dajitexiao(this.gongtexiao, 0f, 0f, UnityEngine.Random.Range(0, 360), 1f);
					this.life -= 0.1f;
				}
				// The reaction is chosen without checking caozuo_nv2: early landing gives
				// Houzihit1, otherwise a 40/60 choice per ground state.
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
					{
						this.Houzihit1();
					}
					else if (UnityEngine.Random.Range(0, 10) > 5)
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
		}
		else if (other.gameObject.name == "dazhao1_qy(Clone)" && this.tmpd4)
		{
			// dazhao1_qy clones have no guard test. Enabled hits remove 10 plus ladder and
			// bonuses, fill the next jian slot and score 0.6.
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
				this.jian[jiannum].SetActive(true);
				this.jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
				if (jiannum == 11)
				{
					jiannum = 0;
				}
				else
				{
					jiannum++;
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
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
					{
						this.Houzihit1();
					}
					else if (UnityEngine.Random.Range(0, 10) > 5)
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
			// dazhao2 clones remove 160 plus ladder and bonuses when caozuo_nv2 is enabled, and
			// 0.5 otherwise. The effect roll is "> 3", a 60% chance.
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
				this.jian[jiannum].SetActive(true);
				this.jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
				if (jiannum == 11)
				{
					jiannum = 0;
				}
				else
				{
					jiannum++;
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
			// Every dazhao2 contact ends in Houzihit10 with z 5 and mintime4 0.5.
			this.z = 5f;
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				this.Houzihit10();
			}
		}
		else if (other.gameObject.name == "qishou1cc(Clone)" && this.tmpd3)
		{
			// qishou1cc clones are gated by nv1's tmpd3 and use gongjiadd_nv1 and nv1's buffs,
			// though they sit in the nv2 chain. They have no caozuo and no guard test, and do not
			// set PersonAttack_nv1.dazhong. They remove 20 plus ladder and bonuses.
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
			// Every qishou1cc hit sets timeScale to 0.8 and adds 1 nv1 nuqi.
			Time.timeScale = 0.8f;
			zhuangtai.nuqi_nv1 += 1f;
			if (UnityEngine.Random.Range(0, 10) >= 0)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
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
			// Contacts from objects named "Bip01 L Toe0Nub" or "Bip01 R Toe0Nub" count under
			// tmpd4. The enabled block adds only the ladder and bonuses, with no flat base; the
			// flat part comes from the time split below.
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
			// The split uses nv2's kongzhong_zhongjieji time. Below 2.2: mintime4 0.25, z 0.2, y
			// 0.1 and 15 damage. From 2.2 on: mintime4 0.1, z 1, y 0.22 and 25. Both launch and
			// apply regardless of caozuo_nv2. Example: time 2.5, pingjia 4, gongjiadd_nv2 2, no
			// buff gives 5 + 1 + 25 = 31.
			if (this.nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f)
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
				this.y = 0.22f;
				this.Houzihitfukong();
				this.life -= 25f;
			}
		}
	}
}
