/*
 * Moves and animates a character with a CharacterController, driven by the value of `state`.
 * FixedUpdate picks a routine for the current state that plays a clip and sets a local move
 * vector. That vector is turned into world space and scaled by speed, and gravity is added except
 * during attack or hit. Update then applies the vector with Move and runs two timed effects,
 * bingdongtime and huoshaotime, which swap the body's material; the huoshao effect also calls
 * NvdaoshiHit.huoshao at intervals. The movement routines turn the character toward target through
 * zhuan, and jumpdaiji leads to jumpluodi and then to idle.
 */
using System;
using UnityEngine;

public partial class NvdaoshiAnimation : MonoBehaviour
{
    /// <summary>
    /// bingdongtime and huoshaotime start at 1, the value Update treats as "effect inactive".
    /// Serialized Inspector values replace these defaults.
    /// </summary>
    public NvdaoshiAnimation()
	{
		this.speed = 600f;
		this.gravity = 2000f;
		this.moveDirection = default(Vector3);
		this.bingdongtime = 1f;
		this.huoshaotime = 1f;
	}

	private void Start()
	{
		this.moveDirection = Vector3.zero;
		this.state = NvdaoshiAnimation.Hero_State.idle;
		// The integer overload of Random.Range excludes 15, so this yields 0.8 to 1.4. jump3 uses
		// it as the landing clip's playback speed.
		this.suijiqishen = UnityEngine.Random.Range(8, 15) * 0.1f;
		this.chushipos = base.gameObject.transform.position;
		// Kept so Update can restore the body's starting material after either effect material.
		this.zhengchangcaizhi = this.body.GetComponent<Renderer>().material;
	}

	private void FixedUpdate()
	{
		this.controller = base.GetComponent<CharacterController>();
		// Every branch here applies radius 0.3 and center height 1.05. The inner checks read
		// NvdaoshiHit.state and the NvdaoshiCaozuo target's controller, so those must exist for
		// idle, run and hit states.
		if (this.state != NvdaoshiAnimation.Hero_State.idle && this.state != NvdaoshiAnimation.Hero_State.runhou && this.state != NvdaoshiAnimation.Hero_State.runqian && this.state != NvdaoshiAnimation.Hero_State.runqiankuai && this.state != NvdaoshiAnimation.Hero_State.runyou && this.state != NvdaoshiAnimation.Hero_State.runzuo && this.state != NvdaoshiAnimation.Hero_State.hit)
		{
			base.GetComponent<CharacterController>().radius = 0.3f;
			base.GetComponent<CharacterController>().center = new Vector3(0f, 1.05f, 0f);
		}
		else if (base.gameObject.GetComponent<NvdaoshiHit>().state != NvdaoshiHit.Hero_Hit.hitfukong)
		{
			if (this.controller.isGrounded)
			{
				if (!this.gameObject.GetComponent<NvdaoshiCaozuo>().target.GetComponent<CharacterController>().isGrounded)
				{
					base.GetComponent<CharacterController>().radius = 0.3f;
					base.GetComponent<CharacterController>().center = new Vector3(0f, 1.05f, 0f);
				}
				else
				{
					base.GetComponent<CharacterController>().radius = 0.3f;
					base.GetComponent<CharacterController>().center = new Vector3(0f, 1.05f, 0f);
				}
			}
			else
			{
				base.GetComponent<CharacterController>().radius = 0.3f;
				base.GetComponent<CharacterController>().center = new Vector3(0f, 1.05f, 0f);
			}
		}
		// On the ground the vector is rebuilt every fixed step, so gravity below is subtracted
		// once. In the air the vector carries over, so gravity accumulates step after step.
		if (this.controller.isGrounded)
		{
			// The six walk and idle routines overwrite this, while grounded attack, hit, jump, die
			// and stand keep the movey and movez values.
			this.moveDirection = new Vector3(0f, this.movey, this.movez);
			if (this.state == NvdaoshiAnimation.Hero_State.idle)
			{
				this.idle();
			}
			else if (this.state == NvdaoshiAnimation.Hero_State.runqian)
			{
				this.runqian();
			}
			else if (this.state == NvdaoshiAnimation.Hero_State.runhou)
			{
				this.runhou();
			}
			else if (this.state == NvdaoshiAnimation.Hero_State.runzuo)
			{
				this.runzuo();
			}
			else if (this.state == NvdaoshiAnimation.Hero_State.runyou)
			{
				this.runyou();
			}
			else if (this.state == NvdaoshiAnimation.Hero_State.runqiankuai)
			{
				this.runqiankuai();
			}
			this.moveDirection = base.transform.TransformDirection(this.moveDirection);
			// Example for runqian with a 0.02 fixed step and bingdongtime 1: z = 0.02*0.7 = 0.014,
			// times 600 gives 8.4 forward, and y = -2*600 = -1200 before gravity.
			this.moveDirection *= this.speed;
		}
		else if (this.state == NvdaoshiAnimation.Hero_State.attack || this.state == NvdaoshiAnimation.Hero_State.hit)
		{
			this.moveDirection = new Vector3(0f, this.movey, this.movez);
			this.moveDirection = base.transform.TransformDirection(this.moveDirection);
			this.moveDirection *= this.speed;
		}
		// These run after the grounded block, so the jump routines override whatever it set.
		if (this.state == NvdaoshiAnimation.Hero_State.jumpdaiji)
		{
			this.jump2();
		}
		else if (this.state == NvdaoshiAnimation.Hero_State.jumpluodi)
		{
			this.jump3();
		}
		if (this.state != NvdaoshiAnimation.Hero_State.attack && this.state != NvdaoshiAnimation.Hero_State.hit)
		{
			// With gravity 2000 and a 0.02 step, this takes 40 off y per step.
			this.moveDirection.y = this.moveDirection.y - this.gravity * Time.deltaTime;
		}
	}

