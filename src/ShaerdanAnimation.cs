/*
 * Drives a character's movement and animation from its state. FixedUpdate lets a per-state handler
 * set a local move vector, converts it to world space and scales it by speed, and Update then
 * passes it to the CharacterController. Handlers play animations and also change state themselves,
 * for example ending side steps or landings in idle near the end of the clip. Gravity accumulates
 * except in attack and hit, and the object is destroyed once ShaerdanHit.life drops below zero.
 */
using UnityEngine;

public partial class ShaerdanAnimation : MonoBehaviour
{
	public enum Hero_State
	{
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
		xiuxiandaiji
	}

	public Transform target;

	public Hero_State state;

	public float speed;

	public float gravity;

	public float movez;

	public float movey;

	public CharacterController controller;

	private float xialuotime;

	public GameObject caizhi1;

	public GameObject caizhi2;

	public GameObject caizhi3;
	Vector3 moveDirection;

	public ShaerdanAnimation()
	{
		speed = 600f;
		gravity = 2000f;
		moveDirection = default(Vector3);
	}

	private void Start()
	{
		moveDirection = Vector3.zero;
		state = Hero_State.idle;
	}

	private void FixedUpdate()
	{
		controller = GetComponent<CharacterController>();
		if (controller.isGrounded)
		{
			// On the ground the vector is rebuilt from movey and movez each step, then the handler
			// may replace it; idle zeroes it.
			moveDirection = new Vector3(0f, movey, movez);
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
			else if (state == Hero_State.xiuxiandaiji)
			{
				idle1();
			}
			moveDirection = base.transform.TransformDirection(moveDirection);
			moveDirection *= speed;
		}
		else if (state == Hero_State.attack || state == Hero_State.hit)
		{
			// In the air only attack and hit keep driving movement from movey and movez; other
			// states keep the previous vector.
			moveDirection = new Vector3(0f, movey, movez);
			moveDirection = base.transform.TransformDirection(moveDirection);
			moveDirection *= speed;
		}
		if (state == Hero_State.jumpdaiji)
		{
			jump2();
		}
		else if (state == Hero_State.jumpluodi)
		{
			jump3();
		}
		if (state != Hero_State.attack && state != Hero_State.hit)
		{
			// Gravity is subtracted after the speed scaling, so y drops by 2000 times the step on
			// each airborne step; on the ground the next step rebuilds y anyway.
			moveDirection.y -= gravity * Time.deltaTime;
		}
	}

	private void Update()
	{
		// Movement is applied every frame from the vector last set in FixedUpdate, multiplied by
		// the frame time.
		controller.Move(moveDirection * Time.deltaTime);
		if (ShaerdanHit.life < 0f)
		{
			Object.Destroy(base.gameObject);
		}
		if (ShaerdanHit.life < 0f)
		{
			GetComponent<HeadLookController>().enabled = false;
		}
	}

