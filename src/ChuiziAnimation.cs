/*
 * Drives a character's movement, walk and knockdown animations and freeze and burn effects, moving
 * it with a CharacterController and turning it toward target. FixedUpdate builds moveDirection
 * from state: on the ground, a per-state method sets a local vector that is then turned to world
 * space and scaled by speed. The knockdown states take over the vector for falling and landing,
 * and gravity builds up in every state except attack and hit. Update applies the vector with Move
 * after a short start delay and runs the freeze and burn timers, which swap the body material.
 * bingdongtime, the freeze factor, scales walk animation speed and stride.
 */
using System;
using UnityEngine;

public partial class ChuiziAnimation : MonoBehaviour
{
	/// <summary>
	/// Keeps the body's starting material so the freeze and burn tints can be undone. suijiqishen
	/// is an integer from 8 to 14 times 0.1, so it falls between 0.8 and 1.4.
	/// </summary>
	private void Start()
	{
		this.moveDirection = Vector3.zero;
		this.state = ChuiziAnimation.Hero_State.idle;
		this.suijiqishen = UnityEngine.Random.Range(8, 15) * 0.1f;
		this.chushipos = base.gameObject.transform.position;
		this.zhengchangcaizhi = this.body.GetComponent<Renderer>().material;
	}

	private void FixedUpdate()
	{
		// Fetched on every physics step; Update moves through this field.
		this.controller = base.GetComponent<CharacterController>();
		// Every path below except the hitfukong one sets the same radius 0.07 and center height
		// 0.158. Under hitfukong the controller keeps its current shape. The grounded path reads a
		// CharacterController from ChuiziCaozuo.target, so that target must have one.
		if (this.state == ChuiziAnimation.Hero_State.idle || this.state == ChuiziAnimation.Hero_State.runhou || this.state == ChuiziAnimation.Hero_State.runqian || this.state == ChuiziAnimation.Hero_State.runqiankuai || this.state == ChuiziAnimation.Hero_State.runyou || this.state == ChuiziAnimation.Hero_State.runzuo || this.state == ChuiziAnimation.Hero_State.hit)
		{
			if (base.gameObject.GetComponent<ChuiziHit>().state == ChuiziHit.Hero_Hit.hitfukong)
			{
			}
			else if (this.controller.isGrounded)
			{
				if (!base.gameObject.GetComponent<ChuiziCaozuo>().target.GetComponent<CharacterController>().isGrounded)
				{
					base.GetComponent<CharacterController>().radius = 0.07f;
					base.GetComponent<CharacterController>().center = new Vector3(0f, 0.158f, 0f);
				}
				else
				{
					base.GetComponent<CharacterController>().radius = 0.07f;
					base.GetComponent<CharacterController>().center = new Vector3(0f, 0.158f, 0f);
				}
			}
			else
			{
				base.GetComponent<CharacterController>().radius = 0.07f;
				base.GetComponent<CharacterController>().center = new Vector3(0f, 0.158f, 0f);
			}
		}
		else
		{
			base.GetComponent<CharacterController>().radius = 0.07f;
			base.GetComponent<CharacterController>().center = new Vector3(0f, 0.158f, 0f);
		}
		if (this.controller.isGrounded)
		{
			// This is the base push from movey and movez; the idle and walk methods overwrite it
			// with their own local vector.
			this.moveDirection = new Vector3(0f, this.movey, this.movez);
			if (this.state == ChuiziAnimation.Hero_State.idle)
			{
				this.idle();
			}
			else if (this.state == ChuiziAnimation.Hero_State.runqian)
			{
				this.runqian();
			}
			else if (this.state == ChuiziAnimation.Hero_State.runhou)
			{
				this.runhou();
			}
			else if (this.state == ChuiziAnimation.Hero_State.runzuo)
			{
				this.runzuo();
			}
			else if (this.state == ChuiziAnimation.Hero_State.runyou)
			{
				this.runyou();
			}
			else if (this.state == ChuiziAnimation.Hero_State.runqiankuai)
			{
				this.runqiankuai();
			}
			// Example: runqian with a 0.02 s step and bingdongtime 1 gives local (0, -2, 0.02).
			// Scaled by 600, that is -1200 downward and 12 forward per second, before gravity.
			this.moveDirection = base.transform.TransformDirection(this.moveDirection);
			this.moveDirection *= this.speed;
		}
		else if (this.state == ChuiziAnimation.Hero_State.attack || this.state == ChuiziAnimation.Hero_State.hit)
		{
			// Airborne attack and hit states get only the base push. Other airborne states keep
			// last step's vector, so gravity keeps adding to it.
			this.moveDirection = new Vector3(0f, this.movey, this.movez);
			this.moveDirection = base.transform.TransformDirection(this.moveDirection);
			this.moveDirection *= this.speed;
		}
		// Knockdown handling runs whether or not the character is grounded and overrides the
		// vector set above.
		if (this.state == ChuiziAnimation.Hero_State.jumpdaiji)
		{
			this.jump2();
		}
		else if (this.state == ChuiziAnimation.Hero_State.jumpluodi)
		{
			this.jump3();
		}
		if (this.state != ChuiziAnimation.Hero_State.attack && this.state != ChuiziAnimation.Hero_State.hit)
		{
			// Gravity builds up across steps: at 2000 and a 0.02 s step, y drops by 40 on each
			// step.
			this.moveDirection.y = this.moveDirection.y - this.gravity * Time.deltaTime;
		}
	}

