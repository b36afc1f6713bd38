/*
 * Turns each trigger contact into a hit on this character, or ignores it. Early returns drop
 * contacts during a zhengtuo attack, at or below zero life, or in a zhanbai state. Three named
 * hazards are handled next, then dodge, block-window and wuditime guards filter the rest.
 * Remaining contacts are matched by object name in one else-if chain, most of them gated by tmpd,
 * which an accepted hit clears while zeroing tm and raising the static PersonAttack_nv1.dazhong.
 * Enemy weapons reach their owner through a guai reference, whose attack state picks the loss
 * taken from zhuangtai.life_nv1; facing, mintime, z, a Person* reaction, effects and a camera
 * shake follow.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public partial class PersonHit_nv1:MonoBehaviour {
	/// <summary>
	/// Unity calls this once for each collider that enters this object's trigger. Because tmpd is
	/// cleared by the first accepted hit, later contacts that test tmpd are skipped until tmpd is
	/// set true again.
	/// </summary>
	void OnTriggerEnter(Collider other){
		// A contact is ignored only when both hold: the animation state is attack and the attack
		// state is zhengtuo. This early return also covers the hazards below. Both components are
		// looked up with GetComponent on every call.
		if (GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack &&
		   GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.zhengtuo) {
			return;	
		}
		// Once life_nv1 is at or below zero, no further hits are processed. Life stops changing
		// after the killing blow, even when that blow leaves it negative.
		if (zhuangtai.life_nv1 <= 0) {
			return;
		}
		// This checks this component's own hit state, not the attack component. While it is any of
		// the three zhanbai values, every contact is ignored.
		if (state == PersonHit_nv1.Hero_Hit.zhanbai1 ||
			   state == PersonHit_nv1.Hero_Hit.zhanbai2 ||
			   state == PersonHit_nv1.Hero_Hit.zhanbai3 ) {
			return;	
		}
		// The three hazards are separate if statements placed before the dodge and wuditime guards
		// further down, so a miss, a block window or wuditime does not protect against them. Each
		// one clears tmpd. That makes the tmpd-gated enemy chain below fail for the rest of this
		// call.
		if (other.gameObject.name == "tieqiupengzhuang" && tmpd) {
			// Every accepted hit opens the same way: clear tmpd, zero tm and raise dazhong.
			// dazhong is static, so it is shared by every PersonAttack_nv1 instance rather than
			// belonging to this character.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			// mintime is written here and again after the damage step. The later write is the
			// value that remains; in this hazard both writes are 0.3.
			mintime = 0.3f;
			// Blocking with fangyu2 skips the life reduction for this hazard entirely. The facing,
			// z and guard reaction further down still run.
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				// While a defence or invincibility buff runs, life drops only if caozuo_nv1 is
				// enabled. A buffed character with caozuo_nv1 disabled takes nothing here, whereas
				// an unbuffed one falls through to the small formula at the end.
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
						// Difficulty hard multiplies the loss, except that hard equal to 3 uses a
						// fixed 2, so levels 2 and 3 hurt the same. With fangyuadd_nv1 at 1 and
						// hard 1, the buffed loss is 45 × buff_fangyuadd (5 × 9 = 45). With hard 2
						// or 3 it is 90 × buff_fangyuadd.
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 5 * 9 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
						} else {
							// This is the hard-3 path. For example, fangyuadd_nv1 1 and
							// buff_fangyuadd 0.5 give 1 × 5 × 9 × 2 × 0.5 = 45, the same as at
							// hard 2.
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 5 * 9 * 2 * zhuangtai.buff_fangyuadd;
						}
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
					if (zhuangtai.hard != 3) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 5 * 9 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 5 * 9 * 2;
					}
				} else {
					// When caozuo_nv1 is disabled, the loss drops to fangyuadd_nv1 × hard. For
					// example, 1 × 2 = 2, far below the 45-based formula used when it is enabled.
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1*  zhuangtai.hard;
				}
			}
			// LookAt aims the whole transform at the hazard and may tilt it up or down. The next
			// line keeps only the yaw, so the character stays upright while facing the source.
			gameObject.transform.LookAt(other.gameObject.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			mintime = 0.3f;
			// The 20 never survives this block, because every path below overwrites it: 22 while
			// blocking, 12 on the ground, 7 in the air.
			z = 20;
			// fangyu2 is read again here after the damage step, and nothing in between changes it.
			// The same block that skipped the loss therefore also selects the guard reaction
			// Personzjfangyu.
			if (GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2) {
				z = 22;
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				Personzjfangyu ();
			}else{
			// The ground state is sampled from CharacterController.isGrounded at the moment of
			// contact. Grounded hits call Personhit2_di; airborne hits call Personhit2_kong.
			if (GetComponent<CharacterController>().isGrounded) {
					z = 12;
				Personhit2_di ();
			} else {
					z = 7;
				Personhit2_kong ();
			}
				// Random.Range with integer bounds excludes the upper bound, so the last-but-one
				// argument is one of 0 to 349.
				dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
				// Random.Range(0, 10) returns 0 to 9, and values below 7 pass. Both xueji effects
				// therefore appear together on about 70% of hits, and never one without the other.
				if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
				// In this hazard the camera shakes only on the unblocked path.
				Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 3, 8);
			}
		}

		// Unlike the hazard above, jianpengzhuang has no fangyu2 check, so blocking does not
		// prevent the loss. Its base is 5 × 11 = 55 instead of 45; at hard 3 it is 55 × 2 = 110 ×
		// fangyuadd_nv1.
		if (other.gameObject.name == "jianpengzhuang" && tmpd) {
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
				if (GetComponent<caozuo_nv1> ().enabled) {
					if (zhuangtai.hard != 3) {
						// The buffed formula keeps the hard-3 cap at 2. With fangyuadd_nv1 1, hard
						// 1 and buff_fangyuadd 0.5, the loss is 55 × 0.5 = 27.5.
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 5 * 11 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 5 * 11 * 2 * zhuangtai.buff_fangyuadd;
					}
				}
			} else if (GetComponent<caozuo_nv1> ().enabled) {
				if (zhuangtai.hard != 3) {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 5 * 11 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 5 * 11 * 2;
				}
			} else {
				// With caozuo_nv1 disabled and no buff, the loss is fangyuadd_nv1 × hard, as in
				// the first hazard.
				zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1 * zhuangtai.hard;
			}
			gameObject.transform.LookAt(other.gameObject.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			mintime = 0.3f; 
			// z is 2 on every path here, and the inner assignments repeat it. The ground check
			// only chooses between Personhit1 and Personhit4. No fangyu2 reaction exists in this
			// hazard.
			z = 2;
			if(GetComponent<CharacterController>().isGrounded){
				z = 2; 
				Personhit1 ();
			}else{
				z = 2; 
				Personhit4 ();
			}
			// Neither this hazard nor the next shakes the camera.
			dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
			if (Random.Range(0, 10) < 7) {
				dajitexiao(xueji1, 0, 195, -5, 1.5f);
				dajitexiao(xueji2, 0, 185, 0, 1.5f);
			}
		}

		// dingbanpengzhuang uses a base of 9 × 2 = 18. With fangyuadd_nv1 1 and hard 3, the
		// unbuffed loss is 18 × 2 = 36. Like jianpengzhuang, it does not check fangyu2.
		if (other.gameObject.name == "dingbanpengzhuang" && tmpd) {
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
				if (GetComponent<caozuo_nv1> ().enabled) {
					if (zhuangtai.hard != 3) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 9 * 2 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 9 * 2 * 2 * zhuangtai.buff_fangyuadd;
					}
				}
			} else if (GetComponent<caozuo_nv1> ().enabled) {
				if (zhuangtai.hard != 3) {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 9 * 2 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 9 * 2 * 2;
				}
			} else {
				zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1 * zhuangtai.hard;
			}
			gameObject.transform.LookAt(other.gameObject.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			mintime = 0.3f; 
			// z is 0 on every path of this hazard, whatever the ground state.
			z = 0;
			if(GetComponent<CharacterController>().isGrounded){
				z = 0; 
				Personhit1 ();
			}else{
				z = 0; 
				Personhit4 ();
			}
			dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
			if (Random.Range(0, 10) < 7) {
				dajitexiao(xueji1, 0, 195, -5, 1.5f);
				dajitexiao(xueji2, 0, 185, 0, 1.5f);
			}
		}
		// From here on the guards apply to every named contact below, including those not gated by
		// tmpd. During miss, contacts are ignored only after the shanxian clip has played past 0.2
		// seconds; a contact at 0.1 seconds still lands.
		if (GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.miss
			&& GetComponent<Animation>()["shanxian"].time > 0.2f) {
			return;	
		}
		// fangyu1 ignores contacts only once bingdunfangyu is past 0.15 seconds. Before that, the
		// contact continues into the chain below, which gives fangyu1 no special handling; only
		// fangyu2 changes outcomes there.
		if (GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu1
			&& GetComponent<Animation>()["bingdunfangyu"].time > 0.15f) {
			return;	
		}
		// kongmiss, zhongjie and dazhao1_1 ignore contacts for as long as they last, with no
		// clip-time condition.
		if (GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.kongmiss) {
			return;	
		}
		if (GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.zhongjie) {
			return;	
		}
		if (GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.dazhao1_1) {
			return;	
		}
		// The contact is ignored when wuditime is strictly between 0 and 1.5. A value of 0, or 1.5
		// and above, lets it through. For example, wuditime 1.0 blocks the hit and 2.0 does not.
		if (wuditime > 0 && wuditime < 1.5f)
			return;
		// The named contacts below form one else-if chain, so at most one branch runs per call.
		// This one finds the attacking enemy through HouziQuantou.guai on the colliding object and
		// branches on that enemy's HouziAttack state.
		if (other.gameObject.name == "Bip001 L Hand" && tmpd) {
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			// mintime starts at 0.5; attack1 lowers it to 0.3 and attack2 keeps 0.5. If the enemy
			// is in neither state, the hit is still consumed (tmpd false, dazhong raised) with no
			// loss or reaction, and mintime stays 0.5.
			mintime = 0.5f;
			// With caozuo_nv1 enabled and the owner in its own hit state, no loss is taken. Three
			// texiao_fangyu1 effects spawn, global time slows, maincc.tanfan is raised and the
			// call returns. tmpd was already cleared, so this contact still uses up the hit.
			if (GetComponent<caozuo_nv1>().enabled && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.hit) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				// Time.timeScale is global. Setting it to 0.2 slows every object and timer that
				// uses scaled time to a fifth of normal speed, not just this character.
				Time.timeScale = 0.2f;
				maincc.tanfan = true;
				return;	
			}
			// attack1 has base 6 with no extra factor. With fangyuadd_nv1 1, hard 2, unbuffed and
			// caozuo_nv1 enabled, the loss is 1 × 6 × 2 = 12. Hard 3 also gives 12 because of the
			// cap.
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<HouziAttack>().state == HouziAttack.Hero_Attack.attack1) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							if (zhuangtai.hard != 3) {
								// The buff multiplies the same base: 6 × hard × buff_fangyuadd.
								// For example, 6 × 2 × 0.5 = 6 with fangyuadd_nv1 1.
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 6 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
							} else {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 6 * 2 * zhuangtai.buff_fangyuadd;
							}
						}
					} else if (GetComponent<caozuo_nv1> ().enabled) {
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 6 * zhuangtai.hard;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 6 * 2;
						}
					} else {
						// With caozuo_nv1 disabled, this enemy branch subtracts fangyuadd_nv1
						// alone, without the hard factor the hazards apply.
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				// Facing targets the enemy root (guai), not the weapon collider. The character
				// therefore turns toward the attacker's body rather than toward its hand.
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f; 
				// z is 1 on both the blocked and the unblocked path of attack1.
				z = 1;
				// While blocking with fangyu2, only the guard effect and Personptfangyu run; the
				// hit reactions, texiao1 and blood effects are skipped. The camera still shakes
				// after this if/else.
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
					Personptfangyu ();
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						Personhit1 ();
					} else {
						Personhit4 ();
					}
					// Here texiao1 is used with a fixed 270, whereas the hazards use texiao2 with
					// a random value.
					dajitexiao(texiao1, 0, 0, 270, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,7);
			} else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<HouziAttack>().state == HouziAttack.Hero_Attack.attack2) {
				// attack2 has base 9 and a different reaction set. Blocking gives z 12 and
				// Personzjfangyu. Grounded keeps z 15 with Personhit2_di. Airborne drops z to 2
				// with Personhit4. For example, fangyuadd_nv1 1 at hard 3 unbuffed loses 18.
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							if (zhuangtai.hard != 3) {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 9 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
							} else {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 9 * 2 * zhuangtai.buff_fangyuadd;
							}
						}
					} else if (GetComponent<caozuo_nv1> ().enabled) {
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 9 * zhuangtai.hard;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 9 * 2;
						}
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				// attack2 keeps mintime at 0.5, unlike the 0.3 set by attack1.
				mintime = 0.5f;
				z = 15;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					z = 12;
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
					Personzjfangyu ();
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						Personhit2_di ();
					}else{
						z=2;
						Personhit4(); 
					}
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,7);
			}
		} else if (other.gameObject.name == "Bip01" && tmpd) {
			// Bip01 uses the same HouziQuantou link but reads BianfuAnimation and BianfuAttack on
			// the owner. Only attack3 deals damage, with base 5; any other Bianfu state consumes
			// the hit with nothing further.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.4f;
			// This is the same hit-state exit as above, but checked against the Bianfu owner's
			// animation state.
			if (GetComponent<caozuo_nv1>().enabled && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.hit) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				Time.timeScale = 0.2f;
				maincc.tanfan = true;
				return;	
			}
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<BianfuAttack>().state == BianfuAttack.Hero_Attack.attack3) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							if (zhuangtai.hard != 3) {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
							} else {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 5 * 2 * zhuangtai.buff_fangyuadd;
							}
						}
					} else if (GetComponent<caozuo_nv1> ().enabled) {
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 5 * zhuangtai.hard;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 5 * 2;
						}
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 15;
				// Blocking attack3 shows only the guard effect. No guard reaction method is called
				// in this branch, so the character plays no Person* reaction while blocking.
				if (GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2) {
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				} else {
					if (GetComponent<CharacterController>().isGrounded) {
						Personhit2_di ();
					} else {
						// An airborne hit lowers z from 15 to 6 before Personhit4. A grounded hit
						// keeps 15 with Personhit2_di.
						z=6;
						Personhit4 (); 
					}
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if(Random.Range(0, 10) < 7){
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,7);
			}
		} else if (other.gameObject.name == "nanyuren_qt" && tmpd) {
			// nanyuren_qt deals damage only in NanyurenAttack attack1, with base 8. It mirrors the
			// attack1 reaction of the first enemy branch, with z 1 and Personptfangyu while
			// blocking, but spawns texiao2 instead of texiao1.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.5f;
			if (GetComponent<caozuo_nv1>().enabled && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.hit) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				Time.timeScale = 0.2f;
				maincc.tanfan = true;
				return;	
			}
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NanyurenAttack>().state == NanyurenAttack.Hero_Attack.attack1) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							if (zhuangtai.hard != 3) {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 8 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
							} else {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 8 * 2 * zhuangtai.buff_fangyuadd;
							}
						}
					} else if (GetComponent<caozuo_nv1> ().enabled) {
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 8 * zhuangtai.hard;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 8 * 2;
						}
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 1;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
					Personptfangyu ();
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						Personhit1 ();
					} else {
						Personhit4 (); 
					}
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,7);
			}
		} else if (other.gameObject.name == "qipao(Clone)" && tmpd) {
			// The qipao projectile is flagged with da, and its BoxCollider is disabled at once, so
			// it cannot enter this or any other trigger again. There is no hit-state exit and no
			// owner lookup; the base is 12.
			other.gameObject.GetComponent<qipao>().da=true;
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * 2 * zhuangtai.buff_fangyuadd;
						}
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
					if (zhuangtai.hard != 3) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * 2;
					}
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
				}
			}
			// Here the tmpd/tm/dazhong opening comes after the damage step instead of before it.
			// Nothing in between reads those fields, so the outcome matches the other branches.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			gameObject.transform.LookAt(other.gameObject.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			mintime = 0.3f;
			z = 2;
			if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			}else{
			if (GetComponent<CharacterController> ().isGrounded) {
				Personhit1 ();
			} else {
				Personhit4 (); 
			}
			dajitexiao(texiao2, 0, 0, -5, 1.5f);
			// Unlike the 70% roll used elsewhere, both blood effects always appear on an unblocked
			// qipao hit.
			dajitexiao(xueji1, 0, 195, -5, 1.5f);
			dajitexiao(xueji2, 0, 185, 0, 1.5f);
			}
			// The shake runs whether or not the hit was blocked.
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,10);
		} else if (other.gameObject.name == "daqipao(Clone)" && tmpd) {
			// daqipaopd and daqipao record the large bubble for later use by this class. Its
			// collider is disabled so it triggers only once. The base is 15; at hard 2 unbuffed
			// that is 30 × fangyuadd_nv1.
			daqipaopd = true;
			daqipao = other.gameObject;
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15* 2 * zhuangtai.buff_fangyuadd;
						}
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
					if (zhuangtai.hard != 3) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * 2 ;
					}
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
				}
			}
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			// There is no LookAt here: only pitch and roll are cleared, so the current yaw is kept
			// rather than turned toward the bubble.
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			// mintime 0.7 is longer than the usual 0.3. z is not written in this branch, so it
			// keeps whatever value the previous hit left.
			mintime = 0.7f;
			if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			}else{
			// Personhit4 runs on the ground and in the air alike.
			Personhit4 ();
			dajitexiao(texiao2, 0, 0, -5, 1.5f);
			dajitexiao(xueji1, 0, 195, -5, 1.5f);
			dajitexiao(xueji2, 0, 185, 0, 1.5f);
			}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,5);
		} else if (other.gameObject.name == "Bone07" && tmpd) {
			// Bone07 reads ShouweiAnimation and ShouweiAttack on the owner. Only attack1 deals
			// damage, with base 8, and mintime is 0.3 from the start.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (GetComponent<caozuo_nv1>().enabled && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.hit) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				Time.timeScale = 0.2f;
				maincc.tanfan = true;
				return;	
			}
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ShouweiAttack>().state == ShouweiAttack.Hero_Attack.attack1) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							if (zhuangtai.hard != 3) {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 8 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
							} else {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 8 * 2 * zhuangtai.buff_fangyuadd;
							}
						}
					} else if (GetComponent<caozuo_nv1> ().enabled) {
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 8 * zhuangtai.hard;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 8 * 2;
						}
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 1;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
					Personptfangyu ();
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						Personhit1 ();
					} else {
						Personhit4 (); 
					}
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,7);
			}
		} else if (other.gameObject.name == "Bone09" && tmpd) {
			// Bone09 deals damage in ShouweilangAttack attack1 with base 15. z is 5 on the blocked
			// and airborne paths and rises to 15 only for a grounded Personhit2_di. The shake (4,
			// 12) is stronger than the usual (2.5, 7).
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.4f;
			if (GetComponent<caozuo_nv1>().enabled && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ShouweilangAnimation>().state == ShouweilangAnimation.Hero_State.hit) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				Time.timeScale = 0.2f;
				maincc.tanfan = true;
				return;	
			}
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ShouweilangAttack>().state == ShouweilangAttack.Hero_Attack.attack1) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							if (zhuangtai.hard != 3) {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
							} else {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * 2 * zhuangtai.buff_fangyuadd;
							}
						}
					} else if (GetComponent<caozuo_nv1> ().enabled) {
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * 2;
						}
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 5;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						z = 15;
						Personhit2_di ();
					}else{
						Personhit4 (); 
					}
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,4,12);
			}
		}else if(other.gameObject.name == "Point05" && tmpd){
			// Point05 has two damaging JsAttack states: attack1 with base 12 and attack2 with base
			// 22. Any other state consumes the hit silently.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.4f;
			if (GetComponent<caozuo_nv1>().enabled && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.hit) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				Time.timeScale = 0.2f;
				maincc.tanfan = true;
				return;	
			}
			// For attack1 with fangyuadd_nv1 1, hard 3, buff_fangyuadd 0.5 and caozuo_nv1 enabled,
			// the loss is 1 × 12 × 2 × 0.5 = 12.
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							if (zhuangtai.hard != 3) {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
							} else {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * 2 * zhuangtai.buff_fangyuadd;
							}
						}
					} else if (GetComponent<caozuo_nv1> ().enabled) {
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * zhuangtai.hard;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * 2;
						}
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 1;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						Personhit1 ();
					} else {
						Personhit4 (); 
					}
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,7);
			}else if(other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2){
				// attack2 has base 22, so unbuffed at hard 3 the loss is 1 × 22 × 2 = 44. z starts
				// at 16; the blocked and grounded paths keep it, and an airborne hit lowers it to
				// 6.
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							if (zhuangtai.hard != 3) {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 22 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
							} else {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 22 * 2 * zhuangtai.buff_fangyuadd;
							}
						}
					} else if (GetComponent<caozuo_nv1> ().enabled) {
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 22 * zhuangtai.hard;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 22 * 2;
						}
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 16;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						Personhit2_di ();
					} else {
						z = 6;
						Personhit4 (); 
					}
					dajitexiao(texiao1, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,7);
			}
		} else if (other.gameObject.name == "yushou_wuqi(Clone)" && tmpd) {
			// yushou_wuqi(Clone), longjuanfeng and Bip01 R Foot all read NiaorenAnimation and
			// NiaorenAttack on the owner. Each name answers a different state: attack1 with base
			// 15, attack2 with base 15 and attack3 with base 22.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.4f;
			if (GetComponent<caozuo_nv1>().enabled && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.hit) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				Time.timeScale = 0.2f;
				maincc.tanfan = true;
				return;	
			}
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack1) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							if (zhuangtai.hard != 3) {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
							} else {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * 2 * zhuangtai.buff_fangyuadd;
							}
						}
					} else if (GetComponent<caozuo_nv1> ().enabled) {
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * 2;
						}
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 1;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						Personhit1 ();
					} else {
						Personhit4 (); 
					}
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,7);
			}
		}else if(other.gameObject.name == "longjuanfeng" && tmpd){
			// longjuanfeng needs NiaorenAttack attack2. z is 3 on every path, and the hit-state
			// exit is the same Niaoren check as in the previous branch.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.4f;
			if (GetComponent<caozuo_nv1>().enabled && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.hit) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				Time.timeScale = 0.2f;
				maincc.tanfan = true;
				return;	
			}
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							if (zhuangtai.hard != 3) {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
							} else {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * 2 * zhuangtai.buff_fangyuadd;
							}
						}
					} else if (GetComponent<caozuo_nv1> ().enabled) {
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * 2;
						}
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 3;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						Personhit1 ();
					} else {
						Personhit4 (); 
					}
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,7);
			}
		} else if( other.gameObject.name == "Bip01 R Foot" && tmpd) {
			// Bip01 R Foot needs attack3, with base 22. z is 15 when grounded or blocked and 6
			// when airborne. At hard 2 unbuffed the loss is 44 × fangyuadd_nv1.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.4f;
			if (GetComponent<caozuo_nv1>().enabled && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.hit) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				Time.timeScale = 0.2f;
				maincc.tanfan = true;
				return;	
			}
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack3) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							if (zhuangtai.hard != 3) {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 22 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
							} else {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 22 * 2 * zhuangtai.buff_fangyuadd;
							}
						}
					} else if (GetComponent<caozuo_nv1> ().enabled) {
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 22 * zhuangtai.hard;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 22 * 2;
						}
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 15;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						Personhit2_di ();
					} else {
						z = 6;
						Personhit4 (); 
					}
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,7);
			}
		}else if (other.gameObject.name == "wuqi_shiguai" && tmpd) {
			// wuqi_shiguai deals its base-9 damage without reading any enemy state and has no
			// hit-state exit. It still reads HouziQuantou.guai to face the owner.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.4f;
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 9 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 9 * 2 * zhuangtai.buff_fangyuadd;
						}
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
					if (zhuangtai.hard != 3) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 9 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 9 * 2;
					}
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
				}
			}
			gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			mintime = 0.3f;
			z = 3;
			if (GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			} else {
				if (GetComponent<CharacterController>().isGrounded) {
					Personhit1 ();
				} else {
					Personhit4 (); 
				}
				dajitexiao(texiao2, 0, 0, -5, 1.5f);
				if(Random.Range(0, 10) < 7){
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
			}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,7);
		} else if (other.gameObject.name == "jiguangpz(Clone)" && tmpd) {
			// jiguangpz(Clone) deals damage only in ShitouAttack attack2, with base 18. z is 12,
			// or 6 when airborne.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.4f;
			if (GetComponent<caozuo_nv1>().enabled && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.hit) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				Time.timeScale = 0.2f;
				maincc.tanfan = true;
				return;	
			}
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ShitouAttack>().state == ShitouAttack.Hero_Attack.attack2) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							if (zhuangtai.hard != 3) {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 18 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
							} else {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 18 * 2 * zhuangtai.buff_fangyuadd;
							}
						}
					} else if (GetComponent<caozuo_nv1> ().enabled) {
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 18 * zhuangtai.hard;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 18 * 2;
						}
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 12;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						Personhit2_di ();
					} else {
						z = 6;
						Personhit4 (); 
					}
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,7);
			}
		} else if(other.gameObject.name == "Bone01" && tmpd) {
			// Bone01 accepts YsAttack attack1 or attack2 and scales every loss taken with
			// caozuo_nv1 enabled by 0.6. For example, fangyuadd_nv1 1, hard 2 and unbuffed give 16
			// × 2 × 0.6 = 19.2. The disabled case stays fangyuadd_nv1 × 1.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (GetComponent<caozuo_nv1>().enabled && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.hit) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				Time.timeScale = 0.2f;
				maincc.tanfan = true;
				return;	
			}
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.attack1 ||
				other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.attack2
				) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							if (zhuangtai.hard != 3) {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 16 * zhuangtai.hard * zhuangtai.buff_fangyuadd*0.6f;
							} else {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 16 * 2 * zhuangtai.buff_fangyuadd*0.6f;
							}
						}
					} else if (GetComponent<caozuo_nv1> ().enabled) {
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 16 * zhuangtai.hard*0.6f;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 16 * 2*0.6f;
						}
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				// z is 10 on the blocked and grounded paths, and 5 in the air.
				z = 10;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						Personhit2_di ();
					} else {
						z = 5;
						Personhit4 (); 
					}
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,3f,8);
			}
		} else if(other.gameObject.name == "Bip01 Prop2" && tmpd) {
			// Bip01 Prop2 deals damage only in YsAttack attack2, with base 3 and the 0.6 factor: 3
			// × 2 × 0.6 = 3.6 at hard 2 unbuffed. Its mintime of 0.1 is among the shortest in this
			// method.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.1f;
			if (GetComponent<caozuo_nv1>().enabled && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.hit) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				Time.timeScale = 0.2f;
				maincc.tanfan = true;
				return;	
			}
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.attack2) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							if (zhuangtai.hard != 3) {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 3 * zhuangtai.hard * zhuangtai.buff_fangyuadd*0.6f;
							} else {
								zhuangtai.life_nv1 -=  zhuangtai.fangyuadd_nv1 * 3 * 2 * zhuangtai.buff_fangyuadd*0.6f;
							}
						}
					} else if (GetComponent<caozuo_nv1> ().enabled) {
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 3 * zhuangtai.hard*0.6f;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 3 * 2*0.6f;
						}
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.1f;
				// z is 2.5 on every path of this branch, and the shake uses a light 1 as its
				// middle argument.
				z = 2.5f;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						Personhit1 ();
					} else {
						Personhit4 (); 
					}
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,1f,7);
			}
		} else if(other.gameObject.name == "dian(Clone)" && tmpd) {
			// dian(Clone) deals damage in YsAttack attack3, with base 10 × 0.6, so 12 at hard 2
			// unbuffed. z is 1.5, and this branch has no camera shake.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.1f;
			if (GetComponent<caozuo_nv1>().enabled && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.hit) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				Time.timeScale = 0.2f;
				maincc.tanfan = true;
				return;	
			}
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.attack3) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							if (zhuangtai.hard != 3) {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd*0.6f;
							} else {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 10 * 2 * zhuangtai.buff_fangyuadd*0.6f;
							}
						}
					} else if (GetComponent<caozuo_nv1> ().enabled) {
						if (zhuangtai.hard != 3) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 10 * zhuangtai.hard*0.6f;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 10 * 2*0.6f;
						}
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.1f;
				z = 1.5f;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						Personhit1 ();
					} else {
						Personhit4 (); 
					}
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
			}
		} else if (other.gameObject.name == "Bip001 Spine" && tmpd) {
			// Bip001 Spine reaches its owner through ZhuQuantou and ZhuAttack, and only attack1
			// reacts. This branch never reduces life_nv1: it only turns the character, sets
			// mintime and z, and plays the reaction, effects and shake.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.5f;
			if (other.gameObject.GetComponent<ZhuQuantou>().guai.GetComponent<ZhuAttack>().state == ZhuAttack.Hero_Attack.attack1) {
				gameObject.transform.LookAt(other.gameObject.GetComponent<ZhuQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.5f;
				// z is 15 when unblocked and 22 when blocked with Personzjfangyu. An airborne hit
				// uses Personhit2_kong with the same 15.
				z = 15;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					z = 22;
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
					Personzjfangyu ();
				}else{
					if (GetComponent<CharacterController>().isGrounded) {
						Personhit2_di ();
					} else {
						Personhit2_kong (); 
					}
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,12);
			}
		} else if (other.gameObject.name == "zibao(Clone)" && tmpd) {
			// zibao(Clone) also never reduces life_nv1 and needs no owner lookup; it faces the
			// colliding object itself.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			// mintime 1 is replaced by 0.5 a few lines later, so 0.5 is what remains.
			mintime = 1f;
				gameObject.transform.LookAt(other.gameObject.transform);
				gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.5f;
				// z is 15, or 16 while blocking with Personzjfangyu.
				z = 15;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					z = 16;
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
					Personzjfangyu ();
				}else{
					if (GetComponent<CharacterController>().isGrounded) {
						Personhit2_di ();
					} else {
						Personhit2_kong (); 
					}
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,12);
		} else if (other.gameObject.name == "Bip001 R Hand" && tmpd) {
				// Bip001 R Hand goes through BossQuantou to BossAttack. Unlike the earlier
				// branches, hard is used directly even at 3, with no cap at 2. For example,
				// fangyuadd_nv1 1, hard 3 and unbuffed attack1 give 15 × 3 = 45.
				tmpd = false;
				tm = 0f;
				PersonAttack_nv1.dazhong = true;
				mintime = 0.5f;
			if (other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state == BossAttack.Hero_Attack.attack1) {
					if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
						if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
							if (GetComponent<caozuo_nv1> ().enabled) {
								zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
						}
					} else if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard;
						} else {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
						}
					}
				gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 18;
				// Here the ground test comes before the block test, so fangyu2 matters only on the
				// ground. An airborne character always gets Personhit2_di, and its texiao2 call
				// passes -5 instead of 0 as the third argument.
				if(GetComponent<CharacterController>().isGrounded){
					if (GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2) {
						z = 18;
						dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
					Personzjfangyu ();
				}else{
					Personhit2_di ();
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
					}
				}else{
					Personhit2_di ();
					dajitexiao(texiao2, 0, -5, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,20);
			} else if (other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state == BossAttack.Hero_Attack.attack2 ||
					other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state == BossAttack.Hero_Attack.attack2_1 ||
					other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state == BossAttack.Hero_Attack.attack6
			) {
				// attack2, attack2_1 and attack6 share base 20. The reaction ignores fangyu2, so a
				// blocking character skips the loss but still plays Personhit2_di with z 18. This
				// group has no camera shake.
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 20 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 20 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<BossQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 18;
				if(GetComponent<CharacterController>().isGrounded){
					Personhit2_di ();
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}else{
					Personhit2_di ();
					dajitexiao(texiao2, 0, -5, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
			} else if (other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state == BossAttack.Hero_Attack.attack3) {
				// attack3 has base 15. A grounded block sets z 12 with Personzjfangyu, and the
				// other paths keep z 15. Its shake passes 25 as the last argument, the largest
				// value passed to Shake in this method.
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
					gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
					gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 15;
				if(GetComponent<CharacterController>().isGrounded){
					if (GetComponent<PersonAttack_nv1> ().state == PersonAttack_nv1.Hero_Attack.fangyu2) {
						z = 12;
						dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
					Personzjfangyu ();
				}else{
					Personhit2_di ();
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
					}
				}else{
					Personhit2_di ();
					dajitexiao(texiao2, 0, -5, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,25);
			}
	} else if (other.gameObject.name == "shujing_wuqiyou" && tmpd || other.gameObject.name == "shujing_wuqizuo" && tmpd) {
			// Both shujing weapon names share this branch. Because && binds tighter than ||, each
			// name is paired with its own tmpd test. Neither attack has a fangyu2 check, so
			// blocking does not prevent the loss.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.5f;
		// attack1 has base 10 and attack2 has base 15, with hard applied uncapped. Both use z 18,
		// mintime 0.5 and Personhit2_di whether grounded or airborne.
		if (other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<ShujingAttack>().state == ShujingAttack.Hero_Attack.attack1) {
			if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
				if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
				}
			} else if (GetComponent<caozuo_nv1> ().enabled) {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 10 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
				}
				gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.5f;
				z = 18;
			if(GetComponent<CharacterController>().isGrounded){
					Personhit2_di ();
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}else{
					Personhit2_di ();
					dajitexiao(texiao2, 0, -5, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
			}else if (other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<ShujingAttack>().state == ShujingAttack.Hero_Attack.attack2
			) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				gameObject.transform.LookAt (other.gameObject.GetComponent<BossQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.5f;
				z = 18;
				if(GetComponent<CharacterController>().isGrounded){
					Personhit2_di ();
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}else{
					Personhit2_di ();
					dajitexiao(texiao2, 0, -5, -5, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
			}
		} else if (other.gameObject.name == "fengongzi_wuqi" && tmpd) {
			// fengongzi_wuqi reads FenggongziAttack: attack1 has base 11 and attack2 has base 18.
			// Hard is uncapped, so at hard 3 unbuffed attack2 loses 54 × fangyuadd_nv1.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (GetComponent<caozuo_nv1>().enabled && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.hit) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				Time.timeScale = 0.2f;
				maincc.tanfan = true;
				return;	
			}
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack1) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 11 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 11 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 2;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						// A grounded attack1 hit sets a small z of 0.2; an airborne one sets 1.
						// The 2 above survives only while blocking.
						z = 0.2f;
						Personhit1 ();
					}else{
						z = 1;
						Personhit4(); 
					}
					dajitexiao(texiao1, 0, 0, 270, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
			} else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack2) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 18 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 18 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 2;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						// For attack2, grounded gives z 10 with Personhit2_di and airborne gives z
						// 5 with Personhit4. The 2 set above survives only while blocking.
						z = 10;
						Personhit2_di ();
					}else{
						z = 5;
						Personhit4(); 
					}
					dajitexiao(texiao2, 0, 0, 270, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
			}
		} else if (other.gameObject.name == "fengongzi_wu" && tmpd) {
			// fengongzi_wu has no enemy-state check and no hit-state exit. With caozuo_nv1
			// disabled the loss is fangyuadd_nv1 × hard, as for the hazards, not fangyuadd_nv1
			// alone.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
				}
			} else if (GetComponent<caozuo_nv1> ().enabled) {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1 * zhuangtai.hard;
				}
			}
			gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			mintime = 0.3f;
			z = 2;
			if (GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			} else {
				if (GetComponent<CharacterController>().isGrounded) {
					z = 2;
					Personhit1 ();
				} else {
					z = 1;
					Personhit4 (); 
				}
				dajitexiao(texiao2, 0, 0, 270, 1.5f);
				if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
			}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
		} else if (other.gameObject.name == "fenggongzi_xishou" && tmpd) {
			// fenggongzi_xishou has base 15 and faces the colliding object itself rather than an
			// owner. z is 2 on the ground and 4 in the air.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
				}
			} else if (GetComponent<caozuo_nv1> ().enabled) {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1 * zhuangtai.hard;
				}
			}
			gameObject.transform.LookAt(other.gameObject.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			mintime = 0.3f;
			z = 2;
			if (GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			} else {
				if (GetComponent<CharacterController>().isGrounded) {
					z = 2;
					Personhit1 ();
				} else {
					z = 4;
					Personhit4 (); 
				}
				dajitexiao(texiao2, 0, 0, 270, 1.5f);
				if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
			}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
		} else if (other.gameObject.name == "gongji1_fenggongzi(Clone)" && tmpd && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<FenggongziAnimation>().target == gameObject.transform)  {
			// This projectile branch is entered only when the Fenggongzi owner's target is this
			// transform, so a shot aimed at another character matches no branch and passes with no
			// effect. The base is 12.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1* zhuangtai.hard;
				}
			}
			gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			// Destroy takes effect after the current update, and no later line in this branch
			// reads other. The owner lookup on the line above therefore still works.
			Destroy(other.gameObject);
			mintime = 0.3f;
			z = 2;
			if (GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			} else {
				if (GetComponent<CharacterController>().isGrounded) {
					z = 10;
					Personhit2_di ();
				} else {
					z = 7;
					Personhit4 (); 
				}
				dajitexiao(texiao2, 0, 0, 270, 1.5f);
				if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
			}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
		} else if (other.gameObject.name == "Bone20" && tmpd) {
			// Bone20 reads JiankeAttack: attack1 has base 5, attack2 base 15 and attack3 base 10.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (GetComponent<caozuo_nv1>().enabled && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.hit) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				Time.timeScale = 0.2f;
				maincc.tanfan = true;
				return;	
			}
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.attack1) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 5 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 2;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						z = 1;
						Personhit1 ();
					} else {
						z = 1;
						Personhit4 (); 
					}
					dajitexiao(texiao1, 0, 0, 270, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
			} else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.attack2) {
				// attack2 skips the fangyu2 check for both damage and reaction, so a block
				// prevents neither the loss nor the Personhit2_di/Personhit4 reaction. z is 15 on
				// the ground and 6 in the air, with a stronger (4, 12) shake.
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) { 
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 2;
				if(GetComponent<CharacterController>().isGrounded){
						z=15;
					Personhit2_di ();
				}else{
						z=6;
						Personhit4 (); 
				}
				dajitexiao(texiao1, 0, 0, 270, 1.5f);
				if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,4,12);
			} else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.attack3) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 10 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 5;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
					// A blocked attack3 rewrites the attacker: its JiankeAttack state becomes
					// attack2, and its gongji02 clip time is moved to 1 second.
					other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JiankeAttack>().state = JiankeAttack.Hero_Attack.attack2;
					other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Animation>()["gongji02"].time = 1;
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						z = 13;
						Personhit2_di ();
					} else {
						z = 6;
						Personhit4 (); 
					}
					dajitexiao(texiao1, 0, 0, 270, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
			}
		} else if (other.gameObject.name == "Bone18" && tmpd) {
			// Bone18 reads NandiziAttack: attack1 has base 3, attack2 base 9 and attack3 base 9.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (GetComponent<caozuo_nv1>().enabled && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.hit) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				Time.timeScale = 0.2f;
				maincc.tanfan = true;
				return;	
			}
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.attack1) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 3 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 3 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
				}
			}
			gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
			gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
			mintime = 0.3f;
			z = 2;
			if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			}else{
				if (GetComponent<CharacterController> ().isGrounded) {
					z = 1;
					Personhit1 ();
				} else {
					z = 1;
					Personhit4 (); 
				}
				dajitexiao(texiao1, 0, 0, 270, 1.5f);
				if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
			}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
		}else if(other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.attack2){
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 9 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 9 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 2;
				if(GetComponent<CharacterController>().isGrounded){
					z = 15;
					Personhit2_di ();
				}else{
					z = 6;
					Personhit4 (); 
				}
				dajitexiao(texiao1, 0, 0, 270, 1.5f);
				if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,4,12);
			} else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.attack3) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 9 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 9 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 5;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						z = 13;
						Personhit2_di ();
					} else {
						z = 6;
						Personhit4 (); 
					}
					dajitexiao(texiao1, 0, 0, 270, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
			}
		} else if (other.gameObject.name == "Bone14" && tmpd) {
			// Bone14 reads ChuiziAttack: attack1 has base 12 and attack2 base 4. Neither applies a
			// fangyu2 check to the loss, and attack1 ignores fangyu2 for its reaction too.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (GetComponent<caozuo_nv1>().enabled && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.hit) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				Time.timeScale = 0.2f;
				maincc.tanfan = true;
				return;	
			}
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack1) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 2;
				if(GetComponent<CharacterController>().isGrounded){
					z = 10;
					Personhit2_di ();
				} else {
					z = 7;
					Personhit4 (); 
				}
				dajitexiao(texiao2, 0, 0, 270, 1.5f);
				if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
			} else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 4 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 4 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 2;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						// In attack2, a grounded hit sets z 1.5 and an airborne one 3; a blocked
						// hit keeps 2 and shows only the guard effect. The shake is (2, 7).
						z = 1.5f;
						Personhit1 ();
					} else {
						z = 3;
						Personhit4 (); 
					}
					dajitexiao(texiao2, 0, 0, 270, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,7);
			}
		}else if (other.gameObject.name == "baozhapengzhuang" && tmpd) {
			// baozhapengzhuang has base 10 and no enemy-state or fangyu2 check. With caozuo_nv1
			// disabled the loss is fangyuadd_nv1 × hard. It faces the HouziQuantou owner; z is 8
			// on the ground and 5 in the air.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
				}
			} else if (GetComponent<caozuo_nv1> ().enabled) {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 10 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1 * zhuangtai.hard;
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 2;
				if(GetComponent<CharacterController>().isGrounded){
				z = 8;
					Personhit2_di ();
				} else {
				z = 5;
					Personhit4 (); 
				}
				dajitexiao(texiao2, 0, 0, 270, 1.5f);
				if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
		} else if (other.gameObject.name == "gongji1(Clone)" && tmpd && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NvdaoshiAnimation>().target == gameObject.transform)  {
			// gongji1(Clone) counts only when the NvdaoshiAnimation owner's target is this
			// transform. Its base is 10, and the projectile is destroyed after the character turns
			// to the owner.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 10 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1* zhuangtai.hard;
				}
			}
			gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			Destroy(other.gameObject);
			mintime = 0.3f;
			z = 2;
			if (GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			} else {
				if (GetComponent<CharacterController>().isGrounded) {
					z = 10;
					Personhit2_di ();
				} else {
					z = 7;
					Personhit4 (); 
				}
				dajitexiao(texiao2, 0, 0, 270, 1.5f);
				if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
			}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
		} else if (other.gameObject.name == "gongji2(Clone)" && tmpd) {
			// gongji2(Clone) has base 5, with no fangyu2 check and no owner lookup. It faces the
			// projectile, sets z 2 on every path and does not shake the camera.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
				if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
				}
			} else if (GetComponent<caozuo_nv1> ().enabled) {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 5 * zhuangtai.hard;
			} else {
				zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1* zhuangtai.hard;
			}
			gameObject.transform.LookAt(other.gameObject.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			mintime = 0.3f;
			z = 2;
			if (GetComponent<CharacterController>().isGrounded) {
				z = 2;
				Personhit1 ();
			} else {
				z = 2;
				Personhit4 (); 
			}
			dajitexiao(texiao2, 0, 0, 270, 1.5f);
			if (Random.Range(0, 10) < 7) {
				dajitexiao(xueji1, 0, 195, -5, 1.5f);
				dajitexiao(xueji2, 0, 185, 0, 1.5f);
			}
		} else if (other.gameObject.name == "gongji3(Clone)" && tmpd) {
			// gongji3(Clone) has base 10. z stays 20 only while blocking; otherwise it is 12 on
			// the ground or 7 in the air. The shake sits inside the unblocked path.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
				}
			} else if (GetComponent<caozuo_nv1> ().enabled) {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 10 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1 * zhuangtai.hard;
				}
			}
			gameObject.transform.LookAt (other.gameObject.transform);
			gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
			mintime = 0.3f;
			z = 20;
			if (GetComponent<PersonAttack_nv1> ().state == PersonAttack_nv1.Hero_Attack.fangyu2) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			} else {
				if (GetComponent<CharacterController> ().isGrounded) {
					z = 12;
					Personhit2_di ();
				} else {
					z = 7;
					Personhit4 (); 
				}
				dajitexiao(texiao2, 0, 0, 270, 1.5f);
				if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
				Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 3, 8);
			}
		} else if (other.gameObject.name == "wuqi_Torvero" && tmpd) {
			// wuqi_Torvero reads Torvero111Attack: attack1 has base 10, the attack2 family
			// (attack2 to attack2_5) base 12, and attack5_4 base 30.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (GetComponent<caozuo_nv1>().enabled && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				Time.timeScale = 0.2f;
				maincc.tanfan = true;
				return;	
			}
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack1) {
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 10 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				// attack1 sets mintime 0.2, shorter than the 0.3 used by the other Torvero states.
				mintime = 0.2f;
				z = 2;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				}else{
					if (GetComponent<CharacterController> ().isGrounded) {
						// A grounded attack1 hit picks its reaction from how far the owner's
						// gongji01 clip has played. Past 2.2 seconds it sets z 15 with
						// Personhit2_di; otherwise z 1.2 with Personhit1.
						if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Animation>()["gongji01"].time > 2.2f) {
							z = 15;
							Personhit2_di ();
						} else {
							z = 1.2f;
							Personhit1 ();
						}
					}else{
					z=2;
						Personhit4(); 
					}
					dajitexiao(texiao1, 0, 0, 270, 1.5f);
					if (Random.Range(0, 10) < 7) {
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
			} else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack2 ||
					other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack2_2 ||
					other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack2_3 ||
					other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack2_4 ||
					other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack2_5 
			) {
				// The attack2 family applies loss and reaction without a fangyu2 check. z is 15 on
				// the ground and 6 in the air, with a (4, 12) shake.
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 2;
				if(GetComponent<CharacterController>().isGrounded){
					z = 15;
					Personhit2_di ();
				}else{
					z = 6;
					Personhit4 (); 
				}
				dajitexiao(texiao1, 0, 0, 270, 1.5f);
				if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,4,12);
			} else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack5_4) {
				// attack5_4 has base 30; for example, fangyuadd_nv1 1, hard 2 and unbuffed give
				// 60. It has no facing change and no fangyu2 check. It always plays Personhit2_di,
				// spawns two texiao1 and six blood effects, and slows global time to 0.2.
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 30 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 30 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				mintime = 0.3f;
				z = 15;
				Personhit2_di ();
				 dajitexiao(texiao1, 0, 0, 45, 1.5f);
				dajitexiao(texiao1, 0, 0, -45, 1.5f);
				dajitexiao(xueji1, 0, 195, -5, 1.5f);
				dajitexiao(xueji2, 0, 185, 0, 1.5f);
				dajitexiao(xueji1, 0, 195, -45, 0.5f);
				dajitexiao(xueji2, 0, 185, 45, 0.5f);
				dajitexiao(xueji1, 0, 195, 95, 1f);
				dajitexiao(xueji2, 0, 185, -95, 1f);
				Time.timeScale = 0.2f;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,4,12);
			}
	} else if (other.gameObject.name == "zhuarentarget_torvero" && tmpd) {
		// The grab target takes effect only when caozuo_nv1 is enabled; otherwise this branch does
		// nothing, not even clearing tmpd. zhuarenpd and zhuaren record the grab object for later
		// use by this class. The base is 18.
		if (GetComponent<caozuo_nv1> ().enabled) {
			zhuarenpd = true;
			zhuaren = other.gameObject;
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 18 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
				}
			} else if (GetComponent<caozuo_nv1> ().enabled) {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 18 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
				}
			}
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			// The enemy is switched to attack5_3 only if it has an TorveroAnimation component. This
			// drives the enemy into its follow-up after the grab connects.
			if (other.gameObject.GetComponent<HouziQuantou> ().guai.GetComponent<TorveroAnimation> ()) {
				other.gameObject.GetComponent<HouziQuantou> ().guai.GetComponent<TorveroAnimation> ().state = TorveroAnimation.Hero_State.attack;
				other.gameObject.GetComponent<HouziQuantou> ().guai.GetComponent<Torvero111Attack> ().state = Torvero111Attack.Hero_Attack.attack5_3;
			}
			gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
			gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
			// mintime is 0.7 and z is left untouched. Personhit4 is played whether grounded or
			// airborne.
			mintime = 0.7f;
			if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			}else{
			Personhit4 (); 
			dajitexiao(texiao2, 0, 0, -5, 1.5f);
			dajitexiao(xueji1, 0, 195, -5, 1.5f);
			dajitexiao(xueji2, 0, 185, 0, 1.5f);
			}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,5);
		}
	} else if (other.gameObject.name == "wuqi_Mhxhq" && tmpd) {
			// wuqi_Mhxhq deals damage only in MhxhqAttack attack4_2, with base 30 and the same
			// heavy effect burst and 0.2 time scale as Torvero attack5_4. In any other state the
			// hit is consumed with nothing else happening.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<MhxhqAttack>().state == MhxhqAttack.Hero_Attack.attack4_2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 30 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 30 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				mintime = 0.3f;
				z = 15;
				Personhit2_di ();
				dajitexiao(texiao1, 0, 0, 45, 1.5f);
				dajitexiao(texiao1, 0, 0, -45, 1.5f);
				dajitexiao(xueji1, 0, 195, -5, 1.5f);
				dajitexiao(xueji2, 0, 185, 0, 1.5f);
				dajitexiao(xueji1, 0, 195, -45, 0.5f);
				dajitexiao(xueji2, 0, 185, 45, 0.5f);
				dajitexiao(xueji1, 0, 195, 95, 1f);
				dajitexiao(xueji2, 0, 185, -95, 1f);
				Time.timeScale = 0.2f;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,4,12);
			}
		}else if (other.gameObject.name == "zhuarentarget_mhxhq" && tmpd) {
		// The Mhxhq grab is gated by caozuo_nv1 in the same way and has base 5. The owner is
		// switched to attack3_xunhuan only when it is in attack3 at the moment of the grab.
		if (GetComponent<caozuo_nv1> ().enabled) {
			zhuarenpd = true;
			zhuaren = other.gameObject;
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
				}
			} else if (GetComponent<caozuo_nv1> ().enabled) {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 5 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
				}
			}
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			if (other.gameObject.GetComponent<HouziQuantou> ().guai.GetComponent<MhxhqAttack> ().state == MhxhqAttack.Hero_Attack.attack3) {
				other.gameObject.GetComponent<HouziQuantou> ().guai.GetComponent<MhxhqAnimation> ().state = MhxhqAnimation.Hero_State.attack;
				other.gameObject.GetComponent<HouziQuantou> ().guai.GetComponent<MhxhqAttack> ().state = MhxhqAttack.Hero_Attack.attack3_xunhuan;
			}
			gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
			gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
			mintime = 0.7f;
			if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			}else{
			Personhit4 (); 
			dajitexiao(texiao2, 0, 0, -5, 1.5f);
			dajitexiao(xueji1, 0, 195, -5, 1.5f);
			dajitexiao(xueji2, 0, 185, 0, 1.5f);
			}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,5);
		}
	} else if (other.gameObject.name == "shaerdan_zuoshou" && tmpd || other.gameObject.name == "shaerdan_youshou" && tmpd) {
			// Either shaerdan hand name enters here: base 20, no fangyu2 check, owner reached via
			// BossQuantou. z becomes 12 on the ground or 7 in the air, so the initial 20 is always
			// replaced.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
				if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 20 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
				}
			} else if (GetComponent<caozuo_nv1> ().enabled) {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 20 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1* zhuangtai.hard;
				}
				gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.3f;
				z = 20;
			if(GetComponent<CharacterController>().isGrounded){
					z = 12;
					Personhit2_di ();
				}else{
					z = 7;
					Personhit4(); 
				}
				dajitexiao(texiao2, 0, 0, 270, 1.5f);
				if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
		} else if (other.gameObject.name == "jiguangpz_sha" && tmpd) {
			// jiguangpz_sha has base 22, and life drops only while caozuo_nv1 is enabled; there is
			// no formula for the disabled case. It has no fangyu2 check; z is 12 on the ground and
			// 4 in the air.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.4f;
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 22 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
				}
			} else if (GetComponent<caozuo_nv1> ().enabled) {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 22 * zhuangtai.hard;
			}
			gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
			gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
			mintime = 0.3f;
			if(GetComponent<CharacterController>().isGrounded){
					z = 12;
					Personhit2_di ();
				}else{
					z = 4;
					Personhit4(); 
				}
				dajitexiao(texiao2, 0, 0, 270, 1.5f);
				if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,7);
		} else if (other.gameObject.name == "gongji1_xuanni(Clone)" && tmpd&& other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<XuanniAnimation>().target == gameObject.transform)  {
			// gongji1_xuanni(Clone) counts only when the Xuanni owner's target is this transform.
			// Its base is 14, and the projectile is destroyed after the character turns to the
			// owner.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 14 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 14 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1* zhuangtai.hard;
				}
			}
			gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			Destroy(other.gameObject);
			mintime = 0.3f;
			z = 2;
			if (GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			} else {
				if (GetComponent<CharacterController>().isGrounded) {
					z = 10;
					Personhit2_di ();
				} else {
					z = 7;
					Personhit4 (); 
				}
				dajitexiao(texiao2, 0, 0, 270, 1.5f);
				if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
			}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
		} else if (other.gameObject.name == "gongji2_xuanni" && tmpd) {
			// gongji2_xuanni has base 12 and changes no facing at all. z is 3 on the ground and 5
			// in the air; a blocked hit keeps 2.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
				}
			} else if (GetComponent<caozuo_nv1> ().enabled) {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1* zhuangtai.hard;
				}
			}
			mintime = 0.3f;
			z = 2;
			if (GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			} else {
				if (GetComponent<CharacterController>().isGrounded) {
					z = 3;
					Personhit1 ();
				} else {
					z = 5;
					Personhit4 (); 
				}
				dajitexiao(texiao2, 0, 0, 270, 1.5f);
				if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
			}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
		} else if (other.gameObject.name == "gongji3_xuanni" && tmpd) {
			// gongji3_xuanni has base 15 and changes no facing. z is 8 on the ground and 6 in the
			// air, and the shake happens only on the unblocked path.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			mintime = 0.3f;
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
				}
			} else if (GetComponent<caozuo_nv1> ().enabled) {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1* zhuangtai.hard;
				}
			}
			mintime = 0.3f;
			z = 2;
			if (GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			} else {
				if (GetComponent<CharacterController>().isGrounded) {
					z = 8;
					Personhit2_di ();
				} else {
					z = 6;
					Personhit4 (); 
				}
				dajitexiao(texiao2, 0, 0, 270, 1.5f);
				if (Random.Range(0, 10) < 7) {
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
				Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 3, 8);
			}
		} else if (other.gameObject.name == "daqipao_xuanni" && tmpd) {
			// daqipao_xuanni follows the daqipao(Clone) pattern with base 6. The bubble is
			// recorded in daqipao and daqipaopd and its collider disabled. There is no turn toward
			// it, mintime is 0.7, and Personhit4 plays in any ground state.
			daqipaopd = true;
			daqipao = other.gameObject;
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 6 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
				}
			} else if (GetComponent<caozuo_nv1> ().enabled) {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 6 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
				}
			}
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			mintime = 0.7f;
			if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			}else{
			Personhit4 ();
			dajitexiao(texiao2, 0, 0, -5, 1.5f);
			dajitexiao(xueji1, 0, 195, -5, 1.5f);
			dajitexiao(xueji2, 0, 185, 0, 1.5f);
			}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,5);
		} else if (other.gameObject.name == "zhuarentarget" && tmpd) {
			// The Xuanni grab applies only with caozuo_nv1 enabled and has base 15. The owner is
			// always forced into XuanniAttack xiren2, with its animation state set to attack.
			if (GetComponent<caozuo_nv1> ().enabled) {
				zhuarenpd = true;
				zhuaren = other.gameObject;
				if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
					if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 15 * zhuangtai.hard;
					} else {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
					}
				}
				tmpd = false;
				tm = 0f;
				PersonAttack_nv1.dazhong = true;
				other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.attack;
				other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<XuanniAttack>().state = XuanniAttack.Hero_Attack.xiren2;
				gameObject.transform.LookAt (other.gameObject.GetComponent<HouziQuantou>().guai.transform);
				gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
				mintime = 0.7f;
				if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
				}else{
				Personhit4 (); 
				dajitexiao(texiao2, 0, 0, -5, 1.5f);
				dajitexiao(xueji1, 0, 195, -5, 1.5f);
				dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,5);
			}
		} else if (other.gameObject.name == "zhuaren_longjuanfeng" && tmpd) {
			// zhuaren_longjuanfeng has base 6, applied only with caozuo_nv1 enabled. It changes no
			// facing, leaves z unchanged and does not shake the camera.
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 6 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
				}
			} else if (GetComponent<caozuo_nv1> ().enabled) {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 6 * zhuangtai.hard;
			}
			}
			// Random.Range(5, 10) yields an integer from 5 to 9, so mintime becomes 0.5, 0.6, 0.7,
			// 0.8 or 0.9. For example, 7 × 10 × 0.01 = 0.7.
			mintime = Random.Range (5, 10) * 10*0.01f;
			if(GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu2){		
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			}else{
				if (GetComponent<CharacterController>().isGrounded) {
					Personhit1 ();
				} else {
					Personhit4 (); 
				}
			dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
			if (Random.Range(0, 10) < 7) {
				dajitexiao(xueji1, 0, 195, -5, 1.5f);
				dajitexiao(xueji2, 0, 185, 0, 1.5f);
			}
			}
		} else if (other.gameObject.name == "huoqiu") {
			// huoqiu, duci and gongjian(Clone) do not test tmpd, so they apply even while tmpd is
			// already false; they still clear tmpd and zero tm afterwards. The dodge and wuditime
			// guards above still apply to them.
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 10 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
				}
			}
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			gameObject.transform.LookAt (other.gameObject.transform);
			gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
			mintime = 0.3f;
			z = 3;
			// On the ground, a block plays Personzjfangyu with z 6. An airborne character always
			// takes Personhit4 and full effects even in fangyu2, although the loss was skipped by
			// the fangyu2 check above.
			if (GetComponent<CharacterController> ().isGrounded) {
				if (GetComponent<PersonAttack_nv1> ().state == PersonAttack_nv1.Hero_Attack.fangyu2) {
					z = 6;
					dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
					Personzjfangyu ();
				}else{
					Personhit1 ();
					dajitexiao(texiao2, 0, 0, -5, 1.5f);
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
			} else {
				Personhit4 ();
				dajitexiao(texiao2, 0, 0, -5, 1.5f);
				dajitexiao(xueji1, 0, 195, -5, 1.5f);
				dajitexiao(xueji2, 0, 185, 0, 1.5f);
			}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,15);
		} else if (other.gameObject.name == "duci") {
			// duci has base 7 and sets z 2. Both blood effects always spawn on an unblocked hit,
			// with no 70% roll.
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 7 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 7 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
				}
			}
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			gameObject.transform.LookAt (other.gameObject.transform);
			gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
			mintime = 0.3f;
			z = 2;
			if (GetComponent<PersonAttack_nv1> ().state == PersonAttack_nv1.Hero_Attack.fangyu2) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			} else {
				if (GetComponent<CharacterController>().isGrounded) {
					Personhit1 ();
				} else {
					Personhit4 (); 
				}
				dajitexiao(texiao2, 0, 0, -5, 1.5f);
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
				dajitexiao(xueji2, 0, 185, 0, 1.5f);
			}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,10);
		} else if (other.gameObject.name == "gongjian(Clone)") {
			// gongjian(Clone) has base 12 and z 2. The arrow is destroyed as the last step, after
			// its transform has been used for facing.
			if (GetComponent<PersonAttack_nv1> ().state != PersonAttack_nv1.Hero_Attack.fangyu2) {
				if (zhuangtai.buff_fangyutime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					if (GetComponent<caozuo_nv1> ().enabled) {
							zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
					}
				} else if (GetComponent<caozuo_nv1> ().enabled) {
						zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 12 * zhuangtai.hard;
				} else {
					zhuangtai.life_nv1 -= zhuangtai.fangyuadd_nv1 * 1;
				}
			}
			tmpd = false;
			tm = 0f;
			PersonAttack_nv1.dazhong = true;
			gameObject.transform.LookAt (other.gameObject.transform);
			gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
			mintime = 0.3f;
			z = 2;
			if (GetComponent<PersonAttack_nv1> ().state == PersonAttack_nv1.Hero_Attack.fangyu2) {
				dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			} else {
				if (GetComponent<CharacterController>().isGrounded) {
					Personhit1 ();
				} else {
					Personhit4 (); 
				}
				dajitexiao(texiao2, 0, 0, -5, 1.5f);
				dajitexiao(xueji1, 0, 195, -5, 1.5f);
				dajitexiao(xueji2, 0, 185, 0, 1.5f);
			}
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,10);
			Destroy (other.gameObject);
		}
	}
}
