/*
 * Tracks an enemy's health and plays its hit reactions. Start picks the starting life from
 * BianfuCaozuo.zhonglei and zhuangtai.hard. Update watches life, or life_host when
 * BianfuCaozuo.lianwang is set, and on death spawns effects, opens jingyuan and destroys the
 * object. FixedUpdate calls AttackUpdate, which runs only while BianfuAnimation.state is hit and
 * dispatches on the Hero_Hit state to one reaction method. Each reaction plays a clip, sets
 * BianfuAnimation.movey and movez every step from the clip's time, and near the clip's end hands
 * control back by setting BianfuAnimation.state. Houzihit1 starts the hit1 reaction from outside
 * and, in a networked game, reports the hit through NetMgr.
 */
using UnityEngine;
using DG.Tweening;
public partial class BianfuHit : MonoBehaviour{
	public bool guagou;
	public Transform nv2zhua_target;
	public Hero_Hit state;
	/// <summary>
	/// Knockback scale multiplied into movez by most reactions; hitxiapi sets it to 1.8 on landing,
	/// and Houzihit1 sends it as the z part of the network vector.
	/// </summary>
	public float z;
	/// <summary>
	/// Vertical scale used by hitfukong, hit6 and hit7; it starts at 1, Houzihit1 sets it to 0 and
	/// hitxiapi sets it to 0.2 on landing.
	/// </summary>
	float y=1;
	public int qtesuiji;
	public float lifemax;
	public bool jiaoxue;
	public GameObject xiangjitarget;
	public GameObject qteanniu;
	public GameObject pomutexiao;
	public GameObject yanshizhadan_jianqi;
	bool chufa;
	bool laguai;
	float dazhaosudu=1;
	public GameObject shoujiyinxiao;

	/// <summary>
	/// Each of the five tm counters grows by the step time in FixedUpdate until it passes its 0.3
	/// limit, then stops growing and its tmpd flag turns true.
	/// </summary>
	float mintime=0.3f;
	float tm=0;
	bool tmpd;
	float mintime2=0.3f;
	float tm2=0;
	bool tmpd2;

	float mintime3=0.3f;
	float tm3=0;
	bool tmpd3;

	float mintime4=0.3f;
	float tm4;
	bool tmpd4;

	float mintime_nv2dingshen=0.3f;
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
	/// Update checks life when BianfuCaozuo.lianwang is false and life_host when it is true; the
	/// two are never compared with each other here.
	/// </summary>
	public float life=100;
	public float life_host=100;

	public float life_dunpai=200;

	float life_powu;
	int num_powu;
	int max_powu;
	public GameObject dunpai;
	public GameObject dunpaibroke;
	public GameObject wupin;
	public Transform nan1;
	public Transform nan2;
	public Transform nv1;
	public Transform nv2;
	public GameObject[] jian;
	public GameObject jian_dingshen;

	float oldlife;

	public GameObject jingyuan;
	public GameObject shuaguai;

	public float oldy;
	/// <summary>
	/// Reused rotation holder for Instantiate in Update; only its eulerAngles are written before
	/// use.
	/// </summary>
	Quaternion cc;

