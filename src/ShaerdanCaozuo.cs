/*
 * Decides the boss's next action on each physics step. It counts time toward a random attack
 * choice, holds the boss idle during cooldowns, walks it toward a distant target and stops it near
 * one, and applies one-shot turn requests read from static flags. Its decisions go into
 * ShaerdanAnimation.state and ShaerdanAttack.state, while ShaerdanAttack writes idletime and
 * attack1time back when a move ends. Each frame, Update also eases the camera distance toward 14
 * and enables the CursorHit that matches the current target's name.
 */
using UnityEngine;


public class ShaerdanCaozuo : MonoBehaviour
{
	public GameObject targetlook;

	public GameObject zhuxiangji;

	public Transform target;
	public bool julijin;

	public GameObject nan1head;
	public GameObject nan2head;
	public GameObject nv1head;
	public GameObject nv2head;
	public GameObject tck;
	private float paihuaizitai;
	public float cc;
	public float attack1time;
	public float idletime;
	private int sj;
	public GameObject beijingyinyue;

	public AudioClip bossmuisc;
	private float paihuaitime=3f;

	public bool xuegongpd;

	public GameObject hit_zuoshou;
	public GameObject hit_youshou;

	private float zhuanshentime;
	private float attacktime;
	private bool zoupd;

	void Start ()
	{
		// target is copied once from ShaerdanAnimation, so later changes there are not seen here.
		target = GetComponent<ShaerdanAnimation> ().target;
		// Lower zhuangtai.hard values lengthen the wait between attacks: an inspector cc of 3
		// becomes 5 at hard 1 and 4 at hard 2, so a roll then needs attacktime above 7 or 6 s.
		if (zhuangtai.hard == 2) {
			cc=cc+1;
		}else if(zhuangtai.hard==1){
			cc=cc+2;
		}

		targetlook.transform.LookAt(gameObject.transform);

	}
	
	private float timelook;
	void Update ()
	{
		timelook+=Time.deltaTime;
		// targetlook is re-aimed at the boss on every frame, but only during the first second.
		if(timelook<1f){
			targetlook.transform.LookAt(gameObject.transform);
		}

		// Moves julicc toward 14 by 0.5 × deltaTime of the remaining gap: from 20 with deltaTime
		// 0.02 it becomes 19.94.
		zhuxiangji.GetComponent<xiangjipz> ().julicc = Mathf.Lerp(zhuxiangji.GetComponent<xiangjipz> ().julicc, 14f, Time.deltaTime * 0.5f);
		// For target qy, the CursorHit on whichever hand matches target_guai is enabled and the
		// other one disabled; if target_guai is neither hand, both stay as they were.
		if (target.name == "qy") {
			if (target.gameObject.GetComponent<PersonAnimation_nv2> ().target_guai == hit_zuoshou.transform) {
				hit_zuoshou.GetComponent<CursorHit>().enabled=true;
				hit_youshou.GetComponent<CursorHit>().enabled=false;


			} else if (target.gameObject.GetComponent<PersonAnimation_nv2> ().target_guai == hit_youshou.transform) {
				hit_youshou.GetComponent<CursorHit>().enabled=true;
				hit_zuoshou.GetComponent<CursorHit>().enabled=false;
			}


		}

		// Each known target name enables exactly one head CursorHit and disables the other three;
		// any other name leaves all four unchanged.
		if (target.gameObject.name == "fj") {
			nan1head.GetComponent<CursorHit>().enabled=true;

			nan2head.GetComponent<CursorHit>().enabled=false;
			nv2head.GetComponent<CursorHit>().enabled=false;
			nv1head.GetComponent<CursorHit>().enabled=false;
		} else if (target.gameObject.name == "lh") {
			nan2head.GetComponent<CursorHit>().enabled=true;

			nan1head.GetComponent<CursorHit>().enabled=false;
			nv2head.GetComponent<CursorHit>().enabled=false;
			nv1head.GetComponent<CursorHit>().enabled=false;
		}else if (target.gameObject.name == "qy") {
			nan2head.GetComponent<CursorHit>().enabled=false;
			nan1head.GetComponent<CursorHit>().enabled=false;
			nv2head.GetComponent<CursorHit>().enabled=true;
			nv1head.GetComponent<CursorHit>().enabled=false;
		}else if (target.gameObject.name == "welnetro") {
			nan2head.GetComponent<CursorHit>().enabled=false;
			nan1head.GetComponent<CursorHit>().enabled=false;
			nv2head.GetComponent<CursorHit>().enabled=false;
			nv1head.GetComponent<CursorHit>().enabled=true;
		}

	}

