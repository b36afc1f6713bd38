/*
 * Handles an enemy's hit reactions and health. Start sets the starting life from the difficulty
 * zhuangtai.hard and the enemy kind XlxCaozuo.zhonglei, then spawns its attached effects. Update
 * keeps life at zero or above and scales it into the 0–100 bar value lifexuetiao plus a lagging
 * copy. It also toggles the weakness and pomu effects from timers on XlxCaozuo and runs the red
 * hit flash. FixedUpdate ages the hit-stop timer dazhongtime and five cooldown timers, then calls
 * AttackUpdate, which runs the handler for state only while XlxAnimation is in its hit state.
 * hit1, hit2, hit3 and hit10 each play a clip, face nan1, push the enemy back early on, return to
 * hit0 and idle near the clip's end, and call siwangfangfa once life (or life_host when lianwang
 * is set) is at or below zero.
 */
using UnityEngine;

public partial class XlxHit : MonoBehaviour {
	
	/// <summary>
	/// When true, Update refills life whenever it drops below 180; see jiaoxuehuixue.
	/// </summary>
	public bool jiaoxueguai;
	
	public Transform nv2zhua_target;
	
	/// <summary>
	/// Set once life falls under 180 on a jiaoxueguai enemy. While it is set, life climbs by 180
	/// per second until it reaches 295, then is pinned to 298 and the flag clears.
	/// </summary>
	private bool jiaoxuehuixue;
	
	/// <summary>
	/// AttackUpdate has cases for only some of these values. Any other value, such as hit0 or
	/// hitnowork, gets no per-step hit handling there.
	/// </summary>
	public enum Hero_Hit
	{
		hit1,
		hit2,
		hit3,
		hit10,
		hit0,
		hit6,
		hit7,
		hit8,
		hit9,
		hitReload,
		hitStrongAttack,
		hitdoSkill,
		hitSkill,
		hitPressAttack,
		fangyushouji,
		fangyukongzhongshouji,
		fangyuzhongshouji,
		hitharm,
		hitfukong,
		hitxiapi,
		hitchuizi,
		hitjueqi,
		hitdazhao,
		hitdouble,
		hitpomu,
		hitshiqu,
		hitnowork,
	}
	
	//受击
	public Hero_Hit state;
	
	//击飞
	public Vector2 zb;
	/// <summary>
	/// Pushback strength that the hit handlers scale into XlxAnimation.movez during the early part
	/// of each clip.
	/// </summary>
	public float z;
	public float y = 1f;

	/// <summary>
	/// Set in Start with Random.Range on ints, which excludes the upper bound, so it holds 0 to 9.
	/// </summary>
	public int qtesuiji;
	//生命
	public float lifexuetiao;
	/// <summary>
	/// Smoothed copy of lifexuetiao that Update eases toward it each frame, so it trails behind
	/// after a hit.
	/// </summary>
	public float lifexuetiaoyanchi;
	public Transform shoujibianse;
	
	/// <summary>
	/// Copied from life at the end of Start, after the difficulty table has run.
	/// </summary>
	public float lifemax;
	
	//触角
	private GameObject tuxue;
	/// <summary>
	/// Instance of the texiao/tuxue prefab, parented to this enemy. It exists only for kinds 1 to 4
	/// and is null otherwise.
	/// </summary>
	private GameObject tuxuecc;
	
	public GameObject xiangjitarget;
	
	public GameObject qteanniu;
	
	//播放破幕
	public GameObject pomutexiao;
	
	public GameObject yanshizhadan_jianqi;
	
	/// <summary>
	/// Red flash countdown. A positive value means flashing; -10 is the resting value after the
	/// emission has been reset once.
	/// </summary>
	private float shoujibiansetime;

	public float xuetiao_show;
	
	/// <summary>
	/// Hit-stop timer advanced in FixedUpdate; a negative value means inactive. While it is
	/// positive and PersonAttack_nan1.dazhong is set, the hit clips nearly freeze.
	/// </summary>
	private float dazhongtime;
	private bool chufa;//防止硬直中连续受攻击。播放破幕受击特效
	
	private bool laguai;//女二抓怪
	/// <summary>
	/// Fixed playback speed for the clip in hitdazhao.
	/// </summary>
	private float dazhaosudu = 1f;//大招硬直的速度
	