	private void idle()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.5f);
		moveDirection = Vector3.zero;
	}

	private void idle1()
	{
		movez = 0f;
		base.gameObject.GetComponent<Animation>().CrossFade("xiuxiandaiji", 0.5f);
		// Returns to idle about 0.5 s plus fps.ccyanchi before the clip ends, setting
		// ShaerdanCaozuo.idletime to 1.
		if (GetComponent<Animation>()["xiuxiandaiji"].time > GetComponent<Animation>()["xiuxiandaiji"].length - 0.5f - fps.ccyanchi)
		{
			GetComponent<ShaerdanCaozuo>().idletime = 1f;
			state = Hero_State.idle;
		}
		// Past 1.5 s into the clip, the camera is shaken on every step until the state changes.
		if (GetComponent<Animation>()["xiuxiandaiji"].time > 1.5f)
		{
			Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 0.3f, 3f);
		}
	}

	private void jump2()
	{
		base.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
		base.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
		// While falling, the controller height is shrunk to 0.04, and landing switches the state
		// to jumpluodi.
		GetComponent<CharacterController>().height = 0.04f;
		if (controller.isGrounded)
		{
			state = Hero_State.jumpluodi;
		}
	}

	private void jump3()
	{
		MouseLookcc.layuan = false;
		movez = 0f;
		GetComponent<Animation>().Play("beijiluodi");
		if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
		{
			state = Hero_State.idle;
		}
	}

	private void runqian()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
		if ((GetComponent<Animation>()["zouqian"].time > 0.1f && GetComponent<Animation>()["zouqian"].time < 0.5f) || (GetComponent<Animation>()["zouqian"].time > 1.8f && GetComponent<Animation>()["zouqian"].time < 2.2f))
		{
			base.gameObject.GetComponent<Animation>()["zouqian"].speed = 0.8f;
			// Inside FixedUpdate, Time.deltaTime is the fixed step. At 0.02 s, z is 0.01 here and
			// 0.044 otherwise, which gives 6 or 26.4 units per second after the 600 speed, while y
			// of -20 becomes -12000 and presses the controller down.
			moveDirection = new Vector3(0f, -20f, Time.deltaTime * 0.5f);
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["zouqian"].speed = 0.8f;
			moveDirection = new Vector3(0f, -20f, Time.deltaTime * 2.2f);
			zhuan();
		}
		if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
		{
			// Wrapping time back by the clip length keeps it inside the clip, so the time windows
			// above repeat on each loop.
			GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
		}
	}

	private void runqiankuai()
	{
		base.gameObject.GetComponent<Animation>()["zouqian"].speed = 0.6f;
		base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
		moveDirection = new Vector3(0f, -20f, Time.deltaTime * 1.5f);
		zhuan();
		if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
		{
			GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
		}
	}

	private void runhou()
	{
		base.gameObject.GetComponent<Animation>()["zouhou"].speed = 0.6f;
		base.gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.5f);
		moveDirection = new Vector3(0f, -20f, (0f - Time.deltaTime) * 1.5f);
		zhuan();
	}

	private void runzuo()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
		if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length - 0.15f - fps.ccyanchi)
		{
			state = Hero_State.idle;
		}
		if (GetComponent<Animation>()["zouzuo"].time > 0.05f && GetComponent<Animation>()["zouzuo"].time < 1.8f)
		{
			// Turns left at 60 degrees per second between 0.05 and 1.8 s, then slows the clip to
			// 0.6 until 2.2 s.
			base.gameObject.transform.eulerAngles -= new Vector3(0f, Time.deltaTime * 60f, 0f);
			base.gameObject.GetComponent<Animation>()["zouzuo"].speed = 1.2f;
		}
		else if (GetComponent<Animation>()["zouzuo"].time > 1.8f && GetComponent<Animation>()["zouzuo"].time < 2.2f)
		{
			base.gameObject.transform.eulerAngles -= new Vector3(0f, 0f, 0f);
			base.gameObject.GetComponent<Animation>()["zouzuo"].speed = 0.6f;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["zouzuo"].speed = 1.2f;
		}
	}

	private void runyou()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
		if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length - 0.15f - fps.ccyanchi)
		{
			state = Hero_State.idle;
		}
		if (GetComponent<Animation>()["zouyou"].time > 0.05f && GetComponent<Animation>()["zouyou"].time < 1.8f)
		{
			// Subtracting a negative yaw turns right at the same 60 degrees per second.
			base.gameObject.transform.eulerAngles -= new Vector3(0f, (0f - Time.deltaTime) * 60f, 0f);
			base.gameObject.GetComponent<Animation>()["zouyou"].speed = 1.2f;
		}
		else if (GetComponent<Animation>()["zouyou"].time > 1.8f && GetComponent<Animation>()["zouyou"].time < 2.2f)
		{
			base.gameObject.transform.eulerAngles -= new Vector3(0f, 0f, 0f);
			base.gameObject.GetComponent<Animation>()["zouyou"].speed = 0.6f;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["zouyou"].speed = 1.2f;
		}
	}

	public void zhuan()
	{
		Vector3 vector = new Vector3(target.position.x, base.transform.position.y, target.position.z);
		Quaternion quaternion = default(Quaternion);
		// LookRotation of position minus target points away from the target on the flat plane, and
		// adding 180 degrees of yaw makes it face the target. With a 0.02 s step, each call covers
		// 4 percent of the remaining turn.
		quaternion = Quaternion.LookRotation(base.transform.position - vector);
		quaternion.eulerAngles = quaternion.eulerAngles + new Vector3(0f, 180f, 0f);
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 2f);
	}

	private Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
	{
		// A mouse x above 0.05 or below -0.05 rolls the body by minus three times the axis, so 0.2
		// gives -0.6 degrees. Otherwise the rotation is rebuilt with LookRotation along position
		// minus the passed point, dropping any roll.
		if (Input.GetAxis("mouse x") * 2f > 0.1f)
		{
			rotation.eulerAngles -= new Vector3(0f, 0f, Input.GetAxis("mouse x") * 3f);
		}
		else if (Input.GetAxis("mouse x") * 2f < -0.1f)
		{
			rotation.eulerAngles += new Vector3(0f, 0f, Input.GetAxis("mouse x") * -3f);
		}
		else
		{
			rotation = Quaternion.LookRotation(base.transform.position - cc);
		}
		return rotation;
	}
}
