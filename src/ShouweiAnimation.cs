/*
 * Moves one character through a CharacterController and plays its legacy Animation clips according
 * to the Hero_State value, which other components also write. FixedUpdate sets the collider shape
 * and builds moveDirection. While grounded it comes from the per-state helper, or from movez/movey
 * for states without one; while airborne only attack and hit rebuild it. FixedUpdate then advances
 * the jumpdaiji → jumpluodi → idle sequence and adds gravity, and Update applies the result
 * through controller.Move. Update also runs two timed effects that swap body's material, and it
 * handles the guagou case by measuring distance from oldpos.
 */
using UnityEngine;

public partial class ShouweiAnimation : MonoBehaviour
{
	public bool guagou;
	public Transform target;
	/// <summary>
	/// Read every physics step by FixedUpdate and by ShouweiAttack; attack and hit are the only
	/// states that get no gravity.
	/// </summary>
	public enum Hero_State
	{
		idle,
		runqian, runqiankuai, runhou, runzuo, runyou,
		jumpdaiji,jumpluodi,
		attack, hit,
		die,

	}

	public Hero_State state;
	public float speed = 600f;//速度  
	public float gravity = 2000;//重力  
	/// <summary>
	/// Local-space forward and vertical inputs that seed moveDirection; states without a grounded
	/// helper (attack, hit) keep them, and ShouweiAttack writes them during its clips.
	/// </summary>
	public float movez;
	public float movey;
	public CharacterController controller;
	public Vector3 moveDirection = new Vector3 ();
	float xialuotime;
	public float height;
	/// <summary>
	/// Scales every run and attack clip speed and step length; any value other than 1 starts the
	/// 8-second bingdongpd countdown, which then sets it back to 1.
	/// </summary>
	public float bingdongtime = 1;//减速倍数
	public Material bingdongcaizhi;//冰冻材质
	/// <summary>
	/// Below 1 while the effect runs; Update adds 0.15 per second, so starting from 0 it lasts
	/// about 6.7 seconds.
	/// </summary>
	public float huoshaotime = 1;
	public Material huoshaocaizhi;//火烧材质
	Material zhengchangcaizhi;//正常材质

	public GameObject body;//身体
	bool huijia;
	/// <summary>
	/// Seconds accumulated before Update starts calling controller.Move, which also gives
	/// FixedUpdate time to assign controller.
	/// </summary>
	float movebug;
	public float guagoutime;
	public float bingdongpd;//速度控制
	public float huoshaopd;//材质控制
	float huoshaojiange;
	public float suijiqishen;
	Vector3 chushipos;
	/// <summary>
	/// Spawn position; the guagou branch of Update measures from it and snaps back to it.
	/// </summary>
	public Vector3 oldpos;

	void Start ()
	{
		moveDirection = Vector3.zero;
		state = Hero_State.idle;
		// The integer Random.Range excludes 15, so this yields 0.8 to 1.4 in steps of 0.1, the
		// later playback speed of beijiluodi.
		suijiqishen = Random.Range(8, 15) * 0.1f;
		chushipos = gameObject.transform.position;
		// Kept so either effect can restore the body's own material once both countdowns have
		// expired.
		zhengchangcaizhi = body.GetComponent<Renderer>().material;
		oldpos = gameObject.transform.position;
	}
	