	/// <summary>
	/// Order matters: the difficulty table sets life, guagou may override it, and only then are
	/// life_powu and lifemax copied, so both include the override.
	/// </summary>
	private void Start(){
		if(xiangjitarget==null){
			xiangjitarget=GameObject.Find("target");
		}
		if(xueji3==null){
			xueji3=GameObject.Find("xueji1");
		}
		state=Hero_Hit.hit0;
		// If zhonglei is neither 1 nor 2, or hard is outside 1 to 6, life keeps its initializer of
		// 100.
		if(gameObject.GetComponent<BianfuCaozuo>().zhonglei==1){
			if(zhuangtai.hard==1){
				life=90;
			}else if(zhuangtai.hard==2 || zhuangtai.hard==3 || zhuangtai.hard==4){
				life=100;
			}else if(zhuangtai.hard==5){
				life=110;
			}else if(zhuangtai.hard==6){
				// Type 1 steps through 90, 100, 110 and 120 as hard rises; type 2 is the same
				// table times 1.8, for example 90*1.8 = 162 and 110*1.8 = 198.
				life=120.00001f;
			}
		}else if(gameObject.GetComponent<BianfuCaozuo>().zhonglei==2){
			if(zhuangtai.hard==1){
				life=162;
			}else if(zhuangtai.hard==2 || zhuangtai.hard==3 || zhuangtai.hard==4){
				life=180;
			}else if(zhuangtai.hard==5){
				life=198;
			}else if(zhuangtai.hard==6){
				life=216.00002f;
			}
		}
		// With guagou the enemy gets a life far beyond normal damage, and Houzihit1 also returns
		// early for it.
		if(guagou){
			life=100000000;
		}

		life_powu=life*1;
		max_powu=2;

		if(texiao3==null){
			texiao3=Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
		}
		// The int overload of Random.Range excludes its upper bound, so qtesuiji is 0 to 9.
		qtesuiji=Random.Range(0,10);
		oldy=transform.position.y;
		lifemax=life;
	}

	/// <summary>
	/// The QTE button is shown while xuruotime is positive, unless nan1 reports qibosspd, in which
	/// case its current state is left alone. It is hidden once xuruotime drops to zero or below.
	/// The pomutexiao effect follows the same rule with pomutime.
	/// </summary>
	private void Update(){
		if(gameObject.GetComponent<BianfuCaozuo>().xuruotime>0){
			if(!nan1.GetComponent<PersonAnimation_nan1>().qibosspd){
				qteanniu.SetActive(true);
			}
		}else{
			qteanniu.SetActive(false);
		}
		if(gameObject.GetComponent<BianfuCaozuo>().pomutime>0){
			if(!nan1.GetComponent<PersonAnimation_nan1>().qibosspd){
				pomutexiao.SetActive(true);
			}
		}else{
			pomutexiao.SetActive(false);
		}
		// The offline path uses life and the networked path uses life_host; the death sequence is
		// otherwise the same in both.
		if(!gameObject.GetComponent<BianfuCaozuo>().lianwang){
			if(life<=0){
				wupin.GetComponent<wupin>().open(gameObject.transform,0.05f);
				// The siwang effect is used only when the enemy is grounded and xuejino is off;
				// otherwise siwangkong is used.
				if(GetComponent<CharacterController>().isGrounded){
					if(!xuejino){
						dajitexiao(siwang,0,195,-5,1.4f);
					}else{
						dajitexiao(siwangkong,0,195,-5,1.4f);
					}
				}else{
					dajitexiao(siwangkong,0,195,-5,1.4f);
				}
				jingyuan.GetComponent<jinghua_open>().target=gameObject.GetComponent<BianfuCaozuo>().target.gameObject;
				jingyuan.GetComponent<jinghua_open>().open();
				guai.chouhen=0;
				// Unity's Destroy only takes effect after the current frame's updates, so the
				// object is first moved far away and sits there for the rest of the frame.
				gameObject.transform.position=new Vector3(10000,-10000,100000);
				if(shuaguai){
					shuaguai.SetActive(true);
				}
				Destroy(gameObject);
			}
		}else{
			if(life_host<=0){
				wupin.GetComponent<wupin>().open(gameObject.transform,0.05f);
				if(GetComponent<CharacterController>().isGrounded){
					if(!xuejino){
						dajitexiao(siwang,0,195,-5,1.4f);
					}else{
						dajitexiao(siwangkong,0,195,-5,1.4f);
					}
				}else{
					dajitexiao(siwangkong,0,195,-5,1.4f);
				}
				jingyuan.GetComponent<jinghua_open>().target=gameObject.GetComponent<BianfuCaozuo>().target.gameObject;
				jingyuan.GetComponent<jinghua_open>().open();
				guai.chouhen=0;
				gameObject.transform.position=new Vector3(10000,-10000,100000);
				if(shuaguai){
					shuaguai.SetActive(true);
				}
				Destroy(gameObject);
			}
		}

		// Attaches the yanshizhadan effect once the spine bone is available. It is parented to the
		// bone's parent at local (0, 0.01, 0) with zero local rotation, which replaces the
		// rotation given to Instantiate. Unity's null check is also true for a destroyed object,
		// so the effect is recreated if it is destroyed.
		if(yanshizhadan_jianqi==null && gameObject.GetComponent<BianfuCaozuo>().Bip01_Spine1!=null){
			GameObject yanshizhadan=Resources.Load("texiao/yanshizhadan") as GameObject;
			Vector3 chaoxiang=transform.rotation.eulerAngles;
			cc.eulerAngles=chaoxiang;
			GameObject go=Instantiate(yanshizhadan,transform.position+new Vector3(0,0,0), cc);
			go.transform.parent=gameObject.GetComponent<BianfuCaozuo>().Bip01_Spine1.parent;
			go.transform.localPosition=new Vector3(0,0.01f,0); 
			go.transform.localEulerAngles=new Vector3(0,0,0); 
			yanshizhadan_jianqi=go;
		}
	}