	public GameObject shoujiyinxiao;
	
	
    /// <summary>
    /// Each mintime/tm/tmpd triple is a one-way cooldown. FixedUpdate adds deltaTime to tm until it
    /// passes mintime (0.3 s), then sets tmpd true and stops counting.
    /// </summary>
    private float mintime =0.3f;
    private float tm;
    private bool tmpd;
	
	
	private float mintime2 =0.3f;
    private float tm2;
    private bool tmpd2;
	
	
	private float mintime3 =0.3f;
    private float tm3;
    private bool tmpd3;
	
	private float mintime4 =0.3f;
    private float tm4;
    private bool tmpd4;
	
	
	
	private float mintime_nv2dingshen =0.3f;
    private float tm_nv2dingshen;
    private bool tmpd_nv2dingshen;
	
	
	
	//[我方方法]防止被我多次受击
	public bool qianhoupd;//判断此刻判定的是哪一方碰撞的
	
	
	//----lianzhao
	private float luodilianzhao = 0.35f;//跟目标的落地距离
	
		
	
	
	
	//========特效========
	public GameObject fangyu;//防御特效
	
	public GameObject texiao1;//受击特效123
	public GameObject texiao1huaban;
	public GameObject texiao2;
	public GameObject texiao3;
	
	public GameObject gongtexiao;//近战攻击火焰特效
	
	public GameObject huotexiao;//火附着特效
	public GameObject bingtexiao;//冰附着特效
	
	
	
	
	public GameObject xueji1;
	public GameObject xueji2;
	public GameObject xueji3;
	
	public bool xuejino;//设置血迹数量，为0时不再出现血迹
	
	public GameObject siwang;
	public GameObject siwangkong;
	
	
	
	//生命
	public float life = 100;
	/// <summary>
	/// Replaces life in the death checks when XlxCaozuo.lianwang is set.
	/// </summary>
	public float life_host = 100;
	
	
	//盾牌
	public float life_dunpai = 100;
	
	//物品护膜
	private float life_powu;
	private int num_powu;//护膜数量
	/// <summary>
	/// Set from difficulty in Start: 1 for levels 1 to 4, 2 for levels 5 and 6, and left at 0 for
	/// any other level.
	/// </summary>
	private int max_powu;
	public GameObject dunpai;
	public GameObject dunpaibroke;
	public GameObject wupin;
	
	public Transform nan1;
	public Transform nan2;
	public Transform nv1;
	public Transform nv2;
	
	public GameObject[] jian;//武器
	
	public GameObject jian_dingshen;
	
	private float oldlife;
	
	
	
	public GameObject jingyuan;
	
	
	