	private void Update()
	{
		// controller is assigned in FixedUpdate, not Start, and Move is held back until 0.5 s of
		// frame time has accumulated.
		if (this.movebug > 0.5f)
		{
			this.controller.Move(this.moveDirection * Time.deltaTime * 1f);
		}
		else
		{
			this.movebug += Time.deltaTime;
		}
		if (this.bingdongtime != 1f)
		{
			if (this.bingdongpd <= 0f)
			{
				this.bingdongpd = 8f;
			}
			if (this.bingdongpd > 0f)
			{
				this.bingdongpd -= Time.deltaTime;
			}
			this.body.GetComponent<Renderer>().material = this.bingdongcaizhi;
		}
		if (this.bingdongpd <= 0f)
		{
			this.bingdongtime = 1f;
			if (this.huoshaopd <= 0f)
			{
				this.body.GetComponent<Renderer>().material = this.zhengchangcaizhi;
			}
		}
		// Example with huoshaotime set to 0: it climbs 0.15 per second, so the effect lasts about
		// 6.7 s. huoshaojiange climbs 0.7 per second, so huoshao() fires about every 1.43 s, four
		// times in all.
		if (this.huoshaotime < 1f)
		{
			if (this.huoshaopd <= 0f)
			{
				this.huoshaopd = 6f;
			}
			if (this.huoshaopd > 0f)
			{
				this.huoshaopd -= Time.deltaTime;
			}
			this.huoshaotime += Time.deltaTime * 0.15f;
			// This is set after the bingdong material, so while both effects run the huoshao
			// material is shown.
			this.body.GetComponent<Renderer>().material = this.huoshaocaizhi;
			this.huoshaojiange += Time.deltaTime * 0.7f;
			if (this.huoshaojiange > 1f)
			{
				base.gameObject.GetComponent<NvdaoshiHit>().huoshao();
				this.huoshaojiange = 0f;
			}
		}
		else
		{
			// Clears the counters so the next effect starts fresh, and restores the normal
			// material only if the bingdong countdown has also ended.
			this.huoshaopd = 0f;
			this.huoshaojiange = 0f;
			this.huoshaotime = 1f;
			if (this.bingdongpd <= 0f)
			{
				this.body.GetComponent<Renderer>().material = this.zhengchangcaizhi;
			}
		}
	}

