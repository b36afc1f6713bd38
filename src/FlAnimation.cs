/*
 * Drives one character's movement and animation each physics step from the public state field.
 * Start can swap the visible model for an instantiated skin prefab. FixedUpdate reads flags from
 * the FlCaozuo component on the same object and resizes the CharacterController. When grounded, it
 * calls the method for the current state, which sets a clip, writes a local moveDirection and
 * turns toward target. The vector is then made world-space, scaled by speed, pulled down by
 * gravity and passed to CharacterController.Move behind the movebug timer, while the jump states
 * step themselves to landing and then to idle.
 */
using System;
using UnityEngine;
using DG.Tweening;

public partial class FlAnimation : MonoBehaviour
{
	/// <summary>
	/// Grounded steps dispatch only idle, huixue, xuruo, pomu and the run states; attack, hit, die
	/// and the jump states move by the raw movex, movey, movez copy instead, and the two jump
	/// states are handled after the grounded branch.
	/// </summary>
	public enum Hero_State
	{
		idle,
		runqian,
		runqiankuai,
		runqianman,
		runhou,
		runhoukuai,
		runzuo,
		runzuokuai,
		runzuoman,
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

	public Transform target;

	public FlAnimation.Hero_State state;

	/// <summary>
	/// Forward values already include Time.deltaTime and Move multiplies by it again: at 0.02 s
	/// runqian gives 0.02*6.8*600 = 81.6, then 81.6*0.02*0.3 ≈ 0.49 units per step when the other
	/// multipliers are 1.
	/// </summary>
	public float speed = 600f;

	/// <summary>
	/// Applied as gravity*deltaTime*4.1*zhuangtai.ysbs_zhongli, 164 per step at 0.02 s with a
	/// multiplier of 1; airborne steps keep adding because moveDirection is not reset there.
	/// </summary>
	public float gravity = 2000f;

	/// <summary>
	/// Local-space values copied into moveDirection at the start of each grounded step; airborne
	/// attack or hit uses only movey and movez.
	/// </summary>
	public float movex;

	public float movez;

	public float movey;

	public CharacterController controller;

	public Vector3 moveDirection;

	private GameObject pifu;

	private GameObject pifuobj;

	private float xialuotime;

	public float height;

	/// <summary>
	/// Scales both clip speed and travel in every run method, so lowering it from 1 slows animation
	/// and distance together.
	/// </summary>
	public float bingdongtime = 1f;

	public Material bingdongcaizhi;

	public float huoshaotime = 1f;

	public Material huoshaocaizhi;

	private Material zhengchangcaizhi;

	public GameObject[] body;

	private bool huijia;

	/// <summary>
	/// Seconds that gate movement: no Move at or below 2.6, any state moves above 2.6, and above
	/// 4.6 only non-idle states move; FlCaozuo.kaichangdh forces it to 5.
	/// </summary>
	private float movebug;

	public float bingdongpd;

	public float huoshaopd;

	private float huoshaojiange;

	private float hunduntimecc;

	public float suijiqishen;
	Vector3 chushipos;

