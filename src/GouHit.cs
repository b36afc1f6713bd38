/*
 * Runs the hit reactions, death and respawn of an enemy that uses GouCaozuo and GouAnimation.
 * Start sets life from the enemy kind and the difficulty. Update shows or hides the QTE and pomu
 * markers, runs the death effects and drops, parks the body far below the map, and then either
 * destroys it or respawns it later. FixedUpdate advances the dazhong freeze window, sends the
 * current Hero_Hit value to its reaction method while GouAnimation is in hit, and ticks five
 * timers. Each shown reaction plays its clip, faces nan1, pushes the body back and returns to idle
 * near the clip's end.
 */
using UnityEngine;

public partial class GouHit : MonoBehaviour {

	public Transform nv2zhua_target;

	/// <summary>
	/// AttackUpdate maps every value except hit0 and typeOne to a reaction method, so those two do
	/// nothing; hit0 is the resting value that Start and each shown reaction set when it finishes.
	/// </summary>
	public enum Hero_Hit {
		hit0,
		hit1,          //左轻攻击1
		hit2,	
		hit3,

		hit10,
		hitfukong,
  		hit6,         //后跳轻
		hit7,
		hitxiapi,
		 	
		hitdazhao,     
		fangyushouji,
		fangyuzhongshouji, typeOne,

	}

	public Hero_Hit state;
	float y=1;
	/// <summary>
	/// Scales the push-back speed in hit1, hit2, hit3 and hit10.
	/// </summary>
	public float z;
	/// <summary>
	/// Rolled once in Start with Random.Range(0,10), so it holds an integer from 0 to 9.
	/// </summary>
	public int qtesuiji;

	public Transform shoujibianse;
	public float lifemax;
	public bool jiaoxue;
	
	public GameObject xiangjitarget;

	public GameObject qteanniu;
	public GameObject pomutexiao;

	public GameObject yanshizhadan_jianqi;

	public bool fuhuopd;
	/// <summary>
	/// Seconds spent parked below y = -8888 while waiting to respawn; it goes back to 0 when the
	/// respawn happens.
	/// </summary>
	float fuhuotinmecc;
	
	bool siwangnum1_zhulin;

	/// <summary>
	/// A positive value keeps the red hit glow on; Update lowers it, and once it reaches zero the
	/// glow is cleared and the value is set to -10.
	/// </summary>
	float shoujibiansetime;
	/// <summary>
	/// A negative value switches the freeze off. FixedUpdate raises it while it is 0 or more and
	/// sets it to -1 once it passes 0.1. While it is above 0 and PersonAttack_nan1.dazhong is true,
	/// hit clips run at 0.01 speed and push-back is zero.
	/// </summary>
	float dazhongtime;

	bool chufa;
	bool laguai;

	float dazhaosudu=1f;
	
	public GameObject shoujiyinxiao;
	
	/// <summary>
	/// In each of these five groups, FixedUpdate adds time to tm until it passes mintime (0.3 s)
	/// and then sets tmpd. FixedUpdate only ever sets the flag, so it stays true from then on.
	/// </summary>
	float mintime = 0.3f;  
	float tm;  
	bool tmpd;
	
	float mintime2 = 0.3f;  
	float tm2;  
	bool tmpd2;
	
	float mintime3 = 0.3f;  
	float tm3;  
	bool tmpd3;
	
	float mintime4 = 0.3f;  
	float tm4;  
	bool tmpd4;

	float mintime_nv2dingshen = 0.3f;  
	float tm_nv2dingshen;  
	bool tmpd_nv2dingshen;

	public bool qianhoupd;
	float luodilianzhao=0.35f;
	public GameObject fangyu;

	public GameObject texiao1;
	public GameObject texiao1huaban;
	public GameObject texiao2;
	public GameObject texiao3;

	public GameObject gongtexiao;
	public GameObject huotexiao;
	public GameObject bingtexiao;

	public GameObject xueji1;
	public GameObject xueji2;
	public GameObject xueji3;

