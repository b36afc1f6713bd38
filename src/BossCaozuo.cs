/*
 * Drives a boss's behaviour each frame by writing states into the BossAnimation and BossAttack
 * components on the same object. Update is a chain of early returns: a one-time special phase
 * while tuhuoqiula is set, a timed opening while xuegongpd is false, a stun QTE, a far-distance
 * chase, a cooldown, wandering or NavMeshAgent approach, and finally a random attack chosen by
 * distance and BossHit.life. State is shared through statics: BossHit.life, BossHit.shouji,
 * kaichangpd, zhuangtai.hard and MouseLookcc.lookboss. Start reads target from BossAnimation, and
 * every later branch of Update uses it.
 */
using UnityEngine;

public class BossCaozuo : MonoBehaviour {
/// <summary>
/// While true, Update runs only the special-phase branch and returns. It is set once when life
/// drops below 550, and cleared when every tuhuoshuaguai entry is null.
/// </summary>
public bool tuhuoqiula;

/// <summary>
/// Latch that lets the special phase start only once per object.
/// </summary>
private bool tuhuopd;
private bool yunlepd;
public GameObject tuhuoxj;

/// <summary>
/// During the phase, non-null entries are reactivated if inactive. The phase can end only when all
/// entries compare equal to null, as destroyed Unity objects do.
/// </summary>
public GameObject[] tuhuoshuaguai;
public GameObject qteanniu;
public GameObject qtecube;
public GameObject xj_zhandou;
public GameObject xj_qihuo;
/// <summary>
/// Chooses how the boss acts beyond 6 units: false strafes or runs with animation states, true
/// walks toward the target with the NavMeshAgent.
/// </summary>
public bool xunlu;

public bool gun;
/// <summary>
/// The small and smallniubi flags make the boss stand facing the target for 2.2 s or 0.6 s once
/// within 18 units. The small flag also blocks the life-based attack6 trigger.
/// </summary>
public bool small;
public bool smallniubi;
/// <summary>
/// Set from the difficulty level in Start. For smallniubi, a value below 100 allows attack6.
/// </summary>
public float smalllife;

public Transform target;

public bool julijin;


public GameObject nan1head;
public GameObject nan2head;

public GameObject tck;
public float paihuaizitai;
/// <summary>
/// Static flag, true during the first 9 seconds of the opening. While it is true the
/// beyond-18-units chase branch is skipped.
/// </summary>
public static bool kaichangpd = false;