	void FixedUpdate ()
	{	
		
		controller = this.GetComponent<CharacterController>();
		
		// Each branch of this block sets radius 0.7 and center (0, 1.05, 0), so the collider ends
		// the same whichever state or grounding applies.
		if (state == Hero_State.idle || state == Hero_State.runhou || state == Hero_State.runqian || 
			state == Hero_State.runqiankuai || state == Hero_State.runyou || state == Hero_State.runzuo || state == Hero_State.hit)
		{
			if (gameObject.GetComponent<ShouweiHit>().state == ShouweiHit.Hero_Hit.hitfukong)
			{
				
			}
			else if (controller.isGrounded == true)
			{
				
				if (gameObject.GetComponent<ShouweiCaozuo>().target.GetComponent<CharacterController>().isGrounded == false)
				{
					GetComponent<CharacterController>().radius=(0.7f);
					GetComponent<CharacterController>().center=new Vector3(0,1.05f,0);
				}
				else
				{
					GetComponent<CharacterController>().radius=(0.7f);
					GetComponent<CharacterController>().center=new Vector3(0,1.05f,0);
				}
			}
			else
			{
				GetComponent<CharacterController>().radius=(0.7f);
				GetComponent<CharacterController>().center=new Vector3(0,1.05f,0);
			
			}
		}
		else
		{
			GetComponent<CharacterController>().radius=(0.7f);
			GetComponent<CharacterController>().center=new Vector3(0,1.05f,0);
		}
		
		// Grounded: movez/movey seed the vector, idle and run helpers replace it, then it is
		// turned to world space and scaled by speed. Example for runqian at deltaTime 0.02: z =
		// 0.02 × 1.15 = 0.023, × 600 = 13.8 units per second forward, and y = −2 × 600 = −1200.
		if (controller.isGrounded)
		{
			if (guagou)
			{
				movez = 0;
				movey=0 ;
			}
			
			moveDirection= new Vector3(0, movey, movez);
			
			if (state == Hero_State.idle)
			{
				idle();
			}
			else if (state == Hero_State.runqian)
			{
				runqian();
			}
			else if (state == Hero_State.runhou)
			{
				runhou();
			}
			else if (state == Hero_State.runzuo)
			{
				runzuo();
			}
			else if (state == Hero_State.runyou)
			{
				runyou();
			} 
			else if (state == Hero_State.runqiankuai)
			{
				runqiankuai();
			} 
			
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
		}
		else
		{
			
			// Airborne states other than attack and hit keep last step's moveDirection, so gravity
			// keeps adding to its y.
			if (state ==Hero_State.attack||state ==Hero_State.hit)
			{
				if (guagou )
				{
					movez = 0;
					movey=0 ;
				}
				
				moveDirection= new Vector3(0, movey, movez);
				moveDirection = transform.TransformDirection(moveDirection);
			
				moveDirection *= speed;

			}
		}
		
		
		// The jump states run grounded or not; jump3 overwrites the vector with an unscaled (0,
		// −10, 0) after the speed scaling above.
		if (state == Hero_State.jumpdaiji)
		{
			jump2();
			
			
		}
		
		else if (state == Hero_State.jumpluodi)
		{
			jump3();
			
		}

		// Gravity is subtracted once per physics step; during attack and hit the vertical part
		// comes only from movey.
		if (state != Hero_State.attack && state !=Hero_State.hit)
		{
			moveDirection.y -= gravity * Time.deltaTime;
		}
		
	}
	
