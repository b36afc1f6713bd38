/*
 * Drives the boss's decisions each physics tick by writing the state fields of FenggongziAnimation
 * and FenggongziAttack, reading FenggongziHit for life and hit state. FixedUpdate checks its
 * blocks in a fixed priority order: the six-second entrance clip, the death sequence, a halt while
 * FenggongziAttack is disabled, a one-time attack5 below 200 life, hit and dodge handling, and
 * waits for busy states. After those come distance-based chasing, ranged attacks, wandering and
 * melee, then a counter on higher difficulty. Difficulty comes from the static zhuangtai.hard,
 * read once in Start for timing and chance values and again each tick for the dodge delay and the
 * counter. The current hero is told apart only by target.name: fj, lh, qy and welnetro have their
 * own component types, and most checks send any other name to the nan2 components.
 */
using UnityEngine;
using InControl;
public class FenggongziCaozuo : MonoBehaviour {

	/// <summary>
	/// When true, FenggongziHit.life reaching zero or below does not start the death sequence.
	/// </summary>
	public bool xuegongpd;
	/// <summary>
	/// When set, the first six seconds of ticks only play gongji05, with timechuchang counting
	/// them.
	/// </summary>
	public bool chuchang;
	public Transform target;
	public bool julijin;

	/// <summary>
	/// Lowers the threshold of the ranged attack roll. It stays 0 on hard 1, and Start sets it to 5
	/// on hard 2 and 10 on hard 3.
	/// </summary>
	private int nanducc;
	/// <summary>
	/// Wander timer. It is set to 4 while the hero is far, and 4 is above the largest threshold of
	/// 3.4, so the first wander tick after closing in draws a new stance at once.
	/// </summary>
	private float paihuaitime=3;
	/// <summary>
	/// Stance roll from 1.6 to 3.0 that picks the wander direction. It starts at 0, which selects
	/// runyou until the first roll.
	/// </summary>
	private float paihuaizitai;
	/// <summary>
	/// Seconds the boss waits in melee range before a melee attack. Start adds 2 on hard 1 and 1 on
	/// hard 2, so an inspector value of 3 becomes 5 or 4, and hard 3 leaves it unchanged.
	/// </summary>
	public float cc;
	private float attack1time;
	/// <summary>
	/// Time spent in a non-stun hit state before a houkongfan escape. It is reset only when an
	/// escape is actually issued.
	/// </summary>
	private float duoshantime;
	/// <summary>
	/// 0 until the below-200 attack5 has been issued, then 1. It is never reset here.
	/// </summary>
	private int juezhaopd;
	public GameObject fj;
	public GameObject lh;
	public GameObject qy;
	public GameObject welnetro;
	public GameObject targetxj;
	public GameObject main_cc;
	public GameObject ynytarget;
	public GameObject juqing;
	/// <summary>
	/// Seconds since the death sequence began. It drives the timeline below.
	/// </summary>
	private float siwangjuqingtime;
	/// <summary>
	/// Set at the end of the death sequence. It blocks a second sequence and lets a later zero life
	/// end the fight through jiejujuqing.
	/// </summary>
	private bool yeningyipd;
	public GameObject jiejujuqing;
	public GameObject targetgongzi;
	public GameObject shouwei1;
	public GameObject shouwei2;
	/// <summary>
	/// Reads zhuangtai.hard once, so a change of difficulty after Start does not change cc or
	/// nanducc.
	/// </summary>
	void Start () {
		if (zhuangtai.hard == 1) {
			cc = cc+2;
		} else if (zhuangtai.hard == 2) {
			cc = cc+1;
		}
		if (zhuangtai.hard == 2) {
			nanducc = 5;
		} else if (zhuangtai.hard == 3) {
			nanducc = 10;
		}
	}
	
