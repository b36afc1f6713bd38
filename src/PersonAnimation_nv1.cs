/*
 * Drives a CharacterController character as a state machine over Hero_State. FixedUpdate picks a
 * routine for the current state, which plays a legacy Animation clip and sets moveDirection from
 * that clip's playback time, then adds gravity. Update applies moveDirection through
 * controller.Move and, depending on maincc.gamenum, switches between direct control, the
 * caozuo_nv1ai component, and a NavMeshAgent paired with the xunlu_nv1 object. Most states end by
 * comparing clip time against clip length minus a margin and fps.ccyanchi, and turning reads WASD
 * or the Vertical/Horizontal axes relative to the target transform.
 */
using UnityEngine;

public class PersonAnimation_nv1 : MonoBehaviour
{
	/// <summary>
	/// Turning reference: zhuan and jumpfx take target's x and z at this object's own height, and
	/// face away from that point before adding a yaw offset.
	/// </summary>
	public Transform target;
	/// <summary>
	/// Enemy to face in attackzhuan. It is cleared on every physics step in gamenum 1, and cleared
	/// in Update once it is more than 100 units away.
	/// </summary>
	public Transform target_guai;
	

	
	
	// Character's current state
		public Hero_State state = Hero_State.idle;
	public enum Hero_State
	{
		idle, ting, run, runguodu,runguodu1, chongfeng, jumpqitiao, 
        jump2ci, jump2ci2, jumpdaiji, jumpluodi, attack, hit, die, xiapiluodi, mo
    }

	/// <summary>
	/// Multiplies only the grounded moveDirection, after it is turned to world space. For example,
	/// run sets z to deltaTime*3.6, which at a 0.02 s step is 0.072; times 600 that is 43.2, and
	/// Update then scales it again by frame deltaTime and zhuangtai.ysbs.
	/// </summary>
	public float speed = 600.0f;
	public float jumpSpeed = 8.0f;
	/// <summary>
	/// Subtracted on each physics step, scaled by xiaoluospeed and zhuangtai.ysbs_zhongli. It is
	/// skipped during jumpqitiao and attack, and while zhuangtai.budiao is set.
	/// </summary>
	public float gravity = 2000f;
	/// <summary>
	/// Grounded moveDirection is rebuilt from movey and movez on every step. ting writes movez;
	/// jump3, xiapiluodi and die set it to zero.
	/// </summary>
	public float movez;
	public float movey;
    
	public Vector3 moveDirection = Vector3.zero;
	public CharacterController controller;
	/// <summary>
	/// Airborne timer: once it passes 0.15 s, the state becomes jumpdaiji. It is reset to 0 on
	/// ground unless it equals -2, and Update sets it to -1 on Escape or Return.
	/// </summary>
	private float xialuotime;
	public float height;
	/// <summary>
	/// Accumulates time outside attack, hit, jump2ci, jump2ci2 and xiapiluodi, and drops to 0 in
	/// any of them.
	/// </summary>
	private float tilitimepd;	
	public GameObject fazhu;
	/// <summary>
	/// Fall multiplier on gravity. In jumpdaiji it grows by 1.4 per second until it is no longer
	/// below 2, which takes about 0.71 s from 1. In every other state it is reset to 1.
	/// </summary>
	private float xiaoluospeed=1;
	public GameObject target_xunlu;
	
