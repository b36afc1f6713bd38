/*
 * Runs one enemy's behaviour on each physics step. It plays an optional entrance clip that spawns
 * one dust effect, then picks movement and attack states by distance and writes them into
 * ShouweilangAnimation and ShouweilangAttack. Start adjusts the attack delay cc by difficulty,
 * removes "guaichu" children and prepares the "Appear" clip, and FixedUpdate runs no AI until that
 * clip is nearly over. The target's name decides which player components are read. The enemy holds
 * still while that player is in a dazhao1 state and idles while jsgongpingmu.lookyes is false;
 * with xunlu set it moves through a NavMeshAgent instead of run states.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

	public class ShouweilangCaozuo : MonoBehaviour
	{
		/// <summary>
		/// Its name selects which player component types are read; any name other than fj, qy or
		/// welnetro must carry the nan2 components.
		/// </summary>
		public Transform target;

	/// <summary>
	/// When true, approach uses NavMeshAgent pathing plus the "zouqian" clip instead of the run
	/// states.
	/// </summary>
	public bool xunlu;

	/// <summary>
	/// Only read at 9 to 15 units without xunlu: true picks a random wandering state, false heads
	/// straight in with runqian.
	/// </summary>
	public bool julijin;

	public bool chuchang;

		private Transform[] trancc;

		/// <summary>
		/// Wander timer; other branches set it to 4, which is above the largest reroll threshold of
		/// 3.4, so the next wandering step rolls a fresh pattern at once.
		/// </summary>
		private float paihuaitime = 3f;

		/// <summary>
		/// When true the entrance is skipped, the "Appear" clip is never added and FixedUpdate goes
		/// straight to the AI.
		/// </summary>
		public bool chuchangpd;

		private AnimationClip zhongjie1_dh;

		private GameObject luodichentu;

		/// <summary>
		/// Guards the dust spawn so it happens once per entrance.
		/// </summary>
		private int chentunum;

		private float chuchangtimesuiji;

		/// <summary>
		/// Random pattern value in tenths; it starts at 0, so wandering at range is runyou until
		/// the first reroll.
		/// </summary>
		private float paihuaizitai;

		/// <summary>
		/// Base seconds between attacks in the 6.5 to 9 unit band; Start adds a difficulty bonus to
		/// the inspector value.
		/// </summary>
		public float cc;

		/// <summary>
		/// Seconds accumulated toward the next attack; reset on hit, after each attack, and while
		/// the attack gate is closed.
		/// </summary>
		private float attack1time;


		private void Start()
		{
			// Adds jsgongpingmu to the body; its lookyes flag later gates every movement and
			// attack choice.
			gameObject.GetComponent<ShouweilangAnimation>().body.AddComponent<jsgongpingmu>();

			// Lower hard values get a longer delay, e.g. inspector cc 1 becomes 1.5 at hard 1; any
			// other hard value leaves cc unchanged.
			if (zhuangtai.hard == 1)
			{
				cc += 0.5f;
			}
			else if (zhuangtai.hard == 2)
			{
				cc += 0.3f;
			}
			else if (zhuangtai.hard == 3)
			{
				cc += 0.2f;
			}
			
			trancc = gameObject.GetComponentsInChildren<Transform>();
			// Destroys every child, or this object itself, named guaichu or guaichu_new.
			foreach (Transform a in trancc)
			{
				if (a.gameObject.name == "guaichu")
				{
					Destroy(a.gameObject);
				}
				if (a.gameObject.name == "guaichu_new")
				{
					Destroy(a.gameObject);
				}
			}
			if (!chuchangpd)
			{
				zhongjie1_dh = Resources.Load<GameObject>("dongzuo/shouwei@Appear").GetComponent<Animation>().clip;
				gameObject.GetComponent<Animation>().AddClip(zhongjie1_dh, "Appear");
				// Integer Random.Range excludes 13, so the clip starts 0.0 to 1.2 seconds in,
				// staggering enemies that spawn together.
				chuchangtimesuiji = (UnityEngine.Random.Range(0, 13) + 0f) * 0.1f;
				gameObject.GetComponent<Animation>().Play("Appear");
				// Keeps only the yaw so the entrance plays upright.
				gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0f);
				// Set after Play so the offset applies to the running clip state.
				gameObject.GetComponent<Animation>()["Appear"].time = chuchangtimesuiji;
				
				luodichentu = Resources.Load<GameObject>("dongzuo/shouweichentu");
			}
		}

	
		private void FixedUpdate()
		{
			// Short-circuit order matters: with chuchangpd true the "Appear" state is never
			// indexed, because it was never added. The AI starts once the clip is within 0.1 s
			// plus fps.ccyanchi of its end, or stops playing.
			if (!chuchangpd && gameObject.GetComponent<Animation>()["Appear"].time < gameObject.GetComponent<Animation>()["Appear"].length - 0.1f - fps.ccyanchi && gameObject.GetComponent<Animation>().IsPlaying("Appear"))
			{
				// Dust appears once the clip passes 2 seconds.
				if (gameObject.GetComponent<Animation>()["Appear"].time > 2f && chentunum == 0)
				{
					chentunum = 1;
					Instantiate(luodichentu, gameObject.transform.position, gameObject.transform.rotation);
				}
			}
			else
			{
			// The agent is switched off in these states so it stops moving the body; the chase
			// paths set the state to die, which is not in this list, so the agent stays on while
			// walking.
			if (gameObject.GetComponent<ShouweilangAnimation>().state == ShouweilangAnimation.Hero_State.idle || gameObject.GetComponent<ShouweilangAnimation>().state == ShouweilangAnimation.Hero_State.runhou || gameObject.GetComponent<ShouweilangAnimation>().state == ShouweilangAnimation.Hero_State.attack || gameObject.GetComponent<ShouweilangAnimation>().state == ShouweilangAnimation.Hero_State.hit)
			{
				if ((bool)GetComponent<UnityEngine.AI.NavMeshAgent>())
				{
					GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
				}
			}
				// Being hit cancels progress toward the next attack.
				if (gameObject.GetComponent<ShouweilangAnimation>().state == ShouweilangAnimation.Hero_State.hit)
				{
					attack1time = 0f;
				}
				else
				{
					if (gameObject.GetComponent<ShouweilangAnimation>().state == ShouweilangAnimation.Hero_State.attack)
					{
						//攻击动作中
						if (target.name=="fj")
        		{
	        			// While attacking, a player idle for over 2 seconds gets this enemy set as
	        			// target_guai.
	        			if (target.GetComponent<caozuo_nan1>().target_idletime>2f)
		        		{
		        			target.GetComponent<PersonAnimation_nan1>().target_guai=this.gameObject.transform;
		        		}
        		}
        		else
        		{
        			// qy and welnetro get nothing here.
        			if (target.name=="qy")
        			{
	        			
        			}
        			else if (target.name=="welnetro")
        			{
        			
        			}
        			else
        			{
	        			// Any target name other than "fj", "qy" or "welnetro" is treated as having
	        			// caozuo_nan2 and PersonAnimation_nan2 components.
	        			if (target.GetComponent<caozuo_nan2>().target_idletime>2f)
		        		{
		        			target.GetComponent<PersonAnimation_nan2>().target_guai=this.gameObject.transform;
		        		}
        			}
        		}
					}
				else if (gameObject.GetComponent<ShouweilangAnimation>().state == ShouweilangAnimation.Hero_State.jumpdaiji)
				{
					//跳跃到目标
				}
				else if (gameObject.GetComponent<ShouweilangAnimation>().state == ShouweilangAnimation.Hero_State.jumpluodi)
				{
					//落地
				}
				else
				{
						// No movement is chosen while the player is in a dazhao1 state; for nan2
						// all six stages, dazhao1_0 to dazhao1_5, count.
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
							PersonAttack_nan2.Hero_Attack nan2state = target.GetComponent<PersonAttack_nan2>().state;
							if (nan2state == PersonAttack_nan2.Hero_Attack.dazhao1_0 || nan2state == PersonAttack_nan2.Hero_Attack.dazhao1_1 || nan2state == PersonAttack_nan2.Hero_Attack.dazhao1_2 || nan2state == PersonAttack_nan2.Hero_Attack.dazhao1_3 || nan2state == PersonAttack_nan2.Hero_Attack.dazhao1_4 || nan2state == PersonAttack_nan2.Hero_Attack.dazhao1_5)
							{
								return;
							}
						}
						
						// Without lookyes the enemy just idles.
						if (!gameObject.GetComponent<ShouweilangAnimation>().body.GetComponent<jsgongpingmu>().lookyes)
						{
							gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.idle;
							return;
						}
						
						float distance=Vector3.Distance(target.position, gameObject.transform.position);
						// Over 15 units it closes in fast, either as runqiankuai or on an agent
						// path at speed 5 with zouqian sped to 1.3.
						if (distance > 15f)
						{
							if (!xunlu)
							{
								paihuaitime = 4f;
								gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.runqiankuai;
							}
							else
							{
								GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
								GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);

								GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 5f;
								// State die is reused here while the agent walks; see the agent
								// shut-off check above.
								gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.die;
								gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
								gameObject.GetComponent<Animation>()["zouqian"].speed = 1.3f;
							}
							
						}
						else
						{

						if (distance > 7.5f && distance < 9.5f && UnityEngine.Random.Range(0, 1000) > 998 && guai.guaiattack==false)
						{
						}

						// 9 to 15 units: wander or approach.
						if (distance > 9f)
						{
							if (!xunlu)
							{
								if (julijin)
								{
									paihuaitime += Time.deltaTime;
									// Reroll thresholds run from 2.5 to 3.4 s and new pattern
									// values from 1.6 to 2.9; e.g. 2.0 gives runzuo, 2.5 runhou,
									// 2.8 runqian.
									if (paihuaitime > (UnityEngine.Random.Range(25, 35)+0f) * 0.1f)
									{
										paihuaitime = 0f;
										paihuaizitai = (UnityEngine.Random.Range(16, 30)+0f) * 0.1f;
									}
									if (paihuaizitai < 1.9f)
									{
										gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.runyou;
									}
									else if (paihuaizitai < 2.3f)
									{
										gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.runzuo;
									}
									else if (paihuaizitai < 2.7f)
									{
										gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.runhou;
									}
									else if(paihuaizitai < 3.1f)
									{
										gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.runqian;
									}
									else
									{
										gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.runqiankuai;
									}
								}
								else
								{
									paihuaitime = 4f;
									gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.runqian;
								}
							}
							else
							{
								// Same timer and rolls as above; a roll under 2 idles with the
								// agent off, otherwise it walks in at 2.2.
								paihuaitime = paihuaitime + Time.deltaTime;
								if (paihuaitime > (UnityEngine.Random.Range(25, 35)+0f) * 0.1f)
								{
									paihuaitime = 0f;
									paihuaizitai = (UnityEngine.Random.Range(16, 30)+0f) * 0.1f;
								}
								if (paihuaizitai < 2f)
								{
									GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
									gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.idle;
								}
								else
								{
									GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
									GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
									GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 2.2f;
									
									gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.die;
									gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
									gameObject.GetComponent<Animation>()["zouqian"].speed = 1f;
								}
							}
							// At hard 3 and above the attack timer also runs at this range, so the
							// first attack can come soon after closing in.
							if (zhuangtai.hard > 2)
							{
								attack1time += Time.deltaTime;
							}
						}
						else if (distance < 6.5f)
						{
							// Under 6.5 units it backs off, or with xunlu stops and idles; the
							// attack timer is held.
							if (!xunlu)
							{
								gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.runhou;
							}
							else
							{
								GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
								gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.idle;
							}
						}
						else
						{
							// 6.5 to 9 units is the attack band. At hard 2 and above the timer
							// always runs; at lower hard it runs only while guai.guaiattack is
							// false, and otherwise resets.
							if (zhuangtai.hard > 1)
							{
								attack1time += Time.deltaTime;
							}
							else if (guai.guaiattack==false)
							{
								attack1time += Time.deltaTime;
							}
							else
							{
								attack1time = 0f;
							}
							
							float playerlianjiyz = 0f;	//玩家链接影响
							// Player combos with lianji over 6 lengthen the attack delay by
							// pingfen band; pingfen over 80 adds nothing.
							if (lianjicc.lianji > 6)
							{
								if (lianjicc.pingfen <= 10f)
								{
									playerlianjiyz = 0f;
								}
								else if (lianjicc.pingfen <= 20f)
								{
									playerlianjiyz = 0.5f;
								}
								else if (lianjicc.pingfen <= 30f)
								{
									playerlianjiyz = 1f;
								}
								else if (lianjicc.pingfen <= 40f)
								{
									playerlianjiyz = 1.2f;
								}
								else if (lianjicc.pingfen <= 50f)
								{
									playerlianjiyz = 1.4f;
								}
								else if (lianjicc.pingfen <= 60f)
								{
									playerlianjiyz = 1.5f;
								}
								else if (lianjicc.pingfen <= 80f)
								{
									playerlianjiyz = 1.6f;
								}
							}
							// E.g. hard 1, inspector cc 0, lianji 7 and pingfen 25 give a
							// threshold of 0.5 + 1.0 = 1.5 s.
							if (attack1time > cc+playerlianjiyz)
							{
								gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.attack;
								gameObject.GetComponent<ShouweilangAttack>().state = ShouweilangAttack.Hero_Attack.attack1;
								// Starts gongji01 0.35 s into the clip.
								gameObject.GetComponent<Animation>()["gongji01"].time = 0.35f;
								attack1time = 0f;
							}
							else if (!xunlu)
							{
								// The timer runs at double speed here. cc shifts the reroll
								// threshold and every pattern threshold by the same amount, so the
								// split stays fixed: base rolls of about 1.6–1.9 give runyou,
								// 2.0–2.4 runzuo, 2.5–2.9 idle.
								paihuaitime = paihuaitime + Time.deltaTime*2f;
								if (paihuaitime > (UnityEngine.Random.Range(25, 35)+0f) * 0.1f+cc)
								{
									paihuaitime = 0f;
									paihuaizitai = (UnityEngine.Random.Range(16, 30)+0f) * 0.1f+cc;
								}
								
								if (paihuaizitai < 2f+cc)
								{
									gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.runyou;
								}
								else if (paihuaizitai < 2.5f+cc)
								{
									gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.runzuo;
								}
								else
								{
									gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.idle;
								}
							}
							else
							{
								// With xunlu it keeps walking in on the agent at speed 2.2.
								GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
								GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);

								GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 2.2f;
								gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.die;
								gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
								gameObject.GetComponent<Animation>()["zouqian"].speed = 1f;
							}
						}
						
					}


				}
				}
			}
		}
	}
