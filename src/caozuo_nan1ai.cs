/*
 * Drives a computer-controlled copy that follows the object in fj, chases and fights whatever fj
 * is targeting, and fades out when the static timer zhuangtai.fenshen runs out. Each frame, Update
 * counts the timer down. On expiry it fades, stops the particles and deactivates the object.
 * Otherwise it passes a chain of guards on static flags and animation states, then, depending on
 * maincc.gamenum, either trails fj with the NavMeshAgent or picks a target and chases it or calls
 * attack_AI1 to advance the combo state on PersonAttack_nan1. attack_AIkong and attack_AI3 step
 * through attacks with the shared counter attack_AI1_num.
 */
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Reads caozuo_nan1, PersonAnimation_nan1, PersonAttack_nan1, PersonEffect_nan1, NavMeshAgent and
/// Animation from the same object through GetComponent on every use, so all of them must be
/// present.
/// </summary>
public class caozuo_nan1ai : MonoBehaviour {
	/// <summary>
	/// The character being followed, and the fallback target in gamenum 2.
	/// </summary>
	public GameObject fj;
	public GameObject target;
	public bool pkboss;
	/// <summary>
	/// Seconds of unblocked AI frames so far; it is never reset.
	/// </summary>
	float starttime;
	public GameObject guaiwu;
	public GameObject mesh1;
	public Material baozou_fenshen;
	public GameObject mesh2;
	public GameObject lizi1;
	public GameObject lizi2;
	/// <summary>
	/// Fade value that decides when the copy deactivates; it decays toward 0 once the timer
	/// expires.
	/// </summary>
	public  float hunduntouming=1;
	/// <summary>
	/// Decays like hunduntouming, and for zhonglei 1 it is written into the material's _Alpha every
	/// frame.
	/// </summary>
	public  float hunduntouming1=1;
	public GameObject fenshenzibao;
	public GameObject guai;
	float   attackbool=1;
	/// <summary>
	/// Scratch rotation reused for every Instantiate call in the expiry branch.
	/// </summary>
	Quaternion cc;
	float attack_AI1_suiji;
	/// <summary>
	/// Countdown shared by attack_AIkong and attack_AI3; a hit or a finished cycle resets it to 6.
	/// </summary>
	int attack_AI1_num=6;
	
	void Start () {
	
	}
	
	
	void Awake () {

	}
	
	
	void Update () {
		// The object named fj runs none of this logic; only the copies act.
		if(gameObject.name=="fj"){
			return;
		}
		if(gameObject.GetComponent<caozuo_nan1>().zhonglei==1){
			
			// SetFloat on a Material asset changes it for every renderer using that material, not
			// just this copy.
			baozou_fenshen.SetFloat("_Alpha",hunduntouming1);
		}
		// The timer is static, so other code can extend or end it; dropping life_nan1 to 0 zeroes
		// it and sends this frame straight into the expiry branch.
		if(zhuangtai.fenshen>0){
			
			zhuangtai.fenshen-=Time.deltaTime;
			if(zhuangtai.life_nan1<=0){
				zhuangtai.fenshen=0;
			}
		}
		
		if(zhuangtai.fenshen<=0){
			GetComponent<NavMeshAgent>().enabled=false;
			gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.idle;
			gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.attack0;
			// Lerp(x,0,dt) multiplies x by (1-dt) each frame, so the decay is roughly exp(-t).
			// Starting from 1, it falls below 0.03 after about ln(1/0.03) ≈ 3.5 seconds, whatever
			// the frame rate.
			hunduntouming=Mathf.Lerp(hunduntouming,0,Time.deltaTime);
			hunduntouming1=Mathf.Lerp(hunduntouming1,0,Time.deltaTime);
			// Checking isPlaying keeps Stop from being called on every fading frame; lizi2 is
			// stopped on the strength of lizi1's state.
			if(lizi1.GetComponent<ParticleSystem>().isPlaying){
				lizi1.GetComponent<ParticleSystem>().Stop();
				lizi2.GetComponent<ParticleSystem>().Stop();
			}
			

			// Deactivating stops further Update calls, so the zhonglei 2 burst of effects and the
			// camera shake happen once.
			if(hunduntouming<0.03f){
				gameObject.SetActive(false);
				if(gameObject.GetComponent<caozuo_nan1>().zhonglei==2){
					// The first three effects take the copy's own rotation; the dust effect below
					// uses a fixed x of 270 instead.
					Vector3 c=transform.rotation.eulerAngles;
					cc.eulerAngles=c;
					Instantiate(gameObject.GetComponent<PersonEffect_nan1>().zhengtuo,transform.position+new Vector3(0,-1.2f,0),cc);
					Instantiate(gameObject.GetComponent<PersonEffect_nan1>().qishou1zhengtuo,transform.position+new Vector3(0,1.2f,0),cc);
					Instantiate(fenshenzibao,transform.position+new Vector3(0,0.2f,0),cc);
					c=transform.rotation.eulerAngles;
					c=new Vector3(270,0,0);
					cc.eulerAngles=c;
					Instantiate(gameObject.GetComponent<PersonEffect_nan1>().chentu_dajiangongji3,transform.position+new Vector3(0,0.2f,0),cc);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,6);

				}
			}
			return;
		}
		// Each guard below pauses the AI for this frame and leaves the agent and animation as they
		// were.
		if((gameObject.GetComponent<PersonAnimation_nan1>().target_guai)&&(gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name=="xiashi_lianxi")){
			return;
		}
		if(shuaguai.danrenstatic){
			return;
		}
		if(BossCaozuo.kaichangpd){
			return;
		}
		if(zhuangtai.life_nan1<=0){
			return ;
		}
		
