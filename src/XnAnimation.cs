/*
 * Moves and animates a character every physics step, and runs its freeze and burn effects.
 * FixedUpdate does nothing while XnCaozuo.chuchang is set. Otherwise it resizes the
 * CharacterController and builds a local move vector from movex, movey and movez. Most states then
 * replace that vector in a handler that also plays a clip and turns toward target. The vector is
 * turned into world space and scaled by speed; the two jump states adjust it after that. Gravity
 * is added, Move is applied through a timer gate, and countdowns swap the body material.
 */
using UnityEngine;

public partial class XnAnimation : MonoBehaviour
{
	public Transform target;
	public Hero_State state;
	/// <summary>
	/// The states attack, hit and die have no handler, so in those states the move vector stays the
	/// one built from the public movex, movey and movez.
	/// </summary>
	public enum Hero_State
	{
		idle,
		runqian,
		runqiankuai,
		runhou,
		runhoukuai,
		runzuo,
		runzuokuai,
		runyou,
		runyoukuai,
		jumpdaiji,
		jumpluodi,
		attack,
		hit,
		die,
		xuruo,
		pomu,
		huixue
	}
	/// <summary>
	/// Handlers produce per-step deltas that this value scales. At deltaTime 0.02, runqian gives z
	/// = 0.16, which becomes 96 after speed and moves 96 * 0.02 * 0.3 = 0.576 units when the
	/// zhuangtai factors are 1.
	/// </summary>
	public float speed = 600;
	public float gravity = 2000;
	public float movex;
	public float movez;
	public float movey;
	public CharacterController controller;
	float xialuotime;
	public float height;
	Vector3 moveDirection = new Vector3();
	/// <summary>
	/// A value of 1 means not frozen, and any other value starts the freeze countdown. While
	/// frozen, it also scales run clip speed and step length, so 0.5 halves both.
	/// </summary>
	public float bingdongtime = 1;
	/// <summary>
	/// Seconds left on the freeze. It is set to 8 whenever freezing starts with it at or below
	/// zero.
	/// </summary>
	public float bingdongpd;
	public Material bingdongcaizhi;
	/// <summary>
	/// Burning lasts while this is below 1. It rises by 0.15 per second, so a burn starting at 0
	/// ends after about 6.7 seconds.
	/// </summary>
	public float huoshaotime = 1;
	/// <summary>
	/// Grows by 0.7 per second. Each time it passes 1 it deals one burn hit and resets, which
	/// happens about every 1.43 seconds.
	/// </summary>
	float huoshaojiange;
	public Material huoshaocaizhi;
	public float huoshaopd;
	/// <summary>
	/// The body material captured in Start. It is put back only when neither the freeze countdown
	/// nor the burn countdown is still running.
	/// </summary>
	Material zhengchangcaizhi;
	public GameObject body;
	bool huijia;
	/// <summary>
	/// Time gate for movement. The kaichangdh flag forces it to 5.
	/// </summary>
	float movebug;
	/// <summary>
	/// Random.Range with integer bounds returns 8 to 14, so this is 0.8 to 1.4. jump3 doubles it to
	/// give a landing clip speed of 1.6 to 2.8.
	/// </summary>
	public float suijiqishen;
	Vector3 chushipos;

	void Start ()
	{
		
		
		moveDirection = Vector3.zero;
		state = Hero_State.idle;
		suijiqishen = UnityEngine.Random.Range (8, 15) * 0.1f;
		chushipos = gameObject.transform.position;
		// body must carry a Renderer, because its material is read here and swapped in every step.
		zhengchangcaizhi = body.GetComponent<Renderer> ().material;

	}

