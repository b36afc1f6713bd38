/*
 * Drives an enemy's movement on a CharacterController as a state machine over Hero_State. Each
 * Update, unless chuchang is set, shows weapon and particle objects, builds moveDirection from the
 * current state's handler while grounded or from movey and movez (written by YsAttack) during
 * attack or hit, applies gravity outside attack and hit, and moves the controller. It then runs
 * the freeze and burn timers: bingdongtime scales run and attack speeds, while huoshaotime below 1
 * swaps the body material and calls huoshao on YsHit at intervals.
 */
using System;
using UnityEngine;

public partial class YsAnimation : MonoBehaviour
{
	public YsAnimation()
	{
		// A bingdongtime of 1 means unslowed and a huoshaotime of 1 means not burning; Update
		// treats other values as an active freeze or burn.
		this.speed = 600f;
		this.gravity = 2000f;
		this.moveDirection = default(Vector3);
		this.bingdongtime = 1f;
		this.huoshaotime = 1f;
	}

	private void Start()
	{
		this.moveDirection = Vector3.zero;
		this.state = YsAnimation.Hero_State.idle;
		// Int Range excludes 15, so the landing recovery speed is one of 0.8 to 1.4 in steps of
		// 0.1, fixed per instance.
		this.suijiqishen = UnityEngine.Random.Range(8, 15) * 0.1f;
		this.chushipos = base.gameObject.transform.position;
		// The material in place at start is kept so the freeze and burn branches can put it back.
		this.zhengchangcaizhi = this.body.GetComponent<Renderer>().material;
	}