	void FixedUpdate ()
	{
		// The attack timer runs only in states other than attack, runzuo and runyou.
		if (gameObject.GetComponent<ShaerdanAnimation> ().state != ShaerdanAnimation.Hero_State.attack) 
		if(gameObject.GetComponent<ShaerdanAnimation> ().state != ShaerdanAnimation.Hero_State.runzuo)
		if(gameObject.GetComponent<ShaerdanAnimation> ().state != ShaerdanAnimation.Hero_State.runyou){
			//攻击计时
			attacktime+=Time.deltaTime*1f;
			if(attacktime>cc+2f){
				int zy=Random.Range(0,1000);
				// Rolls 0–999: with life above 450, a roll under 500 starts attack1; with life
				// below 450, any roll starts attack2. If no branch fires, attacktime is not reset,
				// so the boss rolls again on the next step.
				if((zy<500)&&(ShaerdanHit.life>450)){
					gameObject.GetComponent<ShaerdanAnimation> ().state = ShaerdanAnimation.Hero_State.attack;
					gameObject.GetComponent<ShaerdanAttack> ().state = ShaerdanAttack.Hero_Attack.attack1;
					attacktime=0f;
					return;
				}else if((zy<1000)&&(ShaerdanHit.life<450)){
					gameObject.GetComponent<ShaerdanAnimation> ().state = ShaerdanAnimation.Hero_State.attack;
					gameObject.GetComponent<ShaerdanAttack> ().state = ShaerdanAttack.Hero_Attack.attack2;
					attacktime=0f;
					return;
				}
			}
		}
		// The hit state returns before shouji is cleared, so the flag is reset only on steps spent
		// outside hit.
		if (gameObject.GetComponent<ShaerdanAnimation> ().state == ShaerdanAnimation.Hero_State.hit) {
			zoupd=false;
			return;
		}
		ShaerdanHit.shouji = false;
		if (gameObject.GetComponent<ShaerdanAnimation> ().state == ShaerdanAnimation.Hero_State.attack) {
			zoupd=false;
			return;
		}
		if (gameObject.GetComponent<ShaerdanAnimation> ().state == ShaerdanAnimation.Hero_State.xiuxiandaiji) {
			return;
		}

		float julitargetman;
		julitargetman = Vector3.Distance (target.position, gameObject.transform.position);
		//攻击等待计时
		if (idletime > 0) {
			
			// Counts down at ten times deltaTime, so 3 lasts about 0.3 s and keeps the boss idle
			// until it runs out.
			idletime = idletime - Time.deltaTime*10f;
			gameObject.GetComponent<ShaerdanAnimation> ().state = ShaerdanAnimation.Hero_State.idle;
			zoupd=false;
			return;
		}

		if (gameObject.GetComponent<ShaerdanAnimation> ().state != ShaerdanAnimation.Hero_State.runzuo) {
			if (gameObject.GetComponent<ShaerdanAnimation> ().state != ShaerdanAnimation.Hero_State.runyou) {
				// Distance decides nothing until zhuanshentime passes 1 s outside the turn states;
				// the timer resets to zero while the boss is turning.
				zhuanshentime=zhuanshentime+Time.deltaTime;
				if(zhuanshentime>1f){
					//敌人远离
					if (julitargetman > 11f) {

						// Beyond 11 units the boss walks forward unless the target is more than 3
						// units higher. Under 9 it stops. Between 9 and 11 the current state is
						// kept, so the boss does not flicker between walking and idle at one
						// boundary.
						if (target.position.y > gameObject.transform.position.y + 3f) {
							gameObject.GetComponent<ShaerdanAnimation> ().state = ShaerdanAnimation.Hero_State.idle;
							zoupd=false;

						} else {
							gameObject.GetComponent<ShaerdanAnimation> ().state = ShaerdanAnimation.Hero_State.runqian;
							// zoupd makes zouqian jump to 0.8 s only on the first step of an
							// approach; the idle, hit and attack paths clear it again.
							if(!zoupd){
								gameObject.GetComponent<Animation> () ["zouqian"].time = 0.8f;
								zoupd=true;
							}				
						}
					} else if (julitargetman < 9f) {
						gameObject.GetComponent<ShaerdanAnimation> ().state = ShaerdanAnimation.Hero_State.idle;
						zoupd=false;
					}
				}

			}
		}else{
			zhuanshentime=0f;
		}

		// The turn flags are checked last, so they override the distance decision made in the same
		// step. Each flag is cleared so its request applies only once, and if both are set, runyou
		// wins.
		if(Shujingzhuanshen_zuo.zhuanshen_zuo){
			gameObject.GetComponent<ShaerdanAnimation> ().state = ShaerdanAnimation.Hero_State.runzuo;
			Shujingzhuanshen_zuo.zhuanshen_zuo=false;

		}
		if(Shujingzhuanshen_you.zhuanshen_you){
			gameObject.GetComponent<ShaerdanAnimation> ().state = ShaerdanAnimation.Hero_State.runyou;
			Shujingzhuanshen_you.zhuanshen_you=false;
			
		}
	}
}
