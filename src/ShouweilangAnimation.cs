/*
 * Drives the CharacterController movement and the looping clips for one enemy through the
 * Hero_State machine. FixedUpdate builds moveDirection from the state, or from movey and movez
 * that ShouweilangAttack writes during attacks, then adds gravity. Update applies that vector with
 * controller.Move, but waits until the "Appear" intro nearly ends and 0.5 s have passed. Update
 * also runs the freeze and burn timers and swaps the body material, and each burn tick calls
 * ShouweilangHit.huoshao. zhuan turns the body toward target and is shared with the attack code.
 */
using UnityEngine;

public partial class ShouweilangAnimation : MonoBehaviour {

	public Transform target;
	public Hero_State state;
	public float speed = 600f;
	public float gravity = 2000f;
	/// <summary>
	/// movez and movey are local-space step sizes, set by ShouweilangAttack while attacking and
	/// read in FixedUpdate.
	/// </summary>
	public float movez;
	public float movey;
	/// <summary>
	/// moveDirection is written in FixedUpdate and consumed in Update, so it carries over between
	/// ticks.
	/// </summary>
	private Vector3 moveDirection = new Vector3(0, 0, 0); //移动方向坐标
	public CharacterController controller;
	public enum Hero_State{
		idle,
		runqian,
		runqiankuai,
		runhou,
		runzuo,
		runyou,
		jumpdaiji,
		jumpluodi,
		attack,
		hit,
		die,
	}
	//setting
	private float xialuotime;//落地时间
	public float height;//跳跃高度1
	//冰冻
	public float bingdongtime = 1;
	/// <summary>
	/// The body is swapped to this material while the freeze multiplier bingdongtime differs from
	/// 1. bingdongtime also scales every walk clip's speed and step size.
	/// </summary>
	public Material bingdongcaizhi;
	//火烧
	public float huoshaotime = 1;
	public Material huoshaocaizhi;
	/// <summary>
	/// This is the body's material as it was at Start, put back when neither freeze nor burn is
	/// active.
	/// </summary>
	private Material zhengchangcaizhi;
	public GameObject body;
	private bool huijia;
	/// <summary>
	/// Time spent before any movement is applied. Move is skipped until this exceeds 0.5 s.
	/// </summary>
	private float movebug;
	/// <summary>
	/// The freeze countdown is armed to 8 s. When it runs out, bingdongtime returns to 1.
	/// </summary>
	public float bingdongpd;
	/// <summary>
	/// The burn countdown is armed to 6 s. While it is above zero, clearing the freeze does not
	/// restore the normal material.
	/// </summary>
	public float huoshaopd;
	/// <summary>
	/// This adds 0.7 per second and fires a burn tick when it passes 1, which is about every 1.43
	/// s.
	/// </summary>
	private float huoshaojiange;
	public float suijiqishen;
	Vector3 chushipos;
	// Use this for initialization
	void Start () {
		moveDirection = Vector3.zero;
		state = Hero_State.idle;
		// Random.Range(8, 15) returns an int from 8 to 14, so the landing clip's later playback
		// speed falls between 0.8 and 1.4.
		suijiqishen = Random.Range (8, 15)*0.1f;
		chushipos = gameObject.transform.position;
		zhengchangcaizhi = body.GetComponent<Renderer> ().material;
	}
	void FixedUpdate(){
		controller = GetComponent<CharacterController> ();
		// Every branch below sets the same radius 0.7 and center height 1.05. The branches read
		// the hit state and whether this body and the target from ShouweilangCaozuo are grounded.
		if (state == Hero_State.idle || state == Hero_State.runhou || state == Hero_State.runqian || state == Hero_State.runqiankuai
			|| state == Hero_State.runyou || state == Hero_State.runzuo || state == Hero_State.hit) {
			if (gameObject.GetComponent<ShouweilangHit> ().state == ShouweilangHit.Hero_Hit.hitfukong) {
			}  else {
				if (controller.isGrounded) {
					if (!gameObject.GetComponent<ShouweilangCaozuo> ().target.GetComponent<CharacterController> ().isGrounded) {
						GetComponent<CharacterController> ().radius = 0.7f;
						GetComponent<CharacterController> ().center = new Vector3 (0, 1.05f, 0);
					} else {
						GetComponent<CharacterController> ().radius = 0.7f;
						GetComponent<CharacterController> ().center = new Vector3 (0, 1.05f, 0);
					}
				} else {
					GetComponent<CharacterController> ().radius = 0.7f;
					GetComponent<CharacterController> ().center = new Vector3 (0, 1.05f, 0);
				}
			}
		} else {
			GetComponent<CharacterController> ().radius = 0.7f;
			GetComponent<CharacterController> ().center = new Vector3 (0, 1.05f, 0);
		}
		// On the ground, the run handlers replace moveDirection with their own local vector, and
		// idle zeroes it. The vector is then turned into world space and scaled by speed. Example:
		// runqian with a 0.02 s step gives z = 0.02*0.55 = 0.011, then *600 = 6.6 units per second
		// forward.
		if (controller.isGrounded) {
			moveDirection = new Vector3 (0, movey, movez); //赋值方向坐标
			if (state == Hero_State.idle) {
				idle ();
			}else if (state == Hero_State.runqian) {
				runqian ();
			} else if (state == Hero_State.runhou) {
				runhou ();
			}else if (state == Hero_State.runzuo) {
				runzuo ();
			} else if (state == Hero_State.runyou) {
				runyou ();
			} else if(state == Hero_State.runqiankuai){
				runqiankuai ();
			}
			moveDirection = transform.TransformDirection (moveDirection); //移动方向参考坐标
			moveDirection *= speed;  //速度  
		} else if(state == Hero_State.attack || state == Hero_State.hit){
			moveDirection = new Vector3 (0, movey, movez); //赋值方向坐标
			moveDirection = transform.TransformDirection (moveDirection); //移动方向参考坐标
			moveDirection *= speed;  //速度  
		} else {
		}
		//跳跃
		if (state == Hero_State.jumpdaiji) {
			jump2 ();
		} else if (state == Hero_State.jumpluodi) {
			jump3 ();
		}
		//重力
		if (state != Hero_State.attack && state != Hero_State.hit) {
			moveDirection.y -= gravity * Time.deltaTime;
		}
	}
	// Update is called once per frame
	void Update () {
		// Until ShouweilangCaozuo.chuchangpd is set, Update returns early while "Appear" plays. It
		// stops doing so 0.1 s plus fps.ccyanchi before the clip ends. While it returns early, no
		// movement, freeze or burn update happens.
		if (!gameObject.GetComponent<ShouweilangCaozuo> ().chuchangpd) {
			if (gameObject.GetComponent<Animation> () ["Appear"].time < gameObject.GetComponent<Animation> () ["Appear"].length - 0.1f - fps.ccyanchi && gameObject.GetComponent<Animation> ().IsPlaying ("Appear")) {
				return;
			}
		}
		if (movebug > 0.5f) {
			controller.Move (moveDirection * Time.deltaTime * 1f);
		} else {
			movebug += Time.deltaTime;
		}

		//冰冻和火烧效果
		if (bingdongtime != 1) {
			// The timer is armed only when it has run out, so a freeze already in progress is not
			// extended.
			if (bingdongpd <= 0) {
				bingdongpd = 8;
			}
			if (bingdongpd > 0) {
				bingdongpd -= Time.deltaTime;
			}
			body.GetComponent<Renderer> ().material = bingdongcaizhi;
		} 
		// Once the freeze timer runs out, the multiplier goes back to 1. The normal material
		// returns only if the burn timer is not also running.
		if (bingdongpd <= 0){
			bingdongtime = 1;
			if (huoshaopd <= 0) {
				body.GetComponent<Renderer> ().material = zhengchangcaizhi;
			}
		}
		// The burn stays active while huoshaotime is below 1 and rises 0.15 per second. Starting
		// from 0, that is about 6.7 s.
		if (huoshaotime < 1) {
			if (huoshaopd <= 0) {
				huoshaopd = 6;
			}
			if (huoshaopd > 0) {
				huoshaopd -= Time.deltaTime;
			}
			huoshaotime += Time.deltaTime*0.15f;
			body.GetComponent<Renderer> ().material = huoshaocaizhi;
			huoshaojiange += Time.deltaTime*0.7f;
			if (huoshaojiange > 1) {
				gameObject.GetComponent<ShouweilangHit> ().huoshao ();
				huoshaojiange = 0;
			}
		} else {
			huoshaopd = 0;
			huoshaojiange = 0;
			huoshaotime = 1;
			if (bingdongpd <= 0) {
				body.GetComponent<Renderer> ().material = zhengchangcaizhi;
			}
		}
	}
	//待机
	void idle(){
		gameObject.GetComponent<Animation> ().CrossFade ("putongdaiji", 0.2f);
		moveDirection = Vector3.zero;
		zhuan ();
	}
	//跳2
	void jump2(){
		// The clip is rewound and slowed every tick, so it holds its opening pose while airborne.
		// Horizontal motion is dropped and only the vertical speed is kept.
		gameObject.GetComponent<Animation> () ["beijidaiji"].speed = 0.1f;
		gameObject.GetComponent<Animation> () ["beijidaiji"].time = 0;
		gameObject.GetComponent<Animation> ().CrossFade ("beijidaiji", 0.2f);
		moveDirection = new Vector3 (0, moveDirection.y, 0);
		if (controller.isGrounded) {
			state = Hero_State.jumpluodi;
		}
	}
	//跳3
	void jump3(){
		// The landing clip plays at speed 1 for its first 0.15 s, then at suijiqishen. It hands
		// back to idle 0.15 s plus fps.ccyanchi before the clip ends.
		movez = 0;
		GetComponent<Animation> ().Play ("beijiluodi");
		moveDirection = new Vector3 (0, -10, 0); //赋值方向坐标
		if (GetComponent<Animation> () ["beijiluodi"].time > 0.15f) {
			GetComponent<Animation> () ["beijiluodi"].speed = suijiqishen;
		} else {
			GetComponent<Animation> () ["beijiluodi"].speed = 1f;
		}
		if (GetComponent<Animation> () ["beijiluodi"].time > GetComponent<Animation> () ["beijiluodi"].length - 0.15f - fps.ccyanchi) {
			state = Hero_State.idle;
		}
		if (GetComponent<Animation> () ["beijiluodi"].time > 0.15f) {
			GetComponent<CharacterController> ().radius = 0.7f;
		}
	}
	//前跑
	void runqian(){
		// Both the clip speed and the forward step scale with bingdongtime. The constant -2 on y
		// keeps the controller pressed to the ground.
		gameObject.GetComponent<Animation> () ["zouqian"].speed = 0.9f*bingdongtime;
		gameObject.GetComponent<Animation> ().CrossFade ("zouqian", 0.2f);
		moveDirection = new Vector3 (0f, -2f, Time.deltaTime * 0.55f*bingdongtime);
		zhuan ();
		// Clip time is wrapped back by one length each time it passes the end, so the walk keeps
		// looping.
		if (GetComponent<Animation> ()["zouqian"].time > GetComponent<Animation> ()["zouqian"].length) {
			GetComponent<Animation> ()["zouqian"].time-= GetComponent<Animation> ()["zouqian"].length;
		}
	}
	//前跑快
	void runqiankuai(){
		gameObject.GetComponent<Animation> () ["zouqian"].speed = 1.8f*bingdongtime;
		gameObject.GetComponent<Animation> ().CrossFade ("zouqian", 0.2f);
		moveDirection = new Vector3 (0f, -2f, Time.deltaTime * 1.4f*bingdongtime);
		zhuan ();
		if (GetComponent<Animation> ()["zouqian"].time > GetComponent<Animation> ()["zouqian"].length) {
			GetComponent<Animation> ()["zouqian"].time-= GetComponent<Animation> ()["zouqian"].length;
		}
	}
	//后跑
	void runhou(){
		// 0.7*1.2 gives a clip speed of 0.84, and the backward step is 0.3*1.2 = 0.36 per second
		// of delta.
		gameObject.GetComponent<Animation> () ["zouhou"].speed = 0.7f*bingdongtime*1.2f;
		gameObject.GetComponent<Animation> ().CrossFade ("zouhou", 0.2f);
		moveDirection = new Vector3 (0f, -2f, -Time.deltaTime * 0.3f*bingdongtime*1.2f);
		zhuan ();
		if (GetComponent<Animation> ()["zouhou"].time > GetComponent<Animation> ()["zouhou"].length) {
			GetComponent<Animation> ()["zouhou"].time-= GetComponent<Animation> ()["zouhou"].length;
		}
	}
	void runzuo(){
		gameObject.GetComponent<Animation> () ["zouzuo"].speed = 0.9f*bingdongtime;
		gameObject.GetComponent<Animation> ().CrossFade ("zouzuo", 0.2f);
		// runzuo steps along local +x and runyou along local -x. Both use the same 0.4 rate.
		moveDirection = new Vector3 (Time.deltaTime * 0.4f*bingdongtime, -2f,0f);
		zhuan ();
		if (GetComponent<Animation> ()["zouzuo"].time > GetComponent<Animation> ()["zouzuo"].length) {
			GetComponent<Animation> ()["zouzuo"].time-= GetComponent<Animation> ()["zouzuo"].length;
		}
	}
	void runyou(){
		gameObject.GetComponent<Animation> () ["zouyou"].speed = 0.9f*bingdongtime;
		gameObject.GetComponent<Animation> ().CrossFade ("zouyou", 0.2f);
		moveDirection = new Vector3 (-Time.deltaTime * 0.4f*bingdongtime, -2f,0f);
		zhuan ();
		if (GetComponent<Animation> ()["zouyou"].time > GetComponent<Animation> ()["zouyou"].length) {
			GetComponent<Animation> ()["zouyou"].time-= GetComponent<Animation> ()["zouyou"].length;
		}
	}