	public GameObject shuaguai;
	public GameObject buwawa;
	public GameObject daoguang;
	/// <summary>
	/// Reused rotation that holds this enemy's euler angles when the yanshizhadan effect is
	/// spawned.
	/// </summary>
	Quaternion cc;
	
	
	


	
	void Start ()
	{
		
		
		
		
		// Falls back to the scene objects named target and xueji1 when these fields are empty.
		if(xiangjitarget==null){
			xiangjitarget=GameObject.Find("target");
		}
		if(xueji3==null){
			xueji3=GameObject.Find("xueji1");
		}
		// Adds an Obj_shake only when none is present; the empty branch does nothing.
		if(gameObject.GetComponent<Obj_shake>()!=null){
		}
		else
		{
			gameObject.AddComponent<Obj_shake>();
		}
	

        state = Hero_Hit.hit0;
		
		
		
		// Levels 2 to 4 share the base table 300/250/350/420 for kinds 1 to 4. Level 1 uses 0.9 of
		// it, level 5 uses 1.1 and level 6 uses 1.2; for kind 1 that gives 270, 300, 330 and 360.
		// Any other level or kind keeps life's current value, which is 100 unless set in the
		// inspector.
		if(zhuangtai.hard == 1)
		{
			if(gameObject.GetComponent<XlxCaozuo>().zhonglei==1){
				life = 270;
			}
			else if(gameObject.GetComponent<XlxCaozuo>().zhonglei==2){
				life = 225;
			}
			else if(gameObject.GetComponent<XlxCaozuo>().zhonglei==3){
				life = 315;
			}
			else if(gameObject.GetComponent<XlxCaozuo>().zhonglei==4){
				life = 378;
			}
		}
		
		else  if(zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
		{
			if(gameObject.GetComponent<XlxCaozuo>().zhonglei==1){
				life = 300;
			}
			else if(gameObject.GetComponent<XlxCaozuo>().zhonglei==2){
				life = 250;
			}
			else if(gameObject.GetComponent<XlxCaozuo>().zhonglei==3){
				life = 350;
			}
			else if(gameObject.GetComponent<XlxCaozuo>().zhonglei==4){
				life = 420;
			}
		}
		
		else if(zhuangtai.hard == 5)
		{
			if(gameObject.GetComponent<XlxCaozuo>().zhonglei==1){
				life = 330;
			}
			else if(gameObject.GetComponent<XlxCaozuo>().zhonglei==2){
				life = 275;
			}
			else if(gameObject.GetComponent<XlxCaozuo>().zhonglei==3){
				life = 385;
			}
			else if(gameObject.GetComponent<XlxCaozuo>().zhonglei==4){
				life = 462;
			}
		}
		
		else if(zhuangtai.hard == 6)
		{
			if(gameObject.GetComponent<XlxCaozuo>().zhonglei==1){
				life = 360;
			}
			else if(gameObject.GetComponent<XlxCaozuo>().zhonglei==2){
				life = 300;
			}
			else if(gameObject.GetComponent<XlxCaozuo>().zhonglei==3){
				life = 420.00003f;
			}
			else if(gameObject.GetComponent<XlxCaozuo>().zhonglei==4){
				life = 504.00003f;
			}
		}


		// life_powu starts equal to the chosen life.
		life_powu=life*1f;


		if(zhuangtai.hard == 1 ||  zhuangtai.hard == 2)
		{
			max_powu=1;
		}
		else if(zhuangtai.hard == 3 ||  zhuangtai.hard == 4)
		{
			max_powu=1;
		}
		else if(zhuangtai.hard == 5 ||  zhuangtai.hard == 6)
		{
			max_powu=2;
		}
		
		
		if(texiao3==null){
			texiao3=Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
		}
		
		
		qtesuiji=Random.Range(0,10);
		
		
		//触角
		if( gameObject.GetComponent<XlxCaozuo>().zhonglei==1 || gameObject.GetComponent<XlxCaozuo>().zhonglei==2 ||
		   gameObject.GetComponent<XlxCaozuo>().zhonglei==3 || gameObject.GetComponent<XlxCaozuo>().zhonglei==4 ){
			// For other kinds tuxuecc stays null, and every use in Update checks for that first.
			tuxue=Resources.Load("texiao/tuxue") as GameObject;
			tuxuecc=GameObject.Instantiate(tuxue);
			tuxuecc.transform.parent=this.gameObject.transform;
			tuxuecc.transform.localPosition=new Vector3(0.2f,1.2f,0.58f);
			
			// dimiantexiao is moved off the tuxue instance onto this enemy, so deactivating
			// tuxuecc does not deactivate it. That is why Update also switches its emitter off
			// explicitly.
			tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.transform.parent=this.gameObject.transform;
		}
		
		
		
		jingyuan.GetComponent<jinghua_open>().wupinname1="canye";
		jingyuan.GetComponent<jinghua_open>().wupinname2="suimabu";
		
		
		// Must stay after the difficulty table, or it would record the default life instead.
		lifemax=life;
		
		
		
		// This mesh receives the red emission flash, and Update checks it for null before each
		// use.
		shoujibianse=this.gameObject.transform.Find("xlx_new").Find("LXchujibody_01");
			
	}
	

	/// <summary>
	/// Order matters here. The tutorial refill and the clamp run before the bar value is computed,
	/// and the network reset runs after the fjwuqi weakness trigger so the reset wins.
	/// </summary>
	void Update ()
	{
		
		
		
		if(jiaoxueguai){
			if(life<180){
				jiaoxuehuixue=true;
			}
			if(jiaoxuehuixue){
				if(life<295){
					// At 180 per second, refilling from 179 to 295 takes about 0.64 s.
					life+=Time.deltaTime*180;
				}
				else{
					life=298;
					jiaoxuehuixue=false;
				}
			}
		}
		
		
		
		// Clamping at zero keeps the bar non-negative. The handlers test life <= 0, so a clamped
		// life still triggers death.
		if(life<0f){
			life = 0f;
		}
		
		
		
		// Each factor is 100 divided by the starting life for that kind and level, so a full enemy
		// reads 100. For kind 1 on level 1, 270 × 0.3703704 ≈ 100, and 135 life reads 50.
		if(gameObject.GetComponent<XlxCaozuo>().zhonglei==1){
			if(zhuangtai.hard == 1){
				lifexuetiao=life*0.3703704f;
			}
			else if(zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4){
				lifexuetiao=life*0.33333334f;
			}
			else if(zhuangtai.hard == 5){
				lifexuetiao=life*0.30303028f;
			}
			else if(zhuangtai.hard == 6){
				lifexuetiao=life*0.27777776f;
			}
		}
		
		else if(gameObject.GetComponent<XlxCaozuo>().zhonglei==2){
			if(zhuangtai.hard == 1){
				lifexuetiao=life*0.44444445f;
			}
			else if(zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4){
				lifexuetiao=life*0.4f;
			}
			else if(zhuangtai.hard == 5){
				lifexuetiao=life*0.36363634f;
			}
			else if(zhuangtai.hard == 6){
				lifexuetiao=life*0.3333333f;
			}
		}
		
		else if(gameObject.GetComponent<XlxCaozuo>().zhonglei==3){
			if(zhuangtai.hard == 1){
				lifexuetiao=life*0.31746033f;
			}
			else if(zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4){
				lifexuetiao=life*0.2857143f;
			}
			else if(zhuangtai.hard == 5){
				lifexuetiao=life*0.25974026f;
			}
			else if(zhuangtai.hard == 6){
				lifexuetiao=life*0.23809522f;
			}
		}
		
		else if(gameObject.GetComponent<XlxCaozuo>().zhonglei==4){
			if(zhuangtai.hard == 1){
				lifexuetiao=life*0.26455027f;
			}
			else if(zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4){
				lifexuetiao=life*0.23809524f;
			}
			else if(zhuangtai.hard == 5){
				lifexuetiao=life*0.21645021f;
			}
			else if(zhuangtai.hard == 6){
				lifexuetiao=life*0.19841269f;
			}
		}
		
		
		// Each frame this closes 1.75 × deltaTime of the gap. At 60 fps that is about 2.9 percent,
		// so after a drop from 100 to 50 it still shows about 98.5 one frame later.
		lifexuetiaoyanchi=Mathf.Lerp(lifexuetiaoyanchi,lifexuetiao,Time.deltaTime*1.75f);
		
		
		
		
		// Weakness display runs only while nan1's qibosspd is false; it hides the QTE button and
		// shows tuxuecc. The ground emitter runs only while grounded, outside hit10 and with
		// XlxAnimation in xuruo.
		if(gameObject.GetComponent<XlxCaozuo>().xuruotime>0){//播放虚弱前兆
			if(!nan1.GetComponent<PersonAnimation_nan1>().qibosspd){
				qteanniu.SetActive(false);
				
				if(tuxuecc!=null){
					// When an Xlxxunluo component exists, the effect is shown only while that
					// component is disabled; without one it is shown directly.
					if(gameObject.GetComponent<Xlxxunluo>()){
						if(!gameObject.GetComponent<Xlxxunluo>().enabled){
							tuxuecc.SetActive(true);
							if(GetComponent<CharacterController>().isGrounded && state!=Hero_Hit.hit10 && gameObject.GetComponent<XlxAnimation>().state==XlxAnimation.Hero_State.xuruo){
								tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.GetComponent<ParticleEmitter>().emit=true;
							}
							else{
								tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.GetComponent<ParticleEmitter>().emit=false;
							}
						}
					}
					else{
						tuxuecc.SetActive(true);
						if(GetComponent<CharacterController>().isGrounded && state!=Hero_Hit.hit10 && gameObject.GetComponent<XlxAnimation>().state==XlxAnimation.Hero_State.xuruo){
							tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.GetComponent<ParticleEmitter>().emit=true;
						}
						else{
							tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.GetComponent<ParticleEmitter>().emit=false;
						}
					}
				}
			}
				
			//虚弱播放后，用于在作弊结束时关闭虚弱生成池和虚弱特效，或是虚弱时间结束
			if(!zhuangtai.red && tuxuecc!=null){
				tuxuecc.SetActive(false);
				tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.GetComponent<ParticleEmitter>().emit=false;
			}
		}
		else{
			// With no weakness time left, the QTE button and the effect stay hidden.
			qteanniu.SetActive(false);

			if(tuxuecc!=null){			
				tuxuecc.SetActive(false);
				tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.GetComponent<ParticleEmitter>().emit=false;
			}
		}
		
		
		// pomutexiao mirrors XlxCaozuo.pomutime: it is visible while the timer is positive.
		if(gameObject.GetComponent<XlxCaozuo>().pomutime>0){//播放破幕前兆
			pomutexiao.SetActive(true);
		}
		else{
			pomutexiao.SetActive(false);
		}
		
		
		
		
		
		
		//连网的模式下 玩家一方如果血量小于0 在本机敌人也会受到相应受击
		if(gameObject.GetComponent<XlxCaozuo>().lianwang){
			// In linked play this call repeats every frame while life_host is at or below zero.
			if(life_host<=0){
            	siwangfangfa("beiji10");
			}
		}
		
		
		
		// When zhuangtai.fjwuqi is 4, life below 66 resets xuruotime to 18 every frame, so
		// weakness cannot run out while life stays low.
		if(zhuangtai.fjwuqi==4){
			if(life<66){
				gameObject.GetComponent<XlxCaozuo>().xuruotime=18;
			}
		}
		
		
		// In a network game both timers are forced back to 0 every frame, after the trigger above.
		if(ralretix.NetMgr.isNetGame)
		{
			gameObject.GetComponent<XlxCaozuo>().xuruotime=0;
			gameObject.GetComponent<XlxCaozuo>().pomutime=0;
		}
		
		
		
		// Spawns the yanshizhadan effect once Bip01_Spine1 exists, parented to the spine's parent
		// at a fixed local offset. The non-null field then stops it from spawning again.
		if(yanshizhadan_jianqi==null && gameObject.GetComponent<XlxCaozuo>().Bip01_Spine1!=null)
		{
			GameObject boba=Resources.Load("texiao/yanshizhadan") as GameObject;
			Vector3 cby=transform.rotation.eulerAngles;
			cc.eulerAngles=cby;
			GameObject boba_cc=GameObject.Instantiate(boba,base.transform.position +new Vector3(0f,0f,0f),cc);
			boba_cc.transform.parent=gameObject.GetComponent<XlxCaozuo>().Bip01_Spine1.parent;
			boba_cc.transform.localPosition=new Vector3(-0.08000560f,0.18f,0.02f);
			boba_cc.transform.localEulerAngles=new Vector3(0f,0f,0f);
			
			
			yanshizhadan_jianqi=boba_cc;
		}

		// xuetiao_show counts down with no floor. The bar position zb is refreshed only while it
		// is positive and XlxCaozuo.dis is under 18.
		xuetiao_show-=Time.deltaTime;
		if(xuetiao_show>0 && GetComponent<XlxCaozuo>().dis<18){
			zb=Camera.main.WorldToScreenPoint(GetComponent<XlxCaozuo>().Bip01_Spine1.position+new Vector3(0,1.3f,0));
			// WorldToScreenPoint measures y from the bottom, so y is flipped to a top-left origin.
			// On a 1080-pixel screen, y 800 becomes 280.
			zb=new Vector2(zb.x, Screen.height - zb.y);
		}
		
		
		if(shoujibiansetime>0){
			// Subtracts fixedDeltaTime × 7.8 once per rendered frame. With a 0.02 step that is
			// 0.156 per frame whatever the frame rate, so a value of 1 lasts about 7 frames.
			shoujibiansetime-=Time.fixedDeltaTime * 7.8f;
			if(shoujibianse){
				shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor",new Color(0.218f,0,0));
			}
		}
		else if(shoujibiansetime>-5){
			shoujibiansetime=-10;
			if(shoujibianse){
				shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor",new Color(0,0,0));
			}
		}
	}
	
	
	
	
	void FixedUpdate () {
		
		// A value of 0 or more grows by deltaTime × 2.8 × ysbs × dundao × 0.3, and once above 0.1
		// it drops to -1. With both multipliers at 1 and a 0.02 step it grows 0.0168 per step,
		// passing 0.1 after 6 steps.
		if(dazhongtime>0.1f){
			dazhongtime=-1;
		}
		
		if(dazhongtime>=0){
			dazhongtime+=Time.deltaTime*2.8f * zhuangtai.ysbs * zhuangtai.dundao*0.3f;
		}
		
		// Network games keep hit-stop off.
		if(ralretix.NetMgr.isNetGame)
		{
			dazhongtime=-1;
		}
		
		
		// Runs after the timer update, so the handlers see this step's dazhongtime.
		AttackUpdate ();
		
		
		
	    if(tm>mintime){
	        tmpd =true;
	    }//达到时间
	    else{ 
	        tm+=Time.deltaTime;
	    }//未达到
		
		
	    if(tm2>mintime2){
	        tmpd2 =true;
	    }//达到时间
	    else{ 
	        tm2+=Time.deltaTime;
	    }//未达到
		
		
	    if(tm3>mintime3){
	        tmpd3 =true;
	    }//达到时间
	    else{ 
	        tm3+=Time.deltaTime;
	    }//未达到
		
		
	    if(tm4>mintime4){
	        tmpd4 =true;
	    }//达到时间
	    else{ 
	        tm4+=Time.deltaTime;
	    }//未达到
		
		
	    // Same cooldown pattern for the nv2dingshen timer.
	    if(tm_nv2dingshen>mintime_nv2dingshen){
	        tmpd_nv2dingshen =true;
	    }//达到时间
	    else{ 
	        tm_nv2dingshen+=Time.deltaTime;
	    }//未达到
	}
	
	
	
	
	void AttackUpdate ()
	{
        // Does nothing unless XlxAnimation reports the hit state. Values with no case below, such
        // as hit8 or hitharm, also do nothing.
        if (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.hit)
        {
            switch (state)
            {
                case (Hero_Hit.hit1):
                    hit1();
                    break;
				
                case (Hero_Hit.hit2):
                    hit2();
                    break;
				
                case (Hero_Hit.hit3):
                    hit3();
                    break;
				
				case (Hero_Hit.hit10):
                    hit10();
                    break;
				
				case (Hero_Hit.hitfukong):
                    hitfukong();
                    break;
				
			
				case (Hero_Hit.hit6):
                    hit6();
                    break;
				
                case (Hero_Hit.hit7):
                    hit7();
                    break;
				
				case (Hero_Hit.hitxiapi):
					hitxiapi();
					break;
				
				case (Hero_Hit.hitdazhao):
                    hitdazhao();
                    break;
				
                case (Hero_Hit.fangyushouji):
                    fangyushouji();
                    break;
				
				case (Hero_Hit.fangyuzhongshouji):
                    fangyuzhongshouji();
                    break;
            }
		}
	}
	
	void hit1()
	{
		// Runs every fixed step while in hit. Legacy Animation.Play does not rewind a clip that is
		// already playing, so the time checks below advance across calls.
		GetComponent<Animation>().Play("beiji01");
		
		// For the first 0.2 s the enemy turns to face nan1 on the yaw axis only, at normal speed.
		// After that the clip runs at half speed. During hit-stop the speed is 0.01, and every
		// speed is scaled by zhuangtai.shijianzanting.
		if(GetComponent<Animation>()["beiji01"].time < 0.2f)
		{
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0); 
			if(PersonAttack_nan1.dazhong&&dazhongtime>0){
				GetComponent<Animation>()["beiji01"].speed = 0.01f  * zhuangtai.shijianzanting;
			}
			else{
				GetComponent<Animation>()["beiji01"].speed = 1  * zhuangtai.shijianzanting;
			}
		}
		
		else {
			if(PersonAttack_nan1.dazhong&&dazhongtime>0){
				GetComponent<Animation>()["beiji01"].speed = 0.01f  * zhuangtai.shijianzanting;
			}
			else{
				GetComponent<Animation>()["beiji01"].speed = 0.5f  * zhuangtai.shijianzanting;
			}

		}
		
		GetComponent<XlxAnimation>().movey=-Time.deltaTime * 5;
		
		
		
		
		// Pushback applies only from 0 to 0.15 s. With z = 1 and a 0.02 step it is about -0.15 per
		// step, and the trailing × 0 zeroes it during hit-stop.
		if(GetComponent<Animation>()["beiji01"].time>0f && GetComponent<Animation>()["beiji01"].time<0.15f){
			if(PersonAttack_nan1.dazhong&&dazhongtime>0){
				GetComponent<XlxAnimation>().movez=-Time.deltaTime*z * 1.2f * 3*0;
			}
			else{
				GetComponent<XlxAnimation>().movez=-Time.deltaTime*z * 1.2f * 3 * zhuangtai.shijianzanting * 2.08f;//不受受击零帧影响
			}
		}
		else{
			GetComponent<XlxAnimation>().movez=0;
		}
		
		
		

        // Ends the reaction just before the clip ends, earlier still by fps.ccyanchi, and returns
        // to hit0 and idle.
        if (GetComponent<Animation>()["beiji01"].time > GetComponent<Animation>()["beiji01"].length - 0.05f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
        }
        //生命降低
		if(!gameObject.GetComponent<XlxCaozuo>().lianwang){
	        if (life <=0 && GetComponent<Animation>()["beiji01"].time > 0.1f - fps.ccyanchi)
	        {
	            siwangfangfa("beiji01");
	        }
		}
		else{
			if (life_host <=0 && GetComponent<Animation>()["beiji01"].time > 0.1f - fps.ccyanchi)
	        {
	            siwangfangfa("beiji01");
	        }
		}
	}
	
	
	//玩家大招动作 （提前判断因为需要先检测与发射大招）
	void hitdazhao()
	{
		// Reuses beiji01 at the fixed speed dazhaosudu, ignoring hit-stop and shijianzanting, and
		// has no death check.
		GetComponent<Animation>().Play("beiji01");
		GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
		
		
		if(GetComponent<Animation>()["beiji01"].time < 0.2f)
		{
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0); 
		}
	