	void FixedUpdate ()
	{		
		// While this flag is set, the controller, movement and effect timers are all frozen.
		if (gameObject.GetComponent<XnCaozuo> ().chuchang) {
			return;
		}
		if (gameObject.GetComponent<XnCaozuo> ().chuchangwuqi && !gameObject.GetComponent<XnCaozuo> ().chuchangwuqi.activeSelf) {
			gameObject.GetComponent<XnCaozuo> ().chuchangwuqi.SetActive (true);
		}
		// The controller's size and center are reapplied every step. The center sits slightly
		// higher once XnHit.life reaches zero.
		controller = GetComponent<CharacterController> ();
		GetComponent <CharacterController> ().radius = 1;
		if (gameObject.GetComponent<XnHit> ().life <= 0) {
			GetComponent <CharacterController> ().center = new Vector3 (0,2.97f,0);
		} else {
			GetComponent <CharacterController> ().center = new Vector3 (0,2.8f,0);
		}
		GetComponent <CharacterController> ().height = 6;
		// The layer is 8 normally and 13 while the XnCaozuo target has a PersonAnimation_nan1
		// whose controller is airborne.
		gameObject.layer = 8;
		if (gameObject.GetComponent<XnCaozuo> ().target && gameObject.GetComponent<XnCaozuo> ().target.GetComponent<PersonAnimation_nan1> () && !gameObject.GetComponent<XnCaozuo> ().target.GetComponent<PersonAnimation_nan1> ().controller.isGrounded) {
			gameObject.layer = 13;
		}
		moveDirection = new Vector3 (movex, movey, movez);
	
		if (state == Hero_State.idle) {
			idle ();
		} else if (state == Hero_State.huixue) {
			huixue ();
		} else if (state == Hero_State.xuruo) {
			xuruo ();
		} else if (state == Hero_State.pomu) {
			pomu ();
		} else if (state == Hero_State.runqian) {
			runqian ();
		} else if (state == Hero_State.runhou) {
			runhou ();
		} else if (state == Hero_State.runhoukuai) {
			runhoukuai ();
		} else if (state == Hero_State.runzuo) {
			runzuo ();
		} else if (state == Hero_State.runzuokuai) {
			runzuokuai ();
		} else if (state == Hero_State.runyou) {
			runyou ();
		} else if (state == Hero_State.runyoukuai) {
			runyoukuai ();
		} else if (state == Hero_State.runqiankuai) {
			runqiankuai ();
		}

		// Handlers build vectors in local space, so this conversion uses the rotation that zhuan
		// has just eased.
		moveDirection = transform.TransformDirection (moveDirection);
		moveDirection *= speed;
			
		// These run after scaling, so jump3's fixed -10 is not multiplied by speed, and jump2
		// keeps only the already scaled y.
		if (state == Hero_State.jumpdaiji) {
			jump2 ();
		} else if (state == Hero_State.jumpluodi) {
			jump3 ();
		}
		// The attack and hit states, and the chuchang_new flag, all skip gravity.
		if (state != Hero_State.attack && state != Hero_State.hit && !gameObject.GetComponent<XnCaozuo> ().chuchang_new) {
			moveDirection.y -= gravity * Time.deltaTime * 4.1f * zhuangtai.ysbs_zhongli;
		}
		movebug += Time.deltaTime;
		if (gameObject.GetComponent<XnCaozuo> ().kaichangdh) {
				movebug = 5;
		} 
		// If a NavMeshAgent exists and is enabled, the controller is never moved. If there is no
		// agent, the same gate applies.
		if(gameObject.GetComponent<UnityEngine.AI.NavMeshAgent> ()){
			
		if(!gameObject.GetComponent<UnityEngine.AI.NavMeshAgent> ().enabled){
			// Above 4.6 the character moves only when not idle. Between 2.6 and 4.6 it moves in
			// every state. Below 2.6 it does not move, and movebug gains a second deltaTime, so it
			// climbs at double rate.
			if (movebug > 4.6f) {
			if (state != Hero_State.idle) {
						// The ysbs and shijianzanting factors multiply the step, so a zero in
						// either one stops movement.
						controller.Move (moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs*zhuangtai.shijianzanting);
					}
			} else if (movebug > 2.6f) {
				controller.Move (moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs*zhuangtai.shijianzanting);
			} else {
				movebug += Time.deltaTime;
			}
			}
		}else{
		if (movebug > 4.6f) {
			if (state != Hero_State.idle) {
				controller.Move (moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs*zhuangtai.shijianzanting);
			}
		} else if (movebug > 2.6f) {
			controller.Move (moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs*zhuangtai.shijianzanting);
		} else {
			movebug += Time.deltaTime;
		}
		}
		
		// Restarting the countdown only when it is at or below zero lets an active freeze keep
		// running rather than reset each step.
		if (bingdongtime != 1) {
			if (bingdongpd <= 0) {
				bingdongpd = 8;
			}
			if (bingdongpd > 0) {
				bingdongpd -= Time.deltaTime;
			}
			body.GetComponent<Renderer> ().material = bingdongcaizhi;
		}
		// When the freeze expires, normal speed returns. The normal material returns only if no
		// burn countdown is still positive.
		if (bingdongpd <= 0) {
			bingdongtime = 1;
			if (huoshaopd <= 0) {
				body.GetComponent<Renderer> ().material = zhengchangcaizhi;
			}
		}



		// A running burn keeps huoshaopd topped up at 6. The burn material wins over the freeze
		// material because it is assigned later in the same step.
		if (huoshaotime < 1) {
			if (huoshaopd <= 0) {
				huoshaopd = 6;
			}
			if (huoshaopd > 0) {
				huoshaopd -= Time.deltaTime;
			}
			huoshaotime += Time.deltaTime * 0.15f;
			body.GetComponent<Renderer> ().material = huoshaocaizhi;
			huoshaojiange += Time.deltaTime * 0.7f;
			if (huoshaojiange > 1) {
				GetComponent <XnHit> ().huoshao ();
				huoshaojiange = 0;
			}
		} else {
			// Clearing all burn values here means any huoshaotime of 1 or more ends the effect at
			// once.
			huoshaopd = 0;
			huoshaojiange = 0;
			huoshaotime = 1;
			if (bingdongpd <= 0) {
				body.GetComponent<Renderer> ().material = zhengchangcaizhi;	
			}
		}
	}

