/*
 * Resolves each trigger contact on this ShouweiHit object. It matches the other collider's name,
 * and for melee weapons the attacker's attack state and clip time, to decide how much life to
 * remove, which Houzihit method to call, what y, z and the mintime fields become, and which combo,
 * score, camera and time-scale calls to make. The gate flags tmpd, tmpd2, tmpd3, tmpd4 and
 * tmpd_nv2dingshen each open one group of sources; a hit closes its flag and sets the matching tm
 * field to 0. Up to three early returns come first. Then the nan1, nan2, nv1 and nv2 groups run in
 * turn, followed by the death check and the kongzhongdiaoxue life restore, in that order.
 */
using UnityEngine;

public partial class ShouweiHit : MonoBehaviour
{
	/// <summary>
	/// Unity calls this once for each collider that enters the trigger. Each call handles only that
	/// one collider, so several sources touching in the same frame are processed separately, each
	/// subject to its own gate flag.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		// First early return, checked before anything else. It needs zhuangtai.hard to be exactly
		// 3, ShouweiAnimation in attack, ShouweiAttack at attack02, and the gongji01 clip strictly
		// between 0.8 and 1.1 seconds. Inside that window no contact changes life, not even the
		// diaoluo objects below. At hard 2 or 4 the window does not apply.
		if( zhuangtai.hard == 3
			&& gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.attack
			&& gameObject.GetComponent<ShouweiAttack>().state == ShouweiAttack.Hero_Attack.attack02
			&& gameObject.GetComponent<Animation>()["gongji01"].time>0.8f
			&& gameObject.GetComponent<Animation>()["gongji01"].time<1.1f)
		{return;}
		
		// Second early return. While chuchangpd on ShouweiCaozuo is false, Appear is playing at
		// under 2 seconds and guagou is off, every contact is dropped. Once Appear reaches 2
		// seconds or chuchangpd becomes true, contacts are processed again.
		if(!gameObject.GetComponent<ShouweiCaozuo>().chuchangpd
			&& gameObject.GetComponent<Animation>().IsPlaying("Appear")
			&& !gameObject.GetComponent<ShouweiAnimation>().guagou
			&& gameObject.GetComponent<Animation>()["Appear"].time<2)
		{return;}
		