	public GameObject xunlu_nv1;
	/// <summary>
	/// Edge flag, so the 0.4 lift in Update happens only on the first frame that caozuo_nv1 is
	/// enabled.
	/// </summary>
	private float huanrentime;
	/// <summary>
	/// Countdown that starts at 2 s and is reset to 0.5 s by Escape or Return. jump2 plays the
	/// landing clip only after it goes negative; before that, touching ground goes straight to
	/// idle.
	/// </summary>
	private float kaishiluodi = 2;
	
	
	/// <summary>
	/// Idle timer: after 5 s, idle plays putongdaiji instead of zhandoudaiji. Attack and hit reset
	/// it to 0, while run and jumpqitiao set it to 6, so the next idle starts with putongdaiji.
	/// </summary>
	public float xxdaijipd;
	System.Random daijisj = new System.Random();
	private int sj;
	/// <summary>
	/// Forward rate used by run. It is 3.9 inside two clip windows and eases toward 3.4 outside
	/// them.
	/// </summary>
	private float runslow = 4;
	public float qitiaosudu=0.01f;
	/// <summary>
	/// Set to 1 on landing in jump2, and lowered by 8 per second in every state except jumpluodi.
	/// </summary>
	public float qitiaopd;
	/// <summary>
	/// Time spent off the ground, counted in the airborne branch of FixedUpdate; jump3 and
	/// xiapiluodi reset it to 0.
	/// </summary>
	private float luodipd;
	private string luodi;
    // Use this for initialization
    void Start () {
		
		moveDirection = Vector3.zero;
		state = Hero_State.idle;
            Cursor.visible = false;
		// Starts with the agent off so that only the CharacterController moves the body; Update
		// turns it on in gamenum 1.
		gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled =false;
    }
    void FixedUpdate(){
		if (maincc.gamenum == 1){
		target_guai = null;
		}
		// In gamenum 1 with caozuo_nv1 off, the whole step is skipped. Update also skips Move
		// under the same condition, so the stale moveDirection is not applied.
		if (GetComponent<caozuo_nv1>().enabled!=true && maincc.gamenum == 1){
		return;
		}
		if (state == Hero_State.attack || state == Hero_State.hit){
		xxdaijipd = 0;
		}
		if (state == Hero_State.run || state == Hero_State.jumpqitiao ){
		xxdaijipd = 6;
		}
		
		// fazhu is shown only while idle with zhandoudaiji or xiuxiandaiji1 playing. During attack
		// it keeps whatever it last had.
		if ((state == Hero_State.idle && gameObject.GetComponent<Animation>().IsPlaying("zhandoudaiji"))||(state == Hero_State.idle &&gameObject.GetComponent<Animation>().IsPlaying("xiuxiandaiji1"))){
			
			fazhu.SetActive(true);
		}
		else if (state != Hero_State.attack){
			fazhu.SetActive(false);
		}
		// Any of these five states pauses and clears the counter.
		if (state != Hero_State.attack && state != Hero_State.hit && state != Hero_State.jump2ci && state != Hero_State.jump2ci2 && state != Hero_State.xiapiluodi){
		tilitimepd += Time.deltaTime;
		}
		else{
		tilitimepd = 0;
		}

		
		// Assign variables
			
		controller = GetComponent<CharacterController>();
		// On ground, moveDirection is rebuilt from movey and movez, then the state routine may
		// overwrite it. Afterwards it is turned from local to world space and scaled by speed.
		// States not listed (attack, hit, jumps) keep the rebuilt vector.
		if (controller.isGrounded){
		// -2 is left untouched, so only other values are cleared on landing.
		if (xialuotime != -2){
		xialuotime = 0;}
		moveDirection = new Vector3(0,movey,movez);
		
		if (state == Hero_State.idle){
			idle ();
		}
		else if (state == Hero_State.run){	
			run ();}
		else if (state == Hero_State.chongfeng){	
			chongfeng ();}
		else if (state == Hero_State.runguodu){	
			runguodu ();}
		else if (state == Hero_State.runguodu1){	
			runguodu1 ();}
		else if (state == Hero_State.ting){	
			ting ();}
		else if (state == Hero_State.xiapiluodi){	
				xiapiluodi();}
		else if (state == Hero_State.die){	
			die ();}

		moveDirection = transform.TransformDirection(moveDirection);
		moveDirection *= speed;
		}
		else{
			// Fall timing runs in neither gamenum 4 nor uncontrolled gamenum 1.
			if (!(maincc.gamenum == 1 && GetComponent<caozuo_nv1>().enabled!=true) && maincc.gamenum != 4){
			luodipd += Time.deltaTime;
			// In the air, attack and hit keep their movez/movey push in world space at full speed
			// instead of drifting.
			if (state == Hero_State.attack || state == Hero_State.hit){
				
				moveDirection = new Vector3(0,movey,movez);
				moveDirection = transform.TransformDirection(moveDirection);
				moveDirection *= speed;

			}
			else if (state != Hero_State.jumpqitiao && state != Hero_State.jump2ci && state != Hero_State.jump2ci2 && state != Hero_State.hit&& state != Hero_State.jumpluodi){
				xialuotime += Time.deltaTime;
				// For example, running off a ledge leaves run in place for 0.15 s of air time
				// before switching to jumpdaiji. The jump states and jumpluodi are excluded,
				// because they manage their own air phase.
				if (xialuotime > 0.15){
					state = Hero_State.jumpdaiji;
				}
			}
			}
			
		}
		
			
		
	
		// Air steering starts only after the first 0.2 s of the take-off clip. jump1 runs after
		// jumpfx, so its vertical value wins over the y that jumpfx carried through.
		if (state == Hero_State.jumpqitiao){
			        if(GetComponent<Animation>()["jumpqitiao"].time > 0.2)
					{
						jumpfx(0.8f);
					}
		jump1 ();
			
			
		}
		
		else if (state == Hero_State.jumpdaiji){
		// The num factor scales air control: 0.5 while falling, 0.8 on take-off, 1.5 in double
		// jumps. For example, with jumpSpeed 8, a 0.02 s step and num 1.5, forward becomes
		// 8*0.02*1.2*1.5 = 0.288 before Update's own scaling.
		jumpfx(0.5f);
			jump2 ();
			
		}
		
		else if (state == Hero_State.jump2ci){
			jumpfx(1.5f);
			jump2ci ();
			
		}
		
		else if (state==Hero_State.jump2ci2){
		jumpfx(1.5f);
			jump2ci2();
		}
		else if (state==Hero_State.jumpluodi){
			jump3();
			
		}
		// Apply gravity
		if (state != Hero_State.jumpqitiao && state != Hero_State.attack && !zhuangtai.budiao){
        // With the default 2000, a 0.02 s step, xiaoluospeed 1 and ysbs_zhongli 1, y drops by 40
        // per step. Airborne, this builds up step after step; on ground it is discarded when
        // moveDirection is rebuilt.
        moveDirection.y -= gravity * Time.deltaTime*xiaoluospeed*zhuangtai.ysbs_zhongli;}
		if (state == Hero_State.jumpdaiji){
		if (xiaoluospeed <2){
		xiaoluospeed += Time.deltaTime*1.4f;
		}
		}
		
		else{
		xiaoluospeed =1;}
		if (state != Hero_State.jumpluodi)
		{
			// Paused during jumpluodi, and otherwise running down from the 1 set on landing.
			qitiaopd -= Time.deltaTime * 8;
		}
	     
		
		
		
    }
	