	private void Update()
	{
		// Movement is held off until 0.5 s of frame time has built up.
		if (this.movebug > 0.5f)
		{
			this.controller.Move(this.moveDirection * Time.deltaTime * 1f);
		}
		else
		{
			this.movebug += Time.deltaTime;
		}
		// Any bingdongtime other than 1 means frozen. This arms an 8 s countdown once, counts it
		// down and shows the frozen material.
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
		// When the freeze countdown is done, speed returns to normal. The normal material comes
		// back only if no burn countdown is running.
		if (this.bingdongpd <= 0f)
		{
			this.bingdongtime = 1f;
			if (this.huoshaopd <= 0f)
			{
				this.body.GetComponent<Renderer>().material = this.zhengchangcaizhi;
			}
		}
		// A huoshaotime below 1 means burning. It rises by 0.15 per second, so from 0 it lasts
		// about 6.7 s. The burn material is set after the freeze material, so it wins.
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
			this.body.GetComponent<Renderer>().material = this.huoshaocaizhi;
			this.huoshaojiange += Time.deltaTime * 0.7f;
			// The tick builds at 0.7 per second, so huoshao is called about every 1.43 s.
			if (this.huoshaojiange > 1f)
			{
				base.gameObject.GetComponent<ChuiziHit>().huoshao();
				this.huoshaojiange = 0f;
			}
			// Returning here keeps the reset below from running until the burn ends.
			return;
		}
		this.huoshaopd = 0f;
		this.huoshaojiange = 0f;
		this.huoshaotime = 1f;
		if (this.bingdongpd <= 0f)
		{
			this.body.GetComponent<Renderer>().material = this.zhengchangcaizhi;
		}
	}

	private void idle()
	{
		// The character stands in place but still turns toward target.
		base.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.35f);
		this.moveDirection = Vector3.zero;
		this.zhuan();
	}

	/// <summary>
	/// Freezes the knockdown idle clip near its start, keeps only vertical motion and switches to
	/// landing on the first grounded step.
	/// </summary>
	private void jump2()
	{
		base.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
		base.gameObject.GetComponent<Animation>()["beijidaiji"].time = 0f;
		base.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
		this.moveDirection = new Vector3(0f, this.moveDirection.y, 0f);
		if (this.controller.isGrounded)
		{
			this.state = ChuiziAnimation.Hero_State.jumpluodi;
		}
	}

	private void jump3()
	{
		// Holds the character down at -10 and plays the landing clip. After 0.15 s, that clip runs
		// at the random speed suijiqishen.
		this.movez = 0f;
		base.GetComponent<Animation>().Play("beijiluodi");
		this.moveDirection = new Vector3(0f, -10f, 0f);
		if (base.GetComponent<Animation>()["beijiluodi"].time > 0.15f)
		{
			base.GetComponent<Animation>()["beijiluodi"].speed = this.suijiqishen;
		}
		else
		{
			base.GetComponent<Animation>()["beijiluodi"].speed = 1f;
		}
		// The end point comes early by 0.1 s plus fps.ccyanchi. Passing it hands control to
		// ChuiziHit's hit10 state, with beiji10 starting at 1.2 s.
		if (base.GetComponent<Animation>()["beijiluodi"].time > base.GetComponent<Animation>()["beijiluodi"].length - 0.1f - fps.ccyanchi)
		{
			this.state = ChuiziAnimation.Hero_State.hit;
			base.gameObject.GetComponent<ChuiziHit>().state = ChuiziHit.Hero_Hit.hit10;
			base.gameObject.GetComponent<Animation>()["beiji10"].time = 1.2f;
		}
		if (base.GetComponent<Animation>()["beijiluodi"].time > 0.15f)
		{
			base.GetComponent<CharacterController>().radius = 0.07f;
		}
	}

	private void runqian()
	{
		base.gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * this.bingdongtime;
		base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * 1f * this.bingdongtime);
		this.zhuan();
		// When clip time passes the length, it is wound back by one length so the walk loop keeps
		// going.
		if (base.GetComponent<Animation>()["zouqian"].time > base.GetComponent<Animation>()["zouqian"].length)
		{
			base.GetComponent<Animation>()["zouqian"].time -= base.GetComponent<Animation>()["zouqian"].length;
		}
	}

	private void runqiankuai()
	{
		// Fast walk: 1.3x the animation speed and 1.5x the stride of runqian.
		base.gameObject.GetComponent<Animation>()["zouqian"].speed = 1.3f * this.bingdongtime;
		base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * 1.5f * this.bingdongtime);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouqian"].time > base.GetComponent<Animation>()["zouqian"].length)
		{
			base.GetComponent<Animation>()["zouqian"].time -= base.GetComponent<Animation>()["zouqian"].length;
		}
	}

	private void runhou()
	{
		// Backward walk at an animation speed of 0.9 * 1.2 = 1.08 and a stride of 0.7 * 1.2 =
		// 0.84, both times bingdongtime, along negative z.
		base.gameObject.GetComponent<Animation>()["zouhou"].speed = 0.9f * this.bingdongtime * 1.2f;
		base.gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, -Time.deltaTime * 0.7f * this.bingdongtime * 1.2f);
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
		// Strafing uses a 0.7 stride on local x. It is negative here and positive in runyou.
		this.moveDirection = new Vector3(-Time.deltaTime * 0.7f * this.bingdongtime, -2f, 0f);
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
		this.moveDirection = new Vector3(Time.deltaTime * 0.7f * this.bingdongtime, -2f, 0f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouyou"].time > base.GetComponent<Animation>()["zouyou"].length)
		{
			base.GetComponent<Animation>()["zouyou"].time -= base.GetComponent<Animation>()["zouyou"].length;
		}
	}

	/// <summary>
	/// Only while ChuiziHit.life is above 0. Target's position is flattened to this height, and the
	/// away-from-target rotation is flipped 180 degrees. Each call slerps 6 * deltaTime of the way,
	/// which is 12% at a 0.02 s step.
	/// </summary>
	public void zhuan()
	{
		if (base.gameObject.GetComponent<ChuiziHit>().life > 0f)
		{
			Vector3 position = new Vector3(this.target.position.x, base.transform.position.y, this.target.position.z);
			Quaternion quaternion = default(Quaternion);
			quaternion = Quaternion.LookRotation(base.transform.position - position);
			quaternion.eulerAngles += new Vector3(0f, 180f, 0f);
			base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 6f);
		}
	}

	/// <summary>
	/// Mouse x beyond ±0.05 subtracts three times its value from roll in both branches. Otherwise
	/// the rotation resets to look from cc toward this object.
	/// </summary>
	private Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
	{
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

	public ChuiziAnimation.Hero_State state;

	/// <summary>
	/// Scales the local vector into units per second.
	/// </summary>
	public float speed = 600f;

	/// <summary>
	/// Downward acceleration in units per second squared.
	/// </summary>
	public float gravity = 2000f;

	[HideInInspector]
	public Vector3 moveDirection = default(Vector3);

	/// <summary>
	/// Forward part of the base push; jump3 zeroes it.
	/// </summary>
	public float movez;

	public float movey;

	public CharacterController controller;

	private float xialuotime;

	public float height;

	/// <summary>
	/// The freeze multiplier: 1 is normal speed, and other values slow walking and mark a freeze.
	/// </summary>
	public float bingdongtime = 1f;

	public Material bingdongcaizhi;

	/// <summary>
	/// Burn progress: values below 1 are burning, and it is reset to 1 when the burn ends.
	/// </summary>
	public float huoshaotime = 1f;

	public Material huoshaocaizhi;

	private Material zhengchangcaizhi;

	public GameObject body;

	private bool huijia;

	/// <summary>
	/// Time built up before Update starts moving.
	/// </summary>
	private float movebug;

	/// <summary>
	/// Freeze countdown in seconds.
	/// </summary>
	public float bingdongpd;

	/// <summary>
	/// Burn countdown in seconds; it also stops the freeze from restoring the normal material.
	/// </summary>
	public float huoshaopd;

	private float huoshaojiange;

	public float suijiqishen;
	Vector3 chushipos;

	/// <summary>
	/// Walk states: forward, fast forward, back, left and right. Then knockdown idle and landing,
	/// attack, hit and die.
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
		die
	}
}
