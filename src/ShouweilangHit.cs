/*
 * Runs one enemy's reaction to being struck by any of four heroes: nan1, nan2, nv1 and nv2.
 * OnTriggerEnter recognises the striking collider by its GameObject name and subtracts life. It
 * also feeds the static combo, rage and score counters, writes a knockback pair into the fields z
 * and y, and calls one of the Houzihit methods. Those methods set state and put
 * ShouweilangAnimation into its hit state. Each FixedUpdate then calls AttackUpdate, which
 * dispatches on state to a reaction method that drives a beiji clip and writes movey and movez
 * until the clip nears its end. FixedUpdate also advances five hit cooldowns and plays nv2's grab
 * and lift moves step by step. When life drops to zero or below, the block at the end of
 * OnTriggerEnter spawns death effects, opens jingyuan and destroys the object.
 */
using UnityEngine;

/// <summary>
/// Shares its GameObject with ShouweilangAnimation, ShouweilangCaozuo, CharacterController,
/// Animation, CursorHit and xuetiao_gzbb_lang. All of them are looked up with GetComponent each
/// time they are used, so if one is missing, every line that touches it fails when it runs.
/// </summary>
public class ShouweilangHit : MonoBehaviour {
	/// <summary>
	/// Reaction that AttackUpdate currently drives. Every value except hit0 has a private method of
	/// the same name. hit0 is the resting value and has no case in the switch, so nothing is
	/// dispatched while state holds it.
	/// </summary>
	public enum Hero_Hit{
		hit0,
		hit1,
		hit2,
		hit3,
		hit10,
		hitfukong,
		hit6,
		hit7,
		hitxiapi,
		hitdazhao
	}
	
	/// <summary>
	/// Point that nv2 is lerped toward during its grab and lift moves in FixedUpdate. It must be
	/// assigned whenever nv2 can pick this enemy as target_guai.
	/// </summary>
	public Transform nv2zhua_target;

	public Hero_Hit state;
	Transform target_ren;

	/// <summary>
	/// Resets state to hit0 and fills target_ren by name. GameObject.Find returns null when no
	/// object is called gongjimubiao, and reading .transform then throws, so the scene must contain
	/// one. Starting life follows zhuangtai.hard: 1 gives 350, 2 gives 500, 3 gives 550. Any other
	/// value keeps the life set on the component, which is 100 unless changed in the inspector.
	/// </summary>
	void Start () {
		state = ShouweilangHit.Hero_Hit.hit0;
		target_ren = GameObject.Find("gongjimubiao").transform;

		if(zhuangtai.hard == 1){
			life = 350;
		}else if(zhuangtai.hard == 2){
			life = 500;
		}else if(zhuangtai.hard == 3)
		{
			life = 550;
		}

		
		// Loaded only when nothing was assigned. If the resource path is missing, Resources.Load
		// returns null and the as cast keeps it null. The zhongjie1 branch would then fail inside
		// dajitexiao when it reads texiao.name.
		if(texiao3 == null)
		{
			texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
		}
	}

	/// <summary>
	/// Object carrying MouseLookcc. Update reads its person field to decide which hero's
	/// target_guai controls this enemy's xuetiao_gzbb_lang bar.
	/// </summary>
	public GameObject xiangjitarget;

	/// <summary>
	/// Knockback inputs shared by every hit branch and reaction method. A positive z gives a
	/// negative movez. y scales movey in hitfukong, hit6 and hit7. Branches write z and y just
	/// before calling a Houzihit method, and the reaction reads them each step afterward, so a
	/// later hit overwrites the push of one still playing.
	/// </summary>
	float z = 0;
	float y = 1;
	/// <summary>
	/// Latch for nv2's two lift moves in FixedUpdate. It makes their damage land once per pass
	/// through the damage window and is cleared once nv2's clip passes the window's end.
	/// </summary>
	bool chufa;
	bool laguai;
	
	/// <summary>
	/// Static, so every instance of this class shares one cursor into its own jian array. It runs 0
	/// to 11 and then wraps to 0, so each jian array needs at least twelve entries.
	/// </summary>
	public static int jiannum = 0;
	
	/// <summary>
	/// Playback speed that hitdazhao gives beiji01; nothing in this class changes it from 1.
	/// </summary>
	float dazhaosudu = 1;

	/// <summary>
	/// Object whose shouji_muisc component is called for a hit sound on full-damage contacts.
	/// </summary>
	public GameObject shoujiyinxiao;

	/// <summary>
	/// Each group of three fields is an independent hit cooldown. tmN grows in FixedUpdate until it
	/// exceeds mintimeN, and then tmpdN turns true. A landed hit sets tmpdN false, puts tmN back to
	/// 0 and picks the next mintimeN. Group 1 gates nan1's weapon and jianqi1, group 2 nan2's
	/// weapon, group 3 the nv1 projectiles and qishou1cc, group 4 the nv2 projectiles.
	/// </summary>
	float mintime = 0.3f;
	float tm = 0;
	bool tmpd;

	float mintime2 = 0.3f;
	float tm2 = 0;
	bool tmpd2;

	float mintime3 = 0.3f;
	float tm3 = 0;
	bool tmpd3;

	float mintime4 = 0.3f;
	float tm4 = 0;
	bool tmpd4;

	/// <summary>
	/// Separate cooldown for jian_dingshen contacts, so that stream neither blocks nor is blocked
	/// by the group 4 arrows.
	/// </summary>
	float mintime_nv2dingshen = 0.3f;
	float tm_nv2dingshen = 0;
	bool tmpd_nv2dingshen;

	public bool qianhoupd;
	/// <summary>
	/// Length in seconds of the landing window at the start of beijiluodi. A grounded enemy hit
	/// while ShouweilangAnimation.state is jumpluodi and that clip is under 0.35 s gets the
	/// airborne reaction (hit6 or hit7) instead of a ground one.
	/// </summary>
	float luodilianzhao = 0.35f;

	/// <summary>
	/// Effect prefabs passed to dajitexiao. There, anything named like a blood effect is skipped
	/// while zhuangtai.red is false.
	/// </summary>
	public GameObject texiao1;
	public GameObject texiao2;
	public GameObject texiao3;
	public GameObject gongtexiao;
	public GameObject huotexiao;
	public GameObject bingtexiao;
	/// <summary>
	/// xueji1 and xueji2 are spawned as effects. xueji3 is used differently: its xueji1 component's
	/// chuxue is called with this enemy.
	/// </summary>
	public GameObject xueji1;
	public GameObject xueji2;
	public GameObject xueji3;
	public GameObject siwang;
	public GameObject siwangkong;

	/// <summary>
	/// Lowered by every hit. A value of zero or less at the end of OnTriggerEnter runs the death
	/// block, and the nv2 lift moves in FixedUpdate reach that block by calling OnTriggerEnter
	/// directly.
	/// </summary>
	public float life = 100;
	/// <summary>
	/// Holds the lianjicc component whose addpingjia_nan1, addpingjia_nan2, addpingjia_nv1 and
	/// addpingjia_nv2 calls receive a weight and a move label on many hits.
	/// </summary>
	public GameObject wupin;

	/// <summary>
	/// The four hero transforms. Each must carry the components this class reads from it:
	/// PersonAnimation_*, PersonAttack_*, caozuo_* and Animation with the named clips. Otherwise
	/// the branch that touches it fails.
	/// </summary>
	public Transform nan1;
	public Transform nan2;
	public Transform nv1;
	public Transform nv2;

	/// <summary>
	/// Pool of objects turned on one by one as nv2's arrow hits land, each with its jianxiaoshi
	/// showtime reset to 0.
	/// </summary>
	public GameObject[] jian;
	/// <summary>
	/// Switched on, children included, by a jian_huali2 contact. Contacts from an object named
	/// jian_dingshen then run on their own cooldown.
	/// </summary>
	public GameObject jian_dingshen;

	/// <summary>
	/// When true, life is saved at the start of FixedUpdate's nv2 block and of OnTriggerEnter, and
	/// put back at their ends if the controller is grounded. Losses taken while grounded are
	/// therefore undone, but the death check inside OnTriggerEnter still runs before the restore.
	/// </summary>
	public bool kongzhongdiaoxue;
	float lifekongpd;

	/// <summary>
	/// Gets jinghua_open's target set and open called when this enemy dies.
	/// </summary>
	public GameObject jingyuan;
	
	/// <summary>
	/// Runs once per rendered frame. A fall below y = -250 destroys the enemy. Destroy takes effect
	/// at the end of the frame, so the rest of Update still runs this once.
	/// </summary>
	void Update(){
		if(transform.position.y < -250){
			Destroy(gameObject);
		}
		
		// Shows xuetiao_gzbb_lang only while this enemy is the target_guai of whichever hero
		// MouseLookcc.person currently is. If person is none of the four heroes, the bar keeps
		// whatever state it had.
		if(xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv2){
			if(gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai){
				GetComponent<xuetiao_gzbb_lang>().enabled = true;
			}else{
				GetComponent<xuetiao_gzbb_lang>().enabled = false;
			}
		}else if(xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan2){
			if(gameObject.transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai){
				GetComponent<xuetiao_gzbb_lang>().enabled = true;
			}else{
				GetComponent<xuetiao_gzbb_lang>().enabled = false;
			}
		}else if(xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan1){
			if(gameObject.transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai){
				GetComponent<xuetiao_gzbb_lang>().enabled = true;
			}else{
				GetComponent<xuetiao_gzbb_lang>().enabled = false;
			}
		}else if(xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv1){
			if(gameObject.transform == nv1.GetComponent<PersonAnimation_nv1>().target_guai){
				GetComponent<xuetiao_gzbb_lang>().enabled = true;
			}else{
				GetComponent<xuetiao_gzbb_lang>().enabled = false;
			}
		}
	}