		// No vertical move, and a constant slight pushback of 0.3 × deltaTime regardless of z.
		GetComponent<XlxAnimation>().movey=0;
		GetComponent<XlxAnimation>().movez=-Time.deltaTime*0.1f*3;
		
        // Ends 0.1 s minus fps.ccyanchi before the clip's end.
        if (GetComponent<Animation>()["beiji01"].time > GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
        }
	}
	
	void hit2()
	{
		// Same flow as hit1 with clip beiji02: the same speeds, pushback window and death check.
		GetComponent<Animation>().Play("beiji02");
		
		if(GetComponent<Animation>()["beiji02"].time < 0.2f)
		{
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0); 
			
			if(PersonAttack_nan1.dazhong&&dazhongtime>0){
				GetComponent<Animation>()["beiji02"].speed = 0.01f  * zhuangtai.shijianzanting;
			}
			else{
				GetComponent<Animation>()["beiji02"].speed = 1  * zhuangtai.shijianzanting;
			}
		}
		
		else {
			if(PersonAttack_nan1.dazhong&&dazhongtime>0){
				GetComponent<Animation>()["beiji02"].speed = 0.01f  * zhuangtai.shijianzanting;
			}
			else{
				GetComponent<Animation>()["beiji02"].speed = 0.5f  * zhuangtai.shijianzanting;
			}
		}
		
		GetComponent<XlxAnimation>().movey=-Time.deltaTime * 5;
		
		
		
		if(GetComponent<Animation>()["beiji02"].time>0f && GetComponent<Animation>()["beiji02"].time<0.15f){
			if(PersonAttack_nan1.dazhong&&dazhongtime>0){
				GetComponent<XlxAnimation>().movez=-Time.deltaTime*z * 1.2f * 3*0;
			}
			else{
				GetComponent<XlxAnimation>().movez=-Time.deltaTime*z * 1.2f * 3 * zhuangtai.shijianzanting * 2.08f;//不受受击零帧影响
			}
		}
		else{
			GetComponent<XlxAnimation>().movez=0;
		}
		
		
		
		
		
		
        if (GetComponent<Animation>()["beiji02"].time > GetComponent<Animation>()["beiji02"].length - 0.05f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
        }
        //生命降低
		if(!gameObject.GetComponent<XlxCaozuo>().lianwang){
	        if (life <=0 && GetComponent<Animation>()["beiji02"].time > 0.1f - fps.ccyanchi)
	        {
	            siwangfangfa("beiji02");
	        }
		}
		else{
			if (life_host <=0 && GetComponent<Animation>()["beiji02"].time > 0.1f - fps.ccyanchi)
	        {
	            siwangfangfa("beiji02");
	        }
		}
	}
	
	void hit3()
	{
		// Like hit1 with clip beiji03, but with a much stronger downward move (55 instead of 5).
		// Pushback lasts up to 0.175 s and uses a factor of 1.0 instead of 1.2.
		GetComponent<Animation>().Play("beiji03");
		
		if(GetComponent<Animation>()["beiji03"].time < 0.2f)
		{
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0); 
			if(PersonAttack_nan1.dazhong&&dazhongtime>0){
				GetComponent<Animation>()["beiji03"].speed = 0.01f  * zhuangtai.shijianzanting;
			}
			else{
				GetComponent<Animation>()["beiji03"].speed = 1  * zhuangtai.shijianzanting;
			}
		}
		
		else {
			if(PersonAttack_nan1.dazhong&&dazhongtime>0){
				GetComponent<Animation>()["beiji03"].speed = 0.01f  * zhuangtai.shijianzanting;
			}
			else{
				GetComponent<Animation>()["beiji03"].speed = 0.5f  * zhuangtai.shijianzanting;
			}
		}
		
		GetComponent<XlxAnimation>().movey=-Time.deltaTime * 55;
		
		
		
		if(GetComponent<Animation>()["beiji03"].time>0f && GetComponent<Animation>()["beiji03"].time<0.175f){
			if(PersonAttack_nan1.dazhong&&dazhongtime>0){
				GetComponent<XlxAnimation>().movez=-Time.deltaTime*z * 1.0f * 3*0;
				
			}
			else{
				GetComponent<XlxAnimation>().movez=-Time.deltaTime*z * 1.0f * 3 * zhuangtai.shijianzanting * 2.08f;//不受受击零帧影响
			}
		}
		else{
			GetComponent<XlxAnimation>().movez=0;
		}
		
		
		
		
		
        if (GetComponent<Animation>()["beiji03"].time > GetComponent<Animation>()["beiji03"].length - 0.05f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
        }
        //生命降低
		if(!gameObject.GetComponent<XlxCaozuo>().lianwang){
	        if (life <=0 && GetComponent<Animation>()["beiji03"].time > 0.1f - fps.ccyanchi)
	        {
	            siwangfangfa("beiji03");
	        }
		}
		else{
			if (life_host <=0 && GetComponent<Animation>()["beiji03"].time > 0.1f - fps.ccyanchi)
	        {
	            siwangfangfa("beiji03");
	        }
		}
	}
	
	void hit10()
	{
		// After the first 0.2 s the speed follows XlxAnimation.suijiqishen, doubled past 0.6 s.
		// Hit-stop affects only the first 0.2 s.
		GetComponent<Animation>().Play("beiji10");
		
		
		if(GetComponent<Animation>()["beiji10"].time < 0.2f)
		{
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0);
			if(PersonAttack_nan1.dazhong&&dazhongtime>0){
				GetComponent<Animation>()["beiji10"].speed = 0.01f  * zhuangtai.shijianzanting;
			}
			else{
				GetComponent<Animation>()["beiji10"].speed = 1  * zhuangtai.shijianzanting;
			}
		}
		
		else if(GetComponent<Animation>()["beiji10"].time > 0.6f){
			GetComponent<Animation>()["beiji10"].speed = (GetComponent<XlxAnimation>().suijiqishen * 2) * zhuangtai.shijianzanting;
		}
		else{
			GetComponent<Animation>()["beiji10"].speed = (GetComponent<XlxAnimation>().suijiqishen) * zhuangtai.shijianzanting;
		}
		
		GetComponent<XlxAnimation>().movey=-Time.deltaTime * 5;
		
		// Pushback lasts up to 0.55 s with factor 3 and no 2.08 boost. With z = 1 and a 0.02 step
		// that is -0.06 per step.
		if(GetComponent<Animation>()["beiji10"].time>0f && GetComponent<Animation>()["beiji10"].time<0.55f){
			if(PersonAttack_nan1.dazhong&&dazhongtime>0){
				GetComponent<XlxAnimation>().movez=-Time.deltaTime*z * 3 * 0;
			}
			else{
				GetComponent<XlxAnimation>().movez=-Time.deltaTime*z * 3 * zhuangtai.shijianzanting;
			}
		}
		else{
			GetComponent<XlxAnimation>().movez=0;
		}
		
		
        // Ends 0.1 s minus fps.ccyanchi before the clip's end, returning to hit0 and idle.
        if (GetComponent<Animation>()["beiji10"].time > GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
        }

        //生命降低
        if(!gameObject.GetComponent<XlxCaozuo>().lianwang){
	        if (life <=0 && GetComponent<Animation>()["beiji10"].time > 0.1f - fps.ccyanchi)
	        {
	            siwangfangfa("beiji10");
	        }
		}
		else{
			if (life_host <=0 && GetComponent<Animation>()["beiji10"].time > 0.1f - fps.ccyanchi)
	        {
	            siwangfangfa("beiji10");
	        }
		}		
	}
}
