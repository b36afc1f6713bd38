/*
 * Moves a CharacterController-driven character each frame according to its Hero_State. Grounded
 * walking states choose an animation clip and a small local step, which Update turns into world
 * space, scales by speed, adds gravity to and passes to Move. Attack and hit build their step from
 * movey and movez, which ShitouAttack writes, and the jump states take over after that. Two timers
 * then swap the body's material: a non-1 bingdongtime starts an 8 s countdown, and a huoshaotime
 * below 1 periodically calls ShitouHit.huoshao. Start must run first because it caches the
 * material that both timers restore.
 */
using System;
using UnityEngine;
public partial class ShitouAnimation : MonoBehaviour
{
	public Transform target;

	public ShitouAnimation.Hero_State state;

	/// <summary>
	/// Worked trace for runqian at 60 fps: z step 0.7/60 ≈ 0.0117, times 600 gives 7, then Move
	/// applies 7 × (1/60) × 0.3 ≈ 0.035 units per frame.
	/// </summary>
	public float speed = 600f;

	/// <summary>
	/// Applied at 2.6×, so 5200 per second. A grounded frame rebuilds the vector, so the loss only
	/// builds up across airborne frames.
	/// </summary>
	public float gravity = 2000f;

	private Vector3 moveDirection;

	/// <summary>
	/// movez and movey are the local step used on every grounded frame and for attack and hit in
	/// the air; a run method or idle overwrites the step in its own states.
	/// </summary>
	public float movez;

	public float movey;

    public CharacterController controller;

    private float xialuotime;

	public float height;

	/// <summary>
	/// 1 means unaffected. Any other value scales the clip speed and step size of the run methods
	/// and attacks until the bingdongpd countdown sets it back to 1.
	/// </summary>
	public float bingdongtime = 1f;

    public Material bingdongcaizhi;

	/// <summary>
	/// A value below 1 means the burn is active; it rises 0.15 per second, so starting from 0.4 the
	/// burn lasts 4 s.
	/// </summary>
	public float huoshaotime = 1f;

    public Material huoshaocaizhi;

    private Material zhengchangcaizhi;

	public GameObject body;

	private bool huijia;

	/// <summary>
	/// Seconds counted since start; Move is skipped until this passes 0.5.
	/// </summary>
	private float movebug;

	public float bingdongpd;

	public float huoshaopd;

	/// <summary>
	/// Grows 0.7 per second, so huoshao fires about every 1.43 s while the burn lasts.
	/// </summary>
	private float huoshaojiange;

	/// <summary>
	/// Range(8, 15) on ints gives 8 to 14, so this is 0.8 to 1.4 in steps of 0.1; it is the
	/// playback speed used late in the landing clip.
	/// </summary>
	public float suijiqishen;
	Vector3 chushipos;

	private void Start()
	{
        moveDirection = Vector3.zero;
        state = ShitouAnimation.Hero_State.idle;
        this.suijiqishen = UnityEngine.Random.Range(8, 15) * 0.1f;
        chushipos = gameObject.transform.position;
        zhengchangcaizhi = this.body.GetComponent<Renderer>().material;
	}