	void idle ()
	{
		gameObject.GetComponent<Animation> ().CrossFade ("putongdaiji", 0.2f);
		// This also writes movey, so a later state without a handler inherits the small downward
		// push.
		moveDirection = new Vector3 (0,  - Time.deltaTime * 2, 0);
		movey = -Time.deltaTime * 2;
		if (!gameObject.GetComponent<XnCaozuo> ().chuchang_new) {
			zhuan ();
		}
		gameObject.GetComponent<Animation> () ["putongdaiji"].speed = 1.0f*zhuangtai.shijianzanting;
	}

	void huixue ()
	{
		
		gameObject.GetComponent<Animation> ().CrossFade ("huixue", 0.2f);
		moveDirection = Vector3.zero;
		// The recovery clip plays at a fifth of normal speed while the character stands still.
		gameObject.GetComponent<Animation> () ["huixue"].speed = 0.2f*zhuangtai.shijianzanting;
	}

	void xuruo ()
	{
		
		gameObject.GetComponent<Animation> ().CrossFade ("xuruo", 0.2f);
		moveDirection =  Vector3.zero;	
	}

	void pomu ()
	{
		
		gameObject.GetComponent<Animation> ().CrossFade ("pomu", 0.2f);
		moveDirection =  Vector3.zero;	
	}

	void jump2 ()
	{
		
		// The time is reset to 0 every step, so the clip stays near its first frame until the
		// character lands.
		gameObject.GetComponent<Animation> () ["beijidaiji"].speed = 0.1f;
		gameObject.GetComponent<Animation> () ["beijidaiji"].time = 0;
		gameObject.GetComponent<Animation> ().CrossFade ("beijidaiji", 0.2f);
		moveDirection = new Vector3 (0, moveDirection.y, 0);
		// isGrounded reflects the previous Move, so landing is detected one step late.
		if (controller.isGrounded) {
			state = Hero_State.jumpluodi;
		} 
	}

	void jump3 ()
	{
		// Zeroing movez keeps a leftover forward input from carrying into states without a
		// handler.
		movez = 0;
		
		GetComponent<Animation> ().Play ("beijiluodi");
		moveDirection = new Vector3 (0, -10, 0);
		// The first 0.15 seconds play at normal speed, and the rest at the random faster rate.
		if (GetComponent<Animation> () ["beijiluodi"].time > 0.15f) {
			GetComponent<Animation> () ["beijiluodi"].speed = suijiqishen * 2*zhuangtai.shijianzanting;
		} else {
			GetComponent<Animation> () ["beijiluodi"].speed = 1*zhuangtai.shijianzanting;
		}


		// Returns to idle just before the clip ends, and earlier by fps.ccyanchi.
		if (GetComponent<Animation> () ["beijiluodi"].time > GetComponent<Animation> () ["beijiluodi"].length - 0.15f - fps.ccyanchi) {
			state = Hero_State.idle;
		} 
	}