	private float timechuchang;
	private bool tanwang;
	public GameObject tck;
	/// <summary>
	/// Each return ends the tick, so the order of the blocks is their priority. A later block runs
	/// only when every earlier one let the tick through.
	/// </summary>
	void FixedUpdate () {
		if (chuchang) {
			timechuchang += Time.deltaTime;
			if (timechuchang < 6) {
				GetComponent<Animation> ().Play ("gongji05");
				return;
			}
		}
		// Runs every tick from the first time life is at or below zero until yeningyipd is set. It
		// returns each time, so no combat logic runs meanwhile.
		if (!xuegongpd && FenggongziHit.life <= 0 && !yeningyipd) {
			// juqing is activated once, with both shouwei objects destroyed at that moment.
			// Without a juqing object, maincc.gamenum is set to 2 instead on every tick.
			if (juqing != null) {
				if (!juqing.activeSelf) {
					juqing.SetActive (true);
					if (shouwei1 != null) {
						Destroy (shouwei1);
					}
					if (shouwei2 != null) {
						Destroy (shouwei2);
					}
				}
			} else {
				maincc.gamenum = 2; 
			}
			siwangjuqingtime += Time.deltaTime;
			// Timeline from siwangjuqingtime. Before 1s the boss is stunned and its attack
			// component and effect objects are switched off. From 1s to 2s the hero is swapped to
			// welnetro. After 2s life is restored and the boss is moved.
			if (siwangjuqingtime < 1) {
				gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.hit;
				gameObject.GetComponent<FenggongziHit> ().state = FenggongziHit.Hero_Hit.yunxuan;
				gameObject.GetComponent<FenggongziHit> ().Houziyunxuan ();
				gameObject.GetComponent<FenggongziAttack> ().enabled = false;
				gameObject.GetComponent<FenggongziAttack> ().wuqi.SetActive (false);
				gameObject.GetComponent<FenggongziAttack> ().wu.SetActive (false);
				gameObject.GetComponent<FenggongziAttack> ().miwu.SetActive (false);
				gameObject.GetComponent<FenggongziAttack> ().miwudi.SetActive (false);
				gameObject.GetComponent<FenggongziAttack> ().miwupen.SetActive (false);
				// Retarget both components to welnetro before it is activated, so later target.name
				// checks see "welnetro".
				gameObject.GetComponent<FenggongziAnimation> ().target = welnetro.transform;
				gameObject.GetComponent<FenggongziCaozuo> ().target = welnetro.transform;
			}
			if (siwangjuqingtime > 1 && siwangjuqingtime < 2) {
				fj.SetActive (false);
				lh.SetActive (false);
				qy.SetActive (false);
				welnetro.SetActive (true);
				// Both camera scripts must follow welnetro, otherwise the camera keeps tracking a
				// deactivated hero.
				targetxj.GetComponent<MouseLookcc> ().person = welnetro;
				targetxj.GetComponent <MouseLookcc1>().person  = welnetro;
				targetxj.transform.LookAt (gameObject.transform);
				welnetro.GetComponent<caozuo_nv1> ().enabled = true;
				welnetro.transform.LookAt (gameObject.transform);
				// Keep only the yaw, so welnetro stands upright after LookAt at a target of a different
				// height.
				welnetro.transform.eulerAngles = new Vector3 (0, welnetro.transform.eulerAngles.y, 0);
				welnetro.transform.position = ynytarget.transform.position;
				main_cc.GetComponent<maincc> ().nv2show = true;
			}
			// From 2s on, life is restored to 100 and yeningyipd is set, so this whole block stops
			// running from the next tick. The boss is placed and turned to match targetgongzi.
			if (siwangjuqingtime > 2) {
				FenggongziHit.life = 100;
				yeningyipd = true;
				if (FenggongziHit.life == 100) {
					gameObject.transform.position = targetgongzi.transform.position;
					gameObject.transform.eulerAngles = targetgongzi.transform.eulerAngles;
				}
			}
			if (siwangjuqingtime > 2 && siwangjuqingtime < 3) {
				targetxj.transform.LookAt (gameObject.transform);
				welnetro.transform.LookAt (gameObject.transform);
				welnetro.transform.eulerAngles = new Vector3 (0, welnetro.transform.eulerAngles.y, 0);
			}
			return;
		}
		// Reached after the death sequence, because its first second disables FenggongziAttack.
		// The camera keeps facing the boss, and once life drops to zero again after that sequence,
		// jiejujuqing is shown and the boss is destroyed.
		if (!gameObject.GetComponent<FenggongziAttack> ().enabled) {
			targetxj.transform.LookAt (gameObject.transform);
			if (juqing == null) {
				maincc.gamenum = 2; 
			}
			if (yeningyipd == true && FenggongziHit.life <= 0) {
				jiejujuqing.SetActive (true);
				Destroy (gameObject);
			}
			return; 
		}
		// Issues attack5 the first tick that life is under 200 while the attack component is
		// enabled. juezhaopd then stays 1, so a later drop below 200 does not repeat it.
		if (FenggongziHit.life < 200 && juezhaopd == 0) {
			juezhaopd = 1;
			gameObject.GetComponent<FenggongziAnimation> ().state =FenggongziAnimation.Hero_State.attack ;
			gameObject.GetComponent<FenggongziAttack> ().state = FenggongziAttack.Hero_Attack.attack5;
		}
		// While being hit, a yunxuan stun holds everything. Otherwise, after 6 minus hard seconds
		// (5 on hard 1, 3 on hard 3), the boss escapes with houkongfan unless the hero is in
		// dazhao1_1.
		if (gameObject.GetComponent<FenggongziAnimation> ().state == FenggongziAnimation.Hero_State.hit) {
			if (GetComponent<FenggongziHit> ().state == FenggongziHit.Hero_Hit.yunxuan) {
				return;
			}
			// lianxichang blocks this timed escape. The same flag also blocks the ranged and melee
			// attacks further down.
			if (!gameObject.GetComponent<FenggongziHit> ().lianxichang) {
				duoshantime += Time.deltaTime;
				if (duoshantime > 6-zhuangtai.hard) {
					if (target.name == "fj") {
						if (target.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.dazhao1_1) {
							gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.attack;
							gameObject.GetComponent<FenggongziAttack> ().state = FenggongziAttack.Hero_Attack.houkongfan;
							duoshantime = 0;
						}
					} else if (target.name == "lh") {
						if (target.GetComponent<PersonAttack_nan2> ().state != PersonAttack_nan2.Hero_Attack.dazhao1_1) {
							gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.attack;
							gameObject.GetComponent<FenggongziAttack> ().state = FenggongziAttack.Hero_Attack.houkongfan;
							duoshantime = 0;
						}
					} else if (target.name == "welnetro") {
						if (target.GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.dazhao1_1) {
							gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.attack;
							gameObject.GetComponent<FenggongziAttack> ().state = FenggongziAttack.Hero_Attack.houkongfan;
							duoshantime = 0;
						}
					} else if (target.name == "qy") {
						if (target.GetComponent<PersonAttack_nv2> ().state != PersonAttack_nv2.Hero_Attack.dazhao1_1) {
							gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.attack;
							gameObject.GetComponent<FenggongziAttack> ().state = FenggongziAttack.Hero_Attack.houkongfan;
							duoshantime = 0;
						}
					}
				}
			}
			// Airborne, or in the hit10, hitfukong or hitxiapi reactions, the tick ends here.
			// Other hit states fall through to the movement code, which may replace the hit state.
			if (!GetComponent<CharacterController> ().isGrounded || GetComponent<FenggongziHit> ().state == FenggongziHit.Hero_Hit.hit10 || GetComponent<FenggongziHit> ().state == FenggongziHit.Hero_Hit.hitfukong || GetComponent<FenggongziHit> ().state == FenggongziHit.Hero_Hit.hitxiapi) {
				return;
			}
		}
		// Any name other than fj, qy or welnetro is treated as the nan2 hero and needs its caozuo_nan2
		// and PersonAnimation_nan2 components.
		if (gameObject.GetComponent<FenggongziAnimation> ().state == FenggongziAnimation.Hero_State.attack) {
			// A fj hero that has idled for over 2 seconds gets this boss as its target_guai. Other
			// names go to the nan2 components, and qy and welnetro get nothing.
			if (target.name == "fj") {
				if (target.GetComponent<caozuo_nan1> ().target_idletime > 2f)
					target.GetComponent<PersonAnimation_nan1> ().target_guai = gameObject.transform;
			} else if (target.name == "qy") {
			
			} else if (target.name == "welnetro") {
			
			} else {
				if (target.GetComponent<caozuo_nan2> ().target_idletime > 2f)
					target.GetComponent<PersonAnimation_nan2> ().target_guai = gameObject.transform;

			}
			// Only fangyu lets an attacking boss go on to the movement code. Every other attack
			// ends the tick here.
			if (gameObject.GetComponent<FenggongziAttack> ().state != FenggongziAttack.Hero_Attack.fangyu) {
				return;
			}
		}
		if (gameObject.GetComponent<FenggongziAnimation> ().state == FenggongziAnimation.Hero_State.jumpdaiji) {
			return;
		}
		if (gameObject.GetComponent<FenggongziAnimation> ().state == FenggongziAnimation.Hero_State.jumpluodi) {
			return;
		}
		// The boss keeps its current state while the hero is in one of these moves. For the nan2
		// hero those are dazhao1_0 through dazhao1_5, and for fj, qy and welnetro only dazhao1_1.
		if (target.name == "fj") {
			if (target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.dazhao1_1) {

				return;
			}
		} else if (target.name == "qy") {
			if (target.GetComponent<PersonAttack_nv2> ().state == PersonAttack_nv2.Hero_Attack.dazhao1_1) {
				return;
			}
		} else if (target.name == "welnetro") {
			if (target.GetComponent<PersonAttack_nv1> ().state == PersonAttack_nv1.Hero_Attack.dazhao1_1) {
				return;
			}
		} else {
			if (target.GetComponent<PersonAttack_nan2> ().state == PersonAttack_nan2.Hero_Attack.dazhao1_0) {
				return;
			}
			if (target.GetComponent<PersonAttack_nan2> ().state == PersonAttack_nan2.Hero_Attack.dazhao1_1) {
				return;
			}
			if (target.GetComponent<PersonAttack_nan2> ().state == PersonAttack_nan2.Hero_Attack.dazhao1_2) {
				return;
			}
			if (target.GetComponent<PersonAttack_nan2> ().state == PersonAttack_nan2.Hero_Attack.dazhao1_3) {
				return;
			}
			if (target.GetComponent<PersonAttack_nan2> ().state == PersonAttack_nan2.Hero_Attack.dazhao1_4) {
				return;
			}
			if (target.GetComponent<PersonAttack_nan2> ().state == PersonAttack_nan2.Hero_Attack.dazhao1_5) {
				return;
			}
		}

		// Distance bands: over 22 the boss chases. From 8 to 11 and from 11 to 22 it rolls for
		// ranged attacks, and from 7 to 22 it wanders. From 1.4 to 7 it fights in melee, and under
		// 1.4 it backs off. Exactly 11 gets no ranged roll, and a failed roll falls through to
		// wandering.
		float juli = Vector3.Distance (target.position, gameObject.transform.position);

		if (juli > 22) {
			paihuaitime = 4;
			gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.runqiankuai;
		} else if (juli > 8 && juli<11 && !gameObject.GetComponent<FenggongziHit> ().lianxichang) {
			// Random.Range(0,1000) yields 0 to 999. The chance per tick is therefore 3 in 1000
			// with nanducc 0, 8 in 1000 with 5, and 13 in 1000 with 10.
			if (Random.Range (0, 1000) > 996 - nanducc) {
				gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.attack;
				// Half of the hits take this branch. Seventy percent of those become attack4,
				// about 35% overall, and the other 30% become attack3, about 15% overall. The
				// remaining half becomes attack2.
				if (Random.Range (0, 10) < 5) {
					
					if (Random.Range (0, 10) < 7) {
						gameObject.GetComponent<FenggongziAttack> ().state = FenggongziAttack.Hero_Attack.attack4;
						// Seeks gongji04 to 2s. FenggongziEffect keys the xishou spawn on this
						// clip's time, between 5.2 and 5.4s.
						gameObject.GetComponent<Animation> () ["gongji04"].time = 2f;
					} else {
						gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.attack;
						gameObject.GetComponent<FenggongziAttack> ().state = FenggongziAttack.Hero_Attack.attack3;
					}
				} else {
					
					gameObject.GetComponent<FenggongziAttack> ().state = FenggongziAttack.Hero_Attack.attack2;
				}
				return;
			
			}
		} else if (juli > 11 && juli < 22 && !gameObject.GetComponent<FenggongziHit>().lianxichang) {
			// In the far band only attack3 is chosen, with the same per-tick odds as above.
			if (Random.Range (0, 1000) > 996 - nanducc ) {
				gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.attack;
				gameObject.GetComponent<FenggongziAttack> ().state = FenggongziAttack.Hero_Attack.attack3;
				return;
			
			}
		}
		// After 2.5 to 3.4s a new paihuaizitai from 1.6 to 3.0 is drawn. Below 1.9 gives runyou,
		// below 2.2 runzuo, below 2.4 runhou, below 2.9 runqian, and anything else idle. For
		// example, 2.3 gives runhou.
		if (juli > 7 && juli <= 22) {
			paihuaitime += Time.deltaTime;
			if (paihuaitime > Random.Range (25, 35) * 0.1f) {
				paihuaitime = 0;
				paihuaizitai = Random.Range (16, 31) * 0.1f;
			}
			if (paihuaizitai < 1.9f) {
				gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.runyou;
			} else if (paihuaizitai < 2.2f) {
				gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.runzuo;
			} else if (paihuaizitai < 2.4f) {
				gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.runhou;
			} else if (paihuaizitai < 2.9f) {
				gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.runqian;
			} else {
				gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.idle;
			}
		} else if (juli < 1.4f) {
			gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.runhou;
		} else if (juli <= 7) {
			// The static guai.guaiattack holds the melee timer at 0, and melee attacks are only
			// issued while that flag is false.
			if (!guai.guaiattack) {
				attack1time += Time.deltaTime;
			} else {
				attack1time = 0;
			}
			if (attack1time > cc && !guai.guaiattack && !gameObject.GetComponent<FenggongziHit> ().lianxichang) {
				// Random.Range(0,10) below 6 gives attack1 60% of the time, restarting gongji01
				// from 0. Otherwise attack2 is chosen.
				if (Random.Range (0, 10) < 6) {
					gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.attack;
					gameObject.GetComponent<FenggongziAttack> ().state = FenggongziAttack.Hero_Attack.attack1;
					gameObject.GetComponent<Animation> () ["gongji01"].time = 0f;
				} else {
					gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.attack;
					gameObject.GetComponent<FenggongziAttack> ().state = FenggongziAttack.Hero_Attack.attack2;
				}
				attack1time = 0;
			} else {
				// Idle is set on every tick before the wait exceeds cc, and also while
				// guai.guaiattack or lianxichang is set.
				gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.idle;
			}
		}
		// Hard 3 or above only: about a 30% per-tick chance to counter a hero's active attack with
		// houkongfan. The range depends on the hero: 5 for fj, 27 for qy, 32 for welnetro and 4 for the
		// nan2 hero.
		if (target != null && zhuangtai.hard>2) {
			if (target.name == "fj") {
				// Only fj also requires the boss not to be in the fangyushouji hit state. fj's own
				// fangyu2, miss, kongmiss and daodimiss states block the counter too.
				if (target.GetComponent<PersonAnimation_nan1> ().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1> ().state!=PersonAttack_nan1.Hero_Attack.fangyu2&&target.GetComponent<PersonAttack_nan1> ().state!=PersonAttack_nan1.Hero_Attack.miss&&target.GetComponent<PersonAttack_nan1> ().state!=PersonAttack_nan1.Hero_Attack.kongmiss&&target.GetComponent<PersonAttack_nan1> ().state!=PersonAttack_nan1.Hero_Attack.daodimiss&&gameObject.GetComponent<FenggongziAnimation> ().state !=FenggongziAnimation.Hero_State.attack &&gameObject.GetComponent<FenggongziHit> ().state !=FenggongziHit.Hero_Hit.fangyushouji && Vector3.Distance(gameObject.transform.position,target.position)<5 && Random.Range(0,10)<3) {
					gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.attack;
					gameObject.GetComponent<FenggongziAttack> ().state = FenggongziAttack.Hero_Attack.houkongfan;
					return;
				} 
			} else if (target.name == "qy") {

				if (target.GetComponent<PersonAnimation_nv2> ().state == PersonAnimation_nv2.Hero_State.attack && target.GetComponent<PersonAttack_nv2> ().state !=PersonAttack_nv2.Hero_Attack.miss&&gameObject.GetComponent<FenggongziAnimation> ().state !=FenggongziAnimation.Hero_State.attack && Vector3.Distance(gameObject.transform.position,target.position)<27 && Random.Range(0,10)<3) {
					gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.attack;
					gameObject.GetComponent<FenggongziAttack> ().state = FenggongziAttack.Hero_Attack.houkongfan;
					return;
				} 

			} else if (target.name == "welnetro") {
				if (target.GetComponent<PersonAnimation_nv1> ().state == PersonAnimation_nv1.Hero_State.attack && target.GetComponent<PersonAttack_nv1> ().state !=PersonAttack_nv1.Hero_Attack.miss&&target.GetComponent<PersonAttack_nv1> ().state !=PersonAttack_nv1.Hero_Attack.fangyu1&&target.GetComponent<PersonAttack_nv1> ().state !=PersonAttack_nv1.Hero_Attack.fangyu2&&gameObject.GetComponent<FenggongziAnimation> ().state !=FenggongziAnimation.Hero_State.attack && Vector3.Distance(gameObject.transform.position,target.position)<32 && Random.Range(0,10)<3) {
					gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.attack;
					gameObject.GetComponent<FenggongziAttack> ().state = FenggongziAttack.Hero_Attack.houkongfan;
					return;
				} 
			} else {
				if (target.GetComponent<PersonAnimation_nan2> ().state == PersonAnimation_nan2.Hero_State.attack&& target.GetComponent<PersonAttack_nan2> ().state!=PersonAttack_nan2.Hero_Attack.miss&&target.GetComponent<PersonAttack_nan2> ().state!=PersonAttack_nan2.Hero_Attack.fangyu1&&gameObject.GetComponent<FenggongziAnimation> ().state !=FenggongziAnimation.Hero_State.attack &&Vector3.Distance(gameObject.transform.position,target.position)<4 && Random.Range(0,10)<3) {
					gameObject.GetComponent<FenggongziAnimation> ().state = FenggongziAnimation.Hero_State.attack;
					gameObject.GetComponent<FenggongziAttack> ().state = FenggongziAttack.Hero_Attack.houkongfan;
					return;
				} 
			}
		}

	}
}