	private void Update()
	{
        // Every branch of the block that follows sets the same radius 1.2 and center height 1.47,
        // which undoes the radius 0.7 that jump3 sets in the previous frame.
        this.controller = base.GetComponent<CharacterController>();
        if (this.state == ShitouAnimation.Hero_State.idle || this.state == ShitouAnimation.Hero_State.runhou || this.state == ShitouAnimation.Hero_State.runqian || this.state == ShitouAnimation.Hero_State.runqiankuai || this.state == ShitouAnimation.Hero_State.runyou || this.state == ShitouAnimation.Hero_State.runzuo || this.state == ShitouAnimation.Hero_State.hit)
		{
			if (base.gameObject.GetComponent<ShitouHit>().state != ShitouHit.Hero_Hit.hitfukong)
			{
				if (this.controller.isGrounded)
				{
					if (base.gameObject.GetComponent<ShitouCaozuo>().target.GetComponent<CharacterController>().isGrounded)
					{
						base.GetComponent<CharacterController>().radius = 1.2f;
						base.GetComponent<CharacterController>().center = new Vector3(0f, 1.47f, 0f);
					}
					else
					{
						base.GetComponent<CharacterController>().radius = 1.2f;
						base.GetComponent<CharacterController>().center = new Vector3(0f, 1.47f, 0f);
					}
				}
				else
				{
					base.GetComponent<CharacterController>().radius = 1.2f;
					base.GetComponent<CharacterController>().center = new Vector3(0f, 1.47f, 0f);
				}
			}
		}
		else
		{
			base.GetComponent<CharacterController>().radius = 1.2f;
            base.GetComponent<CharacterController>().center = new Vector3(0f, 1.47f, 0f);
		}
		if (this.controller.isGrounded)
		{
			// States without their own method (attack, hit, die) keep this vector built from movey
			// and movez.
			this.moveDirection = new Vector3(0f, this.movey, this.movez);
			if (this.state == ShitouAnimation.Hero_State.idle)
			{
				this.idle();
			}
			else if (this.state == ShitouAnimation.Hero_State.runqian)
			{
				this.runqian();
			}
			else if (this.state == ShitouAnimation.Hero_State.runhou)
			{
				this.runhou();
			}
			else if (this.state == ShitouAnimation.Hero_State.runzuo)
			{
				this.runzuo();
			}
			else if (this.state == ShitouAnimation.Hero_State.runyou)
			{
				this.runyou();
			}
			else if (this.state == ShitouAnimation.Hero_State.runqiankuai)
			{
                this.runqiankuai();
			}
			// Local direction becomes world space and then is scaled; the run methods give the
			// step a frame of 1/60 s made, and Move multiplies by deltaTime.
			this.moveDirection = base.transform.TransformDirection(this.moveDirection);
			this.moveDirection *= this.speed;
		}
		else if (this.state == ShitouAnimation.Hero_State.attack || this.state == ShitouAnimation.Hero_State.hit)
		{
            this.moveDirection = new Vector3(0f, this.movey, this.movez);
            this.moveDirection = base.transform.TransformDirection(this.moveDirection);
            this.moveDirection *= this.speed;
		}
		// These run after the block above, so the jump methods replace whatever vector it built.
		if (this.state == ShitouAnimation.Hero_State.jumpdaiji)
		{
			this.jump2();
		}
		else if (this.state == ShitouAnimation.Hero_State.jumpluodi)
		{
			this.jump3();
		}
		// With no gravity, attack and hit sink only through movey: ShitouAttack's -deltaTime × 5
		// at 0.02 gives -0.1, then -60 after speed.
		if (this.state != ShitouAnimation.Hero_State.attack && this.state != ShitouAnimation.Hero_State.hit)
		{
			this.moveDirection.y = this.moveDirection.y - this.gravity * Time.deltaTime * 2.6f;
		}
		// movebug only grows in the else branch, so once past 0.5 it stays there and Move runs
		// every frame.
		if (this.movebug > 0.5f)
		{
			this.controller.Move(this.moveDirection * Time.deltaTime * 1f * 0.3f);
		}
		else
		{
			this.movebug += Time.deltaTime;
		}
		// The countdown is set to 8 only when it has already run out, so changing bingdongtime
		// mid-freeze does not extend it.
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
		// Once the countdown ends, bingdongtime returns to 1 in that same frame. The normal
		// material comes back only if no burn is running, so the burn material wins.
		if (this.bingdongpd <= 0f)
		{
			this.bingdongtime = 1f;
			if (this.huoshaopd <= 0f)
			{
                this.body.GetComponent<Renderer>().material = this.zhengchangcaizhi;
			}
		}
		// huoshaopd is reset to 6 whenever it runs out, but the burn ends only when huoshaotime
		// reaches 1.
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
			if (this.huoshaojiange > 1f)
			{
				base.gameObject.GetComponent<ShitouHit>().huoshao();
				this.huoshaojiange = 0f;
			}
		}
		else
		{
			// Clears the burn counters and restores the normal material unless the freeze still
			// holds it.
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
		base.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
		// A zero step leaves idle with gravity alone; it still turns toward the target.
		this.moveDirection = Vector3.zero;
		this.zhuan();
	}

	private void jump2()
	{
		// Time is reset to 0 every frame, so the clip holds on its first pose while falling.
		base.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        base.gameObject.GetComponent<Animation>()["beijidaiji"].time = 0f;
        base.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        // Only the vertical part is kept, so the fall is straight down until the controller is
        // grounded.
        this.moveDirection = new Vector3(0f, this.moveDirection.y, 0f);
		if (this.controller.isGrounded)
		{
			this.state = ShitouAnimation.Hero_State.jumpluodi;
		}
	}