	/// <summary>
	/// Inside FixedUpdate Time.deltaTime returns the fixed step, so every movey and movez set by
	/// the reactions is sized per physics step.
	/// </summary>
	void FixedUpdate(){
		AttackUpdate();

		if(tm>mintime){
			tmpd=true;
		}else{
			tm+=Time.deltaTime;
		}

		if(tm2>mintime2){
			tmpd2=true;
		}else{
			tm2+=Time.deltaTime;
		}

		if(tm3>mintime3){
			tmpd3=true;
		}else{
			tm3+=Time.deltaTime;
		}

		if(tm4>mintime4){
			tmpd4=true;
		}else{
			tm4+=Time.deltaTime;
		}

		if(tm_nv2dingshen>mintime_nv2dingshen){
			tmpd_nv2dingshen=true;
		}else{
			tm_nv2dingshen+=Time.deltaTime;
		}
	}



	/// <summary>
	/// Hero_Hit values without a case here, such as hit0, fall to default and do nothing.
	/// </summary>
	void AttackUpdate(){
		if(gameObject.GetComponent<BianfuAnimation>().state==BianfuAnimation.Hero_State.hit){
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
			default:
				break;
			}
		}
	}



	//正常被击
	void hit1(){
		// Animation.Play on a clip that is already playing does not rewind it, so calling it every
		// step lets the time advance. Houzihit1 presets the time to 0.15.
		gameObject.GetComponent<Animation>().Play("beiji01");
		// For the first 0.2 seconds of clip time the enemy turns to face nan1 about the yaw axis
		// only, at normal speed; after that the clip runs at 0.7x. Both speeds are scaled by
		// zhuangtai.shijianzanting.
		if(gameObject.GetComponent<Animation>()["beiji01"].time<0.2f){
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0);
			gameObject.GetComponent<Animation>()["beiji01"].speed=1*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["beiji01"].speed=0.7f*zhuangtai.shijianzanting;
		}

		gameObject.GetComponent<BianfuAnimation>().movey=-Time.deltaTime*0;
		// Pushback is applied only for clip times in (0, 0.3). With z = 1, shijianzanting = 1 and
		// a 0.02 step, movez = -0.02*1*3.6 = -0.072 per step.
		if(gameObject.GetComponent<Animation>()["beiji01"].time>0 && gameObject.GetComponent<Animation>()["beiji01"].time<0.3f){
			gameObject.GetComponent<BianfuAnimation>().movez=-Time.deltaTime*z*1.2f*3*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<BianfuAnimation>().movez=0;
		}

		// The reaction ends 0.1 seconds plus fps.ccyanchi before the clip's length; for a 1.0
		// second clip with ccyanchi 0 it ends at 0.9. It then returns to hit0 and idle.
		if(gameObject.GetComponent<Animation>()["beiji01"].time>gameObject.GetComponent<Animation>()["beiji01"].length-0.1f-fps.ccyanchi){
			state=Hero_Hit.hit0;
			gameObject.GetComponent<BianfuAnimation>().state=BianfuAnimation.Hero_State.idle;
		}
	}


	/// <summary>
	/// Plays at dazhaosudu, which is not scaled by shijianzanting, and applies a constant small
	/// drift of -dt*0.3 that does not depend on z.
	/// </summary>
	void hitdazhao(){
		gameObject.GetComponent<Animation>().Play("beiji01");
		gameObject.GetComponent<Animation>()["beiji01"].speed=dazhaosudu;
		if(gameObject.GetComponent<Animation>()["beiji01"].time<0.2f){
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0);
		}

		gameObject.GetComponent<BianfuAnimation>().movey=0;
			gameObject.GetComponent<BianfuAnimation>().movez=-Time.deltaTime*0.1f*3;

		if(gameObject.GetComponent<Animation>()["beiji01"].time>gameObject.GetComponent<Animation>()["beiji01"].length-0.1f-fps.ccyanchi){
			state=Hero_Hit.hit0;
			gameObject.GetComponent<BianfuAnimation>().state=BianfuAnimation.Hero_State.idle;
		}
	}



	//正常被击
	void hit2(){
		// Same timing as hit1, using beiji02.
		gameObject.GetComponent<Animation>().Play("beiji02");
		if(gameObject.GetComponent<Animation>()["beiji02"].time<0.2f){
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0);
			gameObject.GetComponent<Animation>()["beiji02"].speed=1*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["beiji02"].speed=0.7f*zhuangtai.shijianzanting;
		}

		gameObject.GetComponent<BianfuAnimation>().movey=-Time.deltaTime*0;
		if(gameObject.GetComponent<Animation>()["beiji02"].time>0 && gameObject.GetComponent<Animation>()["beiji02"].time<0.3f){
			gameObject.GetComponent<BianfuAnimation>().movez=-Time.deltaTime*z*1.2f*3*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<BianfuAnimation>().movez=0;
		}

		if(gameObject.GetComponent<Animation>()["beiji02"].time>gameObject.GetComponent<Animation>()["beiji02"].length-0.1f-fps.ccyanchi){
			state=Hero_Hit.hit0;
			gameObject.GetComponent<BianfuAnimation>().state=BianfuAnimation.Hero_State.idle;
		}
	}




	//正常被击
	void hit3(){
		// Differs from hit1 with a longer pushback window (0.35) and a smaller factor (3 instead
		// of 3.6).
		gameObject.GetComponent<Animation>().Play("beiji03");
		gameObject.GetComponent<Animation>()["beiji03"].speed=1*zhuangtai.shijianzanting;
		if(gameObject.GetComponent<Animation>()["beiji03"].time<0.2f){
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0);
			gameObject.GetComponent<Animation>()["beiji03"].speed=1*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["beiji03"].speed=0.7f*zhuangtai.shijianzanting;
		}

		gameObject.GetComponent<BianfuAnimation>().movey=-Time.deltaTime*0;
		if(gameObject.GetComponent<Animation>()["beiji03"].time>0 && gameObject.GetComponent<Animation>()["beiji03"].time<0.35f){
			gameObject.GetComponent<BianfuAnimation>().movez=-Time.deltaTime*z*1*3*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<BianfuAnimation>().movez=0;
		}

		if(gameObject.GetComponent<Animation>()["beiji03"].time>gameObject.GetComponent<Animation>()["beiji03"].length-0.1f-fps.ccyanchi){
			state=Hero_Hit.hit0;
			gameObject.GetComponent<BianfuAnimation>().state=BianfuAnimation.Hero_State.idle;
		}
	}
	//倒
	void hit10(){
		// Speed follows BianfuAnimation.suijiqishen: 1x before 0.2 seconds, suijiqishen from 0.2
		// to 0.6, and double after 0.6. For example, 0.8 becomes 1.6 late in the clip. A constant
		// downward movey of -dt*5 is applied throughout.
		gameObject.GetComponent<Animation>().Play("beiji10");
		if(gameObject.GetComponent<Animation>()["beiji10"].time<0.2f){
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0);
			gameObject.GetComponent<Animation>()["beiji10"].speed=1*zhuangtai.shijianzanting;
		}else if(gameObject.GetComponent<Animation>()["beiji10"].time>0.6f){
			float zz=gameObject.GetComponent<BianfuAnimation>().suijiqishen;
			gameObject.GetComponent<Animation>()["beiji10"].speed=zz*2*zhuangtai.shijianzanting;
		}else{
			float zz=gameObject.GetComponent<BianfuAnimation>().suijiqishen;
			gameObject.GetComponent<Animation>()["beiji10"].speed=zz*zhuangtai.shijianzanting;
		}
		gameObject.GetComponent<BianfuAnimation>().movey=-Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["beiji10"].time>0 && gameObject.GetComponent<Animation>()["beiji10"].time<0.55f){
			gameObject.GetComponent<BianfuAnimation>().movez=-Time.deltaTime*z*3*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<BianfuAnimation>().movez=0;
		}

		if(gameObject.GetComponent<Animation>()["beiji10"].time>gameObject.GetComponent<Animation>()["beiji10"].length-0.1f-fps.ccyanchi){
			state=Hero_Hit.hit0;
			gameObject.GetComponent<BianfuAnimation>().state=BianfuAnimation.Hero_State.idle;
		}
	}



	//被击飞起
	void hitfukong(){
		// A launch arc built from time windows. At y = 1 the upward movey is dt*61.05, then
		// dt*44.55, then dt*31.5, then 0, then falling at -dt*3 and -dt*9. Backward movez shrinks
		// from -dt*14*z to -dt*4.5*z. Clip speed drops from 0.777 to 0.6216 (0.8x) and then 0.1554
		// (0.2x). Exact boundary times, and time 0, fall to the last branch. None of these values
		// are scaled by shijianzanting.
		gameObject.GetComponent<Animation>().Play("beiji_tiao");
		if(gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.2f){
			gameObject.GetComponent<BianfuAnimation>().zhuan();
		}
		
		gameObject.GetComponent<BianfuAnimation>().movey=-Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0 && gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.05f){
			gameObject.GetComponent<BianfuAnimation>().movez=-Time.deltaTime*3.5f*z*4f;
			gameObject.GetComponent<BianfuAnimation>().movey=Time.deltaTime*18.5f*y*3.3f;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.777f*1f;
		}else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.05f && gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.1f){
			gameObject.GetComponent<BianfuAnimation>().movez=-Time.deltaTime*2.5f*z*4f;
			gameObject.GetComponent<BianfuAnimation>().movey=Time.deltaTime*13.5f*y*3.3f;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.777f*1f;
		}else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.1f && gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.15f){
			gameObject.GetComponent<BianfuAnimation>().movez=-Time.deltaTime*1.5f*z*3f;
			gameObject.GetComponent<BianfuAnimation>().movey=Time.deltaTime*10.5f*y*3f;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.62160003f*1f;
		}else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.15f && gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.22f){
			gameObject.GetComponent<BianfuAnimation>().movez=-Time.deltaTime*1.5f*z*3f;
			gameObject.GetComponent<BianfuAnimation>().movey=0;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.15540001f*1f;
		}else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.22f && gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.28f){
			gameObject.GetComponent<BianfuAnimation>().movez=-Time.deltaTime*1.5f*z*3f;
			gameObject.GetComponent<BianfuAnimation>().movey=-Time.deltaTime*1f*y*3f;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.15540001f*1f;
		}else{
			gameObject.GetComponent<BianfuAnimation>().movez=-Time.deltaTime*1.5f*z*3f;
			gameObject.GetComponent<BianfuAnimation>().movey=-Time.deltaTime*3f*y*3f;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.15540001f*1f;
		}
		
		// At the end, movement is zeroed and BianfuAnimation switches to jumpdaiji, which stops
		// AttackUpdate from dispatching here.
		if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>gameObject.GetComponent<Animation>()["beiji_tiao"].length-0.1f-fps.ccyanchi){
			gameObject.GetComponent<BianfuAnimation>().movez=0;
			gameObject.GetComponent<BianfuAnimation>().movey=0;
			
			gameObject.GetComponent<BianfuAnimation>().state=BianfuAnimation.Hero_State.jumpdaiji;
		}
	}



	//正常被击
	void hit6(){
		// A short knock only for clip times in (0, 0.1): movey = -dt*y*3 and movez = -dt*z*2.4. It
		// then stands still and ends in jumpdaiji rather than idle.
		gameObject.GetComponent<Animation>().Play("beiji06");
		gameObject.GetComponent<Animation>()["beiji06"].speed=1;
		if(gameObject.GetComponent<Animation>()["beiji06"].time<0.2f){
			gameObject.GetComponent<BianfuAnimation>().zhuan();
		}

		if(gameObject.GetComponent<Animation>()["beiji06"].time>0 && gameObject.GetComponent<Animation>()["beiji06"].time<0.1f){
				gameObject.GetComponent<BianfuAnimation>().movey=-Time.deltaTime*y*3;
				gameObject.GetComponent<BianfuAnimation>().movez=-Time.deltaTime*z*0.8f*3;
		}else{

			gameObject.GetComponent<BianfuAnimation>().movey=0;
			gameObject.GetComponent<BianfuAnimation>().movez=0;

		}
		
		if(gameObject.GetComponent<Animation>()["beiji06"].time>gameObject.GetComponent<Animation>()["beiji06"].length-0.1f-fps.ccyanchi){
			state=Hero_Hit.hit0;
			gameObject.GetComponent<BianfuAnimation>().state=BianfuAnimation.Hero_State.jumpdaiji;
		}
	}



	//正常被击
	void hit7(){
		// Same as hit6, using beiji07.
		gameObject.GetComponent<Animation>().Play("beiji07");
		gameObject.GetComponent<Animation>()["beiji07"].speed=1;
		if(gameObject.GetComponent<Animation>()["beiji07"].time<0.2f){
			gameObject.GetComponent<BianfuAnimation>().zhuan();
		}

		if(gameObject.GetComponent<Animation>()["beiji07"].time>0 && gameObject.GetComponent<Animation>()["beiji07"].time<0.1f){
				gameObject.GetComponent<BianfuAnimation>().movey=-Time.deltaTime*y*3;
				gameObject.GetComponent<BianfuAnimation>().movez=-Time.deltaTime*z*0.8f*3;
		}else{
			gameObject.GetComponent<BianfuAnimation>().movey=0;
			gameObject.GetComponent<BianfuAnimation>().movez=0;
		}

		if(gameObject.GetComponent<Animation>()["beiji07"].time>gameObject.GetComponent<Animation>()["beiji07"].length-0.1f-fps.ccyanchi){
			state=Hero_Hit.hit0;
			gameObject.GetComponent<BianfuAnimation>().state=BianfuAnimation.Hero_State.jumpdaiji;
		}
	}

	/// <summary>
	/// While airborne the enemy is pulled down hard by -dt*58 per step. On the first grounded step
	/// it shakes the camera, spawns effects, sets y = 0.2 and z = 1.8, and switches to hitfukong.
	/// The next arc then starts with movey = dt*18.5*0.2*3.3 = dt*12.21 and movez = -dt*3.5*1.8*4 =
	/// -dt*25.2. The movez of 1.8 set here is not scaled by the step time.
	/// </summary>
	void hitxiapi(){
		gameObject.GetComponent<Animation>()["beijidaiji"].speed=0.1f;
		gameObject.GetComponent<Animation>().CrossFade("beijidaiji",0.2f);
		if(gameObject.GetComponent<Animation>()["beijidaiji"].time<0.2f){
			gameObject.GetComponent<BianfuAnimation>().zhuan();
		}
		if(GetComponent<CharacterController>().isGrounded){
			y=0.2f;
			z=1.8f;
			gameObject.GetComponent<BianfuAnimation>().movey=0;
			gameObject.GetComponent<BianfuAnimation>().movez=1.8f;
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,3.5f,7);
			dajitexiao(texiao2,0,0,-5,1.5f);
			dajitexiao(xueji1,86,135,55,3.5f);
			dajitexiao(xueji2,178,135,55,3.5f);
			state=Hero_Hit.hitfukong;
		}else{
			gameObject.GetComponent<BianfuAnimation>().movey=-Time.deltaTime*58;
		}
	}





	//防御
	void fangyushouji(){
		// Guard reaction: pushback of -dt*z*7.2 only in the first 0.1 seconds. At the end it
		// returns to the attack state with BianfuAttack set to fangyu instead of idle.
		gameObject.GetComponent<Animation>().Play("fangyu_qingshouji");
		if(gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time<0.2f){
			gameObject.GetComponent<BianfuAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed=1f;
		}else{
			gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed=0.7f;
		}
		
		gameObject.GetComponent<BianfuAnimation>().movey=-Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time>0 && gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time<0.1f){
			gameObject.GetComponent<BianfuAnimation>().movez=-Time.deltaTime*z*1.2f*6;
		}else{
			gameObject.GetComponent<BianfuAnimation>().movez=0;
		}
		
		if(gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time>gameObject.GetComponent<Animation>()["fangyu_qingshouji"].length-0.1f-fps.ccyanchi){
			gameObject.GetComponent<BianfuAnimation>().state=BianfuAnimation.Hero_State.attack;
			gameObject.GetComponent<BianfuAttack>().state=BianfuAttack.Hero_Attack.fangyu;
		}
	}

	//防御
	void fangyuzhongshouji(){
		// The heavy guard hit holds at 0.2x speed between 0.2 and 0.4 seconds of clip time, pushes
		// back for the first 0.2 seconds, and ends in hit0 and idle.
		gameObject.GetComponent<Animation>().Play("fangyu_zhongshouji");
		if(gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time<0.2f){
			gameObject.GetComponent<BianfuAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed=1f;
		}else if(gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time>0.2f && gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time<0.4f){
			gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed=0.2f;
		}else{
			gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed=1f;
		}
		
		gameObject.GetComponent<BianfuAnimation>().movey=-Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time>0 && gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time<0.2f){
			gameObject.GetComponent<BianfuAnimation>().movez=-Time.deltaTime*z*1.2f*6;
		}else{
			gameObject.GetComponent<BianfuAnimation>().movez=0;
		}
		
		if(gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time>gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].length-0.1f-fps.ccyanchi){
			state=Hero_Hit.hit0;
			gameObject.GetComponent<BianfuAnimation>().state=BianfuAnimation.Hero_State.idle;
		}
	}






	/// <summary>
	/// Entry point for a light hit; it is ignored when guagou is set. The clip time is preset to
	/// 0.15, so hit1's facing window under 0.2 lasts only 0.05 seconds of clip time.
	/// </summary>
	public void Houzihit1(){
		if(guagou){
			return;
		}
		gameObject.GetComponent<BianfuAnimation>().state=BianfuAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation>()["beiji01"].time=0.15f;
		state=Hero_Hit.hit1;
		// y is zeroed before the network call, so the sent vector is (0, 0, z).
		y=0;
		// Only runs when a Bianfu_lianwang component exists and NetMgr reports a network game. The
		// three state enums are sent as ints, and the hit state read back is the hit1 just set
		// above.
		if(gameObject.GetComponent<Bianfu_lianwang>() && ralretix.NetMgr.isNetGame){
			gameObject.GetComponent<Bianfu_lianwang>().hit_youhuatime=0.1f;
			int animstate=(int)gameObject.GetComponent<BianfuAnimation>().state;
			int atk=(int)gameObject.GetComponent<BianfuAttack>().state;
			int hit=(int)gameObject.GetComponent<BianfuHit>().state;
			ralretix.NetMgr.Instance.Do_HitEnemy(gameObject,new ralretix.HeroState(animstate,atk,hit),new Vector3(0,y,z));
		}
	}

}
