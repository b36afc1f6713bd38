/*
 * Resolves each trigger contact on this object into a loss of life, one of the Houzihit reaction
 * methods and a set of shared counter updates. The branch is chosen by the GameObject name of the
 * touching collider and then by the current attack or animation state of the object that owns it:
 * nan1, nan2, nv1 or nv2. Each source has its own gate flag (tmpd, tmpd2, tmpd3, tmpd4 or
 * tmpd_nv2dingshen) that must be true for the branch to run; the branch sets it false and also
 * resets a matching tm field and sets a mintime field. Life loss usually stacks a base value, a
 * bonus chosen by zhuangtai.pingjia, part of an attack bonus field and a buff term. Static
 * counters on lianjicc, zhuangtai and MouseLookcc, plus wupin's lianjicc, are updated along the
 * way. Every path that does not return early reaches the life check at the end, which calls
 * wupin.open, dajitexiao and jinghua_open, moves the object away and destroys it.
 */
using UnityEngine;

public partial class JsgongHit : MonoBehaviour
{
	/// <summary>
	/// Unity calls this in the physics step in which another collider first overlaps this object's
	/// trigger. Every branch below compares other.gameObject.name with an exact string, including
	/// "(Clone)" suffixes, so renaming a weapon, projectile or body part makes its branch stop
	/// matching without any error.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		// Unless nan1 is in one of these four attack states, a contact that arrives late in this
		// object's own beijiluodi or beiji10 animation is dropped at once. The four listed states
		// skip that check. The returns come before every other test, so they also block the
		// fall-off names and the life check at the end.
		if (nan1.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.touji1 &&
		    nan1.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmzhongji3 &&
		    nan1.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luanwu1 && 
		    nan1.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luanwu2)
		{
			// Returns with no change while beijiluodi is playing and more than 1.2 seconds in. For
			// example, a contact at 1.3 seconds is ignored and one at 1.1 seconds goes on.
			if(gameObject.GetComponent<Animation>().IsPlaying("beijiluodi") && gameObject.GetComponent<Animation>()["beijiluodi"].time > 1.2f)
			{
				return;
			}
			// Same rule for beiji10 with a 1.7 second cut-off. Both parts must hold, so a clip
			// that is no longer playing but still reports a time past 1.7 does not block the
			// contact.
			if(gameObject.GetComponent<Animation>()["beiji10"].time > 1.7f && gameObject.GetComponent<Animation>().IsPlaying("beiji10"))
			{
				return;
			}
		}
		// While chuchang on JsgongCaozuo is set, every contact is ignored, including the fall-off
		// names that would set life to 0.
		if(gameObject.GetComponent<JsgongCaozuo>().chuchang)
		{
			return;
		}
		// Any life value above 9999 makes this object ignore all contacts. The touji1 branch below
		// adds to life (12, and 150 in some time windows), so a value raised past 9999 there
		// triggers this guard on later contacts.
		if(life > 9999)
		{
			return;
		}
		// Contact with any of these three named objects sets life to exactly 0. No later name test
		// matches these names, so control goes on to the life check at the end and the object is
		// destroyed through the normal path.
		if(other.gameObject.name == "diaoluo_hei" || other.gameObject.name == "diaoluo_hei_nan1" || other.gameObject.name == "diao_bug")
		{
			life = 0;
		}
		// Weapon contact from nan1, accepted only while tmpd is true. The branch sets tmpd to
		// false, so further wuqi_nan1 contacts are ignored until tmpd is set true again.
		if(other.gameObject.name == "wuqi_nan1" && tmpd)
		{
			// The full deduction applies only while caozuo_nan1 is enabled; otherwise the contact
			// costs 1 life. oldlife is recorded only on this path, before anything is subtracted,
			// and the rejection tests below restore life from it.
			if(nan1.GetComponent<caozuo_nan1>().enabled)
			{
				oldlife = life;
				
				// Integer Random.Range(0,10) returns 0 to 9, so > 5 passes for 6 to 9, a 40%
				// chance. BloodAmount is raised by 0.5 only when it is already below 0.2.
				if(BleedBehavior.BloodAmount < 0.2f && Random.Range(0,10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0.0f;
				// The deduction is built in steps: a base of 18; a pingjia bonus of 2.5, 5, 10, 17
				// or 25 for ratings 3 to 7 and nothing for other ratings; half of gongjiadd_nan1;
				// and buff_gongjiadd while a buff timer is positive. Example: pingjia 5,
				// gongjiadd_nan1 20 and a buff_gongjiadd of 8 give 18 + 10 + 10 + 8 = 46.
				life -= 18;
				if(zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if(zhuangtai.pingjia == 4)
				{
					life -= 5;
				}
				else if(zhuangtai.pingjia == 5)
				{
					life -= 10;
				}
				else if(zhuangtai.pingjia == 6)
				{
					life -= 17;
				}
				else if(zhuangtai.pingjia == 7)
				{
					life -= 25;
				}
				life -= zhuangtai.gongjiadd_nan1*0.5f;
				// Either timer being above zero adds the full flat buff_gongjiadd. With both
				// timers at 0 or below, nothing is added.
				if(zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
			}
			else
			{
				life -= 1;
			}
			
			// The gate is closed and tm is reset before the per-attack checks, so a contact that a
			// rejection test refuses below still uses up the gate.
			tmpd = false;
			tm = 0;
			// The static PersonAttack_nan1.dazhong flag is raised only when this object is the
			// target_guai that nan1's PersonAnimation_nan1 currently holds.
			if(gameObject.transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
			{
				PersonAttack_nan1.dazhong = true;
			}
			// Default mintime for this weapon. Most attack branches below overwrite it; a state
			// that matches no branch keeps 0.2.
			mintime = 0.2f;
			// nuqi_nan1 is raised before the rejection tests, and those tests restore only life. A
			// refused contact therefore still adds this 1.
			zhuangtai.nuqi_nan1 += 1;
			// Each branch in this chain matches one nan1 attack state. Most follow the same shape:
			// a rejection test; a Houzihit choice based on isGrounded and animation times; a
			// dajitexiao call; then, only while caozuo_nan1 is enabled, lianjicc counters, random
			// blood calls, addpingjia_nan1 and the hit sound.
			if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1)
			{
				// Vector3.Angle returns 0 to 180 degrees between the two forward vectors. The
				// contact is refused at 100 or more, or while this object's JsgongAnimation state
				// is attack, hit or jumpluodi. Example: two objects facing each other head-on give
				// 180, so life goes back to oldlife and the method returns before any reaction.
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 100 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.15f;
				z = 0.5f;
				y = 0.2f;
				// The reaction depends on CharacterController.isGrounded. On the ground the
				// beijiluodi and jumpluodi test chooses between Houzihit6 and Houzihit2 (with z
				// set to 0.5); in the air Houzihit6 is called.
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit6();
					}
					else
					{
						z = 0.5f;
						Houzihit2();
					}
				}
				else
				{
					Houzihit6();
				}
				// This dajitexiao call runs whether or not caozuo_nan1 is enabled. The lianjicc,
				// blood, addpingjia and sound calls below need caozuo_nan1 enabled.
				dajitexiao(texiao1, 0,0,-22,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					// lianji is a static counter raised once per accepted contact, and lianjidjs
					// is set back to 1 on each one. The same pair appears in almost every branch
					// below.
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					// Integer Random.Range(0,10) < 3 passes for 0, 1 or 2, a 30% chance. On a
					// pass, two dajitexiao calls run and chuxue is called on xueji3's xueji1
					// component.
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -22, 1.5f);
						dajitexiao(xueji2, 0,  185, -22, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					// addpingjia_nan1 is called with weight 1 and the key putonggongji1_nan1. Many
					// other branches below reuse this same key.
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attackzhong1)
			{
				// attackzhong1 uses a 90-degree limit, tighter than attack1's 100.
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 90 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.3f;
				z = 1.5f;
				y = 0.2f;
				// On the ground, zhongjixulipd1 on nan1's PersonAttack_nan1 chooses the reaction.
				// When it is false, Houzihit3 is called with z 1.5 and nothing extra is taken.
				// When it is true, Houzihit10 is called with z 2 and another 10 life is taken.
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit6();
					}
					else if(!nan1.GetComponent<PersonAttack_nan1>().zhongjixulipd1)
					{
						z = 1.5f;
						Houzihit3();
					}
					else
					{
						// The extra 10 is taken after the rejection test has passed, so oldlife no
						// longer matters for this contact. Example: pingjia 0, no gongjiadd_nan1
						// and no buff give 18 + 10 = 28 for a zhongjixulipd1 contact on the
						// ground.
						z = 2f;
						life -= 10;
						Houzihit10();
					}
				}
				else
				{
					Houzihit6();
				}
				dajitexiao(texiao1, 0,0,1,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -2, 1.5f);
						dajitexiao(xueji2, 0,  185, -2, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attackzhong2)
			{
				// attackzhong2 allows up to 110 degrees and always calls Houzihitfukong, grounded
				// or not. zhongjixulipd1 raises y from 0.2 to 0.4 and takes another 10 life.
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 110 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.3f;
				z = 0.1f;
				if(!nan1.GetComponent<PersonAttack_nan1>().zhongjixulipd1)
				{
					y = 0.2f;
				}
				else
				{
					y = 0.4f;
					life -= 10;
				}
				Houzihitfukong();
				dajitexiao(texiao1, 0,0,-82,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					// layuan and layuanfx are static fields on MouseLookcc, set only while
					// caozuo_nan1 is enabled. The layuanfx value differs from branch to branch:
					// 0.5 here, 1.0 for attackzhong3, and negative or time-based values elsewhere.
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 0.5f;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -82, 1.5f);
						dajitexiao(xueji2, 0,  185, -82, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
					// Needs Camera.main to exist and to carry a CameraShake component. Otherwise
					// GetComponent returns null and this call throws.
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,7);
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attackzhong3)
			{
				// attackzhong3 has no grounded test. The second assignment leaves z at 5, another
				// 15 life is taken, and Houzihit10 is called in every case.
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 90 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.3f;
				z = 3.5f;
				z = 5;
				life -= 15;
				Houzihit10();
				dajitexiao(texiao1, 0,0,1,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.0f;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -2, 1.5f);
						dajitexiao(xueji2, 0,  185, -2, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,7);
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zuhe2_1)
			{
				// zuhe2_1 and zuhe2_2 allow up to 120 degrees. On the ground they take another 10
				// life and call Houzihit10 with z 2. A jumpluodi state has already been refused
				// above, so the beijiluodi test cannot pick Houzihit6 here. In the air Houzihit6
				// is called with z 1.5 and nothing extra is taken.
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 120 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.3f;
				z = 1.5f;
				y = 0.2f;
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit6();
					}
					else
					{
						z = 2f;
						life -= 10;
						Houzihit10();
					}
				}
				else
				{
					Houzihit6();
				}
				dajitexiao(texiao1, 0,0,-48,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -2, 1.5f);
						dajitexiao(xueji2, 0,  185, -2, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zuhe2_2)
			{
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 120 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.3f;
				z = 1.5f;
				y = 0.2f;
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit6();
					}
					else
					{
						z = 2f;
						life -= 10;
						Houzihit10();
					}
				}
				else
				{
					Houzihit6();
				}
				dajitexiao(texiao1, 0,0,-58,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -2, 1.5f);
						dajitexiao(xueji2, 0,  185, -2, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zuhe2_3)
			{
				// zuhe2_3 requires the two forward vectors to be within 10 degrees of each other,
				// the tightest limit in this method. Otherwise it behaves like attackzhong3:
				// Houzihit10 with z ending at 5 and another 15 life taken.
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 10 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.3f;
				z = 3.5f;
				z = 5;
				life -= 15;
				Houzihit10();
				dajitexiao(texiao1, 0,0,1,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.0f;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -2, 1.5f);
						dajitexiao(xueji2, 0,  185, -2, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,7);
				}
				
			}
			// This if opens a second chain after the first else-if chain, so nan1's attack state
			// is read again at this point.
			if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zuhe3_1)
			{
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 120 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.2f;
				z = 1.5f;
				y = 0.2f;
				// Between 0 and 0.15 seconds (both ends excluded) of nan1's zuhe3_1 clip,
				// Houzihit1 is called on the ground or Houzihit7 in the air. Later times call
				// Houzihit2 or Houzihit6. A time of exactly 0 counts as a later time.
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit6();
					}
					else if(nan1.GetComponent<Animation>()["zuhe3_1"].time > 0 && nan1.GetComponent<Animation>()["zuhe3_1"].time < 0.15f)
					{
						Houzihit1();
					}
					else
					{
						Houzihit2();
					}
				}
				else if(nan1.GetComponent<Animation>()["zuhe3_1"].time > 0 && nan1.GetComponent<Animation>()["zuhe3_1"].time < 0.15f)
				{
					Houzihit7();
				}
				else
				{
					Houzihit6();
				}
				// The same window picks the dajitexiao argument: 222 inside it and -2 outside it.
				if(nan1.GetComponent<Animation>()["zuhe3_1"].time > 0 && nan1.GetComponent<Animation>()["zuhe3_1"].time < 0.15f)
				{
					dajitexiao(texiao1, 0,0,222,1.5f);
				}
				else
				{
					dajitexiao(texiao1, 0,0,-2,1.5f);
				}
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -22, 1.5f);
						dajitexiao(xueji2, 0,  185, -22, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zuhe3_2)
			{
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 100 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				// zuhe3_2 always calls Houzihitfukong with y 0.4 and takes another 10 life, after
				// a 100-degree check.
				mintime = 0.2f;
				z = 0.5f;
				y = 0.4f;
				life -= 10;
				Houzihitfukong();
				dajitexiao(texiao1, 0,0,82,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 0.5f;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -82, 1.5f);
						dajitexiao(xueji2, 0,  185, -82, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zuhe4_1)
			{
				// zuhe4_1 uses the same logic as attackzhong1, but with mintime 0.2 instead of
				// 0.3.
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 90 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.2f;
				z = 1.5f;
				y = 0.2f;
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit6();
					}
					else if(!nan1.GetComponent<PersonAttack_nan1>().zhongjixulipd1)
					{
						z = 1.5f;
						Houzihit3();
					}
					else
					{
						z = 2f;
						life -= 10;
						Houzihit10();
					}
				}
				else
				{
					Houzihit6();
				}
				dajitexiao(texiao1, 0,0,1,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -2, 1.5f);
						dajitexiao(xueji2, 0,  185, -2, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zuhe4_2)
			{
				// zuhe4_2 is like zuhe3_2 but keeps y at 0.2. It still takes the extra 10 and
				// calls Houzihitfukong.
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 100 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.2f;
				z = 0.5f;
				y = 0.2f;
				life -= 10;
				Houzihitfukong();
				dajitexiao(texiao1, 0,0,32,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 0.5f;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -82, 1.5f);
						dajitexiao(xueji2, 0,  185, -82, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.bossgongji1)
			{
				// The two bossgongji states have no rejection test. They take a flat 30 here (50
				// for bossgongji2) on top of the weapon deduction, and they call no addpingjia
				// method.
				life -= 30;
				mintime = 0.3f;
				z = 0.8f;
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit6();
					}
					else
					{
						// On the ground Houzihit10 is called with z raised to 4.5; in the air
						// Houzihit6 is called with z 0.8. bossgongji2 uses 5.5 and 1 instead.
						z = 4.5f;
						Houzihit10();
					}
				}
				else
				{
					Houzihit6();
				}
				dajitexiao(texiao2, 0,0,-55,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -5, 1.5f);
						dajitexiao(xueji2, 0,  185, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,7);
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.bossgongji2)
			{
				// Example for bossgongji2 with pingjia 7, gongjiadd_nan1 0 and no buff: 18 + 25 +
				// 50 = 93 life per contact.
				life -= 50;
				mintime = 0.3f;
				z = 1f;
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit6();
					}
					else
					{
						z = 5.5f; 
						Houzihit10();
					}
				}
				else
				{
					Houzihit6();
				}
				dajitexiao(texiao2, 0,0,-55,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -5, 1.5f);
						dajitexiao(xueji2, 0,  185, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,7);
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2)
			{
				// attack2 calls Houzihit1 on the ground and Houzihit7 in the air. It uses a 50%
				// roll (< 5) for its two blood dajitexiao calls and makes no chuxue call.
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 100 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.15f;
				z = 2;
				y = 0.2f;
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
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
				dajitexiao(texiao1, 0,0,-10,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 5)
					{
						dajitexiao(xueji1, 0,  85, -10, 1.5f);
						dajitexiao(xueji2, 0,  95, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3)
			{
				// attack3 sets z to 6 for the airborne Houzihit6 and lowers it to 2 for the
				// grounded Houzihit3. It also shakes the camera on contacts while caozuo_nan1 is
				// enabled.
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 100 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.2f;
				z = 6;
				y = 0.2f;
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit6();
					}
					else
					{
						z = 2;
						Houzihit3();
					}
				}
				else
				{
					Houzihit6();
				}
				dajitexiao(texiao1, 0,0,-45,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.0f;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 86,  135, -45, 1.5f);
						dajitexiao(xueji2, 178,  135, -45, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,7);
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4)
			{
				// attack4 sets z 12 and y 0 and calls Houzihit7 on the ground and Houzihit6 in the
				// air.
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 100 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.2f;
				z = 12;
				y = -0.00f;
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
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
				// In attack4 the texiao1 dajitexiao call is inside this check, so with caozuo_nan1
				// disabled no texiao1 call is made for this attack.
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					// layuanfx is minus twice the putonggongji4 time on JsgongAnimation's target;
					// for example, 0.3 seconds gives -0.6. This needs JsgongAnimation.target to be
					// set and to have an Animation with that clip.
					MouseLookcc.layuanfx = -GetComponent<JsgongAnimation>().target.GetComponent<Animation>()["putonggongji4"].time*2;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,6);
					dajitexiao(texiao1, 0,  90, -5, 1.5f);
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  85, -5, 1.5f);
						dajitexiao(xueji2, 0,  95, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"putonggongji4_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5)
			{
				// attack5 calls a Houzihit method only while caozuo_nan1 is enabled. Past 0.8
				// seconds of putonggongji5 it calls Houzihit10 with z 6 and a shake; earlier, a
				// 50/50 roll picks Houzihit1 or Houzihit2 with z 0.5.
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 100 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				// mintime 0.1 and y -0.2 are set even when no reaction follows.
				mintime = 0.1f;
				y = -0.2f;
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					if(nan1.GetComponent<Animation>()["putonggongji5"].time > 0.8f)
					{
						z = 6;
						Houzihit10();
						Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,7);
					}
					else
					{
						z = 0.5f;
						if(Random.Range(0,10) < 5)
						{
							Houzihit1();
						}
						else
						{
							Houzihit2();
						}
					}
				}
				dajitexiao(texiao1, 0,0,-15,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -2.0f;
					dajitexiao(xueji1, 86,  135, -15, 1.5f);
					dajitexiao(xueji2, 178,  135, -15, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
					// On top of the 1 added before the branch, nuqi_nan1 gains 8 here, so an
					// attack5 contact adds 9 in total. addpingjia_nan1 uses weight 3.
					zhuangtai.nuqi_nan1 += 8;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"putonggongji5_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.touji1)
			{
				// touji1 has no rejection test and adds 12 to life first. A contact with
				// caozuo_nan1 disabled therefore nets +11 (−1 + 12). An enabled contact with
				// pingjia 0 and no bonus nets −18 + 12 = −6.
				mintime = 0.2f;
				z = 0;
				life += 12;
				// If wupin's guai has a target whose target_guai is set to some other object, the
				// method returns here. The +12 and the earlier deduction stay, and no reaction or
				// counter update follows. The Bossguai test below does the same. Both need wupin
				// to carry guai and Bossguai components.
				if(wupin.GetComponent<guai>().target && wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai &&
				   gameObject.transform != wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
				{
					return;
				}
				if(wupin.GetComponent<Bossguai>().target && wupin.GetComponent<Bossguai>().target.GetComponent<PersonAnimation_nan1>().target_guai &&
				   gameObject.transform != wupin.GetComponent<Bossguai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
				{
					return;
				}
				// Windows on nan1's touji clip: below 0.2 seconds, Houzihit1 and +150 life; below
				// 0.4, Houzihit2, the dust messages and +150; below 1.25, Houzihit3, a shake and
				// −5000; at 1.25 or later, no reaction. Example, enabled with pingjia 0: at 0.1
				// seconds life changes by −18 + 12 + 150 = +144.
				if(nan1.GetComponent<Animation>()["touji"].time < 0.2f)
				{
					z = 0;
					Houzihit1();
					dajitexiao(texiao1, 0,0,-25,1.5f);
					dajitexiao(xueji1, 86,  135, -25, 1.5f);
					life += 150;
				}
				else if(nan1.GetComponent<Animation>()["touji"].time < 0.4f)
				{
					z = 0.3f;
					Houzihit2();
					// SendMessage with the default options requires a receiver. If neither dust
					// particle object has an OnDaei method, Unity logs an error for each call.
					generalEffects.WalkClothes_Attack_Dust_Particle.SendMessage("OnDaei");
					generalEffects.WalkClothes_Attack_Dust_Particle_L.SendMessage("OnDaei");
					dajitexiao(texiao1, 0,0,55,1.5f);
					dajitexiao(xueji1, 86,  135, 55, 1.5f);
					life += 150;
				}
				else if(nan1.GetComponent<Animation>()["touji"].time < 1.25f)
				{
					Houzihit3();
					dajitexiao(texiao1, 0,0,5,1.5f);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,7);
					life -= 5000;
					// BloodAmount rises by 0.9 only when it is below 0.9 at that moment, so a
					// starting value of 0.8 ends at 1.7.
					if(BleedBehavior.BloodAmount < 0.9f)
					{
						BleedBehavior.BloodAmount += 0.9f;
					}
					BleedBehavior.minBloodAmount = 0.0f;
				}
				
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2)
			{
				// dmhuali2 has no rejection test. suij is 0, 1 or 2 from Random.Range(0,3), and it
				// picks among three reactions in each case below.
				z = 3.5f;
				y = 0.5f;
				int suij = Random.Range(0,3);
				mintime = 0.1f;
				// Between 1.55 and 1.8 seconds of nan1's dimianhuali2 clip, Houzihitfukong is
				// called with z 0 and y 0.1. Outside that window, grounded objects get Houzihit1,
				// 2 or 3 for suij 0, 1 or 2 with z 3. Airborne ones get Houzihit7 for suij 0 or 2
				// and Houzihit6 for suij 1, with z 8.5.
				if(nan1.GetComponent<Animation>()["dimianhuali2"].time > 1.55f && nan1.GetComponent<Animation>()["dimianhuali2"].time < 1.8f)
				{
					z = 0;
					y = 0.1f;
					if(nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
					}
					Houzihitfukong();
					
				}
				else if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						z = 8.5f;
						if(suij == 0)
						{
							Houzihit7();
						}
						else if(suij == 1)
						{
							Houzihit6();
						}
						else if(suij == 2)
						{
							Houzihit7();
						}
					}
					else
					{
						z = 3;
						if(suij == 0)
						{
							Houzihit1();
						}
						else if(suij == 1)
						{
							Houzihit2();
						}
						else if(suij == 2)
						{
							Houzihit3();
						}
					}
				}
				else 
				{
					z = 8.5f;
					if(suij == 0)
					{
						Houzihit7();
					}
					else if(suij == 1)
					{
						Houzihit6();
					}
					else if(suij == 2)
					{
						Houzihit7();
					}
				}
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					// layuanfx is twice the current dimianhuali2 time; for example, 1.6 seconds
					// gives 3.2.
					MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["dimianhuali2"].time*2;
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(texiao1, 0,0,5,1.5f);
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  75, -5, 1.5f);
						dajitexiao(xueji2, 0,  85, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"huali2_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1)
			{
				// zhongjie1 has no rejection test. The first z and y values are replaced straight
				// away: z ends at 0, and y at 0.01 on the ground (Houzihit3) or 0.5 in the air
				// (Houzihit7).
				z = 3.5f;
				y = 0.5f;
				int suij = Random.Range(0,3);
				mintime = 0.15f;
				
				
				z = 0;
				y = 0.01f;
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
				}
				if(GetComponent<CharacterController>().isGrounded)
				{
					z = 0;
					Houzihit3();
				}
				else
				{
					z = 0;
					y = 0.5f;
					Houzihit7();
				}
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time*2;
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(texiao3, 0,0,0,1.5f);
					if(Random.Range(0,10) < 5)
					{
						dajitexiao(xueji1, 0,  75, -5, 1.5f);
						dajitexiao(xueji2, 0,  85, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					// addpingjia_nan1 reuses the huali2_nan1 key with weight 0.5. This branch
					// makes no hit-sound call.
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"huali2_nan1");
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1)
			{
				// dmhuali1 sets z to -0.1 and has no rejection test. Grounded objects get a 50/50
				// roll between Houzihit1 and Houzihit2, airborne ones Houzihit6. The dajitexiao
				// calls pass 2.5 as the last argument instead of 1.5.
				z = -0.1f;
				mintime = 0.1f;
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit7();
					}
					else if(Random.Range(0, 10) < 5)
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
				dajitexiao(texiao1, 0,0,-55,2.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					// layuanfx is minus the dimianhualijineng1 time; for example, 0.7 seconds
					// gives -0.7.
					MouseLookcc.layuanfx = -nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 86,  135, 55, 2.5f);
						dajitexiao(xueji2, 178,  135, 55, 2.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2)
			{
				// qishou1_2 uses a 90-degree limit with y 1 and z 1.5. It calls Houzihit3 on the
				// ground and Houzihit6 in the air, and calls addpingjia_nan1 with weight 0.5 and
				// the key qishou_nan1.
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 90 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				y = 1;
				z = 1.5f;
				mintime = 0.2f;
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit7();
					}
					else
					{
						Houzihit3();
					}
				}
				else
				{
					Houzihit6();
				}
				dajitexiao(texiao1, 0,0,1,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 86,  135, 55, 1.5f);
						dajitexiao(xueji2, 178,  135, 55, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,4);
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"qishou_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji)
			{
				// dmzhongji has no rejection test and always calls Houzihitfukong with y 1. While
				// caozuo_nan1 is enabled, the blood calls and chuxue always run here, with no
				// random roll.
				mintime = 0.3f;
				y = 1;
				z = 0.5f;
				Houzihitfukong();
				dajitexiao(texiao1, 0,0,-95,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2;
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(xueji1, 0,  195, -5, 1.5f);
					dajitexiao(xueji2, 0,  185, 0, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,6);
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3)
			{
				// nan1.forward is used here and nan1.transform.forward elsewhere; for a Transform
				// both read the same vector, so the 100-degree test works like the others.
				if(Vector3.Angle(transform.forward, nan1.forward) >= 100 ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.2f;
				// Time windows on xuligongji_01. Between 0.2 and 1.4 seconds, a roll of < 6 (60%)
				// picks Houzihit1, otherwise Houzihit2, with z 3. Above 1.4, Houzihit10 is called
				// with z 6, another 35 life is taken and a strong shake runs. At or below 0.2, or
				// exactly 1.4, no Houzihit method is called, but the dajitexiao and counter calls
				// still run.
				if(nan1.GetComponent<Animation>()["xuligongji_01"].time > 0.2f && nan1.GetComponent<Animation>()["xuligongji_01"].time < 1.4f)
				{
					z = 3;
					if(Random.Range(0, 10) < 6)
					{
						Houzihit1();
					}
					else
					{
						Houzihit2();
					}
				}
				else if(nan1.GetComponent<Animation>()["xuligongji_01"].time > 1.4f)
				{
					z = 6;
					Houzihit10();
					life -= 35;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,4,9);
				}
				dajitexiao(texiao1, 0,0,5,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.5f;
					if(Random.Range(0, 10) < 3)
					{
						dajitexiao(xueji1, 86,  135, 55, 1.5f);
						dajitexiao(xueji2, 178,  135, 55, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					// While caozuo_nan1 is enabled, nuqi_nan1 gains 9 and addpingjia_nan1 is
					// called with weight 3 and the key zhongji_nan1. Both luanwu branches below
					// use the same values.
					zhuangtai.nuqi_nan1 += 9;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"zhongji_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwu1)
			{
				// luanwu1 allows up to 110 degrees.
				if(Vector3.Angle(transform.forward, nan1.forward) >= 110 ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.2f;
				// Seven narrow windows of nan1's luanwu_01 clip each call one Houzihit method and
				// one dajitexiao. A contact between windows (for example at 0.45 seconds) calls
				// neither, but the counter updates below still run.
				if(nan1.GetComponent<Animation>()["luanwu_01"].time > 0.25f && nan1.GetComponent<Animation>()["luanwu_01"].time < 0.4f)
				{
					z = 0.5f;
					Houzihit2();
					dajitexiao(texiao1, 0,0,5,1.5f);
				}
				else if(nan1.GetComponent<Animation>()["luanwu_01"].time > 0.5f && nan1.GetComponent<Animation>()["luanwu_01"].time < 0.63f)
				{
					z = 0.5f;
					Houzihit1();
					dajitexiao(texiao1, 0,0,165,1.5f);
				}
				else if(nan1.GetComponent<Animation>()["luanwu_01"].time > 0.7f && nan1.GetComponent<Animation>()["luanwu_01"].time < 0.82f)
				{
					z = 0.5f;
					Houzihit2();
					dajitexiao(texiao1, 0,0,5,1.5f);
				}
				else if(nan1.GetComponent<Animation>()["luanwu_01"].time > 0.95f && nan1.GetComponent<Animation>()["luanwu_01"].time < 1.1f)
				{
					z = 0.5f;
					Houzihit1();
					dajitexiao(texiao1, 0,0,25,1.5f);
				}
				else if(nan1.GetComponent<Animation>()["luanwu_01"].time > 1.25f && nan1.GetComponent<Animation>()["luanwu_01"].time < 1.4f)
				{
					z = 0.5f;
					Houzihit3();
					dajitexiao(texiao1, 0,90,0,1.5f);
				}
				else if(nan1.GetComponent<Animation>()["luanwu_01"].time > 1.5f && nan1.GetComponent<Animation>()["luanwu_01"].time < 1.65f)
				{
					z = 0.5f;
					Houzihit1();
					dajitexiao(texiao1, 0,0,-15,1.5f);
				}
				else if(nan1.GetComponent<Animation>()["luanwu_01"].time > 1.75f && nan1.GetComponent<Animation>()["luanwu_01"].time < 1.9f)
				{
					z = 1.5f;
					Houzihit3();
					dajitexiao(texiao1, 0,0,-15,1.5f);
				}
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.5f;
					if(Random.Range(0, 10) < 2)
					{
						dajitexiao(xueji1, 86,  135, 55, 1.5f);
						dajitexiao(xueji2, 178,  135, 55, 1.5f);
					}
					zhuangtai.nuqi_nan1 += 9;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"zhongji_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwu2)
			{
				// luanwu2 allows up to 130 degrees.
				if(Vector3.Angle(transform.forward, nan1.forward) >= 130 ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.15f;
				// && binds tighter than ||, so this test reads as two ranges: 0.2 to 0.35 or 0.4
				// to 0.55 seconds. Both call Houzihit6 with y -0.1. The range 0.6 to 0.75 calls
				// Houzihit10 with z 5 and a shake. Other times call no reaction.
				if(nan1.GetComponent<Animation>()["luanwu_02"].time > 0.2f && nan1.GetComponent<Animation>()["luanwu_02"].time < 0.35f ||
				   nan1.GetComponent<Animation>()["luanwu_02"].time > 0.4f && nan1.GetComponent<Animation>()["luanwu_02"].time < 0.55f)
				{
					z = 2.5f;
					y = -0.1f;
					Houzihit6();
					dajitexiao(texiao1, 0,90,5,1.5f);
				}
				else if(nan1.GetComponent<Animation>()["luanwu_02"].time > 0.6f && nan1.GetComponent<Animation>()["luanwu_02"].time < 0.75f)
				{
					z = 5;
					Houzihit10();
					dajitexiao(texiao1, 0,90,5,1.5f);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,7);
				}
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.5f;
					if(Random.Range(0, 10) < 3)
					{
						dajitexiao(xueji1, 86,  135, 55, 1.5f);
						dajitexiao(xueji2, 178,  135, 55, 1.5f);
					}
					zhuangtai.nuqi_nan1 += 9;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"zhongji_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao)
			{
				// kongshangtiao has no rejection test and always calls Houzihitfukong with y 1.5.
				// Its dajitexiao calls pass 5.5 as the last argument. While caozuo_nan1 is enabled
				// it adds 2 to nuqi_nan1 and calls addpingjia_nan1 with weight 2.
				y = 1.5f;
				z = 0.5f;
				mintime = 0.1f;
				Houzihitfukong();
				dajitexiao(texiao1, 0,0,88,5.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(xueji1, 86,  135, 55, 5.5f);
					dajitexiao(xueji2, 178,  135, 55, 5.5f);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,5);
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2;
					zhuangtai.nuqi_nan1 += 2;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(2,"shangtiaokong_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1)
			{
				// kongattack1, 2 and 3 share a 100-degree limit. On the ground they set y to 0 and
				// z to 1, 1 or 2 and call Houzihit1, 2 or 3. In the air they keep z 0.3 and call
				// Houzihit6; kongattack2 calls Houzihitfukong instead.
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 100 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.15f;
				z = 0.3f;
				y = 0.5f;
				// In the kong attacks the texiao1 dajitexiao call sits inside the caozuo_nan1
				// check, so it is skipped when caozuo_nan1 is disabled.
				if(GetComponent<CharacterController>().isGrounded)
				{
					z = 1;
					y = 0;
					Houzihit1();
				}
				else
				{
					Houzihit6();
				}
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(texiao1, 0,0,-25,1.5f);
					if(Random.Range(0,10) < 5)
					{
						dajitexiao(xueji1, 0,  195, -5, 1.5f);
						dajitexiao(xueji2, 0,  185, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongjikong_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2)
			{
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 100 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.2f;
				z = 0.3f;
				y = 0;
				if(GetComponent<CharacterController>().isGrounded)
				{
					z = 1;
					y = 0;
					Houzihit2();
				}
				else
				{
					Houzihitfukong();
				}
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(texiao1, 0,0,-20,1.5f);
					if(Random.Range(0,10) < 5)
					{
						dajitexiao(xueji1, 0,  85, -5, 1.5f);
						dajitexiao(xueji2, 0,  95, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongjikong_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3)
			{
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 100 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.2f;
				z = 0.3f;
				y = 0.5f;
				if(GetComponent<CharacterController>().isGrounded)
				{
					z = 2;
					y = 0;
					Houzihit3();
				}
				else
				{
					Houzihit6();
				}
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(texiao1, 0,0,15,1.5f);
					if(Random.Range(0,10) < 5)
					{
						dajitexiao(xueji1, 0,  85, -5, 1.5f);
						dajitexiao(xueji2, 0,  95, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongjikong_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongzhongji)
			{
				// kongzhongji requires the forward vectors to be within 30 degrees. It always
				// calls Houzihit10; z ends at 2 after the 1.5 is overwritten, and another 10 life
				// is taken.
				if(Vector3.Angle(gameObject.transform.forward,nan1.transform.forward) >= 30 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.3f;
				z = 1.5f;
				y = 0.2f;
				z = 2f;
				life -= 10;
				Houzihit10();
				dajitexiao(texiao1, 0,0,1,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -2, 1.5f);
						dajitexiao(xueji2, 0,  185, -2, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongzuhe1)
			{
				// kongzuhe1 allows up to 130 degrees. Airborne objects get Houzihit6 with z 11 and
				// y 3; grounded ones get Houzihit1 with z lowered to 3.5 and y 0.
				if(Vector3.Angle(transform.forward,nan1.forward) >= 130 || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack ||
				   gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					life = oldlife;
					return;
				}
				mintime = 0.15f;
				z = 11;
				y = 3;
				if(GetComponent<CharacterController>().isGrounded)
				{
					z = 3.5f;
					y = 0;
					Houzihit1();
				}
				else
				{
					Houzihit6();
				}
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(texiao1, 0,0,-25,1.5f);
					if(Random.Range(0,10) < 5)
					{
						dajitexiao(xueji1, 0,  195, -5, 1.5f);
						dajitexiao(xueji2, 0,  185, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongjikong_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2)
			{
				// konghuali2 is like dmhuali2 but uses nan1's kongzhonghuali2 clip with a 1.65 to
				// 1.85 window. The airborne and jumpluodi picks keep z 3.5 instead of switching to
				// 8.5.
				z = 3.5f;
				y = 0.5f;
				int suij = Random.Range(0,3);
				mintime = 0.1f;
				if(nan1.GetComponent<Animation>()["kongzhonghuali2"].time > 1.65f && nan1.GetComponent<Animation>()["kongzhonghuali2"].time < 1.85f)
				{
					y = 0.2f;
					z = 0;
					if(nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
					}
					Houzihitfukong();
					
				}
				else if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						if(suij == 0)
						{
							Houzihit7();
						}
						else if(suij == 1)
						{
							Houzihit6();
						}
						else if(suij == 2)
						{
							Houzihit7();
						}
					}
					else
					{
						z = 3.5f;
						if(suij == 0)
						{
							Houzihit1();
						}
						else if(suij == 1)
						{
							Houzihit2();
						}
						else if(suij == 2)
						{
							Houzihit3();
						}
					}
				}
				else 
				{
					if(suij == 0)
					{
						Houzihit7();
					}
					else if(suij == 1)
					{
						Houzihit6();
					}
					else if(suij == 2)
					{
						Houzihit7();
					}
				}
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["kongzhonghuali2"].time*2;
					dajitexiao(texiao1, 0,0,5,1.5f);
					if(Random.Range(0,10) < 5)
					{
						dajitexiao(xueji1, 0,  75, -5, 1.5f);
						dajitexiao(xueji2, 0,  85, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"huali2kong_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1)
			{
				z = 0;
				y = 0;
				int suij = Random.Range(0,3);
				// suiu is an integer from 0 to 349. It is passed to dajitexiao as the fourth
				// argument, and as the third argument of the two blood calls.
				int suiu = Random.Range(0,350);
				// Two phases of kongzhonghuali_1. Between 0.2 and 0.6 seconds, and only while
				// caozuo_nan1 is enabled, Houzihit6 is called with y -8 and z 3.5. Outside that
				// window y is 4 and z is 0, and suij chooses the reaction.
				if(nan1.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && nan1.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
				{
					mintime = 0.1f;
					y = -8;
					z = 3.5f;
					if(nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji ++;
						lianjicc.lianjidjs = 1;
						// With caozuo_nan1 disabled, a contact inside the 0.2 to 0.6 window calls
						// no Houzihit method and no dajitexiao; only the earlier deduction and
						// gate reset apply.
						Houzihit6();
						dajitexiao(texiao1, 0,0,-5,1.5f);
						dajitexiao(xueji1, 0,  195, -5, 1.5f);
						dajitexiao(xueji2, 0,  185, 0, 1.5f);
					}
				}
				else
				{
					mintime = 0.1f;
					y = 4;
					z = 0;
					if(GetComponent<CharacterController>().isGrounded)
					{
						if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
						{
							if(suij == 0)
							{
								Houzihit7();
							}
							else if(suij == 1)
							{
								Houzihit6();
							}
							else if(suij == 2)
							{
								Houzihit7();
							}
						}
						else
						{
							z = 0;
							if(suij == 0)
							{
								Houzihit1();
							}
							else if(suij == 1)
							{
								Houzihit2();
							}
							else if(suij == 2)
							{
								Houzihit3();
							}
						}
					}
					else 
					{
						if(suij == 0)
						{
							Houzihit7();
						}
						else if(suij == 1)
						{
							Houzihit6();
						}
						else if(suij == 2)
						{
							Houzihit7();
						}
					}
					if(nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji ++;
						lianjicc.lianjidjs = 1;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
						dajitexiao(texiao1, 0,0,suiu,1.5f);
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1, 0,  suiu, -5, 1.5f);
							dajitexiao(xueji2, 0,  suiu, 0, 1.5f);
						}
						Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,5);
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"hualikong_nan1");
						shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
					}
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2)
			{
				// konghuali1_2 always calls Houzihitfukong with y 0.3 and z 0. It calls no
				// addpingjia method.
				y = 0.3f;
				z = 0;
				mintime = 0.3f;
				Houzihitfukong();
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(texiao1, 0,0,-5,1.5f);
					dajitexiao(xueji1, 0,  195, -5, 1.5f);
					dajitexiao(xueji2, 0,  185, 0, 1.5f);
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2)
			{
				// kongxiapi_2 raises PersonAttack_nan1.dazhong without the target_guai check used
				// earlier. The state test below repeats the branch condition, so Houzihitxiapi is
				// called on every kongxiapi_2 contact.
				tmpd = false;
				tm = 0;
				PersonAttack_nan1.dazhong = true;
				
				mintime = 0.3f;
				if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 ||
				   nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
				{
					Houzihitxiapi();
				}
				
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1.0f;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3 ,"xiapi_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
					// The extra 35 is taken only while caozuo_nan1 is enabled.
					life -= 35;
				}
			}
			else if(nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
			{
				// xiapiluodi is tested against PersonAnimation_nan1's state, not the attack state.
				// It therefore handles contacts whose attack state matched none of the branches
				// above while nan1's animation state is xiapiluodi.
				tmpd = false;
				tm = 0;
				PersonAttack_nan1.dazhong = true;
				
				mintime = 0.3f;
				if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 ||
				   nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
				{
					Houzihitxiapi();
				}
				
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1.0f;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3 ,"xiapi_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
					life -= 35;
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
			{
				// Every dazhao1_1 contact sets nuqi_nan1 to 0, which overwrites the 1 added before
				// the chain.
				zhuangtai.nuqi_nan1 = 0;
				
				mintime = 0.15f;
				z = 0;
				    
				// Timeline of nan1's dazhao3 clip. Below 1.0 seconds, Houzihit1 with z 1. From
				// 1.25 to 1.5, Houzihitfukong with y 1. From 1.6 to 6.0, Houzihit6 with a shake.
				// From 6.5 to 6.7, Houzihitxiapi. In the gaps (for example 1.1 or 6.2) no reaction
				// is called, and the MouseLookcc values set in these windows do not depend on
				// caozuo_nan1.
				if(nan1.GetComponent<Animation>()["dazhao3"].time < 1.0f)
				{
				    z = 1;
					Houzihit1();
				}
				else if(nan1.GetComponent<Animation>()["dazhao3"].time > 1.25f && nan1.GetComponent<Animation>()["dazhao3"].time < 1.5f)
				{
					z = 0.5f;
					y = 1;
					Houzihitfukong();
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,5);
				}
				else if(nan1.GetComponent<Animation>()["dazhao3"].time > 1.6f && nan1.GetComponent<Animation>()["dazhao3"].time < 6.0f)
				{
					z = 0.8f;
					y = -0.2f;
					Houzihit6();
					MouseLookcc.layuan = true;
					// For example, at 4.0 seconds layuanfx is -0.4.
					MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["dazhao3"].time*0.1f;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,5);
					if(nan1.GetComponent<Animation>()["dazhao3"].time > 3.3f && nan1.GetComponent<Animation>()["dazhao3"].time < 3.8f
					   || nan1.GetComponent<Animation>()["dazhao3"].time > 4.9f && nan1.GetComponent<Animation>()["dazhao3"].time < 5.2f)
					{
						// Time.timeScale is a global setting. This method only ever lowers it, to
						// values between 0.3 and 0.9, and never sets it back to 1.
						Time.timeScale = 0.3f;
					}
				}
				else if(nan1.GetComponent<Animation>()["dazhao3"].time > 6.5f && nan1.GetComponent<Animation>()["dazhao3"].time < 6.7f)
				{
					Houzihitxiapi();
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,4,8);
				}
				
				
				// The integer overload of Random.Range gives 0 to 179 for this argument.
				dajitexiao(texiao1, 0,0,Random.Range(0,180),1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 5)
					{
						dajitexiao(xueji1, 0,  195, -5, 1.5f);
						dajitexiao(xueji2, 0,  185, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"dazhao_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
				// A flat 2 is taken on every dazhao1_1 contact, enabled or not, on top of the
				// weapon deduction.
				life -= 2;
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi)
			{
				mintime = 0.1f;
				// z is minus the distance between nan1 and this object; for example, objects 4
				// units apart give z -4 before Houzihit1 is called.
				z = -Vector3.Distance(nan1.transform.position, gameObject.transform.position)*1;
				Houzihit1();
				dajitexiao(texiao1, 0,0,-5,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1.5f;
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -5, 1.5f);
						dajitexiao(xueji2, 0,  185, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_2)
			{
				// nan1's dazhao clip. Below 2 seconds, Houzihitfukong is called with y 0.8. Above
				// 3 seconds, a 50/50 roll picks Houzihit6 or Houzihit7 with z 2, switching to
				// Houzihit10 with z 8 past 4 seconds, and another 15 life is taken. From 2 to 3
				// seconds inclusive, only the weapon deduction and the steps before the chain
				// apply.
				if(nan1.GetComponent<Animation>()["dazhao"].time < 2.0f)
				{
					mintime = 0.3f;
					y = 0.8f;
					z = 0.5f;
					Houzihitfukong();
					dajitexiao(texiao2, 0,0,-95,1.5f);
					if(nan1.GetComponent<caozuo_nan1>().enabled)
					{
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = 2;
						lianjicc.lianji ++;
						lianjicc.lianjidjs = 1;
						dajitexiao(xueji1, 0,  195, -5, 1.5f);
						dajitexiao(xueji2, 0,  185, 0, 1.5f);
						Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,6);
						wupin.GetComponent<lianjicc>().addpingjia_nan1(2,"shangtiao_nan1");
					}
				}
				else if(nan1.GetComponent<Animation>()["dazhao"].time > 3.0f)
				{
					mintime = 0.15f;
					z = 2;
					if(nan1.GetComponent<Animation>()["dazhao"].time > 4.0f)
					{
						z = 8f;
					Houzihit10();
					}
					else
					{
						if(Random.Range(0, 10) < 5)
						{
							Houzihit6();
						}
						else
						{
							Houzihit7();
						}
					}
					dajitexiao(texiao2, 0,0,-55,1.5f);
					if(nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji ++;
						lianjicc.lianjidjs = 1;
						
						dajitexiao(xueji1, 86,  135, 55, 1.5f);
						dajitexiao(xueji2, 178,  135, 55, 1.5f);
						Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.3f,5);
						wupin.GetComponent<lianjicc>().addpingjia_nan1(3 ,"putonggongji5_nan1");
					}
					life -= 15;
				}
				
			}
		}
		// jianqi1 and jianqi1_big use nan1's tmpd gate, the same one as the weapon. Each name is
		// paired with tmpd by && before the two pairs are joined by ||.
		if(other.gameObject.name == "jianqi1" && tmpd ||other.gameObject.name == "jianqi1_big" && tmpd)
		{
			if(nan1.GetComponent<caozuo_nan1>().enabled)
			{
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 1.5f;
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(texiao1, 0,0,-55,1.5f);
				if(Random.Range(0,10) > 4)
				{
					dajitexiao(xueji1, 86,  135, 55, 1.5f);
					dajitexiao(xueji2, 178,  135, 55, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
				}
				// Base 5 plus the weapon's pingjia table and bonus terms. Example: pingjia 7,
				// gongjiadd_nan1 10 and no buff give 5 + 25 + 5 = 35. There is no else branch, so
				// a contact with caozuo_nan1 disabled takes no life here.
				life -= 5;
				if(zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if(zhuangtai.pingjia == 4)
				{
					life -= 5;
				}
				else if(zhuangtai.pingjia == 5)
				{
					life -= 10;
				}
				else if(zhuangtai.pingjia == 6)
				{
					life -= 17;
				}
				else if(zhuangtai.pingjia == 7)
				{
					life -= 25;
				}
				life -= zhuangtai.gongjiadd_nan1*0.5f;
				if(zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				
				
				zhuangtai.nuqi_nan1 += 1;
				wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"yuancheng_nan1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			// The gate, tm, dazhong and the reaction below run whether or not caozuo_nan1 is
			// enabled. dazhong is set here without the target_guai test used on the weapon path.
			tmpd = false;
			tm = 0;
			PersonAttack_nan1.dazhong = true;
			
			mintime = 0.1f;
			y = 0.5f;
			z = 1f;
			if(GetComponent<CharacterController>().isGrounded)
			{
				Houzihit3();
			}
			else
			{
				Houzihit6();
			}
			
			// jianqi1_big returns here, before the destroy checks and before the life check at the
			// end. A jianqi1_big contact that drops life to 0 or below therefore does not run the
			// final block in this call.
			if(other.gameObject.name == "jianqi1_big")
			{
				return;
			}
			// For jianqi1, the parent of the touching object is destroyed when this object is
			// target_guai of the target held by wupin's guai or Bossguai. The touching object must
			// have a parent transform.
			if(wupin.GetComponent<guai>().target && gameObject.transform == wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
			{
				Destroy(other.gameObject.transform.parent.gameObject);
			}
			if(wupin.GetComponent<Bossguai>().target && gameObject.transform == wupin.GetComponent<Bossguai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
			{
				Destroy(other.gameObject.transform.parent.gameObject);
			}
		}
		// nan2's weapon uses its own tmpd2, tm2 and mintime2. The base is 20, with the same
		// pingjia table and bonus rules using the nan2 fields. This block has no angle or state
		// rejection and does not use oldlife.
		if(other.gameObject.name == "wuqi_nan2" && tmpd2)
		{
			if(nan2.GetComponent<caozuo_nan2>().enabled)
			{
				
				
				if(BleedBehavior.BloodAmount < 0.2f && Random.Range(0,10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0.0f;
				// Example: pingjia 4, gongjiadd_nan2 30 and an active buff of 10 give 20 + 5 + 15
				// + 10 = 50.
				life -= 20;
				if(zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if(zhuangtai.pingjia == 4)
				{
					life -= 5;
				}
				else if(zhuangtai.pingjia == 5)
				{
					life -= 10;
				}
				else if(zhuangtai.pingjia == 6)
				{
					life -= 17;
				}
				else if(zhuangtai.pingjia == 7)
				{
					life -= 25;
				}
				life -= zhuangtai.gongjiadd_nan2*0.5f;
				if(zhuangtai.buff_gongjitime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				
			}
			else
			{
				life -= 1;
			}
			
			// As for nan1, PersonAttack_nan2.dazhong below is raised only when this object is
			// nan2's target_guai.
			tmpd2 = false;
			tm2 = 0;
			if(gameObject.transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
			{
				PersonAttack_nan2.dazhong = true;
			}
			
			mintime2 = 0.2f;
			// nuqi_nan2 rises by 1.2 on each accepted contact, before any state branch.
			zhuangtai.nuqi_nan2 += 1.2f;
			if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1)
			{
				mintime2 = 0.3f;
				z = 5.5f;
				// With zhuangtai.hard below 3, the reaction always runs. At 3 or more it runs only
				// while caozuo_nan2 is enabled, so with caozuo_nan2 disabled life is reduced but
				// no Houzihit method is called. Both arms contain the same reaction code.
				if(zhuangtai.hard < 3)
				{
					if(GetComponent<CharacterController>().isGrounded)
					{
						if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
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
				}
				else if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					if(GetComponent<CharacterController>().isGrounded)
					{
						if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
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
				}
				dajitexiao(texiao1, 0,0,40,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -5, 1.5f);
						dajitexiao(xueji2, 0,  185, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongji1_nan2");
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2)
			{
				mintime2 = 0.3f;
				z = 5.5f;
				if(zhuangtai.hard < 3)
				{
					
					if(GetComponent<CharacterController>().isGrounded)
					{
						if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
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
				}
				else if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					if(GetComponent<CharacterController>().isGrounded)
					{
						if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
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
				}
				dajitexiao(texiao1, 0,0,15,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 5)
					{
						dajitexiao(xueji1, 0,  85, -5, 1.5f);
						dajitexiao(xueji2, 0,  95, 0, 1.5f);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,3);
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongji2_nan2");
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3)
			{
				
				// attack3 always calls Houzihit10 with z 6 when the hard test allows. While
				// caozuo_nan2 is enabled it also sets timeScale to 0.5, adds 6.5 to nuqi_nan2 and
				// takes another 30 life.
				mintime2 = 0.3f;
				z = 6;
				if(zhuangtai.hard < 3)
				{
					
					Houzihit10();
				}
				else if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					Houzihit10();
				}
				dajitexiao(texiao1, 0,0,-55,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -2;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 86,  135, 55, 1.5f);
						dajitexiao(xueji2, 178,  135, 55, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,8);
					Time.timeScale = 0.5f;
					zhuangtai.nuqi_nan2 += 6.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji3_nan2");
					life -= 30;
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie)
			{
				
				// zhongjie calls no Houzihit method and no dajitexiao, and has no caozuo_nan2
				// check. Every contact shakes the camera, sets timeScale to 0.7, adds 2.5 to
				// nuqi_nan2, calls addpingjia_nan2 and takes 55 life.
				mintime2 = 0.3f;
				z = 6;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,8);
				Time.timeScale = 0.7f;
				zhuangtai.nuqi_nan2 += 2.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji3_nan2");
				life -= 55;
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5)
			{
				
				// attack5 always calls Houzihit3 with z 2, with no hard or caozuo_nan2 test on the
				// reaction.
				mintime2 = 0.3f;
				z = 2;
				
				
				Houzihit3();
				
				dajitexiao(texiao2, 0,0,-55,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(xueji1, 86,  135, 55, 1.5f);
					dajitexiao(xueji2, 178,  135, 55, 1.5f);
					// Random.Range(1,10) returns 1 to 9, so < 4 passes for 1, 2 or 3, a
					// one-in-three chance.
					if(Random.Range(1,10) < 4)
					{
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Time.timeScale = 0.4f;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,8);
					zhuangtai.nuqi_nan2 += 2.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji5_nan2");
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao1_4"].time > 3.0f)
			{
				
				// This branch takes only dazhao1_4 times above 3 seconds. Times below 2 go to the
				// later dazhao1_4 branch with that bound, and times from 2 to 3 inclusive fall to
				// the untimed dazhao1_4 branch at the end of the chain. Example: at 2.5 seconds
				// neither timed test passes.
				mintime2 = 0.15f;
				z = 2;
				// This inner test reads a different clip, dazhaorush. Past 4 seconds on it,
				// Houzihit10 is called with z 8 and timeScale set to 0.3; otherwise a 50/50 roll
				// picks Houzihit6 or Houzihit7.
				if(nan2.GetComponent<Animation>()["dazhaorush"].time > 4.0f)
				{
					z = 8f;
					Houzihit10();
					Time.timeScale = 0.3f;
				}
				else
				{
					if(Random.Range(0, 10) < 5)
					{
						Houzihit6();
					}
					else
					{
						Houzihit7();
					}
				}
				dajitexiao(texiao2, 0,0,-55,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					
					dajitexiao(xueji1, 86,  135, 55, 1.5f);
					dajitexiao(xueji2, 178,  135, 55, 1.5f);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.3f,5);
					zhuangtai.nuqi_nan2 += 8.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3 ,"putonggongji5_nan2");
				}
				// 35 is taken on every contact in this branch, whatever the state of caozuo_nan2.
				life -= 35;
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1)
			{
				
				// dmshangtiao1 always calls Houzihitfukong with y 1 and z 1, and calls no
				// addpingjia method.
				mintime2 = 0.3f;
				y = 1;
				z = 1f;
				Houzihitfukong();
				dajitexiao(texiao1, 0,0,88,2.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(xueji1, 86,  135, 55, 2.5f);
					dajitexiao(xueji2, 178,  135, 55, 2.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2)
			{
				
				mintime2 = 0.1f;
				// dmshangtiao2 calls Houzihitfukong with y 0.008 and z 0.6, and mintime2 0.1. Its
				// dajitexiao calls pass 6.0 and 7.0 as the last argument.
				y = 0.008f;
				z = 0.6f;
				Houzihitfukong();
				dajitexiao(texiao1, 0,0,55,6.0f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0, 10) < 3)
					{
						dajitexiao(xueji1, 86,  135, 55, 7.0f);
						dajitexiao(xueji2, 178,  135, 55, 7.0f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"shangtiaozhuijia_nan2");
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2)
			{
				z = 0;
				int suij = Random.Range(0,3);
				mintime2 = 0.1f;
				// Before 1.65 seconds of nan2's dimianhuali2 clip, y is 1 and the reaction is
				// Houzihit7 for suij 0 or 2 or Houzihit6 for suij 1. From 1.65 on, Houzihitfukong
				// is called with y 0.4.
				if(nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time < 1.65f)
				{
					y = 1f;
					if(suij == 0)
					{
						Houzihit7();
					}
					else if(suij == 1)
					{
						Houzihit6();
					}
					else if(suij == 2)
					{
						Houzihit7();
					}
				}
				else
				{
					y = 0.4f;
					Houzihitfukong();
				}
				dajitexiao(texiao1, 0,0,Random.Range(0,350),1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  75, -5, 1.5f);
						dajitexiao(xueji2, 0,  85, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.8f,6);
					// The timeScale test uses > 1.65, so a contact at exactly 1.65 seconds calls
					// Houzihitfukong without the 0.5 slowdown.
					if(nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.65f)
					{
						Time.timeScale = 0.5f;
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f,"huali_nan2");
					life -= 10;
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1)
			{
				// dmhuali1 for nan2 mirrors nan1's version with z -0.1. While caozuo_nan2 is
				// enabled it also takes another 10 life. Its effect argument comes from
				// Random.Range(0,350), an integer from 0 to 349.
				z = -0.1f;
				mintime2 = 0.1f;
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit7();
					}
					else if(Random.Range(0, 10) < 5)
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
				dajitexiao(texiao1, 0,0,Random.Range(0,350),1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 2)
					{
						dajitexiao(xueji1, 86,  135, 55, 1.5f);
						dajitexiao(xueji2, 178,  135, 55, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,0.5f,1);
					wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f,"putonggongjibianzhao_nan2");
					life -= 10;
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2)
			{
				
				// qishou1_2 for nan2 sets y 0 and z 3.5 and uses the dmhuali1 reaction picks. It
				// calls no addpingjia method.
				y = 0;
				z = 3.5f;
				mintime2 = 0.1f;
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit7();
					}
					else if(Random.Range(0, 10) < 5)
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
				dajitexiao(texiao1, 0,0,-55,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 86,  135, 55, 1.5f);
						dajitexiao(xueji2, 178,  135, 55, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,4);
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2)
			{
				y = 0.5f;
				z = 1f;
				// qishou2 sets mintime2 to 0.8, the longest value for nan2.
				mintime2 = 0.8f;
				
				Houzihitfukong();
				dajitexiao(texiao1, 0,0,-55,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 86,  135, 55, 1.5f);
						dajitexiao(xueji2, 178,  135, 55, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,4);
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"qishou_nan2");
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji)
			{
				// dmzhongji for nan2 always calls Houzihitfukong with y 1 and z 0.4. While
				// caozuo_nan2 is enabled, chuxue runs every time, timeScale drops to 0.8 and
				// nuqi_nan2 gains 1.5.
				mintime2 = 0.3f;
				y = 1;
				z = 0.4f;
				Houzihitfukong();
				dajitexiao(texiao1, 0,0,-95,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2;
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(xueji1, 0,  195, -5, 1.5f);
					dajitexiao(xueji2, 0,  185, 0, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,6);
					Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan2 += 1.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(2 ,"shangtiao_nan2");
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao1_4"].time < 2.0f)
			{
				// dazhao1_4 below 2 seconds matches dmzhongji, except that chuxue is gated by a
				// 30% roll and the first dajitexiao uses texiao2.
				mintime2 = 0.3f;
				y = 1;
				z = 0.5f;
				Houzihitfukong();
				dajitexiao(texiao2, 0,0,-95,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2;
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(xueji1, 0,  195, -5, 1.5f);
					dajitexiao(xueji2, 0,  185, 0, 1.5f);
					if(Random.Range(0, 10) < 3)
					{
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,6);
					Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan2 += 1.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(2 ,"shangtiao_nan2");
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji3)
			{
				
				// dmzhongji3 for nan2 sets mintime2 to 0.6 and always calls Houzihit10 with z 8.
				mintime2 = 0.6f;
				z = 8;
				Houzihit10();
				dajitexiao(texiao1, 0,0,5,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.5f;
					if(Random.Range(0, 10) < 3)
					{
						dajitexiao(xueji1, 86,  135, 55, 1.5f);
						dajitexiao(xueji2, 178,  135, 55, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,4,9);
					Time.timeScale = 0.8f;
					// While caozuo_nan2 is enabled, the extra deduction is 40 when zhuangtai.rumo
					// is above 0.1 and 70 otherwise; with rumo at exactly 0.1 it is 70.
					if(zhuangtai.rumo > 0.1f)
					{
						life -= 40;
					}
					else
					{
						life -= 70;
					}
					zhuangtai.nuqi_nan2 += 3.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(4 ,"zhongji_nan2");
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao)
			{
				// kongshangtiao for nan2 always calls Houzihitfukong with y 1.5 and z 3.5 and
				// calls no addpingjia method.
				y = 1.5f;
				z = 3.5f;
				mintime2 = 0.3f;
				Houzihitfukong();
				dajitexiao(texiao1, 0,0,88,5.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					
					dajitexiao(xueji1, 86,  135, 55, 5.5f);
					dajitexiao(xueji2, 178,  135, 55, 5.5f);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack1)
			{
				
				// kongattack1, 2 and 3 for nan2 each call one fixed reaction under the hard and
				// caozuo_nan2 gate: Houzihit6, Houzihit7 and Houzihitfukong.
				mintime2 = 0.3f;
				z = 1;
				y = 0.5f;
				
				if(zhuangtai.hard < 3)
				{
					Houzihit6();
				}
				else if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					Houzihit6();
				}
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(texiao1, 0,0,-5,1.5f);
					if(Random.Range(0,10) < 5)
					{
						dajitexiao(xueji1, 0,  195, -5, 1.5f);
						dajitexiao(xueji2, 0,  185, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongjikong_nan2");
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2)
			{
				
				mintime2 = 0.3f;
				z = 0.5f;
				y = 0.5f;
				
				if(zhuangtai.hard < 3)
				{
					Houzihit7();
				}
				else if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					Houzihit7();
				}
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(texiao1, 0,0,-20,1.5f);
					if(Random.Range(0,10) < 5)
					{
						dajitexiao(xueji1, 0,  85, -5, 1.5f);
						dajitexiao(xueji2, 0,  95, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongjikong_nan2");
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3)
			{
				
				mintime2 = 0.1f;
				z = 0.5f;
				y = 0.1f;
				
				if(zhuangtai.hard < 3)
				{
					Houzihitfukong();
				}
				else if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					Houzihitfukong();
				}
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2;
					dajitexiao(texiao1, 0,0,35,1.5f);
					if(Random.Range(0,10) < 5)
					{
						dajitexiao(xueji1, 0,  85, -5, 1.5f);
						dajitexiao(xueji2, 0,  95, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongjikong_nan2");
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali2)
			{
				z = 3.5f;
				y = 0.5f;
				int suij = Random.Range(0,3);
				mintime2 = 0.1f;
				// Inside the 1.65 to 1.85 window of kongzhonghualijineng_2, the shake and the 0.3
				// timeScale run on every contact, whether or not caozuo_nan2 is enabled.
				if(nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.65f && nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.85f)
				{
					y = 0.8f;
					z = 0;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
					Time.timeScale = 0.3f;
					Houzihitfukong();
					
				}
				else if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						if(suij == 0)
						{
							Houzihit7();
						}
						else if(suij == 1)
						{
							Houzihit6();
						}
						else if(suij == 2)
						{
							Houzihit7();
						}
					}
					else
					{
						z = 3.5f;
						if(suij == 0)
						{
							Houzihit1();
						}
						else if(suij == 1)
						{
							Houzihit2();
						}
						else if(suij == 2)
						{
							Houzihit3();
						}
					}
				}
				else 
				{
					if(suij == 0)
					{
						Houzihit7();
					}
					else if(suij == 1)
					{
						Houzihit6();
					}
					else if(suij == 2)
					{
						Houzihit7();
					}
				}
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(texiao1, 0,0,5,1.5f);
					if(Random.Range(0,10) < 5)
					{
						dajitexiao(xueji1, 0,  75, -5, 1.5f);
						dajitexiao(xueji2, 0,  85, 0, 1.5f);
					}
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1)
			{
				z = 0;
				y = 0;
				int suij = Random.Range(0,3);
				int suiu = Random.Range(0,350);
				// As with nan1, the 0.2 to 0.6 window calls its reaction and effects only while
				// caozuo_nan2 is enabled. Outside the window, the lianjicc counters and effects
				// run with no caozuo_nan2 check.
				if(nan2.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && nan2.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
				{
					mintime2 = 0.3f;
					y = -8;
					z = 3.5f;
					if(nan2.GetComponent<caozuo_nan2>().enabled)
					{
						lianjicc.lianji ++;
						lianjicc.lianjidjs = 1;
						Houzihit6();
						dajitexiao(texiao1, 0,0,-5,1.5f);
						dajitexiao(xueji1, 0,  195, -5, 1.5f);
						dajitexiao(xueji2, 0,  185, 0, 1.5f);
					}
				}
				else
				{
					mintime2 = 0.1f;
					y = 4;
					z = 0;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,3);
					if(GetComponent<CharacterController>().isGrounded)
					{
						if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
						{
							if(suij == 0)
							{
								Houzihit7();
							}
							else if(suij == 1)
							{
								Houzihit6();
							}
							else if(suij == 2)
							{
								Houzihit7();
							}
						}
						else
						{
							z = 0;
							if(suij == 0)
							{
								Houzihit1();
							}
							else if(suij == 1)
							{
								Houzihit2();
							}
							else if(suij == 2)
							{
								Houzihit3();
							}
						}
					}
					else 
					{
						if(suij == 0)
						{
							Houzihit7();
						}
						else if(suij == 1)
						{
							Houzihit6();
						}
						else if(suij == 2)
						{
							Houzihit7();
						}
					}
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					
					dajitexiao(texiao1, 0,0,suiu,1.5f);
					if(Random.Range(0,10) < 5)
					{
						dajitexiao(xueji1, 0,  suiu, -5, 1.5f);
						dajitexiao(xueji2, 0,  suiu, 0, 1.5f);
					}
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1_2)
			{
				// konghuali1_2 for nan2 has no caozuo_nan2 check. Every contact raises lianji,
				// calls Houzihitfukong, sets timeScale to 0.4 and runs three dajitexiao calls.
				y = 0.3f;
				z = 0;
				mintime2 = 0.3f;
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
					
				Houzihitfukong();
				Time.timeScale = 0.4f;
				
				dajitexiao(texiao1, 0,0,-5,1.5f);
				dajitexiao(xueji1, 0,  195, -5, 1.5f);
				dajitexiao(xueji2, 0,  185, 0, 1.5f);
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongqishou_1)
			{
				// kongqishou_1 shakes the camera before the reaction. Airborne objects get a 50/50
				// roll between Houzihit6 and Houzihit7. The counters and effects below also have
				// no caozuo_nan2 check.
				y = 2;
				z = 3.5f;
				mintime2 = 0.1f;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,4);
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit7();
					}
					else if(Random.Range(0, 10) < 5)
					{
						Houzihit1();
					}
					else
					{
						Houzihit2();
					}
				}
				else if(Random.Range(0, 10) < 5)
				{
					Houzihit6();
				}
				else
				{
					Houzihit7();
				}
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				
				dajitexiao(texiao1, 0,0,-55,1.5f);
				if(Random.Range(0,10) < 3)
				{
					dajitexiao(xueji1, 86,  135, 55, 1.5f);
					dajitexiao(xueji2, 178,  135, 55, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2)
			{
				// kongxiapi_2 for nan2 raises the static PersonAttack.dazhong. The inner state
				// test repeats the branch condition, so Houzihitxiapi is always called here.
				tmpd2 = false;
				tm2 = 0;
				PersonAttack.dazhong = true;
				
				mintime2 = 0.3f;
				if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 ||
				   nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
				{
					Houzihitxiapi();
				}
				
				
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				// 50 extra life is taken on every contact here, with no caozuo_nan2 check.
				life -= 50;
				wupin.GetComponent<lianjicc>().addpingjia_nan2(4,"xiapi_nan2");
				
			}
			else if(nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
			{
				// The xiapiluodi arm is reached only when the attack state matched no earlier
				// branch. Besides the same 50, it adds 3.5 to nuqi_nan2 and sets the MouseLookcc
				// values.
				tmpd2 = false;
				tm2 = 0;
				PersonAttack.dazhong = true;
				
				mintime2 = 0.3f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = -1.0f;
				if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 ||
				   nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
				{
					Houzihitxiapi();
				}
				
				
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				life -= 50;
				zhuangtai.nuqi_nan2 += 3.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nan2(4,"xiapi_nan2");
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
			{
				// Each dazhao1_1, dazhao1_2 and dazhao1_3 contact takes 1.5 from nuqi_nan2, after
				// the 1.2 added above, for a net change of -0.3.
				zhuangtai.nuqi_nan2 -= 1.5f;
				
				mintime2 = 0.2f;
				z = 5.5f;
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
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
				
				
				dajitexiao(texiao1, 0,0,-5,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -5, 1.5f);
						dajitexiao(xueji2, 0,  185, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					life -= 10;
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
			{
				zhuangtai.nuqi_nan2 -= 1.5f;
				
				mintime2 = 0.2f;
				z = 6.5f;
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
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
				
				
				dajitexiao(texiao1, 0,0,-55,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -5, 1.5f);
						dajitexiao(xueji2, 0,  185, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,7);
					life -= 15;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f,"dazhao_nan2");
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
			{
				zhuangtai.nuqi_nan2 -= 1.5f;
				mintime2 = 0.4f;
				// Past 0.4 seconds of nan2's dazhao3 clip, Houzihit10 is called with z 6. While
				// caozuo_nan2 is enabled this also sets the MouseLookcc values, a strong shake and
				// a 0.3 timeScale. Earlier in the clip, Houzihit6 is called with z 5.
				if(nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
				{
					z = 6f;
					Houzihit10();
				}
				else
				{
					z = 5f;
					Houzihit6();
				}
				
				
				dajitexiao(texiao1, 0,0,-55,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
					{
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -2;
						Camera.main.GetComponent<CameraShake>().Shake(gameObject,4,9);
					}
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 86,  135, 55, 1.5f);
						dajitexiao(xueji2, 178,  135, 55, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					if(nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
					{
						Time.timeScale = 0.3f;
					}
					life -= 30;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"dazhao_nan2");
				}
				
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
			{
				
				// This untimed dazhao1_4 branch is reached only for dazhao1_4 times from 2 to 3
				// seconds inclusive. It calls Houzihit7 with y -3 and sets timeScale 0.3 on every
				// such contact.
				mintime2 = 0.1f;
				z = 0;
				y = -3;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,3);
				
				Houzihit7();
				
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(texiao1, 0,0,-55,1.5f);
				
				Time.timeScale = 0.3f;
				if(Random.Range(0,10) < 3)
				{
					dajitexiao(xueji1, 86,  135, 55, 1.5f);
					dajitexiao(xueji2, 178,  135, 55, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
				}
				
			}
			// A separate if after the chain. dmyuancheng_yuandi has no arm in the chain above, so
			// this is its only handler. z is minus the distance to nan2.
			if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
			{
				mintime2 = 0.1f;
				z = -Vector3.Distance(nan2.transform.position, gameObject.transform.position)*1;
				Houzihit1();
				dajitexiao(texiao1, 0,0,-5,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1.5f;
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					
					if(Random.Range(0,10) < 3)
					{
						dajitexiao(xueji1, 0,  195, -5, 1.5f);
						dajitexiao(xueji2, 0,  185, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"gouzi_nan2");
				}
			}
		}
		// nv1 sources share tmpd3, tm3 and mintime3 and form one else-if chain keyed on object
		// names. In most branches, caozuo_nv1 enabled means the full deduction and counter
		// updates, and disabled means a flat 0.5.
		if(other.gameObject.name == "qigong(Clone)" && tmpd3 || other.gameObject.name == "qigong_dazhao(Clone)" && tmpd3)
		{
			// nuqi_nv1 is raised before the caozuo_nv1 check, so it rises on every qigong contact.
			zhuangtai.nuqi_nv1 += 1;
			if(other.gameObject.name == "qigong_dazhao(Clone)")
			{
				// qigong_dazhao clones are always destroyed on contact. Plain qigong clones are
				// destroyed only in the else branch, when caozuo_nv1 is disabled.
				Destroy(other.gameObject);
			}
			if(nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,1,2.5f);
				dajitexiao(texiao2, 0,0,-55,1);
				if(Random.Range(0,10) > 5)
				{
					dajitexiao(xueji1, 86,  135, 55, 1);
					dajitexiao(xueji2, 178,  135, 55, 1);
				}
				// qigong uses smaller numbers: base 6, pingjia bonus 1, 2, 4, 7 or 10,
				// gongjiadd_nv1 times 0.2 and buff_gongjiadd times 0.4. Example: pingjia 6,
				// gongjiadd_nv1 10 and a buff of 5 give 6 + 7 + 2 + 2 = 17.
				life -= 6;
				if(zhuangtai.pingjia == 3)
				{
					life -= 1;
				}
				else if(zhuangtai.pingjia == 4)
				{
					life -= 2;
				}
				else if(zhuangtai.pingjia == 5)
				{
					life -= 4;
				}
				else if(zhuangtai.pingjia == 6)
				{
					life -= 7;
				}
				else if(zhuangtai.pingjia == 7)
				{
					life -= 10;
				}
				life -= zhuangtai.gongjiadd_nv1*0.2f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd*0.4f;
				}
				Time.timeScale = 0.9f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"qigong_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				Destroy(other.gameObject);
				dajitexiao(texiao2, 0,0,-55,1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			
			mintime3 = 0.3f;
			
			y = 0;
			z = 0.3f;
			// Same hard gate as for nan2. With hard at 3 or more and caozuo_nv1 disabled, no
			// reaction is called.
			if(zhuangtai.hard < 3)
			{
				
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else
					{
					    // y 2 applies only to the random grounded pick. Airborne objects get y
					    // -2.5 and z 2.3 with a 40/60 roll between Houzihit6 and Houzihit7.
					    y = 2;
						if(Random.Range(0, 10) > 5)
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
					if(Random.Range(0, 10) > 5)
					{
						Houzihit6();
					}
					else
					{
						Houzihit7();
					}
				}
			}
			else if(nv1.GetComponent<caozuo_nv1>().enabled)
			{
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else
					{
					    y = 2;
						if(Random.Range(0, 10) > 5)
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
					if(Random.Range(0, 10) > 5)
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
		else if(other.gameObject.name == "qishou1(Clone)" && tmpd3)
		{
			// qishou1 clone: base 20 plus the standard pingjia table, gongjiadd_nv1 times 0.5 and
			// the full buff term.
			if(nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(huotexiao, 0,0,-55,1);
				if(Random.Range(0,10) > 5)
				{
					dajitexiao(xueji1, 86,  135, 55, 1);
					dajitexiao(xueji2, 178,  135, 55, 1);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
				}
				life -= 20;
				if(zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if(zhuangtai.pingjia == 4)
				{
					life -= 5;
				}
				else if(zhuangtai.pingjia == 5)
				{
					life -= 10;
				}
				else if(zhuangtai.pingjia == 6)
				{
					life -= 17;
				}
				else if(zhuangtai.pingjia == 7)
				{
					life -= 25;
				}
				life -= zhuangtai.gongjiadd_nv1*0.5f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				
				// Sets huoshaotime to 0.6 and puts bingdongtime back to 1 and bingdongpd to 0. The
				// bing branches below do the reverse with bingdongtime, huoshaotime and huoshaopd.
				gameObject.GetComponent<JsgongAnimation>().huoshaotime = 0.6f;
				gameObject.GetComponent<JsgongAnimation>().bingdongtime = 1f;
				gameObject.GetComponent<JsgongAnimation>().bingdongpd = 0;
				Time.timeScale = 0.8f;
				zhuangtai.nuqi_nv1 += 1;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"qishou1_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(huotexiao, 0,0,-55,1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			// dazhong and the gate are applied whether or not caozuo_nv1 is enabled.
			PersonAttack_nv1.dazhong = true;
			
			mintime3 = 0.5f;
			
			y = 0;
			z = 0.3f;
			// Random.Range(0,10) on integers returns 0 to 9, so this test passes on every call and
			// the reaction block below always runs. The same holds wherever this test appears
			// below.
			if(Random.Range(0,10) >= 0)
			{
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else
					{
					    y = 2;
					    z = 5.3f;
						Houzihit3();
					}
				}
				else
				{
					y = -1.5f;
					z = 5.3f;
					if(Random.Range(0, 10) > 5)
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
		else if(other.gameObject.name == "qishou2" && tmpd3)
		{
			// qishou2 is matched by its plain name. It uses base 10 with the standard nv1 terms
			// and sets bingdongtime to 0.6.
			if(nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(bingtexiao, 0,0,-55,1);
				life -= 10;
				if(zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if(zhuangtai.pingjia == 4)
				{
					life -= 5;
				}
				else if(zhuangtai.pingjia == 5)
				{
					life -= 10;
				}
				else if(zhuangtai.pingjia == 6)
				{
					life -= 17;
				}
				else if(zhuangtai.pingjia == 7)
				{
					life -= 25;
				}
				life -= zhuangtai.gongjiadd_nv1*0.5f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				
				gameObject.GetComponent<JsgongAnimation>().bingdongtime = 0.6f;
				gameObject.GetComponent<JsgongAnimation>().huoshaotime = 1f;
				gameObject.GetComponent<JsgongAnimation>().huoshaopd = 0;
				MouseLookcc.layuan = true;
				// layuanfx is ten times nv1's bingwu time; for example, 0.25 seconds gives 2.5.
				MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["bingwu"].time*10;
				zhuangtai.nuqi_nv1 += 1;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"qishou2_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(bingtexiao, 0,0,-55,1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			// mintime3 is 0.5 while nv1 is playing bingwu and 0.15 otherwise.
			if(nv1.GetComponent<Animation>().IsPlaying("bingwu"))
			{
				mintime3 = 0.5f;
			}
			else
			{
				mintime3 = 0.15f;
			}
			y = 0;
			z = 0.3f;
			if(Random.Range(0,10) >= 0)
			{
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else
					{
					    y = 2;
					    // z is -0.05 for both the grounded Houzihit3 and the airborne picks.
					    z = -0.05f;
						Houzihit3();
					}
				}
				else
				{
					y = -1.5f;
					z = -0.05f;
					if(Random.Range(0, 10) > 5)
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
		else if(other.gameObject.name == "bing1(Clone)" && tmpd3)
		{
			// bing1 clone: base 20, nuqi_nv1 +2, addpingjia_nv1 weight 2, and timeScale 0.9 while
			// caozuo_nv1 is enabled.
			if(nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(bingtexiao, 0,0,-55,1);
				life -= 20;
				if(zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if(zhuangtai.pingjia == 4)
				{
					life -= 5;
				}
				else if(zhuangtai.pingjia == 5)
				{
					life -= 10;
				}
				else if(zhuangtai.pingjia == 6)
				{
					life -= 17;
				}
				else if(zhuangtai.pingjia == 7)
				{
					life -= 25;
				}
				life -= zhuangtai.gongjiadd_nv1*0.5f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.9f;
				gameObject.GetComponent<JsgongAnimation>().bingdongtime = 0.6f;
				gameObject.GetComponent<JsgongAnimation>().huoshaotime = 1f;
				gameObject.GetComponent<JsgongAnimation>().huoshaopd = 0;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2;
				zhuangtai.nuqi_nv1 += 2;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(2,"bing1_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(bingtexiao, 0,0,-55,1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.5f;
			
			y = 0;
			z = 0.3f;
			if(Random.Range(0,10) >= 0)
			{
				if(GetComponent<CharacterController>().isGrounded)
				{
				    // Grounded objects get Houzihitfukong with y 1.2; airborne ones get y -3.5 and
				    // z 5.3 with a roll between Houzihit6 and Houzihit7.
				    y = 1.2f;
				    
					Houzihitfukong();
				}
				else
				{
					y = -3.5f;
					z = 5.3f;
					if(Random.Range(0, 10) > 5)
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
		else if(other.gameObject.name == "bing2(Clone)" && tmpd3)
		{
			// bing2 clone: base 30 and bingdongtime 0.5; nuqi_nv1 and addpingjia_nv1 each get 0.5.
			if(nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(bingtexiao, 0,0,-55,1);
				life -= 30;
				if(zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if(zhuangtai.pingjia == 4)
				{
					life -= 5;
				}
				else if(zhuangtai.pingjia == 5)
				{
					life -= 10;
				}
				else if(zhuangtai.pingjia == 6)
				{
					life -= 17;
				}
				else if(zhuangtai.pingjia == 7)
				{
					life -= 25;
				}
				life -= zhuangtai.gongjiadd_nv1*0.5f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.9f;
				gameObject.GetComponent<JsgongAnimation>().bingdongtime = 0.5f;
				gameObject.GetComponent<JsgongAnimation>().huoshaotime = 1f;
				gameObject.GetComponent<JsgongAnimation>().huoshaopd = 0;
				zhuangtai.nuqi_nv1 += 0.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f,"bing2_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(bingtexiao, 0,0,-55,1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			// mintime3 0.6 is the second longest value for nv1.
			mintime3 = 0.6f;
			
			y = 0;
			z = 0.3f;
			if(Random.Range(0,10) >= 0)
			{
				if(GetComponent<CharacterController>().isGrounded)
				{
				    z = 1;
				    
					if(Random.Range(0, 10) > 5)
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
					if(Random.Range(0, 10) > 5)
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
		else if(other.gameObject.name == "bing2jiansu" && tmpd3)
		{
			// bing2jiansu takes no life and has no caozuo_nv1 check. It raises lianji, calls
			// dajitexiao, sets bingdongtime to 0.1 and closes tmpd3 with mintime3 0.7, the longest
			// value for nv1. It calls no Houzihit method.
			lianjicc.lianji ++;
			lianjicc.lianjidjs = 1;
			dajitexiao(bingtexiao, 0,0,-55,1);
			
			gameObject.GetComponent<JsgongAnimation>().bingdongtime = 0.1f;
			gameObject.GetComponent<JsgongAnimation>().huoshaotime = 1f;
			gameObject.GetComponent<JsgongAnimation>().huoshaopd = 0;
			
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.7f;
			
			y = 0;
			z = 0;
		}
		else if(other.gameObject.name == "bing3(Clone)" && tmpd3)
		{
			// bing3 clone: base 100, nuqi_nv1 +5, addpingjia_nv1 weight 4 and a 3.5 shake.
			if(nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(bingtexiao, 0,0,-55,1);
				life -= 100;
				if(zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if(zhuangtai.pingjia == 4)
				{
					life -= 5;
				}
				else if(zhuangtai.pingjia == 5)
				{
					life -= 10;
				}
				else if(zhuangtai.pingjia == 6)
				{
					life -= 17;
				}
				else if(zhuangtai.pingjia == 7)
				{
					life -= 25;
				}
				life -= zhuangtai.gongjiadd_nv1*0.5f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.8f;
				gameObject.GetComponent<JsgongAnimation>().bingdongtime = 0.4f;
				gameObject.GetComponent<JsgongAnimation>().huoshaotime = 1f;
				gameObject.GetComponent<JsgongAnimation>().huoshaopd = 0;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,3.5f,8);
				zhuangtai.nuqi_nv1 += 5;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(4,"bing3_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(bingtexiao, 0,0,-55,1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.3f;
			
			y = 0;
			z = 0.3f;
			if(Random.Range(0,10) >= 0)
			{
				if(GetComponent<CharacterController>().isGrounded)
				{
				    // Both the grounded and the airborne arm call Houzihit10 with z 8.
				    z = 8;
				    
					Houzihit10();
				}
				else
				{
					z = 8;
					Houzihit10();
				}
			}
			
		}
		else if(other.gameObject.name == "huo1(Clone)" && tmpd3)
		{
			// huo1 clone: base 20 and huoshaotime 0.6.
			if(nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(huotexiao, 0,0,-55,1);
				life -= 20;
				if(zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if(zhuangtai.pingjia == 4)
				{
					life -= 5;
				}
				else if(zhuangtai.pingjia == 5)
				{
					life -= 10;
				}
				else if(zhuangtai.pingjia == 6)
				{
					life -= 17;
				}
				else if(zhuangtai.pingjia == 7)
				{
					life -= 25;
				}
				life -= zhuangtai.gongjiadd_nv1*0.5f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.9f;
				gameObject.GetComponent<JsgongAnimation>().huoshaotime = 0.6f;
				gameObject.GetComponent<JsgongAnimation>().bingdongtime = 1f;
				gameObject.GetComponent<JsgongAnimation>().bingdongpd = 0;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = -2;
				zhuangtai.nuqi_nv1 += 1;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(2,"huo1_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(huotexiao, 0,0,-55,1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.5f;
			
			y = 0;
			z = 0.3f;
			if(Random.Range(0,10) >= 0)
			{
				// Every object, grounded or not, gets y 3.5 and z 1.3 with a 40/60 roll between
				// Houzihit6 and Houzihit7.
				y = 3.5f;
				z = 1.3f;
				if(Random.Range(0, 10) > 5)
				{
					Houzihit6();
				}
				else
				{
					Houzihit7();
				}
			}
		}
		else if(other.gameObject.name == "huo2(Clone)" && tmpd3)
		{
			// huo2 clone: base 60 and huoshaotime 0.3. There is no timeScale change in this
			// branch.
			if(nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(huotexiao, 0,0,-55,1);
				life -= 60;
				if(zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if(zhuangtai.pingjia == 4)
				{
					life -= 5;
				}
				else if(zhuangtai.pingjia == 5)
				{
					life -= 10;
				}
				else if(zhuangtai.pingjia == 6)
				{
					life -= 17;
				}
				else if(zhuangtai.pingjia == 7)
				{
					life -= 25;
				}
				life -= zhuangtai.gongjiadd_nv1*0.5f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				gameObject.GetComponent<JsgongAnimation>().huoshaotime = 0.3f;
				gameObject.GetComponent<JsgongAnimation>().bingdongtime = 1f;
				gameObject.GetComponent<JsgongAnimation>().bingdongpd = 0;
				zhuangtai.nuqi_nv1 += 1;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"huo2_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(huotexiao, 0,0,-55,1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.5f;
			
			y = 0;
			z = 0.3f;
			if(Random.Range(0,10) >= 0)
			{
				if(GetComponent<CharacterController>().isGrounded)
				{
				    // On the ground, a roll above 5 (6 to 9, 40%) calls Houzihit3 and the rest
				    // call Houzihit10, both with z 5.
				    z = 5;
				    if(Random.Range(0, 10) > 5)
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
					if(Random.Range(0, 10) > 5)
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
		else if(other.gameObject.name == "huo3" && tmpd3)
		{
			// huo3 is matched by its plain name: base 20, huoshaotime 0.1, timeScale 0.7 and a
			// shake.
			if(nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(huotexiao, 0,0,-55,1);
				life -= 20;
				if(zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if(zhuangtai.pingjia == 4)
				{
					life -= 5;
				}
				else if(zhuangtai.pingjia == 5)
				{
					life -= 10;
				}
				else if(zhuangtai.pingjia == 6)
				{
					life -= 17;
				}
				else if(zhuangtai.pingjia == 7)
				{
					life -= 25;
				}
				life -= zhuangtai.gongjiadd_nv1*0.5f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				gameObject.GetComponent<JsgongAnimation>().huoshaotime = 0.1f;
				gameObject.GetComponent<JsgongAnimation>().bingdongtime = 1f;
				gameObject.GetComponent<JsgongAnimation>().bingdongpd = 0;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,5);
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2;
				Time.timeScale = 0.7f;
				zhuangtai.nuqi_nv1 += 0.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f,"huo3_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(huotexiao, 0,0,-55,1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.3f;
			
			y = 0;
			z = 0.3f;
			if(Random.Range(0,10) >= 0)
			{
				if(GetComponent<CharacterController>().isGrounded)
				{
				    z = 5;
				    if(Random.Range(0, 10) > 5)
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
					if(Random.Range(0, 10) > 5)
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
		else if(other.gameObject.name == "dazhao1(Clone)" && tmpd3)
		{
			// Every dazhao1 clone contact sets nuqi_nv1 to 0, before the caozuo_nv1 check.
			zhuangtai.nuqi_nv1 = 0;
			if(nv1.GetComponent<caozuo_nv1>().enabled)
			{
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(bingtexiao, 0,0,-55,1);
				life -= 30;
				if(zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if(zhuangtai.pingjia == 4)
				{
					life -= 5;
				}
				else if(zhuangtai.pingjia == 5)
				{
					life -= 10;
				}
				else if(zhuangtai.pingjia == 6)
				{
					life -= 17;
				}
				else if(zhuangtai.pingjia == 7)
				{
					life -= 25;
				}
				life -= zhuangtai.gongjiadd_nv1*0.5f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.9f;
				gameObject.GetComponent<JsgongAnimation>().bingdongtime = 0.9f;
				gameObject.GetComponent<JsgongAnimation>().huoshaotime = 1f;
				gameObject.GetComponent<JsgongAnimation>().huoshaopd = 0;
				// The third Shake argument is the binghuodazhao time plus 1; for example, 1.4
				// seconds gives 2.4.
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,nv1.GetComponent<Animation>()["binghuodazhao"].time + 1);
				MouseLookcc.layuan = true;
				// layuanfx is the binghuodazhao time minus 1.5, so 1.4 seconds gives -0.1 and 3
				// seconds gives 1.5.
				MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["binghuodazhao"].time - 1.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f,"dazhao_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(bingtexiao, 0,0,-55,1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.5f;
			
			y = 0;
			z = 0.05f;
			if(Random.Range(0,10) >= 0)
			{
				if(GetComponent<CharacterController>().isGrounded)
				{
				    // z 0.05 is replaced by -1.05 in both arms below, because the Random test
				    // above always passes.
				    z = -1.05f;
				    if(Random.Range(0, 10) > 5)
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
					z = -1.05f;
					if(Random.Range(0, 10) > 5)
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
		// nv2's jian clones use tmpd4. This branch has no caozuo_nv2 check: every contact destroys
		// the clone, raises lianji and takes life.
		if(other.gameObject.name == "jian(Clone)" && tmpd4)
		{
			zhuangtai.nuqi_nv2 += 1;
			Destroy(other.gameObject);
			lianjicc.lianji ++;
			lianjicc.lianjidjs = 1;
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,2);
			dajitexiao(gongtexiao, 0,0,-55,1);
			if(Random.Range(0,10) > 6)
			{
				dajitexiao(xueji1, 86,  135, 55, 1);
				dajitexiao(xueji2, 178,  135, 55, 1);
			}
			// Base 8 with the smaller table (1, 2, 4, 7, 10), gongjiadd_nv2 times 0.2 and
			// buff_gongjiadd times 0.4. Example: pingjia 3, gongjiadd_nv2 25 and no buff give 8 +
			// 1 + 5 = 14.
			life -= 8;
			if(zhuangtai.pingjia == 3)
			{
				life -= 1;
			}
			else if(zhuangtai.pingjia == 4)
			{
				life -= 2;
			}
			else if(zhuangtai.pingjia == 5)
			{
				life -= 4;
			}
			else if(zhuangtai.pingjia == 6)
			{
				life -= 7;
			}
			else if(zhuangtai.pingjia == 7)
			{
				life -= 10;
			}
			life -= zhuangtai.gongjiadd_nv2*0.2f;
			if(zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
			{
				life -= zhuangtai.buff_gongjiadd*0.4f;
			}
			// jian is used as a ring of 12 slots. jiannum runs from 0 to 11 and wraps, so jian
			// must hold at least 12 entries or the index throws. Example: after slot 11 is shown,
			// jiannum goes back to 0 and the next contact reuses slot 0.
			jian[jiannum].active = true;
			jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
			if(jiannum == 11)
			{
				jiannum = 0;
			}
			else
			{
				jiannum ++;
			}
			wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"jian_nv2");
			shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			tmpd4 = false;
			tm4 = 0;
			
			// mintime4 0.05 is the shortest gate value in this method.
			mintime4 = 0.05f;
			
			y = 0;
			z = 0.3f;
			// Same hard gate as the other characters: with hard at 3 or more and caozuo_nv2
			// disabled, no reaction is called.
			if(zhuangtai.hard < 3)
			{
				
				if(GetComponent<CharacterController>().isGrounded)
				{
					z = 1;
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else if(Random.Range(0, 10) > 5)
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
				    y = 1;
					z = 2.3f;
					if(Random.Range(0, 10) > 5)
					{
						Houzihit6();
					}
					else
					{
						Houzihit7();
					}
				}
			}
			else if(nv2.GetComponent<caozuo_nv2>().enabled)
			{
				if(GetComponent<CharacterController>().isGrounded)
				{
					z = 1;
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else if(Random.Range(0, 10) > 5)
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
				    y = 1;
					z = 2.3f;
					if(Random.Range(0, 10) > 5)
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
		else if(other.gameObject.name == "shengsuocc" && tmpd4 && 
		        gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
		{
			// shengsuocc is handled only when this object is nv2's target_guai, and then only
			// within 22 units of nv2. At 22 units or more the contact is ignored and tmpd4 stays
			// true.
			if(Vector3.Distance(nv2.transform.position,gameObject.transform.position) < 22)
			{
				// The static PersonAttack_nv2.shengzistop is raised before the shengsuocc object
				// is destroyed.
				PersonAttack_nv2.shengzistop = true;
				Destroy(other.gameObject);
				if(nv2.GetComponent<caozuo_nv2>().enabled)
				{
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,4);
					dajitexiao(gongtexiao, 0,0,-55,1);
					if(Random.Range(0,10) > 6)
					{
						dajitexiao(xueji1, 86,  135, 55, 1);
						dajitexiao(xueji2, 178,  135, 55, 1);
					}
					// Base 4 plus the pingjia bonus only; this branch has no gongjiadd_nv2 or buff
					// term. nuqi_nv2 gains 3.
					life -= 4;
					if(zhuangtai.pingjia == 3)
					{
						life -= 2.5f;
					}
					else if(zhuangtai.pingjia == 4)
					{
						life -= 5;
					}
					else if(zhuangtai.pingjia == 5)
					{
						life -= 10;
					}
					else if(zhuangtai.pingjia == 6)
					{
						life -= 17;
					}
					else if(zhuangtai.pingjia == 7)
					{
						life -= 25;
					}
					zhuangtai.nuqi_nv2 += 3;
					wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"jian_nv2");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				else
				{
					dajitexiao(gongtexiao, 0,0,-55,1);
					life -= 0.5f;
				}
				tmpd4 = false;
				tm4 = 0;
				PersonAttack_nv2.dazhong = true;
				mintime4 = 0.05f;
				
				y = 0;
				z = 0.3f;
				if(Random.Range(0,10) >= 0)
				{
					if(GetComponent<CharacterController>().isGrounded)
					{
						if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
						{
							Houzihit1();
						}
						else
						{
							y = 2;
							if(Random.Range(0, 10) > 5)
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
						y = -1f;
						z = 2.3f;
						if(Random.Range(0, 10) > 5)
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
		else if(other.gameObject.name == "jian_huali1(Clone)" && tmpd4 || other.gameObject.name == "jian_konghuali1(Clone)" && tmpd4)
		{
			// jian_huali1 and jian_konghuali1 clones share this branch. Its table is 2, 4, 8, 14
			// or 20, on top of a base of 8.
			if(nv2.GetComponent<caozuo_nv2>().enabled)
			{
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,1,2);
				if(Random.Range(0,10) > 6)
				{
					dajitexiao(gongtexiao, 0,0,-55,1);
					dajitexiao(xueji1, 86,  135, 55, 1);
					dajitexiao(xueji2, 178,  135, 55, 1);
				}
				life -= 8;
				if(zhuangtai.pingjia == 3)
				{
					life -= 2.0f;
				}
				else if(zhuangtai.pingjia == 4)
				{
					life -= 4;
				}
				else if(zhuangtai.pingjia == 5)
				{
					life -= 8;
				}
				else if(zhuangtai.pingjia == 6)
				{
					life -= 14;
				}
				else if(zhuangtai.pingjia == 7)
				{
					life -= 20;
				}
				// 0.5 times 0.8 is 0.4, so a gongjiadd_nv2 of 10 removes 4 life here.
				life -= zhuangtai.gongjiadd_nv2*0.5f*0.8f;
				if(zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				jian[jiannum].active = true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
				if(jiannum == 11)
				{
					jiannum = 0;
				}
				else
				{
					jiannum ++;
				}
				zhuangtai.nuqi_nv2 += 0.2f;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f,"huali_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				// When caozuo_nv2 is disabled, dajitexiao runs only on a roll of 7 to 9 (30%), and
				// the loss is a flat 0.5.
				if(Random.Range(0,10) > 6)
				{
					dajitexiao(gongtexiao, 0,0,-55,1);
				}
				life -= 0.5f;
			}
			tmpd4 = false;
			tm4 = 0;
			PersonAttack_nv2.dazhong = true;
			mintime4 = 0.1f;
			
			y = 0;
			z = 1f;
			if(Random.Range(0,10) >= 0)
			{
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else if(Random.Range(0, 10) > 5)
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
					z = 4;
					y = -2;
					if(Random.Range(0, 10) > 5)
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
		else if(other.gameObject.name == "jian_zhongji(Clone)" && tmpd4 || other.gameObject.name == "jian_zhongji1(Clone)" && tmpd4)
		{
			// jian_zhongji and jian_zhongji1 clones: base 35 with the standard terms, nuqi_nv2 +5
			// and addpingjia_nv2 weight 3.
			if(nv2.GetComponent<caozuo_nv2>().enabled)
			{
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2;
				dajitexiao(gongtexiao, 0,0,-55,1);
				if(Random.Range(0,10) > 5)
				{
					dajitexiao(xueji1, 86,  135, 55, 1);
					dajitexiao(xueji2, 178,  135, 55, 1);
					// chuxue runs only when this object is grounded, and only after the 40% roll.
					if(GetComponent<CharacterController>().isGrounded)
					{
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
				}
				life -= 35;
				if(zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if(zhuangtai.pingjia == 4)
				{
					life -= 5;
				}
				else if(zhuangtai.pingjia == 5)
				{
					life -= 10;
				}
				else if(zhuangtai.pingjia == 6)
				{
					life -= 17;
				}
				else if(zhuangtai.pingjia == 7)
				{
					life -= 25;
				}
				life -= zhuangtai.gongjiadd_nv2*0.5f;
				if(zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				// BloodAmount uses the same rule as nan1's weapon: +0.5 on a 40% roll when it is
				// below 0.2.
				if(BleedBehavior.BloodAmount < 0.2f && Random.Range(0,10) > 5)
				{
					BleedBehavior.BloodAmount += 0.5f;
				}
				BleedBehavior.minBloodAmount = 0.0f;
				zhuangtai.nuqi_nv2 += 5;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(3,"zhongji_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(gongtexiao, 0,0,-55,1);
				life -= 0.5f;
			}
			tmpd4 = false;
			tm4 = 0;
			PersonAttack_nv2.dazhong = true;
			mintime4 = 0.3f;
			
			y = 0;
			z = 6;
			// The two names split here. jian_zhongji keeps z 6 for the grounded picks, or z 9 and
			// y -2 in the air. jian_zhongji1 calls Houzihitfukong with z 0.2 and y 1.
			if(other.gameObject.name == "jian_zhongji(Clone)")
			{
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else if(Random.Range(0, 10) > 5)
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
					z = 9;
					y = -2;
					if(Random.Range(0, 10) > 5)
					{
						Houzihit6();
					}
					else
					{
						Houzihit7();
					}
				}
			}
			else if(other.gameObject.name == "jian_zhongji1(Clone)")
			{
				z = 0.2f;
				y = 1f;
				Houzihitfukong();
			}
		}
		else if(other.gameObject.name == "jian_huali2(Clone)")
		{
			// jian_huali2 is matched with no gate flag. Each contact destroys the clone, closes
			// tmpd4 and turns on jian_dingshen and its children through SetActiveRecursively.
			Destroy(other.gameObject);
			tmpd4 = false;
			tm4 = 0;
			PersonAttack_nv2.dazhong = true;
			mintime4 = 0.1f;
			jian_dingshen.SetActiveRecursively(true);
		}
		else if(other.gameObject.name == "jian_dingshen" && tmpd_nv2dingshen && life > 0)
		{
			// jian_dingshen uses its own gate, tmpd_nv2dingshen, and runs only while life is above
			// 0.
			if(nv2.GetComponent<caozuo_nv2>().enabled)
			{
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,1,1);
				dajitexiao(gongtexiao, 0,0,Random.Range(0,360),1);
				if(Random.Range(0,10) > 6)
				{
					dajitexiao(xueji1, 86,  135, 55, 1);
					dajitexiao(xueji2, 178,  135, 55, 1);
				}
				// Base 4 with no table or bonus terms, and 0.1 when caozuo_nv2 is disabled. The
				// dajitexiao argument is a random integer from 0 to 359.
				life -= 4;
				zhuangtai.nuqi_nv2 += 0.1f;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"suoming_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(gongtexiao, 0,0,Random.Range(0,360),1);
				life -= 0.1f;
			}
			// The dingshen gate uses its own tm_nv2dingshen and mintime_nv2dingshen, so it is
			// independent of tmpd4.
			tmpd_nv2dingshen = false;
			tm_nv2dingshen = 0;
			PersonAttack_nv2.dazhong = true;
			mintime_nv2dingshen = 0.15f;
			
			y = 0;
			z = 0;
			if(GetComponent<CharacterController>().isGrounded)
			{
				if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
				{
					Houzihit1();
				}
				else if(Random.Range(0, 10) > 5)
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
				if(Random.Range(0, 10) > 5)
				{
					Houzihit6();
				}
				else
				{
					Houzihit7();
				}
			}
		}
		else if(other.gameObject.name == "dazhao1_qy(Clone)" && tmpd4)
		{
			// dazhao1_qy clone: base 10 with the standard nv2 terms. It advances the jian ring
			// like the jian branches.
			if(nv2.GetComponent<caozuo_nv2>().enabled)
			{
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.6f,5);
				if(Random.Range(0,10) > 6)
				{
					dajitexiao(gongtexiao, 0,0,-55,1);
					dajitexiao(xueji1, 86,  135, 55, 1);
					dajitexiao(xueji2, 178,  135, 55, 1);
				}
				life -= 10;
				if(zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if(zhuangtai.pingjia == 4)
				{
					life -= 5;
				}
				else if(zhuangtai.pingjia == 5)
				{
					life -= 10;
				}
				else if(zhuangtai.pingjia == 6)
				{
					life -= 17;
				}
				else if(zhuangtai.pingjia == 7)
				{
					life -= 25;
				}
				life -= zhuangtai.gongjiadd_nv2*0.5f;
				if(zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				jian[jiannum].active = true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
				if(jiannum == 11)
				{
					jiannum = 0;
				}
				else
				{
					jiannum ++;
				}
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"dazhao_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				if(Random.Range(0,10) > 6)
				{
					dajitexiao(gongtexiao, 0,0,-55,1);
				}
				life -= 0.5f;
			}
			tmpd4 = false;
			tm4 = 0;
			PersonAttack_nv2.dazhong = true;
			mintime4 = 0.2f;
			
			y = 0;
			z = 1f;
			if(Random.Range(0,10) >= 0)
			{
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else if(Random.Range(0, 10) > 5)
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
					z = 4;
					y = -2;
					if(Random.Range(0, 10) > 5)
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
		else if(other.gameObject.name == "dazhao2(Clone)" && tmpd4)
		{
			// dazhao2 clone: base 160, the largest base in this method, with the standard nv2
			// terms.
			if(nv2.GetComponent<caozuo_nv2>().enabled)
			{
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,7);
				// A roll above 3 passes for 4 to 9, so these calls run on 60% of enabled contacts.
				if(Random.Range(0,10) > 3)
				{
					dajitexiao(gongtexiao, 0,0,-55,1);
					dajitexiao(xueji1, 86,  135, 55, 1);
					dajitexiao(xueji2, 178,  135, 55, 1);
				}
				life -= 160;
				if(zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if(zhuangtai.pingjia == 4)
				{
					life -= 5;
				}
				else if(zhuangtai.pingjia == 5)
				{
					life -= 10;
				}
				else if(zhuangtai.pingjia == 6)
				{
					life -= 17;
				}
				else if(zhuangtai.pingjia == 7)
				{
					life -= 25;
				}
				life -= zhuangtai.gongjiadd_nv2*0.5f;
				if(zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				jian[jiannum].active = true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
				if(jiannum == 11)
				{
					jiannum = 0;
				}
				else
				{
					jiannum ++;
				}
				wupin.GetComponent<lianjicc>().addpingjia_nv2(2,"dazhao_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				if(Random.Range(0,10) > 6)
				{
					dajitexiao(gongtexiao, 0,0,-55,1);
				}
				life -= 0.5f;
			}
			tmpd4 = false;
			tm4 = 0;
			PersonAttack_nv2.dazhong = true;
			
			mintime4 = 0.5f;
			
			y = 0;
			z = 5f;
			// Houzihit10 is always called with z 5, and mintime4 is 0.5.
			if(Random.Range(0,10) >= 0)
			{
				Houzihit10();
			}
		}
		else if(other.gameObject.name == "qishou1cc(Clone)" && tmpd3)
		{
			// qishou1cc clones use tmpd3 and have no caozuo_nv1 check. Every contact takes base 20
			// with the nv1 bonus terms and sets timeScale 0.8, and no addpingjia method is called.
			lianjicc.lianji ++;
			lianjicc.lianjidjs = 1;
			dajitexiao(huotexiao, 0,0,-55,1);
			if(Random.Range(0,10) > 5)
			{
				dajitexiao(xueji1, 86,  135, 55, 1);
				dajitexiao(xueji2, 178,  135, 55, 1);
				xueji3.GetComponent<xueji1>().chuxue(gameObject);
			}
			life -= 20;
			if(zhuangtai.pingjia == 3)
			{
				life -= 2.5f;
			}
			else if(zhuangtai.pingjia == 4)
			{
				life -= 5;
			}
			else if(zhuangtai.pingjia == 5)
			{
				life -= 10;
			}
			else if(zhuangtai.pingjia == 6)
			{
				life -= 17;
			}
			else if(zhuangtai.pingjia == 7)
			{
				life -= 25;
			}
			life -= zhuangtai.gongjiadd_nv1*0.5f;
			if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
			{
				life -= zhuangtai.buff_gongjiadd;
			}
			Time.timeScale = 0.8f;
			zhuangtai.nuqi_nv1 += 1;
			shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			tmpd3 = false;
			tm3 = 0;
			
			mintime3 = 0.3f;
			
			y = 0;
			z = 0.3f;
			if(Random.Range(0,10) >= 0)
			{
				if(GetComponent<CharacterController>().isGrounded)
				{
					if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else
					{
					    y = 2;
					    z = 1.3f;
						Houzihit3();
					}
				}
				else
				{
					y = -0.5f;
					z = 2.3f;
					if(Random.Range(0, 10) > 5)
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
		else if(other.gameObject.name == "Bip01 L Toe0Nub" && tmpd4 || other.gameObject.name == "Bip01 R Toe0Nub" && tmpd4)
		{
			// These two named colliders use tmpd4. The pingjia and bonus terms apply only while
			// caozuo_nv2 is enabled; the 15 or 25 below applies always. Example: enabled, pingjia
			// 4, gongjiadd_nv2 0 and no buff, at 1.0 seconds: 5 + 15 = 20.
			if(nv2.GetComponent<caozuo_nv2>().enabled)
			{
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2;
				dajitexiao(texiao2, 0,0,-55,1);
				if(Random.Range(0,10) > 5)
				{
					dajitexiao(xueji1, 86,  135, 55, 1);
					dajitexiao(xueji2, 178,  135, 55, 1);
					if(GetComponent<CharacterController>().isGrounded)
					{
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
				}
				if(zhuangtai.pingjia == 3)
				{
					life -= 2.5f;
				}
				else if(zhuangtai.pingjia == 4)
				{
					life -= 5;
				}
				else if(zhuangtai.pingjia == 5)
				{
					life -= 10;
				}
				else if(zhuangtai.pingjia == 6)
				{
					life -= 17;
				}
				else if(zhuangtai.pingjia == 7)
				{
					life -= 25;
				}
				life -= zhuangtai.gongjiadd_nv2*0.5f;
				if(zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				wupin.GetComponent<lianjicc>().addpingjia_nv2(3,"zhongji_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			tmpd4 = false;
			tm4 = 0;
			PersonAttack_nv2.dazhong = true;
			// Before 2.2 seconds of nv2's kongzhong_zhongjieji clip: mintime4 0.25, z 0.2, y 0.1
			// and 15 life. From 2.2 on: mintime4 0.1, z 1, y 0.22 and 25 life. Both call
			// Houzihitfukong.
			if(nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f)
			{
	
				mintime4 = 0.25f;
				z = 0.2f;
				y = 0.1f;
				Houzihitfukong();
				life -= 15;
			}
			else
			{
				mintime4 = 0.1f;
				z = 1f;
				y = 0.22f;
				Houzihitfukong();
				life -= 25;
			}
		}
		
		else if(other.gameObject.name == "Bip001 R Hand" && tmpd3 || other.gameObject.name == "shaerdan_zuoshou" && tmpd3 ||
		        other.gameObject.name == "shaerdan_youshou" && tmpd3 || other.gameObject.name == "jiguangpz_sha" && tmpd3 ||
				other.gameObject.name == "huoqiu" && tmpd3)
		{
			// These named parts and huoqiu use nv1's tmpd3 gate and PersonAttack_nv1.dazhong. Each
			// contact takes a flat 3 with no controller check and turns this object toward the
			// touching object.
			shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			dajitexiao(texiao2, 0,0,-55,1);
			// LookAt can tilt the object. Rebuilding eulerAngles with x and z set to 0 keeps only
			// the rotation about the vertical axis, so the object faces the source across the
			// horizontal plane.
			gameObject.transform.LookAt(other.gameObject.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			life -= 3;
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			
			mintime3 = 0.5f;
			
			y = 0;
			z = 0.3f;
			if(Random.Range(0,10) >= 0)
			{
				if(GetComponent<CharacterController>().isGrounded)
				{
				    // On the ground, every name except huoqiu gets Houzihit10 and huoqiu gets
				    // Houzihit3. In the air all of them get y -3.5 and z 7 with a roll between
				    // Houzihit6 and Houzihit7.
				    if(other.gameObject.name != "huoqiu")
					{
						Houzihit10();
						z = 5;
					}
					else
					{
						Houzihit3();
						z = 1;
					}
				}
				else
				{
					y = -3.5f;
					z = 7f;
					if(Random.Range(0, 10) > 5)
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
		
		// Runs after every branch that did not return early. Any contact that leaves life at 0 or
		// below, including the three fall-off names, ends this object in the same call.
		if(life <= 0)
		{
			// wupin's wupin component receives this transform and 0.05.
			wupin.GetComponent<wupin>().open(gameObject.transform,0.05f);
			// zhuangtai.red sets the last dajitexiao argument: 0.5 when red is true, 1.5
			// otherwise. isGrounded chooses between siwang and siwangkong.
			if(zhuangtai.red)
			{
				if(GetComponent<CharacterController>().isGrounded)
				{
					dajitexiao(siwang, 0,  195, -5, 0.5f);
				}
				else
				{
					dajitexiao(siwangkong, 0,  195, -5, 0.5f);
				}
			}
			else
			{
				if(GetComponent<CharacterController>().isGrounded)
				{
					dajitexiao(siwang, 0,  195, -5, 1.5f);
				}
				else
				{
					dajitexiao(siwangkong, 0,  195, -5, 1.5f);
				}
			}
			
			// The jinghua_open target must be assigned before open() is called.
			// JsgongCaozuo.target must be set, or reading its gameObject throws.
			jingyuan.GetComponent<jinghua_open>().target = gameObject.GetComponent<JsgongCaozuo>().target.gameObject;
			jingyuan.GetComponent<jinghua_open>().open();
			// chouhen is a static on guai, set to 0 on every pass through this block.
			guai.chouhen = 0;
			// The position change takes effect at once, while Destroy below only removes the
			// object at the end of the frame, so the object sits far from the scene for the rest
			// of that frame.
			gameObject.transform.position = new Vector3(10000,-10000,100000);
			// On a roll of 0 to 2 (30%), timeScale drops to 0.3, but only when the JsgongCaozuo
			// target is nv2, nan1, nan2 or nv1 and that object's caozuo component is enabled. Any
			// other target never changes timeScale here.
			if(Random.Range(0,10) < 3)
			{
				if(gameObject.GetComponent<JsgongCaozuo>().target == nv2)
				{
					if(nv2.GetComponent<caozuo_nv2>().enabled)
					{
						Time.timeScale = 0.3f;
					}
				}
				else if(gameObject.GetComponent<JsgongCaozuo>().target == nan1)
				{
					if(nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Time.timeScale = 0.3f;
					}
				}
				else if(gameObject.GetComponent<JsgongCaozuo>().target == nan2)
				{
					if(nan2.GetComponent<caozuo_nan2>().enabled)
					{
						Time.timeScale = 0.3f;
					}
				}
				else if(gameObject.GetComponent<JsgongCaozuo>().target == nv1)
				{
					if(nv1.GetComponent<caozuo_nv1>().enabled)
					{
						Time.timeScale = 0.3f;
					}
				}
			}
			
			// shuaguai is tested with Unity's object truth test, so a missing or destroyed object
			// skips SetActive.
			if(shuaguai)
			{
				shuaguai.SetActive(true);
			}
			// Destroy comes last, after every use of this object's components and transform in
			// this block.
			Destroy(gameObject);
		}
	}
	
}