	public bool xuejino;

	public GameObject siwang;
	public GameObject siwangkong;

	/// <summary>
	/// Used for death when GouCaozuo.lianwang is false. Start replaces the inspector value by kind
	/// and difficulty, and Update holds it at 999 while GouAnimation.kongzhi is set.
	/// </summary>
	public float life=100;
	/// <summary>
	/// Checked in place of life when GouCaozuo.lianwang is true.
	/// </summary>
	public float life_host=100;
	public float life_dunpai=200;
	/// <summary>
	/// A copy of life made in Start and again on respawn; max_powu is set at those same two points.
	/// </summary>
	float life_powu;
	int num_powu;
	int max_powu;
	public GameObject dunpai;
	public GameObject dunpaibroke;
	public GameObject wupin;
	public Transform nan1;
	public Transform fj;
	public Transform nan2;
	public Transform nv1;
	public Transform nv2;
	public GameObject[] jian;
	public GameObject jian_dingshen;
	float oldlife;
	Quaternion cc;
	/// <summary>
	/// The spawn position taken in Start; respawn moves the body back here.
	/// </summary>
	Vector3 posold;

	/// <summary>
	/// Calls GetComponent&lt;GouCaozuo&gt;() without a null check, so that component must be on the
	/// object.
	/// </summary>
	void Start(){
	
		if(xiangjitarget==null){
			xiangjitarget=GameObject.Find("target");
		}

		if(xueji3==null){
			xueji3=GameObject.Find("xueji1");
		}

		// Adds Obj_shake only when none is present, so the object keeps exactly one.
		if(gameObject.GetComponent<Obj_shake>()){
			}else{
			gameObject.AddComponent<Obj_shake>();
		}

		state=Hero_Hit.hit0;
		
		// For kind 1, hard 1 gives 90, hard 2–4 gives 100, hard 5 gives 110 and hard 6 gives 120.
		// Kind 2 gets 17% of those values, for example 0.17 × 90 = 15.3. Any other kind or
		// difficulty keeps the inspector value.
		if(gameObject.GetComponent<GouCaozuo>().zhonglei==1){
			if(zhuangtai.hard==1){
				life=90;
			}else if(zhuangtai.hard==2 || zhuangtai.hard==3|| zhuangtai.hard==4){
				life=100;				
			}else if(zhuangtai.hard==5){
				life=110;		
			}else if(zhuangtai.hard==6){
				life=120.00001f;		
			}
		}else if(gameObject.GetComponent<GouCaozuo>().zhonglei==2){
			if(zhuangtai.hard==1){
				life=15.299999f;
			}else if(zhuangtai.hard==2 || zhuangtai.hard==3|| zhuangtai.hard==4){
				life=17;				
			}else if(zhuangtai.hard==5){
				life=18.7f;		
			}else if(zhuangtai.hard==6){
				life=20.400002f;		
			}
		}
		life_powu=life*1;
		
		max_powu=2;

		if(texiao3==null){
			texiao3=Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
		}
		
		qtesuiji=Random.Range(0,10);
		// Records the life chosen by the table above.
		lifemax=life;
		// Stays null when there is no child named "SZS"; the glow code checks for that.
		shoujibianse=gameObject.transform.Find("SZS");
		posold=gameObject.transform.position;
	}

	public GameObject jingyuan;
	
	public GameObject shuaguai;