	private void jump3()
	{
		this.movez = 0f;
		base.GetComponent<Animation>().Play("beijiluodi");
		// A fixed -10 becomes -6000 after speed, pressing the character down for the whole
		// landing.
		this.moveDirection = new Vector3(0f, -10f, 0f);
		if (base.GetComponent<Animation>()["beijiluodi"].time > 0.15f)
		{
			base.GetComponent<Animation>()["beijiluodi"].speed = this.suijiqishen;
		}
		else
		{
			base.GetComponent<Animation>()["beijiluodi"].speed = 1f;
		}
		// Ends the landing 0.15 s plus fps.ccyanchi before the clip's end; a larger fps.ccyanchi
		// returns to idle sooner.
		if (base.GetComponent<Animation>()["beijiluodi"].time > base.GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
		{
			this.state = ShitouAnimation.Hero_State.idle;
		}
		if (base.GetComponent<Animation>()["beijiluodi"].time > 0.15f)
		{
			// Set after Update's radius reset and before Move in the same frame, so Move uses 0.7
			// for the rest of the landing.
			base.GetComponent<CharacterController>().radius = 0.7f;
		}
	}

	private void runqian()
	{
		base.gameObject.GetComponent<Animation>()["zouqian"].speed = 0.9f * this.bingdongtime;
        base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        // The step and the clip speed share bingdongtime, so 0.5 halves both. A y of -2 becomes
        // -1200 after speed and keeps the controller pressed down.
        this.moveDirection = new Vector3(0f, -2f, 0.7f / 60f * this.bingdongtime);
		this.zhuan();
		// Wraps the clip time by one length so the walk loops without relying on the clip's own
		// wrap mode.
		if (base.GetComponent<Animation>()["zouqian"].time > base.GetComponent<Animation>()["zouqian"].length)
		{
			base.GetComponent<Animation>()["zouqian"].time -= base.GetComponent<Animation>()["zouqian"].length;
		}
	}

	private void runqiankuai()
	{
        // Same clip as runqian at twice its speed, with a step of 1.6/60 instead of 0.7/60.
        base.gameObject.GetComponent<Animation>()["zouqian"].speed = 1.8f * this.bingdongtime;
        base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        this.moveDirection = new Vector3(0f, -2f, 1.6f / 60f * this.bingdongtime);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouqian"].time > base.GetComponent<Animation>()["zouqian"].length)
		{
			base.GetComponent<Animation>()["zouqian"].time -= base.GetComponent<Animation>()["zouqian"].length;
		}
	}

	private void runhou()
	{
		// Clip speed 0.7 × 1.2 = 0.84, and the backward step is -0.48/60, both times bingdongtime.
		base.gameObject.GetComponent<Animation>()["zouhou"].speed = 0.7f * this.bingdongtime * 1.2f;
        base.gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        this.moveDirection = new Vector3(0f, -2f, -0.4f / 60f * this.bingdongtime * 1.2f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouhou"].time > base.GetComponent<Animation>()["zouhou"].length)
		{
			base.GetComponent<Animation>()["zouhou"].time -= base.GetComponent<Animation>()["zouhou"].length;
		}
	}

	private void runzuo()
	{
        base.gameObject.GetComponent<Animation>()["zouzuo"].speed = 0.9f * this.bingdongtime;
        base.gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        // Left and right steps differ: -0.3/60 here and 0.5/60 in runyou.
        this.moveDirection = new Vector3(-0.3f / 60f * this.bingdongtime, -2f, 0f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouzuo"].time > base.GetComponent<Animation>()["zouzuo"].length)
		{
			base.GetComponent<Animation>()["zouzuo"].time -= base.GetComponent<Animation>()["zouzuo"].length;
		}
	}

	private void runyou()
	{
        base.gameObject.GetComponent<Animation>()["zouyou"].speed = 0.9f * this.bingdongtime;
        base.gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        this.moveDirection = new Vector3(0.5f / 60f * this.bingdongtime, -2f, 0f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouyou"].time > base.GetComponent<Animation>()["zouyou"].length)
		{
			base.GetComponent<Animation>()["zouyou"].time -= base.GetComponent<Animation>()["zouyou"].length;
		}
	}

	public void zhuan()
	{
		Vector3 position = this.target.position;
		// The target point is moved to this object's own height, so the turn is about the vertical
		// axis only.
		Vector3 eulerAngles = new Vector3(position.x, base.transform.position.y, this.target.position.z);
		Quaternion target = default(Quaternion);
        target = Quaternion.LookRotation(base.transform.position - eulerAngles);
        // LookRotation points from the target toward this object; adding 180° of yaw turns it to
        // face the target.
        target.eulerAngles += new Vector3(0f, 180f, 0f);
		// At 60 fps the blend factor is 0.1, so each frame closes a tenth of the remaining angle.
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, target, Time.deltaTime * 6f);
	}

	private Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
	{
		// Both tilt branches come to a roll of -3 × the axis value. The dead zone is |axis| ≤
		// 0.05, where the rotation is instead rebuilt to look from cc toward this object.
		if (Input.GetAxis("mouse x") * 2f > 0.1f)
		{
			float z = Input.GetAxis("mouse x") * 3f;
			rotation.eulerAngles -= new Vector3(0f, 0f, z);
		}
		else if (Input.GetAxis("mouse x") * 2f < -0.1f)
		{
			float z2 = Input.GetAxis("mouse x") * -3f;
			rotation.eulerAngles += new Vector3(0f, 0f, z2);
		}
		else
		{
            rotation = Quaternion.LookRotation(base.transform.position - cc);
        }
		return rotation;
	}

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