	private void Update()
	{
		if (base.gameObject.GetComponent<YsCaozuo>().chuchang)
		{
			return;
		}
		if (base.gameObject.GetComponent<YsCaozuo>().chuchangwuqi && this.body.activeSelf)
		{
			base.gameObject.GetComponent<YsCaozuo>().chuchangwuqi.SetActive(true);
			base.gameObject.GetComponent<YsCaozuo>().wuqi1tx[1].SetActive(true);
			base.gameObject.GetComponent<YsCaozuo>().wuqi1tx[0].SetActive(true);
			base.gameObject.GetComponent<YsCaozuo>().wuqi1tx[2].SetActive(true);
		}
		if (base.gameObject.GetComponent<YsCaozuo>().chuchangwuqi1)
		{
			if (!this.body.activeSelf)
			{
				base.gameObject.GetComponent<YsCaozuo>().bodytexiao1.GetComponent<ParticleEmitter>().emit = true;
				base.gameObject.GetComponent<YsCaozuo>().bodytexiao2.GetComponent<ParticleEmitter>().emit = true;
				base.gameObject.GetComponent<YsCaozuo>().bodytexiao3.GetComponent<ParticleEmitter>().emit = true;
				base.gameObject.GetComponent<YsCaozuo>().bodytexiao4.GetComponent<ParticleEmitter>().emit = true;
				base.gameObject.GetComponent<YsCaozuo>().bodytexiao5.GetComponent<ParticleEmitter>().emit = true;
				base.gameObject.GetComponent<YsCaozuo>().bodytexiao6.GetComponent<ParticleEmitter>().emit = true;
				base.gameObject.GetComponent<YsCaozuo>().bodytexiao7.GetComponent<ParticleEmitter>().emit = true;
				base.gameObject.GetComponent<YsCaozuo>().bodytexiao8.GetComponent<ParticleEmitter>().emit = true;
				base.gameObject.GetComponent<YsCaozuo>().bodytexiao9.GetComponent<ParticleEmitter>().emit = true;
				base.gameObject.GetComponent<YsCaozuo>().bodytexiao10.GetComponent<ParticleEmitter>().emit = true;
			}
			if (this.body.activeSelf)
			{
				base.gameObject.GetComponent<YsCaozuo>().chuchangwuqi1.SetActive(true);
				base.gameObject.GetComponent<YsCaozuo>().wuqi1tx1[1].SetActive(true);
				base.gameObject.GetComponent<YsCaozuo>().wuqi1tx1[0].SetActive(true);
				base.gameObject.GetComponent<YsCaozuo>().wuqi1tx1[2].SetActive(true);
			}
		}
		this.controller = base.GetComponent<CharacterController>();
		// Every branch gives the controller the same radius and center; the shape is left
		// untouched only in these states while YsHit reports hitfukong.
		if (this.state == YsAnimation.Hero_State.idle || this.state == YsAnimation.Hero_State.runhou || this.state == YsAnimation.Hero_State.runqian || this.state == YsAnimation.Hero_State.runqiankuai || this.state == YsAnimation.Hero_State.runyou || this.state == YsAnimation.Hero_State.runzuo || this.state == YsAnimation.Hero_State.hit)
		{
			if (base.gameObject.GetComponent<YsHit>().state != YsHit.Hero_Hit.hitfukong)
			{
				if (this.controller.isGrounded)
				{
					if (!base.gameObject.GetComponent<YsCaozuo>().target.GetComponent<CharacterController>().isGrounded)
					{
						base.GetComponent<CharacterController>().radius = 0.7f;
						base.GetComponent<CharacterController>().center = new Vector3(0f, 1.3f, 0f);
					}
					else
					{
						base.GetComponent<CharacterController>().radius = 0.7f;
						base.GetComponent<CharacterController>().center = new Vector3(0f, 1.3f, 0f);
					}
				}
				else
				{
					base.GetComponent<CharacterController>().radius = 0.7f;
					base.GetComponent<CharacterController>().center = new Vector3(0f, 1.3f, 0f);
				}
			}
		}
		else
		{
			base.GetComponent<CharacterController>().radius = 0.7f;
			base.GetComponent<CharacterController>().center = new Vector3(0f, 1.3f, 0f);
		}
		if (this.controller.isGrounded)
		{
			// movey and movez are the seed; idle and the run handlers overwrite it, and in attack
			// or hit none matches, so the values set by YsAttack pass through.
			this.moveDirection = new Vector3(0f, this.movey, this.movez);
			if (this.state == YsAnimation.Hero_State.idle)
			{
				this.idle();
			}
			else if (this.state == YsAnimation.Hero_State.runqian)
			{
				this.runqian();
			}
			else if (this.state == YsAnimation.Hero_State.runhou)
			{
				this.runhou();
			}
			else if (this.state == YsAnimation.Hero_State.runzuo)
			{
				this.runzuo();
			}
			else if (this.state == YsAnimation.Hero_State.runyou)
			{
				this.runyou();
			}
			else if (this.state == YsAnimation.Hero_State.runqiankuai)
			{
				this.runqiankuai();
			}
			// The local direction becomes world space and is then scaled; the run states feed in
			// the distances a frame of 1/60 s made.
			this.moveDirection = base.transform.TransformDirection(this.moveDirection);
			this.moveDirection *= this.speed;
		}
		else if (this.state == YsAnimation.Hero_State.attack || this.state == YsAnimation.Hero_State.hit)
		{
			this.moveDirection = new Vector3(0f, this.movey, this.movez);
			this.moveDirection = base.transform.TransformDirection(this.moveDirection);
			this.moveDirection *= this.speed;
		}
		// The jump handlers run after the scaling above and replace moveDirection, so jump3's (0,
		// -10, 0) is used unscaled.
		if (this.state == YsAnimation.Hero_State.jumpdaiji)
		{
			this.jump2();
		}
		else if (this.state == YsAnimation.Hero_State.jumpluodi)
		{
			this.jump3();
		}
		if (this.state != YsAnimation.Hero_State.attack && this.state != YsAnimation.Hero_State.hit)
		{
			// At 2000 gravity and 1/60 s frames this takes about 86.7 off y per frame; it builds
			// up whenever the body is airborne outside attack and hit, since only grounded frames
			// rebuild moveDirection.
			this.moveDirection.y = this.moveDirection.y - this.gravity * Time.deltaTime * 2.6f;
		}
		// movebug only grows until it passes 0.5, so the controller does not move during roughly
		// the first half second.
		if (this.movebug > 0.5f)
		{
			// Move is passed deltaTime times 0.3, so the run speeds hold at any frame rate.
			this.controller.Move(this.moveDirection * Time.deltaTime * 0.3f);
		}
		else
		{
			this.movebug += Time.deltaTime;
		}
		// A freeze starts an 8 second countdown in bingdongpd and shows the freeze material for as
		// long as bingdongtime is not 1.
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
		// Once the countdown runs out, speed returns to normal in the same frame, and the normal
		// material comes back only if no burn countdown is running.
		if (this.bingdongpd <= 0f)
		{
			this.bingdongtime = 1f;
			if (this.huoshaopd <= 0f)
			{
				this.body.GetComponent<Renderer>().material = this.zhengchangcaizhi;
			}
		}
		// huoshaotime climbs 0.15 per second and huoshaojiange 0.7 per second; from 0, a burn
		// lasts about 6.7 s with a huoshao call every 1.43 s, four calls in all.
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
				base.gameObject.GetComponent<YsHit>().huoshao();
				this.huoshaojiange = 0f;
			}
		}
		else
		{
			// Not burning: the burn timers are cleared each frame, and the normal material is
			// restored unless a freeze countdown is still running.
			this.huoshaopd = 0f;
			this.huoshaojiange = 0f;
			this.huoshaotime = 1f;
			if (this.bingdongpd <= 0f)
			{
				this.body.GetComponent<Renderer>().material = this.zhengchangcaizhi;
			}
		}
	}

	/// <summary>
	/// idle zeroes moveDirection, so only gravity moves the body while it turns toward target.
	/// </summary>
	private void idle()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
		this.moveDirection = Vector3.zero;
		this.zhuan();
	}

	/// <summary>
	/// Setting time to 0 every frame keeps beijidaiji on its first pose; horizontal motion is
	/// dropped and vertical speed kept, and touching ground moves on to jumpluodi.
	/// </summary>
	private void jump2()
	{
		base.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
		base.gameObject.GetComponent<Animation>()["beijidaiji"].time = 0f;
		base.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
		this.moveDirection = new Vector3(0f, this.moveDirection.y, 0f);
		if (this.controller.isGrounded)
		{
			this.state = YsAnimation.Hero_State.jumpluodi;
		}
	}

	/// <summary>
	/// Plays the landing clip at normal speed for its first 0.15 s, then at suijiqishen, and hands
	/// back to idle 0.15 s plus fps.ccyanchi before the clip ends.
	/// </summary>
	private void jump3()
	{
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
		if (base.GetComponent<Animation>()["beijiluodi"].time > base.GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
		{
			this.state = YsAnimation.Hero_State.idle;
		}
		if (base.GetComponent<Animation>()["beijiluodi"].time > 0.15f)
		{
			base.GetComponent<CharacterController>().radius = 0.7f;
		}
	}

	/// <summary>
	/// Worked run speed: 0.7/60 forward times speed 600 gives 7, and Move scales by deltaTime times
	/// 0.3, so at 1/60 s frames the body advances 0.035 per frame, 2.1 units per second, times
	/// bingdongtime.
	/// </summary>
	private void runqian()
	{
		base.gameObject.GetComponent<Animation>()["zouqian"].speed = 1.1f * this.bingdongtime;
		base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, 0.7f / 60f * this.bingdongtime);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouqian"].time > base.GetComponent<Animation>()["zouqian"].length)
		{
			base.GetComponent<Animation>()["zouqian"].time -= base.GetComponent<Animation>()["zouqian"].length;
		}
	}

	private void runqiankuai()
	{
		base.gameObject.GetComponent<Animation>()["zouqian"].speed = 2f * this.bingdongtime;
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
		base.gameObject.GetComponent<Animation>()["zouhou"].speed = 0.9f * this.bingdongtime * 1.2f;
		base.gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
		// Backing off scales 0.9 and -0.4/60 by 1.2, giving clip speed 1.08 and a step of -0.008
		// before bingdongtime, about 1.44 units per second.
		this.moveDirection = new Vector3(0f, -2f, -0.4f / 60f * this.bingdongtime * 1.2f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouhou"].time > base.GetComponent<Animation>()["zouhou"].length)
		{
			base.GetComponent<Animation>()["zouhou"].time -= base.GetComponent<Animation>()["zouhou"].length;
		}
	}

	private void runzuo()
	{
		base.gameObject.GetComponent<Animation>()["zouzuo"].speed = 1.1f * this.bingdongtime;
		base.gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
		// Left steps 0.3/60 along -x while runyou steps 0.5/60 along +x, so at 1/60 s frames they
		// cover 0.9 and 1.5 units per second before bingdongtime.
		this.moveDirection = new Vector3(-0.3f / 60f * this.bingdongtime, -2f, 0f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouzuo"].time > base.GetComponent<Animation>()["zouzuo"].length)
		{
			base.GetComponent<Animation>()["zouzuo"].time -= base.GetComponent<Animation>()["zouzuo"].length;
		}
	}

	private void runyou()
	{
		base.gameObject.GetComponent<Animation>()["zouyou"].speed = 1.1f * this.bingdongtime;
		base.gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
		this.moveDirection = new Vector3(0.5f / 60f * this.bingdongtime, -2f, 0f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouyou"].time > base.GetComponent<Animation>()["zouyou"].length)
		{
			base.GetComponent<Animation>()["zouyou"].time -= base.GetComponent<Animation>()["zouyou"].length;
		}
	}

	/// <summary>
	/// Turns toward target on the horizontal plane: the target point takes this body's y,
	/// LookRotation points from it toward this body, and the 180 degree yaw flips that to face the
	/// target.
	/// </summary>
	public void zhuan()
	{
		Vector3 position = this.target.position;
		float x = position.x;
		position = base.transform.position;
		float y = position.y;
		position = this.target.position;
		Vector3 v = new Vector3(x, y, position.z);
		Quaternion b = default(Quaternion);
		b = Quaternion.LookRotation(base.transform.position - v);
		b.eulerAngles += new Vector3(0f, 180f, 0f);
		// Slerp by deltaTime times 6 covers about a tenth of the remaining angle per 1/60 s frame,
		// so the turn eases in rather than snapping.
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, b, Time.deltaTime * 6f);
	}

	/// <summary>
	/// Rolls rotation by the mouse x axis once twice the axis leaves ±0.1; both branches lower z by
	/// three times the axis, so 0.2 gives -0.6 degrees and -0.2 gives +0.6. Otherwise the rotation
	/// is rebuilt to look from cc through this body.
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

	public YsAnimation.Hero_State state;

	public float speed;

	public float gravity;

	public float movez;

	public float movey;

	public CharacterController controller;

	private float xialuotime;

	public float height;

	/// <summary>
	/// Speed multiplier for walk and attack clips and steps; YsAttack stops acting while it equals
	/// 0.1.
	/// </summary>
	public float bingdongtime;

	public Material bingdongcaizhi;

	public float huoshaotime;

	public Material huoshaocaizhi;

	private Material zhengchangcaizhi;

	public GameObject body;

	private bool huijia;

	private float movebug;

	/// <summary>
	/// bingdongpd and huoshaopd hold the remaining seconds of freeze and burn; either above 0 keeps
	/// the other branch from restoring the normal material.
	/// </summary>
	public float bingdongpd;

	public float huoshaopd;

	private float huoshaojiange;

	public float suijiqishen;
	Vector3 moveDirection, chushipos;

	[Serializable]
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