		// With guagou set, only an nv2 shengsuocc contact can have any effect. The block ends in a
		// return whatever touched the object, so the kongzhongdiaoxue capture, the diaoluo checks,
		// every source group and the death check below are all skipped.
		if(gameObject.GetComponent<ShouweiAnimation>().guagou)
		{
			// All three conditions must hold: the name is shengsuocc, tmpd4 is open, and nv2's
			// PersonAnimation_nv2.target_guai is this transform. A shengsuocc contact while nv2
			// targets some other object is ignored here.
			if( other.gameObject.name == "shengsuocc"
				&& tmpd4==true
				&& gameObject.transform==nv2.GetComponent<PersonAnimation_nv2>().target_guai)
			{
				// Only within 22 units of nv2; at 22 or more nothing happens and tmpd4 stays open.
				// Unlike the shengsuocc branch in the nv2 chain below, this path removes no life
				// and adds no nuqi_nv2.
				if(Vector3.Distance(nv2.transform.position,gameObject.transform.position) < 22)
				{
					// Sets the static PersonAttack_nv2.shengzistop and destroys the shengsuocc
					// object, so that same object cannot enter the trigger a second time.
					PersonAttack_nv2.shengzistop=true;
					Destroy(other.gameObject);
					// The combo count and camera shake need caozuo_nv2 on nv2 to be enabled. The
					// dajitexiao call with gongtexiao and -55 is made in both branches.
					if(nv2.GetComponent<caozuo_nv2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.5f, 4);
						dajitexiao(gongtexiao,0,0,-55,1);
					}
					else
					{
						dajitexiao(gongtexiao,0,0,-55,1);
					}
					// Closes tmpd4, the gate shared by every nv2 source below, and zeroes tm4. A
					// following nv2 contact is ignored until tmpd4 is true again. mintime4 becomes
					// 0.05, the same value the jian(Clone) branch uses.
					tmpd4=false;
					tm4=0;
					PersonAttack_nv2.dazhong=true;
					mintime4=0.05f;
					y=0;
					z=0.3f;
				}
			}
			return;
		}
		else
		{
			// Captures life before any damage from this contact, so the block at the very end of
			// the method can put it back. The capture only happens on this non-guagou path.
			if(kongzhongdiaoxue==true)
			{
				lifekongpd =life;
			}
			// Contacts named diaoluo_hei, diaoluo_hei_nan1 or diao_bug set life straight to 0 with
			// no gate flag. The death check at the end runs before the kongzhongdiaoxue restore,
			// so these contacts still destroy a grounded object.
			if(other.gameObject.name=="diaoluo_hei")
			{
				life = 0;
			}
			if(other.gameObject.name=="diaoluo_hei_nan1")
			{
				life = 0;
			}
			if(other.gameObject.name=="diao_bug")
			{
				life = 0;
			}
		}
		
		// nan1 weapon hits pass only while tmpd is open. The jianqi1 block below uses the same
		// flag, so a weapon hit blocks jianqi1 too, and the reverse.
		if( (other.gameObject.name=="wuqi_nan1" && tmpd==true))
		{
			if(gameObject.GetComponent<ShouweiAnimation>().guagou)
			{
				return;
			}
			else
			{
				// Full damage needs caozuo_nan1 on nan1 to be enabled; otherwise the hit removes
				// exactly 1 life with no bleed or sound. Example with it enabled: pingjia 5,
				// gongjiadd_nan1 10, an attack buff running and buff_gongjiadd 8 gives 15 + 10 + 5
				// + 8 = 38 life removed, before any extra from the state branches below.
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					// Random.Range(0,10) returns an integer from 0 to 9, so the values 6 to 9
					// above 5 give a 40 percent chance. BloodAmount grows by 0.5 only when it is
					// also below 0.2.
					if(BleedBehavior.BloodAmount<0.2f && Random.Range(0,10) > 5)
					{
						BleedBehavior.BloodAmount+=0.5f;
					}
					// minBloodAmount is set to 0 on every enabled hit, whether or not BloodAmount
					// was raised.
					BleedBehavior.minBloodAmount=0;
					life -=15;
					// pingjia 3 to 7 adds 2.5, 5, 10, 17.5 or 25 to the damage. Any other pingjia
					// value, 0 to 2 or above 7, adds nothing. The same ladder recurs for most
					// sources below.
					if(zhuangtai.pingjia==3){life -=2.5f;}
					else if(zhuangtai.pingjia==4){life -=5;}
					else if(zhuangtai.pingjia==5){life -=10;}
					else if(zhuangtai.pingjia==6){life -=17.5f;}
					else if(zhuangtai.pingjia==7){life -=25;}
					
					// Half of gongjiadd_nan1 comes off life: a gongjiadd_nan1 of 12 removes 6
					// more.
					life -= zhuangtai.gongjiadd_nan1 *0.5f;
					
					// buff_gongjiadd is subtracted in full when either nan1 timer is above zero.
					// With both timers running it is still subtracted only once.
					if(zhuangtai.buff_gongjitime_nan1 >0 || zhuangtai.buff_wuditime_nan1 >0)
					{
						life -= zhuangtai.buff_gongjiadd;
					}
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				else
				{
					life-=1;
				}
				// Closes the tmpd gate and zeroes tm, so no wuqi_nan1 or jianqi1 contact counts
				// until tmpd is true again. mintime starts at 0.2 and the matching state branch
				// below overwrites it.
				tmpd=false;
				tm=0;
				// dazhong is raised only when this object is nan1's current target_guai, so a hit
				// on any other object leaves it alone.
				if(gameObject.transform==nan1.GetComponent<PersonAnimation_nan1>().target_guai)
				{
					PersonAttack_nan1.dazhong=true;
				}
				mintime=0.2f;
				// nuqi_nan1 rises by 1 on every gated weapon hit, enabled or not, before any state
				// branch adds its own extra.
				zhuangtai.nuqi_nan1++;
				
				// The branches below choose the reaction from nan1's PersonAttack_nan1 state. If
				// that state matches none of them, and nan1's animation state is not xiapiluodi,
				// only the damage, the gate reset and mintime 0.2 from above apply.
				if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1)
				{
					// For attack1, mintime is 0.3 and z is 1.5 on every path. The plain ground
					// case assigns 1.5 again, so z does not change.
					mintime=0.3f;
					z=1.5f;
					// Below hard 3 a reaction is always chosen. At hard 3 and above it is chosen
					// only when caozuo_nan1 is enabled, so a hit while it is disabled removes life
					// but calls no Houzihit method. The same split recurs in most branches below.
					if(zhuangtai.hard<3)
					{
						// On the ground, Houzihit6 is used when beijiluodi's time is under
						// luodilianzhao and the state is jumpluodi; otherwise Houzihit1 is used.
						// In the air the choice is Houzihit6.
						if(gameObject.GetComponent<CharacterController>().isGrounded==true)
						{
							if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
							{
								Houzihit6();
							}
							else
							{
								z=1.5f;	
								Houzihit1();
							}
						}
						else
						{
							Houzihit6();
						}
					}
					else
					{
						if(nan1.GetComponent<caozuo_nan1>().enabled==true)
						{
							if(gameObject.GetComponent<CharacterController>().isGrounded==true)
							{
								if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
								{
									Houzihit6();
								}
								else
								{
									z=1.5f;	
									Houzihit1();
								}
							}
							else
							{
								Houzihit6();
							}
						}
					}
					// texiao1 is passed 0, 0, -55 and 1.5 whatever caozuo_nan1's state. The combo
					// count, xueji calls and score below all need it enabled.
					dajitexiao(texiao1,0,0,-55,1.5f);
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						// The xueji pair and chuxue run on Random.Range(0,10) below 5, which is
						// the values 0 to 4, a 50 percent chance.
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,195,-5,1.5f);
							dajitexiao(xueji2,0,185,0,1.5f);
							if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
						// addpingjia_nan1 receives 1 with the key putonggongji1_nan1, the same key
						// attack2 uses below.
						wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2)
				{
					// For attack2, z stays 2.5 for every reaction. Unlike attack1, the plain
					// ground case does not assign z again.
					mintime=0.3f;
					z=2.5f;
					if(zhuangtai.hard<3)
					{
						if(gameObject.GetComponent<CharacterController>().isGrounded==true)
						{
							if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
							{
								// attack2 uses Houzihit7 where attack1 used Houzihit6, and
								// Houzihit2 for the plain ground case.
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
					}
					else
					{
						if(nan1.GetComponent<caozuo_nan1>().enabled==true)
						{
							if(gameObject.GetComponent<CharacterController>().isGrounded==true)
							{
								if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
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
						}
					}
					// texiao1 gets -10 here, against -55 for attack1. The xueji pair uses 85 and
					// 95 instead of 195 and 185, and no chuxue call is made.
					dajitexiao(texiao1,0,0,-10,1.5f);
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,85,-5,1.5f);
							dajitexiao(xueji2,0,95,0,1.5f);
						}
						wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3)
				{
					// For attack3, z starts at 6 and drops to 2 only for the plain ground reaction
					// Houzihit3. The air and landing reactions keep 6.
					mintime=0.3f;
					z=6;
					if(zhuangtai.hard<3)
					{
						if(gameObject.GetComponent<CharacterController>().isGrounded==true)
						{
							if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
							{
								Houzihit6();
							}
							else
							{
								z=2;
								Houzihit3();
							}
						}
						else
						{
							Houzihit6();
						}
					}
					else
					{
						if(nan1.GetComponent<caozuo_nan1>().enabled==true)
						{
							if(gameObject.GetComponent<CharacterController>().isGrounded==true)
							{
								if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
								{
									Houzihit6();
								}
								else
								{
									z=2;
									Houzihit3();
								}
							}
							else
							{
								Houzihit6();
							}
						}
					}
					// texiao1 gets 55. With caozuo_nan1 enabled, layuanfx is a fixed 1 and the
					// camera shakes with 2 and 7.
					dajitexiao(texiao1,0,0,55,1.5f);
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=1;
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,86,135,55,1.5f);
							dajitexiao(xueji2,178,135,55,1.5f);
							if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 2, 7);
						wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4)
				{
					// attack4 reacts only inside four windows of nan1's putonggongji4 clip, bounds
					// excluded: 0.2 to 0.4, 0.5 to 0.7, 0.8 to 1.0 and 1.6 to 1.9 seconds. A hit
					// at 0.45 or 1.2 seconds falls in no window. It keeps mintime 0.2, calls no
					// Houzihit method and makes no combo or score call.
					mintime=0.2f;
					if(nan1.GetComponent<Animation>()["putonggongji4"].time>0.2f && nan1.GetComponent<Animation>()["putonggongji4"].time<0.4f)
					{
						// z is 0.01 in each of the first three windows; the fourth window sets it
						// to 18.
						z=0.01f;
						if(zhuangtai.hard<3)
						{
							if(gameObject.GetComponent<CharacterController>().isGrounded==true)
							{
								if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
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
						else
						{
							if(nan1.GetComponent<caozuo_nan1>().enabled==true)
							{
								if(gameObject.GetComponent<CharacterController>().isGrounded==true)
								{
									if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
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
						}
						if(nan1.GetComponent<caozuo_nan1>().enabled==true)
						{
							lianjicc.lianji++;
							lianjicc.lianjidjs=1;
							MouseLookcc.layuan=true;
							// layuanfx is the negative putonggongji4 time read from
							// ShouweiAnimation.target's Animation rather than from nan1. At 0.3
							// seconds it is -0.3.
							MouseLookcc.layuanfx=-gameObject.GetComponent<ShouweiAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
							dajitexiao(texiao1,0,0,25,1.5f);
							dajitexiao(xueji1,0,195,-5,1.5f);
							dajitexiao(xueji2,0,185,0,1.5f);
							// Each window scores 0.5 under putonggongji4_nan1, half of what
							// attack1 to attack3 give.
							wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"putonggongji4_nan1");
						}
					}
					else if(nan1.GetComponent<Animation>()["putonggongji4"].time>0.5f && nan1.GetComponent<Animation>()["putonggongji4"].time<0.7f)
					{
						// The second window pairs the other way round: Houzihit2 on plain ground,
						// Houzihit6 in the air or while landing.
						z=0.01f;
						if(zhuangtai.hard<3)
						{
							if(gameObject.GetComponent<CharacterController>().isGrounded==true)
							{
								if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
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
						else
						{
							if(nan1.GetComponent<caozuo_nan1>().enabled==true)
							{
								if(gameObject.GetComponent<CharacterController>().isGrounded==true)
								{
									if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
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
						}
						if(nan1.GetComponent<caozuo_nan1>().enabled==true)
						{
							lianjicc.lianji++;
							lianjicc.lianjidjs=1;
							MouseLookcc.layuan=true;
							MouseLookcc.layuanfx=-gameObject.GetComponent<ShouweiAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
							dajitexiao(texiao1,0,0,-15,1.5f);
							if(Random.Range(0,10) < 5)
							{
								dajitexiao(xueji1,0,85,-5,1.5f);
								dajitexiao(xueji2,0,95,0,1.5f);
								if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
							}
							wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"putonggongji4_nan1");
						}
					}
					else if(nan1.GetComponent<Animation>()["putonggongji4"].time>0.8f && nan1.GetComponent<Animation>()["putonggongji4"].time<1.0f)
					{
						// The third window chooses the same reactions as the first: Houzihit1 on
						// plain ground, Houzihit7 otherwise.
						z=0.01f;
						if(zhuangtai.hard<3)
						{
							if(gameObject.GetComponent<CharacterController>().isGrounded==true)
							{
								if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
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
						else
						{
							if(nan1.GetComponent<caozuo_nan1>().enabled==true)
							{
								if(gameObject.GetComponent<CharacterController>().isGrounded==true)
								{
									if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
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
						}
						if(nan1.GetComponent<caozuo_nan1>().enabled==true)
						{
							lianjicc.lianji++;
							lianjicc.lianjidjs=1;
							MouseLookcc.layuan=true;
							// The third window doubles the clip time, so at 0.9 seconds layuanfx
							// becomes -1.8.
							MouseLookcc.layuanfx=-gameObject.GetComponent<ShouweiAnimation>().target.GetComponent<Animation>()["putonggongji4"].time*2;
							dajitexiao(texiao1,0,0,25,1.5f);
							dajitexiao(xueji1,0,195,-5,1.5f);
							dajitexiao(xueji2,0,185,0,1.5f);
							wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"putonggongji4_nan1");
						}
					}
					else if(nan1.GetComponent<Animation>()["putonggongji4"].time>1.6f && nan1.GetComponent<Animation>()["putonggongji4"].time<1.9f)
					{
						// The fourth window raises mintime to 0.35 and z to 18. It uses Houzihit7
						// on plain ground and Houzihit6 in the air or while landing.
						mintime=0.35f;
						z=18;
						if(zhuangtai.hard<3)
						{
							if(gameObject.GetComponent<CharacterController>().isGrounded==true)
							{
								if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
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
						else
						{
							if(nan1.GetComponent<caozuo_nan1>().enabled==true)
							{
								if(gameObject.GetComponent<CharacterController>().isGrounded==true)
								{
									if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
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
						}
						if(nan1.GetComponent<caozuo_nan1>().enabled==true)
						{
							lianjicc.lianji++;
							lianjicc.lianjidjs=1;
							MouseLookcc.layuan=true;
							MouseLookcc.layuanfx=-gameObject.GetComponent<ShouweiAnimation>().target.GetComponent<Animation>()["putonggongji4"].time*2;
							Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.5f, 6);
							dajitexiao(texiao1,0,0,-35,1.5f);
							if(Random.Range(0,10) < 5)
							{
								dajitexiao(xueji1,0,85,-5,1.5f);
								dajitexiao(xueji2,0,95,0,1.5f);
								if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
								// Time.timeScale drops to 0.8 only on the 50 percent roll that
								// also makes the xueji calls.
								Time.timeScale=0.8f;
							}
							wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"putonggongji4_nan1");
						}
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5)
				{
					// attack5 calls Houzihit10 whatever the ground state: always below hard 3,
					// otherwise only with caozuo_nan1 enabled.
					mintime=0.3f;
					z=6;
					if(zhuangtai.hard<3)
					{
						Houzihit10();
					}
					else
					{
						if(nan1.GetComponent<caozuo_nan1>().enabled==true)
						{
							Houzihit10();
						}
					}
					dajitexiao(texiao1,0,0,-55,1.5f);
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=-2;
						dajitexiao(xueji1,86,135,55,1.5f);
						dajitexiao(xueji2,178,135,55,1.5f);
						if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						// With caozuo_nan1 enabled, this hit slows game time to 0.4, adds 8 to
						// nuqi_nan1 on top of the 1 above, and removes 35 more life. The worked
						// example above then totals 73.
						Time.timeScale=0.4f;
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 2, 7);
						zhuangtai.nuqi_nan1+=8;
						wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"putonggongji5_nan1");
						life -=35;
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2)
				{
					// z 3.5 and y 0.5 are defaults that one of the paths below overwrites.
					// shouji1sjs is 0, 1 or 2, because Random.Range(0,3) excludes its upper bound.
					z=3.5f;
					y=0.5f;
					int shouji1sjs =Random.Range(0,3);
					mintime=0.1f;
					// Between 1.55 and 1.8 seconds of nan1's dimianhuali2, the hit calls
					// Houzihitfukong with z 0 and y 0.1 and sets the CharacterController radius to
					// 0.00011. This path has no hard check.
					if(nan1.GetComponent<Animation>()["dimianhuali2"].time>1.55f && nan1.GetComponent<Animation>()["dimianhuali2"].time<1.8f)
					{
						z=0;
						y=0.1f;
						GetComponent<CharacterController>().radius=0.00011f;
						if(nan1.GetComponent<caozuo_nan1>().enabled==true)
						{
							Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.5f, 5);
							// Game time drops to 0.3 here, and only with caozuo_nan1 enabled.
							Time.timeScale=0.3f;
						}
						Houzihitfukong();
					}
					else if(gameObject.GetComponent<CharacterController>().isGrounded==true)
					{
						// In the landing case, the values 0 and 2 both select Houzihit7, so
						// Houzihit7 runs two times in three and Houzihit6 one time in three, with
						// z 8.5.
						if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
						{
							z=8.5f;
							if(shouji1sjs==0)
							{Houzihit7();}
							else if(shouji1sjs==1)
							{Houzihit6();}
							else if(shouji1sjs==2)
							{Houzihit7();}
						}
						else
						{
							// On plain ground z is 3, and Houzihit1, Houzihit2 or Houzihit3 is
							// chosen by shouji1sjs, one third of the time each.
							z=3;			
							if(shouji1sjs==0)
							{Houzihit1();}
							else if(shouji1sjs==1)
							{Houzihit2();}
							else if(shouji1sjs==2)
							{Houzihit3();}
						}
					}
					else
					{
						z=8.5f;
						if(shouji1sjs==0)
						{Houzihit7();}
						else if(shouji1sjs==1)
						{Houzihit6();}
						else if(shouji1sjs==2)
						{Houzihit7();}
					}
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						MouseLookcc.layuan=true;
						// layuanfx is twice the dimianhuali2 time, positive: at 1.6 seconds it is
						// 3.2.
						MouseLookcc.layuanfx=nan1.GetComponent<Animation>()["dimianhuali2"].time*2;
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						dajitexiao(texiao1,0,0,5,1.5f);
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,75,-5,1.5f);
							dajitexiao(xueji2,0,85,0,1.5f);
							if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"huali2_nan1");
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1)
				{
					// For zhongjie1, no Houzihit method is called outside 0.25 to 0.5 seconds of
					// zhongjieji_KongZhong_1. The combo, texiao3, score and 10 extra life below
					// still apply there when caozuo_nan1 is enabled.
					z=3.5f;
					y=0.5f;
					int shouji1sjs =Random.Range(0,3);
					mintime=0.1f;
					if(nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time>0.25f && nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time<0.5f)
					{
						z=0;
						// y is 0.01 here, against 0.1 in the dmhuali2 window, and z is 0.
						y=0.01f;
						GetComponent<CharacterController>().radius=0.00011f;
						if(nan1.GetComponent<caozuo_nan1>().enabled==true)
						{
							Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.5f, 5);
						}
						Houzihitfukong();
					}
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						MouseLookcc.layuan=true;
						// layuanfx is twice the zhongjieji_KongZhong_1 time: at 0.4 seconds it is
						// 0.8.
						MouseLookcc.layuanfx=nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time*2;
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						dajitexiao(texiao3,0,0,5,1.5f);
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,75,-5,1.5f);
							dajitexiao(xueji2,0,85,0,1.5f);
							xueji3.GetComponent<xueji1>().chuxue(gameObject);
						}
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"huali2_nan1");
						life -=10;
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1)
				{
					// z is -0.1 for every dmhuali1 reaction. On plain ground, Houzihit1 or
					// Houzihit2 is chosen 50/50 from Random.Range(0,10) below 5.
					z=-0.1f;
					mintime=0.1f;
					if(gameObject.GetComponent<CharacterController>().isGrounded==true)
					{
						if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
						{
							Houzihit7();
						}
						else
						{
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
					else
					{
						Houzihit6();
					}
					// texiao1 and the xueji calls in this state pass 2.5 as the last argument,
					// where most branches pass 1.5.
					dajitexiao(texiao1,0,0,-55,2.5f);
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						MouseLookcc.layuan=true;
						// layuanfx is minus the dimianhualijineng1 time, read through
						// nan1.gameObject.
						MouseLookcc.layuanfx=-nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,86,135,55,2.5f);
							dajitexiao(xueji2,178,135,55,2.5f);
							if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2)
				{
					// Inside 1.4 to 1.6 seconds of dimianqishou1_2, z is 5.5 and Houzihit10 is
					// called. The xueji calls and chuxue run there with no caozuo_nan1 or random
					// check. Outside that window the ground and air choice below applies with z
					// 3.5.
					y=0f;
					z=3.5f;
					mintime=0.3f;
					if(nan1.GetComponent<Animation>()["dimianqishou1_2"].time>1.4f && nan1.GetComponent<Animation>()["dimianqishou1_2"].time<1.6f)
					{
						z=5.5f;
						dajitexiao(xueji1,86,135,55,1.5f);
						dajitexiao(xueji2,178,135,55,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
						Houzihit10();
						mintime=0.3f;
					}
					else if(gameObject.GetComponent<CharacterController>().isGrounded==true)
					{
						if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
						{
							Houzihit7();
						}
						else
						{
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
					else
					{
						Houzihit6();
					}
					// The texiao1 angle argument is Random.Range(1,350), an integer from 1 to 349.
					dajitexiao(texiao1,0,0,Random.Range(1,350),1.5f);
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,86,135,55,1.5f);
							dajitexiao(xueji2,178,135,55,1.5f);
							if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.5f, 4);
						// With caozuo_nan1 enabled, game time drops to 0.8 after the shake, and
						// the score uses the key qishou_nan1.
						Time.timeScale=0.8f;
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"qishou_nan1");
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji)
				{
					// dmzhongji always calls Houzihitfukong with y 1 and z 0.5, with no hard or
					// ground check. The extra calls below need caozuo_nan1 enabled.
					mintime=0.3f;
					y=1;
					z=0.5f;
					Houzihitfukong();
					dajitexiao(texiao1,0,0,-95,1.5f);
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=2;
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						dajitexiao(xueji1,0,195,-5,1.5f);
						dajitexiao(xueji2,0,185,0,1.5f);
						if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 2.5f, 6);
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3)
				{
					// For dmzhongji3, mintime is 0.6, the largest value set for nan1. Houzihit10
					// is called with z 8 at any hard level. With caozuo_nan1 enabled, 35 more life
					// is removed and nuqi_nan1 gains 9.
					mintime=0.6f;
					z=8;
					Houzihit10();
					dajitexiao(texiao1,0,0,5,1.5f);
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=1.5f;
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,86,135,55,1.5f);
							dajitexiao(xueji2,178,135,55,1.5f);
							if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 4, 9);
						wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"zhongji_nan1");
						zhuangtai.nuqi_nan1+=9;
						life -=35;
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao)
				{
					// kongshangtiao calls Houzihitfukong with y 1.6 and z 1.5. texiao1 and the
					// xueji pair pass 5.5 as the last argument, and the xueji pair has no random
					// roll.
					y=1.6f;
					z=1.5f;
					mintime=0.1f;
					Houzihitfukong();
					dajitexiao(texiao1,0,0,88,5.5f);
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						dajitexiao(xueji1,86,135,55,5.5f);
						dajitexiao(xueji2,178,135,55,5.5f);
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 2.5f, 5);
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=2;
						Time.timeScale=0.8f;
						zhuangtai.nuqi_nan1+=2;
						wupin.GetComponent<lianjicc>().addpingjia_nan1(2,"shangtiaokong_nan1");
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1)
				{
					// kongattack1 sets y to -2 and calls Houzihit6 whatever the ground state,
					// subject to the hard split.
					mintime=0.3f;
					z=0.3f;
					y=-2f;
					if(zhuangtai.hard<3)
					{
						Houzihit6();
					}
					else
					{
						if(nan1.GetComponent<caozuo_nan1>().enabled==true)
						{
							Houzihit6();
						}
					}
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						dajitexiao(texiao1,0,0,-25,1.5f);
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,195,-5,1.5f);
							dajitexiao(xueji2,0,185,0,1.5f);
						}
						wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongjikong_nan1");
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2)
				{
					// kongattack2 calls Houzihitfukong with y 0 and z 0.3, subject to the same
					// hard split.
					mintime=0.3f;
					z=0.3f;
					y=0;
					if(zhuangtai.hard<3)
					{
						Houzihitfukong();
					}
					else
					{
						if(nan1.GetComponent<caozuo_nan1>().enabled==true)
						{
							Houzihitfukong();
						}
					}
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						dajitexiao(texiao1,0,0,-20,1.5f);
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,85,-5,1.5f);
							dajitexiao(xueji2,0,95,0,1.5f);
						}
						wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongjikong_nan1");
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3)
				{
					// kongattack3 calls Houzihit6 with y 0.5 and z 0.3. Its texiao1 angle is 15,
					// against -25 and -20 for the two states above.
					mintime=0.3f;
					z=0.3f;
					y=0.5f;
					if(zhuangtai.hard<3)
					{
						Houzihit6();
					}
					else
					{
						if(nan1.GetComponent<caozuo_nan1>().enabled==true)
						{
							Houzihit6();
						}
					}
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						dajitexiao(texiao1,0,0,15,1.5f);
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,85,-5,1.5f);
							dajitexiao(xueji2,0,95,0,1.5f);
						}
						wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongjikong_nan1");
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2)
				{
					// konghuali2 mirrors dmhuali2, but its window is 1.65 to 1.85 seconds of
					// kongzhonghuali2, with y 0.2, and the landing and air cases keep z 3.
					z=3;
					y=0.5f;
					int shouji1sjs =Random.Range(0,3);
					mintime=0.1f;
					if(nan1.GetComponent<Animation>()["kongzhonghuali2"].time>1.65f && nan1.GetComponent<Animation>()["kongzhonghuali2"].time<1.85f)
					{
						y=0.2f;
						z=0;
						GetComponent<CharacterController>().radius=0.00011f;
						if(nan1.GetComponent<caozuo_nan1>().enabled==true)
						{
							Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.5f, 5);
							Time.timeScale=0.3f;
						}
						Houzihitfukong();
					}
					else if(gameObject.GetComponent<CharacterController>().isGrounded==true)
					{
						if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
						{
							if(shouji1sjs==0){Houzihit7();}
							else if(shouji1sjs==1){Houzihit6();}
							else if(shouji1sjs==2){Houzihit7();}
						}
						else
						{
							z=3;		
							if(shouji1sjs==0){Houzihit1();}
							else if(shouji1sjs==1){Houzihit2();}
							else if(shouji1sjs==2){Houzihit3();}
						}
					}
					else
					{
						if(shouji1sjs==0){Houzihit7();}
						else if(shouji1sjs==1){Houzihit6();}
						else if(shouji1sjs==2){Houzihit7();}
					}
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						MouseLookcc.layuan=true;
						// layuanfx is twice the kongzhonghuali2 time: at 1.7 seconds it is 3.4.
						MouseLookcc.layuanfx=nan1.GetComponent<Animation>()["kongzhonghuali2"].time*2;
						dajitexiao(texiao1,0,0,5,1.5f);
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,75,-5,1.5f);
							dajitexiao(xueji2,0,85,0,1.5f);
						}
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"huali2kong_nan1");
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1)
				{
					// For konghuali1, the radius is set to 0.00001 on every hit, before the window
					// test. shouji1ss, an integer from 0 to 349, is reused as the angle for
					// texiao1 and both xueji calls, so all three share one value.
					z=0;
					y=0;
					int shouji1sjs =Random.Range(0,3);
					int shouji1ss =Random.Range(0,350);
					GetComponent<CharacterController>().radius=0.00001f;
					// From 0.2 to 0.6 seconds of kongzhonghuali_1, y is -8 and z is 3. Houzihit6,
					// the combo count and the effects then run only with caozuo_nan1 enabled, at
					// any hard level.
					if(nan1.GetComponent<Animation>()["kongzhonghuali_1"].time>0.2f && nan1.GetComponent<Animation>()["kongzhonghuali_1"].time<0.6f)
					{
						mintime=0.1f;
						y=-8;
						z=3;
						if(nan1.GetComponent<caozuo_nan1>().enabled==true)
						{
							lianjicc.lianji++;
							lianjicc.lianjidjs=1;
							Houzihit6();
							dajitexiao(texiao1,0,0,-5,1.5f);
							dajitexiao(xueji1,0,195,-5,1.5f);
							dajitexiao(xueji2,0,185,0,1.5f);
						}
					}
					else
					{
						// Outside that window, y is 2 and z is 0, and the random reaction runs
						// with no hard or caozuo_nan1 check.
						mintime=0.1f;
						y=2;
						z=0;
						if(gameObject.GetComponent<CharacterController>().isGrounded==true)
						{
							if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
							{
								if(shouji1sjs==0){Houzihit7();}
								else if(shouji1sjs==1){Houzihit6();}
								else if(shouji1sjs==2){Houzihit7();}
							}
							else
							{
								z=0;		
								if(shouji1sjs==0){Houzihit1();}
								else if(shouji1sjs==1){Houzihit2();}
								else if(shouji1sjs==2){Houzihit3();}
							}
						}
						else
						{
							if(shouji1sjs==0){Houzihit7();}
							else if(shouji1sjs==1){Houzihit6();}
							else if(shouji1sjs==2){Houzihit7();}
						}
						if(nan1.GetComponent<caozuo_nan1>().enabled==true)
						{
							lianjicc.lianji++;
							lianjicc.lianjidjs=1;
							MouseLookcc.layuan=true;
							// layuanfx is minus the kongzhonghuali_1 time: at 0.8 seconds it is
							// -0.8.
							MouseLookcc.layuanfx=-nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
							dajitexiao(texiao1,0,0,shouji1ss,1.5f);
							if(Random.Range(0,10) < 5)
							{
								dajitexiao(xueji1,0,shouji1ss,-5,1.5f);
								dajitexiao(xueji2,0,shouji1ss,0,1.5f);
							}
							Camera.main.GetComponent<CameraShake>().Shake (gameObject, 2, 5);
							wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"hualikong_nan1");
						}
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2)
				{
					// konghuali1_2 always calls Houzihitfukong with y 0.3 and z 0 and sets the
					// radius to 0.00001. With caozuo_nan1 enabled, game time drops to 0.4.
					y=0.3f;
					z=0;
					mintime=0.3f;
					Houzihitfukong();
					GetComponent<CharacterController>().radius=0.00001f;
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						Time.timeScale = 0.4f;
							dajitexiao(texiao1,0,0,-5,1.5f);
						dajitexiao(xueji1,0,195,-5,1.5f);
						dajitexiao(xueji2,0,185,0,1.5f);
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2)
				{
					// Sets tmpd, tm and mintime again and raises PersonAttack_nan1.dazhong without
					// the target_guai check, so this state sets dazhong even when another object
					// is nan1's target.
					tmpd=false;
					tm=0;
					PersonAttack_nan1.dazhong=true;
					mintime=0.3f;
					if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
					{
						Houzihitxiapi();
					}
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=-1;
						// With caozuo_nan1 enabled, this state slows time to 0.5, scores 3 under
						// xiapi_nan1 and removes 35 more life. The xiapiluodi branch below does
						// the same except for the time scale.
						Time.timeScale=0.5f;
						wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"xiapi_nan1");
						life -=35;
					}
				}
				else if(nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
				{
					// Reached only when nan1's attack state matched none of the branches above and
					// its PersonAnimation_nan1 state is xiapiluodi.
					tmpd=false;
					tm=0;
					PersonAttack_nan1.dazhong=true;
					mintime=0.3f;
					if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
					{
						Houzihitxiapi();
					}
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=-1;
						wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"xiapi_nan1");
						life -=35;
					}
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
				{
					// nuqi_nan1 is set to 0 on each dazhao1_1 hit, after the 1 added above, so it
					// ends at 0. The dazhao3 clip time picks the stage: under 1 second Houzihit1
					// with z 1, 1.25 to 1.5 Houzihitfukong, 1.6 to 6 Houzihit6, 6.5 to 6.7
					// Houzihitxiapi. Times in the gaps, such as 1.1 or 6.2, call no Houzihit
					// method but still take the damage below.
					zhuangtai.nuqi_nan1=0;
					mintime=0.15f;
					z=0;
					if(nan1.GetComponent<Animation>()["dazhao3"].time<1)
					{
						z=1;
						Houzihit1();
					}
					else if(nan1.GetComponent<Animation>()["dazhao3"].time>1.25f && nan1.GetComponent<Animation>()["dazhao3"].time<1.5f)
					{
						z=1.3f;
						y=1.15f;
						Houzihitfukong();
						// The fukong stage slows time to 0.4 and sets layuanfx to 2 with no
						// caozuo_nan1 check.
						Time.timeScale=0.4f;
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=2;
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 2, 5);
					}
					else if(nan1.GetComponent<Animation>()["dazhao3"].time>1.6f && nan1.GetComponent<Animation>()["dazhao3"].time<6)
					{
						z=0.8f;
						y=-0.2f;
						Houzihit6();
						MouseLookcc.layuan=true;
						// layuanfx shrinks with the clip time: at 4 seconds it is -0.4. Between
						// 3.3 and 3.8 seconds, or 4.9 and 5.2 seconds, game time also drops to
						// 0.3.
						MouseLookcc.layuanfx=-nan1.GetComponent<Animation>()["dazhao3"].time*0.1f;
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 3, 5);
						if((nan1.GetComponent<Animation>()["dazhao3"].time>3.3f && nan1.GetComponent<Animation>()["dazhao3"].time<3.8f) || (nan1.GetComponent<Animation>()["dazhao3"].time>4.9f && nan1.GetComponent<Animation>()["dazhao3"].time<5.2f))
						{
							Time.timeScale=0.3f;
						}
					}
					else if(nan1.GetComponent<Animation>()["dazhao3"].time>6.5f && nan1.GetComponent<Animation>()["dazhao3"].time<6.7f)
					{
						Houzihitxiapi();
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 4, 8);
						Time.timeScale=0.3f;
					}
					// The texiao1 angle is Random.Range(0,180), an integer from 0 to 179.
					dajitexiao(texiao1,0,0,Random.Range(0,180),1.5f);
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,195,-5,1.5f);
							dajitexiao(xueji2,0,185,0,1.5f);
							if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"dazhao_nan1");
					}
					// 2 extra life comes off on every dazhao1_1 hit, enabled or not.
					life -=2;
				}
				else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi)
				{
					mintime=0.1f;
					// z is minus the distance between nan1 and this object: 6 units apart gives z
					// -6, and it grows more negative with range.
					z=-Vector3.Distance(nan1.transform.position,gameObject.transform.position)*1;
					Houzihit1();
					dajitexiao(texiao1,0,0,-5,1.5f);
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=-1.5f;
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						if(Random.Range(0,10) < 5){
							dajitexiao(xueji1,0,195,-5,1.5f);
							dajitexiao(xueji2,0,185,0,1.5f);
							if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
					}
				}
			}
		}
		
		// jianqi1 shares the tmpd gate with wuqi_nan1. Enabled damage is 10 plus the ladder, half
		// of gongjiadd_nan1 and the buff bonus: pingjia 3, gongjiadd_nan1 4 and no buff gives 10 +
		// 2.5 + 2 = 14.5. Disabled hits take 1.
		if(other.gameObject.name=="jianqi1" && tmpd==true)
		{
			if(gameObject.GetComponent<ShouweiAnimation>().guagou){return;}
			else
			{
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=1.5f;
					lianjicc.lianji++;
					lianjicc.lianjidjs=1;
					Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.5f, 8);
					dajitexiao(texiao1,0,0,-55,3.5f);
					// Random.Range(0,10) above 4 is the values 5 to 9, a 50 percent roll.
					if(Random.Range(0,10) > 4)
					{
						dajitexiao(xueji1,86,135,55,3.5f);
						dajitexiao(xueji2,178,135,55,3.5f);
						if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
					}
					life-=10;
					if(zhuangtai.pingjia==3){life -=2.5f;}
					else if(zhuangtai.pingjia==4){life -=5;}
					else if(zhuangtai.pingjia==5){life -=10;}
					else if(zhuangtai.pingjia==6){life -=17.5f;}
					else if(zhuangtai.pingjia==7){life -=25;}
					life -= zhuangtai.gongjiadd_nan1 *0.5f;
					
					if(zhuangtai.buff_gongjitime_nan1 >0 || zhuangtai.buff_wuditime_nan1 >0)
					{
						life -= zhuangtai.buff_gongjiadd;
					}
					zhuangtai.nuqi_nan1++;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"yuancheng_nan1");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				else
				{
					life-=1;
				}
				// Every gated jianqi1 hit, enabled or not, closes tmpd, sets dazhong without a
				// target check, and calls Houzihitfukong with y 0.5 and z 1, with no hard check.
				tmpd=false;
				tm=0;
				PersonAttack_nan1.dazhong=true;
				mintime=0.3f;
				y=0.5f;
				z=1;
				Houzihitfukong();
			}
		}
		// nan2 melee hits use their own tmpd2, tm2 and mintime2, so a recent nan1 hit does not
		// block them. Enabled damage starts at 20, 5 more than nan1's weapon, with the same ladder
		// and buff rules; disabled hits take 1.
		if(other.gameObject.name=="wuqi_nan2" && tmpd2==true)
		{
			if(gameObject.GetComponent<ShouweiAnimation>().guagou)
			{
				return;
			}
			else
			{
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					if(BleedBehavior.BloodAmount<0.2f && Random.Range(0,10) > 5)
					{
						BleedBehavior.BloodAmount+=0.5f;
					}
					BleedBehavior.minBloodAmount=0;
					life -=20;
					if(zhuangtai.pingjia==3){life -=2.5f;}
					else if(zhuangtai.pingjia==4){life -=5;}
					else if(zhuangtai.pingjia==5){life -=10;}
					else if(zhuangtai.pingjia==6){life -=17.5f;}
					else if(zhuangtai.pingjia==7){life -=25;}
					life -= zhuangtai.gongjiadd_nan2 *0.5f;
					if(zhuangtai.buff_gongjitime_nan2 >0 || zhuangtai.buff_wuditime_nan2 >0)
					{
						life -= zhuangtai.buff_gongjiadd;
					}
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				else
				{
					life-=1;
				}
				tmpd2=false;
				tm2=0;
				// dazhong for nan2 is raised only when this object is nan2's target_guai.
				if(gameObject.transform==nan2.GetComponent<PersonAnimation_nan2>().target_guai)
				{
					PersonAttack_nan2.dazhong=true;
				}
				mintime2=0.2f;
				// nuqi_nan2 gains 1.5 on every gated hit, whatever the caozuo_nan2 state.
				zhuangtai.nuqi_nan2 += 1.5f;
				
				if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1)
				{
					mintime2=0.3f;
					// For nan2's attack1, z is 5.5 and drops to 2.5 only for the plain ground
					// reaction Houzihit1.
					z=5.5f;
					if(zhuangtai.hard<3)
					{
						if(gameObject.GetComponent<CharacterController>().isGrounded==true)
						{
							if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
							{
								Houzihit6();
							}
							else
							{
								z=2.5f;
								Houzihit1();
							}
						}
						else
						{
							Houzihit6();
						}
					}
					else
					{
						if(nan2.GetComponent<caozuo_nan2>().enabled==true)
						{
							if(gameObject.GetComponent<CharacterController>().isGrounded==true)
							{
								if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
								{
									Houzihit6();
								}
								else
								{
									z=2.5f;
									Houzihit1();
								}
							}
							else
							{
								Houzihit6();
							}
						}
					}
					dajitexiao(texiao1,0,0,40,1.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,195,-5,1.5f);
							dajitexiao(xueji2,0,185,0,1.5f);
							if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
						wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongji1_nan2");
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2)
				{
					mintime2=0.3f;
					// nan2's attack2 uses Houzihit6 on plain ground and Houzihit7 in the air or
					// while landing, with z 5.5 throughout.
					z=5.5f;
					if(zhuangtai.hard<3)
					{
						if(gameObject.GetComponent<CharacterController>().isGrounded==true)
						{
							if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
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
					else
					{
						if(nan2.GetComponent<caozuo_nan2>().enabled==true)
						{
							if(gameObject.GetComponent<CharacterController>().isGrounded==true)
							{
								if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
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
					}
					dajitexiao(texiao1,0,0,15,1.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,85,-5,1.5f);
							dajitexiao(xueji2,0,95,0,1.5f);
						}
						// This camera shake with 1.5 and 3 needs caozuo_nan2 enabled, as does the
						// score under putonggongji2_nan2.
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.5f, 3);
						wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongji2_nan2");
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3)
				{
					// nan2's attack3 calls Houzihit10 with z 6, always below hard 3, otherwise
					// only with caozuo_nan2 enabled.
					mintime2=0.3f;
					z=6;
					if(zhuangtai.hard<3)
					{
						Houzihit10();
					}
					else
					{
						if(nan2.GetComponent<caozuo_nan2>().enabled==true)
						{
							Houzihit10();
						}
					}
					dajitexiao(texiao1,0,0,-55,1.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=-2;
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,86,135,55,1.5f);
							dajitexiao(xueji2,178,135,55,1.5f);
							if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 2, 8);
						Time.timeScale=0.7f;
						zhuangtai.nuqi_nan2+=6.5f;
						wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji3_nan2");
						// Enabled hits remove 35 more life here. With pingjia 0, gongjiadd_nan2 0
						// and no buff, the total is 20 + 35 = 55.
						life -=35;
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie)
				{
					// zhongjie calls Houzihit10 with no hard or caozuo_nan2 check. Enabled hits
					// slow time to 0.7, add 2.5 nuqi_nan2 and remove 55 more life, 75 in all with
					// no ladder or buff.
					mintime2=0.3f;
					z=6;
					Houzihit10();
					dajitexiao(texiao1,0,0,Random.Range(0,350),1.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=2;
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,86,135,55,1.5f);
							dajitexiao(xueji2,178,135,55,1.5f);
							xueji3.GetComponent<xueji1>().chuxue(gameObject);
						}
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 2, 8);
						Time.timeScale=0.7f;
						wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji3_nan2");
						zhuangtai.nuqi_nan2+=2.5f;
						shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
						life -=55;
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5)
				{
					mintime2=0.3f;
					z=2;
					// attack5 calls Houzihit3 with z 2 and passes texiao2 rather than texiao1, at
					// any hard level.
					Houzihit3();
					dajitexiao(texiao2,0,0,-55,1.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						dajitexiao(xueji1,86,135,55,1.5f);
						dajitexiao(xueji2,178,135,55,1.5f);
						// Random.Range(1,10) gives 1 to 9, so the values 1 to 4 below 5 make a 4
						// in 9 chance.
						if(Random.Range(1,10) < 5 && !gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						Time.timeScale=0.4f;
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.3f, 5);
						zhuangtai.nuqi_nan2+=2.5f;
						wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji5_nan2");
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time>3)
				{
					// This branch takes dazhao1_4 only when dazhao2new is past 3 seconds. A later
					// branch takes it under 2 seconds, and the last dazhao1_4 branch catches 2 to
					// 3 seconds. Past 4 seconds it is Houzihit10 with z 8 and time scale 0.3; from
					// just over 3 up to 4 it is Houzihit6 or Houzihit7 at even odds with z 2.
					mintime2=0.3f;
					z=2;
					if(nan2.GetComponent<Animation>()["dazhao2new"].time>4)
					{
						z=8;
						Houzihit10();
						Time.timeScale=0.3f;
					}
					else if(Random.Range(0,10) < 5){Houzihit6();}
					else{Houzihit7();}
					dajitexiao(texiao2,0,0,-55,1.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						dajitexiao(xueji1,86,135,55,1.5f);
						dajitexiao(xueji2,178,135,55,1.5f);
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 2.5f, 8);
						zhuangtai.nuqi_nan2+=8.5f;
						wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji5_nan2");
					}
					// These 35 are removed whether or not caozuo_nan2 is enabled.
					life -=35;
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1)
				{
					// dmshangtiao1 always calls Houzihitfukong with y 1 and z 1. texiao1 and the
					// xueji pair pass 2.5, and the xueji pair has no random roll.
					mintime2=0.3f;
					y=1;
					z=1;
					Houzihitfukong();
					dajitexiao(texiao1,0,0,88,2.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						dajitexiao(xueji1,86,135,55,2.5f);
						dajitexiao(xueji2,178,135,55,2.5f);
						if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.5f, 5);
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2)
				{
					// For dmshangtiao2, Random.Range(0,10) below 8 is an 80 percent roll. texiao1
					// passes 6 and the xueji pair 7 as the last argument, and y is only 0.008.
					mintime2=0.1f;
					y=0.008f;
					z=1;
					Houzihitfukong();
					dajitexiao(texiao1,0,0,55,6);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						if(Random.Range(0,10) < 8){
						dajitexiao(xueji1,86,135,55,7);
						dajitexiao(xueji2,178,135,55,7);
						if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.5f, 5);
						wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"shangtiaozhuijia_nan2");
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2)
				{
					// Under 1.65 seconds of dimianhuali2, y is 1 and Houzihit7, Houzihit6 or
					// Houzihit7 runs, so Houzihit7 two times in three. From 1.65 on it is
					// Houzihitfukong with y 0.4. At exactly 1.65 the fukong path runs, but the
					// timeScale test below needs more than 1.65, so time is not slowed.
					z=0;
					int shouji1sjs =Random.Range(0,3);
					mintime2=0.1f;
					if(nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time<1.65f)
					{
						y=1;
						if(shouji1sjs==0){Houzihit7();}
						else if(shouji1sjs==1){Houzihit6();}
						else if(shouji1sjs==2){Houzihit7();}
					}
					else
					{
						y=0.4f;
						Houzihitfukong();
					}
					dajitexiao(texiao1,0,0,Random.Range(0,350),1.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,75,-5,1.5f);
							dajitexiao(xueji2,0,85,0,1.5f);
							if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.8f, 6);
						if(nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time>1.65f)
						{Time.timeScale=0.5f;}
						wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f,"huali_nan2");
						// Enabled dmhuali2 hits remove 10 more life and score 0.5 under
						// huali_nan2.
						life -=10;
					}
					// The radius goes to 0.00011 on every dmhuali2 hit, after the Houzihit call.
					GetComponent<CharacterController>().radius=0.00011f;
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1)
				{
					// nan2's dmhuali1 matches nan1's reaction choice with z -0.1, but rolls its
					// own random angle for texiao1.
					z=-0.1f;
					mintime2=0.1f;
					if(gameObject.GetComponent<CharacterController>().isGrounded==true)
					{
						if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
						{
							Houzihit7();
						}
						else
						{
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
					else
					{
						Houzihit6();
					}
					dajitexiao(texiao1,0,0,Random.Range(0,350),1.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						// Below 4 is a 40 percent roll here, lower than the usual 50.
						if(Random.Range(0,10) < 4)
						{
							dajitexiao(xueji1,86,135,55,1.5f);
							dajitexiao(xueji2,178,135,55,1.5f);
							if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 0.5f, 1);
						wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f,"putonggongjibianzhao_nan2");
						// 10 more life comes off on enabled hits, together with a light shake of
						// 0.5 and 1.
						life -=10;
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2)
				{
					// qishou1_2 for nan2 has no clip window. It uses z 3.5 with the ground and air
					// choice, and no score call.
					y=0f;
					z=3.5f;
					mintime2=0.1f;
					if(gameObject.GetComponent<CharacterController>().isGrounded==true)
					{
						if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
						{
							Houzihit7();
						}
						else
						{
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
					else
					{
						Houzihit6();
					}
					dajitexiao(texiao1,0,0,-55,1.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,86,135,55,1.5f);
							dajitexiao(xueji2,178,135,55,1.5f);
							if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.5f, 4);
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2)
				{
					y=0.5f;
					z=1;
					// qishou2 sets mintime2 to 0.8, the largest value in the nan2 group, and
					// always calls Houzihitfukong.
					mintime2=0.8f;
					Houzihitfukong();
					dajitexiao(texiao1,0,0,-55,1.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,86,135,55,1.5f);
							dajitexiao(xueji2,178,135,55,1.5f);
							if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 2, 4);
						wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"qishou_nan2");
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji)
				{
					// nan2's dmzhongji matches nan1's reaction with y 1 and z 0.5. Enabled hits
					// also slow time to 0.8, add 1.5 nuqi_nan2 and score 2 under shangtiao_nan2.
					mintime2=0.3f;
					y=1;
					z=0.5f;
					Houzihitfukong();
					dajitexiao(texiao1,0,0,-95,1.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=2;
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						dajitexiao(xueji1,0,195,-5,1.5f);
						dajitexiao(xueji2,0,185,0,1.5f);
						if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 2.5f, 6);
						Time.timeScale=0.8f;
						zhuangtai.nuqi_nan2+=1.5f;
						wupin.GetComponent<lianjicc>().addpingjia_nan2(2,"shangtiao_nan2");
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time<2)
				{
					// dazhao1_4 under 2 seconds of dazhao2new gives the same reaction and extras
					// as dmzhongji, but passes texiao2.
					mintime2=0.3f;
					y=1;
					z=0.5f;
					Houzihitfukong();
					dajitexiao(texiao2,0,0,-95,1.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=2;
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						dajitexiao(xueji1,0,195,-5,1.5f);
						dajitexiao(xueji2,0,185,0,1.5f);
						if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 2.5f, 6);
						Time.timeScale=0.8f;
						zhuangtai.nuqi_nan2+=1.5f;
						wupin.GetComponent<lianjicc>().addpingjia_nan2(2,"shangtiao_nan2");
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji3)
				{
					// dmzhongji3 calls Houzihit10 with z 8 and mintime2 0.6 at any hard level.
					mintime2=0.6f;
					z=8;
					Houzihit10();
					dajitexiao(texiao1,0,0,5,1.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=1.5f;
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,86,135,55,1.5f);
							dajitexiao(xueji2,178,135,55,1.5f);
							if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 4, 9);
						Time.timeScale=0.8f;
						// rumo above 0.1 removes 40, otherwise 70; at exactly 0.1 the 70 applies.
						if(zhuangtai.rumo>0.1f) {life -=40;}
						else{life -=70;}
						zhuangtai.nuqi_nan2+=2.5f;
						wupin.GetComponent<lianjicc>().addpingjia_nan2(4,"zhongji_nan2");
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao)
				{
					// kongshangtiao for nan2 calls Houzihitfukong with y 1.5 and z 3.5. It makes
					// no score, time-scale or nuqi call.
					y=1.5f;
					z=3.5f;
					mintime2=0.3f;
					Houzihitfukong();
					dajitexiao(texiao1,0,0,88,5.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						dajitexiao(xueji1,86,135,55,5.5f);
						dajitexiao(xueji2,178,135,55,5.5f);
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.5f, 5);
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack1)
				{
					// nan2's kongattack1 calls Houzihit6 with z 1 and y 0.5, subject to the hard
					// split.
					mintime2=0.3f;
					z=1;
					y=0.5f;
					if(zhuangtai.hard<3)
					{
						Houzihit6();
					}
					else
					{
						if(nan2.GetComponent<caozuo_nan2>().enabled==true)
						{
							Houzihit6();
						}
					}
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						dajitexiao(texiao1,0,0,-5,1.5f);
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,195,-5,1.5f);
							dajitexiao(xueji2,0,185,0,1.5f);
						}
						wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongjikong_nan2");
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2)
				{
					// kongattack2 calls Houzihit7 with z 0.5 and y 0.5, subject to the hard split.
					mintime2=0.3f;
					z=0.5f;
					y=0.5f;
					if(zhuangtai.hard<3)
					{
						Houzihit7();
					}
					else
					{
						if(nan2.GetComponent<caozuo_nan2>().enabled==true)
						{
							Houzihit7();
						}
					}
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						dajitexiao(texiao1,0,0,-20,1.5f);
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,85,-5,1.5f);
							dajitexiao(xueji2,0,95,0,1.5f);
						}
						wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongjikong_nan2");
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3)
				{
					// kongattack3 calls Houzihitfukong with mintime2 0.15 and makes no score call.
					mintime2=0.15f;
					z=0.5f;
					y=0.1f;
					if(zhuangtai.hard<3)
					{
						Houzihitfukong();
					}
					else
					{
						if(nan2.GetComponent<caozuo_nan2>().enabled==true)
						{
							Houzihitfukong();
						}
					}
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						dajitexiao(texiao1,0,0,35,1.5f);
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,85,-5,1.5f);
							dajitexiao(xueji2,0,95,0,1.5f);
						}
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali2)
				{
					z=3;
					y=0.5f;
					int shouji1sjs =Random.Range(0,3);
					mintime2=0.1f;
					// The window is 1.65 to 1.85 seconds of kongzhonghualijineng_2. There the
					// shake and time scale 0.3 run with no caozuo_nan2 check, unlike nan1's
					// konghuali2.
					if(nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time>1.65f && nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time<1.85f)
					{
						y=0.8f;
						z=0;
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.5f, 5);
						Time.timeScale=0.3f;
						Houzihitfukong();
					}
					else if(gameObject.GetComponent<CharacterController>().isGrounded==true)
					{
						if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
						{
							if(shouji1sjs==0){Houzihit7();}
							else if(shouji1sjs==1){Houzihit6();}
							else if(shouji1sjs==2){Houzihit7();}
						}
						else
						{
							z=3;		
							if(shouji1sjs==0){Houzihit1();}
							else if(shouji1sjs==1){Houzihit2();}
							else if(shouji1sjs==2){Houzihit3();}
						}
					}
					else
					{
						if(shouji1sjs==0){Houzihit7();}
						else if(shouji1sjs==1){Houzihit6();}
						else if(shouji1sjs==2){Houzihit7();}
					}
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						dajitexiao(texiao1,0,0,5,1.5f);
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,75,-5,1.5f);
							dajitexiao(xueji2,0,85,0,1.5f);
						}
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1)
				{
					z=0;
					y=0;
					int shouji1sjs =Random.Range(0,3);
					int shouji1ss =Random.Range(0,350);
					// For nan2's konghuali1, the 0.2 to 0.6 second window of kongzhonghuali_1 sets
					// mintime2 to 0.3. Houzihit6, the combo count and the effects need caozuo_nan2
					// enabled. Unlike nan1, the radius is not changed.
					if(nan2.GetComponent<Animation>()["kongzhonghuali_1"].time>0.2f && nan2.GetComponent<Animation>()["kongzhonghuali_1"].time<0.6f)
					{
						mintime2=0.3f;
						y=-8;
						z=3;
						if(nan2.GetComponent<caozuo_nan2>().enabled==true)
						{
							lianjicc.lianji++;
							lianjicc.lianjidjs=1;
							Houzihit6();
							dajitexiao(texiao1,0,0,-5,1.5f);
							dajitexiao(xueji1,0,195,-5,1.5f);
							dajitexiao(xueji2,0,185,0,1.5f);
						}
					}
					else
					{
						mintime2=0.1f;
						y=2;
						z=0;
						// Outside the window, the shake with 1.5 and 3 runs on every hit.
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.5f, 3);
						if(gameObject.GetComponent<CharacterController>().isGrounded==true)
						{
							if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
							{
								if(shouji1sjs==0){Houzihit7();}
								else if(shouji1sjs==1){Houzihit6();}
								else if(shouji1sjs==2){Houzihit7();}
							}
							else
							{
								z=0;		
								if(shouji1sjs==0){Houzihit1();}
								else if(shouji1sjs==1){Houzihit2();}
								else if(shouji1sjs==2){Houzihit3();}
							}
						}
						else
						{
							if(shouji1sjs==0){Houzihit7();}
							else if(shouji1sjs==1){Houzihit6();}
							else if(shouji1sjs==2){Houzihit7();}
						}
						// In this outer path the combo count and effects run with no caozuo_nan2
						// check, and shouji1ss supplies one shared angle from 0 to 349.
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						dajitexiao(texiao1,0,0,shouji1ss,1.5f);
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,shouji1ss,-5,1.5f);
							dajitexiao(xueji2,0,shouji1ss,0,1.5f);
						}
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1_2)
				{
					// konghuali1_2 for nan2 counts the combo, calls Houzihitfukong and slows time
					// to 0.4 with no caozuo_nan2 check.
					y=0.3f;
					z=0;
					mintime2=0.3f;
					lianjicc.lianji++;
					lianjicc.lianjidjs=1;
					Houzihitfukong();
					Time.timeScale = 0.4f;
						dajitexiao(texiao1,0,0,-5,1.5f);
					dajitexiao(xueji1,0,195,-5,1.5f);
					dajitexiao(xueji2,0,185,0,1.5f);
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongqishou_1)
				{
					// kongqishou_1 runs everything with no hard or caozuo_nan2 check. The air
					// reaction is Houzihit6 or Houzihit7 at even odds, and the plain ground
					// reaction is Houzihit1 or Houzihit2.
					y=2;
					z=3.5f;
					mintime2=0.1f;
					Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.5f, 4);
					if(gameObject.GetComponent<CharacterController>().isGrounded==true)
					{
						if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
						{
							Houzihit7();
						}
						else
						{
							if(Random.Range(0,10) < 5){Houzihit1();}
							else{Houzihit2();}
						}
					}
					else
					{
						if(Random.Range(0,10) < 5){Houzihit6();}
						else{Houzihit7();}
					}
					lianjicc.lianji++;
					lianjicc.lianjidjs=1;
					dajitexiao(texiao1,0,0,-55,1.5f);
					if(Random.Range(0,10) < 5)
					{
						dajitexiao(xueji1,86,135,55,1.5f);
						dajitexiao(xueji2,178,135,55,1.5f);
						if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2)
				{
					// Sets PersonAttack.dazhong, a different static from
					// PersonAttack_nan2.dazhong. It then removes 50 life and scores 4 under
					// xiapi_nan2 with no caozuo_nan2 check.
					tmpd2=false;
					tm2=0;
					PersonAttack.dazhong=true;
					mintime2=0.3f;
					if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
					{
						Houzihitxiapi();
					}
					lianjicc.lianji++;
					lianjicc.lianjidjs=1;
					life -=50;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(4,"xiapi_nan2");
				}
				else if(nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
				{
					// Reached when no nan2 attack state above matched and the animation state is
					// xiapiluodi. Besides the 50 life, it sets layuanfx to -1 and adds 2.5
					// nuqi_nan2, all with no caozuo_nan2 check.
					tmpd2=false;
					tm2=0;
					PersonAttack.dazhong=true;
					mintime2=0.3f;
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=-1;
					if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
					{
						Houzihitxiapi();
					}
					lianjicc.lianji++;
					lianjicc.lianjidjs=1;
					life -=50;
					zhuangtai.nuqi_nan2+=2.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(4,"xiapi_nan2");
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
				{
					// nuqi_nan2 drops by 1.5 on each dazhao1_1 hit, cancelling the 1.5 added
					// above, so these hits leave it unchanged. The same holds for dazhao1_2 and
					// dazhao1_3.
					zhuangtai.nuqi_nan2-=1.5f;
					mintime2=0.2f;
					z=5.5f;
					if(gameObject.GetComponent<CharacterController>().isGrounded==true)
					{
						if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
						{
							Houzihit6();
						}
						else
						{
							z=2.5f;
							Houzihit1();
						}
					}
					else
					{
						Houzihit6();
					}
					dajitexiao(texiao1,0,0,-5,1.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,195,-5,1.5f);
							dajitexiao(xueji2,0,185,0,1.5f);
							if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
						// 10 more life on enabled hits, with no score call in this state.
						life -=10;
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
				{
					zhuangtai.nuqi_nan2-=1.5f;
					mintime2=0.2f;
					// dazhao1_2 uses z 6.5, lowered to 2.5 for the plain ground reaction
					// Houzihit3. Enabled hits remove 15 more and score 0.4.
					z=6.5f;
					if(gameObject.GetComponent<CharacterController>().isGrounded==true)
					{
						if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
						{
							Houzihit6();
						}
						else
						{
							z=2.5f;
							Houzihit3();
						}
					}
					else
					{
						Houzihit6();
					}
					dajitexiao(texiao1,0,0,-55,1.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,0,195,-5,1.5f);
							dajitexiao(xueji2,0,185,0,1.5f);
							if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
						Camera.main.GetComponent<CameraShake>().Shake (gameObject, 2.5f, 7);
						life -=15;
						wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f,"dazhao_nan2");
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
				{
					zhuangtai.nuqi_nan2-=1.5f;
					mintime2=0.4f;
					// For dazhao1_3, past 0.4 seconds of dazhao3 it is Houzihit10 with z 6; before
					// that it is Houzihit6 with z 5. The same 0.4 test below gates layuanfx, the
					// heavy shake and time scale 0.3.
					if(nan2.GetComponent<Animation>()["dazhao3"].time>0.4f)
					{
						z=6;
						Houzihit10();
					}
					else
					{
						z=5;
						Houzihit6();
					}
					dajitexiao(texiao1,0,0,-55,1.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						if(nan2.GetComponent<Animation>()["dazhao3"].time>0.4f)
						{
							MouseLookcc.layuan=true;
							MouseLookcc.layuanfx=-2;
							Camera.main.GetComponent<CameraShake>().Shake (gameObject, 4, 9);
						}
						if(Random.Range(0,10) < 5)
						{
							dajitexiao(xueji1,86,135,55,1.5f);
							dajitexiao(xueji2,178,135,55,1.5f);
							if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
						if(nan2.GetComponent<Animation>()["dazhao3"].time>0.4f)
						{Time.timeScale=0.3f;}
						// 30 more life on enabled hits in either stage.
						life -=30;
						wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"dazhao_nan2");
					}
				}
				else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
				{
					// Reached for dazhao1_4 when dazhao2new is from 2 to 3 seconds, since the
					// earlier tests took over 3 and under 2. It sets y -3, calls Houzihit7, and
					// counts the combo and slows time to 0.3 with no caozuo_nan2 check.
					mintime2=0.1f;
					z=0;
					y=-3;
					Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.5f, 3);
					Houzihit7();
					lianjicc.lianji++;
					lianjicc.lianjidjs=1;
					dajitexiao(texiao1,0,0,-55,1.5f);
					Time.timeScale=0.3f;
					if(Random.Range(0,10) < 5)
					{
						dajitexiao(xueji1,86,135,55,1.5f);
						dajitexiao(xueji2,178,135,55,1.5f);
						if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
					}
				}
				// A separate if after the else-if chain, so it is checked after whichever branch
				// above ran.
				if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
				{
					mintime2=0.1f;
					// z is minus the distance from nan2, as in nan1's dmyuancheng_yuandi: 4 units
					// gives -4. The score key here is gouzi_nan2.
					z=-Vector3.Distance(nan2.transform.position,gameObject.transform.position)*1;
					Houzihit1();
					dajitexiao(texiao1,0,0,-5,1.5f);
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=-1.5f;
						lianjicc.lianji++;
						lianjicc.lianjidjs=1;
						if(Random.Range(0,10) < 5){
						dajitexiao(xueji1,0,195,-5,1.5f);
						dajitexiao(xueji2,0,185,0,1.5f);
						if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
						}
						wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"gouzi_nan2");
					}
				}
			}
		}
		// Both qigong(Clone) and qigong_dazhao(Clone) need tmpd3. In this else-if chain the first
		// matching name decides the branch, so one contact takes at most one nv1 branch.
		if((other.gameObject.name=="qigong(Clone)" && tmpd3==true) || (other.gameObject.name=="qigong_dazhao(Clone)" && tmpd3==true))
		{
			// nuqi_nv1 gains 1 before the caozuo_nv1 check. qigong_dazhao(Clone) is destroyed on
			// contact, while qigong(Clone) is destroyed only in the disabled branch below.
			zhuangtai.nuqi_nv1++;
			if(other.gameObject.name=="qigong_dazhao(Clone)")
			{
				Destroy(other.gameObject);
			}
			if(nv1.GetComponent<caozuo_nv1>().enabled==true)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs=1;
				Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1, 2.5f);
				dajitexiao(texiao2,0,0,-55,1);
				if(Random.Range(0,10) > 6)
				{
					dajitexiao(xueji1,86,135,55,1);
					dajitexiao(xueji2,178,135,55,1);
					if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
				}
				// A smaller scale than the melee ladder: base 6, pingjia 3 to 7 adds 1, 2, 4, 7 or
				// 10, plus a fifth of gongjiadd_nv1 and 0.4 of buff_gongjiadd. pingjia 6,
				// gongjiadd_nv1 10 and no buff gives 6 + 7 + 2 = 15.
				life -=6;
				if(zhuangtai.pingjia==3){life -=1;}
				else if(zhuangtai.pingjia==4){life -=2;}
				else if(zhuangtai.pingjia==5){life -=4;}
				else if(zhuangtai.pingjia==6){life -=7;}
				else if(zhuangtai.pingjia==7){life -=10;}
				life -= zhuangtai.gongjiadd_nv1 *0.2f;
				
				if(zhuangtai.buff_gongjitime_nv1 >0 || zhuangtai.buff_wuditime_nv1 >0)
				{
					life -= zhuangtai.buff_gongjiadd *0.4f;
				}
				Time.timeScale=0.9f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"qigong_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				// Disabled hits destroy the object and remove 0.5 life, with no combo or score
				// call.
				Destroy(other.gameObject);
				dajitexiao(texiao2,0,0,-55,1);
				life-=0.5f;
			}
			// tmpd3 closes with mintime3 0.3. y and z start at 0 and 0.3 and the paths below
			// change them.
			tmpd3=false;
			tm3=0;
			mintime3=0.3f;
			y=0;
			z=0.3f;
			// A reaction runs always below hard 3, otherwise only with caozuo_nv1 enabled. The
			// landing window uses Houzihit1 with y 0. Plain ground sets y 2 and picks Houzihit1 40
			// percent and Houzihit2 60 percent, since only 6 to 9 exceed 5. In the air it sets y
			// -2.5 and z 2.3 and splits Houzihit6 and Houzihit7 the same way.
			if(zhuangtai.hard<3)
			{
				if(gameObject.GetComponent<CharacterController>().isGrounded==true)
				{
					if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else
					{
						y=2;
						if(Random.Range(0,10) > 5)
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
					y=-2.5f;
					z=2.3f;
					if(Random.Range(0,10) > 5)
					{
						Houzihit6();
					}
					else
					{
						Houzihit7();
					}
				}
			}
			else
			{
				if(nv1.GetComponent<caozuo_nv1>().enabled==true)
				{
					if(gameObject.GetComponent<CharacterController>().isGrounded==true)
					{
						if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
						{
							Houzihit1();
						}
						else
						{
							y=2;
							if(Random.Range(0,10) > 5)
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
						y=-2.5f;
						z=2.3f;
						if(Random.Range(0,10) > 5)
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
		else if(other.gameObject.name=="qishou1(Clone)" && tmpd3==true)
		{
			// qishou1(Clone) has base 10 with the full ladder, half of gongjiadd_nv1 and the full
			// buff bonus, the same scale as the other nv1 skills below.
			if(nv1.GetComponent<caozuo_nv1>().enabled==true){
				lianjicc.lianji++;
				lianjicc.lianjidjs=1;
				dajitexiao(huotexiao,0,0,-55,1);
				if(Random.Range(0,10) > 5)
				{
					dajitexiao(xueji1,86,135,55,1);
					dajitexiao(xueji2,178,135,55,1);
					if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
				}
				life -=10;
				if(zhuangtai.pingjia==3){life -=2.5f;}
				else if(zhuangtai.pingjia==4){life -=5;}
				else if(zhuangtai.pingjia==5){life -=10;}
				else if(zhuangtai.pingjia==6){life -=17.5f;}
				else if(zhuangtai.pingjia==7){life -=25;}
				life -= zhuangtai.gongjiadd_nv1 *0.5f;
				
				if(zhuangtai.buff_gongjitime_nv1 >0 || zhuangtai.buff_wuditime_nv1 >0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				// Sets huoshaotime to 0.6 and resets bingdongtime to 1 and bingdongpd to 0. The
				// bing sources below mirror this with the roles swapped, so each contact
				// overwrites the other kind's values.
				gameObject.GetComponent<ShouweiAnimation>().huoshaotime=0.6f;
				gameObject.GetComponent<ShouweiAnimation>().bingdongtime=1;
				gameObject.GetComponent<ShouweiAnimation>().bingdongpd=0;
				Time.timeScale=0.8f;
				zhuangtai.nuqi_nv1++;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"qishou1_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(huotexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd3=false;
			tm3=0;
			// dazhong for nv1 is set with no target check, and mintime3 becomes 0.5.
			PersonAttack_nv1.dazhong=true;
			mintime3=0.5f;
			y=0;
			z=0.3f;
			if(Random.Range(0,10) >= 0)
			{
				// Plain ground uses y 2, z 5.3 and Houzihit3. The landing window uses Houzihit1.
				// In the air it sets y -1.5 and z 5.3 and splits Houzihit6 and Houzihit7 40/60.
				// There is no hard check here, unlike qigong.
				if(gameObject.GetComponent<CharacterController>().isGrounded==true)
				{
					if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else
					{
						y=2;
						z=5.3f;
						Houzihit3();
					}
				}
				else
				{
					y=-1.5f;
					z=5.3f;
					if(Random.Range(0,10) > 5)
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
		else if(other.gameObject.name=="qishou2" && tmpd3==true)
		{
			// qishou2 matches by name without the (Clone) suffix and has no xueji calls.
			if(nv1.GetComponent<caozuo_nv1>().enabled==true){
				lianjicc.lianji++;
				lianjicc.lianjidjs=1;
				dajitexiao(bingtexiao,0,0,-55,1);
				life -=10;
				if(zhuangtai.pingjia==3){life -=2.5f;}
				else if(zhuangtai.pingjia==4){life -=5;}
				else if(zhuangtai.pingjia==5){life -=10;}
				else if(zhuangtai.pingjia==6){life -=17.5f;}
				else if(zhuangtai.pingjia==7){life -=25;}
				life -= zhuangtai.gongjiadd_nv1 *0.5f;
				
				if(zhuangtai.buff_gongjitime_nv1 >0 || zhuangtai.buff_wuditime_nv1 >0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				gameObject.GetComponent<ShouweiAnimation>().bingdongtime=0.6f;
				gameObject.GetComponent<ShouweiAnimation>().huoshaotime=1;
				gameObject.GetComponent<ShouweiAnimation>().huoshaopd=0;
				MouseLookcc.layuan=true;
				// layuanfx is ten times nv1's bingwu time: 0.25 seconds gives 2.5.
				MouseLookcc.layuanfx=nv1.GetComponent<Animation>()["bingwu"].time*10;
				zhuangtai.nuqi_nv1++;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"qishou2_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(bingtexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd3=false;
			tm3=0;
			PersonAttack_nv1.dazhong=true;
			// mintime3 is 0.5 while bingwu is playing on nv1, otherwise 0.15.
			if(nv1.GetComponent<Animation>().IsPlaying("bingwu")){mintime3=0.5f;}else{mintime3=0.15f;}
			y=0;
			z=0.3f;
			if(Random.Range(0,10) >= 0)
			{
				if(gameObject.GetComponent<CharacterController>().isGrounded==true)
				{
					if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else
					{
						// Plain ground and air both use z -0.05, with Houzihit3 on the ground.
						y=2;
						z=-0.05f;
						Houzihit3();
					}
				}
				else
				{
					y=-1.5f;
					z=-0.05f;
					if(Random.Range(0,10) > 5)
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
		else if(other.gameObject.name=="bing1(Clone)" && tmpd3==true)
		{
			// bing1(Clone) has base 20. On enabled hits it also slows time to 0.9, sets layuanfx
			// to 2 and adds 2 nuqi_nv1.
			if(nv1.GetComponent<caozuo_nv1>().enabled==true){
				lianjicc.lianji++;
				lianjicc.lianjidjs=1;
				dajitexiao(bingtexiao,0,0,-55,1);
				life -=20;
				if(zhuangtai.pingjia==3){life -=2.5f;}
				else if(zhuangtai.pingjia==4){life -=5;}
				else if(zhuangtai.pingjia==5){life -=10;}
				else if(zhuangtai.pingjia==6){life -=17.5f;}
				else if(zhuangtai.pingjia==7){life -=25;}
				life -= zhuangtai.gongjiadd_nv1 *0.5f;
				
				if(zhuangtai.buff_gongjitime_nv1 >0 || zhuangtai.buff_wuditime_nv1 >0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale=0.9f;
				gameObject.GetComponent<ShouweiAnimation>().bingdongtime=0.6f;
				gameObject.GetComponent<ShouweiAnimation>().huoshaotime=1;
				gameObject.GetComponent<ShouweiAnimation>().huoshaopd=0;
				MouseLookcc.layuan=true;
				MouseLookcc.layuanfx=2;
				zhuangtai.nuqi_nv1+=2;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(2,"bing1_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(bingtexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd3=false;
			tm3=0;
			PersonAttack_nv1.dazhong=true;
			mintime3=0.5f;
			y=0;
			z=0.3f;
			if(Random.Range(0,10) >= 0)
			{
				// A grounded hit calls Houzihitfukong with y 1.2. In the air it sets y -3.5 and z
				// 5.3 and picks Houzihit6 or Houzihit7.
				if(gameObject.GetComponent<CharacterController>().isGrounded==true)
				{
					y=1.2f;
					Houzihitfukong();
				}
				else
				{
					y=-3.5f;
					z=5.3f;
					if(Random.Range(0,10) > 5)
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
		else if(other.gameObject.name=="bing2(Clone)" && tmpd3==true)
		{
			if(nv1.GetComponent<caozuo_nv1>().enabled==true){
				lianjicc.lianji++;
				lianjicc.lianjidjs=1;
				dajitexiao(bingtexiao,0,0,-55,1);
				// bing2(Clone) has base 30 and bingdongtime 0.5, and adds only 0.5 nuqi_nv1.
				life -=30;
				if(zhuangtai.pingjia==3){life -=2.5f;}
				else if(zhuangtai.pingjia==4){life -=5;}
				else if(zhuangtai.pingjia==5){life -=10;}
				else if(zhuangtai.pingjia==6){life -=17.5f;}
				else if(zhuangtai.pingjia==7){life -=25;}
				life -= zhuangtai.gongjiadd_nv1 *0.5f;
				
				if(zhuangtai.buff_gongjitime_nv1 >0 || zhuangtai.buff_wuditime_nv1 >0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale=0.9f;
				gameObject.GetComponent<ShouweiAnimation>().bingdongtime=0.5f;
				gameObject.GetComponent<ShouweiAnimation>().huoshaotime=1;
				gameObject.GetComponent<ShouweiAnimation>().huoshaopd=0;
				zhuangtai.nuqi_nv1+=0.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f,"bing2_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(bingtexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd3=false;
			tm3=0;
			PersonAttack_nv1.dazhong=true;
			mintime3=0.6f;
			y=0;
			z=0.3f;
			if(Random.Range(0,10) >= 0)
			{
				if(gameObject.GetComponent<CharacterController>().isGrounded==true)
				{
					// Grounded bing2 hits use z 1 and a 40/60 split of Houzihit1 and Houzihit2. In
					// the air it sets y -3.5 and z 1.
					z=1f;
					if(Random.Range(0,10) > 5)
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
					y=-3.5f;
					z=1;
					if(Random.Range(0,10) > 5)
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
		else if(other.gameObject.name=="bing2jiansu" && tmpd3==true)
		{
			// bing2jiansu takes no life and calls no Houzihit method. It counts a combo with no
			// caozuo_nv1 check, sets bingdongtime to 0.1 and closes tmpd3 with mintime3 0.7.
			lianjicc.lianji++;
			lianjicc.lianjidjs=1;
			dajitexiao(bingtexiao,0,0,-55,1);
			gameObject.GetComponent<ShouweiAnimation>().bingdongtime=0.1f;
			gameObject.GetComponent<ShouweiAnimation>().huoshaotime=1;
			gameObject.GetComponent<ShouweiAnimation>().huoshaopd=0;
			
			tmpd3=false;
			tm3=0;
			PersonAttack_nv1.dazhong=true;
			mintime3=0.7f;
			y=0;
			z=0;
		}
		else if(other.gameObject.name=="bing3(Clone)" && tmpd3==true)
		{
			if(nv1.GetComponent<caozuo_nv1>().enabled==true){
				lianjicc.lianji++;
				lianjicc.lianjidjs=1;
				dajitexiao(bingtexiao,0,0,-55,1);
				// bing3(Clone) has base 100, the largest nv1 base, with a shake of 3.5 and 8 and 5
				// nuqi_nv1.
				life -=100;
				if(zhuangtai.pingjia==3){life -=2.5f;}
				else if(zhuangtai.pingjia==4){life -=5;}
				else if(zhuangtai.pingjia==5){life -=10;}
				else if(zhuangtai.pingjia==6){life -=17.5f;}
				else if(zhuangtai.pingjia==7){life -=25;}
				life -= zhuangtai.gongjiadd_nv1 *0.5f;
				
				if(zhuangtai.buff_gongjitime_nv1 >0 || zhuangtai.buff_wuditime_nv1 >0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale=0.8f;
				gameObject.GetComponent<ShouweiAnimation>().bingdongtime=0.4f;
				gameObject.GetComponent<ShouweiAnimation>().huoshaotime=1;
				gameObject.GetComponent<ShouweiAnimation>().huoshaopd=0;
				Camera.main.GetComponent<CameraShake>().Shake (gameObject, 3.5f, 8);
				zhuangtai.nuqi_nv1+=5;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(4,"bing3_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(bingtexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd3=false;
			tm3=0;
			PersonAttack_nv1.dazhong=true;
			mintime3=0.3f;
			y=0;
			z=0.3f;
			if(Random.Range(0,10) >= 0)
			{
				// Both the grounded and the air path call Houzihit10 with z 8.
				if(gameObject.GetComponent<CharacterController>().isGrounded==true)
				{
					z=8;
					Houzihit10();
				}
				else
				{
					z=8;
					Houzihit10();
				}
			}
		}
		else if(other.gameObject.name=="huo1(Clone)" && tmpd3==true)
		{
			if(nv1.GetComponent<caozuo_nv1>().enabled==true){
				lianjicc.lianji++;
				lianjicc.lianjidjs=1;
				dajitexiao(huotexiao,0,0,-55,1);
				// huo1(Clone) has base 20, sets layuanfx to -2 and adds 1 nuqi_nv1.
				life -=20;
				if(zhuangtai.pingjia==3){life -=2.5f;}
				else if(zhuangtai.pingjia==4){life -=5;}
				else if(zhuangtai.pingjia==5){life -=10;}
				else if(zhuangtai.pingjia==6){life -=17.5f;}
				else if(zhuangtai.pingjia==7){life -=25;}
				life -= zhuangtai.gongjiadd_nv1 *0.5f;
				
				if(zhuangtai.buff_gongjitime_nv1 >0 || zhuangtai.buff_wuditime_nv1 >0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale=0.9f;
				gameObject.GetComponent<ShouweiAnimation>().huoshaotime=0.6f;
				gameObject.GetComponent<ShouweiAnimation>().bingdongtime=1;
				gameObject.GetComponent<ShouweiAnimation>().bingdongpd=0;
				MouseLookcc.layuan=true;
				MouseLookcc.layuanfx=-2;
				zhuangtai.nuqi_nv1+=1;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(2,"huo1_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(huotexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd3=false;
			tm3=0;
			PersonAttack_nv1.dazhong=true;
			mintime3=0.5f;
			y=0;
			z=0.3f;
			if(Random.Range(0,10) >= 0)
			{
				// huo1 ignores the ground state: it always sets y 3.5 and z 1.3 and splits
				// Houzihit6 and Houzihit7 40/60.
				y=3.5f;
				z=1.3f;
				if(Random.Range(0,10) > 5)
				{
					Houzihit6();
				}
				else
				{
					Houzihit7();
				}
			}
		}
		else if(other.gameObject.name=="huo2(Clone)" && tmpd3==true)
		{
			if(nv1.GetComponent<caozuo_nv1>().enabled==true){
				lianjicc.lianji++;
				lianjicc.lianjidjs=1;
				dajitexiao(huotexiao,0,0,-55,1);
				// huo2(Clone) has base 60 and huoshaotime 0.3, with no time-scale change.
				life -=60;
				if(zhuangtai.pingjia==3){life -=2.5f;}
				else if(zhuangtai.pingjia==4){life -=5;}
				else if(zhuangtai.pingjia==5){life -=10;}
				else if(zhuangtai.pingjia==6){life -=17.5f;}
				else if(zhuangtai.pingjia==7){life -=25;}
				life -= zhuangtai.gongjiadd_nv1 *0.5f;
				
				if(zhuangtai.buff_gongjitime_nv1 >0 || zhuangtai.buff_wuditime_nv1 >0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				gameObject.GetComponent<ShouweiAnimation>().huoshaotime=0.3f;
				gameObject.GetComponent<ShouweiAnimation>().bingdongtime=1;
				gameObject.GetComponent<ShouweiAnimation>().bingdongpd=0;
				zhuangtai.nuqi_nv1++;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"huo2_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(huotexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd3=false;
			tm3=0;
			PersonAttack_nv1.dazhong=true;
			mintime3=0.5f;
			y=0;
			z=0.3f;
			if(Random.Range(0,10) >= 0)
			{
				if(gameObject.GetComponent<CharacterController>().isGrounded==true)
				{
					// Grounded huo2 hits use z 5 with Houzihit3 40 percent and Houzihit10 60
					// percent. In the air it sets y -3.5 and z 7.
					z=5f;
					if(Random.Range(0,10) > 5)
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
					y=-3.5f;
					z=7;
					if(Random.Range(0,10) > 5)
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
		else if(other.gameObject.name=="huo3" && tmpd3==true)
		{
			if(nv1.GetComponent<caozuo_nv1>().enabled==true){
				lianjicc.lianji++;
				lianjicc.lianjidjs=1;
				dajitexiao(huotexiao,0,0,-55,1);
				// huo3 matches without the (Clone) suffix. It has base 20 and huoshaotime 0.1,
				// slows time to 0.7 and adds only 0.5 nuqi_nv1.
				life -=20;
				if(zhuangtai.pingjia==3){life -=2.5f;}
				else if(zhuangtai.pingjia==4){life -=5;}
				else if(zhuangtai.pingjia==5){life -=10;}
				else if(zhuangtai.pingjia==6){life -=17.5f;}
				else if(zhuangtai.pingjia==7){life -=25;}
				life -= zhuangtai.gongjiadd_nv1 *0.5f;
				if(zhuangtai.buff_gongjitime_nv1 >0 || zhuangtai.buff_wuditime_nv1 >0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				gameObject.GetComponent<ShouweiAnimation>().huoshaotime=0.1f;
				gameObject.GetComponent<ShouweiAnimation>().bingdongtime=1;
				gameObject.GetComponent<ShouweiAnimation>().bingdongpd=0;
				Camera.main.GetComponent<CameraShake>().Shake (gameObject, 2, 5);
				MouseLookcc.layuan=true;
				MouseLookcc.layuanfx=2;
				Time.timeScale=0.7f;
				zhuangtai.nuqi_nv1+=0.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f,"huo3_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(huotexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd3=false;
			tm3=0;
			PersonAttack_nv1.dazhong=true;
			mintime3=0.3f;
			y=0;
			z=0.3f;
			if(Random.Range(0,10) >= 0)
			{
				if(gameObject.GetComponent<CharacterController>().isGrounded==true)
				{
					// Grounded huo3 hits pick Houzihit3 or Houzihit2 with z 5; the air case
					// matches huo2.
					z=5f;
					if(Random.Range(0,10) > 5)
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
					y=-3.5f;
					z=7;
					if(Random.Range(0,10) > 5)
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
		else if(other.gameObject.name=="dazhao1(Clone)" && tmpd3==true)
		{
			// nuqi_nv1 is set to 0 on any gated dazhao1(Clone) contact, before the caozuo_nv1
			// check.
			zhuangtai.nuqi_nv1=0;
			if(nv1.GetComponent<caozuo_nv1>().enabled==true){
				lianjicc.lianji++;
				lianjicc.lianjidjs=1;
				dajitexiao(bingtexiao,0,0,-55,1);
				life -=30;
				if(zhuangtai.pingjia==3){life -=2.5f;}
				else if(zhuangtai.pingjia==4){life -=5;}
				else if(zhuangtai.pingjia==5){life -=10;}
				else if(zhuangtai.pingjia==6){life -=17.5f;}
				else if(zhuangtai.pingjia==7){life -=25;}
				life -= zhuangtai.gongjiadd_nv1 *0.5f;
				
				if(zhuangtai.buff_gongjitime_nv1 >0 || zhuangtai.buff_wuditime_nv1 >0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale=0.9f;
				gameObject.GetComponent<ShouweiAnimation>().bingdongtime=0.9f;
				gameObject.GetComponent<ShouweiAnimation>().huoshaotime=1;
				gameObject.GetComponent<ShouweiAnimation>().huoshaopd=0;
				// The shake's last argument and layuanfx both follow nv1's binghuodazhao time. At
				// 2 seconds the shake gets 3 and layuanfx gets 0.5; before 1.5 seconds layuanfx is
				// negative.
				Camera.main.GetComponent<CameraShake>().Shake (gameObject, 2, nv1.GetComponent<Animation>()["binghuodazhao"].time+1);
				MouseLookcc.layuan=true;
				MouseLookcc.layuanfx=nv1.GetComponent<Animation>()["binghuodazhao"].time-1.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f,"dazhao_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(bingtexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd3=false;
			tm3=0;
			PersonAttack_nv1.dazhong=true;
			mintime3=0.5f;
			y=0;
			// z starts at 0.05. The grounded path sets it to 0 and the air path to 1, with y -3.5.
			z=0.05f;
			if(Random.Range(0,10) >= 0)
			{
				if(gameObject.GetComponent<CharacterController>().isGrounded==true)
				{
					z=0;
					if(Random.Range(0,10) > 5)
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
					y=-3.5f;
					z=1;
					if(Random.Range(0,10) > 5)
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
		// A separate if, so nv2 sources are still checked after an nv1 branch ran; within this
		// chain only the first matching name applies. The arrow is destroyed and nuqi_nv2 gains 1
		// before the caozuo_nv2 check.
		if(other.gameObject.name=="jian(Clone)" && tmpd4==true)
		{
			zhuangtai.nuqi_nv2++;
			Destroy(other.gameObject);
			if(nv2.GetComponent<caozuo_nv2>().enabled==true)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs=1;
				Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.5f, 2);
				dajitexiao(gongtexiao,0,0,-55,1);
				if(Random.Range(0,10) > 6)
				{
					dajitexiao(xueji1,86,135,55,1);
					dajitexiao(xueji2,178,135,55,1);
					if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
				}
				// Base 8 with the small ladder, a fifth of gongjiadd_nv2 and 0.4 of the buff
				// bonus. pingjia 7, gongjiadd_nv2 5 and buff_gongjiadd 10 gives 8 + 10 + 1 + 4 =
				// 23.
				life -=8;
				if(zhuangtai.pingjia==3){life -=1;}
				else if(zhuangtai.pingjia==4){life -=2;}
				else if(zhuangtai.pingjia==5){life -=4;}
				else if(zhuangtai.pingjia==6){life -=7;}
				else if(zhuangtai.pingjia==7){life -=10;}
				life -= zhuangtai.gongjiadd_nv2 *0.2f;
				if(zhuangtai.buff_gongjitime_nv2 >0 || zhuangtai.buff_wuditime_nv2 >0)
				{
					life -= zhuangtai.buff_gongjiadd *0.4f;
				}
				// Activates jian[jiannum], resets its showtime, then advances jiannum and wraps it
				// from 11 to 0, so twelve entries are reused in turn. An enabled hit at jiannum 11
				// uses entry 11, and the next hit starts again at 0.
				jian[jiannum].active=true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime=0;
				if(jiannum==11)
				{
					jiannum=0;
				}
				else
				{
					jiannum++;
				}
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"jian_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(gongtexiao,0,0,-55,1);
				life -=0.5f;
			}
			tmpd4=false;
			tm4=0;
			PersonAttack_nv2.dazhong=true;
			// mintime4 is 0.05, the shortest value set in this method.
			mintime4=0.05f;
			y=0;
			z=0.3f;
			// The hard split applies here with caozuo_nv2. z is 1 on plain ground and in the
			// landing window; the air case sets y 1 and z 2.3 with a 40/60 split of Houzihit6 and
			// Houzihit7.
			if(zhuangtai.hard<3)
			{
				if(gameObject.GetComponent<CharacterController>().isGrounded==true)
				{
					z=1;
					if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else
					{
						if(Random.Range(0,10) > 5)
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
					y=1;
					z=2.3f;
					if(Random.Range(0,10) > 5)
					{
						Houzihit6();
					}
					else
					{
						Houzihit7();
					}
				}
			}
			else
			{
				if(nv2.GetComponent<caozuo_nv2>().enabled==true)
				{
					if(gameObject.GetComponent<CharacterController>().isGrounded==true)
					{
						z=1;
						if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
						{
							Houzihit1();
						}
						else
						{
							if(Random.Range(0,10) > 5)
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
						y=1;
						z=2.3f;
						if(Random.Range(0,10) > 5)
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
		else if(other.gameObject.name=="shengsuocc" && tmpd4==true && gameObject.transform==nv2.GetComponent<PersonAnimation_nv2>().target_guai)
		{
			// Only reached when guagou is false. It still needs nv2's target_guai to be this
			// transform, and the distance must be under 22. Enabled damage is 4 plus the ladder,
			// with no gongjiadd_nv2 or buff term, and nuqi_nv2 gains 3.
			if(Vector3.Distance(nv2.transform.position,gameObject.transform.position) < 22)
			{
				
				PersonAttack_nv2.shengzistop=true;
				Destroy(other.gameObject);
				if(nv2.GetComponent<caozuo_nv2>().enabled==true)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs=1;
					Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.5f, 4);
					dajitexiao(gongtexiao,0,0,-55,1);
					if(Random.Range(0,10) > 6)
					{
						dajitexiao(xueji1,86,135,55,1);
						dajitexiao(xueji2,178,135,55,1);
						if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
					}
					life -=4;
					if(zhuangtai.pingjia==3){life -=2.5f;}
					else if(zhuangtai.pingjia==4){life -=5;}
					else if(zhuangtai.pingjia==5){life -=10;}
					else if(zhuangtai.pingjia==6){life -=17.5f;}
					else if(zhuangtai.pingjia==7){life -=25;}
					zhuangtai.nuqi_nv2 +=3;
					wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"jian_nv2");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}
				else
				{
					dajitexiao(gongtexiao,0,0,-55,1);
					life -=0.5f;
				}
				tmpd4=false;
				tm4=0;
				PersonAttack_nv2.dazhong=true;
				mintime4=0.05f;
				y=0;
				z=0.3f;
				// There is no hard check. The landing window uses Houzihit1. Plain ground sets y 2
				// with Houzihit1 or Houzihit2. The air case sets y -1 and z 2.3.
				if(Random.Range(0,10) >= 0)
				{
					if(gameObject.GetComponent<CharacterController>().isGrounded==true)
					{
						if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
						{
							Houzihit1();
						}
						else
						{
							y=2;
							if(Random.Range(0,10) > 5)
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
						y=-1;
						z=2.3f;
						if(Random.Range(0,10) > 5)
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
		else if((other.gameObject.name=="jian_huali1(Clone)" && tmpd4==true) || (other.gameObject.name=="jian_konghuali1(Clone)" && tmpd4==true))
		{
			// gongtexiao and the xueji calls appear only on the 30 percent roll. Damage uses a 2,
			// 4, 8, 14, 20 ladder and 0.4 of gongjiadd_nv2, 0.5 times 0.8. pingjia 4,
			// gongjiadd_nv2 10 and no buff gives 8 + 4 + 4 = 16.
			if(nv2.GetComponent<caozuo_nv2>().enabled==true)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs=1;
				Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1, 2);
				if(Random.Range(0,10) > 6)
				{
					dajitexiao(gongtexiao,0,0,-55,1);
					dajitexiao(xueji1,86,135,55,1);
					dajitexiao(xueji2,178,135,55,1);
					if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
				}
				life -=8;
				if(zhuangtai.pingjia==3){life -=2;}
				else if(zhuangtai.pingjia==4){life -=4;}
				else if(zhuangtai.pingjia==5){life -=8;}
				else if(zhuangtai.pingjia==6){life -=14;}
				else if(zhuangtai.pingjia==7){life -=20;}
				life -= zhuangtai.gongjiadd_nv2 *0.5f*0.8f;
				if(zhuangtai.buff_gongjitime_nv2 >0 || zhuangtai.buff_wuditime_nv2 >0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				jian[jiannum].active=true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime=0;
				if(jiannum==11)
				{
					jiannum=0;
				}
				else
				{
					jiannum++;
				}
				// nuqi_nv2 gains only 0.2 for these two names, against 1 for jian(Clone).
				zhuangtai.nuqi_nv2+=0.2f;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f,"huali_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				if(Random.Range(0,10) > 6)
				{dajitexiao(gongtexiao,0,0,-55,1);}
				life -=0.5f;
			}
			tmpd4=false;
			tm4=0;
			PersonAttack_nv2.dazhong=true;
			// mintime4 is 0.1 with z 1. The air case raises z to 4 and sets y -2. There is no hard
			// check.
			mintime4=0.1f;
			y=0;
			z=1;
			if(Random.Range(0,10) >= 0)
			{
				if(gameObject.GetComponent<CharacterController>().isGrounded==true)
				{
					if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else if(Random.Range(0,10) > 5)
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
					z=4;
					y=-2;
					if(Random.Range(0,10) > 5)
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
		else if((other.gameObject.name=="jian_zhongji(Clone)" && tmpd4==true) || (other.gameObject.name=="jian_zhongji1(Clone)" && tmpd4==true))
		{
			// Base 35. The chuxue call here also needs the object to be grounded. BloodAmount
			// rises under the same 40 percent rule as the nan1 weapon.
			if(nv2.GetComponent<caozuo_nv2>().enabled==true)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs=1;
				MouseLookcc.layuan=true;
				MouseLookcc.layuanfx=2;
				dajitexiao(gongtexiao,0,0,-55,1);
				if(Random.Range(0,10) > 5)
				{
					dajitexiao(xueji1,86,135,55,1);
					dajitexiao(xueji2,178,135,55,1);
					if(gameObject.GetComponent<CharacterController>().isGrounded==true && !gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
				}
				life -=35;
				if(zhuangtai.pingjia==3){life -=2.5f;}
				else if(zhuangtai.pingjia==4){life -=5;}
				else if(zhuangtai.pingjia==5){life -=10;}
				else if(zhuangtai.pingjia==6){life -=17.5f;}
				else if(zhuangtai.pingjia==7){life -=25;}
				life -= zhuangtai.gongjiadd_nv2 *0.5f;
				if(zhuangtai.buff_gongjitime_nv2 >0 || zhuangtai.buff_wuditime_nv2 >0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				if(BleedBehavior.BloodAmount<0.2f && Random.Range(0,10) > 5)
				{
					BleedBehavior.BloodAmount+=0.5f;
				}
				BleedBehavior.minBloodAmount=0;
				zhuangtai.nuqi_nv2 +=5;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(3,"zhongji_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(gongtexiao,0,0,-55,1);
				life -=0.5f;
			}
			tmpd4=false;
			tm4=0;
			PersonAttack_nv2.dazhong=true;
			mintime4=0.3f;
			y=0;
			z=6;
			// Both names close tmpd4 with mintime4 0.3 and z 6. jian_zhongji(Clone) then picks a
			// ground or air reaction, with z 9 and y -2 in the air. jian_zhongji1(Clone) instead
			// sets z 0.2 and y 1 and calls Houzihitfukong.
			if(other.gameObject.name=="jian_zhongji(Clone)")
			{
				if(gameObject.GetComponent<CharacterController>().isGrounded==true)
				{
					if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else if(Random.Range(0,10) > 5)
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
					z=9;
					y=-2;
					if(Random.Range(0,10) > 5)
					{
						Houzihit6();
					}
					else
					{
						Houzihit7();
					}
				}
			}
			else if(other.gameObject.name=="jian_zhongji1(Clone)")
			{
				z=0.2f;
				y=1;
				Houzihitfukong();
			}
		}
		else if(other.gameObject.name=="jian_huali2(Clone)" && tmpd4==true)
		{
			// jian_huali2 takes no life. It destroys the object, closes tmpd4 and activates
			// jian_dingshen with all its children, whose contacts use their own gate below.
			Destroy(other.gameObject);
			tmpd4=false;
			tm4=0;
			PersonAttack_nv2.dazhong=true;
			mintime4=0.1f;
			jian_dingshen.SetActiveRecursively(true);
		}
		else if(other.gameObject.name=="jian_dingshen" && tmpd_nv2dingshen==true && life>0)
		{
			// jian_dingshen has its own gate, tmpd_nv2dingshen, and also needs life above 0, so an
			// object already at 0 ignores it. It removes 4 life with caozuo_nv2 enabled and 0.1
			// otherwise, with no ladder or buff.
			if(nv2.GetComponent<caozuo_nv2>().enabled==true)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs=1;
				Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1, 1);
				// The angle is Random.Range(0,360), an integer from 0 to 359.
				dajitexiao(gongtexiao,0,0,Random.Range(0,360),1);
				if(Random.Range(0,10) > 6)
				{
					dajitexiao(xueji1,86,135,55,1);
					dajitexiao(xueji2,178,135,55,1);
					if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
				}
				life -=4;
				zhuangtai.nuqi_nv2+=0.1f;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"suoming_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				dajitexiao(gongtexiao,0,0,Random.Range(0,360),1);
				life -=0.1f;
			}
			// Closes only tmpd_nv2dingshen, so tmpd4 sources such as jian(Clone) still count while
			// jian_dingshen is on cooldown. Both y and z are 0.
			tmpd_nv2dingshen=false;
			tm_nv2dingshen=0;
			PersonAttack_nv2.dazhong=true;
			mintime_nv2dingshen=0.15f;
			y=0;
			z=0;
			if(gameObject.GetComponent<CharacterController>().isGrounded==true)
			{
				if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
				{
					Houzihit1();
				}
				else if(Random.Range(0,10) > 5)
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
				if(Random.Range(0,10) > 5)
				{Houzihit6();}
				else{Houzihit7();}
			}
		}
		else if(other.gameObject.name=="dazhao1_qy(Clone)" && tmpd4==true)
		{
			if(nv2.GetComponent<caozuo_nv2>().enabled==true)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs=1;
				Camera.main.GetComponent<CameraShake>().Shake (gameObject, 1.6f, 5);
				if(Random.Range(0,10) > 6)
				{
					dajitexiao(gongtexiao,0,0,-55,1);
					dajitexiao(xueji1,86,135,55,1);
					dajitexiao(xueji2,178,135,55,1);
					if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
				}
				// dazhao1_qy(Clone) has base 10 and, like jian(Clone), uses the next jian entry on
				// enabled hits.
				life -=10;
				if(zhuangtai.pingjia==3){life -=2.5f;}
				else if(zhuangtai.pingjia==4){life -=5;}
				else if(zhuangtai.pingjia==5){life -=10;}
				else if(zhuangtai.pingjia==6){life -=17.5f;}
				else if(zhuangtai.pingjia==7){life -=25;}
				life -= zhuangtai.gongjiadd_nv2 *0.5f;
				
				if(zhuangtai.buff_gongjitime_nv2 >0 || zhuangtai.buff_wuditime_nv2 >0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				jian[jiannum].active=true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime=0;
				if(jiannum==11)
				{
					jiannum=0;
				}
				else
				{
					jiannum++;
				}
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"dazhao_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				if(Random.Range(0,10) > 6)
				{dajitexiao(gongtexiao,0,0,-55,1);}
				life -=0.5f;
			}
			tmpd4=false;
			tm4=0;
			PersonAttack_nv2.dazhong=true;
			mintime4=0.2f;
			y=0;
			z=1;
			if(Random.Range(0,10) >= 0)
			{
				if(gameObject.GetComponent<CharacterController>().isGrounded==true)
				{
					if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else if(Random.Range(0,10) > 5)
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
					z=4;
					y=-2;
					if(Random.Range(0,10) > 5)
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
		else if(other.gameObject.name=="dazhao2(Clone)" && tmpd4==true)
		{
			if(nv2.GetComponent<caozuo_nv2>().enabled==true)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs=1;
				MouseLookcc.layuan=true;
				MouseLookcc.layuanfx=2;
				Camera.main.GetComponent<CameraShake>().Shake (gameObject, 3, 7);
				// Random.Range(0,10) above 3 gives a 60 percent chance of gongtexiao and the xueji
				// calls.
				if(Random.Range(0,10) > 3)
				{
					dajitexiao(gongtexiao,0,0,-55,1);
					dajitexiao(xueji1,86,135,55,1);
					dajitexiao(xueji2,178,135,55,1);
					if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
				}
				// Base 160, the largest single base in this method.
				life -=160;
				if(zhuangtai.pingjia==3){life -=2.5f;}
				else if(zhuangtai.pingjia==4){life -=5;}
				else if(zhuangtai.pingjia==5){life -=10;}
				else if(zhuangtai.pingjia==6){life -=17.5f;}
				else if(zhuangtai.pingjia==7){life -=25;}
				life -= zhuangtai.gongjiadd_nv2 *0.5f;
				
				if(zhuangtai.buff_gongjitime_nv2 >0 || zhuangtai.buff_wuditime_nv2 >0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				jian[jiannum].active=true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime=0;
				if(jiannum==11)
				{
					jiannum=0;
				}
				else
				{
					jiannum++;
				}
				wupin.GetComponent<lianjicc>().addpingjia_nv2(2,"dazhao_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			else
			{
				if(Random.Range(0,10) > 6)
				{dajitexiao(gongtexiao,0,0,-55,1);}
				life -=0.5f;
			}
			tmpd4=false;
			tm4=0;
			PersonAttack_nv2.dazhong=true;
			mintime4=0.5f;
			y=0;
			z=5;
			if(Random.Range(0,10) >= 0)
			{
				// Houzihit10 with z 5 at any hard level and ground state.
				Houzihit10();
			}
		}
		else if(other.gameObject.name=="qishou1cc(Clone)" && tmpd3==true)
		{
			// qishou1cc(Clone) uses tmpd3 and nv1's gongjiadd and buff fields, though it sits in
			// the nv2 chain. It is only checked when no earlier name in this chain matched. There
			// is no caozuo_nv1 check and no dazhong or score call; the base is 20.
			lianjicc.lianji++;
			lianjicc.lianjidjs=1;
			dajitexiao(huotexiao,0,0,-55,1);
			if(Random.Range(0,10) > 5)
			{
				dajitexiao(xueji1,86,135,55,1);
				dajitexiao(xueji2,178,135,55,1);
				if(!gameObject.GetComponent<ShouweiAnimation>().guagou){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
			}
			life -=20;
			if(zhuangtai.pingjia==3){life -=2.5f;}
			else if(zhuangtai.pingjia==4){life -=5;}
			else if(zhuangtai.pingjia==5){life -=10;}
			else if(zhuangtai.pingjia==6){life -=17.5f;}
			else if(zhuangtai.pingjia==7){life -=25;}
			life -= zhuangtai.gongjiadd_nv1 *0.5f;
			
			if(zhuangtai.buff_gongjitime_nv1 >0 || zhuangtai.buff_wuditime_nv1 >0)
			{
				life -= zhuangtai.buff_gongjiadd;
			}
			Time.timeScale=0.8f;
			zhuangtai.nuqi_nv1++;
			shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			tmpd3=false;
			tm3=0;
			mintime3=0.5f;
			y=0;
			z=0.3f;
			if(Random.Range(0,10) >= 0)
			{
				if(gameObject.GetComponent<CharacterController>().isGrounded==true)
				{
					if(gameObject.GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
					{
						Houzihit1();
					}
					else
					{
						y=2;
						z=5.3f;
						Houzihit3();
					}
				}
				else
				{
					y=-1.5f;
					z=5.3f;
					if(Random.Range(0,10) > 5)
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
		else if(other.gameObject.name=="Bip01 L Toe0Nub" && tmpd4==true || other.gameObject.name=="Bip01 R Toe0Nub" && tmpd4==true)
		{
			// && binds tighter than ||, so the test reads as either toe name with tmpd4 open. The
			// enabled part removes only the ladder, half of gongjiadd_nv2 and the buff bonus, with
			// no base.
			if(nv2.GetComponent<caozuo_nv2>().enabled==true)
			{
				lianjicc.lianji++;
				lianjicc.lianjidjs=1;
				MouseLookcc.layuan=true;
				MouseLookcc.layuanfx=2;
				dajitexiao(texiao2,0,0,-55,1);
				if(Random.Range(0,10) > 5)
				{
					dajitexiao(xueji1,86,135,55,1);
					dajitexiao(xueji2,178,135,55,1);
					// chuxue needs the object to be grounded here; there is no guagou test.
					if(gameObject.GetComponent<CharacterController>().isGrounded==true){xueji3.GetComponent<xueji1>().chuxue(gameObject);}
				}
				if(zhuangtai.pingjia==3){life -=2.5f;}
				else if(zhuangtai.pingjia==4){life -=5;}
				else if(zhuangtai.pingjia==5){life -=10;}
				else if(zhuangtai.pingjia==6){life -=17.5f;}
				else if(zhuangtai.pingjia==7){life -=25;}
				life -= zhuangtai.gongjiadd_nv2 *0.5f;
				if(zhuangtai.buff_gongjitime_nv2 >0 || zhuangtai.buff_wuditime_nv2 >0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				if(BleedBehavior.BloodAmount<0.2f && Random.Range(0,10) > 5)
				{
					BleedBehavior.BloodAmount+=0.5f;
				}
				BleedBehavior.minBloodAmount=0;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(3,"zhongji_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			tmpd4=false;
			tm4=0;
			PersonAttack_nv2.dazhong=true;
			// The kongzhongdiaoxue time then adds 15 under 2.2 seconds or 25 from 2.2 on, for any
			// caozuo_nv2 state. Enabled, pingjia 4, gongjiadd_nv2 0, no buff at 1 second gives 5 +
			// 15 = 20; disabled at 3 seconds gives 25.
			if(nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time<2.2f)
			{
				mintime4=0.25f;
				z=0.2f;
				y=0.1f;
				Houzihitfukong();
				life -=15;
			}
			else
			{
				mintime4=0.1f;
				z=1;
				y=0.22f;
				Houzihitfukong();
				life -=25;
			}
		}
		// The death branch runs for any life at or below 0, including values well below 0 after a
		// large hit such as bing3's 100.
		if(life<=0)
		{
			// siwang is used when grounded and siwangkong in the air, with the same 0, 195, -5,
			// 0.5 arguments in either branch of the red test.
			if(zhuangtai.red==true)
			{
				if(gameObject.GetComponent<CharacterController>().isGrounded==true)
				{
					dajitexiao(siwang,0,195,-5,0.5f);
				}
				else
				{
					dajitexiao(siwangkong,0,195,-5,0.5f);
				}
			}
			else
			{
				if(gameObject.GetComponent<CharacterController>().isGrounded==true)
				{
					dajitexiao(siwang,0,195,-5,0.5f);
				}
				else
				{
					dajitexiao(siwangkong,0,195,-5,0.5f);
				}
			}
			// jinghua_open on jingyuan receives ShouweiCaozuo's target object before open() is
			// called, so the target is in place when open runs.
			jingyuan.GetComponent<jinghua_open>().target= gameObject.GetComponent<ShouweiCaozuo>().target.gameObject;
			jingyuan.GetComponent<jinghua_open>().open();
			
			// guai.chouhen is reset to 0, and the object moves to a fixed far-off position before
			// Destroy. Destroy takes effect after the current frame's updates, so the lines after
			// it in this method still run.
			guai.chouhen=0;
			gameObject.transform.position = new Vector3(10000,-10000,100000);
			// Game time drops to 0.3 only when ShouweiCaozuo's target is nv2, nan1, nan2 or nv1
			// and that character's caozuo component is enabled. Any other target leaves timeScale
			// at whatever the hit set.
			if(gameObject.GetComponent<ShouweiCaozuo>().target == nv2)
			{
				if(nv2.GetComponent<caozuo_nv2>().enabled==true)
				{
			  		Time.timeScale=0.3f;
				}
			}
			else if(gameObject.GetComponent<ShouweiCaozuo>().target == nan1)
			{
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					Time.timeScale=0.3f;
				}
			}
			else if(gameObject.GetComponent<ShouweiCaozuo>().target == nan2)
			{
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					Time.timeScale=0.3f;
				}
			}
			else if(gameObject.GetComponent<ShouweiCaozuo>().target == nv1)
			{
				if(nv1.GetComponent<caozuo_nv1>().enabled==true)
				{
					Time.timeScale=0.3f;
				}
			}
			Destroy(gameObject);
		}
		// Runs after the death check. With kongzhongdiaoxue set and the object grounded, life
		// returns to the value captured at the start, undoing this contact's damage. Life 100 hit
		// for 38 while grounded ends at 100 again, but a hit that reached 0 has already run the
		// death branch.
		if(kongzhongdiaoxue==true)
		{
			if(gameObject.GetComponent<CharacterController>().isGrounded==true)
			{
				life =lifekongpd;
			}
		}
	}
}