	void runqian ()
	{
		gameObject.GetComponent<Animation> () ["zouqian"].speed = 1 * bingdongtime*1*zhuangtai.shijianzanting;
		gameObject.GetComponent<Animation> ().CrossFade ("zouqian", 0.2f);
		// With the default bingdongtime of 1 this is 8 * deltaTime forward, a fixed -2 downward,
		// and no sideways motion.
		moveDirection = new Vector3 (0, -2, Time.deltaTime * bingdongtime * 8);
		zhuan ();
		// Wrapping keeps the looped clip time within one length.
		if (GetComponent<Animation> () ["zouqian"].time > GetComponent<Animation> () ["zouqian"].length) {
			GetComponent<Animation> () ["zouqian"].time -= GetComponent<Animation> () ["zouqian"].length;
		} 
	}

	void runqiankuai ()
	{
		gameObject.GetComponent<Animation> () ["zouqian"].speed = 1 * bingdongtime*zhuangtai.shijianzanting;
		gameObject.GetComponent<Animation> ().CrossFade ("zouqian", 0.2f);
		moveDirection = new Vector3 (0, -2, Time.deltaTime * bingdongtime * 8);
		zhuan ();
		if (GetComponent<Animation> () ["zouqian"].time > GetComponent<Animation> () ["zouqian"].length) {
			GetComponent<Animation> () ["zouqian"].time -= GetComponent<Animation> () ["zouqian"].length;
		} 
	}

	void runhou ()
	{
		gameObject.GetComponent<Animation> () ["zouqian"].speed = 1 * bingdongtime*1*zhuangtai.shijianzanting;
		gameObject.GetComponent<Animation> ().CrossFade ("zouqian", 0.2f);
		moveDirection = new Vector3 (0, -2, Time.deltaTime * bingdongtime * 8);
		// The forward clip and forward motion are kept, but the character faces away from target,
		// so it walks away from it.
		zhuan_hou ();
		if (GetComponent<Animation> () ["zouqian"].time > GetComponent<Animation> () ["zouqian"].length) {
			GetComponent<Animation> () ["zouqian"].time -= GetComponent<Animation> () ["zouqian"].length;
		} 
	}

	void runhoukuai ()
	{
		gameObject.GetComponent<Animation> () ["zouhou"].speed = 1.6f * bingdongtime*zhuangtai.shijianzanting;
		gameObject.GetComponent<Animation> ().CrossFade ("zouhou", 0.2f);
		// Backward motion at 7.2 * deltaTime while still facing target.
		moveDirection = new Vector3 (0, -2, -Time.deltaTime * bingdongtime * 3.6f*2);
		zhuan ();
		if (GetComponent<Animation> () ["zouhou"].time > GetComponent<Animation> () ["zouhou"].length) {
			GetComponent<Animation> () ["zouhou"].time -= GetComponent<Animation> () ["zouhou"].length;
		} 
	}

	void runzuo ()
	{
		gameObject.GetComponent<Animation> () ["zouqian"].speed = 1 * bingdongtime*1*zhuangtai.shijianzanting;
		gameObject.GetComponent<Animation> ().CrossFade ("zouqian", 0.2f);
		moveDirection = new Vector3 (0, -2, Time.deltaTime * bingdongtime * 8);
		// The forward motion is kept while the body turns 90 degrees, so the path curves sideways
		// around target.
		zhuan_zuo ();
		if (GetComponent<Animation> () ["zouqian"].time > GetComponent<Animation> () ["zouqian"].length) {
			GetComponent<Animation> () ["zouqian"].time -= GetComponent<Animation> () ["zouqian"].length;
		} 
	}

	void runzuokuai ()
	{
		gameObject.GetComponent<Animation> () ["zouzuo"].speed = 1.15f *bingdongtime*zhuangtai.shijianzanting;
		gameObject.GetComponent<Animation> ().CrossFade ("zouzuo", 0.2f);
		// Sideways motion at 8.4 * deltaTime along local x while facing target. runyoukuai is the
		// same with x negated.
		moveDirection = new Vector3 (Time.deltaTime * bingdongtime * 7 * 1.2f, -2,0);
		zhuan ();
		if (GetComponent<Animation> () ["zouzuo"].time > GetComponent<Animation> () ["zouzuo"].length) {
			GetComponent<Animation> () ["zouzuo"].time -= GetComponent<Animation> () ["zouzuo"].length;
		} 
	}