	public void zhuan(){
		// The target is flattened to this body's height, so the turn changes yaw only.
		Vector3 _lookAtTar= new Vector3(target.position.x,transform.position.y,target.position.z);
		Quaternion rotation = new Quaternion ();
		// LookRotation points away from the target, and the added 180° yaw turns it back to face
		// the target. Slerp at 6*dt makes the turn gradual instead of instant.
		rotation = Quaternion.LookRotation (transform.position - _lookAtTar);
		rotation.eulerAngles = rotation.eulerAngles + new Vector3 (0, 180, 0);
		transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 6f);
	}
	private Quaternion qingxieshenti(Quaternion rotation,Vector3 cc){
		// A "mouse x" value beyond ±0.05 (that is, 0.1 after doubling) rolls the rotation by -3
		// times the axis; both branches give that result. Otherwise the rotation is rebuilt to
		// look from cc toward this position.
		if (Input.GetAxis("mouse x")*2>0.1) {
			rotation.eulerAngles = rotation.eulerAngles - new Vector3(0,0,(Input.GetAxis("mouse x"))*3);
		}else if (Input.GetAxis("mouse x")*2<-0.1) {
			rotation.eulerAngles = rotation.eulerAngles + new Vector3(0,0,(Input.GetAxis("mouse x"))*-3);
		}else {
			rotation = Quaternion.LookRotation(transform.position - cc);
		}
		return rotation;
	}
}