	/// <summary>
	/// AttackUpdate runs first, so the reaction method sets clip speed and motion for this step
	/// before the nv2 block below can overwrite clip time and speed. Inside FixedUpdate,
	/// Time.deltaTime returns the fixed step. With a 0.02 s step and mintime 0.3, a cooldown
	/// reopens after about fifteen or sixteen steps.
	/// </summary>
	void FixedUpdate () {
		AttackUpdate();
		// Once tm passes mintime it stops growing. tmpd then stays true until a hit lowers it, so
		// a new mintime chosen by that hit counts from zero.
		if(tm>mintime){
			tmpd = true;
			
		}else{
			tm+=Time.deltaTime;
		}

		if(tm2>mintime2){
			tmpd2 = true;
			
		}else{
			tm2+=Time.deltaTime;
		}

		if(tm3>mintime3){
			tmpd3 = true;
			
		}else{
			tm3+=Time.deltaTime;
		}

		if(tm4>mintime4){
			tmpd4 = true;
			
		}else{
			tm4+=Time.deltaTime;
		}

		if(tm_nv2dingshen>mintime_nv2dingshen){
			tmpd_nv2dingshen = true;
			
		}else{
			tm_nv2dingshen+=Time.deltaTime;
		}

		// Runs only while nv2 is both ShouweilangCaozuo's target and has this enemy as
		// target_guai. nv2's rope and lift moves are timed against nv2's own clips, so they are
		// played here step by step rather than through trigger contacts.
		if(GetComponent<ShouweilangCaozuo>().target == nv2 && nv2.GetComponent<PersonAnimation_nv2>().target_guai == gameObject.transform){
			// Snapshot for the kongzhongdiaoxue restore at the end of this block.
			if(kongzhongdiaoxue){
				lifekongpd = life;
			}
			// While nv2 is in shengzi_genjin and its laguai clip is past 0.02 s, the enemy is
			// pinned. z and y are zeroed and the reaction is restarted every step. Its clip is
			// then forced back to 0.02 s at speed 0.1, after Houzihit1 or Houzihit6 set it, so it
			// stays near the first frame. Grounded enemies use beiji01, airborne ones beiji06.
			if(nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.shengzi_genjin && nv2.gameObject.GetComponent<Animation>()["laguai"].time>0.02f){
				if(GetComponent<CharacterController>().isGrounded){
					z=0;
					y=0;
					Houzihit1();
					gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;  
					gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f; 
				}else{
					z=0;
					y=0;
					Houzihit6();
					gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;  
					gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f; 
				}
			}else if(nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1){
				if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time<0.2f){ 
					// Lerp with factor Time.deltaTime * 10 closes a share of the remaining gap
					// each step. At a 0.02 s step that share is 20%, so 10 units away becomes 8,
					// then 6.4.
					nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10.0f);
				}else if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time>0.2f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time<0.6f){
					y=0f;
					if(GetComponent<CharacterController>().isGrounded){
						z=1;
						Houzihit1();
						gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;  
						gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;      
					}else{
						z=1;
						Houzihit6();
						gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;  
						gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f; 
					}
				}else if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time>0.6f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time<0.8f && !chufa){
					chufa = true;
					mintime4 = 0.3f;
					y = 2.3f;
					z = -3.5f;
					// Worked damage: pingjia 5, gongjiadd_nv2 8 and no buff give 20 + 10 + 4 = 34
					// life lost. While a nv2 attack or wudi buff timer is above zero,
					// buff_gongjiadd is added on top.
					life -= 20;
					// Bonus by zhuangtai.pingjia: 3 adds 2.5, 4 adds 5, 5 adds 10, 6 adds 17.5 and
					// 7 adds 25; any other value adds nothing. Most full-damage branches below
					// repeat this table, some with smaller numbers.
					if(zhuangtai.pingjia==3){
						life -=2.5f;
					}else if(zhuangtai.pingjia==4){
						life -=5;
					}else if(zhuangtai.pingjia==5){
						life -=10;
					}else if(zhuangtai.pingjia==6){
						life -=17.5f;
					}else if(zhuangtai.pingjia==7){
						life -=25;
					}
        
					life -= zhuangtai.gongjiadd_nv2 * 0.5f;
					if(zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0){
						life -=zhuangtai.buff_gongjiadd;
					}

					zhuangtai.nuqi_nv2+=5; 

					Houzihit6();
      
					dajitexiao(texiao2, 0, 0, 88, 2.5f);
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2;
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;              
					dajitexiao(xueji1, 86, 135, 55, 2.5f);                
					dajitexiao(xueji2, 178, 135, 55, 2.5f); 
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 6); 
					wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "xiapi_nv2");           
					// Calls OnTriggerEnter with this enemy's own controller to reach the death
					// handling at its end, since this damage did not come through a trigger
					// contact.
					if(life<=0){OnTriggerEnter(GetComponent<CharacterController>());}
				}else if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time>0.8f && chufa){  
					chufa = false;
				}  
			}else if(nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2){
				if(nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time<0.2f){ 
					nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10.0f);
					y=0f;
					if(GetComponent<CharacterController>().isGrounded){
						z=1;
						Houzihit1();
						gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;  
						gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;      
					}else{
						z=1;
						Houzihit6();
						gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;  
						gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f; 
					}
				}else if(nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time>0.2f && nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time<0.4f && !chufa){
					chufa = true;
					mintime4 = 0.3f;
					y=1f;
					z=3.5f;
					life -= 20;
					if(zhuangtai.pingjia==3){
						life -=2.5f;
					}else if(zhuangtai.pingjia==4){
						life -=5;
					}else if(zhuangtai.pingjia==5){
						life -=10;
					}else if(zhuangtai.pingjia==6){
						life -=17.5f;
					}else if(zhuangtai.pingjia==7){
						life -=25;
					}
        
					life -= zhuangtai.gongjiadd_nv2 * 0.5f;
					if(zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0){
						life -=zhuangtai.buff_gongjiadd;
					}

					zhuangtai.nuqi_nv2+=5;

					Houzihitfukong();
      
					dajitexiao(texiao2, 0, 0, 88, 2.5f);
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2;
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
      
					dajitexiao(xueji1, 86, 135, 55, 2.5f);
					dajitexiao(xueji2, 178, 135, 55, 2.5f); 
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6); 
					wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "shangtiao_nv2"); 
					if(life<=0){OnTriggerEnter(GetComponent<CharacterController>());}
				}else if(nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time>0.4f && chufa){
					chufa = false;
				}
			}else if(nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhongjie && nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time<0.9f){
				nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10.0f);
			}
			// Puts back the snapshot when kongzhongdiaoxue is set and the controller is grounded.
			if(kongzhongdiaoxue && GetComponent<CharacterController>().isGrounded){
				life = lifekongpd;
			}
		}
	}

	/// <summary>
	/// Runs the current reaction only while ShouweilangAnimation.state is hit. A reaction that
	/// hands control back to idle or jumpdaiji therefore stops being driven even if state still
	/// names it.
	/// </summary>
	void AttackUpdate(){
		if(gameObject.GetComponent<ShouweilangAnimation>().state == ShouweilangAnimation.Hero_State.hit){
			switch (state) {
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
			} 
		}
		
		
		// Enables CursorHit only while this enemy is nv2's target_guai. When nv2 has no target the
		// component keeps its last setting.
		if(nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai!=null){
			if(nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai == gameObject.transform){
				gameObject.GetComponent<CursorHit>().enabled = true;
			}else{
				gameObject.GetComponent<CursorHit>().enabled = false;
			}
		}
	}

	/// <summary>
	/// Pattern shared by the reaction methods. Play is called every step, and it does not rewind a
	/// clip that is already playing. zhuan is called while the clip is under 0.2 s, and a steady -5
	/// per second goes into movey. z pushes only in an early window. Once time passes length - 0.1
	/// - fps.ccyanchi, state returns to hit0 and the animation to idle.
	/// </summary>
	void hit1(){
		gameObject.GetComponent<Animation>().Play("beiji01");
		gameObject.GetComponent<Animation>()["beiji01"].speed = 1f;  
		if(gameObject.GetComponent<Animation>()["beiji01"].time<0.2f){
			GetComponent<ShouweilangAnimation>().zhuan();
		}
		GetComponent<ShouweilangAnimation>().movey = -Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["beiji01"].time>0 && gameObject.GetComponent<Animation>()["beiji01"].time<0.3f){
			// Worked push: z 1.5 at a 0.02 s step gives movez -0.036 per step during the first 0.3
			// s.
			GetComponent<ShouweilangAnimation>().movez = -Time.deltaTime*z*1.2f;
		}else{
			GetComponent<ShouweilangAnimation>().movez = 0;
		} 
		if(gameObject.GetComponent<Animation>()["beiji01"].time>gameObject.GetComponent<Animation>()["beiji01"].length-0.1f-fps.ccyanchi){   
			state = Hero_Hit.hit0;
			gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.idle;     
		}
	}

	/// <summary>
	/// Big-move reaction: no push from z, no vertical motion, a small constant movez of -0.1 per
	/// second, and beiji01 played at dazhaosudu.
	/// </summary>
	void hitdazhao(){
		gameObject.GetComponent<Animation>().Play("beiji01");
		gameObject.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;  
		if(gameObject.GetComponent<Animation>()["beiji01"].time<0.2f){
			GetComponent<ShouweilangAnimation>().zhuan();
		}
		GetComponent<ShouweilangAnimation>().movey = 0;
		GetComponent<ShouweilangAnimation>().movez = -Time.deltaTime*0.1f; 
		if(gameObject.GetComponent<Animation>()["beiji01"].time>gameObject.GetComponent<Animation>()["beiji01"].length-0.1f-fps.ccyanchi){   
			state = Hero_Hit.hit0;
			gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.idle;     
		}
	}

	/// <summary>
	/// Same shape as hit1, on the beiji02 clip.
	/// </summary>
	void hit2(){
		gameObject.GetComponent<Animation>().Play("beiji02");
		gameObject.GetComponent<Animation>()["beiji02"].speed = 1f;  
		if(gameObject.GetComponent<Animation>()["beiji02"].time<0.2f){
			GetComponent<ShouweilangAnimation>().zhuan();
		}
		GetComponent<ShouweilangAnimation>().movey = -Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["beiji02"].time>0 && gameObject.GetComponent<Animation>()["beiji02"].time<0.3f){
			GetComponent<ShouweilangAnimation>().movez = -Time.deltaTime*z*1.2f;
		}else{
			GetComponent<ShouweilangAnimation>().movez = 0;
		} 
		if(gameObject.GetComponent<Animation>()["beiji02"].time>gameObject.GetComponent<Animation>()["beiji02"].length-0.1f-fps.ccyanchi){   
			state = Hero_Hit.hit0;
			gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.idle;     
		}
	}

	/// <summary>
	/// Like hit1 on beiji03, but the push window lasts 0.35 s and has no 1.2 multiplier.
	/// </summary>
	void hit3(){
		gameObject.GetComponent<Animation>().Play("beiji03");
		gameObject.GetComponent<Animation>()["beiji03"].speed = 1f;  
		if(gameObject.GetComponent<Animation>()["beiji03"].time<0.2f){
			GetComponent<ShouweilangAnimation>().zhuan();
		}
		GetComponent<ShouweilangAnimation>().movey = -Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["beiji03"].time>0 && gameObject.GetComponent<Animation>()["beiji03"].time<0.35f){
			GetComponent<ShouweilangAnimation>().movez = -Time.deltaTime*z*1f;
		}else{
			GetComponent<ShouweilangAnimation>().movez = 0;
		} 
		if(gameObject.GetComponent<Animation>()["beiji03"].time>gameObject.GetComponent<Animation>()["beiji03"].length-0.1f-fps.ccyanchi){
			state = Hero_Hit.hit0;
			gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.idle;    
		}
	}

	/// <summary>
	/// Runs beiji10 at speed 1 for its first 0.2 s and then at ShouweilangAnimation.suijiqishen. z
	/// pushes, without a multiplier, for the first 0.55 s.
	/// </summary>
	void hit10(){
		gameObject.GetComponent<Animation>().Play("beiji10");
		if(gameObject.GetComponent<Animation>()["beiji10"].time<0.2f){
			GetComponent<ShouweilangAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["beiji10"].speed = 1f;
		}else{
			gameObject.GetComponent<Animation>()["beiji10"].speed = gameObject.GetComponent<ShouweilangAnimation>().suijiqishen;
		} 
		GetComponent<ShouweilangAnimation>().movey = -Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["beiji10"].time>0 && gameObject.GetComponent<Animation>()["beiji10"].time<0.55f){
			GetComponent<ShouweilangAnimation>().movez = -Time.deltaTime*z;
		}else{
			GetComponent<ShouweilangAnimation>().movez = 0;
		} 
		if(gameObject.GetComponent<Animation>()["beiji10"].time>gameObject.GetComponent<Animation>()["beiji10"].length-0.1f-fps.ccyanchi){
			state = Hero_Hit.hit0;
			gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.idle;     
		}
	}

	/// <summary>
	/// Launch reaction on beiji_tiao. Over the clip's first 0.35 s movey follows a falling table:
	/// 18.5, 13.5, 10.5, 5.5 and 2 times y per second, then 0, then -1 times y. Playback slows in
	/// steps from 1 to 0.2, and z pushes at 1.5 times throughout. With y 1 and a 0.02 s step, movey
	/// starts at 0.37 per step.
	/// </summary>
	void hitfukong(){
		gameObject.GetComponent<Animation>().Play("beiji_tiao");
		if(gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.2f){
			GetComponent<ShouweilangAnimation>().zhuan();
		}
		GetComponent<ShouweilangAnimation>().movey = -Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0 && gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.05f){ 
			GetComponent<ShouweilangAnimation>().movez = -Time.deltaTime*1.5f*z;
			GetComponent<ShouweilangAnimation>().movey = Time.deltaTime*18.5f*y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
		}else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.05f && gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.1f){  
			GetComponent<ShouweilangAnimation>().movez = -Time.deltaTime*1.5f*z;
			GetComponent<ShouweilangAnimation>().movey = Time.deltaTime*13.5f*y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
		}else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.1f && gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.15f){  
			GetComponent<ShouweilangAnimation>().movez = -Time.deltaTime*1.5f*z;
			GetComponent<ShouweilangAnimation>().movey = Time.deltaTime*10.5f*y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.8f;
		}else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.15f && gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.18f){ 
			GetComponent<ShouweilangAnimation>().movez = -Time.deltaTime*1.5f*z;
			GetComponent<ShouweilangAnimation>().movey = Time.deltaTime*5.5f*y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.5f;
		}else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.18f && gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.22f){  
			GetComponent<ShouweilangAnimation>().movez = -Time.deltaTime*1.5f*z;
			GetComponent<ShouweilangAnimation>().movey = Time.deltaTime*2f*y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.4f;
		}else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.22f && gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.28f){  
			GetComponent<ShouweilangAnimation>().movez = -Time.deltaTime*1.5f*z;
			GetComponent<ShouweilangAnimation>().movey = 0;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.3f;
		}else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.28f && gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.35f){  
			GetComponent<ShouweilangAnimation>().movez = -Time.deltaTime*1.5f*z;
			GetComponent<ShouweilangAnimation>().movey = -Time.deltaTime*1f*y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.2f;
		}else{
			GetComponent<ShouweilangAnimation>().movez = 0;
			GetComponent<ShouweilangAnimation>().movey = 0;
		} 
		// Hands over to jumpdaiji without putting state back to hit0. AttackUpdate then stops
		// calling this method. A later Houzihitfukong finds state already hitfukong and rewinds
		// beiji_tiao to 0.
		if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>gameObject.GetComponent<Animation>()["beiji_tiao"].length-0.1f - fps.ccyanchi){
			GetComponent<ShouweilangAnimation>().movez = 0;
			GetComponent<ShouweilangAnimation>().movey = 0;
			gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.jumpdaiji;     
		}
	}

	/// <summary>
	/// Airborne reaction on beiji06. For its first 0.1 s movey is -y per second and movez is -1.2 z
	/// per second, so a negative y such as -2 turns movey positive. At the end it returns to hit0
	/// and jumpdaiji.
	/// </summary>
	void hit6(){
		gameObject.GetComponent<Animation>().Play("beiji06");
		gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;  
		if(gameObject.GetComponent<Animation>()["beiji06"].time<0.2f){
			GetComponent<ShouweilangAnimation>().zhuan();
		}
		
		if(gameObject.GetComponent<Animation>()["beiji06"].time>0 && gameObject.GetComponent<Animation>()["beiji06"].time<0.1f){
			GetComponent<ShouweilangAnimation>().movey = -Time.deltaTime*y;
			GetComponent<ShouweilangAnimation>().movez = -Time.deltaTime*z*1.2f;
		}else{
			GetComponent<ShouweilangAnimation>().movey = 0;
			GetComponent<ShouweilangAnimation>().movez = 0;
		} 
		if(gameObject.GetComponent<Animation>()["beiji06"].time>gameObject.GetComponent<Animation>()["beiji06"].length-0.1f-fps.ccyanchi){
			state = Hero_Hit.hit0;
			gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.jumpdaiji;     
		}
	}

	/// <summary>
	/// Same as hit6, on the beiji07 clip.
	/// </summary>
	void hit7(){
		gameObject.GetComponent<Animation>().Play("beiji07");
		gameObject.GetComponent<Animation>()["beiji07"].speed = 1f;  
		if(gameObject.GetComponent<Animation>()["beiji07"].time<0.2f){
			GetComponent<ShouweilangAnimation>().zhuan();
		}

		if(gameObject.GetComponent<Animation>()["beiji07"].time>0 && gameObject.GetComponent<Animation>()["beiji07"].time<0.1f){
			GetComponent<ShouweilangAnimation>().movey = -Time.deltaTime*y;
			GetComponent<ShouweilangAnimation>().movez = -Time.deltaTime*z*1.2f;
		}else{
			GetComponent<ShouweilangAnimation>().movey = 0;
			GetComponent<ShouweilangAnimation>().movez = 0;
		} 
		if(gameObject.GetComponent<Animation>()["beiji07"].time>gameObject.GetComponent<Animation>()["beiji07"].length-0.1f-fps.ccyanchi){
			state = Hero_Hit.hit0;
			gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.jumpdaiji;     
		}
	}

	/// <summary>
	/// Slam reaction. beijidaiji is crossfaded in at speed 0.1. While airborne, movey is -58 per
	/// second, about -1.16 per 0.02 s step. On the first grounded step it sets y 0.5 and z 1, stops
	/// motion, shakes the camera, spawns impact effects and switches state to hitfukong, so the
	/// landing effects fire once per slam.
	/// </summary>
	void hitxiapi(){
		gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f; 
		gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
		if(gameObject.GetComponent<Animation>()["beijidaiji"].time<0.2f){
			GetComponent<ShouweilangAnimation>().zhuan();
		}
		if(GetComponent<CharacterController>().isGrounded){ 
			y = 0.5f;
			z = 1;
			GetComponent<ShouweilangAnimation>().movey = 0;
			GetComponent<ShouweilangAnimation>().movez = 0;    
      
			Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7);         
			
			dajitexiao(texiao2, 0, 0, -5, 1.5f);             
			dajitexiao(xueji1, 86, 135, 55, 3.5f);                
			dajitexiao(xueji2, 178, 135, 55, 3.5f);               
			state = Hero_Hit.hitfukong;    
		}else{
			GetComponent<ShouweilangAnimation>().movey = -Time.deltaTime*58;
		}  
	}
	
	/// <summary>
	/// Entry points used by the hit branches: each puts ShouweilangAnimation into hit and sets
	/// state. Houzihit1 always jumps beiji01 to 0.15 s, skipping the start of the clip on every
	/// hit.
	/// </summary>
	public void Houzihit1(){
		gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.hit; 
		gameObject.GetComponent<Animation>()["beiji01"].time = 0.15f;                
		state = Hero_Hit.hit1;
	}

	/// <summary>
	/// Same as Houzihit1 for beiji02, jumping to 0.15 s.
	/// </summary>
	public void Houzihit2(){
		gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.hit; 
		gameObject.GetComponent<Animation>()["beiji02"].time = 0.15f;                
		state = Hero_Hit.hit2;
	}

	/// <summary>
	/// Rewinds beiji03 to 0 only when a hit3 reaction is already running, so repeated hits of this
	/// kind restart the clip.
	/// </summary>
	public void Houzihit3(){
		gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.hit;             
		if(state == Hero_Hit.hit3){
			gameObject.GetComponent<Animation>()["beiji03"].time = 0f;      
		}
		state = Hero_Hit.hit3;
	}

	/// <summary>
	/// Rewinds beiji10 only on a repeated hit10.
	/// </summary>
	public void Houzihit10(){
		gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.hit; 
		if(state == Hero_Hit.hit10){
			gameObject.GetComponent<Animation>()["beiji10"].time = 0f;
		}      
		state = Hero_Hit.hit10;
	}
	
	/// <summary>
	/// Rewinds beiji_tiao on a repeated launch. Because hitfukong leaves state at hitfukong after
	/// it ends, any later launch also rewinds.
	/// </summary>
	public void Houzihitfukong(){ 
		gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.hit; 
		if(state == Hero_Hit.hitfukong){
			gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
		}                   
		state = Hero_Hit.hitfukong;
	}

	/// <summary>
	/// Rewinds beiji06 only on a repeated hit6.
	/// </summary>
	public void Houzihit6(){
		gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.hit; 
		if(state == Hero_Hit.hit6){
			gameObject.GetComponent<Animation>()["beiji06"].time = 0f;
		}                   
		state = Hero_Hit.hit6;
	}

	/// <summary>
	/// Rewinds beiji07 only on a repeated hit7.
	/// </summary>
	public void Houzihit7(){
		gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.hit; 
		if(state == Hero_Hit.hit7){
			gameObject.GetComponent<Animation>()["beiji07"].time = 0f;
		}                   
		state = Hero_Hit.hit7;
	}

	/// <summary>
	/// On a repeated slam it rewinds beiji_tiao, the clip hitfukong plays once the slam lands,
	/// rather than beijidaiji.
	/// </summary>
	public void Houzihitxiapi(){
		gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.hit; 
		if(state == Hero_Hit.hitxiapi){
			gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
		}                   
		state = Hero_Hit.hitxiapi;
	}

	/// <summary>
	/// Switches to the dazhao reaction without touching any clip time.
	/// </summary>
	public void Houzihitdazhao(){
		gameObject.GetComponent<ShouweilangAnimation>().state = ShouweilangAnimation.Hero_State.hit;                  
		state = Hero_Hit.hitdazhao;
	}

	
	/// <summary>
	/// Identifies the attack by the other collider's GameObject name; prefab copies carry the
	/// (Clone) suffix Unity adds on Instantiate. The nan1 weapon, jianqi1, nan2 weapon and nv1 and
	/// nv2 chains are separate ifs, and each name belongs to one of them. FixedUpdate also calls
	/// this directly with the enemy's own controller to reach the death check at the end.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		// Ignores every contact, the death check included, while ShouweilangCaozuo.chuchangpd is
		// false and the Appear clip is playing and under 2 s.
		if(!gameObject.GetComponent<ShouweilangCaozuo>().chuchangpd && gameObject.GetComponent<Animation>().IsPlaying("Appear") && gameObject.GetComponent<Animation>()["Appear"].time<2 ){
			return;
		}
		// Snapshot for the kongzhongdiaoxue restore at the end of this method.
		if(kongzhongdiaoxue){
			lifekongpd = life;
		}
		// Fall zones set life to 0 outright, so the death block at the end runs on this same call.
		if(other.gameObject.name == "diaoluo_hei" || other.gameObject.name == "diaoluo_hei_nan1" || other.gameObject.name == "diao_bug"){
			life = 0;
		}

		// nan1's weapon, gated by the group 1 cooldown. Which branch follows depends on
		// PersonAttack_nan1.state at the moment of contact.
		if(other.gameObject.name == "wuqi_nan1" && tmpd){
      
			// Full damage only while nan1's caozuo_nan1 is enabled: 15, plus the pingjia bonus,
			// plus half of gongjiadd_nan1, plus buff_gongjiadd during a nan1 buff. Example:
			// pingjia 6, gongjiadd_nan1 12 and a buff with buff_gongjiadd 5 give 15 + 17.5 + 6 + 5
			// = 43.5. With the component disabled, each contact costs exactly 1.
			if(nan1.GetComponent<caozuo_nan1>().enabled){ 
				// Random.Range with integer bounds returns 0 to 9, so the check > 5 passes four
				// times in ten. While BloodAmount is below 0.2, it rises by 0.5 on those hits.
				if(BleedBehavior.BloodAmount<0.2f && Random.Range(0, 10) > 5){
					BleedBehavior.BloodAmount+=0.5f;
				}
				BleedBehavior.minBloodAmount = 0; 
				life-=15; 

				if(zhuangtai.pingjia==3){
					life-=2.5f;
				}else if(zhuangtai.pingjia==4){
					life-=5;
				}else if(zhuangtai.pingjia==5){
					life-=10;
				}else if(zhuangtai.pingjia==6){
					life-=17.5f;
				}else if(zhuangtai.pingjia==7){
					life-=25;
				}
        
				life -= zhuangtai.gongjiadd_nan1 * 0.5f;
				if(zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0){
					life -=zhuangtai.buff_gongjiadd;
				}
        
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				life--;
			} 

			// Cooldown restarts at 0.2 s; most branches below overwrite mintime with their own
			// value.
			tmpd = false;
			tm = 0;

			// PersonAttack_nan1.dazhong is set only when this enemy is nan1's current target_guai.
			if(gameObject.transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai){
				PersonAttack_nan1.dazhong = true; 
			}
			mintime = 0.2f;
      
			// Rage for nan1 grows by one on every weapon contact that passes the cooldown,
			// whichever branch follows.
			zhuangtai.nuqi_nan1 ++;
			// Reaction rule reused by most melee branches. Below hard 3 the enemy always reacts.
			// At hard 3 or above it reacts only while caozuo_nan1 is enabled, so the 1-point
			// contact then brings no reaction. The landing window gives hit6; otherwise grounded
			// gives hit1 and airborne gives hit6.
			if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack1){
				mintime = 0.3f;
				z=1.5f;
				if(zhuangtai.hard<3){ 
					if(GetComponent<CharacterController>().isGrounded){ 
						if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
							Houzihit6();
						}else{
							z=1.5f;
							Houzihit1();
						}
					}else{
						Houzihit6();
					}
				}else if(nan1.GetComponent<caozuo_nan1>().enabled){
					if(GetComponent<CharacterController>().isGrounded){ 
						if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
							Houzihit6();
						}else{
							z=1.5f;
							Houzihit1();
						}
					}else{
						Houzihit6();
					}
				}     

				// The slash effect spawns on every contact; combo, blood and score count only
				// while caozuo_nan1 is enabled.
				dajitexiao(texiao1, 0, 0, -55, 1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;    
					// Integer Random.Range(0, 10) < 5 holds for 0 to 4, so blood effects appear on
					// half of these hits.
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 195, -5, 1.5f);             
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongji1_nan1"); 
				}
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack2){
				mintime = 0.3f;
				z=2.5f;
				if(zhuangtai.hard<3){ 
					if(GetComponent<CharacterController>().isGrounded){
						if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
							Houzihit7();
						}else{
							Houzihit2();
						}
					}else{
						Houzihit7();
					}
				}else if(nan1.GetComponent<caozuo_nan1>().enabled){
					if(GetComponent<CharacterController>().isGrounded){
						if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
							Houzihit7();
						}else{
							Houzihit2();
						}
					}else{
						Houzihit7();
					}
				}
				dajitexiao(texiao1, 0, 0, -10, 1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;    
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 85, -5, 1.5f);             
						dajitexiao(xueji2, 0, 95, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongji1_nan1"); 
				}
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack3){
				mintime = 0.3f;
				z=10;
				if(zhuangtai.hard<3){ 
					if(GetComponent<CharacterController>().isGrounded){
						if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
							Houzihit6();
						}else{
							z=2;
							Houzihit3();
						}
					}else{
						Houzihit6();
					}
				}else if(nan1.GetComponent<caozuo_nan1>().enabled){
					if(GetComponent<CharacterController>().isGrounded){
						if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
							Houzihit6();
						}else{
							z=2;
							Houzihit3();
						}
					}else{
						Houzihit6();
					}
				}
				dajitexiao(texiao1, 0, 0, 55, 1.5f);     
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1; 
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1; 
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 86, 135, 55, 1.5f);                
						dajitexiao(xueji2, 178, 135, 55, 1.5f);       
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					} 
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 7); 
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongji1_nan1"); 
				}
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack4){
				mintime = 0.2f;
				if(nan1.GetComponent<Animation>()["putonggongji4"].time>0.2f && nan1.GetComponent<Animation>()["putonggongji4"].time<0.4f){
					z = 0.01f;
					if(zhuangtai.hard<3){ 
						if(GetComponent<CharacterController>().isGrounded){
							if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
								Houzihit7();
							}else{
								Houzihit1();
							}
						}else{
							Houzihit7();
						}
					}else if(nan1.GetComponent<caozuo_nan1>().enabled){
						if(GetComponent<CharacterController>().isGrounded){
							if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
								Houzihit7();
							}else{
								Houzihit1();
							}
						}else{
							Houzihit7();
						}
					}    
					if(nan1.GetComponent<caozuo_nan1>().enabled){
						lianjicc.lianji ++;
						lianjicc.lianjidjs = 1; 
						MouseLookcc.layuan = true;
						// The value is read from the ShouweilangAnimation target's putonggongji4
						// clip, negated. Early windows give small magnitudes, and the later
						// windows double it.
						MouseLookcc.layuanfx = -GetComponent<ShouweilangAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;       
						dajitexiao(texiao1, 0, 0, 25, 1.5f);
						dajitexiao(xueji1, 0, 195, -5, 1.5f);             
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1"); 
					}
				}else if(nan1.GetComponent<Animation>()["putonggongji4"].time>0.5f && nan1.GetComponent<Animation>()["putonggongji4"].time<0.7f){  
					z = 0.01f;
					if(zhuangtai.hard<3){ 
						if(GetComponent<CharacterController>().isGrounded){
							if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
								Houzihit6();
							}else{
								Houzihit2();
							}
						}else{
							Houzihit6();
						}
					}else if(nan1.GetComponent<caozuo_nan1>().enabled){
						if(GetComponent<CharacterController>().isGrounded){
							if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
								Houzihit6();
							}else{
								Houzihit2();
							}
						}else{
							Houzihit6();
						}
					}   
					if(nan1.GetComponent<caozuo_nan1>().enabled){
						lianjicc.lianji ++;
						lianjicc.lianjidjs = 1; 
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -GetComponent<ShouweilangAnimation>().target.GetComponent<Animation>()["putonggongji4"].time; 
						dajitexiao(texiao1, 0, 0, -15, 1.5f);
						if(Random.Range(0, 10) < 5){                 
							dajitexiao(xueji1, 0, 85, -5, 1.5f);             
							dajitexiao(xueji2, 0, 95, 0, 1.5f);
							xueji3.GetComponent<xueji1>().chuxue(gameObject);
						}                   
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1"); 
					}
				}else if(nan1.GetComponent<Animation>()["putonggongji4"].time>0.8f && nan1.GetComponent<Animation>()["putonggongji4"].time<1f){ 
					z = 0.01f;
					if(zhuangtai.hard<3){ 
						if(GetComponent<CharacterController>().isGrounded){
							if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
								Houzihit7();
							}else{
								Houzihit1();
							}
						}else{
							Houzihit7();
						}
					}else if(nan1.GetComponent<caozuo_nan1>().enabled){
						if(GetComponent<CharacterController>().isGrounded){
							if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
								Houzihit7();
							}else{
								Houzihit1();
							}
						}else{
							Houzihit7();
						}
					}    
					if(nan1.GetComponent<caozuo_nan1>().enabled){
						lianjicc.lianji ++;
						lianjicc.lianjidjs = 1;    
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -GetComponent<ShouweilangAnimation>().target.GetComponent<Animation>()["putonggongji4"].time*2;
						dajitexiao(texiao1, 0, 0, 25, 1.5f);
						dajitexiao(xueji1, 0, 195, -5, 1.5f);             
						dajitexiao(xueji2, 0, 185, 0, 1.5f); 
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");  
					}
				}else if(nan1.GetComponent<Animation>()["putonggongji4"].time>1.6f && nan1.GetComponent<Animation>()["putonggongji4"].time<1.9f){  
					mintime = 0.35f;
					z=18;
					if(zhuangtai.hard<3){ 
						if(GetComponent<CharacterController>().isGrounded){
							if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
								Houzihit6();
							}else{
								Houzihit7();
							}
						}else{
							Houzihit6();
						} 
					}else if(nan1.GetComponent<caozuo_nan1>().enabled){
						if(GetComponent<CharacterController>().isGrounded){
							if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
								Houzihit6();
							}else{
								Houzihit7();
							}
						}else{
							Houzihit6();
						} 
					}                 
					if(nan1.GetComponent<caozuo_nan1>().enabled){
						lianjicc.lianji ++;
						lianjicc.lianjidjs = 1; 
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -GetComponent<ShouweilangAnimation>().target.GetComponent<Animation>()["putonggongji4"].time*2;
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6);  
						dajitexiao(texiao1, 0, 0, -35, 1.5f);
						if(Random.Range(0, 10) < 5){                 
							dajitexiao(xueji1, 0, 85, -5, 1.5f);             
							dajitexiao(xueji2, 0, 95, 0, 1.5f);
							xueji3.GetComponent<xueji1>().chuxue(gameObject);
							// On half of these hits global time also slows to 0.8.
							Time.timeScale = 0.8f;      
						} 
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1"); 
					}
				}
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack5){ 
				mintime = 0.3f;
				z=6;
				if(zhuangtai.hard<3){ 
					Houzihit10();
				}else if(nan1.GetComponent<caozuo_nan1>().enabled){
					Houzihit10();
				}
				dajitexiao(texiao1, 0, 0, -55, 1.5f);   
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -2; 
					dajitexiao(xueji1, 86, 135, 55, 1.5f);                
					dajitexiao(xueji2, 178, 135, 55, 1.5f); 
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
					Time.timeScale= 0.4f;       
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 7);
					zhuangtai.nuqi_nan1 += 8;       
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3, "putonggongji5_nan1");
					life -= 35;
				}
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dmhuali2){ 
				z=3.5f;
				y=0.5f; 
				int r = Random.Range(0, 3);
				mintime = 0.1f;
				
				if(nan1.GetComponent<Animation>()["dimianhuali2"].time>1.55f && nan1.GetComponent<Animation>()["dimianhuali2"].time<1.8f){ 
					z=0;   
					y=0.1f; 
					GetComponent<CharacterController>().radius = 0.00011f;  
					if(nan1.GetComponent<caozuo_nan1>().enabled){
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5); 
						Time.timeScale = 0.3f;      
					}              
					// Lift contacts also slow time to 0.3 while caozuo_nan1 is enabled.
					Houzihitfukong();
				}else if(GetComponent<CharacterController>().isGrounded){ 
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
						z=8.5f;
						if(r == 0){
							Houzihit7();
						}else if(r == 1){
							Houzihit6();
						}else if(r == 2){
							Houzihit7();
						}
					}else{
						z=3f;    
						if(r == 0){
							Houzihit1();
						}else if(r == 1){
							Houzihit2();
						}else if(r == 2){
							Houzihit3();
						}
					}
				}else{
					z=8.5f;
					if(r == 0){
						Houzihit7();
					}else if(r == 1){
						Houzihit6();
					}else if(r == 2){
						Houzihit7();
					}
				}   
				
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["dimianhuali2"].time*2;
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;                 
					dajitexiao(texiao1, 0, 0, 5, 1.5f);
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 75, -5, 1.5f);             
						dajitexiao(xueji2, 0, 85, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1"); 
				}
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.zhongjie1){ 
				z=3.5f;
				y=0.5f; 
				int r = Random.Range(0, 3);
				mintime = 0.1f;
				
				if(nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time>0.25f && nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time<0.5f){ 
					z=0;   
					y=0.01f; 
					GetComponent<CharacterController>().radius = 0.00011f;  
					if(nan1.GetComponent<caozuo_nan1>().enabled){
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);        
					}              
					Houzihitfukong();
				}
				
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time*2;
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;                 
					dajitexiao(texiao3, 0, 0, 5, 1.5f);
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 75, -5, 1.5f);             
						dajitexiao(xueji2, 0, 85, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");   
					life -= 10;
				}
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dmhuali1){
				z=-0.1f;
				mintime = 0.1f;
				if(GetComponent<CharacterController>().isGrounded){ 
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
						Houzihit7();
					}else if(Random.Range(0, 10) < 5){
						Houzihit1();
					}else{
						Houzihit2();
					}
				}else{
					Houzihit6();
				}
				dajitexiao(texiao1, 0, 0, -55, 2.5f); 
				if(nan1.GetComponent<caozuo_nan1>().enabled){  
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1; 
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time; 
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 86, 135, 55, 2.5f);                
						dajitexiao(xueji2, 178, 135, 55, 2.5f); 
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
				}
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.qishou1_2){ 
				y = 0;
				z = 3.5f; 
				if(nan1.GetComponent<Animation>()["dimianqishou1_2"].time>1.4f && nan1.GetComponent<Animation>()["dimianqishou1_2"].time<1.6f){ 
					z = 5.5f;   
					dajitexiao(xueji1, 86, 135, 55, 1.5f);                
					dajitexiao(xueji2, 178, 135, 55, 1.5f);    
					xueji3.GetComponent<xueji1>().chuxue(gameObject);     
					Houzihit10();
					mintime = 0.3f;
				}else{
					mintime = 0.3f;
					if(GetComponent<CharacterController>().isGrounded){
						if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
							Houzihit7();
						}else if(Random.Range(0, 10) < 5){
							Houzihit1();
						}else{
							Houzihit2();
						}
					}else{
						Houzihit6();
					}
				} 
				// Integer Random.Range(1, 350) gives an effect roll between 1 and 349 degrees.
				dajitexiao(texiao1, 0, 0, Random.Range(1, 350), 1.5f); 
				
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;  
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 86, 135, 55, 1.5f);                
						dajitexiao(xueji2, 178, 135, 55, 1.5f); 
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					} 
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4); 
					Time.timeScale = 0.8f; 
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "qishou_nan1");     
				}
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dmzhongji){
				mintime = 0.3f;
				y=1;
				z=0.5f;
				Houzihitfukong(); 
				dajitexiao(texiao1, 0, 0, -95, 1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2;
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1; 
					dajitexiao(xueji1, 0, 195, -5, 1.5f);             
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);        
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6); 
				}
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dmzhongji3){
				mintime = 0.6f;
				z=8;
				Houzihit10();
				dajitexiao(texiao1, 0, 0, 5, 1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.5f; 
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 86, 135, 55, 1.5f);                
						dajitexiao(xueji2, 178, 135, 55, 1.5f);    
						xueji3.GetComponent<xueji1>().chuxue(gameObject); 
					}                   
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 9);     
					zhuangtai.nuqi_nan1 += 9;     
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3, "zhongji_nan1");
					life -= 35;
				}
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongshangtiao){
				y= 1.6f;
				z= 1.5f;
				mintime = 0.1f;
				Houzihitfukong();
				dajitexiao(texiao1, 0, 0, 88, 5.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;               
					dajitexiao(xueji1, 86, 135, 55, 5.5f);                
					dajitexiao(xueji2, 178, 135, 55, 5.5f); 
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 5);
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2;
					Time.timeScale=0.8f; 
					zhuangtai.nuqi_nan1 += 2;                             
					wupin.GetComponent<lianjicc>().addpingjia_nan1(2, "shangtiaokong_nan1");  
				}
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongattack1){
				mintime = 0.3f;
				z=0.3f;
				y=-2;
				if(zhuangtai.hard<3){ 
					Houzihit6();
				}else if(nan1.GetComponent<caozuo_nan1>().enabled){
					Houzihit6();
				}
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;             
					dajitexiao(texiao1, 0, 0, -25, 1.5f);
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 195, -5, 1.5f);             
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongjikong_nan1"); 
				}
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongattack2){
				mintime = 0.3f;
				z=0.3f;
				y=0;
				if(zhuangtai.hard<3){ 
					Houzihitfukong();
				}else if(nan1.GetComponent<caozuo_nan1>().enabled){
					Houzihitfukong();
				}
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;             
					dajitexiao(texiao1, 0, 0, -20, 1.5f);
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 85, -5, 1.5f);             
						dajitexiao(xueji2, 0, 95, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongjikong_nan1"); 
				}
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongattack3){
				mintime = 0.3f;
				z=0.3f;
				y=0.5f;
				if(zhuangtai.hard<3){ 
					Houzihit6();
				}else if(nan1.GetComponent<caozuo_nan1>().enabled){
					Houzihit6();
				}
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;             
					dajitexiao(texiao1, 0, 0, 15, 1.5f);
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 85, -5, 1.5f);             
						dajitexiao(xueji2, 0, 95, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongjikong_nan1"); 
				}
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.konghuali2){ 
				z=3;
				y=0.5f; 
				int r = Random.Range(0, 3);
				mintime = 0.1f;
				if(nan1.GetComponent<Animation>()["kongzhonghuali2"].time>1.65f && nan1.GetComponent<Animation>()["kongzhonghuali2"].time<1.85f){ 
					y=0.4f;
					z=0; 
					GetComponent<CharacterController>().radius = 0.00011f; 
					if(nan1.GetComponent<caozuo_nan1>().enabled){
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
						Time.timeScale = 0.3f;        
					}               
					Houzihitfukong();
				}else if(GetComponent<CharacterController>().isGrounded){ 
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){ 
						if(r == 0){
							Houzihit7();
						}else if(r == 1){
							Houzihit6();
						}else if(r == 2){
							Houzihit7();
						}
					}else{ 
						z=3; 
						if(r == 0){
							Houzihit1();
						}else if(r == 1){
							Houzihit2();
						}else if(r == 2){
							Houzihit3();
						}
					}
				}else{
					if(r == 0){
						Houzihit7();
					}else if(r == 1){
						Houzihit6();
					}else if(r == 2){
						Houzihit7();
					}
				}

				if(nan1.GetComponent<caozuo_nan1>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["kongzhonghuali2"].time*2;
					dajitexiao(texiao1, 0, 0, 5, 1.5f);
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 75, -5, 1.5f);             
						dajitexiao(xueji2, 0, 85, 0, 1.5f); 
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2kong_nan1");     
				}  
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.konghuali1){ 
				z = 0;
				y = 0; 
				int r = Random.Range(0, 3); 
				int t = Random.Range(0, 350); 
				GetComponent<CharacterController>().radius = 0.00001f;  
				if(nan1.GetComponent<Animation>()["kongzhonghuali_1"].time>0.2f && nan1.GetComponent<Animation>()["kongzhonghuali_1"].time<0.6f){ 
					mintime = 0.1f;
					y = -8;
					z = 3;
					if(nan1.GetComponent<caozuo_nan1>().enabled){
						lianjicc.lianji ++;
						lianjicc.lianjidjs = 1;
						Houzihit6();  
						dajitexiao(texiao1, 0, 0, -5, 1.5f);
						dajitexiao(xueji1, 0, 195, -5, 1.5f);             
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					} 
				}else{
					mintime = 0.1f; 
					y = 2;
					z = 0;
					if(GetComponent<CharacterController>().isGrounded){
						if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
							if(r == 0){
								Houzihit7();
							}else if(r == 1){
								Houzihit6();
							}else if(r == 2){
								Houzihit7();
							}
						}else{
							z=0;    
							if(r == 0){
								Houzihit1();
							}else if(r == 1){
								Houzihit2();
							}else if(r == 2){
								Houzihit3();
							}
						}
					} else{
						if(r == 0){
							Houzihit7();
						}else if(r == 1){
							Houzihit6();
						}else if(r == 2){
							Houzihit7();
						}
					}

					if(nan1.GetComponent<caozuo_nan1>().enabled){
						lianjicc.lianji ++;
						lianjicc.lianjidjs = 1;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["kongzhonghuali_1"].time; 
						dajitexiao(texiao1, 0, 0, t, 1.5f);
						if(Random.Range(0, 10) < 5){                 
							dajitexiao(xueji1, 0, t, -5, 1.5f);             
							dajitexiao(xueji2, 0, t, 0, 1.5f);
						} 
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 5);
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "hualikong_nan1");     
					} 
				}
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.konghuali1_2){ 
				y=0.3f;
				z=0; 
				mintime = 0.3f;
				Houzihitfukong(); 
				GetComponent<CharacterController>().radius = 0.00001f; 
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					Time.timeScale = 0.4f;      
					dajitexiao(texiao1, 0, 0, -5, 1.5f);
					dajitexiao(xueji1, 0, 195, -5, 1.5f);             
					dajitexiao(xueji2, 0, 185, 0, 1.5f); 
				} 
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongxiapi_2){ 
				tmpd = false;
				tm = 0;
				PersonAttack_nan1.dazhong = true; 
				mintime = 0.3f;
				if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.xiapiluodi){
					Houzihitxiapi();
				}
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1; 
					Time.timeScale = 0.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3, "xiapi_nan1");
					life -=35;
				}
			}else if(nan1.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.xiapiluodi){
				tmpd = false;
				tm = 0;
				PersonAttack_nan1.dazhong = true; 
				mintime = 0.3f;
				if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.xiapiluodi){
					Houzihitxiapi();
				}
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3, "xiapi_nan1");
					life -=35;
				}
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dazhao1_1){ 
				zhuangtai.nuqi_nan1 =0;
				mintime = 0.15f;
				z=0;
				if(nan1.GetComponent<Animation>()["dazhao3"].time<1.0f){                  
					z = 1;            
					Houzihit1();
				}else if(nan1.GetComponent<Animation>()["dazhao3"].time>1.25f && nan1.GetComponent<Animation>()["dazhao3"].time<1.5f){
					z = 1.3f; 
					y = 1.15f;
					Houzihitfukong();
					Time.timeScale = 0.4f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 5);
				}else if(nan1.GetComponent<Animation>()["dazhao3"].time>1.6f && nan1.GetComponent<Animation>()["dazhao3"].time<6.0f){  
					z = 0.8f;
					y = -0.2f;
					Houzihit6();
					MouseLookcc.layuan = true; 
					MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["dazhao3"].time*0.1f;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 5);
					if((nan1.GetComponent<Animation>()["dazhao3"].time>3.3f && nan1.GetComponent<Animation>()["dazhao3"].time<3.8f) 
						|| (nan1.GetComponent<Animation>()["dazhao3"].time>4.9f && nan1.GetComponent<Animation>()["dazhao3"].time<5.2f)){  
						Time.timeScale = 0.3f;
					}
				}else if(nan1.GetComponent<Animation>()["dazhao3"].time>6.5f && nan1.GetComponent<Animation>()["dazhao3"].time<6.7f){  
					Houzihitxiapi();
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 8); 
					Time.timeScale = 0.3f;      
				}     
				dajitexiao(texiao1, 0, 0, Random.Range(0, 180), 1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;    
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 195, -5, 1.5f);             
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					} 
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "dazhao_nan1");
				}  
				life -= 2;
			}else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi){ 
				mintime = 0.1f;
				z = -Vector3.Distance(nan1.transform.position, gameObject.transform.position)*1;
				Houzihit1(); 
				dajitexiao(texiao1, 0, 0, -5, 1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx =-1.5f; 
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 195, -5, 1.5f);             
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					} 
				} 
			} 
		}

		// A jianqi1 contact shares nan1's cooldown but always ends in a launch with y 0.5 and z 1.
		// Full damage is 10 plus the pingjia table and buff terms. Integer Random.Range(0, 10) > 4
		// passes for 5 to 9, so blood shows on half of these hits.
		if(other.gameObject.name == "jianqi1" && tmpd){
			if(nan1.GetComponent<caozuo_nan1>().enabled){
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 1.5f;
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;  
				Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 8);
				dajitexiao(texiao1, 0, 0, -55, 3.5f);
				if(Random.Range(0, 10) > 4){
					dajitexiao(xueji1, 86, 135, 55, 3.5f);                
					dajitexiao(xueji2, 178, 135, 55, 3.5f);  
					xueji3.GetComponent<xueji1>().chuxue(gameObject);     
				}
				life -= 10;
				if(zhuangtai.pingjia==3){
					life -=2.5f;
				}else if(zhuangtai.pingjia==4){
					life -=5;
				}else if(zhuangtai.pingjia==5){
					life -=10;
				}else if(zhuangtai.pingjia==6){
					life -=17.5f;
				}else if(zhuangtai.pingjia==7){
					life -=25;
				}
        
				life -= zhuangtai.gongjiadd_nan1 * 0.5f;
				if(zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0){
					life -=zhuangtai.buff_gongjiadd;
				}
        
				zhuangtai.nuqi_nan1 ++;
				wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "yuancheng_nan1"); 
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				life--;
			} 
			tmpd = false;
			tm = 0;
			PersonAttack_nan1.dazhong = true; 
			mintime = 0.3f;
			y = 0.5f;
			z = 1;
			Houzihitfukong();
		}

		// nan2's weapon, gated by the group 2 cooldown. Full damage starts from 20 with the same
		// table and buff terms, and rage for nan2 grows by 1.5 per contact.
		if(other.gameObject.name == "wuqi_nan2"  && tmpd2){
			if(nan2.GetComponent<caozuo_nan2>().enabled){ 
				if(BleedBehavior.BloodAmount<0.2f && Random.Range(0, 10) > 5){
					BleedBehavior.BloodAmount+=0.5f; 
				}
				BleedBehavior.minBloodAmount = 0;
        
				life -= 20;

				if(zhuangtai.pingjia==3){
					life -=2.5f;
				}else if(zhuangtai.pingjia==4){
					life -=5;
				}else if(zhuangtai.pingjia==5){
					life -=10;
				}else if(zhuangtai.pingjia==6){
					life -=17.5f;
				}else if(zhuangtai.pingjia==7){
					life -=25;
				}
        
				life -= zhuangtai.gongjiadd_nan2 * 0.5f;
				if(zhuangtai.buff_gongjitime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0){
					life -=zhuangtai.buff_gongjiadd;
				}
				 
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				life--;
			} 

			tmpd2 = false;
			tm2 = 0;

			if(gameObject.transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai){
				PersonAttack_nan2.dazhong = true; 
			}
			mintime2 = 0.2f;
      
			zhuangtai.nuqi_nan2 += 1.5f;
			// Airborne and landing hits use z 5.5 with hit6. Grounded hits lower z to 2.5 for
			// hit1.
			if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.attack1){
				mintime2 = 0.3f;
				z=5.5f; 
				if(zhuangtai.hard<3){ 
					if(GetComponent<CharacterController>().isGrounded){
						if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
							Houzihit6();
						}else{
							z=2.5f;
							Houzihit1();
						}
					}else{
						Houzihit6();
					}
				}else if(nan2.GetComponent<caozuo_nan2>().enabled){
					if(GetComponent<CharacterController>().isGrounded){
						if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
							Houzihit6();
						}else{
							z=2.5f;
							Houzihit1();
						}
					}else{
						Houzihit6();
					}
				} 
				dajitexiao(texiao1, 0, 0, 40, 1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;    
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 195, -5, 1.5f);             
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongji1_nan2"); 
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.attack2){
				mintime2 = 0.3f;
				z=5.5f;
				if(zhuangtai.hard<3){ 
					if(GetComponent<CharacterController>().isGrounded){
						if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
							Houzihit7();
						}else{
							Houzihit6();
						}
					}else{
						Houzihit7();
					}
				}else if(nan2.GetComponent<caozuo_nan2>().enabled){
					if(GetComponent<CharacterController>().isGrounded){
						if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
							Houzihit7();
						}else{
							Houzihit6();
						}
					}else{
						Houzihit7();
					}
				}
				dajitexiao(texiao1, 0, 0, 15, 1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;    
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 85, -5, 1.5f);             
						dajitexiao(xueji2, 0, 95, 0, 1.5f);
					} 
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3); 
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongji2_nan2"); 
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.attack3){
				mintime2 = 0.3f;
				z=6;
				if(zhuangtai.hard<3){ 
					Houzihit10();
				}else if(nan2.GetComponent<caozuo_nan2>().enabled){
					Houzihit10();
				}
				dajitexiao(texiao1, 0, 0, -55, 1.5f);   
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -2; 
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 86, 135, 55, 1.5f);                
						dajitexiao(xueji2, 178, 135, 55, 1.5f);    
						xueji3.GetComponent<xueji1>().chuxue(gameObject); 
					}                    
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 8);
					Time.timeScale = 0.7f;  
					zhuangtai.nuqi_nan2 += 6.5f;                            
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3, "putonggongji3_nan2"); 
					life -= 35;
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.zhongjie){
				mintime2 = 0.3f;
				z=6;
				Houzihit10();   
				dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2; 
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 86, 135, 55, 1.5f);                
						dajitexiao(xueji2, 178, 135, 55, 1.5f); 
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}                    
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 8);
					Time.timeScale = 0.7f;  
					zhuangtai.nuqi_nan2 += 2.5f;                            
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3, "putonggongji3_nan2");
					life -= 55; 
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.attack5){
				mintime2 = 0.3f;
				z=2;
				Houzihit3();
				dajitexiao(texiao2, 0, 0, -55, 1.5f);   
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(xueji1, 86, 135, 55, 1.5f);                
					dajitexiao(xueji2, 178, 135, 55, 1.5f); 
					if(Random.Range(1, 10) < 4){  
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Time.timeScale=0.4f;   
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 8);
					zhuangtai.nuqi_nan2 += 8.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3, "putonggongji5_nan2");
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time>3){
				mintime2 = 0.3f;
				z=2;
				if(nan2.GetComponent<Animation>()["dazhao2new"].time>4){
					z=8;
					Houzihit10(); 
					Time.timeScale = 0.3f;
				}else if(Random.Range(0, 10) < 5){
					Houzihit6();
				}else{
					Houzihit7();
				}
				dajitexiao(texiao2, 0, 0, -55, 1.5f);   
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(xueji1, 86, 135, 55, 1.5f);                
					dajitexiao(xueji2, 178, 135, 55, 1.5f);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5); 
					zhuangtai.nuqi_nan2 += 2.5f;                            
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3, "putonggongji5_nan2"); 
				}
				life -= 35;
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmshangtiao1){
				mintime2 = 0.3f;
				y=1;
				z=1;
				Houzihitfukong();
				dajitexiao(texiao1, 0, 0, 88, 2.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;               
					dajitexiao(xueji1, 86, 135, 55, 2.5f);                
					dajitexiao(xueji2, 178, 135, 55, 2.5f); 
					xueji3.GetComponent<xueji1>().chuxue(gameObject);  
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmshangtiao2){
				mintime2 = 0.1f;
				y=0.008f;
				z=1;
				Houzihitfukong();
				dajitexiao(texiao1, 0, 0, 55, 6f);
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;               
					if(Random.Range(0, 10) < 8){          
						dajitexiao(xueji1, 86, 135, 55, 7f);                
						dajitexiao(xueji2, 178, 135, 55, 7f);    
						xueji3.GetComponent<xueji1>().chuxue(gameObject); 
					}
              
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "shangtiaozhuijia_nan2"); 
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmhuali2){ 
				z=0; 
				int r = Random.Range(0, 3);
				mintime2 = 0.1f; 
				if(nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time<1.65f){ 
					y=1;  
					if(r == 0){
						Houzihit7();
					}else if(r == 1){
						Houzihit6();
					}else if(r == 2){
						Houzihit7();
					}
				}else{               
					y=0.4f;
					Houzihitfukong(); 
				}

				dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;   
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 75, -5, 1.5f);             
						dajitexiao(xueji2, 0, 85, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}                
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.8f, 6);
					if(nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time>1.65f){
						Time.timeScale = 0.5f;
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "huali_nan2"); 
					life -= 10;
				}
				GetComponent<CharacterController>().radius= 0.00011f;
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmhuali1){
				z=-0.1f;
				mintime2 = 0.1f;
				if(GetComponent<CharacterController>().isGrounded){ 
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
						Houzihit7();
					}else if(Random.Range(0, 10) < 5){
						Houzihit1();
					}else{
						Houzihit2();
					}
				}else{
					Houzihit6();
				}
				dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f); 
				if(nan2.GetComponent<caozuo_nan2>().enabled){     
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0, 10) < 4){              
						dajitexiao(xueji1, 86, 135, 55, 1.5f);                
						dajitexiao(xueji2, 178, 135, 55, 1.5f);  
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}                
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.5f, 1);
					wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "putonggongjibianzhao_nan2");
					life -= 10;
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.qishou1_2){  
				y = 0;
				z = 3.5f;  
				mintime2 = 0.1f;
				if(GetComponent<CharacterController>().isGrounded){
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
						Houzihit7();
					}else if(Random.Range(0, 10) < 5){
						Houzihit1();
					}else{
						Houzihit2();
					}
				}else{
					Houzihit6();
				}
				dajitexiao(texiao1, 0, 0, -55, 1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled){ 
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;        
					if(Random.Range(0, 10) < 5){              
						dajitexiao(xueji1, 86, 135, 55, 1.5f);                
						dajitexiao(xueji2, 178, 135, 55, 1.5f); 
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}                   
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4); 
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.qishou2){ 
				y = 0.5f;
				z = 1;
				mintime2 = 0.8f; 
				Houzihitfukong(); 
				dajitexiao(texiao1, 0, 0, -55, 1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;     
					if(Random.Range(0, 10) < 5){              
						dajitexiao(xueji1, 86, 135, 55, 1.5f);                
						dajitexiao(xueji2, 178, 135, 55, 1.5f);  
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}                   
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 4); 
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "qishou_nan2");  
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmzhongji){
				mintime2 = 0.3f;
				y=1;
				z=0.5f;
				Houzihitfukong(); 
				dajitexiao(texiao1, 0, 0, -95, 1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2;
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1; 
					dajitexiao(xueji1, 0, 195, -5, 1.5f);             
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);        
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6); 
					Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan2 += 1.5f;  
					wupin.GetComponent<lianjicc>().addpingjia_nan2(2, "shangtiao_nan2"); 
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time<2){
				mintime2 = 0.3f;
				y=1;
				z=0.5f;
				Houzihitfukong(); 
				dajitexiao(texiao2, 0, 0, -95, 1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2;
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1; 
					dajitexiao(xueji1, 0, 195, -5, 1.5f);             
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
					if(Random.Range(0, 10) < 3){
						xueji3.GetComponent<xueji1>().chuxue(gameObject); 
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6); 
					Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan2 += 1.5f;  
					wupin.GetComponent<lianjicc>().addpingjia_nan2(2, "shangtiao_nan2"); 
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmzhongji3){
				mintime2 = 0.6f;
				z=8;
				Houzihit10();   
				dajitexiao(texiao1, 0, 0, 5, 1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.5f; 
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 86, 135, 55, 1.5f);                
						dajitexiao(xueji2, 178, 135, 55, 1.5f);  
						xueji3.GetComponent<xueji1>().chuxue(gameObject); 
					}                   
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 9);
					Time.timeScale = 0.8f; 
					if(zhuangtai.rumo > 0.1){
						life -= 40;
					}else{                     
						life -= 70;
					}
						zhuangtai.nuqi_nan2 += 2.5f;                            
					wupin.GetComponent<lianjicc>().addpingjia_nan2(4, "zhongji_nan2");
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongshangtiao){
				y= 1.5f;
				z= 3.5f;
				mintime2 = 0.3f;
				Houzihitfukong();
				dajitexiao(texiao1, 0, 0, 88, 5.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;               
					dajitexiao(xueji1, 86, 135, 55, 5.5f);                
					dajitexiao(xueji2, 178, 135, 55, 5.5f); 
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongattack1){
				mintime2 = 0.3f;
				z=1;
				y=0.5f;
				if(zhuangtai.hard<3){ 
					Houzihit6();
				}else if(nan2.GetComponent<caozuo_nan2>().enabled){
					Houzihit6();
				}
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;             
					dajitexiao(texiao1, 0, 0, -5, 1.5f);
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 195, -5, 1.5f);             
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongjikong_nan2"); 
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongattack2){
				mintime2 = 0.3f;
				z=0.5f;
				y=0.5f;
				if(zhuangtai.hard<3){ 
					Houzihit7();
				}else if(nan2.GetComponent<caozuo_nan2>().enabled){
					Houzihit7();
				}
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;             
					dajitexiao(texiao1, 0, 0, -20, 1.5f);
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 85, -5, 1.5f);             
						dajitexiao(xueji2, 0, 95, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongjikong_nan2"); 
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongattack3){
				mintime2 = 0.15f;
				z=0.5f;
				y=0.1f;
				if(zhuangtai.hard<3){ 
					Houzihitfukong();
				}else if(nan2.GetComponent<caozuo_nan2>().enabled){
					Houzihitfukong();
				}
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;             
					dajitexiao(texiao1, 0, 0, 35, 1.5f);
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 85, -5, 1.5f);             
						dajitexiao(xueji2, 0, 95, 0, 1.5f);
					} 
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.konghuali2){ 
				z=3; 
				y=0.5f; 
				int r = Random.Range(0, 3);
				mintime2 = 0.1f;
				if(nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time>1.65f && nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time<1.85f){ 
					y=0.8f;
					z=0; 
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
					Time.timeScale = 0.3f; 
					Houzihitfukong();
				}else if(GetComponent<CharacterController>().isGrounded){
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
						if(r == 0){
							Houzihit7();
						}else if(r == 1){
							Houzihit6();
						}else if(r == 2){
							Houzihit7();
						}
					}else{
						z=3;
						if(r == 0){
							Houzihit1();
						}else if(r == 1){
							Houzihit2();
						}else if(r == 2){
							Houzihit3();
						}
					}
				}else{
					if(r == 0){
						Houzihit7();
					}else if(r == 1){
						Houzihit6();
					}else if(r == 2){
						Houzihit7();
					}
				}

				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(texiao1, 0, 0, 5, 1.5f);
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 75, -5, 1.5f);             
						dajitexiao(xueji2, 0, 85, 0, 1.5f);
					}
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.konghuali1){ 
				z = 0;
				y = 0;  
				int r = Random.Range(0, 3); 
				int t = Random.Range(0, 350);  
				if(nan2.GetComponent<Animation>()["kongzhonghuali_1"].time>0.2f && nan2.GetComponent<Animation>()["kongzhonghuali_1"].time<0.6f){ 
					mintime2 = 0.3f;
					y = -8;
					z = 3;
					if(nan2.GetComponent<caozuo_nan2>().enabled){
						lianjicc.lianji ++;
						lianjicc.lianjidjs = 1;
						Houzihit6();  
						dajitexiao(texiao1, 0, 0, -5, 1.5f);
						dajitexiao(xueji1, 0, 195, -5, 1.5f);             
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					} 
				}else{
					mintime2 = 0.1f;
					y = 2;
					z = 0;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3);
					if(GetComponent<CharacterController>().isGrounded){
						if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
							if(r == 0){
								Houzihit7();
							}else if(r == 1){
								Houzihit6();
							}else if(r == 2){
								Houzihit7();
							}
						}else{
							z=0;
							if(r == 0){
								Houzihit1();
							}else if(r == 1){
								Houzihit2();
							}else if(r == 2){
								Houzihit3();
							}
						}
					} else{
						if(r == 0){
							Houzihit7();
						}else if(r == 1){
							Houzihit6();
						}else if(r == 2){
							Houzihit7();
						}
					} 
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					dajitexiao(texiao1, 0, 0, t, 1.5f);
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, t, -5, 1.5f);             
						dajitexiao(xueji2, 0, t, 0, 1.5f);
					} 
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.konghuali1_2){ 
				y=0.3f;
				z=0; 
				mintime2 = 0.3f;
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;  
				Houzihitfukong();  
				Time.timeScale = 0.4f; 
				dajitexiao(texiao1, 0, 0, -5, 1.5f);
				dajitexiao(xueji1, 0, 195, -5, 1.5f);             
				dajitexiao(xueji2, 0, 185, 0, 1.5f);
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongqishou_1){ 
				y = 2;
				z = 3.5f;  
				mintime2 = 0.1f;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4);
				if(GetComponent<CharacterController>().isGrounded){
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
						Houzihit7();
					}else if(Random.Range(0, 10) < 5){
						Houzihit1();
					}else{
						Houzihit2();
					}
				}else{
					if(Random.Range(0, 10) < 5){
						Houzihit6();
					}else{
						Houzihit7();
					}
				}
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(texiao1, 0, 0, -55, 1.5f);
				if(Random.Range(0, 10) < 5){                 
					dajitexiao(xueji1, 86, 135, 55, 1.5f);                
					dajitexiao(xueji2, 178, 135, 55, 1.5f);    
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongxiapi_2){ 
				tmpd2 = false;
				tm2 = 0;
				PersonAttack.dazhong = true; 
				mintime2 = 0.3f;
				if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state==PersonAnimation_nan2.Hero_State.xiapiluodi){
					Houzihitxiapi();
				}
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				life -= 50;
				wupin.GetComponent<lianjicc>().addpingjia_nan2(4, "xiapi_nan2");
			}else if(nan2.GetComponent<PersonAnimation_nan2>().state==PersonAnimation_nan2.Hero_State.xiapiluodi){
				tmpd2 = false;
				tm2 = 0;
				PersonAttack.dazhong = true; 
				mintime2 = 0.3f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = -1;
				if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state==PersonAnimation_nan2.Hero_State.xiapiluodi){
					Houzihitxiapi();
				}
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				life -= 50;
				zhuangtai.nuqi_nan2 += 2.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nan2(4, "xiapi_nan2");
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dazhao1_1){ 
				zhuangtai.nuqi_nan2 -= 1.5f;
				mintime2 = 0.2f;
				z=5.5f;
				if(GetComponent<CharacterController>().isGrounded){
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
						Houzihit6();
					}else{
						z=2.5f;
						Houzihit1();
					}
				}else{
					Houzihit6();
				}
				dajitexiao(texiao1, 0, 0, -5, 1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 195, -5, 1.5f);             
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					life -= 10;
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dazhao1_2){ 
				zhuangtai.nuqi_nan2 -= 1.5f;
				mintime2 = 0.2f;
				z=6.5f;
				if(GetComponent<CharacterController>().isGrounded){
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
						Houzihit6();
					}else{
						z=2.5f;
						Houzihit3();
					}
				}else{
					Houzihit6();
				}
				dajitexiao(texiao1, 0, 0, -55, 1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 195, -5, 1.5f);             
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);                            
					life -= 15; 
					wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f, "dazhao_nan2"); 
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dazhao1_3){ 
				zhuangtai.nuqi_nan2 -= 1.5f;
				mintime2 = 0.4f;
				if(nan2.GetComponent<Animation>()["dazhao3"].time>0.4f){
					z=6;
					Houzihit10();
				}else{
					z=5;
					Houzihit6();
				}
				dajitexiao(texiao1, 0, 0, -55, 1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(nan2.GetComponent<Animation>()["dazhao3"].time>0.4f){
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -2; 
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 9);
					}
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 86, 135, 55, 1.5f);                
						dajitexiao(xueji2, 178, 135, 55, 1.5f);  
						xueji3.GetComponent<xueji1>().chuxue(gameObject); 
					}                   
					if(nan2.GetComponent<Animation>()["dazhao3"].time>0.4f){ 
						Time.timeScale = 0.3f;
					}
					life -= 30; 
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "dazhao_nan2");
				}
			}else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dazhao1_4){ 
				mintime2 = 0.1f;
				z = 0f;
				y = -3.0f;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3);
				Houzihit7();
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;   
				dajitexiao(texiao1, 0, 0, -55, 1.5f);
				Time.timeScale = 0.3f; 
				if(Random.Range(0, 10) < 5){                 
					dajitexiao(xueji1, 86, 135, 55, 1.5f);                
					dajitexiao(xueji2, 178, 135, 55, 1.5f); 
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
				} 
			}
			// Checked on its own after the chain, not as part of it. The states are exclusive, so
			// it only runs when none of the branches above matched.
			if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi){ 
				mintime2 = 0.1f;
				z = -Vector3.Distance(nan2.transform.position, gameObject.transform.position);
				Houzihit1(); 
				dajitexiao(texiao1, 0, 0, -5, 1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx =-1.5f; 
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					if(Random.Range(0, 10) < 5){                 
						dajitexiao(xueji1, 0, 195, -5, 1.5f);             
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "gouzi_nan2"); 
				} 
			} 
		}

		// && binds tighter than ||, so this reads as (qigong and tmpd3) or (qigong_dazhao and
		// tmpd3). A qigong_dazhao projectile is destroyed on contact. Any projectile is destroyed
		// when caozuo_nv1 is disabled.
		if(other.gameObject.name == "qigong(Clone)" && tmpd3 || other.gameObject.name == "qigong_dazhao(Clone)" && tmpd3){
			zhuangtai.nuqi_nv1 ++;
			if(other.gameObject.name == "qigong_dazhao(Clone)"){
				Destroy(other.gameObject);
			}
			if(nv1.GetComponent<caozuo_nv1>().enabled){
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1, 2.5f);
				dajitexiao(texiao2, 0, 0, -55, 1);
				if(Random.Range(0, 10) > 6){
					dajitexiao(xueji1, 86, 135, 55, 1);                
					dajitexiao(xueji2, 178, 135, 55, 1);
				}
				// Lighter scaling for this shot: 6 base, table 1, 2, 4, 7, 10, a fifth of
				// gongjiadd_nv1 and 0.4 of the buff. Example: pingjia 4 and gongjiadd_nv1 10 give
				// 6 + 2 + 2 = 10.
				life -= 6;
				if(zhuangtai.pingjia==3){
					life -=1;
				}else if(zhuangtai.pingjia==4){
					life -=2;
				}else if(zhuangtai.pingjia==5){
					life -=4;
				}else if(zhuangtai.pingjia==6){
					life -=7;
				}else if(zhuangtai.pingjia==7){
					life -=10;
				}
        
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0){
					life -=zhuangtai.buff_gongjiadd * 0.4f;
				}
        
				Time.timeScale = 0.9f;   
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "qigong_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				Destroy(other.gameObject);
				dajitexiao(texiao2, 0, 0, -55, 1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			mintime3 = 0.3f;
			y=0;
			z=0.3f;
			// Same hard rule as the melee branches. The grounded non-landing case sets y 2 and
			// picks hit1 four times in ten, hit2 otherwise. Airborne contacts use y -2.5 and z 2.3
			// with hit6 four in ten, hit7 otherwise.
			if(zhuangtai.hard<3){ 
				if(GetComponent<CharacterController>().isGrounded){
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
						Houzihit1();
					}else{
						y=2;
						if(Random.Range(0, 10) > 5){
							Houzihit1();
						}else{
							Houzihit2();
						}
					}
				}else{
					 y=-2.5f;
					z=2.3f;
					if(Random.Range(0, 10) > 5){
						Houzihit6();
					}else{
						Houzihit7();
					}
				}
			}else if(nv1.GetComponent<caozuo_nv1>().enabled){
				if(GetComponent<CharacterController>().isGrounded){
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
						Houzihit1();
					}else{
						y=2;
						if(Random.Range(0, 10) > 5){
							Houzihit1();
						}else{
							Houzihit2();
						}
					}
				}else{
					 y=-2.5f;
					z=2.3f;
					if(Random.Range(0, 10) > 5){
						Houzihit6();
					}else{
						Houzihit7();
					}
				}
			}
		}else if(other.gameObject.name == "qishou1(Clone)" && tmpd3){
			if(nv1.GetComponent<caozuo_nv1>().enabled){
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(huotexiao, 0, 0, -55, 1);
				if(Random.Range(0, 10) > 5){
					dajitexiao(xueji1, 86, 135, 55, 1);                
					dajitexiao(xueji2, 178, 135, 55, 1);  
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
				}
				life -= 10;
				if(zhuangtai.pingjia==3){
					life -=2.5f;
				}else if(zhuangtai.pingjia==4){
					life -=5;
				}else if(zhuangtai.pingjia==5){
					life -=10;
				}else if(zhuangtai.pingjia==6){
					life -=17.5f;
				}else if(zhuangtai.pingjia==7){
					life -=25;
				}
        
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0){
					life -=zhuangtai.buff_gongjiadd;
				}
          
				gameObject.GetComponent<ShouweilangAnimation>().huoshaotime = 0.6f; 
				gameObject.GetComponent<ShouweilangAnimation>().bingdongtime = 1f;
				gameObject.GetComponent<ShouweilangAnimation>().bingdongpd = 0;
				Time.timeScale = 0.8f;   
				zhuangtai.nuqi_nv1 ++;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "qishou1_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				dajitexiao(huotexiao, 0, 0, -55, 1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.5f;
			y=0; 
			z=0.3f;
			if(Random.Range(0, 10) >= 0){
				if(GetComponent<CharacterController>().isGrounded){
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
						Houzihit1();
					}else{
						y=2;
						z=5.3f;
						Houzihit3();
					}
				}else{
					y = -1.5f;
					z=5.3f;
					if(Random.Range(0, 10) > 5){
						Houzihit6();
					}else{
						Houzihit7();
					}
				}
			}
		}else if(other.gameObject.name == "qishou2" && tmpd3){
			if(nv1.GetComponent<caozuo_nv1>().enabled){
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(bingtexiao, 0, 0, -55, 1);
				life -= 10;
				if(zhuangtai.pingjia==3){
					life -=2.5f;
				}else if(zhuangtai.pingjia==4){
					life -=5;
				}else if(zhuangtai.pingjia==5){
					life -=10;
				}else if(zhuangtai.pingjia==6){
					life -=17.5f;
				}else if(zhuangtai.pingjia==7){
					life -=25;
				}
        
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0){
					life -=zhuangtai.buff_gongjiadd;
				}
          
				gameObject.GetComponent<ShouweilangAnimation>().bingdongtime = 0.6f; 
				gameObject.GetComponent<ShouweilangAnimation>().huoshaotime = 1f;
				gameObject.GetComponent<ShouweilangAnimation>().huoshaopd = 0;
				MouseLookcc.layuan = true;
				// Scales with bingwu's playback time: 0.3 s into the clip gives 3.
				MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["bingwu"].time*10;
				zhuangtai.nuqi_nv1 ++;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "qishou2_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				dajitexiao(bingtexiao, 0, 0, -55, 1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			if(nv1.GetComponent<Animation>().IsPlaying("bingwu")){
				mintime3 = 0.5f;
			}else{
				mintime3 = 0.15f;
			}
			y=0; 
			z=0.3f;
			if(Random.Range(0, 10) >= 0){
				if(GetComponent<CharacterController>().isGrounded){
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
						Houzihit1();
					}else{
						y=2;
						z= -0.05f;
						Houzihit3();
					}
				}else{
					y = -1.5f;
					z= -0.05f;
					if(Random.Range(0, 10) > 5){
						Houzihit6();
					}else{
						Houzihit7();
					}
				}
			}
		}else if(other.gameObject.name == "bing1(Clone)" && tmpd3){
			if(nv1.GetComponent<caozuo_nv1>().enabled){
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(bingtexiao, 0, 0, -55, 1);
				life -= 20;
				if(zhuangtai.pingjia==3){
					life -=2.5f;
				}else if(zhuangtai.pingjia==4){
					life -=5;
				}else if(zhuangtai.pingjia==5){
					life -=10;
				}else if(zhuangtai.pingjia==6){
					life -=17.5f;
				}else if(zhuangtai.pingjia==7){
					life -=25;
				}
        
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0){
					life -=zhuangtai.buff_gongjiadd;
				}
          
				Time.timeScale = 0.9f;    
				gameObject.GetComponent<ShouweilangAnimation>().bingdongtime = 0.6f; 
				gameObject.GetComponent<ShouweilangAnimation>().huoshaotime = 1f;
				gameObject.GetComponent<ShouweilangAnimation>().huoshaopd = 0;

				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2;
				zhuangtai.nuqi_nv1 +=2;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(2, "bing1_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				dajitexiao(bingtexiao, 0, 0, -55, 1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.5f;
			y=0; 
			z=0.3f;
			if(Random.Range(0, 10) >= 0){
				if(GetComponent<CharacterController>().isGrounded){
					y=1.2f;

					Houzihitfukong();
				}else{       
					 y=-3.5f;
					z=5.3f;
					if(Random.Range(0, 10) > 5){
						Houzihit6();
					}else{
						Houzihit7();
					}
				}
			}
		}else if(other.gameObject.name == "bing2(Clone)" && tmpd3){
			if(nv1.GetComponent<caozuo_nv1>().enabled){
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(bingtexiao, 0, 0, -55, 1);
				life -= 30;
				if(zhuangtai.pingjia==3){
					life -=2.5f;
				}else if(zhuangtai.pingjia==4){
					life -=5;
				}else if(zhuangtai.pingjia==5){
					life -=10;
				}else if(zhuangtai.pingjia==6){
					life -=17.5f;
				}else if(zhuangtai.pingjia==7){
					life -=25;
				}
        
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0){
					life -=zhuangtai.buff_gongjiadd;
				}
          
				Time.timeScale = 0.9f;   
				gameObject.GetComponent<ShouweilangAnimation>().bingdongtime = 0.5f; 
				gameObject.GetComponent<ShouweilangAnimation>().huoshaotime = 1f;
				gameObject.GetComponent<ShouweilangAnimation>().huoshaopd = 0; 
				zhuangtai.nuqi_nv1 +=0.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "bing2_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				dajitexiao(bingtexiao, 0, 0, -55, 1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.6f;
			y=0; 
			z=0.3f;
			if(Random.Range(0, 10) >= 0){
				if(GetComponent<CharacterController>().isGrounded){  
					z = 1f;
					if(Random.Range(0, 10) > 5){
						Houzihit1();
					}else{
						Houzihit2();
					}
				}else{    
					 y=-3.5f;
					z=1f;
					if(Random.Range(0, 10) > 5){
						Houzihit6();
					}else{
						Houzihit7();
					}
				}
			}
		}else if(other.gameObject.name == "bing2jiansu" && tmpd3){
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(bingtexiao, 0, 0, -55, 1);
				gameObject.GetComponent<ShouweilangAnimation>().bingdongtime = 0.1f; 
				gameObject.GetComponent<ShouweilangAnimation>().huoshaotime = 1f;
				gameObject.GetComponent<ShouweilangAnimation>().huoshaopd = 0;
				tmpd3 = false;
				tm3 = 0;
				PersonAttack_nv1.dazhong = true;
				mintime3 = 0.7f;
				y=0; 
				z= 0f;
		}else if(other.gameObject.name == "bing3(Clone)" && tmpd3){
			if(nv1.GetComponent<caozuo_nv1>().enabled){
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(bingtexiao, 0, 0, -55, 1);
				life -= 100;
				if(zhuangtai.pingjia==3){
					life -=2.5f;
				}else if(zhuangtai.pingjia==4){
					life -=5;
				}else if(zhuangtai.pingjia==5){
					life -=10;
				}else if(zhuangtai.pingjia==6){
					life -=17.5f;
				}else if(zhuangtai.pingjia==7){
					life -=25;
				}
        
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0){
					life -=zhuangtai.buff_gongjiadd;
				}

				Time.timeScale = 0.8f;
				gameObject.GetComponent<ShouweilangAnimation>().bingdongtime = 0.4f; 
				gameObject.GetComponent<ShouweilangAnimation>().huoshaotime = 1f;
				gameObject.GetComponent<ShouweilangAnimation>().huoshaopd = 0;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 8);
				zhuangtai.nuqi_nv1 +=5;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(4, "bing3_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				dajitexiao(bingtexiao, 0, 0, -55, 1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.3f;
			y=0; 
			z=0.3f;
			if(Random.Range(0, 10) >= 0){
				if(GetComponent<CharacterController>().isGrounded){
					z=8;
					Houzihit10();
				}else{
					z=8;
					Houzihit10();
				}
			}
		}else if(other.gameObject.name == "huo1(Clone)" && tmpd3){
			if(nv1.GetComponent<caozuo_nv1>().enabled){
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(huotexiao, 0, 0, -55, 1);
				life -= 20;
				if(zhuangtai.pingjia==3){
					life -=2.5f;
				}else if(zhuangtai.pingjia==4){
					life -=5;
				}else if(zhuangtai.pingjia==5){
					life -=10;
				}else if(zhuangtai.pingjia==6){
					life -=17.5f;
				}else if(zhuangtai.pingjia==7){
					life -=25;
				}
        
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0){
					life -=zhuangtai.buff_gongjiadd;
				}
          
				Time.timeScale = 0.9f;   
				gameObject.GetComponent<ShouweilangAnimation>().huoshaotime = 0.6f; 
				gameObject.GetComponent<ShouweilangAnimation>().bingdongtime = 1f;
				gameObject.GetComponent<ShouweilangAnimation>().bingdongpd = 0;

				MouseLookcc.layuan = true; 
				MouseLookcc.layuanfx = -2;
				zhuangtai.nuqi_nv1 ++;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(2, "huo1_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				dajitexiao(huotexiao, 0, 0, -55, 1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.5f;
			y=0; 
			z=0.3f;
			if(Random.Range(0, 10) >= 0){ 
				y = 3.5f;  
				z=1.3f; 
				if(Random.Range(0, 10) > 5){
					Houzihit6();
				}else{
					Houzihit7();
				}
			}
		}else if(other.gameObject.name == "huo2(Clone)" && tmpd3){
			if(nv1.GetComponent<caozuo_nv1>().enabled){
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(huotexiao, 0, 0, -55, 1);
				life -= 60;
				if(zhuangtai.pingjia==3){
					life -=2.5f;
				}else if(zhuangtai.pingjia==4){
					life -=5;
				}else if(zhuangtai.pingjia==5){
					life -=10;
				}else if(zhuangtai.pingjia==6){
					life -=17.5f;
				}else if(zhuangtai.pingjia==7){
					life -=25;
				}
        
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0){
					life -=zhuangtai.buff_gongjiadd;
				}
          
				gameObject.GetComponent<ShouweilangAnimation>().huoshaotime = 0.3f; 
				gameObject.GetComponent<ShouweilangAnimation>().bingdongtime = 1f;
				gameObject.GetComponent<ShouweilangAnimation>().bingdongpd = 0; 
				zhuangtai.nuqi_nv1 ++;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "huo2_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				dajitexiao(huotexiao, 0, 0, -55, 1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.5f;
			y=0; 
			z=0.3f;
			if(Random.Range(0, 10) >= 0){
				if(GetComponent<CharacterController>().isGrounded){
					z=5;
					if(Random.Range(0, 10) > 5){
						Houzihit3();
					}else{
						Houzihit10();
					}
				}else{
					y = -3.5f;
					z=7;
					if(Random.Range(0, 10) > 5){
						Houzihit6();
					}else{
						Houzihit7();
					}
				}
			}
		}else if(other.gameObject.name == "huo3" && tmpd3){
			if(nv1.GetComponent<caozuo_nv1>().enabled){
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(huotexiao, 0, 0, -55, 1);
				life -= 20;
				if(zhuangtai.pingjia==3){
					life -=2.5f;
				}else if(zhuangtai.pingjia==4){
					life -=5;
				}else if(zhuangtai.pingjia==5){
					life -=10;
				}else if(zhuangtai.pingjia==6){
					life -=17.5f;
				}else if(zhuangtai.pingjia==7){
					life -=25;
				}
        
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0){
					life -=zhuangtai.buff_gongjiadd;
				}
          
				gameObject.GetComponent<ShouweilangAnimation>().huoshaotime = 0.1f; 
				gameObject.GetComponent<ShouweilangAnimation>().bingdongtime = 1f;
				gameObject.GetComponent<ShouweilangAnimation>().bingdongpd = 0;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 5);
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2;
				Time.timeScale = 0.7f;
				zhuangtai.nuqi_nv1 +=0.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f, "huo3_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				dajitexiao(huotexiao, 0, 0, -55, 1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.3f;
			y=0; 
			z=0.3f;
			if(Random.Range(0, 10) >= 0){
				if(GetComponent<CharacterController>().isGrounded){
					z=5;
					if(Random.Range(0, 10) > 5){
						Houzihit3();
					}else{
						Houzihit2();
					}
				}else{
					y = -3.5f;
					z=7;
					if(Random.Range(0, 10) > 5){
						Houzihit6();
					}else{
						Houzihit7();
					}
				}
			}
		}else if(other.gameObject.name == "dazhao1(Clone)" && tmpd3){ 
			zhuangtai.nuqi_nv1 = 0;
			if(nv1.GetComponent<caozuo_nv1>().enabled){
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				dajitexiao(bingtexiao, 0, 0, -55, 1);
				life -= 30;
				if(zhuangtai.pingjia==3){
					life -=2.5f;
				}else if(zhuangtai.pingjia==4){
					life -=5;
				}else if(zhuangtai.pingjia==5){
					life -=10;
				}else if(zhuangtai.pingjia==6){
					life -=17.5f;
				}else if(zhuangtai.pingjia==7){
					life -=25;
				}
        
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0){
					life -=zhuangtai.buff_gongjiadd;
				}
          
				Time.timeScale = 0.9f;   
				gameObject.GetComponent<ShouweilangAnimation>().bingdongtime = 0.9f;
				gameObject.GetComponent<ShouweilangAnimation>().huoshaotime = 1f;
				gameObject.GetComponent<ShouweilangAnimation>().huoshaopd = 0;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, nv1.GetComponent<Animation>()["binghuodazhao"].time+1);
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["binghuodazhao"].time-1.5f; 
				wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "dazhao_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				dajitexiao(bingtexiao, 0, 0, -55, 1);
				life -= 0.5f;
			}
			tmpd3 = false;
			tm3 = 0;
			PersonAttack_nv1.dazhong = true;
			mintime3 = 0.5f;
			y=0; 
			z=0.05f;
			if(Random.Range(0, 10) >= 0){
				if(GetComponent<CharacterController>().isGrounded){ 
					z=0;
					if(Random.Range(0, 10) > 5){
						Houzihit1();
					}else{
						Houzihit2();
					}
				}else{    
					 y=-3.5f;
					z=1;
					if(Random.Range(0, 10) > 5){
						Houzihit6();
					}else{
						Houzihit7();
					}
				}
			}
		}

		// nv2 arrow: destroyed on contact, adding 1 rage either way. Full damage is 8 base, table
		// 1, 2, 4, 7, 10 and a fifth of gongjiadd_nv2. The 0.05 s cooldown lets dense volleys keep
		// landing.
		if(other.gameObject.name == "jian(Clone)" && tmpd4){
			zhuangtai.nuqi_nv2 ++;
			Destroy(other.gameObject);
			if(nv2.GetComponent<caozuo_nv2>().enabled){
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 2);
				dajitexiao(gongtexiao, 0, 0, -55, 1);
				if(Random.Range(0, 10) > 6){
					dajitexiao(xueji1, 86, 135, 55, 1);                
					dajitexiao(xueji2, 178, 135, 55, 1);
				}
				life -= 8;
				if(zhuangtai.pingjia==3){
					life -=1;
				}else if(zhuangtai.pingjia==4){
					life -=2;
				}else if(zhuangtai.pingjia==5){
					life -=4;
				}else if(zhuangtai.pingjia==6){
					life -=7;
				}else if(zhuangtai.pingjia==7){
					life -=10;
				}
        
				life -= zhuangtai.gongjiadd_nv2 * 0.2f;
				if(zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0){
					life -=zhuangtai.buff_gongjiadd * 0.4f;
				}
				// Shows the next pooled jian and resets its showtime. With jiannum at 11, jian[11]
				// is shown and the cursor wraps to 0.
				jian[jiannum].active = true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
				if(jiannum == 11){
					jiannum = 0;
				}else{
					jiannum++;
				}
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				dajitexiao(gongtexiao, 0, 0, -55, 1); 
				life -= 0.5f;
			}
			tmpd4 = false;
			tm4 = 0;              
			PersonAttack_nv2.dazhong = true;
			mintime4 = 0.05f;   
			y=0;
			z=0.3f;
			if(zhuangtai.hard<3){          
				if(GetComponent<CharacterController>().isGrounded){
					z=1f;
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
						Houzihit1();
					}else if(Random.Range(0, 10) > 5){
						Houzihit1();
					}else{
						Houzihit2();
					}
				}else{
					y = 1;
					z=2.3f;
					if(Random.Range(0, 10) > 5){
						Houzihit6();
					}else{
						Houzihit7();
					}
				}
			}else if(nv2.GetComponent<caozuo_nv2>().enabled){
				if(GetComponent<CharacterController>().isGrounded){
					z=1f;
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
						Houzihit1();
					}else if(Random.Range(0, 10) > 5){
						Houzihit1();
					}else{
						Houzihit2();
					}
				}else{
					y = 1;
					z=2.3f;
					if(Random.Range(0, 10) > 5){
						Houzihit6();
					}else{
						Houzihit7();
					}
				}
			}
		}else if(other.gameObject.name == "shengsuocc" && tmpd4 && gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai){    
			if(Vector3.Distance(nv2.transform.position, gameObject.transform.position)<22){
				PersonAttack_nv2.shengzistop = true;
				Destroy(other.gameObject);
				if(nv2.GetComponent<caozuo_nv2>().enabled){
					lianjicc.lianji ++;
					lianjicc.lianjidjs = 1;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4);
					dajitexiao(gongtexiao, 0, 0, -55, 1);
					if(Random.Range(0, 10) > 6){
						dajitexiao(xueji1, 86, 135, 55, 1);                
						dajitexiao(xueji2, 178, 135, 55, 1);
					}
					life -= 4;
					if(zhuangtai.pingjia==3){
						life -=2.5f;
					}else if(zhuangtai.pingjia==4){
						life -=5;
					}else if(zhuangtai.pingjia==5){
						life -=10;
					}else if(zhuangtai.pingjia==6){
						life -=17.5f;
					}else if(zhuangtai.pingjia==7){
						life -=25;
					}
					zhuangtai.nuqi_nv2 += 3;
					wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
				}else{
					dajitexiao(gongtexiao, 0, 0, -55, 1);
					life -= 0.5f;
				}
				tmpd4 = false;
				tm4 = 0;    
				PersonAttack_nv2.dazhong = true;
				mintime4 = 0.05f;   
				y=0;
				z=0.3f;
				if(Random.Range(0, 10) >= 0){
					if(GetComponent<CharacterController>().isGrounded){
						if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
							Houzihit1();
						}else{
							y=2;
							if(Random.Range(0, 10) > 5){
								Houzihit1();
							}else{
								Houzihit2();
							}
						}
					}else{
						y = -1f;
						z=2.3f;
						if(Random.Range(0, 10) > 5){
							Houzihit6();
						}else{
							Houzihit7();
						}
					}
				}
			}
		}else if(other.gameObject.name == "jian_huali1(Clone)" && tmpd4 || other.gameObject.name == "jian_konghuali1(Clone)" && tmpd4){
			if(nv2.GetComponent<caozuo_nv2>().enabled){
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2);
				if(Random.Range(0, 10) > 6){
					dajitexiao(gongtexiao, 0, 0, -55, 1);
					dajitexiao(xueji1, 86, 135, 55, 1);                
					dajitexiao(xueji2, 178, 135, 55, 1);
				}
				life -= 8;
				if(zhuangtai.pingjia==3){
					life -=2;
				}else if(zhuangtai.pingjia==4){
					life -=4;
				}else if(zhuangtai.pingjia==5){
					life -=8;
				}else if(zhuangtai.pingjia==6){
					life -=14;
				}else if(zhuangtai.pingjia==7){
					life -=20;
				}
        
				life -= zhuangtai.gongjiadd_nv2 * 0.5f * 0.8f;
				if(zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0){
					life -=zhuangtai.buff_gongjiadd;
				}
				jian[jiannum].active = true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
				if(jiannum == 11){
					jiannum = 0;
				}else{
					jiannum++;
				}
            
				zhuangtai.nuqi_nv2 += 0.2f;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f, "huali_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				if(Random.Range(0, 10) > 6){
					dajitexiao(gongtexiao, 0, 0, -55, 1);
				}
				life -= 0.5f;
			}
			tmpd4 = false;
			tm4 = 0;              
			PersonAttack_nv2.dazhong = true;
			mintime4 = 0.1f;   
			y=0;
			z=1;
			if(Random.Range(0, 10) >= 0){
				if(GetComponent<CharacterController>().isGrounded){
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
						Houzihit1();
					}else if(Random.Range(0, 10) > 5){
						Houzihit1();
					}else{
						Houzihit2();
					}
				}else{
					z=4;
					y = -2;
					if(Random.Range(0, 10) > 5){
						Houzihit6();
					}else{
						Houzihit7();
					}
				}
			}
		}else if(other.gameObject.name == "jian_zhongji(Clone)" && tmpd4 || other.gameObject.name == "jian_zhongji1(Clone)" && tmpd4){
			if(nv2.GetComponent<caozuo_nv2>().enabled){
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2;
				dajitexiao(gongtexiao, 0, 0, -55, 1);
				if(Random.Range(0, 10) > 5){
					dajitexiao(xueji1, 86, 135, 55, 1);                
					dajitexiao(xueji2, 178, 135, 55, 1);
					if(GetComponent<CharacterController>().isGrounded){
						xueji3.GetComponent<xueji1>().chuxue(gameObject);  
					}
				}
				life -= 35;
				if(zhuangtai.pingjia==3){
					life -=2.5f;
				}else if(zhuangtai.pingjia==4){
					life -=5;
				}else if(zhuangtai.pingjia==5){
					life -=10;
				}else if(zhuangtai.pingjia==6){
					life -=17.5f;
				}else if(zhuangtai.pingjia==7){
					life -=25;
				}
        
				life -= zhuangtai.gongjiadd_nv2 * 0.5f;
				if(zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0){
					life -=zhuangtai.buff_gongjiadd;
				}
				if(BleedBehavior.BloodAmount<0.2f && Random.Range(0, 10) > 5){
					BleedBehavior.BloodAmount+=0.5f; 
				}
			  				
				BleedBehavior.minBloodAmount = 0;  
				zhuangtai.nuqi_nv2 +=5;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(3, "zhongji_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				dajitexiao(gongtexiao, 0, 0, -55, 1);
				life -= 0.5f;
			}
			tmpd4 = false;
			tm4 = 0;              
			PersonAttack_nv2.dazhong = true;
			mintime4 = 0.3f;   
			y=0;
			z=6;
			if(other.gameObject.name == "jian_zhongji(Clone)"){
				if(GetComponent<CharacterController>().isGrounded){
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
						Houzihit1();
					}else if(Random.Range(0, 10) > 5){
						Houzihit1();
					}else{
						Houzihit2();
					}
				}else{
					z= 9;
					y = -2;
					if(Random.Range(0, 10) > 5){
						Houzihit6();
					}else{
						Houzihit7();
					}
				}
			}else if(other.gameObject.name == "jian_zhongji1(Clone)"){ 
				z= 0.2f;
				y= 1;
				Houzihitfukong();    
			}
		}else if(other.gameObject.name == "jian_huali2(Clone)" && tmpd4){
			Destroy(other.gameObject);
			tmpd4 = false;
			tm4 = 0;              
			PersonAttack_nv2.dazhong = true;
			mintime4 = 0.1f;    
			jian_dingshen.SetActiveRecursively(true);
		}else if(other.gameObject.name == "jian_dingshen" && tmpd_nv2dingshen && life>0){
			if(nv2.GetComponent<caozuo_nv2>().enabled){
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 1); 
				dajitexiao(gongtexiao, 0, 0, Random.Range(0, 360), 1);
				if(Random.Range(0, 10) > 6){
					dajitexiao(xueji1, 86, 135, 55, 1);                
					dajitexiao(xueji2, 178, 135, 55, 1);
				}
				life -= 4;
				zhuangtai.nuqi_nv2 += 0.1f;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "suoming_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				dajitexiao(gongtexiao, 0, 0, Random.Range(0, 360), 1);
				life -= 0.1f;
			}
			tmpd_nv2dingshen = false;
			tm_nv2dingshen = 0;              
			PersonAttack_nv2.dazhong = true;
			mintime_nv2dingshen = 0.15f;   
			y=0;
			z=0;
			if(GetComponent<CharacterController>().isGrounded){
				if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
					Houzihit1();
				}else if(Random.Range(0, 10) > 5){
					Houzihit1();
				}else{
					Houzihit2();
				}
			}else{
				if(Random.Range(0, 10) > 5){
					Houzihit6();
				}else{
					Houzihit7();
				}
			}
		}else if(other.gameObject.name == "dazhao1_qy(Clone)" && tmpd4){
			if(nv2.GetComponent<caozuo_nv2>().enabled){
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.6f, 5);
				if(Random.Range(0, 10) > 6){
				dajitexiao(gongtexiao, 0, 0, -55, 1);
				dajitexiao(xueji1, 86, 135, 55, 1);                
				dajitexiao(xueji2, 178, 135, 55, 1);
				}
				life -= 10;
				if(zhuangtai.pingjia==3){
					life -=2.5f;
				}else if(zhuangtai.pingjia==4){
					life -=5;
				}else if(zhuangtai.pingjia==5){
					life -=10;
				}else if(zhuangtai.pingjia==6){
					life -=17.5f;
				}else if(zhuangtai.pingjia==7){
					life -=25;
				}
        
				life -= zhuangtai.gongjiadd_nv2 * 0.5f;
				if(zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0){
					life -=zhuangtai.buff_gongjiadd;
				}
          
				jian[jiannum].active = true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
				if(jiannum == 11){
					jiannum = 0;
				}else{
					jiannum++;
				}
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "dazhao_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				if(Random.Range(0, 10) > 6){
					dajitexiao(gongtexiao, 0, 0, -55, 1);
				}
				life -= 0.5f;
			}
			tmpd4 = false;
			tm4 = 0;              
			PersonAttack_nv2.dazhong = true;
			mintime4 = 0.2f;  
			y=0;
			z=1;
			if(Random.Range(0, 10) >= 0){
				if(GetComponent<CharacterController>().isGrounded){
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
						Houzihit1();
					}else if(Random.Range(0, 10) > 5){
						Houzihit1();
					}else{
						Houzihit2();
					}
				}else{
					z=4;
					y = -2;
					if(Random.Range(0, 10) > 5){
						Houzihit6();
					}else{
						Houzihit7();
					}
				}
			}
		}else if(other.gameObject.name == "dazhao2(Clone)" && tmpd4){
			if(nv2.GetComponent<caozuo_nv2>().enabled){
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 7);
				if(Random.Range(0, 10) > 3){
					dajitexiao(gongtexiao, 0, 0, -55, 1);
					dajitexiao(xueji1, 86, 135, 55, 1);                
					dajitexiao(xueji2, 178, 135, 55, 1);
				}
				life -= 160;
				if(zhuangtai.pingjia==3){
					life -=2.5f;
				}else if(zhuangtai.pingjia==4){
					life -=5;
				}else if(zhuangtai.pingjia==5){
					life -=10;
				}else if(zhuangtai.pingjia==6){
					life -=17.5f;
				}else if(zhuangtai.pingjia==7){
					life -=25;
				}
        
				life -= zhuangtai.gongjiadd_nv2 * 0.5f;
				if(zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0){
					life -=zhuangtai.buff_gongjiadd;
				}
          
				jian[jiannum].active = true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
				if(jiannum == 11){
					jiannum = 0;
				}else{
					jiannum++;
				}
				wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "dazhao_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}else{
				if(Random.Range(0, 10) > 6){
					dajitexiao(gongtexiao, 0, 0, -55, 1);
				}
				life -= 0.5f;
			}
			tmpd4 = false;
			tm4 = 0;              
			PersonAttack_nv2.dazhong = true;
			mintime4 = 0.5f;   
			y=0;
			z=5;
			if(Random.Range(0, 10) >= 0){
				Houzihit10();
			}
		}else if(other.gameObject.name == "qishou1cc(Clone)"  && tmpd3){ 
			lianjicc.lianji ++;
			lianjicc.lianjidjs = 1;
			dajitexiao(huotexiao, 0, 0, -55, 1);
			if(Random.Range(0, 10) > 5){
				dajitexiao(xueji1, 86, 135, 55, 1);                
				dajitexiao(xueji2, 178, 135, 55, 1);
				xueji3.GetComponent<xueji1>().chuxue(gameObject);
			}
			life -= 20;
			if(zhuangtai.pingjia==3){
				life -=2.5f;
			}else if(zhuangtai.pingjia==4){
				life -=5;
			}else if(zhuangtai.pingjia==5){
				life -=10;
			}else if(zhuangtai.pingjia==6){
				life -=17.5f;
			}else if(zhuangtai.pingjia==7){
				life -=25;
			}
        
			life -= zhuangtai.gongjiadd_nv1 * 0.5f;
			if(zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0){
				life -=zhuangtai.buff_gongjiadd;
			}
			
			Time.timeScale = 0.8f;  
			zhuangtai.nuqi_nv1 ++;
			shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			tmpd3 = false;
			tm3 = 0;
			mintime3 = 0.5f;
			y=0; 
			z=0.3f;
			if(Random.Range(0, 10) >= 0){
				if(GetComponent<CharacterController>().isGrounded){
					if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao && GetComponent<ShouweilangAnimation>().state==ShouweilangAnimation.Hero_State.jumpluodi){
						Houzihit1();
					}else{
						y=2;
						z=5.3f;
						Houzihit3();
					}
				}else{
					y = -1.5f;
					z=5.3f;
					if(Random.Range(0, 10) > 5){
						Houzihit6();
					}else{
						Houzihit7();
					}
				}
			}
		}
		else if(other.gameObject.name == "Bip01 L Toe0Nub" && tmpd4 || other.gameObject.name == "Bip01 R Toe0Nub" && tmpd4){
			if(nv2.GetComponent<caozuo_nv2>().enabled){
				lianjicc.lianji ++;
				lianjicc.lianjidjs = 1;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2;
				dajitexiao(texiao2, 0, 0, -55, 1);
				if(Random.Range(0, 10) > 5){
					dajitexiao(xueji1, 86, 135, 55, 1);                
					dajitexiao(xueji2, 178, 135, 55, 1);
					if(GetComponent<CharacterController>().isGrounded){
						xueji3.GetComponent<xueji1>().chuxue(gameObject);  
					}
				}
				if(zhuangtai.pingjia==3){
					life -=2.5f;
				}else if(zhuangtai.pingjia==4){
					life -=5;
				}else if(zhuangtai.pingjia==5){
					life -=10;
				}else if(zhuangtai.pingjia==6){
					life -=17.5f;
				}else if(zhuangtai.pingjia==7){
					life -=25;
				}
        
				life -= zhuangtai.gongjiadd_nv2 * 0.5f;
				if(zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0){
					life -=zhuangtai.buff_gongjiadd;
				}
				if(BleedBehavior.BloodAmount<0.2f && Random.Range(0, 10) > 5){
					BleedBehavior.BloodAmount+=0.5f; 
				}

				BleedBehavior.minBloodAmount = 0;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(3, "zhongji_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}tmpd4 = false;
			tm4 = 0;              
			PersonAttack_nv2.dazhong = true;
			if(nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time<2.2f){
				mintime4 = 0.25f;   
				z = 0.2f;
				y = 0.1f;
				Houzihitfukong();  
				life -= 15;
			}else{
				mintime4 = 0.1f;   
				z = 1f;
				y = 0.22f;
				Houzihitfukong();                
				life -= 25;
			}
		}   
	
		// Death handling, reached by every call whose damage left life at zero or below. The death
		// effect spawns at height 0.5 with zhuangtai.red and 1.5 otherwise, grounded or airborne
		// version.
		if(life<=0){ 
			if(zhuangtai.red){
				if(GetComponent<CharacterController>().isGrounded){
					dajitexiao(siwang, 0,195,-5, 0.5f);
				}else{
					dajitexiao(siwangkong, 0,195,-5, 0.5f);
				}
			}else{
				if(GetComponent<CharacterController>().isGrounded){
					dajitexiao(siwang, 0,195,-5, 1.5f);
				}else{
					dajitexiao(siwangkong, 0,195,-5, 1.5f);
				}
			}

			// jingyuan is pointed at ShouweilangCaozuo's target, the hero this enemy was
			// following, and then opened.
			jingyuan.GetComponent<jinghua_open>().target = gameObject.GetComponent<ShouweilangCaozuo>().target.gameObject;
			jingyuan.GetComponent<jinghua_open>().open(); 
			// Static on guai, cleared on each death.
			guai.chouhen = 0;
			// Moved far out of the scene first, because Destroy only takes effect at the end of
			// the frame.
			gameObject.transform.position = new Vector3(10000, -10000, 100000);
			// Slows global time to 0.3 only when the followed hero's caozuo component is enabled.
			if(gameObject.GetComponent<ShouweilangCaozuo>().target == nv2){
				if(nv2.GetComponent<caozuo_nv2>().enabled){
					Time.timeScale = 0.3f;
				}
			}else if(gameObject.GetComponent<ShouweilangCaozuo>().target == nan1){
				if(nan1.GetComponent<caozuo_nan1>().enabled){
					Time.timeScale = 0.3f;
				}
			}else if(gameObject.GetComponent<ShouweilangCaozuo>().target == nan2){
				if(nan2.GetComponent<caozuo_nan2>().enabled){
					Time.timeScale = 0.3f;
				}
			}else if(gameObject.GetComponent<ShouweilangCaozuo>().target == nv1){
				if(nv1.GetComponent<caozuo_nv1>().enabled){
					Time.timeScale = 0.3f;
				}
			}
			Destroy(gameObject);
		}
		// Puts life back to the snapshot when kongzhongdiaoxue is set and the controller is
		// grounded; the death check above has already run.
		if(kongzhongdiaoxue && GetComponent<CharacterController>().isGrounded){
				life = lifekongpd;
		}
	}
	
	/// <summary>
	/// Public tick that costs 1 life, counts combo and flinches the enemy in place with z 0, hit1
	/// or hit2 evenly. It does not check tmpd3, but it closes nv1's cooldown window for 0.05 s.
	/// </summary>
	public void huoshao(){
		tmpd3 = false;
		tm3 = 0;
		PersonAttack_nv1.dazhong = true;
		mintime3 = 0.05f;
		life -=1;
		lianjicc.lianji ++;
		lianjicc.lianjidjs = 1;
		z=0;
		if(Random.Range(0, 10) < 5){
			Houzihit1();
		}else{
			Houzihit2();
		} 
	}
	
	/// <summary>
	/// The y and z parameters hide the knockback fields, so inside this method they are rotation
	/// offsets. Example: own rotation (0, 90, 0) with offsets (86, 135, 55) spawns at (86, 225,
	/// 55).
	/// </summary>
	void dajitexiao(GameObject texiao, float x, float y, float z, float posy){
		// While zhuangtai.red is false, prefabs with these blood names are not spawned at all.
		if(zhuangtai.red == false){
			if(texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || 
			texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue"){
				return;
			}
		}
		Vector3 aa = transform.rotation.eulerAngles;
		aa += new Vector3(x, y, z);
        cc.eulerAngles = aa;
		// Spawned posy units above the enemy's position. The copy is not parented, so it stays put
		// when the enemy moves.
		Instantiate(texiao, transform.position + new Vector3(0, posy, 0), cc);
	}
	/// <summary>
	/// Reused for every spawn; only its eulerAngles are set before each Instantiate.
	/// </summary>
	Quaternion cc = new Quaternion();
}