	private void idle()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.35f);
		// Zeroing the vector means a grounded idle character only turns toward target.
		this.moveDirection = Vector3.zero;
		this.zhuan();
	}

	private void jump2()
	{
		// Resetting speed and time on every fixed step holds the clip near its first frame for as
		// long as the state lasts.
		base.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
		base.gameObject.GetComponent<Animation>()["beijidaiji"].time = 0f;
		base.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
		// Drops horizontal motion but keeps y, so gravity goes on pulling until the character
		// lands.
		this.moveDirection = new Vector3(0f, this.moveDirection.y, 0f);
		if (this.controller.isGrounded)
		{
			this.state = NvdaoshiAnimation.Hero_State.jumpluodi;
		}
	}

	private void jump3()
	{
		// Clearing movez stops the next grounded vector from inheriting forward motion.
		this.movez = 0f;
		base.GetComponent<Animation>().Play("beijiluodi");
		this.moveDirection = new Vector3(0f, -10f, 0f);
		// The first 0.15 s of the clip plays at normal speed, and after that at the random speed
		// suijiqishen.
		if (base.GetComponent<Animation>()["beijiluodi"].time > 0.15f)
		{
			base.GetComponent<Animation>()["beijiluodi"].speed = this.suijiqishen;
		}
		else
		{
			base.GetComponent<Animation>()["beijiluodi"].speed = 1f;
		}
		// Returns to idle 0.15 s plus fps.ccyanchi before the clip's end.
		if (base.GetComponent<Animation>()["beijiluodi"].time > base.GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
		{
			this.state = NvdaoshiAnimation.Hero_State.idle;
		}
		if (base.GetComponent<Animation>()["beijiluodi"].time > 0.15f)
		{
			base.GetComponent<CharacterController>().radius = 0.3f;
		}
	}

	private void runqian()
	{
		base.gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * this.bingdongtime;
		base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * 0.7f * this.bingdongtime);
		this.zhuan();
		// Wraps the clip time back by one length so it stays within a single loop.
		if (base.GetComponent<Animation>()["zouqian"].time > base.GetComponent<Animation>()["zouqian"].length)
		{
			base.GetComponent<Animation>()["zouqian"].time -= base.GetComponent<Animation>()["zouqian"].length;
		}
	}

	private void runqiankuai()
	{
		base.gameObject.GetComponent<Animation>()["zouqian"].speed = 1.3f * this.bingdongtime;
		base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * 1f * this.bingdongtime);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouqian"].time > base.GetComponent<Animation>()["zouqian"].length)
		{
			base.GetComponent<Animation>()["zouqian"].time -= base.GetComponent<Animation>()["zouqian"].length;
		}
	}

	private void runhou()
	{
		// Clip speed 0.9*1.2 = 1.08, and the backward step factor is 0.5*1.2 = 0.6 per second.
		base.gameObject.GetComponent<Animation>()["zouhou"].speed = 0.9f * this.bingdongtime * 1.2f;
		base.gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, -Time.deltaTime * 0.5f * this.bingdongtime * 1.2f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouhou"].time > base.GetComponent<Animation>()["zouhou"].length)
		{
			base.GetComponent<Animation>()["zouhou"].time -= base.GetComponent<Animation>()["zouhou"].length;
		}
	}

	private void runzuo()
	{
		base.gameObject.GetComponent<Animation>()["zouzuo"].speed = 1f * this.bingdongtime;
		base.gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
		// Positive local x here; runyou uses the same magnitude with a negative sign.
		this.moveDirection = new Vector3(Time.deltaTime * 0.6f * this.bingdongtime, -2f, 0f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouzuo"].time > base.GetComponent<Animation>()["zouzuo"].length)
		{
			base.GetComponent<Animation>()["zouzuo"].time -= base.GetComponent<Animation>()["zouzuo"].length;
		}
	}

	private void runyou()
	{
		base.gameObject.GetComponent<Animation>()["zouyou"].speed = 1f * this.bingdongtime;
		base.gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
		this.moveDirection = new Vector3(-Time.deltaTime * 0.6f * this.bingdongtime, -2f, 0f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouyou"].time > base.GetComponent<Animation>()["zouyou"].length)
		{
			base.GetComponent<Animation>()["zouyou"].time -= base.GetComponent<Animation>()["zouyou"].length;
		}
	}

	public void zhuan()
	{
		Vector3 vector3;
		// Builds a point at the target's x and z but this object's own y, so the rotation stays
		// level.
		Vector3 vector2 = this.target.position;
        float f = vector2.x;
		Vector3 vector = base.transform.position;
        float y = vector.y;
		vector2 = this.target.position;
        vector3 = new Vector3(f, y, vector2.z);
		Quaternion quaternion;
		quaternion = default(Quaternion);
		// Looks from the target toward this object and then adds 180 degrees of yaw to face the
		// target. The Slerp factor 6*deltaTime covers 12% of the remaining angle per call at a
		// 0.02 step.
		quaternion = Quaternion.LookRotation(base.transform.position - vector3);
		quaternion.eulerAngles += new Vector3(0f, 180f, 0f);
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 6f);
	}

	private Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
	{
		// Both branches subtract axis*3 degrees from roll. For example, an axis value of 0.2
		// removes 0.6 degrees, and a value of -0.2 adds 0.6. Values within ±0.05 instead reset to
		// face away from cc.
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

	public Transform target;

	/// <summary>
	/// Written by other components and read each step by FixedUpdate to pick the movement routine.
	/// </summary>
	public NvdaoshiAnimation.Hero_State state;

	public float speed;

	public float gravity;

	public float movez;

	/// <summary>
	/// Local y and z used for the grounded default vector and for airborne attack or hit, before
	/// scaling by speed.
	/// </summary>
	public float movey;

	public CharacterController controller;

	private float xialuotime;

	public float height;

	/// <summary>
	/// Multiplies walk clip speeds and step sizes; for example, 0.5 halves both.
	/// </summary>
	public float bingdongtime;

	public Material bingdongcaizhi;

	/// <summary>
	/// Below 1 means the huoshao effect is running, and Update raises it back toward 1.
	/// </summary>
	public float huoshaotime;

	public Material huoshaocaizhi;

	private Material zhengchangcaizhi;

	public GameObject body;

	private bool huijia;

	private float movebug;

	/// <summary>
	/// Seconds remaining on the bingdong countdown.
	/// </summary>
	public float bingdongpd;

	public float huoshaopd;

	private float huoshaojiange;

	public float suijiqishen;
	Vector3 moveDirection, chushipos;

	/// <summary>
	/// Idle, the five run states and hit share the grounded movement routines; the two jump states
	/// run only through jump2 and jump3.
	/// </summary>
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
		die, stand
	}
}
