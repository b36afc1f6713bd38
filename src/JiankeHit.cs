/*
 * Drives the hit reactions and death of one enemy and keeps its health-bar and cursor components
 * switched on only while it is the current target. Start sets starting life from zhuangtai.hard or
 * the lianxichang flag. Each FixedUpdate first runs AttackUpdate, which plays the hit animation
 * picked by state while JiankeAnimation is in its hit state. It then advances five cooldown timers
 * and applies the grab, launch and hold moves of nv2 when nv2 targets this object. Update handles
 * death on the ground, the lianxichang gauge refill and the health-bar toggle. Fields z and y are
 * shared: moves set them and the hit handlers read them as push scales.
 */
using UnityEngine;

public partial class JiankeHit : MonoBehaviour
{
	public bool xuegongpd;
	public Transform nv2zhua_target;
	/// <summary>
	/// Reaction the hit handlers play; AttackUpdate switches on it, and hit0 has no case, so it
	/// plays nothing.
	/// </summary>
	public enum Hero_Hit
	{
		hit0,//待机
		hit1,//上挑
		hit2,//基础受击2
		hit3,//击飞受击
		hit10,//摔飞
		hitfukong,//下砸
		hit6,//入地
		hit7,//出土
		hitxiapi,
		hitdazhao,
		fangyushouji,//防御受击
	}
	/// <summary>
	/// Read by AttackUpdate on each fixed step, but only while JiankeAnimation.state is hit.
	/// </summary>
	public Hero_Hit state;
	/// <summary>
	/// Push scales set by the moves in FixedUpdate and read by the hit handlers as multipliers on
	/// movez and movey; a negative z flips the sign of the push.
	/// </summary>
	float z=0;
	float y=1;
	Transform target_ren;
	public bool lianxichang;
	public GameObject xiangjitarget;
	/// <summary>
	/// Seconds spent lying dead on the ground; the object is destroyed once this passes 3.
	/// </summary>
	float timesi;
	/// <summary>
	/// One-shot latch so a damage window deals its hit once; it is shared by both nv2 lift moves
	/// and cleared after each window ends.
	/// </summary>
	bool chufa;
	bool laguai;
	/// <summary>
	/// Playback speed for the hitdazhao reaction; it starts at 1.
	/// </summary>
	float dazhaosudu=1;
	public GameObject shoujiyinxiao;
	public GameObject shoujiyinxiaopeiyin;
	void Start ()
	{
		// Requires an object named "gongjimubiao" in the scene, or Find returns null and reading
		// transform throws.
		state=Hero_Hit.hit0;target_ren=GameObject.Find ("gongjimubiao").transform;
		// Only hard values 1, 2 and 3 override life; any other value keeps the life set in the
		// Inspector (default 100).
		if(zhuangtai.hard==1)
		{life=900;}
		else if(zhuangtai.hard==2)
		{life=1200;}
		else if(zhuangtai.hard==3)
		{life=1600;}

		// The lianxichang case runs after the hard check, so its huge life always wins.
		if(lianxichang)
		{maincc.gamenum=2;life=100000000000;}

		// The camera target is only turned toward this object when xuegongpd is false.
		if(!xuegongpd)
		{xiangjitarget.transform.LookAt(gameObject.transform);	}
		// texiao3 is loaded from Resources only when none was assigned in the Inspector.
		if(texiao3==null)
		{texiao3=Resources.Load ("texiao/fj_zhongjie_baodian")as GameObject;}
	}
	/// <summary>
	/// Five cooldown timers, each with a limit, an accumulator and a ready flag; FixedUpdate raises
	/// each flag once its accumulator passes the 0.3 second limit.
	/// </summary>
	float mintime=0.3f;float tm;bool tmpd;
	float mintime2=0.3f;float tm2;bool tmpd2;
	float mintime3=0.3f;float tm3;bool tmpd3;
	float mintime4=0.3f;float tm4;bool tmpd4;
	float mintime_nv2dingshen=0.3f;float tm_nv2dingshen;bool tmpd_nv2dingshen;
	public bool qianhoupd;
	float luodilianzhao=0.35f;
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
	/// <summary>
	/// Health; damage in FixedUpdate subtracts from it, and death handling in Update starts at zero
	/// or below.
	/// </summary>
	public float life=100;
	public GameObject wupin;
	public Transform nan1;
	public Transform nan2;
	public Transform nv1;
	public Transform nv2;
	public GameObject[] jian;
	public GameObject jian_dingshen;
	public GameObject jingyuan;
	int shoujipeiyinpd;
	Quaternion cc=new Quaternion();
	/// <summary>
	/// Runs per frame, apart from the fixed-step hit logic.
	/// </summary>
	void Update ()
	{
		// Death is only handled once grounded, so a killed enemy still airborne keeps its hit
		// motion until it lands; xuegongpd skips this block.
		if(life<=0&&!xuegongpd&&gameObject.GetComponent<CharacterController>().isGrounded)
		{//死亡时，在地面上时
			z=0;y=0;
			gameObject.GetComponent<JiankeAnimation>().movey=0;gameObject.GetComponent<JiankeAnimation>().movez=0;
			gameObject.GetComponent<JiankeAnimation>().enabled=false;
			gameObject.GetComponent<JiankeAttack>().enabled=false;
			gameObject.GetComponent<Animation>().CrossFade("zhanbai",0.2f);
			// Freezes the defeat clip just before its end (0.25 seconds plus fps.ccyanchi) so the
			// body holds its last pose instead of looping.
			if(gameObject.GetComponent<Animation>()["zhanbai"].time>(gameObject.GetComponent<Animation>()["zhanbai"].length-0.25f-fps.ccyanchi))
			{gameObject.GetComponent<Animation>()["zhanbai"].speed=0;}
			// After 3 seconds dead the object is destroyed; the return stops the rest of Update
			// from touching it that frame.
			timesi+=Time.deltaTime;
			if(timesi>3.0f)
			{Destroy(gameObject);return;}
		}

		if(lianxichang)
		{
			maincc.gamenum=2;
		}

		// In lianxichang each of the four gauges rises by one per second. The clamp runs only on
		// the next frame, so a gauge at 99.99 can briefly reach about 100.01 before it is set back
		// to 100.
		if(lianxichang)
		{
			if(zhuangtai.nuqi_nan1<100.0f){zhuangtai.nuqi_nan1+=Time.deltaTime;}else{zhuangtai.nuqi_nan1=100.0f;}
			if(zhuangtai.nuqi_nan2<100.0f){zhuangtai.nuqi_nan2+=Time.deltaTime;}else{zhuangtai.nuqi_nan2=100.0f;}
			if(zhuangtai.nuqi_nv1<100.0f){zhuangtai.nuqi_nv1+=Time.deltaTime;}else{zhuangtai.nuqi_nv1=100.0f;}
			if(zhuangtai.nuqi_nv2<100.0f){zhuangtai.nuqi_nv2+=Time.deltaTime;}else{zhuangtai.nuqi_nv2=100.0f;}
		}
		else
		{
			// Shows this enemy's health bar only if the character followed by MouseLookcc has this
			// object as its target_guai. If that character is none of the four, the bar is left as
			// it was.
			if(xiangjitarget.GetComponent<MouseLookcc>().person.transform==nv2)
			{
				if(gameObject.transform==nv2.GetComponent<PersonAnimation_nv2>().target_guai)
				{gameObject.GetComponent<xuetiao_jianke>().enabled=true;}
				else
				{gameObject.GetComponent<xuetiao_jianke>().enabled=false;}
			}
			else if(xiangjitarget.GetComponent<MouseLookcc>().person.transform==nan2)
			{
				if(gameObject.transform==nan2.GetComponent<PersonAnimation_nan2>().target_guai)
				{gameObject.GetComponent<xuetiao_jianke>().enabled=true;}
				else
				{gameObject.GetComponent<xuetiao_jianke>().enabled=false;}
			}
			else if(xiangjitarget.GetComponent<MouseLookcc>().person.transform==nan1)
			{
				if(gameObject.transform==nan1.GetComponent<PersonAnimation_nan1>().target_guai)
				{gameObject.GetComponent<xuetiao_jianke>().enabled=true;}
				else
				{gameObject.GetComponent<xuetiao_jianke>().enabled=false;}
			}
			else if(xiangjitarget.GetComponent<MouseLookcc>().person.transform==nv1)
			{
				if(gameObject.transform==nv1.GetComponent<PersonAnimation_nv1>().target_guai)
				{gameObject.GetComponent<xuetiao_jianke>().enabled=true;}
				else
				{gameObject.GetComponent<xuetiao_jianke>().enabled=false;}
			}
		}
	}
	/// <summary>
	/// AttackUpdate runs first, so the hit reaction chosen by the previous step plays before the
	/// nv2 logic below can start a new one.
	/// </summary>
	void FixedUpdate()
	{AttackUpdate();
		// Each timer counts up until it passes its limit, then raises its flag and stops counting.
		// Setting the accumulator back below the limit restarts the wait; this code only ever sets
		// the flag to true.
		if(tm>mintime)
		{tmpd=true;}
		else
		{tm+=Time.deltaTime;}
		
		if(tm2>mintime2)
		{tmpd2=true;}
		else
		{tm2+=Time.deltaTime;}

		if(tm3>mintime3)
		{tmpd3=true;}
		else
		{tm3+=Time.deltaTime;}

		if(tm4>mintime4)
		{tmpd4=true;}
		else
		{tm4+=Time.deltaTime;}

		if(tm_nv2dingshen>mintime_nv2dingshen)
		{tmpd_nv2dingshen=true;}
		else
		{tm_nv2dingshen+=Time.deltaTime;}

		// nv2's moves apply only when this enemy and nv2 target each other.
		if(gameObject.GetComponent<JiankeCaozuo>().target==nv2)
		{
			if(nv2.GetComponent<PersonAnimation_nv2>().target_guai==gameObject.transform)
			{
				// While this enemy is attacking in any mode other than fangyu, nv2's grab and lift
				// moves have no effect on it.
				if(gameObject.GetComponent<JiankeAnimation>().state==JiankeAnimation.Hero_State.attack&&gameObject.GetComponent<JiankeAttack>().state!=JiankeAttack.Hero_Attack.fangyu)
				{}
				else
				{
					// Rope pull. Once nv2's laguai clip passes 0.02 seconds, the enemy is held on
					// every fixed step with no push: a ground reaction if grounded, otherwise an
					// air reaction.
					if(nv2.GetComponent<PersonAttack_nv2>().state==PersonAttack_nv2.Hero_Attack.shengzi_genjin&&nv2.gameObject.GetComponent<Animation>()["laguai"].time>0.02f)
					{//绳子
						if(GetComponent<CharacterController>().isGrounded)
						{
							z=0;y=0;
							Houzihit1();
							// Rewinding to 0.02 at a tenth of normal speed on each step holds the
							// reaction near its first frame for as long as the rope state lasts.
							gameObject.GetComponent<Animation>()["beiji01"].time=0.02f;
							gameObject.GetComponent<Animation>()["beiji01"].speed=0.1f;
						}
						else
						{
							z=0;y=0;
							Houzihit6();
							gameObject.GetComponent<Animation>()["beiji06"].time=0.02f;
							gameObject.GetComponent<Animation>()["beiji06"].speed=0.1f;
						}
					}
					else if(nv2.GetComponent<PersonAttack_nv2>().state==PersonAttack_nv2.Hero_Attack.dmshangtiao1)
					{//半空差腿上挑
						// First 0.2 seconds of kongzhongcaita: nv2 is pulled toward
						// nv2zhua_target. At a 0.02 second step the Lerp factor is 0.2, so nv2
						// covers a fifth of the remaining gap per step.
						if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time<0.2f)
						{
							nv2.position=Vector3.Lerp(nv2.position,nv2zhua_target.position,Time.deltaTime*10);
						}
						else if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time>0.2f&&nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time<0.6f)
						{
							y=0;
							if(GetComponent<CharacterController>().isGrounded)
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
						else if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time>0.6f&&nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time<0.8f)
						{
							// Hit window from 0.6 to 0.8 seconds; chufa makes it deal damage once
							// even though the window spans several fixed steps.
							if(!chufa)
							{
								chufa=true;
								mintime4=0.3f;
								// z of -3.5 turns the negated movez of the air reaction into a
								// push with the opposite sign to the hold push of z = 1.
								y=2.3f;z=-3.5f;
								Houzihit6();
								// Damage is 20, plus an extra by pingjia (3:2.5, 4:5, 5:10,
								// 6:17.5, 7:25), plus half of gongjiadd_nv2, plus buff_gongjiadd
								// while either nv2 buff timer runs. Example: pingjia 5,
								// gongjiadd_nv2 8 and a buff of 6 give 20+10+4+6 = 40.
								life-=20;
								if(zhuangtai.pingjia==3)
								{life-=2.5f;}
								else if(zhuangtai.pingjia==4)
								{life-=5;}
								else if(zhuangtai.pingjia==5)
								{life-=10;}
								else if(zhuangtai.pingjia==6)
								{life-=17.5f;}
								else if(zhuangtai.pingjia==7)
								{life-=25;}
								life-=(zhuangtai.gongjiadd_nv2*0.5f);
								if(zhuangtai.buff_gongjitime_nv2>0||zhuangtai.buff_wuditime_nv2>0)
								{life-=zhuangtai.buff_gongjiadd;}

								dajitexiao(texiao2,0,0,88,2.5f);
								MouseLookcc.layuan=true;MouseLookcc.layuanfx=2;
								lianjicc.lianji+=1;
								lianjicc.lianjidjs=1.0f;	
								dajitexiao(xueji1,86,135,55,2.5f);dajitexiao(xueji2,178,135,55,2.5f);
								Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.0f,6);
								wupin.GetComponent<lianjicc>().addpingjia_nv2(2.0f,"xiapi_nv2");
								// A killing blow is passed to OnTriggerEnter with this object's
								// own CharacterController as the collider.
								if(life<=0){OnTriggerEnter(GetComponent<CharacterController>());}
							}
						}
						else if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time>0.8f)
						{
							// Clearing the latch after the clip passes 0.8 lets the next use of
							// the move hit again.
							chufa=false;
						}
					}
					else if(nv2.GetComponent<PersonAttack_nv2>().state==PersonAttack_nv2.Hero_Attack.dmshangtiao2)
					{//地面上挑
						// Ground lift: during the first 0.2 seconds nv2 is pulled in and the enemy
						// is held in place with z = 1.
						if(nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time<0.2f)
						{
							nv2.position=Vector3.Lerp(nv2.position,nv2zhua_target.position,Time.deltaTime*10);
							y=0;
							if(GetComponent<CharacterController>().isGrounded)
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
						else if(nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time>0.2f&&nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time<0.4f)
						{
							// Single damage hit between 0.2 and 0.4 seconds; it uses the same
							// damage formula and the same chufa latch as the air move above.
							if(!chufa)
							{
								chufa=true;
								mintime4=0.3f;
								// y = 1 and z = 3.5 feed the hitfukong launch curve: with a 0.02
								// second step its first phase gives movey of 0.02*14.5*1 = 0.29
								// per step.
								y=1;z=3.5f;
								Houzihitfukong();
								life-=20;
								if(zhuangtai.pingjia==3)
								{life-=2.5f;}
								else if(zhuangtai.pingjia==4)
								{life-=5;}
								else if(zhuangtai.pingjia==5)
								{life-=10;}
								else if(zhuangtai.pingjia==6)
								{life-=17.5f;}
								else if(zhuangtai.pingjia==7)
								{life-=25;}
								life-=(zhuangtai.gongjiadd_nv2*0.5f);
								if(zhuangtai.buff_gongjitime_nv2>0||zhuangtai.buff_wuditime_nv2>0)
								{life-=zhuangtai.buff_gongjiadd;}

								dajitexiao(texiao2,0,0,88,2.5f);
								MouseLookcc.layuan=true;MouseLookcc.layuanfx=2;
								lianjicc.lianji+=1;
								lianjicc.lianjidjs=1.0f;	
								dajitexiao(xueji1,86,135,55,2.5f);dajitexiao(xueji2,178,135,55,2.5f);
								Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,6);
								wupin.GetComponent<lianjicc>().addpingjia_nv2(2.0f,"shangtiao_nv2");
								if(life<=0){OnTriggerEnter(GetComponent<CharacterController>());}
							}
						}
						else if(nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time>0.4f)
						{
							chufa=false;
						}
					}
					else if(nv2.GetComponent<PersonAttack_nv2>().state==PersonAttack_nv2.Hero_Attack.zhongjie)
					{//死亡挂起
						// Both windows run the same pull, so nv2 is drawn toward nv2zhua_target
						// during the first 0.9 seconds of the clip; this move deals no damage
						// here.
						if(nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time<0.25f)
						{
							nv2.position=Vector3.Lerp(nv2.position,nv2zhua_target.position,Time.deltaTime*10);
						}
						else if(nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time>=0.25f&&nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time<0.9f)
						{
							nv2.position=Vector3.Lerp(nv2.position,nv2zhua_target.position,Time.deltaTime*10);
						}
					}
				}
			}

		}
	}

	/// <summary>
	/// Runs a hit handler only while JiankeAnimation is in its hit state, so changing state alone
	/// starts no reaction.
	/// </summary>
	void AttackUpdate()
	{
		if(gameObject.GetComponent<JiankeAnimation>().state==JiankeAnimation.Hero_State.hit)
		{
			switch(state)
			{
				case Hero_Hit.hit1:hit1();break;
				case Hero_Hit.hit2:hit2();break;
				case Hero_Hit.hit3:hit3();break;
				case Hero_Hit.hit10:hit10();break;
				case Hero_Hit.hitfukong:hitfukong();break;
				case Hero_Hit.hit6:hit6();break;
				case Hero_Hit.hit7:hit7();break;
				case Hero_Hit.hitxiapi:hitxiapi();break;
				case Hero_Hit.hitdazhao:hitdazhao();break;
				case Hero_Hit.fangyushouji:fangyushouji();break;
			}
		}
		// The cursor marker follows nv2's target; when nv2 has no target the component keeps its
		// current state.
		if(nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai!=null)
		{
			if(nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai==gameObject.transform)
			{
				gameObject.GetComponent<CursorHit>().enabled=true;
			}
			else
			{
				gameObject.GetComponent<CursorHit>().enabled=false;
			}
		}
	}
	/// <summary>
	/// Same pattern as hit1, with the push window ending at 0.3 seconds and the push scale lowered
	/// to 0.5.
	/// </summary>
	void fangyushouji()
	{
		gameObject.GetComponent<Animation>().Play("fangyushouji");
		gameObject.GetComponent<Animation>()["fangyushouji"].speed=1;
		
		if(gameObject.GetComponent<Animation>()["fangyushouji"].time<0.2f)
		{
			GetComponent<JiankeAnimation>().zhuan();
		}
		// A constant negative movey on each fixed step, -0.1 at a 0.02 second step.
		GetComponent<JiankeAnimation>().movey=-Time.deltaTime*5;
		
		if(gameObject.GetComponent<Animation>()["fangyushouji"].time>0&&gameObject.GetComponent<Animation>()["fangyushouji"].time<0.3f)
		{
			GetComponent<JiankeAnimation>().movez=-Time.deltaTime*z*0.5f;
		}
		else
		{
			GetComponent<JiankeAnimation>().movez=0;
		}
		// Ends the reaction 0.1 seconds plus fps.ccyanchi before the clip ends, resetting state to
		// hit0 and the animation state to idle.
		if(gameObject.GetComponent<Animation>()["fangyushouji"].time>(gameObject.GetComponent<Animation>()["fangyushouji"].length-0.1f-fps.ccyanchi))
		{
			state=Hero_Hit.hit0;
			gameObject.GetComponent<JiankeAnimation>().state=JiankeAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Basic reaction: the enemy turns with zhuan during the first 0.2 seconds, then is pushed by z
	/// for 0.3 seconds.
	/// </summary>
	void hit1()
	{
		gameObject.GetComponent<Animation>().Play("beiji01");
		gameObject.GetComponent<Animation>()["beiji01"].speed=1;

		if(gameObject.GetComponent<Animation>()["beiji01"].time<0.2f)
		{
			GetComponent<JiankeAnimation>().zhuan();
		}
		GetComponent<JiankeAnimation>().movey=-Time.deltaTime*5;
		
		// movez is -deltaTime*z*1.2; with z = 1 and a 0.02 second step that is -0.024 per step.
		if(gameObject.GetComponent<Animation>()["beiji01"].time>0&&gameObject.GetComponent<Animation>()["beiji01"].time<0.3f)
		{
			GetComponent<JiankeAnimation>().movez=-Time.deltaTime*z*1.2f;
		}
		else
		{
			GetComponent<JiankeAnimation>().movez=0;
		}
		if(gameObject.GetComponent<Animation>()["beiji01"].time>(gameObject.GetComponent<Animation>()["beiji01"].length-0.1f-fps.ccyanchi))
		{
			state=Hero_Hit.hit0;
			gameObject.GetComponent<JiankeAnimation>().state=JiankeAnimation.Hero_State.idle;
		}
	}
	/// <summary>
	/// Reuses the beiji01 clip with no vertical movement and a small fixed push that ignores z.
	/// </summary>
	void hitdazhao()
	{
		gameObject.GetComponent<Animation>().Play("beiji01");
		// dazhaosudu sets how fast the reaction plays, and so how long the enemy stays stunned.
		gameObject.GetComponent<Animation>()["beiji01"].speed=dazhaosudu;

		if(gameObject.GetComponent<Animation>()["beiji01"].time<0.2f)
		{
			GetComponent<JiankeAnimation>().zhuan();
		}
		GetComponent<JiankeAnimation>().movey=0;
		
		GetComponent<JiankeAnimation>().movez=-Time.deltaTime*0.1f;
		
		if(gameObject.GetComponent<Animation>()["beiji01"].time>(gameObject.GetComponent<Animation>()["beiji01"].length-0.1f-fps.ccyanchi))
		{
			state=Hero_Hit.hit0;
			gameObject.GetComponent<JiankeAnimation>().state=JiankeAnimation.Hero_State.idle;
		}
	}
	/// <summary>
	/// Same as hit1 with the beiji02 clip.
	/// </summary>
	void hit2()
	{
		gameObject.GetComponent<Animation>().Play("beiji02");
		gameObject.GetComponent<Animation>()["beiji02"].speed=1;

		if(gameObject.GetComponent<Animation>()["beiji02"].time<0.2f)
		{
			GetComponent<JiankeAnimation>().zhuan();
		}
		GetComponent<JiankeAnimation>().movey=-Time.deltaTime*5;
		
		if(gameObject.GetComponent<Animation>()["beiji02"].time>0&&gameObject.GetComponent<Animation>()["beiji02"].time<0.3f)
		{
			GetComponent<JiankeAnimation>().movez=-Time.deltaTime*z*1.2f;
		}
		else
		{
			GetComponent<JiankeAnimation>().movez=0;
		}
		if(gameObject.GetComponent<Animation>()["beiji02"].time>(gameObject.GetComponent<Animation>()["beiji02"].length-0.1f-fps.ccyanchi))
		{
			state=Hero_Hit.hit0;
			gameObject.GetComponent<JiankeAnimation>().state=JiankeAnimation.Hero_State.idle;
		}
	}
	/// <summary>
	/// Same as hit1 with the beiji03 clip, a push window of 0.35 seconds and push scale 1.0.
	/// </summary>
	void hit3()
	{
		gameObject.GetComponent<Animation>().Play("beiji03");
		gameObject.GetComponent<Animation>()["beiji03"].speed=1;

		if(gameObject.GetComponent<Animation>()["beiji03"].time<0.2f)
		{
			GetComponent<JiankeAnimation>().zhuan();
		}
		GetComponent<JiankeAnimation>().movey=-Time.deltaTime*5;
		
		if(gameObject.GetComponent<Animation>()["beiji03"].time>0&&gameObject.GetComponent<Animation>()["beiji03"].time<0.35f)
		{
			GetComponent<JiankeAnimation>().movez=-Time.deltaTime*z*1.0f;
		}
		else
		{
			GetComponent<JiankeAnimation>().movez=0;
		}
		if(gameObject.GetComponent<Animation>()["beiji03"].time>(gameObject.GetComponent<Animation>()["beiji03"].length-0.1f-fps.ccyanchi))
		{
			state=Hero_Hit.hit0;
			gameObject.GetComponent<JiankeAnimation>().state=JiankeAnimation.Hero_State.idle;
		}
	}
	/// <summary>
	/// Launch reaction with the longest push window, 0.55 seconds, scaled by z alone.
	/// </summary>
	void hit10()
	{
		gameObject.GetComponent<Animation>().Play("beiji10");
		if(gameObject.GetComponent<Animation>()["beiji10"].time<0.2f)
		{
			GetComponent<JiankeAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["beiji10"].speed=1;
		}
		else
		{
			// After 0.2 seconds the clip speed comes from JiankeAnimation.suijiqishen, which sets
			// how long the enemy stays down.
			gameObject.GetComponent<Animation>()["beiji10"].speed=gameObject.GetComponent<JiankeAnimation>().suijiqishen;
		}
		
		GetComponent<JiankeAnimation>().movey=-Time.deltaTime*5;
		
		if(gameObject.GetComponent<Animation>()["beiji10"].time>0&&gameObject.GetComponent<Animation>()["beiji10"].time<0.55f)
		{
			GetComponent<JiankeAnimation>().movez=-Time.deltaTime*z;
		}
		else
		{
			GetComponent<JiankeAnimation>().movez=0;
		}
		if(gameObject.GetComponent<Animation>()["beiji10"].time>(gameObject.GetComponent<Animation>()["beiji10"].length-0.1f-fps.ccyanchi))
		{
			state=Hero_Hit.hit0;
			gameObject.GetComponent<JiankeAnimation>().state=JiankeAnimation.Hero_State.idle;
		}
	}
	/// <summary>
	/// Airborne reaction built from a timed curve: movey is scaled by y and falls 14.5, 11.5, 8.5,
	/// 5.5, 2, 0, -1 across phases ending at 0.05, 0.1, 0.15, 0.18, 0.22, 0.28 and 0.35 seconds,
	/// while the clip slows from 1 to 0.2 to stretch the hang time.
	/// </summary>
	void hitfukong()
	{
		gameObject.GetComponent<Animation>().Play("beiji_tiao");
		if(gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.2f)
		{
			GetComponent<JiankeAnimation>().zhuan();
		}
		// This default is overwritten in every phase, and the final else sets movey to zero, so it
		// never takes effect.
		GetComponent<JiankeAnimation>().movey=-Time.deltaTime*5;
		
		// movez stays at -1.5*deltaTime*z through all phases; for z = 3.5 at a 0.02 second step
		// that is -0.105 per step.
		if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.05f)
		{
			GetComponent<JiankeAnimation>().movez=-Time.deltaTime*1.5f*z;
			GetComponent<JiankeAnimation>().movey=Time.deltaTime*14.5f*y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=1f;
		}
		else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.05f&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.1f)
		{
			GetComponent<JiankeAnimation>().movez=-Time.deltaTime*1.5f*z;
			GetComponent<JiankeAnimation>().movey=Time.deltaTime*11.5f*y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=1f;
		}
		else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.1f&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.15f)
		{
			GetComponent<JiankeAnimation>().movez=-Time.deltaTime*1.5f*z;
			GetComponent<JiankeAnimation>().movey=Time.deltaTime*8.5f*y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.8f;
		}
		else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.15f&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.18f)
		{
			GetComponent<JiankeAnimation>().movez=-Time.deltaTime*1.5f*z;
			GetComponent<JiankeAnimation>().movey=Time.deltaTime*5.5f*y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.5f;
		}
		else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.18f&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.22f)
		{
			GetComponent<JiankeAnimation>().movez=-Time.deltaTime*1.5f*z;
			GetComponent<JiankeAnimation>().movey=Time.deltaTime*2f*y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.4f;
		}
		else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.22f&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.28f)
		{
			GetComponent<JiankeAnimation>().movez=-Time.deltaTime*1.5f*z;
			GetComponent<JiankeAnimation>().movey=0;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.3f;
		}
		else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.28f&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.35f)
		{
			GetComponent<JiankeAnimation>().movez=-Time.deltaTime*1.5f*z;
			GetComponent<JiankeAnimation>().movey=-Time.deltaTime*1f*y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.2f;
		}
		else
		{
			GetComponent<JiankeAnimation>().movez=0;
			GetComponent<JiankeAnimation>().movey=0;
		}
		
		// Unlike the ground reactions this hands off to jumpdaiji and leaves state as hitfukong;
		// AttackUpdate stops calling it because the animation state is no longer hit.
		if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>(gameObject.GetComponent<Animation>()["beiji_tiao"].length-0.1f-fps.ccyanchi))
		{
			GetComponent<JiankeAnimation>().movez=0;
			GetComponent<JiankeAnimation>().movey=0;
			gameObject.GetComponent<JiankeAnimation>().state=JiankeAnimation.Hero_State.jumpdaiji;
		}
	}
}