 /// <summary>
 /// Multiplier on how fast attack1time drains. Difficulty 1 adds 3, difficulty 2 adds 4, and the
 /// special phase sets it to 5.
 /// </summary>
 public float cc;
private float attacktime;
/// <summary>
/// Cooldown drained at deltaTime*cc*1.4 per frame; with cc = 5 it drains 7 per second.
/// </summary>
public float attack1time;
public float idletime;
 

/// <summary>
/// Random roll from 1 to 9 used while the cooldown runs. It is reset to 0 once the cooldown is
/// over, so the next cooldown rolls again.
/// </summary>
private int sj;

public float kaichangtime;
public GameObject xiangji;
public GameObject beijingyinyue;
public AudioClip bossmuisc;
public GameObject beijing1;
/// <summary>
/// When false, the opening sequence runs and Start sets zhuangtai.nuqi_nan1 to 100.
/// </summary>
public bool xuegongpd;


public GameObject hit_zuoshou;
public GameObject hit_youshou;
public GameObject hit_tou;

public GameObject kaichangxj;

private float timetu;
private bool dousile;
void Start(){

		target = GetComponent<BossAnimation>().target;
		if (xuegongpd == false) {
			zhuangtai.nuqi_nan1 = 100f;
		}
	// Difficulty levels other than 1 or 2 keep the Inspector value of cc.
	if (zhuangtai.hard == 1)
		cc=cc+3.0f;
	else if (zhuangtai.hard == 2)
		cc=cc+4.0f;

	// Difficulty levels other than 1–3 keep the Inspector value of smalllife.
	if (zhuangtai.hard == 1)
		smalllife = 550f;
	else if (zhuangtai.hard == 2)
		smalllife = 700f;
	else if (zhuangtai.hard == 3)
		smalllife = 950f;
}
/// <summary>
/// Timer that cycles the cameras: after 1 s both are off, and at 2 s xj_zhandou turns back on and
/// the timer restarts.
/// </summary>
private float xjbug;
/// <summary>
/// Rotates 0 → 1 → 2 → 0 so that mid-range attacks come in a fixed order.
/// </summary>
private int gongjisuji;
public GameObject qte;
public GameObject zhuxiangji;
/// <summary>
/// Counts the time after life reaches zero inside the opening branch; after 3 s the boss object is
/// hidden.
/// </summary>
private float qtestart;
private float kaishibudongpd;
/// <summary>
/// Caps the number of times attack6 can be picked at 5.
/// </summary>
private int gunnum;
public GameObject xjgongji2;
/// <summary>
/// Starts at 3, so the first wander re-roll can come after only a fraction of a second.
/// </summary>
private float paihuaitime = 3f;
void Update(){

	if (tuhuoqiula) {
		timetu += Time.deltaTime;
	
		// Until kaichangdonghua2 reports daowei, it is kept enabled each frame to move the boss
		// into place. After that, the boss attacks with wuxiantuhuoqiu and the spawn objects are
		// reactivated.
		if (gameObject.GetComponent<kaichangdonghua2> ().daowei) {
			gameObject.GetComponent<kaichangdonghua2> ().enabled = false;
			gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.attack;
			gameObject.GetComponent<BossAttack> ().state = BossAttack.Hero_Attack.wuxiantuhuoqiu;
			xj_zhandou.SetActive (false);
			tuhuoxj.SetActive (true);
			MouseLookcc.lookboss = false;
			dousile = true;
			// Any remaining non-null entry clears dousile, which keeps the phase running.
			for (int u = 0; u < tuhuoshuaguai.Length; u++) {
				if (tuhuoshuaguai [u] != null) {
					if (tuhuoshuaguai [u].activeSelf == false) {
						tuhuoshuaguai [u].SetActive (true);
					}
					dousile = false;
				}
			}
		} else
			gameObject.GetComponent<kaichangdonghua2> ().enabled = true;
		// The phase ends only when the boss is in position and all spawned objects are gone. Then
		// the combat camera returns and kaichangdonghua3 takes over.
		if (dousile && gameObject.GetComponent<kaichangdonghua2> ().daowei) {
			tuhuoxj.SetActive (false);
			xj_zhandou.SetActive (true);
			MouseLookcc.lookboss = true;
			gameObject.GetComponent<kaichangdonghua3> ().enabled = true;
			tuhuoqiula = false;
		}
			xjgongji2.SetActive (false);
		return;
	}
	

	// Life floor: any value below 200 is reset to 300 every frame. Because 300 is below 550, this
	// also starts the special phase if it has not run yet.
	if (BossHit.life < 200f) {
		BossHit.life = 300f;
	}
	if (BossHit.life < 550f && tuhuopd == false) {
		tuhuopd = true;
		tuhuoqiula = true;
		cc = 5f;
	}

	xjbug += Time.deltaTime;
	if (xjbug > 1f) {
		tuhuoxj.SetActive (false);
		xj_zhandou.SetActive (false);
	}
	if (xjbug > 2f) {
		xjbug = 0f;
		tuhuoxj.SetActive (false);
		xj_zhandou.SetActive (true);
	}

	// Removes the boss if it falls below y = -250.
	if (gameObject.transform.position.y < -250f)
		Destroy (gameObject);

	// Only for a target named "qy", the CursorHit is enabled on whichever of the three body parts
	// PersonAnimation_nv2.target_guai points to, and the others are disabled. A null target_guai
	// leaves them as they are.
	if (target.name == "qy") {
		
		if (target.gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null) {
			if (target.gameObject.GetComponent<PersonAnimation_nv2>().target_guai == hit_zuoshou.transform) {
				hit_zuoshou.GetComponent<CursorHit> ().enabled =true;
				hit_youshou.GetComponent<CursorHit> ().enabled =false;
				hit_tou.GetComponent<CursorHit> ().enabled =false;
			}else if(target.gameObject.GetComponent<PersonAnimation_nv2>().target_guai == hit_youshou.transform) {
				hit_youshou.GetComponent<CursorHit> ().enabled =true;
				hit_zuoshou.GetComponent<CursorHit> ().enabled =false;
				hit_tou.GetComponent<CursorHit> ().enabled =false;
			}else if(target.gameObject.GetComponent<PersonAnimation_nv2>().target_guai == hit_tou.transform) {
				hit_zuoshou.GetComponent<CursorHit> ().enabled =false;
				hit_youshou.GetComponent<CursorHit> ().enabled =false;
				hit_tou.GetComponent<CursorHit> ().enabled =true;
			}else{
				hit_zuoshou.GetComponent<CursorHit> ().enabled =false;
				hit_youshou.GetComponent<CursorHit> ().enabled =false;
				hit_tou.GetComponent<CursorHit> ().enabled =false;
			}
		}
	}

	// Opening timeline: from 0 to 3 s the boss runs forward with camera shake and the boss music,
	// then returns. From 3 to 6 s it uses attack2_1, from 6 to 9 s it plays xiuxiandaiji, and
	// after 9 s kaichangpd is cleared.
	if (xuegongpd == false) {
		kaichangtime += Time.deltaTime;
		if (kaichangtime < 3f) {
			beijingyinyue.GetComponent<yinyueqiehuan> ().zhandou =bossmuisc;
			kaichangpd = true;
			Camera.main.GetComponent<CameraShake1> ().Shake (gameObject, 0.2f, 3);
			gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.runqian;
			return;
		} else {
			if (kaichangtime < 6f) {
				gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.attack;
				gameObject.GetComponent<BossAttack> ().state = BossAttack.Hero_Attack.attack2_1;
			} else {
				if (kaichangtime < 9f) {
					gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.xiuxiandaiji;
				} else {
					kaichangpd = false;
				}
			}
			// Reached only after the first 3 s of the opening, since earlier frames return above.
			if (BossHit.life <= 0f) {
				qtestart +=Time.deltaTime;
				if (qtestart > 3f) {
					gameObject.SetActive (false);
				}
			}
		}

	}

	if (beijingyinyue != null) {
		beijingyinyue.GetComponent<yinyueqiehuan> ().zhandou =bossmuisc;
		if (beijing1 != null)
			beijing1.GetComponent<AudioSource> ().clip = bossmuisc;
	}

	// The NavMeshAgent is turned off in these states so that it does not move the boss while they
	// play.
	if (gameObject.GetComponent<BossAnimation> ().state == BossAnimation.Hero_State.idle || gameObject.GetComponent<BossAnimation> ().state == BossAnimation.Hero_State.runhou || gameObject.GetComponent<BossAnimation> ().state == BossAnimation.Hero_State.attack || gameObject.GetComponent<BossAnimation> ().state == BossAnimation.Hero_State.hit) {
		if (GetComponent<UnityEngine.AI.NavMeshAgent> ())
			GetComponent<UnityEngine.AI.NavMeshAgent> ().enabled = false;
	}

	// While the target's nan1 components report the touji1 attack, the boss idles and skips
	// everything below.
	if (target.GetComponent<PersonAnimation_nan1>().state ==PersonAnimation_nan1.Hero_State.attack&&target.GetComponent<PersonAttack_nan1>().state ==PersonAttack_nan1.Hero_Attack.touji1) {
		gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.idle;
		xjgongji2.SetActive (false);
		return;
	}


	float distance = Vector3.Distance (target.position, gameObject.transform.position);


	// While the "xuanyun" animation plays, the QTE prompt shows. Pressing P or joystick Y within
	// 1.5 units of qtecube moves the target onto the boss, sets qibosspd and deactivates the boss.
	if (gameObject.GetComponent<Animation> ().IsPlaying ("xuanyun")) {
		gameObject.GetComponent<HeadLookController> ().enabled =false;
		qtecube.SetActive (true);
		qteanniu.SetActive (true);
		if ((Vector3.Distance (target.position, qtecube.transform.position) < 1.5f && Input.GetKeyDown (KeyCode.P)) || (Vector3.Distance (target.position, qtecube.transform.position) < 1.5f && (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.Y_WasPressed : false))) {
			MouseLookcc.lookboss = false;
			xj_zhandou.SetActive (false);
			xj_qihuo.SetActive (true);
			target.transform.position = gameObject.transform.position;
			target.transform.eulerAngles = gameObject. transform.eulerAngles;
			target.GetComponent<PersonAnimation_nan1> ().qibosspd = true;
			gameObject.SetActive (false);
			return;
		}
	} else {
		gameObject.GetComponent<HeadLookController> ().enabled =true;
		qteanniu.SetActive (false);
		qtecube.SetActive (false);
	}


	// Beyond 18 units the boss runs fast toward the target unless it is resting or attacking, then
	// returns. As a result, the small and smallniubi holds below only begin once the target is
	// within range.
	if (distance > 18f && kaichangpd == false &&gameObject.GetComponent<BossAnimation> ().state !=BossAnimation.Hero_State.hit) {
		if (gameObject.GetComponent<BossAnimation> ().state != BossAnimation.Hero_State.xiuxiandaiji && gameObject.GetComponent<BossAnimation> ().state != BossAnimation.Hero_State.attack && gameObject.GetComponent<BossAttack> ().state != BossAttack.Hero_Attack.attack3) {
			gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.runqiankuai;
		}
		xjgongji2.SetActive (false);
		return;
	} else if (kaishibudongpd < 2.2f && small) {
		kaishibudongpd += Time.deltaTime;
		gameObject.transform.LookAt (target);
		gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
		gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.xiuxiandaiji;
		return;
	} else if (kaishibudongpd < 0.6f && smallniubi) {
		kaishibudongpd += Time.deltaTime;
		gameObject.transform.LookAt (target);
		gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
		gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.xiuxiandaiji;
		return;
	} else {
		// These guards let an ongoing hit, attack or rest finish. BossHit.shouji is cleared only
		// once no hit is playing.
		if (xuegongpd == false && kaichangtime < 4f)
			return;
		if (gameObject.GetComponent<BossAnimation> ().state == BossAnimation.Hero_State.hit)
			return;
		BossHit.shouji =false;
		if (gameObject.GetComponent<BossAnimation> ().state == BossAnimation.Hero_State.attack)
			return;
		if (gameObject.GetComponent<BossAnimation> ().state == BossAnimation.Hero_State.xiuxiandaiji)
			return;

		xjgongji2.SetActive (false);
		// Neither branch returns, so the movement and attack code below still runs this frame and
		// may overwrite the state set here.
		if (attack1time > 0) {
			attack1time -= Time.deltaTime* cc*1.4f;
			if (sj == 0) {
				// Range(1,10) gives values 1 to 9: 1–3 turn left (zuozhuan), 4–6 turn right
				// (youzhuan), 7–9 idle.
				sj = Random.Range (1, 10);
			}
			if (sj < 4) {
				gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.zuozhuan;
			} else if (sj < 7) {
				gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.youzhuan;
			} else if (sj < 10) {
				gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.idle;
			}
		} else
			sj = 0;
		
	}


	if (distance > 6f) {
		if (xunlu == false) {
			paihuaitime +=Time.deltaTime;
			// The re-roll happens every 2.5 to 3.4 s. paihuaizitai takes values 1.6 to 3.1, so
			// 1.6–1.7 gives runyou, 1.8–1.9 gives runzuo, and the rest gives runqian.
			if (paihuaitime > (Random.Range (25, 35)) * 0.1f) {
				paihuaitime = 0;
				paihuaizitai = Random.Range (16, 32) * 0.1f;
			}
			if (paihuaizitai < 1.8f) {
				gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.runyou;
			} else if (paihuaizitai < 2.0f) {
				gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.runzuo;
			} else if (paihuaizitai < 2.8f) {
				gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.runqian;
			} else {
				gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.runqian;
			}
		} else {
			paihuaitime +=Time.deltaTime;
			if (paihuaitime > (Random.Range (25, 35)) * 0.1f) {
				paihuaitime = 0;
				// Values here range from 1.6 to 2.9. Below 1.8 the boss stands idle with the agent
				// off. Otherwise the agent chases at speed 2.5, the state is set to die, and the
				// "zouqian" clip plays at 0.6 speed.
				paihuaizitai = Random.Range (16, 30) * 0.1f;
			}
			if (paihuaizitai < 1.8f) {
				GetComponent<UnityEngine.AI.NavMeshAgent> ().enabled = false;
				gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.idle;
			} else {
				GetComponent<UnityEngine.AI.NavMeshAgent> ().enabled = true;
				GetComponent<UnityEngine.AI.NavMeshAgent> ().SetDestination (target.transform.position);
				GetComponent<UnityEngine.AI.NavMeshAgent> ().speed = 2.5f;
				gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.die;
				gameObject.GetComponent<Animation> ().CrossFade ("zouqian", 0.2f);
				gameObject.GetComponent<Animation> () ["zouqian"].speed = 0.6f;
			}
		}
	} else {

		// Within 6 units the same roll is used, but 2.0 and above gives idle instead of runqian.
		paihuaitime +=Time.deltaTime;
		if (paihuaitime > (Random.Range (25, 35)) * 0.1f) {
			paihuaitime = 0;
			paihuaizitai = Random.Range (16, 32) * 0.1f;
		}
		if (paihuaizitai < 1.8f) {
			gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.runyou;
		} else if (paihuaizitai < 2.0f) {
			gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.runzuo;
		} else if (paihuaizitai < 2.8f) {
			gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.idle;
		} else {
			gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.idle;
		}
	}

	// An attack starts only when Random.Range(0,999), which returns 0 to 998, exceeds this value.
	// At difficulty 1 that is 10 of 999 outcomes (about 1% per frame), at difficulty 2 it is 38 of
	// 999, and otherwise nearly every frame.
	int nashour;
	if (zhuangtai.hard == 1)
		nashour= 988;
	else if (zhuangtai.hard == 2)
		nashour= 960;
	else
		nashour= 0;

	if (((smalllife < 100f && smallniubi == true)||(BossHit.life < 200f && small == false && smallniubi == false)) && gunnum < 5) {
		
			if (Random.Range (0, 999) > nashour) {
				gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.attack;
				gameObject.GetComponent<BossAttack> ().state = BossAttack.Hero_Attack.attack6;
				gunnum++;
			}
	} else {
		if (Random.Range (0, 999) > nashour) {
			// From 14 to 30 units with life below 550, Range(0,10) > 5 gives attack4 for 4 values
			// out of 10 and attack5 for the rest.
			if (distance > 14.0f && distance < 30.0f && BossHit.life < 550f) {
				if (Random.Range (0, 10) > 5) {
					gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.attack;
					gameObject.GetComponent<BossAttack> ().state = BossAttack.Hero_Attack.attack4;
				} else {
					gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.attack;
					gameObject.GetComponent<BossAttack> ().state = BossAttack.Hero_Attack.attack5;
				}

			} else if (distance > 8.5f && distance < 14.5f && Random.Range (0, 1000) > 750) {
				gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.attack;
				gameObject.GetComponent<BossAttack> ().state = BossAttack.Hero_Attack.attack2;
				xjgongji2.SetActive(true);
			} else if (distance < 8 && distance > 5) {
				gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.attack;
				int attacksj = Random.Range (0, 10);
				
				// The rotation gives the sequence attack1, attack2, attack4. Below 550 life it
				// becomes attack3, attack3, attack5.
				if (gongjisuji == 0) {
					gongjisuji = 1;
					if (BossHit.life < 550f) {
						gameObject.GetComponent<BossAttack> ().state = BossAttack.Hero_Attack.attack3;
					} else
						gameObject.GetComponent<BossAttack> ().state = BossAttack.Hero_Attack.attack1;
				} else if (gongjisuji == 1) {
					gongjisuji = 2;
					if (BossHit.life < 550f) {
						gameObject.GetComponent<BossAttack> ().state = BossAttack.Hero_Attack.attack3;
					} else {
						gameObject.GetComponent<BossAttack> ().state = BossAttack.Hero_Attack.attack2;
						xjgongji2.SetActive(true);
					}
				} else {
					gongjisuji = 0;
					if (BossHit.life < 550f) {
						gameObject.GetComponent<BossAttack> ().state = BossAttack.Hero_Attack.attack5;
					} else
						gameObject.GetComponent<BossAttack> ().state = BossAttack.Hero_Attack.attack4;
				}

			} else if (distance < 5) {
				gameObject.GetComponent<BossAnimation> ().state = BossAnimation.Hero_State.attack;
				int attacksj = Random.Range (0, 10);
				// Rolls 0–3 give attack1, or attack3 below 550 life. Rolls 4–5 give attack2_1.
				// Rolls 6–9 give attack4, or attack3 below 550 life.
				if (attacksj < 4) {
					if (BossHit.life < 550f) {
						gameObject.GetComponent<BossAttack> ().state = BossAttack.Hero_Attack.attack3;
					} else
						gameObject.GetComponent<BossAttack> ().state = BossAttack.Hero_Attack.attack1;
				} else if (attacksj < 6) {
					gameObject.GetComponent<BossAttack> ().state = BossAttack.Hero_Attack.attack2_1;
					xjgongji2.SetActive(true);
				} else if (BossHit.life < 550f) {
					gameObject.GetComponent<BossAttack> ().state = BossAttack.Hero_Attack.attack3;
				} else
					gameObject.GetComponent<BossAttack> ().state = BossAttack.Hero_Attack.attack4;
			}
		}
	}
}
}
