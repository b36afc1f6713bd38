/*
 * Runs an enemy's hit reactions and its part in nv2's grab attacks. Houzihit1, Houzifangyu and the
 * Houzihit6 and Houzihitfukong calls set TorveroAnimation to hit and choose a Hero_Hit state. Each
 * physics step, AttackUpdate runs that state's method, which plays a clip, turns via zhuan early
 * on, and writes movey and movez into TorveroAnimation until the clip nears its end. The method
 * then hands control back to idle or jumpdaiji. FixedUpdate also reads nv2's attack state and clip
 * times to pull nv2 toward nv2zhua_target, hold this object in a hit pose, and deal one hit of
 * damage per swing. The z and y fields are shared between the two halves: the grab logic and
 * hitxiapi set them, and the reaction methods read them as push-back and lift scales.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class Torvero111Hit : MonoBehaviour {
	
	public bool xuegongpd=false;
	public Transform nv2zhua_target;
	public enum Hero_Hit
	{
		hit0,hit1,hit2,hit3,hit10,hitfukong,hit6,hit7,hitxiapi,hitdazhao,fangyushouji
	}
	/// <summary>
	/// AttackUpdate has no case for hit0, so hit0 means no reaction is running.
	/// </summary>
	public Hero_Hit state= Hero_Hit.hit0;
	/// <summary>
	/// Reaction methods move by movez = -deltaTime * z * factor, so a negative z pushes the other
	/// way. y scales the vertical motion in hitfukong, hit6 and hit7.
	/// </summary>
	private float z=0;
	private float y=1f;
	/// <summary>
	/// Filled in Start by looking up a scene object named gongjimubiao. If no such object exists,
	/// the .transform access fails.
	/// </summary>
	private Transform target_ren;


	/// <summary>
	/// When true, Start gives a huge life and sets maincc.gamenum to 2, and Update holds all four
	/// nuqi values at 100.
	/// </summary>
	public bool lianxichang=false;
	public GameObject xiangjitarget;
	public bool xiaoguaixuetiao;
	
	/// <summary>
	/// Latch that limits each grab swing to one hit of damage. It is set when a damage window fires
	/// and cleared once nv2's clip has moved past that window.
	/// </summary>
	private bool chufa=false;
	
	private bool laguai=false;
	
	/// <summary>
	/// Playback speed of beiji01 while hitdazhao runs.
	/// </summary>
	private float dazhaosudu=1; 
	public GameObject shoujiyinxiao;
	public GameObject shoujiyinxiaopeiyin;
	
	/// <summary>
	/// 判断技能时间段
	/// </summary>
	private float mintime=0.3f;
	/// <summary>
	/// FixedUpdate adds the step time to tm until tm exceeds mintime. From then on it sets tmpd
	/// true every step. The tm2, tm3, tm4 and nv2dingshen pairs below follow the same pattern.
	/// </summary>
	private float tm;
	private bool tmpd;
	
	private float mintime2=0.3f;
	private float tm2;
	private bool tmpd2;
	
	private float mintime3=0.3f;
	private float tm3;
	private bool tmpd3;
	
	private float mintime4=0.3f;
	private float tm4;
	private bool tmpd4;
	
	private float mintime_nv2dingshen=0.3f;
	private float tm_nv2dingshen;
	private bool tmpd_nv2dingshen;
	
	public bool qianhoupd;
	
	private float luodilianzhao=0.35f;
	

	
	public GameObject fangyu;
	public GameObject texiao1;
	public GameObject texiao2;
	public GameObject texiao3;
	public GameObject gongtexiao;
	public GameObject huotexiao;
	public GameObject bingtexiao;
	public GameObject xueji1;
	public GameObject xueji2;
	public GameObject xueji3;
	
	public GameObject siwang;
	public GameObject siwangkong;
	
	public GameObject wupin;
	
	public Transform nan1;
	public Transform nan2;
	public Transform nv1;
	public Transform nv2;
	
	public GameObject[] jian;
	public static int jiannum=0;
	public GameObject jian_dingshen;
	
	public GameObject jingyuan;
	
	private int shoujipeiyinpd;
	Quaternion cc;
	
	void Start ()
	{
		state=Hero_Hit.hit0;
		target_ren = GameObject.Find("gongjimubiao").transform;
		// Difficulty 1, 2 and 3 give 1200, 1500 and 1800 life. Any other value leaves life as it
		// already was.
		if(zhuangtai.hard==1){life=1200;}else if(zhuangtai.hard==2){life=1500;}else if(zhuangtai.hard==3){life=1800;}
		// Runs after the difficulty line, so the large value here overrides it.
		if(lianxichang==true)
		{
			maincc.gamenum=2;
			life=100000000000f;
		}

		// Points the camera target at this enemy unless xuegongpd is set.
		if(xuegongpd==false)
		{xiangjitarget.transform.LookAt(this.gameObject.transform);}
		
		// Fallback when no effect is assigned in the inspector. The as cast yields null if the
		// resource is missing or is not a GameObject.
		if(texiao3==null)
		{
			texiao3=Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
		}
	}
	
	void Update ()
	{
		// Reapplied every frame, so nothing else can lower these values while lianxichang is true.
		if(lianxichang==true)
		{
			zhuangtai.nuqi_nan1=100;
			zhuangtai.nuqi_nan2=100;
			zhuangtai.nuqi_nv1=100;
			zhuangtai.nuqi_nv2=100;
			
		}
		
	}
	

	/// <summary>
	/// Inside FixedUpdate, Time.deltaTime returns the fixed step length. All timers and Lerp rates
	/// here therefore advance once per physics step.
	/// </summary>
	void FixedUpdate ()
	{
		// The reaction runs before the grab logic below. A Houzihit call or clip-time override
		// made later in this step takes effect in the next step's reaction.
		AttackUpdate();
		

		if(tm>mintime)
		{
			tmpd=true;
		}
		else
		{
			tm+=Time.deltaTime;
		}
		
		if(tm2>mintime2)
		{
			tmpd2=true;
		}
		else
		{
			tm2+=Time.deltaTime;
		}
		
		if(tm3>mintime3)
		{
			tmpd3=true;
		}
		else
		{
			tm3+=Time.deltaTime;
		}
		
		if(tm4>mintime4)
		{
			tmpd4=true;
		}
		else
		{
			tm4+=Time.deltaTime;
		}
		
		if(tm_nv2dingshen>mintime_nv2dingshen)
		{
			tmpd_nv2dingshen=true;
		}
		else
		{
			tm_nv2dingshen+=Time.deltaTime;
		}
		
		
		// Grab handling only applies when this enemy and nv2 target each other.
		if((GetComponent<TorveroCaozuo>().target==nv2)&&(nv2.GetComponent<PersonAnimation_nv2>().target_guai==transform))
		{
			// It also requires that this enemy is not attacking, unless its attack state is
			// fangyu.
			if(GetComponent<TorveroAnimation>().state!=TorveroAnimation.Hero_State.attack||GetComponent<Torvero111Attack>().state==Torvero111Attack.Hero_Attack.fangyu)
			{
				if(nv2.GetComponent<PersonAttack_nv2>().state==PersonAttack_nv2.Hero_Attack.shengzi_genjin)
				{
					// Once nv2's laguai clip passes 0.02 s, the enemy is pinned: y and z are
					// zeroed, so the reaction has no push or lift. Houzihit1 is used on the ground
					// and Houzihit6 in the air.
					if(nv2.gameObject.GetComponent<Animation>()["laguai"].time>0.02f)
					{
						if(GetComponent<CharacterController>().isGrounded==true)
						{
							z=0;
							y=0;
							Houzihit1();
							// Written every step after the Houzihit call, so the clip stays held
							// near its start at a tenth of normal speed for as long as this state
							// lasts.
							gameObject.GetComponent<Animation>()["beiji01"].time=0.02f;
							gameObject.GetComponent<Animation>()["beiji01"].speed=0.1f;
						}
						else
						{
							z=0;
							y=0;
							Houzihit6();
							gameObject.GetComponent<Animation>()["beiji06"].time=0.02f;
							gameObject.GetComponent<Animation>()["beiji06"].speed=0.1f;
						}
					}
				}
				else if(nv2.GetComponent<PersonAttack_nv2>().state==PersonAttack_nv2.Hero_Attack.dmshangtiao1)
				{
					// The kongzhongcaita clip is split into windows: before 0.2 s pull nv2 in, 0.2
					// to 0.6 s pin, 0.6 to 0.8 s strike once, after 0.8 s re-arm. Times of exactly
					// 0.2, 0.6 or 0.8 fall into no window.
					if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time<0.2f)
					{
						// Lerp with t = step * 10 closes a fixed share of the gap each step. With
						// a 0.02 s step, t is 0.2, so nv2 covers 20% of the remaining distance
						// each time.
						nv2.position=Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime*10);
					}
					else if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time>0.2f&&nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time<0.6f)
					{
						y=0;
						if(GetComponent<CharacterController>().isGrounded==true)
						{
							z=1;
							Houzihit1();
							gameObject.GetComponent<Animation>()["beiji01"].time=0.02f;
							gameObject.GetComponent<Animation>()["beiji01"].speed=0.1f;
						}
						else
						{
							z=1;
							Houzihit6();
							gameObject.GetComponent<Animation>()["beiji06"].time=0.02f;
							gameObject.GetComponent<Animation>()["beiji06"].speed=0.1f;
						}
					}
					else if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time>0.6f&&nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time<0.8f&&chufa==false)
					{
						// The latch keeps the strike from repeating on every step inside the 0.6
						// to 0.8 s window.
						chufa=true;
						
						mintime4=0.3f;
						// The negative z reverses the push direction of the Houzihit6 reaction,
						// and y gives it upward motion.
						y=2.3f;
						z=-3.5f;
						Houzihit6();
						
						// Damage is 20, plus a bonus by pingjia (3: 2.5, 4: 5, 5: 10, 6: 17.5, 7:
						// 25), plus half of gongjiadd_nv2, plus buff_gongjiadd while either nv2
						// buff timer is positive. Example: pingjia 5, gongjiadd_nv2 10, no buff
						// gives 20 + 10 + 5 = 35.
						life-=20;
						if(zhuangtai.pingjia==3)
						{
							life-=2.5f;
						}
						else if(zhuangtai.pingjia==4)
						{
							life-=5;
						}
						else if(zhuangtai.pingjia==5)
						{
							life-=10;
						}
						else if(zhuangtai.pingjia==6)
						{
							life-=17.5f;
						}
						else if(zhuangtai.pingjia==7)
						{
							life-=25;
						}
						
						
						life-=(zhuangtai.gongjiadd_nv2*0.5f);
						
						if(zhuangtai.buff_gongjitime_nv2>0||zhuangtai.buff_wuditime_nv2>0)
						{
							life-=zhuangtai.buff_gongjiadd;
						}
						
						// dajitexiao spawns a hit effect. The numeric arguments are passed through
						// unchanged.
						dajitexiao(texiao2,0,0,88,2.5f);
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=2;
						
						// Adds one to the combo count and sets its timer to 1.
						lianjicc.lianji+=1;
						lianjicc.lianjidjs=1;
						dajitexiao(xueji1,86,135,55,2.5f);
						dajitexiao(xueji2,178,135,55,2.5f);
						Camera.main.GetComponent<CameraShake>().Shake(gameObject,2f,6f);
						wupin.GetComponent<lianjicc>().addpingjia_nv2(2f,"xiapi_nv2");
						// Once life is zero or below, the enemy's own CharacterController is
						// passed to OnTriggerEnter.
						if(life<=0f){OnTriggerEnter(GetComponent<CharacterController>());}
					}
					else if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time>0.8f)
					{
						// Re-arms the latch for nv2's next swing.
						chufa=false;
					}
				}
				else if(nv2.GetComponent<PersonAttack_nv2>().state==PersonAttack_nv2.Hero_Attack.dmshangtiao2)
				{
					// For dimianshangti, the pull and the pin share the first 0.2 s. The strike
					// fires once between 0.2 and 0.4 s.
					if(nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time<0.2f)
					{
						nv2.position=Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime*10);
						y=0;
						if(GetComponent<CharacterController>().isGrounded==true)
						{
							z=1;
							Houzihit1();
							gameObject.GetComponent<Animation>()["beiji01"].time=0.02f;
							gameObject.GetComponent<Animation>()["beiji01"].speed=0.1f;
						}
						else
						{
							z=1;
							Houzihit6();
							gameObject.GetComponent<Animation>()["beiji06"].time=0.02f;
							gameObject.GetComponent<Animation>()["beiji06"].speed=0.1f;
						}
					}
					else if(nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time>0.2f&&nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time<0.4f&&chufa==false)
					{
						chufa=true;
						
						mintime4=0.3f;
						// Sets y = 1 and z = 3.5 before Houzihitfukong, so hitfukong's stepped
						// rise uses full lift and a strong push.
						y=1;
						z=3.5f;
						Houzihitfukong();
						
						life-=20;
						if(zhuangtai.pingjia==3)
						{
							life-=2.5f;
						}
						else if(zhuangtai.pingjia==4)
						{
							life-=5;
						}
						else if(zhuangtai.pingjia==5)
						{
							life-=10;
						}
						else if(zhuangtai.pingjia==6)
						{
							life-=17.5f;
						}
						else if(zhuangtai.pingjia==7)
						{
							life-=25;
						}
						
						
						life-=(zhuangtai.gongjiadd_nv2*0.5f);
						
						if(zhuangtai.buff_gongjitime_nv2>0||zhuangtai.buff_wuditime_nv2>0)
						{
							life-=zhuangtai.buff_gongjiadd;
						}
						
						dajitexiao(texiao2,0,0,88,2.5f);
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=2;
						
						lianjicc.lianji+=1;
						lianjicc.lianjidjs=1;
						dajitexiao(xueji1,86,135,55,2.5f);
						dajitexiao(xueji2,178,135,55,2.5f);
						// Same damage and effects as the other strike, but with a lighter camera
						// shake and a different rating tag.
						Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,6f);
						wupin.GetComponent<lianjicc>().addpingjia_nv2(2f,"shangtiao_nv2");
						if(life<=0f){OnTriggerEnter(GetComponent<CharacterController>());}
						
					}
					else if(nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time>0.4f)
					{
						chufa=false;
					}
				}
				else if(nv2.GetComponent<PersonAttack_nv2>().state==PersonAttack_nv2.Hero_Attack.zhongjie)
				{
					// During the zhongjie attack, nv2 is only pulled toward nv2zhua_target until
					// its clip reaches 0.9 s. No damage is dealt in this branch.
					if(nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time<0.9f)
					
					{
						nv2.position=Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime*10);
					}
				}
			}

		}
	}
	void AttackUpdate()
	{
		if((GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit))
		{	
			
			// The reactions only advance while TorveroAnimation is in the hit state.
			switch(state)
			{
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
				hit6() ;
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
			}
		}

		
		// CursorHit is on only while nv2 targets this enemy. When nv2 has no target, the flag
		// keeps its last value.
		if(nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai!=null)
		{
			if(nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai==gameObject.transform)
			{
				GetComponent<CursorHit>().enabled=true;
			}
			else
			{
				GetComponent<CursorHit>().enabled=false;
			}
		}
	}
	/// <summary>
	/// Blocked-hit reaction. It sinks slightly and drifts back at half the z scale during the first
	/// 0.3 s.
	/// </summary>
	void fangyushouji()
	{
		GetComponent<Animation>().Play("fangyushouji");
		this.gameObject.GetComponent<Animation>()["fangyushouji"].speed=1;
		if(this.gameObject.GetComponent<Animation>()["fangyushouji"].time<0.2f)
		{
			GetComponent<TorveroAnimation>().zhuan();
		}
		GetComponent<TorveroAnimation>().movey=-Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["fangyushouji"].time>0&&this.gameObject.GetComponent<Animation>()["fangyushouji"].time<0.3f)
		{
			GetComponent<TorveroAnimation>().movez=-Time.deltaTime*z*0.5f;
		}
		else
		{
			GetComponent<TorveroAnimation>().movez=0;
		}
		// The reaction ends a little before the clip does. Example: a 1.0 s clip with ccyanchi
		// 0.05 ends once time passes 0.85 s.
		if(this.gameObject.GetComponent<Animation>()["fangyushouji"].time>(this.gameObject.GetComponent<Animation>()["fangyushouji"].length-0.1f-fps.ccyanchi))
		{
			state=Hero_Hit.hit0;
			GetComponent<TorveroAnimation>().state=TorveroAnimation.Hero_State.idle;
		}
	}
	/// <summary>
	/// Ground hit reaction. It turns during the first 0.2 s, drifts back by z * 1.2 until 0.3 s,
	/// then stands still until the end check returns to idle.
	/// </summary>
	void hit1()
	{
		GetComponent<Animation>().Play("beiji01");
		this.gameObject.GetComponent<Animation>()["beiji01"].speed=1;
		if(this.gameObject.GetComponent<Animation>()["beiji01"].time<0.2f)
		{
			GetComponent<TorveroAnimation>().zhuan();
		}
		GetComponent<TorveroAnimation>().movey=-Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["beiji01"].time>0&&this.gameObject.GetComponent<Animation>()["beiji01"].time<0.3f)
		{
			GetComponent<TorveroAnimation>().movez=-Time.deltaTime*z*1.2f;
		}
		else
		{
			GetComponent<TorveroAnimation>().movez=0;
		}
		if(this.gameObject.GetComponent<Animation>()["beiji01"].time>(this.gameObject.GetComponent<Animation>()["beiji01"].length-0.1f-fps.ccyanchi))
		{
			state=Hero_Hit.hit0;
			GetComponent<TorveroAnimation>().state=TorveroAnimation.Hero_State.idle;
		}
	}
	/// <summary>
	/// beiji01 at dazhaosudu speed, with no vertical motion and a small constant backward drift
	/// that ignores z.
	/// </summary>
	void hitdazhao()
	{
		GetComponent<Animation>().Play("beiji01");
		this.gameObject.GetComponent<Animation>()["beiji01"].speed=dazhaosudu;
		if(this.gameObject.GetComponent<Animation>()["beiji01"].time<0.2f)
		{
			GetComponent<TorveroAnimation>().zhuan();
		}
		GetComponent<TorveroAnimation>().movey=0;
		GetComponent<TorveroAnimation>().movez=-Time.deltaTime*0.1f;
		if(this.gameObject.GetComponent<Animation>()["beiji01"].time>(this.gameObject.GetComponent<Animation>()["beiji01"].length-0.1f-fps.ccyanchi))
		{
			state=Hero_Hit.hit0;
			GetComponent<TorveroAnimation>().state=TorveroAnimation.Hero_State.idle;
		}
	}
	
	/// <summary>
	/// Same pattern as hit1, using the beiji02 clip.
	/// </summary>
	void hit2()
	{
		GetComponent<Animation>().Play("beiji02");
		this.gameObject.GetComponent<Animation>()["beiji02"].speed=1;
		if(this.gameObject.GetComponent<Animation>()["beiji02"].time<0.2f)
		{
			GetComponent<TorveroAnimation>().zhuan();
		}
		GetComponent<TorveroAnimation>().movey=-Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["beiji02"].time>0&&this.gameObject.GetComponent<Animation>()["beiji02"].time<0.3f)
		{
			GetComponent<TorveroAnimation>().movez=-Time.deltaTime*z*1.2f;
		}
		else
		{
			GetComponent<TorveroAnimation>().movez=0;
		}
		if(this.gameObject.GetComponent<Animation>()["beiji02"].time>(this.gameObject.GetComponent<Animation>()["beiji02"].length-0.1f-fps.ccyanchi))
		{
			state=Hero_Hit.hit0;
			GetComponent<TorveroAnimation>().state=TorveroAnimation.Hero_State.idle;
		}
	}
	/// <summary>
	/// Like hit1, but the push lasts until 0.35 s and is scaled by z alone.
	/// </summary>
	void hit3()
	{
		GetComponent<Animation>().Play("beiji03");
		this.gameObject.GetComponent<Animation>()["beiji03"].speed=1;
		if(this.gameObject.GetComponent<Animation>()["beiji03"].time<0.2f)
		{
			GetComponent<TorveroAnimation>().zhuan();
		}
		GetComponent<TorveroAnimation>().movey=-Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["beiji03"].time>0&&this.gameObject.GetComponent<Animation>()["beiji03"].time<0.35f)
		{
			GetComponent<TorveroAnimation>().movez=-Time.deltaTime*z*1f;
		}
		else
		{
			GetComponent<TorveroAnimation>().movez=0;
		}
		if(this.gameObject.GetComponent<Animation>()["beiji03"].time>(this.gameObject.GetComponent<Animation>()["beiji03"].length-0.1f-fps.ccyanchi))
		{
			state=Hero_Hit.hit0;
			GetComponent<TorveroAnimation>().state=TorveroAnimation.Hero_State.idle;
		}
	}
	
	/// <summary>
	/// Knockdown reaction. Push-back lasts until 0.55 s, scaled by z alone.
	/// </summary>
	void hit10()
	{
		GetComponent<Animation>().Play("beiji10");
		if(this.gameObject.GetComponent<Animation>()["beiji10"].time<0.2f)
		{
			GetComponent<TorveroAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["beiji10"].speed=1;
		}
		else
		{
		// After the first 0.2 seconds, the get-up speed comes from TorveroAnimation.suijiqishen.
		gameObject.GetComponent<Animation>()["beiji10"].speed=this.gameObject.GetComponent<TorveroAnimation>().suijiqishen;
		}
		GetComponent<TorveroAnimation>().movey=-Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["beiji10"].time>0&&this.gameObject.GetComponent<Animation>()["beiji10"].time<0.55f)
		{
			GetComponent<TorveroAnimation>().movez=-Time.deltaTime*z;
		}
		else
		{
			GetComponent<TorveroAnimation>().movez=0;
		}
		
		if(this.gameObject.GetComponent<Animation>()["beiji10"].time>(this.gameObject.GetComponent<Animation>()["beiji10"].length-0.1f-fps.ccyanchi))
		{
			state=Hero_Hit.hit0;
			GetComponent<TorveroAnimation>().state=TorveroAnimation.Hero_State.idle;
		}
	}
	
	
	
	/// <summary>
	/// Launch reaction. Lift shrinks window by window (14.5, 11.5, 8.5, 5.5, 2, 0, then -1 times
	/// y), while clip speed drops from 1 to 0.2 to hang near the top. Example: with y = 1 and a
	/// 0.02 s step, the first window gives movey 0.29 per step.
	/// </summary>
	void hitfukong()
	{
		GetComponent<Animation>().Play("beiji_tiao");
		if(this.gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.2f)
		{
			GetComponent<TorveroAnimation>().zhuan();
		}
		// Default downward pull. It applies before 0 s and between windows, where none of the
		// branches below overwrite it.
		GetComponent<TorveroAnimation>().movey=-Time.deltaTime*5;
		if((this.gameObject.GetComponent<Animation>()["beiji_tiao"].time)>0&&(this.gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.05f))
		{
			GetComponent<TorveroAnimation>().movez=-Time.deltaTime*1.5f*z;
			GetComponent<TorveroAnimation>().movey=Time.deltaTime*14.5f*y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=1;
		}
		else if((this.gameObject.GetComponent<Animation>()["beiji_tiao"].time)>0.05f&&(this.gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.1f))
		{
			GetComponent<TorveroAnimation>().movez=-Time.deltaTime*1.5f*z;
			GetComponent<TorveroAnimation>().movey=Time.deltaTime*11.5f*y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=1;
		}
		else if((this.gameObject.GetComponent<Animation>()["beiji_tiao"].time)>0.1f&&(this.gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.15f))
		{
			GetComponent<TorveroAnimation>().movez=-Time.deltaTime*1.5f*z;
			GetComponent<TorveroAnimation>().movey=Time.deltaTime*8.5f*y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.8f;
		}
		
		else if((this.gameObject.GetComponent<Animation>()["beiji_tiao"].time)>0.15f&&(this.gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.18f))
		{
			GetComponent<TorveroAnimation>().movez=-Time.deltaTime*1.5f*z;
			GetComponent<TorveroAnimation>().movey=Time.deltaTime*5.5f*y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.5f;
		}
		else if((this.gameObject.GetComponent<Animation>()["beiji_tiao"].time)>0.18f&&(this.gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.22f))
		{
			GetComponent<TorveroAnimation>().movez=-Time.deltaTime*1.5f*z;
			GetComponent<TorveroAnimation>().movey=Time.deltaTime*2*y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.4f;
		}
		else if((this.gameObject.GetComponent<Animation>()["beiji_tiao"].time)>0.22f&&(this.gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.28f))
		{
			GetComponent<TorveroAnimation>().movez=-Time.deltaTime*1.5f*z;
			GetComponent<TorveroAnimation>().movey=0;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.3f;
		}
		else if((this.gameObject.GetComponent<Animation>()["beiji_tiao"].time)>0.28f&&(this.gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.35f))
		{
			GetComponent<TorveroAnimation>().movez=-Time.deltaTime*1.5f*z;
			GetComponent<TorveroAnimation>().movey=-Time.deltaTime*1*y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.2f;
		}
		else
		{
			GetComponent<TorveroAnimation>().movez=0;
			GetComponent<TorveroAnimation>().movey=0;
		}
		// Unlike the others, this reaction leaves state at hitfukong. Moving TorveroAnimation to
		// jumpdaiji stops AttackUpdate from dispatching it.
		if(this.gameObject.GetComponent<Animation>()["beiji_tiao"].time>(this.gameObject.GetComponent<Animation>()["beiji_tiao"].length-0.1f-fps.ccyanchi))
		{
			GetComponent<TorveroAnimation>().movez=0;
			GetComponent<TorveroAnimation>().movey=0;
			GetComponent<TorveroAnimation>().state=TorveroAnimation.Hero_State.jumpdaiji;
		}
	}
	
	/// <summary>
	/// Airborne hit reaction. It moves by y and z only during the first 0.1 s, then hands off to
	/// jumpdaiji instead of idle.
	/// </summary>
	void hit6()
	{
		GetComponent<Animation>().Play("beiji06");
		this.gameObject.GetComponent<Animation>()["beiji06"].speed=1;
		if(this.gameObject.GetComponent<Animation>()["beiji06"].time<0.2f)
		{
			GetComponent<TorveroAnimation>().zhuan();
		}
		if(gameObject.GetComponent<Animation>()["beiji06"].time>0&&this.gameObject.GetComponent<Animation>()["beiji06"].time<0.1f)
		{
			GetComponent<TorveroAnimation>().movey=-Time.deltaTime*y;
			GetComponent<TorveroAnimation>().movez=-Time.deltaTime*z*1.2f;
		}
		else
		{
			GetComponent<TorveroAnimation>().movey=0;
			GetComponent<TorveroAnimation>().movez=0;
		}
		if(this.gameObject.GetComponent<Animation>()["beiji06"].time>(this.gameObject.GetComponent<Animation>()["beiji06"].length-0.1f-fps.ccyanchi))
		{
			state=Hero_Hit.hit0;
			GetComponent<TorveroAnimation>().state=TorveroAnimation.Hero_State.jumpdaiji;
		}
	}
	/// <summary>
	/// Same as hit6, using the beiji07 clip.
	/// </summary>
	void hit7()
	{
		GetComponent<Animation>().Play("beiji07");
		this.gameObject.GetComponent<Animation>()["beiji07"].speed=1;
		if(this.gameObject.GetComponent<Animation>()["beiji07"].time<0.2f)
		{
			GetComponent<TorveroAnimation>().zhuan();
		}
		if(gameObject.GetComponent<Animation>()["beiji07"].time>0&&this.gameObject.GetComponent<Animation>()["beiji07"].time<0.1f)
		{
			GetComponent<TorveroAnimation>().movey=-Time.deltaTime*y;
			GetComponent<TorveroAnimation>().movez=-Time.deltaTime*z*1.2f;
		}
		else
		{
			GetComponent<TorveroAnimation>().movey=0;
			GetComponent<TorveroAnimation>().movez=0;
		}
		if(this.gameObject.GetComponent<Animation>()["beiji07"].time>(this.gameObject.GetComponent<Animation>()["beiji07"].length-0.1f-fps.ccyanchi))
		{
			state=Hero_Hit.hit0;
			GetComponent<TorveroAnimation>().state=TorveroAnimation.Hero_State.jumpdaiji;
		}
	}
	
	/// <summary>
	/// Slam-down reaction. While airborne, the enemy is driven down at 58 units per second with the
	/// held pose slowed to a tenth of normal speed.
	/// </summary>
	void hitxiapi()
	{	
		this.gameObject.GetComponent<Animation>()["beijidaiji"].speed=0.1f;
		GetComponent<Animation>().CrossFade("beijidaiji",0.2f);
		if(this.gameObject.GetComponent<Animation>()["beijidaiji"].time<0.2f)
		{
			GetComponent<TorveroAnimation>().zhuan();
		}
		
		// On landing, it sets a small lift and push, shakes the camera, spawns effects, and
		// switches to hitfukong so the enemy bounces.
		if(GetComponent<CharacterController>().isGrounded==true)
		{
			y=0.5f;
			z=1;
			GetComponent<TorveroAnimation>().movey=0;
			GetComponent<TorveroAnimation>().movez=0;
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,3.5f,7f);
			dajitexiao(texiao2,0,0,-5,1.5f);
			dajitexiao(xueji1,86,135,55,3.5f);
			dajitexiao(xueji2,178,135,55,3.5f);
			state=Hero_Hit.hitfukong;
		}
		else
		{
			GetComponent<TorveroAnimation>().movey=-Time.deltaTime*58;
		}
	}
	
	/// <summary>
	/// Entry point for a blocked hit. If the block reaction is already running, its clip is rewound
	/// to 0.05 s, so repeated blocks restart it rather than letting it finish.
	/// </summary>
	public void Houzifangyu()
	{
		GetComponent<TorveroAnimation>().state=TorveroAnimation.Hero_State.hit;
		if(state==Hero_Hit.fangyushouji)
		{
			gameObject.GetComponent<Animation>()["fangyushouji"].time=0.05f;
		}
		state=Hero_Hit.fangyushouji;
	}
	
	/// <summary>
	/// Entry point for a ground hit. The beiji01 clip starts at 0.15 s.
	/// </summary>
	public void Houzihit1()
	{
		GetComponent<TorveroAnimation>().state=TorveroAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation>()["beiji01"].time=0.15f;
		state=Hero_Hit.hit1;
		// Random.Range with ints excludes the maximum, so 39 of the 100 values (61 to 99) add a
		// third call on top of the two below.
		if(Random.Range(0,100)>60)
		{
			shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
		}
		shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
		shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();


	}
}