	void runyou ()
	{
		
		gameObject.GetComponent<Animation> () ["zouqian"].speed = 1 * bingdongtime*1*zhuangtai.shijianzanting;
		gameObject.GetComponent<Animation> ().CrossFade ("zouqian", 0.2f);
		moveDirection = new Vector3 (0, -2, Time.deltaTime * bingdongtime * 8);
		zhuan_you ();
		if (GetComponent<Animation> () ["zouqian"].time > GetComponent<Animation> () ["zouqian"].length) {
			GetComponent<Animation> () ["zouqian"].time -= GetComponent<Animation> () ["zouqian"].length;
		} 
	}

	void runyoukuai ()
	{
		gameObject.GetComponent<Animation> () ["zouyou"].speed = 1.15f * bingdongtime*zhuangtai.shijianzanting;
		gameObject.GetComponent<Animation> ().CrossFade ("zouyou", 0.2f);
		moveDirection = new Vector3 (-Time.deltaTime * bingdongtime * 7 * 1.2f, -2,0);
		zhuan ();
		if (GetComponent<Animation> () ["zouyou"].time > GetComponent<Animation> () ["zouyou"].length) {
			GetComponent<Animation> () ["zouyou"].time -= GetComponent<Animation> () ["zouyou"].length;
		} 
	}

	public void zhuan ()
	{
		Vector3 targetPos = new Vector3 (target.position.x, transform.position.y, target.position.z);
		Quaternion rotation = new Quaternion ();
		// The vector from target to self points away, so the added 180 degrees of yaw faces
		// target. target must be assigned. At deltaTime 0.02 the Slerp factor is 0.04, which
		// closes 4 percent of the gap each step.
		rotation = Quaternion.LookRotation (transform.position - targetPos);
		rotation.eulerAngles = rotation.eulerAngles + new Vector3 (0, 180, 0);
		transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 2f);
	}

	public void zhuan_hou ()
	{
		Vector3 targetPos = new Vector3 (target.position.x, transform.position.y, target.position.z);	
		Quaternion rotation = new Quaternion ();
		rotation = Quaternion.LookRotation (transform.position - targetPos);
		// With no offset, the character faces directly away from target.
		rotation.eulerAngles = rotation.eulerAngles + new Vector3 (0, 0, 0);
		transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 2f);
	}

	public void zhuan_you ()
	{
		Vector3 targetPos = new Vector3 (target.position.x, transform.position.y, target.position.z);	
		Quaternion rotation = new Quaternion ();
		rotation = Quaternion.LookRotation (transform.position - targetPos);
		// An offset of 90 degrees puts target to one side. zhuan_zuo uses -90 for the other side.
		rotation.eulerAngles = rotation.eulerAngles + new Vector3 (0, 90, 0);
		transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 2f);
	}

	public void zhuan_zuo ()
	{
		Vector3 targetPos = new Vector3 (target.position.x, transform.position.y, target.position.z);	
		Quaternion rotation = new Quaternion ();
		rotation = Quaternion.LookRotation (transform.position - targetPos);
		rotation.eulerAngles = rotation.eulerAngles + new Vector3 (0, -90, 0);
		transform.rotation = Quaternion.Slerp (transform.rotation, rotation, Time.deltaTime * 2f);
	}

	Quaternion qingxieshenti (Quaternion rotation, Vector3 cc)
	{
		// The axis is doubled before the test, so rolling starts beyond a raw value of ±0.05. Both
		// branches subtract 3 times the axis from the roll angle. Otherwise the rotation is
		// rebuilt to look from cc toward this object, with no roll.
		if (Input.GetAxis ("mouse x") * 2 > 0.1f) {
			rotation.eulerAngles = rotation.eulerAngles - new Vector3 (0, 0, Input.GetAxis ("mouse x") * 3.0f);
		} else if (Input.GetAxis ("mouse x") * 2 < -0.1f) {
			rotation.eulerAngles = rotation.eulerAngles + new Vector3 (0, 0, Input.GetAxis ("mouse x") * -3.0f);
		} else {
			rotation = Quaternion.LookRotation (transform.position - cc);
		}
		return rotation;
	}
}