	private void Start()
	{
		this.moveDirection = Vector3.zero;
		this.state = FlAnimation.Hero_State.idle;
		// The int overload of Random.Range excludes 15, so this is 0.8 to 1.4 in steps of 0.1;
		// jump3 doubles it as landing-clip speed.
		this.suijiqishen = UnityEngine.Random.Range(8, 15) * 0.1f;
		this.chushipos = base.gameObject.transform.position;
		// pifu is private and assigned only here, so without zhuangtai.mod it stays unset and no
		// skin swap happens.
		if (zhuangtai.mod)
		{
			this.pifu = zhuangtai.mod_fl_pifu;
		}
		// The body's renderers are hidden before the skin is instantiated and parented, so these
		// searches never reach the skin's own renderers; SkinnedMeshRenderers on objects named WQL
		// stay visible.
		if (this.pifu && this.pifuobj == null)
		{
			SkinnedMeshRenderer[] componentsInChildren = base.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
			for (int i = 0; i < componentsInChildren.Length; i++)
			{
				if (componentsInChildren[i].gameObject.name != "WQL")
				{
					componentsInChildren[i].enabled = false;
					componentsInChildren[i].gameObject.SetActive(false);
				}
			}
			MeshRenderer[] componentsInChildren2 = base.gameObject.GetComponentsInChildren<MeshRenderer>();
			for (int j = 0; j < componentsInChildren2.Length; j++)
			{
				componentsInChildren2[j].enabled = false;
				componentsInChildren2[j].gameObject.SetActive(false);
			}
			// The skin root gets a Person_muou_xg with zhu set and person linking back here, and
			// its node named Bip01 gets a second one with zhu false and jiagenjiedian set.
			this.pifuobj = UnityEngine.Object.Instantiate<GameObject>(this.pifu);
			this.pifuobj.SetActive(true);
			this.pifuobj.AddComponent<Person_muou_xg>();
			this.pifuobj.GetComponent<Person_muou_xg>().zhu = true;
			this.pifuobj.GetComponent<Person_muou_xg>().person = base.gameObject;
			Transform[] componentsInChildren3 = this.pifuobj.GetComponentsInChildren<Transform>();
			for (int k = 0; k < componentsInChildren3.Length; k++)
			{
				// Each skin node copies this object's layer once; FixedUpdate later changes only
				// this object's layer, not the skin's.
				componentsInChildren3[k].gameObject.layer = base.gameObject.layer;
				if (componentsInChildren3[k].name == "Bip01")
				{
					componentsInChildren3[k].gameObject.AddComponent<Person_muou_xg>();
					componentsInChildren3[k].gameObject.GetComponent<Person_muou_xg>().zhu = false;
					componentsInChildren3[k].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
					componentsInChildren3[k].gameObject.GetComponent<Person_muou_xg>().person = base.gameObject;
				}
			}
			// Parenting, then zeroing local position and rotation with unit scale, seats the skin
			// exactly on this object's origin.
			this.pifuobj.transform.parent = base.gameObject.transform;
			this.pifuobj.transform.localPosition = new Vector3(0f, 0f, 0f);
			this.pifuobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
			this.pifuobj.transform.localScale = new Vector3(1f, 1f, 1f);
		}
	}