    // Update is called once per frame
    void Update () {
		
		// Escape or Return gives a short 0.5 s window in which a landing goes straight to idle.
		if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Return)){
		xialuotime = -1;
		kaishiluodi = 0.5f;
		}
		kaishiluodi -= Time.deltaTime;
		// With both control components off, the body is forced to idle unless it is hit, or
		// PersonAttack_nv1 is in miss, fangyu1 or dazhao1_1.
		if (GetComponent<caozuo_nv1>().enabled == false && GetComponent<caozuo_nv1ai>().enabled == false && GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.miss && state!=Hero_State.hit &&GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.fangyu1 && GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.dazhao1_1){
			state = Hero_State.idle;
			
		}
		if (maincc.gamenum != 4){
			if (GetComponent<caozuo_nv1>().enabled == true){
			if (huanrentime == 0){
			// Lifts the body 0.4 units once, when control switches to caozuo_nv1, and not on later
			// frames.
			gameObject.transform.position += new Vector3(0,0.4f,0);
			}
			huanrentime = 1;
			}
			else{
			huanrentime = 0;
			}
		}
		// Movement is applied here, at frame rate, using the vector built in FixedUpdate. The
		// controller check stops any move before the first physics step has fetched it.
		if (!(maincc.gamenum == 1 && GetComponent<caozuo_nv1>().enabled!=true) && controller){
		controller.Move(moveDirection * Time.deltaTime*zhuangtai.ysbs);
		
		}
		
		// Mode 1: when the camera follows the character named "welnetro", pathfinding is turned off;
		// otherwise the follower is active and the NavMeshAgent is enabled only once
		// xunlu_zhuangtai is 1.
		if (maincc.gamenum == 1){		
			if (target_xunlu.GetComponent<MouseLookcc>().person.name == "welnetro"){
				xunlu_nv1.SetActive(false);
				xunlu_nv1.GetComponent<xunlu_nv1>().xunlu_zhuangtai = 1;
				gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled =false;
				gameObject.GetComponent<CharacterController>().radius =0.35f;}
			else{
				xunlu_nv1.SetActive(true);
				if (xunlu_nv1.GetComponent<xunlu_nv1>().xunlu_zhuangtai == 1){
			gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled =true;}
				gameObject.GetComponent<CharacterController>().radius =0.35f;}
				// In gamenum 1 the AI component is turned off in both branches.
				gameObject.GetComponent<caozuo_nv1ai>().enabled =false;
		}
		else if (maincc.gamenum == 2){
			xunlu_nv1.SetActive(false);
			xunlu_nv1.GetComponent<xunlu_nv1>().xunlu_zhuangtai = 1;
			gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled =false;
			if (target_xunlu.GetComponent<MouseLookcc>().person.name !="welnetro")
			{
				gameObject.GetComponent<caozuo_nv1ai>().enabled =true;}
			else{
				gameObject.GetComponent<caozuo_nv1ai>().enabled =false;}
			gameObject.GetComponent<CharacterController>().radius =0.0001f;
		}
		else if (maincc.gamenum == 3 || maincc.gamenum == 4){
			xunlu_nv1.SetActive(false);
			xunlu_nv1.GetComponent<xunlu_nv1>().xunlu_zhuangtai = 1;
			gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled =false;
			if (target_xunlu.GetComponent<MouseLookcc>().person.name =="welnetro")
			{
				gameObject.GetComponent<CharacterController>().radius =0.35f;}
		}
		if (target_guai != null){
			// 10000 is 100 squared, so the target is dropped beyond 100 units.
			if (Vector3.SqrMagnitude(gameObject.transform.position - target_guai.position) >10000){
				target_guai = null;
			}
		}
    }
    void idle(){
	// A small downward y keeps the controller pressed onto the ground, so isGrounded stays true.
	moveDirection = new Vector3(0f,-Time.deltaTime*5f,0);
			xxdaijipd += Time.deltaTime;
			if (xxdaijipd > 5){
				// Each idle clip uses CrossFade only near its start (time under 0.2) and Play
				// after that, so the blend is not restarted on every step.
				if (GetComponent<Animation>()["putongdaiji"].time <0.2f){
				GetComponent<Animation>().CrossFade ("putongdaiji",0.2f);
				}
				else{
					GetComponent<Animation>().Play ("putongdaiji");
				}
				sj = UnityEngine.Random.Range (0,100);
				
				}
				else{
				if (GetComponent<Animation>()["zhandoudaiji"].time <0.2f){
				GetComponent<Animation>().CrossFade ("zhandoudaiji",0.2f);
				}
				else{
					GetComponent<Animation>().Play ("zhandoudaiji");
				}
				}
					// Rolls z back toward upright at 35 degrees per second. Angles in (0.1, 90) go
					// down and angles in (270, 359.9) go up, since eulerAngles wraps negative roll
					// into the 270–360 range.
					if (transform.eulerAngles.z > 0.1f && transform.eulerAngles.z < 90){
					transform.eulerAngles -= new Vector3(0,0,Time.deltaTime*35);
					}
					else if (transform.eulerAngles.z < 359.9f && transform.eulerAngles.z > 270){
						transform.eulerAngles += new Vector3(0,0,Time.deltaTime*35);
					}
					// Under direct control, idle clears PersonAttack_nv1.dazhong and restores
					// normal time scale.
					if (GetComponent<caozuo_nv1>().enabled == true){
						PersonAttack_nv1.dazhong = false;
						Time.timeScale = 1;
					}
	}
	
	
	
	void ting(){
	GetComponent<Animation>()["ting"].speed = 1.1f;
		GetComponent<Animation>().Play ("ting");
		
		
	// Moves forward only during the first 1.3 s of the clip; after that movez is zero.
	if (GetComponent<Animation>()["ting"].time >0 && GetComponent<Animation>()["ting"].time<1.3f){
    movez = Time.deltaTime*3;
	}
	else{
	movez = 0;
	}
	// The state ends 0.1 s plus fps.ccyanchi before the clip's length.
	if (GetComponent<Animation>()["ting"].time > GetComponent<Animation>()["ting"].length-0.1f-fps.ccyanchi){
	state = Hero_State.idle;}
	
	
	}
	void run(){
	GetComponent<Animation>()["run"].speed = 1.1f;
		if (GetComponent<Animation>()["run"].time < 0.2f){
		GetComponent<Animation>().CrossFade ("run",0.2f);}
		else{
		GetComponent<Animation>().Play ("run");}

		
	// Two windows in the run clip (0.1–0.3 s and 0.65–0.85 s) push at 3.6. Between them the rate
	// eases toward 3.4; for example, at a 0.02 s step the lerp factor is 0.5, so 3.9 goes to 3.65,
	// then 3.525.
	if ( GetComponent<Animation>()["run"].time >0.1 && GetComponent<Animation>()["run"].time <0.3f){
	moveDirection = new Vector3(0f,-0.01f,Time.deltaTime*3.6f);
	runslow = 3.9f;
	}
	else if ( GetComponent<Animation>()["run"].time >0.65 && GetComponent<Animation>()["run"].time <0.85f){
	moveDirection = new Vector3(0f,-0.01f,Time.deltaTime*3.6f);
		runslow = 3.9f;
	}
	else{
		runslow = Mathf.Lerp(runslow,3.4f,Time.deltaTime*25);
	moveDirection = new Vector3(0f,-0.01f,Time.deltaTime*runslow);
	}
	if (GetComponent<caozuo_nv1>().enabled == true){
		zhuan ();
	}
		if (GetComponent<caozuo_nv1>().enabled == true){	
	PersonAttack_nv1.dazhong = false;
	Time.timeScale = 1;}
	}
	
	
	/// <summary>
	/// Dash at a fixed forward rate of 7, always steered by zhuan.
	/// </summary>
	void chongfeng(){
	GetComponent<Animation>()["chongfeng"].speed = 1.0f;
		GetComponent<Animation>().CrossFade ("chongfeng",0.2f);
	moveDirection = new Vector3(0f,-0.01f,Time.deltaTime*7);

	zhuan ();

	// Wraps clip time back by one length, so the dash animation loops while the state lasts.
	if (GetComponent<Animation>()["chongfeng"].time > GetComponent<Animation>()["chongfeng"].length){
	GetComponent<Animation>()["chongfeng"].time -= GetComponent<Animation>()["chongfeng"].length;
	}

	

	
	
	}
	
	void runguodu(){
	GetComponent<Animation>()["daiji_guodu"].speed = 1.2f;
	GetComponent<Animation>().CrossFade ("daiji_guodu",0.2f);
	// Stops forward motion and hands over to idle 0.15 s plus fps.ccyanchi before the clip ends.
	moveDirection = new Vector3(0f,-0.01f,0);
	if (GetComponent<Animation>()["daiji_guodu"].time > GetComponent<Animation>()["daiji_guodu"].length-0.15f-fps.ccyanchi){
	state = Hero_State.idle;}
	}
	
	void runguodu1(){
	GetComponent<Animation>()["shoushi"].speed = 2.1f;
	GetComponent<Animation>().CrossFade ("shoushi",0.2f);
	moveDirection = new Vector3(0f,-0.01f,Time.deltaTime*5);
	zhuan ();
	// Switches to run 0.55 s plus fps.ccyanchi before the clip ends, so the run clip blends in
	// early.
	if (GetComponent<Animation>()["shoushi"].time > GetComponent<Animation>()["shoushi"].length-0.55f-fps.ccyanchi){
	state = Hero_State.run;}
	}
	/// <summary>
	/// Turns the body only under direct control. The base facing points away from target on the
	/// horizontal plane and is tilted by qingxieshenti; a yaw offset is then added per input: W 0,
	/// W+A -45, W+D +45, S+A -135, S+D +135, S 180, A -90, D +90. Diagonal checks come first, so
	/// they win over single keys, and single-axis checks need full deflection (exactly 1 or -1).
	/// </summary>
	public void zhuan(){
	if (GetComponent<caozuo_nv1>().enabled == true){
	Vector3 target_dd;
			target_dd = new Vector3(target.position.x,transform.position.y,target.position.z);
			Quaternion rotation;
            rotation = new Quaternion ();
			if((Input.GetKey("w") && Input.GetKey("a")|| Input.GetAxis("Vertical")>0 && Input.GetAxis("Horizontal")<0)){
            rotation = Quaternion.LookRotation (transform.position - target_dd); 
			rotation = qingxieshenti(rotation,target_dd);
			rotation.eulerAngles = rotation.eulerAngles - new Vector3 (0,45f,0);}
			else if((Input.GetKey("w") && Input.GetKey("d")||Input.GetAxis("Vertical")>0 && Input.GetAxis("Horizontal")>0)){
			rotation = Quaternion.LookRotation (transform.position - target_dd);
			rotation = qingxieshenti(rotation,target_dd);
			rotation.eulerAngles = rotation.eulerAngles + new Vector3 (0,45,0);
			}
			else if((Input.GetKey("s") && Input.GetKey("a")||Input.GetAxis("Vertical")<0 && Input.GetAxis("Horizontal")<0)){
			rotation = Quaternion.LookRotation (transform.position - target_dd);
			rotation = qingxieshenti(rotation,target_dd);
			rotation.eulerAngles = rotation.eulerAngles - new Vector3 (0,135,0);
			}
			else if((Input.GetKey("s") && Input.GetKey("d")||Input.GetAxis("Vertical")<0 && Input.GetAxis("Horizontal")>0)){
			rotation = Quaternion.LookRotation (transform.position - target_dd);
			rotation = qingxieshenti(rotation,target_dd);
			rotation.eulerAngles = rotation.eulerAngles + new Vector3 (0,135,0);
			}
			else if((Input.GetKey("w")||Input.GetAxis("Vertical")==1)){
			rotation = Quaternion.LookRotation (transform.position - target_dd);
			rotation = qingxieshenti(rotation,target_dd);
			}
			else if((Input.GetKey("s")||Input.GetAxis("Vertical")==-1)){
			rotation = Quaternion.LookRotation (transform.position - target_dd); 
			rotation = qingxieshenti(rotation,target_dd);
			rotation.eulerAngles = rotation.eulerAngles + new Vector3 (0,180,0);
			}
			else if((Input.GetKey("a")||Input.GetAxis("Horizontal")==-1)){
			rotation = Quaternion.LookRotation (transform.position - target_dd); 
			rotation = qingxieshenti(rotation,target_dd);
			rotation.eulerAngles = rotation.eulerAngles - new Vector3 (0,90,0);
			}
			else if((Input.GetKey("d")||Input.GetAxis("Horizontal")==1)){
			rotation = Quaternion.LookRotation (transform.position - target_dd); 
			rotation = qingxieshenti(rotation,target_dd);
			
			rotation.eulerAngles = rotation.eulerAngles + new Vector3 (0,90,0);}
			if (!GetComponent<caozuo_nv1>().zhuangle){
            // caozuo_nv1.zhuangle raises the turn rate from 18 to 118, for a near-instant snap.
            transform.rotation = Quaternion.Slerp (transform.rotation,rotation, Time.deltaTime * 18); }//This is the value that controlls the rotation speed.
			else{
			transform.rotation = Quaternion.Slerp (transform.rotation,rotation, Time.deltaTime * 118);}}
}
	
	/// <summary>
	/// Take-off curve keyed to clip time. From 0.15 to 0.25 s, y is jumpSpeed*dt*2.2 (0.352 at
	/// jumpSpeed 8 and a 0.02 s step); then ×1 up to 0.35 s; ×0.4 with the clip slowed to 0.8 up to
	/// 0.45 s; then a slight descent with the clip at 0.6. Later windows are checked first, so each
	/// time falls into exactly one branch.
	/// </summary>
	void jump1(){
	GetComponent<Animation>()["jumpqitiao"].speed = 1.0f;
		GetComponent<Animation>().CrossFade ("jumpqitiao",qitiaosudu);
		
	
	if (GetComponent<Animation>()["jumpqitiao"].time > 0.15f && GetComponent<Animation>()["jumpqitiao"].time <0.25f){
	moveDirection.y = jumpSpeed * Time.deltaTime*2.2f;
	}
	else if (GetComponent<Animation>()["jumpqitiao"].time >0.45f ){
		moveDirection.y = -jumpSpeed * Time.deltaTime*0.2f;
		GetComponent<Animation>()["jumpqitiao"].speed = 0.6f;
	}
	else if (GetComponent<Animation>()["jumpqitiao"].time >0.35f){
		moveDirection.y = jumpSpeed * Time.deltaTime*0.4f;
		GetComponent<Animation>()["jumpqitiao"].speed = 0.8f;
	}
	else if (GetComponent<Animation>()["jumpqitiao"].time >0.25f){
	moveDirection.y = jumpSpeed * Time.deltaTime*1;
	GetComponent<Animation>()["jumpqitiao"].speed = 1f;
	}
	// Hands over to the falling state jumpdaiji near the end of the clip.
	if (GetComponent<Animation>()["jumpqitiao"].time > GetComponent<Animation>()["jumpqitiao"].length-0.15f-fps.ccyanchi){
	state = Hero_State.jumpdaiji;}

	}
	
	/// <summary>
	/// The double-jump lift is rewritten on each step before gravity is subtracted, with windows
	/// ×0.1, ×3, ×1.8 and ×1.4 up to 0.8 s of clip time. After 0.8 s the y value is no longer
	/// reset, so gravity accumulates.
	/// </summary>
	void jump2ci(){
		GetComponent<Animation>()["kongzhongerliantiao1"].speed = 1.6f;
	GetComponent<Animation>().Play ("kongzhongerliantiao1");
	if (GetComponent<Animation>()["kongzhongerliantiao1"].time <0.3f){
	moveDirection.y = jumpSpeed * Time.deltaTime*0.1f;
	}
	else if (GetComponent<Animation>()["kongzhongerliantiao1"].time >0.3f && GetComponent<Animation>()["kongzhongerliantiao1"].time <0.6f){
	moveDirection.y = jumpSpeed * Time.deltaTime*3f;
	}
	else if (GetComponent<Animation>()["kongzhongerliantiao1"].time >0.6f && GetComponent<Animation>()["kongzhongerliantiao1"].time <0.7f){
	moveDirection.y = jumpSpeed * Time.deltaTime*1.8f;
	}
	else if (GetComponent<Animation>()["kongzhongerliantiao1"].time >0.7f && GetComponent<Animation>()["kongzhongerliantiao1"].time <0.8f){
	moveDirection.y = jumpSpeed * Time.deltaTime*1.4f;
	}
	if (GetComponent<Animation>()["kongzhongerliantiao1"].time > GetComponent<Animation>()["kongzhongerliantiao1"].length-0.1f-fps.ccyanchi){
	state = Hero_State.jumpdaiji;}
	}
	/// <summary>
	/// Same timing and exit rule as jump2ci, on the second double-jump clip.
	/// </summary>
	void jump2ci2(){
	GetComponent<Animation>()["kongzhongerliantiao2"].speed = 1.6f;
	GetComponent<Animation>().Play ("kongzhongerliantiao2");
	if (GetComponent<Animation>()["kongzhongerliantiao2"].time <0.3f){
	moveDirection.y = jumpSpeed * Time.deltaTime*0.1f;
	}
	else if (GetComponent<Animation>()["kongzhongerliantiao2"].time >0.3f && GetComponent<Animation>()["kongzhongerliantiao2"].time <0.6f){
	moveDirection.y = jumpSpeed * Time.deltaTime*3f;
	}
	else if (GetComponent<Animation>()["kongzhongerliantiao2"].time >0.6f && GetComponent<Animation>()["kongzhongerliantiao2"].time <0.7f){
	moveDirection.y = jumpSpeed * Time.deltaTime*1.8f;
	}
	else if (GetComponent<Animation>()["kongzhongerliantiao2"].time >0.7f && GetComponent<Animation>()["kongzhongerliantiao2"].time <0.8f){
	moveDirection.y = jumpSpeed * Time.deltaTime*1.4f;
	}
	if (GetComponent<Animation>()["kongzhongerliantiao2"].time > GetComponent<Animation>()["kongzhongerliantiao2"].length-0.1f-fps.ccyanchi){
	state = Hero_State.jumpdaiji;}
	}
	
	void jump2(){
	GetComponent<Animation>()["kongzhongdaiji"].speed = 0.8f;
	GetComponent<Animation>().CrossFade ("kongzhongdaiji",0.2f);	
		// Landing sets qitiaopd to 1. It plays the landing clip only once the kaishiluodi
		// countdown has gone negative; otherwise it goes straight to idle.
		if (controller.isGrounded){
			qitiaopd = 1;
			if (kaishiluodi<0)
			{
				state = Hero_State.jumpluodi;
			}
			else
			{
				state = Hero_State.idle;
			}
		}
	}
	void jump3(){
		// luodi is assigned only when some air time was counted, and luodipd is then cleared so
		// this runs once per landing.
		if (luodipd != 0)
		{

			if (luodipd>4)
			{
				luodi="jumpluodi";
				GetComponent<Animation>()[luodi].speed = 0.8f;
				luodipd = 0;
			}
			else
			{
				luodi="jumpluodi";
				GetComponent<Animation>()[luodi].speed = 0.8f;
				luodipd = 0;
			}
		}
		movez = 0;
	try{
		GetComponent<Animation>().Play ("jumpluodi");
	}catch
	{
	}
		// Eases pitch toward 0, steps roll back toward upright, and finally forces pitch to 0.
		transform.eulerAngles = Vector3.Lerp(transform.eulerAngles,new Vector3(0,transform.eulerAngles.y,transform.eulerAngles.z),Time.deltaTime*10);
			if (transform.eulerAngles.z > 0.1f && transform.eulerAngles.z < 90){
			transform.eulerAngles -= new Vector3(0,0,Time.deltaTime*35);
			}
			else if (transform.eulerAngles.z < 359.9f && transform.eulerAngles.z > 270){
				transform.eulerAngles += new Vector3(0,0,Time.deltaTime*35);
			}
			
			transform.eulerAngles = new Vector3(0,transform.eulerAngles.y,transform.eulerAngles.z);
			// If the clip lookup or time check throws, the catch still ends the landing in idle.
			try
			{
				if (GetComponent<Animation>()[luodi].time > GetComponent<Animation>()[luodi].length - 0.1f-fps.ccyanchi)
				{
					state = Hero_State.idle;
				}
			}
			catch
			{
				state = Hero_State.idle;
			}
			// Clearing the fall timer keeps the landing from being mistaken for a new fall.
			xialuotime = 0;
	
	}
	
    void xiapiluodi(){
	movez = 0;
	moveDirection.z = 0;
	GetComponent<Animation>()["kongzhongxiapi_3"].speed = 1f;
	luodipd = 0;
	GetComponent<Animation>().Play ("kongzhongxiapi_3");
			transform.eulerAngles = Vector3.Lerp(transform.eulerAngles,new Vector3(0,transform.eulerAngles.y,transform.eulerAngles.z),Time.deltaTime*10);
			// After 0.15 s of the slam clip, the weapon collider from PersonAttack_nan1 is reset
			// to unit size and disabled.
			if (GetComponent<Animation>()["kongzhongxiapi_3"].time > 0.15f){
				GetComponent<PersonAttack_nan1>().wuqi.GetComponent<BoxCollider>().size = new Vector3(1,1,1);
				GetComponent<PersonAttack_nan1>().wuqi.GetComponent<BoxCollider>().enabled = false;
	}
			// A strong downward push of 5×jumpSpeed×dt is set before gravity is added.
			moveDirection.y =-jumpSpeed * Time.deltaTime*5;
			 if (transform.eulerAngles.z > 0.1f && transform.eulerAngles.z < 90){
			transform.eulerAngles -= new Vector3(0,0,Time.deltaTime*35);
			}
			else if (transform.eulerAngles.z < 359.9f && transform.eulerAngles.z > 270){
				transform.eulerAngles += new Vector3(0,0,Time.deltaTime*35);
			}
			transform.eulerAngles = new Vector3(0,transform.eulerAngles.y,transform.eulerAngles.z);
			if (GetComponent<Animation>()["kongzhongxiapi_3"].time > GetComponent<Animation>()["kongzhongxiapi_3"].length-0.15f-fps.ccyanchi){
	state = Hero_State.idle;}
	
	
    }
	
	/// <summary>
	/// Air steering: any direction input gives a forward push of jumpSpeed*dt*1.2*num along the
	/// current facing, and turns toward that direction at a slow Slerp rate of 3. With no input,
	/// horizontal x and z are zeroed. The yaw offsets match zhuan.
	/// </summary>
	void jumpfx(float num){
    Vector3 target_dd;
			target_dd = new Vector3(target.position.x,transform.position.y,target.position.z);
			Quaternion rotation;
            rotation = new Quaternion ();
			if((Input.GetKey("w") && Input.GetKey("a")|| Input.GetAxis("Vertical")>0 && Input.GetAxis("Horizontal")<0)){
			moveDirection.z = jumpSpeed * Time.deltaTime*1.2f*num;
			moveDirection.x = jumpSpeed * Time.deltaTime*0.01f*num;
			moveDirection = transform.TransformDirection(moveDirection);
            rotation = Quaternion.LookRotation (transform.position - target_dd); 
			rotation = qingxieshenti(rotation,target_dd);
			rotation.eulerAngles = rotation.eulerAngles - new Vector3 (0,45f,0);}
			else if((Input.GetKey("w") && Input.GetKey("d")||Input.GetAxis("Vertical")>0 && Input.GetAxis("Horizontal")>0)){
			moveDirection.z = jumpSpeed * Time.deltaTime*1.2f*num;
			moveDirection.x = jumpSpeed * Time.deltaTime*0.01f*num;
			moveDirection = transform.TransformDirection(moveDirection);
			rotation = Quaternion.LookRotation (transform.position - target_dd);
			rotation = qingxieshenti(rotation,target_dd);
			rotation.eulerAngles = rotation.eulerAngles + new Vector3 (0,45,0);
			}
			else if((Input.GetKey("s") && Input.GetKey("a")||Input.GetAxis("Vertical")<0 && Input.GetAxis("Horizontal")<0)){
			moveDirection.z = jumpSpeed * Time.deltaTime*1.2f*num;
			moveDirection.x = jumpSpeed * Time.deltaTime*0.01f*num;
			moveDirection = transform.TransformDirection(moveDirection);
			rotation = Quaternion.LookRotation (transform.position - target_dd);
			rotation = qingxieshenti(rotation,target_dd);
			rotation.eulerAngles = rotation.eulerAngles - new Vector3 (0,135,0);
			}
			else if((Input.GetKey("s") && Input.GetKey("d")||Input.GetAxis("Vertical")<0 && Input.GetAxis("Horizontal")>0)){
			moveDirection.z = jumpSpeed * Time.deltaTime*1.2f*num;
			moveDirection.x = jumpSpeed * Time.deltaTime*0.01f*num;
			moveDirection = transform.TransformDirection(moveDirection);
			rotation = Quaternion.LookRotation (transform.position - target_dd);
			rotation = qingxieshenti(rotation,target_dd);
			rotation.eulerAngles = rotation.eulerAngles + new Vector3 (0,135,0);
			}
			else if((Input.GetKey("w")||Input.GetAxis("Vertical")==1)){
			moveDirection.z = jumpSpeed * Time.deltaTime*1.2f*num;
			moveDirection.x = jumpSpeed * Time.deltaTime*0.01f*num;
			moveDirection = transform.TransformDirection(moveDirection);
			rotation = Quaternion.LookRotation (transform.position - target_dd);
			rotation = qingxieshenti(rotation,target_dd);
			rotation.eulerAngles = rotation.eulerAngles - new Vector3 (0,0,0);
			}
			else if((Input.GetKey("s")||Input.GetAxis("Vertical")==-1)){
			moveDirection.z = jumpSpeed * Time.deltaTime*1.2f*num;
			moveDirection.x = jumpSpeed * Time.deltaTime*0.01f*num;
			moveDirection = transform.TransformDirection(moveDirection);
			rotation = Quaternion.LookRotation (transform.position - target_dd); 
			rotation = qingxieshenti(rotation,target_dd);
			rotation.eulerAngles = rotation.eulerAngles - new Vector3 (0,180,0);
			}
			else if((Input.GetKey("a")||Input.GetAxis("Horizontal")==-1)){
			moveDirection.z = jumpSpeed * Time.deltaTime*1.2f*num;
			moveDirection.x = jumpSpeed * Time.deltaTime*0.01f*num;
			moveDirection = transform.TransformDirection(moveDirection);
			rotation = Quaternion.LookRotation (transform.position - target_dd);
			rotation.eulerAngles = rotation.eulerAngles - new Vector3 (0,90,0);
			}
			else if((Input.GetKey("d")||Input.GetAxis("Horizontal")==1)){
			moveDirection.z = jumpSpeed * Time.deltaTime*1.2f*num;
			moveDirection.x = jumpSpeed * Time.deltaTime*0.01f*num;
			moveDirection = transform.TransformDirection(moveDirection);
			rotation = Quaternion.LookRotation (transform.position - target_dd);
			rotation.eulerAngles = rotation.eulerAngles + new Vector3 (0,90,0);
			}else{
				moveDirection.z = 0;
				moveDirection.x = 0;
			}
		transform.rotation = Quaternion.Slerp (transform.rotation,rotation, Time.deltaTime * 3); }
	Quaternion qingxieshenti(Quaternion rotation,Vector3 cc){
	// Mouse x beyond ±0.3 rolls the body around z by mouse x*(3 - ccyanchi*5)*0.25, capped at 4.5
	// degrees. For example, with ccyanchi 0, mouse x 2 gives 6 (under 18) and so 1.5 degrees,
	// while mouse x 7 gives 21 and is capped at 4.5. The cap equals 18*0.25, so the result has no
	// jump at the limit.
	if (Input.GetAxis ("mouse x")*2>0.6f){
	if (Input.GetAxis ("mouse x")*(3 - fps.ccyanchi*5)< 18){
	rotation.eulerAngles = rotation.eulerAngles - new Vector3(0,0,Input.GetAxis("mouse x")*(3 - fps.ccyanchi*5)*0.25f);
	}
	else{
	rotation.eulerAngles = rotation.eulerAngles - new Vector3(0,0,4.5f);}
	}
	else if (Input.GetAxis ("mouse x")*2<-0.6f){
		if (Input.GetAxis ("mouse x")*(-3 + fps.ccyanchi*5)< 18){
	rotation.eulerAngles = rotation.eulerAngles + new Vector3(0,0,Input.GetAxis("mouse x")*(-3 + fps.ccyanchi*5)*0.25f);
	}
	else{
	rotation.eulerAngles = rotation.eulerAngles + new Vector3(0,0,4.5f);}
	}
	else{
	// Inside the dead zone, a plain look rotation with no roll is returned.
	rotation = Quaternion.LookRotation (transform.position - cc); }
	return rotation;
	}
	
	
	/// <summary>
	/// Yaw-only turn toward target_guai. When guai.chouhen is 0 it turns only if the AI component
	/// is enabled; when it is non-zero, it always turns.
	/// </summary>
	public void attackzhuan(){
	if (guai.chouhen ==0){
	if (GetComponent<caozuo_nv1ai>().enabled == true){
		transform.LookAt(target_guai);
		gameObject.transform.eulerAngles = new Vector3(0,gameObject.transform.eulerAngles.y,0);}
		}
		
	if (guai.chouhen !=0){
		transform.LookAt(target_guai);
		gameObject.transform.eulerAngles = new Vector3(0,gameObject.transform.eulerAngles.y,0);}
		
	}
	/// <summary>
	/// Zeroes movez, so grounded motion in this state has no forward push.
	/// </summary>
	void die(){
	movez = 0;
	}
}