	void Update ()
	{
		// Holds all movement and effects while the Appear clip plays, until 0.1 + fps.ccyanchi
		// seconds before its end, unless chuchangpd or guagou is set.
		if (!gameObject.GetComponent<ShouweiCaozuo>().chuchangpd&&!gameObject.GetComponent<ShouweiAnimation>().guagou&&(gameObject.GetComponent<Animation>()["Appear"].time <gameObject.GetComponent<Animation>()["Appear"].length-0.1f-fps.ccyanchi&&gameObject.GetComponent<Animation>().IsPlaying("Appear")))
		{
			return;
		}
		// moveDirection is built in FixedUpdate but applied here per rendered frame with Update's
		// deltaTime.
		if (movebug > 0.5f)
		{
			controller.Move(moveDirection * Time.deltaTime*1);
		}
		else
		{
			movebug += Time.deltaTime;
		}
		
		// Starting the countdown on the first frame and decrementing it right away keeps it above
		// 0, so the reset below only fires after about 8 seconds.
		if (bingdongtime != 1)
		{
		
			if (bingdongpd <= 0)
			{
				bingdongpd = 8;
			}
			if (bingdongpd > 0)
			{
				bingdongpd -= Time.deltaTime;
			}
			body.GetComponent<Renderer>().material = bingdongcaizhi;
		}
		if (bingdongpd <= 0)
		{
			bingdongtime = 1;	
			// The normal material returns only if the other effect has also expired, so one ending
			// does not hide the other.
			if (huoshaopd <= 0)
			{
				body.GetComponent<Renderer>().material = zhengchangcaizhi;
			}
		}
		
		
		// While active, ShouweiHit.huoshao is called each time huoshaojiange passes 1, about every
		// 1.43 seconds at 0.7 per second.
		if (huoshaotime < 1)
		{
			
			if (huoshaopd <= 0)
			{
				huoshaopd = 6;
			}
			if (huoshaopd > 0)
			{
				huoshaopd -= Time.deltaTime;
			}
			huoshaotime += Time.deltaTime * .15f;
			body.GetComponent<Renderer>().material = huoshaocaizhi;
			huoshaojiange += Time.deltaTime * .7f;
			if (huoshaojiange > 1)
			{
				gameObject.GetComponent<ShouweiHit>().huoshao();
				huoshaojiange = 0;
			}
		}
		else
		{
			huoshaopd =0;
			huoshaojiange = 0;
			huoshaotime = 1;
			if (bingdongpd <= 0)
			{
				body.GetComponent<Renderer>().material = zhengchangcaizhi;
			}
		}
		
		
		// a is the distance from oldpos to CursorHit.headLook; at 2 or less, or beyond 25, the
		// object is sent to a far-off point, guai.chouhen is cleared and state becomes jumpdaiji,
		// while between 10 and 25 it is put back at oldpos.
		if (gameObject.GetComponent<ShouweiAnimation>().guagou)
		{
			float a = Vector3.Distance(oldpos, gameObject.GetComponent<CursorHit>().headLook.gameObject.transform.position);
			
			guagoutime-=Time.deltaTime;
			if ( a<= 2 || a>25)
			{
				gameObject.transform.position=new Vector3(10000,-10000,100000);
				if (a < 2.2f || a > 25)
				{
					guai.chouhen=0;
					state = Hero_State.jumpdaiji;
				}
			}
			if ( a>10&&a<25)
			{
				gameObject.transform.position = oldpos;
			}
	
		}
	}




	/// <summary>
	/// Zeroes movement and keeps turning toward target while standing.
	/// </summary>
	void idle ()
	{

		gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
		moveDirection = Vector3.zero;
		zhuan();

	}





	/// <summary>
	/// Rewinds beijidaiji to time 0 on every call at speed 0.1, keeping only vertical motion until
	/// the controller lands.
	/// </summary>
	void jump2 ()
	{

		gameObject.GetComponent<Animation>()["beijidaiji"].speed = .1f;
		gameObject.GetComponent<Animation>()["beijidaiji"].time = 0;
		gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
		
		moveDirection= new Vector3(0, moveDirection.y, 0);
		
		if (controller.isGrounded == true)
		{
			state = Hero_State.jumpluodi;
			
		}

	}
	/// <summary>
	/// The first 0.15 seconds of beijiluodi play at speed 1, the rest at suijiqishen; state returns
	/// to idle 0.15 + fps.ccyanchi seconds before the clip ends.
	/// </summary>
	void jump3 ()
	{

		movez = 0;
		GetComponent<Animation>().Play("beijiluodi");
		moveDirection= new Vector3(0, -10f, 0);
		
		
		if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
		{
			GetComponent<Animation>()["beijiluodi"].speed = suijiqishen;
		}
		else
		{
			GetComponent<Animation>()["beijiluodi"].speed = 1f;
		}
		
		if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f-fps.ccyanchi)
		{
			state = Hero_State.idle;
		}
		