		// Being hit restarts the counted attack sequences from the top.
		if(gameObject.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.hit){
			attackbool=3;
			attack_AI1_num=6;
			
			return ;
		}
		if(gameObject.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.jumpqitiao){
			
			return ;
		}
		if(gameObject.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.jumpluodi){

			return ;
		}
		if(gameObject.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.miss){
		
			return ;
		}
		// The AI waits until one second of frames has passed these guards; blocked frames do not
		// count.
		starttime+=Time.deltaTime;
		if(starttime<1){
			return ;
		}
		if(maincc.gamenum==1){
			
			// Follow-only mode: the copy trails fj and never attacks.
			target=fj;
			float distance=Vector3.Distance(target.transform.position,gameObject.transform.position);
			// Moving starts beyond 3 units and stopping below 2.8. At 2.9 neither branch runs, so
			// the agent keeps its previous state and does not flicker at the boundary.
			if(distance>3){
				GetComponent<NavMeshAgent>().enabled=true;
				GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
			    GetComponent<NavMeshAgent>().speed=5;
				gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.die;
				if(GetComponent<NavMeshAgent>().hasPath){
					gameObject.GetComponent<Animation>().CrossFade("beiwuqipao",0.2f);
					if(gameObject.GetComponent<caozuo_nan1>().zhonglei==1){
						// For zhonglei 2 the speed change goes to the run clip, so beiwuqipao
						// keeps whatever speed it already has.
						gameObject.GetComponent<Animation>()["beiwuqipao"].speed=0.9f;
					}else if(gameObject.GetComponent<caozuo_nan1>().zhonglei==2){
						gameObject.GetComponent<Animation>()["run"].speed=1.0f;
					}
					// Wraps the clip time by one length, e.g. time 1.3 with length 1.0 becomes
					// 0.3, so the crossfaded loop restarts instead of running past its end.
					if(gameObject.GetComponent<Animation>()["beiwuqipao"].time>gameObject.GetComponent<Animation>()["beiwuqipao"].length){
						gameObject.GetComponent<Animation>()["beiwuqipao"].time-=gameObject.GetComponent<Animation>()["beiwuqipao"].length;
					}
				}else{
					gameObject.GetComponent<Animation>().CrossFade("jian_daiji",0.2f);
					if(gameObject.GetComponent<Animation>()["jian_daiji"].time>gameObject.GetComponent<Animation>()["jian_daiji"].length){
						gameObject.GetComponent<Animation>()["jian_daiji"].time-=gameObject.GetComponent<Animation>()["jian_daiji"].length;
					}
				}
				gameObject.GetComponent<PersonAnimation_nan1>().movez=0;
			}else if(distance<2.8f){
				GetComponent<NavMeshAgent>().enabled=false;

				gameObject.GetComponent<Animation>().CrossFade("jian_daiji",0.2f);
				if(gameObject.GetComponent<Animation>()["jian_daiji"].time>gameObject.GetComponent<Animation>()["jian_daiji"].length){
					gameObject.GetComponent<Animation>()["jian_daiji"].time-=gameObject.GetComponent<Animation>()["jian_daiji"].length;
				}
				gameObject.GetComponent<PersonAnimation_nan1>().movez=0;
			}
		}else if(maincc.gamenum==2){
			// A target other than fj is kept until it is destroyed (Unity's null check then
			// fails). While the target is fj or missing, the copy switches to fj's current
			// target_guai when there is one.
			if(target){
				
				if(target==fj){
					
					if(fj.GetComponent<PersonAnimation_nan1>().target_guai){
						target=fj.GetComponent<PersonAnimation_nan1>().target_guai.gameObject ;
					}else{
						target=fj;
					}
				}
			}else{
				if(fj.GetComponent<PersonAnimation_nan1>().target_guai){
					target=fj.GetComponent<PersonAnimation_nan1>().target_guai.gameObject ;
				}else{
					target=fj;
				}
			}
			float distance=Vector3.Distance(target.transform.position,gameObject.transform.position);
			// Chase band: farther than 5 and closer than 80 units.
			if(distance>5&&distance<80){
				// Stops the agent mid-attack or mid-hit, so the copy does not slide while those
				// animations play.
				if((gameObject.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.attack)||(gameObject.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.hit)){
					GetComponent<NavMeshAgent>().enabled=false;
				}else{
					GetComponent<NavMeshAgent>().enabled=true;
					if(target){
						GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
					}
				    GetComponent<NavMeshAgent>().speed=6;
					gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.die;
					if(GetComponent<NavMeshAgent>().hasPath){
						gameObject.GetComponent<Animation>().CrossFade("beiwuqipao",0.2f);
						if(gameObject.GetComponent<caozuo_nan1>().zhonglei==1){
							gameObject.GetComponent<Animation>()["beiwuqipao"].speed=1.0f;
						}else if(gameObject.GetComponent<caozuo_nan1>().zhonglei==2){
							gameObject.GetComponent<Animation>()["run"].speed=1.1f;
						}
						if(gameObject.GetComponent<Animation>()["beiwuqipao"].time>gameObject.GetComponent<Animation>()["beiwuqipao"].length){
							gameObject.GetComponent<Animation>()["beiwuqipao"].time-=gameObject.GetComponent<Animation>()["beiwuqipao"].length;
						}
					}else{
						gameObject.GetComponent<Animation>().CrossFade("jian_daiji",0.2f);
						if(gameObject.GetComponent<Animation>()["jian_daiji"].time>gameObject.GetComponent<Animation>()["jian_daiji"].length){
							gameObject.GetComponent<Animation>()["jian_daiji"].time-=gameObject.GetComponent<Animation>()["jian_daiji"].length;
						}
					}
					gameObject.GetComponent<PersonAnimation_nan1>().movez=0;
				}
			}else if(target==fj){
				GetComponent<NavMeshAgent>().enabled=false;

				gameObject.GetComponent<Animation>().CrossFade("jian_daiji",0.2f);
				if(gameObject.GetComponent<Animation>()["jian_daiji"].time>gameObject.GetComponent<Animation>()["jian_daiji"].length){
					gameObject.GetComponent<Animation>()["jian_daiji"].time-=gameObject.GetComponent<Animation>()["jian_daiji"].length;
				}
				gameObject.GetComponent<PersonAnimation_nan1>().movez=0;
			}else{
				// Reached with a non-fj target closer than 5 units (or 80 or more away). The
				// target is handed to PersonAnimation_nan1, and the combo step runs every frame
				// while this holds.
				GetComponent<NavMeshAgent>().enabled=false;
				gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.attack;
				
				gameObject.GetComponent<PersonAttack_nan1>().state_yushe=PersonAttack_nan1.Hero_Attack_yushe.attack0;
				gameObject.GetComponent<PersonAnimation_nan1>().target_guai=target.transform ;
				attack_AI1();
			}
		}
	}
	
	/// <summary>
	/// Advances a five-step combo. A step moves on only when attackLockjn is clear and the current
	/// step's clip has played past 0.2 seconds. Steps 2 to 4 wait while those conditions fail, and
	/// step 5 has no successor here.
	/// </summary>
	void attack_AI1(){
		if(gameObject.GetComponent<caozuo_nan1>().zhonglei==1){
			if(gameObject.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack1&&(!gameObject.GetComponent<PersonAttack_nan1>().attackLockjn)&&gameObject.GetComponent<Animation>()["putonggongji1"].time>0.2f){
				gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.attack2;
				gameObject.GetComponent<PersonAnimation_nan1>().attackzhuan();
			}else if(gameObject.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack2&&(!gameObject.GetComponent<PersonAttack_nan1>().attackLockjn)&&gameObject.GetComponent<Animation>()["putonggongji2"].time>0.2f){
				gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.attack3;
				gameObject.GetComponent<PersonAnimation_nan1>().attackzhuan();
			}else if(gameObject.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack3&&(!gameObject.GetComponent<PersonAttack_nan1>().attackLockjn)&&gameObject.GetComponent<Animation>()["putonggongji3"].time>0.2f){
				gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.attack4;
				gameObject.GetComponent<PersonAnimation_nan1>().attackzhuan();
			}else if(gameObject.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack4&&(!gameObject.GetComponent<PersonAttack_nan1>().attackLockjn)&&gameObject.GetComponent<Animation>()["putonggongji4"].time>0.2f){
				gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.attack5;
				gameObject.GetComponent<PersonAnimation_nan1>().attackzhuan();
			}else if((gameObject.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.attack2)&&(gameObject.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.attack3)
			        &&(gameObject.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.attack4)&&(gameObject.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.attack5)){
				
				gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.attack1;
				gameObject.GetComponent<PersonAnimation_nan1>().attackzhuan();
			}
			
		}else if(gameObject.GetComponent<caozuo_nan1>().zhonglei==2){
			// The zhonglei 2 chain mirrors the one above with the fangli states, timed on the same
			// putonggongji1 to 4 clips.
			if(gameObject.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack1_fangli
			   &&(!gameObject.GetComponent<PersonAttack_nan1>().attackLockjn)&&gameObject.GetComponent<Animation>()["putonggongji1"].time>0.2f){
				gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.attack2_fangli;
				gameObject.GetComponent<PersonAnimation_nan1>().attackzhuan();
			}else if(gameObject.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack2_fangli
			        &&(!gameObject.GetComponent<PersonAttack_nan1>().attackLockjn)&&gameObject.GetComponent<Animation>()["putonggongji2"].time>0.2f){
				gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.attack3_fangli;
				gameObject.GetComponent<PersonAnimation_nan1>().attackzhuan();
			}else if(gameObject.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack3_fangli
			        &&(!gameObject.GetComponent<PersonAttack_nan1>().attackLockjn)&&gameObject.GetComponent<Animation>()["putonggongji3"].time>0.2f){
					gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.attack4_fangli;
				gameObject.GetComponent<PersonAnimation_nan1>().attackzhuan();
			}else if(gameObject.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack4_fangli
			        &&(!gameObject.GetComponent<PersonAttack_nan1>().attackLockjn)&&gameObject.GetComponent<Animation>()["putonggongji4"].time>0.2f){
				gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.attack5_fangli;
				gameObject.GetComponent<PersonAnimation_nan1>().attackzhuan();
			}else if((gameObject.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.attack2_fangli)
			        &&(gameObject.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.attack3_fangli)
			        &&(gameObject.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.attack4_fangli)
			        &&(gameObject.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.attack5_fangli)){
				
				gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.attack1_fangli;
				gameObject.GetComponent<PersonAnimation_nan1>().attackzhuan();
			}
		}
		
		
	}
	
	/// <summary>
	/// Two-step chain: luanwu1 moves to luanwu2 when attackLockjn is clear, and any state other
	/// than luanwu2 restarts at luanwu1.
	/// </summary>
	void attack_AI2(){
		if(gameObject.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.luanwu1&&(!gameObject.GetComponent<PersonAttack_nan1>().attackLockjn)){
			gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.luanwu2;
			gameObject.GetComponent<PersonAnimation_nan1>().attackzhuan();
		}else if(gameObject.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.luanwu2){
			
			gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.luanwu1;
			gameObject.GetComponent<PersonAnimation_nan1>().attackzhuan();
		}
	}
		/// <summary>
		/// Each unlocked call decrements the counter. From 6, the decrements to 5, 4 and 3 set
		/// nothing; 2, 1 and 0 select kongattack1, 2 and 3; the next call goes to -1, and the one
		/// after resets. That makes eight unlocked calls per cycle.
		/// </summary>
		void attack_AIkong(){
		gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.attack;
		if(attack_AI1_num>=0){
			if(!gameObject.GetComponent<PersonAttack_nan1>().attackLockjn){
				attack_AI1_num--;
				if(attack_AI1_num==2){
					gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.kongattack1;
				}else if(attack_AI1_num==1){
					
					gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.kongattack2;
				}else if(attack_AI1_num==0){
					gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.kongattack3;
				}
			}
		}else{
			// Counter went negative: the cycle is over, so re-arm it.
			attack_AI1_num=6;
			attackbool=3;
		}
	}
		/// <summary>
		/// Same countdown as attack_AIkong, but only the step to 0 (the sixth unlocked call from 6)
		/// selects dazhao1_1.
		/// </summary>
		void attack_AI3(){
		gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.attack;
		if(attack_AI1_num>=0){
			if(!gameObject.GetComponent<PersonAttack_nan1>().attackLockjn){
				attack_AI1_num--;
				if(attack_AI1_num==0){
					gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.dazhao1_1;
				}
			}
		}else{
			attack_AI1_num=6;
			attackbool=3;
		}
	}
}