	void Update(){
	

		// Shown while xuruotime is above 0. When nan1 exists and its qibosspd is true, the marker
		// is left as it is rather than hidden; it is hidden only once xuruotime drops to 0.
		if(qteanniu){
			if(gameObject.GetComponent<GouCaozuo>().xuruotime>0){
				if(nan1){
					if(!nan1.GetComponent<PersonAnimation_nan1>().qibosspd){
						qteanniu.SetActive(true);
					}
				}else{
					qteanniu.SetActive(true);
				}
			}else{
				qteanniu.SetActive(false);
			}
		}
		
		if(pomutexiao){
			if(gameObject.GetComponent<GouCaozuo>().pomutime>0){
				if(nan1){
					if(!nan1.GetComponent<PersonAnimation_nan1>().qibosspd){
						pomutexiao.SetActive(true);
					}
				}else{
					pomutexiao.SetActive(true);
				}
			}else{
				pomutexiao.SetActive(false);
			}
		}

		// Resetting life to 999 every frame keeps the object from dying while kongzhi is set.
		if(gameObject.GetComponent<GouAnimation>().kongzhi){
			life=999;
		}
		if(!gameObject.GetComponent<GouCaozuo>().lianwang){
			if(life<=0){
				// After death the body is moved to y = -10000, so this check makes the death
				// handling run only once per life.
				if(gameObject.transform.position.y>-8888){
					
					if(ralretix.NetMgr.isNetGame || zhuangtai.cjname=="_GameClient_Game" || zhuangtai.cjname=="_GameClient_Game_pestilence" ||
						zhuangtai.cjname=="_GameClient_Game_pk" || zhuangtai.cjname=="sence_zhulindaroubo"){
				float curDist = (transform.position - Camera.main.transform.position).sqrMagnitude;
				// 625 is 25 squared, so in these networked or listed scenes the death effect
				// spawns only within 25 units of the main camera.
				if(curDist<625.0f){
					// A grounded body uses siwang unless xuejino is set; in every other case
					// siwangkong is used.
					if(GetComponent<CharacterController>().isGrounded )
					{
						if(!xuejino){
						dajitexiao(siwang,0,195,0,1);
						}else{
						dajitexiao(siwangkong,0,195,0,1);
						}
					}else{
					dajitexiao(siwangkong,0,195,0,1);
					}

				}
					}else{
					if(GetComponent<CharacterController>().isGrounded )
					{
						if(!xuejino){
						dajitexiao(siwang,0,195,0,1);
						}else{
						dajitexiao(siwangkong,0,195,0,1);
						}
					}else{
						//空死
						dajitexiao(siwangkong,0,195,0,1);
					}
					}
					
					// An enemy that does not respawn drops its item, sends jingyuan toward
					// GouCaozuo's target and resets guai.chouhen. Both jingyuan and that target
					// must be assigned.
					if(!fuhuopd){
						if(wupin){
							wupin.GetComponent<wupin>().open(gameObject.transform,0.05f);
						}
						
						jingyuan.GetComponent<jinghua_open>().target=gameObject.GetComponent<GouCaozuo>().target.gameObject;
						jingyuan.GetComponent<jinghua_open>().open();
						guai.chouhen=0;
					}else{
						// This is the respawning-dog reward path. It pays out at most once per
						// life, because siwangnum1_zhulin is set here and cleared only on respawn.
						// It reads wupin's guai component only when wupin is assigned, and the
						// drop call inside checks it as well.
						if(this.wupin && this.wupin.GetComponent<guai>().target && this.wupin.GetComponent<guai>().target.name=="fj" 
							&& gameObject.GetComponent<GouCaozuo>().target && gameObject.GetComponent<GouCaozuo>().target.GetComponent<PersonAnimation_nan1>()
							&& gameObject.GetComponent<GouCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled
							&&!siwangnum1_zhulin){//c次数
							siwangnum1_zhulin=true;
							if(wupin){
								wupin.GetComponent<wupin>().open(gameObject.transform,0.05f);
							}
							
							jingyuan.GetComponent<jinghua_open>().target=gameObject.GetComponent<GouCaozuo>().target.gameObject;
							jingyuan.GetComponent<jinghua_open>().open();
							// The loop below adds a drop only while jinengshu is below 2, so a
							// start of 10 allows none, 1 allows at most one and 0 allows at most
							// two. For example, with shouweizhanji 20, a zhanji of 15 gives 1 and
							// a zhanji of 14 gives 0.
							int jinengshu=10;
							if(zhuangtai.zhulin_zhanji>=zhulinroubo_luoji.shouweizhanji && Random.Range(0,10)<5){
								jinengshu=1;
							}
							
							if(zhuangtai.zhulin_zhanji<zhulinroubo_luoji.shouweizhanji && zhuangtai.zhulin_zhanji>zhulinroubo_luoji.shouweizhanji-6){
								jinengshu=1;
							}
							
							if(zhuangtai.zhulin_zhanji<=zhulinroubo_luoji.shouweizhanji-6){
								jinengshu=0;
							}
							
							if(Random.Range(0,10)<10){//不会太多
								for(int i=0;i<zhuangtai.suijijinengshu.Length;i++){
									// Random.Range(0,100) gives 0–99, so each entry passes with
									// values 71–99, a 29% chance. The offset is x and z in
									// -1.0..0.8 and y in 0.4..1.2, in steps of 0.2.
									int suiji=Random.Range(0,100);
									if(suiji>70 && jinengshu<2){
										jinengshu++;
										GameObject a= Instantiate(zhuangtai.suijijinengshu[i],gameObject.transform.position+new Vector3(Random.Range(-5,5)*0.2f,Random.Range(2,7)*0.2f,Random.Range(-5,5)*0.2f)
										                          ,gameObject.transform.rotation);
										a.transform.eulerAngles=new Vector3(Random.Range(0,350),Random.Range(0,350),Random.Range(0,350));
										
										if(a.GetComponent<jinghua_move>()){
											// The pickup is pointed at the target of a
											// TaldenixCaozuo component on this object.
											a.GetComponent<jinghua_move>().target=gameObject.GetComponent<TaldenixCaozuo>().target;
											}
									}
								}
							}
						}


				
					// Patrol is stopped only on the respawning path; the respawn block turns it
					// back on.
					gameObject.GetComponent<xunluo_zhulin_gou>().enabled=false;
					gameObject.GetComponent<xunluo_zhulin_gou>().xunluopd=false;
					}


					// Parking the body here blocks the death check and starts the respawn timer.
					gameObject.transform.position=new Vector3(10000,-10000,100000);
					if(shuaguai){
						shuaguai.SetActive(true);
					}
					// Enemies that respawn are kept. If the camera's lookcc mode 3 is locked onto
					// this object, the mode goes back to 1.
					if(!fuhuopd){
					Destroy(gameObject);
					}else{
					if(MouseLookcc.lookcc==3 && xiangjitarget.GetComponent<MouseLookcc>().bossrot==gameObject){
						MouseLookcc.lookcc=1;
						}
					}
				}
			}
		}else{
			//lianwang
			if(life_host<=0){
				// On the networked path, death reads life_host and has no parking guard. It uses a
				// -5 z offset for the effect and always destroys the object.
				if(GetComponent<CharacterController>().isGrounded )
				{
					if(!xuejino){
						dajitexiao(siwang,0,195,-5,1);
					}else{
						dajitexiao(siwangkong,0,195,-5,1);
					}
				}else{
					dajitexiao(siwangkong,0,195,-5,1);
				}
				
				if(wupin){
					wupin.GetComponent<wupin>().open(gameObject.transform,0.05f);
				}
				
				jingyuan.GetComponent<jinghua_open>().target=gameObject.GetComponent<GouCaozuo>().target.gameObject;
				jingyuan.GetComponent<jinghua_open>().open();
				guai.chouhen=0;
				gameObject.transform.position=new Vector3(10000,-10000,100000);
				if(shuaguai){
					shuaguai.SetActive(true);
				}
				Destroy(gameObject);
				
			}
		}
		
		// Runs once, because the field is no longer null afterwards. It parents the effect under
		// Bip01_Spine1's parent at local (0, 0.01, 0) with no rotation.
		if(yanshizhadan_jianqi==null && gameObject.GetComponent<GouCaozuo>().Bip01_Spine1!=null){
			GameObject yanshi= Resources.Load("texiao/yanshizhadan") as GameObject;
			Vector3 gg = transform.rotation.eulerAngles;
			cc.eulerAngles = gg;
			
			GameObject a=Instantiate(yanshi,transform.position+new Vector3(0,0,0),cc);
			a.transform.parent=gameObject.GetComponent<GouCaozuo>().Bip01_Spine1.parent;
			
			a.transform.localPosition=new Vector3(0,0.01f,0);
			a.transform.localEulerAngles=new Vector3(0,0,0);
			
			yanshizhadan_jianqi =a;
			
			}
		
		
				if(shoujibiansetime>0){
			
					// Uses fixedDeltaTime inside Update. With a 0.02 s step, a starting value of 1
					// lasts about nine Update calls (1 / 0.116).
					shoujibiansetime-=Time.fixedDeltaTime*5.8f;
					
					if(shoujibianse){
						shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0.188f, 0.0f, 0.0f)); 
					}
				}else if(shoujibiansetime>-5){
					// Setting -10 makes the else-if false from then on, so the glow is cleared
					// once.
					shoujibiansetime=-10;
					if(shoujibianse){
						shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0f, 0f, 0f)); 
					}
				}
		

		if(fuhuopd){
			if(gameObject.transform.position.y<-8888){
			fuhuotinmecc+=Time.deltaTime;
				// Both conditions must hold: more than 15 s parked and
				// zhulinroubo_luoji.daojishi_zhulin above 820.
				if(fuhuotinmecc>15 && zhulinroubo_luoji.daojishi_zhulin>820){
				
				siwangnum1_zhulin=false;
				
				gameObject.transform.position=posold;
				gameObject.GetComponent<xunluo_zhulin_gou>().enabled=true;
				gameObject.GetComponent<xunluo_zhulin_gou>().xunluopd=true;
					fuhuotinmecc=0;
				
					// Respawn reuses the kind-1 values (90/100/110/120) whatever the kind is.
					if(zhuangtai.hard==1){
						life=90;
						
					}else if(zhuangtai.hard==2 || zhuangtai.hard==3|| zhuangtai.hard==4){
						life=100;
						
					}else if(zhuangtai.hard==5){
						life=110;
						
					}else if(zhuangtai.hard==6){
						life=120.00001f;
						
					}
					life_powu=life*1;
					// Hard 1–4 get 1 and hard 5–6 get 2; any other value keeps the previous
					// max_powu.
					if(zhuangtai.hard==1 || zhuangtai.hard==2){
						max_powu=1;
					}else if(zhuangtai.hard==3 || zhuangtai.hard==4){
						max_powu=1;
					}else if(zhuangtai.hard==5 || zhuangtai.hard==6){
						max_powu=2;
					}
					
					lifemax=life;
				}
			}
		}
	}

	void FixedUpdate(){
		if(dazhongtime>0.1f){
			dazhongtime=-1;
			}
		if(dazhongtime>=0){
			// Inside FixedUpdate, deltaTime equals the fixed step, so with ysbs and dundao at 1
			// the rate is 0.84 per second. Going from 0 past 0.1 takes about 0.12 s, or six 0.02 s
			// steps, and the next step sets it to -1.
			dazhongtime+=Time.deltaTime*2.8f*zhuangtai.ysbs*zhuangtai.dundao*0.3f;
			}
		// Networked games and the zhulin scene force -1, so the freeze never applies there.
		if(ralretix.NetMgr.isNetGame){
			dazhongtime=-1;
			}
		if(zhuangtai.cjname== "sence_zhulindaroubo"){
						dazhongtime=-1;
		}
				// Runs after dazhongtime is settled, so the reactions see this step's value.
				AttackUpdate();		

		if (tm > mintime) {  
			tmpd=true;  
		}else {  
			tm += Time.deltaTime;  
		}  
		if (tm2 > mintime2) {  
			tmpd2=true;  
		}else {  
			tm2 += Time.deltaTime;  
		}  
		if (tm3 > mintime3) {  
			tmpd3=true;  
		}else {  
			tm3 += Time.deltaTime;  
		}
		if (tm4 > mintime4) {  
			tmpd4=true;  
		}else {  
			tm4 += Time.deltaTime;  
		} 
	
		if (tm_nv2dingshen > mintime_nv2dingshen) {  
			tmpd_nv2dingshen=true;  
		}else {  
			tm_nv2dingshen += Time.deltaTime;  
		} 
	
	}

	/// <summary>
	/// The reactions run only while GouAnimation reports the hit state. Each one returns that state
	/// to idle itself when its clip ends.
	/// </summary>
	void AttackUpdate(){
		if(gameObject.GetComponent<GouAnimation>().state==GouAnimation.Hero_State.hit){
			switch(state){
				
			case Hero_Hit.hit1:
				hit1();
				break;	
			case Hero_Hit.hit2:
				hit2();
				break;				
			case Hero_Hit.hit3:
				hit3();
				break;
			
			case Hero_Hit.hit10:
				hit10();
				break;
			case Hero_Hit.hitfukong:
				hitfukong();
				break;
			case Hero_Hit.hit6:
				hit6();
				break;
			case Hero_Hit.hit7:
				hit7();
				break;
			
			case Hero_Hit.hitxiapi:
				hitxiapi();
				break;
			case Hero_Hit.hitdazhao:
				hitdazhao();
				break;
			
			case Hero_Hit.fangyushouji:
				fangyushouji();
				break;
			case Hero_Hit.fangyuzhongshouji:
				fangyuzhongshouji();
				break;
			}
		}
	}

	/// <summary>
	/// For the first 0.2 s of the clip the body faces nan1, and speed is 1 or the 0.01 freeze.
	/// After that, speed is the freeze, 0.5 when biangou is off, or 1. All of these are scaled by
	/// zhuangtai.shijianzanting.
	/// </summary>
	void hit1(){
		GetComponent<Animation>().Play("beiji01");
		if(GetComponent<Animation>()["beiji01"].time<0.2f){
		if(nan1){
		gameObject.transform.LookAt(nan1.transform);
			}
		// Keeps only the yaw from LookAt, so the body never tilts toward nan1.
		gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0);
			if(PersonAttack_nan1.dazhong && dazhongtime>0){
				GetComponent<Animation>()["beiji01"].speed=0.01f*zhuangtai.shijianzanting;
			}else{
				GetComponent<Animation>()["beiji01"].speed=1*zhuangtai.shijianzanting;	
			}
		}else if(PersonAttack_nan1.dazhong && dazhongtime>0){
			GetComponent<Animation>()["beiji01"].speed=0.01f*zhuangtai.shijianzanting;	
		}else if(!zhuangtai.biangou){
			GetComponent<Animation>()["beiji01"].speed=0.5f*zhuangtai.shijianzanting;	
		}else{
				GetComponent<Animation>()["beiji01"].speed=1*zhuangtai.shijianzanting;	
		}
		// Applies a steady downward move on every step of the reaction.
		GetComponent<GouAnimation>().movey=-Time.deltaTime*5;
		
		// Push-back applies only between 0 and 0.15 s of clip time; the dazhong freeze multiplies
		// it by 0.
		if(GetComponent<Animation>()["beiji01"].time>0 && GetComponent<Animation>()["beiji01"].time<0.15){
			if( PersonAttack_nan1.dazhong&& dazhongtime>0){
			GetComponent<GouAnimation>().movez=-Time.deltaTime*z*1.2f*3*0;
			}else{
			GetComponent<GouAnimation>().movez=-Time.deltaTime*z*1.2f*3*zhuangtai.shijianzanting*2.08f;
			}
			
		}else{
			GetComponent<GouAnimation>().movez=0;
		}

		
		// With a 1.0 s clip and a ccyanchi of 0.05, the reaction ends once clip time passes 0.85.
		if(GetComponent<Animation>()["beiji01"].time>GetComponent<Animation>()["beiji01"].length-0.1f-fps.ccyanchi){
			state=Hero_Hit.hit0;
			gameObject.GetComponent<GouAnimation>().state=GouAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Plays beiji01 at dazhaosudu, which is 1 here. It has no freeze or biangou branches, a small
	/// constant push-back and no vertical move.
	/// </summary>
	void hitdazhao(){
		GetComponent<Animation>().Play("beiji01");
		GetComponent<Animation>()["beiji01"].speed=dazhaosudu;
		if(GetComponent<Animation>()["beiji01"].time<0.2f){
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0);
		}
		
		GetComponent<GouAnimation>().movey=0;
		
		GetComponent<GouAnimation>().movez=-Time.deltaTime*0.1f*3;
		
		if(GetComponent<Animation>()["beiji01"].time>GetComponent<Animation>()["beiji01"].length-0.1f-fps.ccyanchi){
			state=Hero_Hit.hit0;
			gameObject.GetComponent<GouAnimation>().state=GouAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Same steps as hit1, using the beiji02 clip.
	/// </summary>
	void hit2(){
		GetComponent<Animation>().Play("beiji02");
		if(GetComponent<Animation>()["beiji02"].time<0.2f){
			if(nan1){
			gameObject.transform.LookAt(nan1.transform);
			}
			gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0);
			
			if( PersonAttack_nan1.dazhong&& dazhongtime>0){
				GetComponent<Animation>()["beiji02"].speed=0.01f*zhuangtai.shijianzanting;
			}else{
				GetComponent<Animation>()["beiji02"].speed=1*zhuangtai.shijianzanting;	
			}
		}else if( PersonAttack_nan1.dazhong&& dazhongtime>0){
			GetComponent<Animation>()["beiji02"].speed=0.01f*zhuangtai.shijianzanting;	
		}else if(!zhuangtai.biangou){
			GetComponent<Animation>()["beiji02"].speed=0.5f*zhuangtai.shijianzanting;	
		}else{
				GetComponent<Animation>()["beiji02"].speed=1*zhuangtai.shijianzanting;	
		}
		
		//攻击位置改位移
		GetComponent<GouAnimation>().movey=-Time.deltaTime*5;
		
		
		if(GetComponent<Animation>()["beiji02"].time>0 && GetComponent<Animation>()["beiji02"].time<0.15){
			if( PersonAttack_nan1.dazhong&& dazhongtime>0){
				GetComponent<GouAnimation>().movez=-Time.deltaTime*z*1.2f*3*0;
			}else{
				GetComponent<GouAnimation>().movez=-Time.deltaTime*z*1.2f*3*zhuangtai.shijianzanting*2.08f;
			}
		}else{
			GetComponent<GouAnimation>().movez=0;
		}
		
		if(GetComponent<Animation>()["beiji02"].time>GetComponent<Animation>()["beiji02"].length-0.1f-fps.ccyanchi){
			state=Hero_Hit.hit0;
			gameObject.GetComponent<GouAnimation>().state=GouAnimation.Hero_State.idle;
		}
	}

	void hit3(){
		GetComponent<Animation>().Play("beiji03");
		// This speed is overwritten by every branch below it.
		GetComponent<Animation>()["beiji03"].speed=1;
		
		//攻击位置改位移
		if(GetComponent<Animation>()["beiji03"].time<0.2f){
			if(nan1){
			gameObject.transform.LookAt(nan1.transform);
			}
			gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0);
			
			if( PersonAttack_nan1.dazhong&& dazhongtime>0){
				GetComponent<Animation>()["beiji03"].speed=0.01f*zhuangtai.shijianzanting;
			}else{
				GetComponent<Animation>()["beiji03"].speed=1*zhuangtai.shijianzanting;	
			}
		}else if( PersonAttack_nan1.dazhong&& dazhongtime>0){
			GetComponent<Animation>()["beiji03"].speed=0.01f*zhuangtai.shijianzanting;	
		}else if(!zhuangtai.biangou){
			GetComponent<Animation>()["beiji03"].speed=0.5f*zhuangtai.shijianzanting;	
		}else{
				GetComponent<Animation>()["beiji03"].speed=1*zhuangtai.shijianzanting;	
		}
		
		//攻击位置改位移
		GetComponent<GouAnimation>().movey=-Time.deltaTime*5;
		

		
		// Compared with hit1, the push-back window is longer (0.175 s) and uses a factor of 1 in
		// place of 1.2.
		if(GetComponent<Animation>()["beiji03"].time>0 && GetComponent<Animation>()["beiji03"].time<0.175f){
			if( PersonAttack_nan1.dazhong&& dazhongtime>0){
				GetComponent<GouAnimation>().movez=-Time.deltaTime*z*1f*3*0;
			}else{
				GetComponent<GouAnimation>().movez=-Time.deltaTime*z*1f*3*zhuangtai.shijianzanting*2.08f;
			}
		}else{
			GetComponent<GouAnimation>().movez=0;
		}
		
		if(GetComponent<Animation>()["beiji03"].time>GetComponent<Animation>()["beiji03"].length-0.1f-fps.ccyanchi){
					state=Hero_Hit.hit0;
					gameObject.GetComponent<GouAnimation>().state=GouAnimation.Hero_State.idle;
		}
	}

	void hit10(){
		GetComponent<Animation>().Play("beiji10");
		// Only the first 0.2 s can freeze. After that, speed comes from GouAnimation.suijiqishen,
		// doubled once clip time passes 0.6 s.
		if(GetComponent<Animation>()["beiji10"].time<0.2f){
			if(nan1){
			gameObject.transform.LookAt(nan1.transform);
			}
			gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0);
			
			if( PersonAttack_nan1.dazhong&& dazhongtime>0){
				GetComponent<Animation>()["beiji10"].speed=0.01f*zhuangtai.shijianzanting;
			}else{
				GetComponent<Animation>()["beiji10"].speed=1*zhuangtai.shijianzanting;	
			}
		}else if(GetComponent<Animation>()["beiji10"].time>0.6f){
				GetComponent<Animation>()["beiji10"].speed=gameObject.GetComponent<GouAnimation>().suijiqishen*2f*zhuangtai.shijianzanting;	
		}else{
				GetComponent<Animation>()["beiji10"].speed=gameObject.GetComponent<GouAnimation>().suijiqishen*zhuangtai.shijianzanting;	
		}
		
		//攻击位置改位移
		GetComponent<GouAnimation>().movey=-Time.deltaTime*5;
		
		
		// Push-back runs for the first 0.55 s, without the 1.2 and 2.08 factors used in the other
		// reactions.
		if(GetComponent<Animation>()["beiji10"].time>0 && GetComponent<Animation>()["beiji10"].time<0.55f){
			if( PersonAttack_nan1.dazhong&& dazhongtime>0){
			GetComponent<GouAnimation>().movez=-Time.deltaTime*z*3*0;
			}else{
			GetComponent<GouAnimation>().movez=-Time.deltaTime*z*3*zhuangtai.shijianzanting;
			}
		}else{
			GetComponent<GouAnimation>().movez=0;
		}
		
		// Both branches end the reaction on the same clip-time test.
		if(!zhuangtai.biangou){
		if(GetComponent<Animation>()["beiji10"].time>GetComponent<Animation>()["beiji10"].length-0.1f-fps.ccyanchi){
			state=Hero_Hit.hit0;
			gameObject.GetComponent<GouAnimation>().state=GouAnimation.Hero_State.idle;
		}
		}else{
			if(GetComponent<Animation>()["beiji10"].time>GetComponent<Animation>()["beiji10"].length-0.1f-fps.ccyanchi){
					state=Hero_Hit.hit0;
					gameObject.GetComponent<GouAnimation>().state=GouAnimation.Hero_State.idle;
			}
		}
	}		
}