	private void FixedUpdate()
	{
		// While FlCaozuo.chuchang is set the whole step is skipped: no gravity, no Move and no
		// state change.
		if (base.gameObject.GetComponent<FlCaozuo>().chuchang)
		{
			return;
		}
		if (base.gameObject.GetComponent<FlCaozuo>().chuchangwuqi && !base.gameObject.GetComponent<FlCaozuo>().chuchangwuqi.activeSelf)
		{
			base.gameObject.GetComponent<FlCaozuo>().chuchangwuqi.SetActive(true);
		}
		// The controller is fetched and resized every step; radius 0.5, height 6 and center y 3.04
		// span local y 0.04 to 6.04.
		this.controller = base.GetComponent<CharacterController>();
		base.GetComponent<CharacterController>().radius = 0.5f;
		base.GetComponent<CharacterController>().center = new Vector3(0f, 3.04f, 0f);
		base.GetComponent<CharacterController>().height = 6f;
		// isGrounded reflects the previous Move, so this branch follows last step's contact.
		if (this.controller.isGrounded)
		{
			// Layer 8 when grounded, but 13 while the FlCaozuo target has a PersonAnimation_nan1
			// whose controller is airborne and whose PersonAttack_nan1 state is neither zhongjie1
			// nor zhongjie1_fangli.
			base.gameObject.layer = 8;
			if (base.gameObject.GetComponent<FlCaozuo>().target && base.gameObject.GetComponent<FlCaozuo>().target.GetComponent<PersonAnimation_nan1>() && !base.gameObject.GetComponent<FlCaozuo>().target.GetComponent<PersonAnimation_nan1>().controller.isGrounded && base.gameObject.GetComponent<FlCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1 && base.gameObject.GetComponent<FlCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1_fangli)
			{
				base.gameObject.layer = 13;
			}
			this.moveDirection = new Vector3(this.movex, this.movey, this.movez);
			if (this.state == FlAnimation.Hero_State.idle)
			{
				this.idle();
			}
			else if (this.state == FlAnimation.Hero_State.huixue)
			{
				this.huixue();
			}
			else if (this.state == FlAnimation.Hero_State.xuruo)
			{
				this.xuruo();
			}
			else if (this.state == FlAnimation.Hero_State.pomu)
			{
				this.pomu();
			}
			else if (this.state == FlAnimation.Hero_State.runqian)
			{
				this.runqian();
			}
			else if (this.state == FlAnimation.Hero_State.runhou)
			{
				this.runhou();
			}
			else if (this.state == FlAnimation.Hero_State.runhoukuai)
			{
				this.runhoukuai();
			}
			else if (this.state == FlAnimation.Hero_State.runzuo)
			{
				this.runzuo();
			}
			else if (this.state == FlAnimation.Hero_State.runzuokuai)
			{
				this.runzuokuai();
			}
			else if (this.state == FlAnimation.Hero_State.runyou)
			{
				this.runyou();
			}
			else if (this.state == FlAnimation.Hero_State.runyoukuai)
			{
				this.runyoukuai();
			}
			else if (this.state == FlAnimation.Hero_State.runqiankuai)
			{
				this.runqiankuai();
			}
			else if (this.state == FlAnimation.Hero_State.runqianman)
			{
				this.runqianman();
			}
			this.moveDirection = base.transform.TransformDirection(this.moveDirection);
			this.moveDirection *= this.speed;
		}
		else
		{
			// Airborne steps keep the previous moveDirection, so horizontal motion carries over
			// and gravity accumulates; only attack and hit rebuild it, dropping movex.
			base.gameObject.layer = 13;
			if (this.state == FlAnimation.Hero_State.attack || this.state == FlAnimation.Hero_State.hit)
			{
				this.moveDirection = new Vector3(0f, this.movey, this.movez);
				this.moveDirection = base.transform.TransformDirection(this.moveDirection);
				this.moveDirection *= this.speed;
			}
		}
		// These run grounded or not and after the world-space conversion, so the values they write
		// are not scaled by speed.
		if (this.state == FlAnimation.Hero_State.jumpdaiji)
		{
			this.jump2();
		}
		else if (this.state == FlAnimation.Hero_State.jumpluodi)
		{
			this.jump3();
		}
		// Skipping gravity for attack, hit and FlCaozuo.chuchang_new leaves vertical motion to
		// movey alone.
		if (this.state != FlAnimation.Hero_State.attack && this.state != FlAnimation.Hero_State.hit && !base.gameObject.GetComponent<FlCaozuo>().chuchang_new)
		{
			this.moveDirection.y = this.moveDirection.y - this.gravity * Time.deltaTime * 4.1f * zhuangtai.ysbs_zhongli;
		}
		// At or below 2.6 the final else adds deltaTime again, so at 0.02 s the counter gains 0.04
		// per step and passes 2.6 after 65 steps, about 1.3 s.
		this.movebug += Time.deltaTime;
		if (base.gameObject.GetComponent<FlCaozuo>().kaichangdh)
		{
			this.movebug = 5f;
		}
		// With a NavMeshAgent present, Move and the extra counter step happen only while the agent
		// is disabled.
		if (base.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>())
		{
			if (!base.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled)
			{
				if (this.movebug > 4.6f)
				{
					if (this.state != FlAnimation.Hero_State.idle)
					{
						// Every Move is also scaled by 0.3, zhuangtai.ysbs and
						// zhuangtai.shijianzanting; a shijianzanting of 0 yields a zero move.
						this.controller.Move(this.moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
					}
				}
				else if (this.movebug > 2.6f)
				{
					this.controller.Move(this.moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
				}
				else
				{
					this.movebug += Time.deltaTime;
				}
			}
		}
		else if (this.movebug > 4.6f)
		{
			if (this.state != FlAnimation.Hero_State.idle)
			{
				this.controller.Move(this.moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
			}
		}
		else if (this.movebug > 2.6f)
		{
			this.controller.Move(this.moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
		}
		else
		{
			this.movebug += Time.deltaTime;
		}
	}

	/// <summary>
	/// Zeroing moveDirection discards the movex, movey, movez copy; gravity is still subtracted
	/// afterwards, but above movebug 4.6 idle makes no Move at all.
	/// </summary>
	private void idle()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("daiji", 0.2f);
		this.moveDirection = Vector3.zero;
		base.gameObject.GetComponent<Animation>()["daiji"].speed = 1f * zhuangtai.shijianzanting;
	}

	private void huixue()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("huixue", 0.2f);
		this.moveDirection = Vector3.zero;
		base.gameObject.GetComponent<Animation>()["huixue"].speed = 0.2f * zhuangtai.shijianzanting;
	}

	private void xuruo()
	{
		// Unlike idle and huixue, xuruo and pomu leave the clip speed as it was.
		base.gameObject.GetComponent<Animation>().CrossFade("xuruo", 0.2f);
		this.moveDirection = Vector3.zero;
	}

	private void pomu()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("pomu", 0.2f);
		this.moveDirection = Vector3.zero;
	}

	/// <summary>
	/// Setting time to 0 every step holds beijidaiji near its start; horizontal motion is dropped,
	/// the accumulated y is kept, and the first grounded result switches to jumpluodi.
	/// </summary>
	private void jump2()
	{
		base.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
		base.gameObject.GetComponent<Animation>()["beijidaiji"].time = 0f;
		base.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
		this.moveDirection = new Vector3(0f, this.moveDirection.y, 0f);
		if (this.controller.isGrounded)
		{
			this.state = FlAnimation.Hero_State.jumpluodi;
		}
	}

	/// <summary>
	/// Playback runs at 1 times shijianzanting for the first 0.15 s, then at suijiqishen*2 (1.1
	/// gives 2.2); the state returns to idle once time passes length - 0.15 - fps.ccyanchi, 0.85 s
	/// for a 1 s clip with ccyanchi 0.
	/// </summary>
	private void jump3()
	{
		this.movez = 0f;
		base.GetComponent<Animation>().Play("beijiluodi");
		this.moveDirection = new Vector3(0f, -10f, 0f);
		if (base.GetComponent<Animation>()["beijiluodi"].time > 0.15f)
		{
			base.GetComponent<Animation>()["beijiluodi"].speed = this.suijiqishen * 2f * zhuangtai.shijianzanting;
		}
		else
		{
			base.GetComponent<Animation>()["beijiluodi"].speed = 1f * zhuangtai.shijianzanting;
		}
		if (base.GetComponent<Animation>()["beijiluodi"].time > base.GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
		{
			this.state = FlAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Each run method sets clip speed, cross-fades, writes a local vector whose y of -2 (-1200
	/// after speed) presses the controller down, turns, and pulls the clip time back one length
	/// once it passes the end.
	/// </summary>
	private void runqian()
	{
		base.gameObject.GetComponent<Animation>()["run"].speed = 1.15f * this.bingdongtime * 1f * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * this.bingdongtime * 6.8f);
		this.zhuan();
		if (base.GetComponent<Animation>()["run"].time > base.GetComponent<Animation>()["run"].length)
		{
			base.GetComponent<Animation>()["run"].time -= base.GetComponent<Animation>()["run"].length;
		}
	}

	private void runqiankuai()
	{
		base.gameObject.GetComponent<Animation>()["run"].speed = 1.25f * this.bingdongtime * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * this.bingdongtime * 7.9f);
		this.zhuan();
		if (base.GetComponent<Animation>()["run"].time > base.GetComponent<Animation>()["run"].length)
		{
			base.GetComponent<Animation>()["run"].time -= base.GetComponent<Animation>()["run"].length;
		}
	}

	private void runqianman()
	{
		base.gameObject.GetComponent<Animation>()["zoulu1"].speed = 1.1f * this.bingdongtime * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("zoulu1", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * this.bingdongtime * 1.8f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zoulu1"].time > base.GetComponent<Animation>()["zoulu1"].length)
		{
			base.GetComponent<Animation>()["zoulu1"].time -= base.GetComponent<Animation>()["zoulu1"].length;
		}
	}

	/// <summary>
	/// Moves forward like runqian, but zhuan_hou faces away from target, so travel is away from it.
	/// </summary>
	private void runhou()
	{
		base.gameObject.GetComponent<Animation>()["run"].speed = 1.15f * this.bingdongtime * 1f * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * this.bingdongtime * 6.8f);
		this.zhuan_hou();
		if (base.GetComponent<Animation>()["run"].time > base.GetComponent<Animation>()["run"].length)
		{
			base.GetComponent<Animation>()["run"].time -= base.GetComponent<Animation>()["run"].length;
		}
	}

	/// <summary>
	/// Faces target and moves along negative local z, backing away at 7.2 per unit time.
	/// </summary>
	private void runhoukuai()
	{
		base.gameObject.GetComponent<Animation>()["zouhou"].speed = 1.25f * this.bingdongtime * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, -Time.deltaTime * this.bingdongtime * 3.6f * 2f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouhou"].time > base.GetComponent<Animation>()["zouhou"].length)
		{
			base.GetComponent<Animation>()["zouhou"].time -= base.GetComponent<Animation>()["zouhou"].length;
		}
	}

	/// <summary>
	/// zhuan_zuo keeps target on the left, so forward travel circles it.
	/// </summary>
	private void runzuo()
	{
		base.gameObject.GetComponent<Animation>()["run"].speed = 1.15f * this.bingdongtime * 1f * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * this.bingdongtime * 6.8f);
		this.zhuan_zuo();
		if (base.GetComponent<Animation>()["run"].time > base.GetComponent<Animation>()["run"].length)
		{
			base.GetComponent<Animation>()["run"].time -= base.GetComponent<Animation>()["run"].length;
		}
	}

	/// <summary>
	/// Faces target and moves along positive local x at 7*1.2 = 8.4, a sidestep; runyoukuai mirrors
	/// this on negative x.
	/// </summary>
	private void runzuokuai()
	{
		base.gameObject.GetComponent<Animation>()["zouzuo"].speed = 1.15f * this.bingdongtime * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
		this.moveDirection = new Vector3(Time.deltaTime * this.bingdongtime * 7f * 1.2f, -2f, 0f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouzuo"].time > base.GetComponent<Animation>()["zouzuo"].length)
		{
			base.GetComponent<Animation>()["zouzuo"].time -= base.GetComponent<Animation>()["zouzuo"].length;
		}
	}

	/// <summary>
	/// zhuan_you keeps target on the right, so forward travel circles the other way.
	/// </summary>
	private void runyou()
	{
		base.gameObject.GetComponent<Animation>()["run"].speed = 1.15f * this.bingdongtime * 1f * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * this.bingdongtime * 6.8f);
		this.zhuan_you();
		if (base.GetComponent<Animation>()["run"].time > base.GetComponent<Animation>()["run"].length)
		{
			base.GetComponent<Animation>()["run"].time -= base.GetComponent<Animation>()["run"].length;
		}
	}

	private void runyoukuai()
	{
		base.gameObject.GetComponent<Animation>()["zouyou"].speed = 1.15f * this.bingdongtime * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
		this.moveDirection = new Vector3(-Time.deltaTime * this.bingdongtime * 7f * 1.2f, -2f, 0f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouyou"].time > base.GetComponent<Animation>()["zouyou"].length)
		{
			base.GetComponent<Animation>()["zouyou"].time -= base.GetComponent<Animation>()["zouyou"].length;
		}
	}

	/// <summary>
	/// Flattening target to this object's height limits turning to yaw; position minus target faces
	/// away, and 180 degrees more faces target. The Slerp fraction deltaTime*5.8, 0.116 at 0.02 s,
	/// closes that share of the remaining angle per call, so turning eases out.
	/// </summary>
	public void zhuan()
	{
		Vector3 b = new Vector3(this.target.position.x, base.transform.position.y, this.target.position.z);
		var to = Quaternion.LookRotation(base.transform.position - b);
		to.eulerAngles += new Vector3(0f, 180f, 0f);
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, to, Time.deltaTime * 5.8f);
	}

	/// <summary>
	/// Same facing as zhuan with a slower fraction of deltaTime*1.5.
	/// </summary>
	public void zhuan_yinji()
	{
		Vector3 b = new Vector3(this.target.position.x, base.transform.position.y, this.target.position.z);
		var to = Quaternion.LookRotation(base.transform.position - b);
		to.eulerAngles += new Vector3(0f, 180f, 0f);
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, to, Time.deltaTime * 1.5f);
	}

	/// <summary>
	/// Keeps the away-facing rotation unchanged.
	/// </summary>
	public void zhuan_hou()
	{
		Vector3 b = new Vector3(this.target.position.x, base.transform.position.y, this.target.position.z);
		var to = Quaternion.LookRotation(base.transform.position - b);
		to.eulerAngles += new Vector3(0f, 0f, 0f);
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, to, Time.deltaTime * 5.8f);
	}

	public void zhuan_you()
	{
		Vector3 b = new Vector3(this.target.position.x, base.transform.position.y, this.target.position.z);
		var to = Quaternion.LookRotation(base.transform.position - b);
		to.eulerAngles += new Vector3(0f, 90f, 0f);
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, to, Time.deltaTime * 5f);
	}

	public void zhuan_zuo()
	{
		Vector3 b = new Vector3(this.target.position.x, base.transform.position.y, this.target.position.z);
		var to = Quaternion.LookRotation(base.transform.position - b);
		to.eulerAngles += new Vector3(0f, -90f, 0f);
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, to, Time.deltaTime * 5f);
	}

	/// <summary>
	/// Beyond ±0.05 on the mouse x axis, the z angle shifts by -3 times the axis in both branches,
	/// so 0.2 gives -0.6 degrees; inside that band the given rotation is discarded for a fresh look
	/// rotation away from cc.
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
}
