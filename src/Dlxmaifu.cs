/*
 * Runs a one-time ambush. When the object named "fj" enters this trigger, the character in cike
 * leaves its patrol and goes through a run-then-attack sequence, and then this object deactivates
 * itself. OnTriggerEnter sets pdcc and enables cike's control scripts. Update counts time in
 * timecc, sends cike running toward its GarrovelCaozuo target until it is in reach, then forces
 * one of two attack variants chosen by anshazhonglei. A hit on cike, or the end of the attack
 * after 2 seconds, ends the sequence.
 */
using UnityEngine;

public class Dlxmaifu : MonoBehaviour {
	/// <summary>
	/// 1 uses attack1 with a 4-unit reach and a voice line. 2 uses attack4 with a 4.6-unit reach.
	/// Any other value only advances the timer.
	/// </summary>
	public int anshazhonglei=1;
	
	private bool pdcc;
	public GameObject fj;
	private GameObject fj_obj;
	private GameObject fl_obj;
	public GameObject cike;
	private float timecc;
	private float timecaozuo;
	
	public AudioClip peiyin;
	
	// Use this for initialization
	void Start () {
		// Start needs fj to carry a PersonAttack_nan1 component, because it reads that component
		// straight away.
		if(fj==null){
			fj=GameObject.Find("fj");
		}
		// Fills fj_obj and fl_obj with the two forms from whichever model link is set, so Update
		// can switch by weapon. If neither link is set, both stay null.
		if(fj.GetComponent<PersonAttack_nan1>().fangli_model){
			fj_obj=fj;
			fl_obj=fj.GetComponent<PersonAttack_nan1>().fangli_model;
		}else if(fj.GetComponent<PersonAttack_nan1>().fangjin_model){
			fl_obj=fj;
			fj_obj=fj.GetComponent<PersonAttack_nan1>().fangjin_model;
		}
		
		//----------配音
		if(peiyin==null){
			peiyin=Resources.Load("xinyinxiao/gaojilingxu1") as AudioClip;
		}
		if(!gameObject.GetComponent<AudioSource>()){
			gameObject.AddComponent<AudioSource>();
		}
		// The source is silenced and stopped until Update raises the volume. spatialBlend 0 makes
		// it play as 2D sound.
		gameObject.GetComponent<AudioSource>().volume=0;
		gameObject.GetComponent<AudioSource>().Stop();
		gameObject.GetComponent<AudioSource>().clip =peiyin;
		gameObject.GetComponent<AudioSource>().spatialBlend =0;
		
		//----------配音
	}
	
	// Update is called once per frame
	void Update () {
		if(cike){
			{
				if(zhuangtai.fjwuqi==4){
					// Weapon 4 selects fl_obj. Any other weapon selects fj_obj.
					if(fj!=fl_obj){
						fj=fl_obj;
					}
				}else{
					if(fj!=fj_obj){
						fj=fj_obj;
					}
				}
			}
			
			if(cike.GetComponent<GarrovelAnimation>().state ==GarrovelAnimation.Hero_State.hit){
				cike.GetComponent<GarrovelCaozuo>().enabled=true;
				gameObject.SetActive(false);
			}else{
				if(pdcc){
					timecc=timecc+Time.deltaTime;
					// Squared distance avoids a square root. 16 is 4 units squared, and 21.16
					// below is 4.6 squared.
					float distsq = Vector3.SqrMagnitude(cike.transform.position-cike.GetComponent<GarrovelCaozuo>().target.position);
					if(anshazhonglei==1){
						// Starts the voice between 0.1 and 1 second into the sequence. The
						// isPlaying check stops it from restarting every frame.
						if(!gameObject.GetComponent<AudioSource>().isPlaying && timecc>0.1f && timecc<1.0f){//----------配音
							gameObject.GetComponent<AudioSource>().volume=1;
							gameObject.GetComponent<AudioSource>().Play();
						}
						// cike runs only during the first 2 seconds and only before an attack has
						// begun. Once the state is attack, this branch is skipped, so cike does
						// not switch back to running mid-swing.
						if(distsq>16.0f && timecc<2.0f && cike.GetComponent<GarrovelAnimation>().state !=GarrovelAnimation.Hero_State.attack ){//判断小姐姐是不在范围外
							cike.GetComponent<GarrovelAnimation>().state =GarrovelAnimation.Hero_State.runqiankuai;
						}else{
							// After 2 seconds, the sequence ends as soon as the attack returns to
							// idle. Until then, the attack state is set again every frame.
							if(cike.GetComponent<GarrovelAttack>().state ==GarrovelAttack.Hero_Attack.idle && timecc>2.0f){
								gameObject.SetActive(false);
							}else{
								cike.GetComponent<GarrovelAnimation>().state =GarrovelAnimation.Hero_State.attack;
								cike.GetComponent<GarrovelAttack>().state =GarrovelAttack.Hero_Attack.attack1;
								
									// Jumps past the first 0.3 seconds of gongji01, so the strike
									// starts partway in.
									if(cike.GetComponent<Animation>()["gongji01"].time <0.3f){
										cike.GetComponent<Animation>()["gongji01"].time=0.3f;
									}
							}
						}
					}else if(anshazhonglei==2){
						if(distsq>21.16f && timecc<2.0f && cike.GetComponent<GarrovelAnimation>().state !=GarrovelAnimation.Hero_State.attack ){//判断小姐姐是不在范围外
							cike.GetComponent<GarrovelAnimation>().state =GarrovelAnimation.Hero_State.runqiankuai;
						}else{
							// The object deactivates on the first frame past 2 seconds in which
							// the attack state is attack4, which the else branch keeps setting.
							if(cike.GetComponent<GarrovelAttack>().state ==GarrovelAttack.Hero_Attack.attack4 && timecc>2.0f){
								gameObject.SetActive(false);
							}else{
								cike.GetComponent<GarrovelAnimation>().state =GarrovelAnimation.Hero_State.attack;
								cike.GetComponent<GarrovelAttack>().state =GarrovelAttack.Hero_Attack.attack4;
								
									if(cike.GetComponent<Animation>()["gongji04"].time < 0.6f){
										cike.GetComponent<Animation>()["gongji04"].time=0.6f;
									}
							}
						}
					}
					
				}else{
					// Until the trigger fires, cike is held idle every frame.
					cike.GetComponent<GarrovelAnimation>().state =GarrovelAnimation.Hero_State.idle;
				}
			}
		}
	}
	
		void OnTriggerEnter(Collider other) {
		if(cike){
			if(other.gameObject.name=="fj"){
				pdcc=true;
				cike.GetComponent<GarrovelCaozuo>().enabled=true;
				cike.GetComponent<GarrovelAnimation>().enabled=true;
				cike.GetComponent<GarrovelCaozuo>().xunluo=false;
				cike.GetComponent<Dlxxunluo>().enabled=false;
			}
		}else{
			// With no cike to drive, any trigger contact just deactivates this object.
			gameObject.SetActive(false);
		}
	}
}