		if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
		{
			GetComponent<CharacterController>().radius=(0.7f);
		}
	}
	
	/// <summary>
	/// Each run helper sets its clip speed and step from bingdongtime, turns toward target, and
	/// wraps clip time past its length so playback keeps looping.
	/// </summary>
	void runqian ()
	{
		gameObject.GetComponent<Animation>()["zouqian"].speed = 1.4f * bingdongtime;
		gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
		moveDirection= new Vector3(0, -2, Time.deltaTime * 1.15f * bingdongtime);
		zhuan();
		if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
		{
			GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
		}
		
	}

	/// <summary>
	/// Same clip as runqian, played at 2× instead of 1.4× with a 1.6 step factor instead of 1.15.
	/// </summary>
	void runqiankuai ()
	{
		gameObject.GetComponent<Animation>()["zouqian"].speed = 2f * bingdongtime;
		gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
		moveDirection= new Vector3(0, -2, Time.deltaTime * 1.6f * bingdongtime);
		zhuan();
		if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
		{
			GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
		}
	
	}
	/// <summary>
	/// Negative local z; clip speed is 0.9 × 1.2 = 1.08 times bingdongtime.
	/// </summary>
	void runhou ()
	{
		gameObject.GetComponent<Animation>()["zouhou"].speed = .9f * bingdongtime*1.2f;

		gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
		moveDirection= new Vector3(0, -2, -Time.deltaTime * 0.4f * bingdongtime * 1.2f);
		zhuan();
		if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
		{
			GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
		}
		
	}
	/// <summary>
	/// Positive local x at factor 0.5; runyou uses the same factor with negative x.
	/// </summary>
	void runzuo ()
	{
		gameObject.GetComponent<Animation>()["zouzuo"].speed = 1.1f * bingdongtime;
		gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
		moveDirection= new Vector3(Time.deltaTime * 0.5f * bingdongtime, -2, 0);
		zhuan();
		if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
		{
			GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
		}
		
		
	}
	void runyou ()
	{
		gameObject.GetComponent<Animation>()["zouyou"].speed = 1.1f * bingdongtime;

		gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
		moveDirection= new Vector3(-Time.deltaTime * 0.5f * bingdongtime, -2, 0);
		zhuan();
		
		
		if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
		{
			GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
		}
	}
	
	/// <summary>
	/// LookRotation from target to self plus 180° of yaw faces target on the horizontal plane;
	/// Slerp by 6 × deltaTime turns only part of the way per call. It does nothing while guagou is
	/// set.
	/// </summary>
	public void zhuan ()
	{
		if (!guagou)
		{
			
			Vector3 targetpos  = new Vector3(target.position.x, transform.position.y, target.position.z);

			Quaternion desiredRotation;//新建一个四元数  
			desiredRotation = new Quaternion ();
			desiredRotation = Quaternion.LookRotation(transform.position - targetpos);
			desiredRotation.eulerAngles += new Vector3(0, 180f, 0);
			transform.rotation = Quaternion.Slerp(transform.rotation, desiredRotation, Time.deltaTime * 6);
	}
	}
	
	/// <summary>
	/// Rolls the rotation by three times the "mouse x" axis once the axis passes ±0.05; otherwise
	/// it returns a LookRotation pointing from cc to this object.
	/// </summary>
	Quaternion qingxieshenti (Quaternion rotation, Vector3 cc)
	{
		if (Input.GetAxis("mouse x") * 2 > 0.1f)
		{
			rotation.eulerAngles -= new Vector3(0, 0, Input.GetAxis("mouse x") * 3);
		}
		else if ( Input.GetAxis("mouse x") * 2 < -0.1f)
		{
			rotation.eulerAngles += new Vector3(0, 0, Input.GetAxis("mouse x") * -3);
		}
		else
		{
			rotation = Quaternion.LookRotation(transform.position - cc);
		}
		
		return rotation;
		
	}
}
