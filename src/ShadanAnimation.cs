/*
 * Moves and animates a character each physics step through a CharacterController and the legacy
 * Animation component. FixedUpdate picks a collision layer from grounded and attack state, then
 * calls the handler for the current Hero_State. Each handler plays its clip and writes a local
 * moveDirection, which is turned to world space, scaled by speed, given gravity and passed to Move
 * behind a start-up timer. Start can hide the built-in meshes and parent an instantiated skin
 * prefab in their place. The movement handlers also turn the character toward target through
 * zhuan.
 */
using System;
using UnityEngine;
using UnityEngine.AI;

public partial class ShadanAnimation : MonoBehaviour
{
	private void Start()
	{
		this.moveDirection = Vector3.zero;
		this.state = ShadanAnimation.Hero_State.idle;
		// Random.Range with int arguments excludes the maximum, so this yields 0.8 to 1.4 in steps
		// of 0.1; jump3 doubles it as the landing clip speed, e.g. 1.2 gives 2.4.
		this.suijiqishen = UnityEngine.Random.Range(8, 15) * 0.1f;
		this.chushipos = base.gameObject.transform.position;
		// When zhuangtai.mod is false, pifu keeps whatever value it already has.
		if (zhuangtai.mod)
		{
			this.pifu = zhuangtai.mod_shadan_pifu;
		}
		// The pifuobj null check means the skin is built at most once per component.
		if (this.pifu && this.pifuobj == null)
		{
			// SetActive(false) deactivates the whole object carrying each SkinnedMeshRenderer,
			// including its children, so only the new skin stays visible.
			SkinnedMeshRenderer[] componentsInChildren = base.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
			for (int i = 0; i < componentsInChildren.Length; i++)
			{
				componentsInChildren[i].gameObject.SetActive(false);
			}
			this.pifuobj = UnityEngine.Object.Instantiate<GameObject>(this.pifu);
			this.pifuobj.SetActive(true);
			// The skin root gets a Person_muou_xg with zhu true, pointing back at this character
			// through person.
			this.pifuobj.AddComponent<Person_muou_xg>();
			this.pifuobj.GetComponent<Person_muou_xg>().zhu = true;
			this.pifuobj.GetComponent<Person_muou_xg>().person = base.gameObject;
			Transform[] componentsInChildren2 = this.pifuobj.GetComponentsInChildren<Transform>();
			for (int j = 0; j < componentsInChildren2.Length; j++)
			{
				// The layer is copied once here; later layer changes in FixedUpdate set only the
				// root object's layer.
				componentsInChildren2[j].gameObject.layer = base.gameObject.layer;
				// Each transform named Bip01 gets a second Person_muou_xg, with zhu false and
				// jiagenjiedian true.
				if (componentsInChildren2[j].name == "Bip01")
				{
					componentsInChildren2[j].gameObject.AddComponent<Person_muou_xg>();
					componentsInChildren2[j].gameObject.GetComponent<Person_muou_xg>().zhu = false;
					componentsInChildren2[j].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
					componentsInChildren2[j].gameObject.GetComponent<Person_muou_xg>().person = base.gameObject;
				}
			}
			// Parenting happens after setup, and the local transform is reset so the skin sits at
			// the character's origin with the same facing and scale.
			this.pifuobj.transform.parent = base.gameObject.transform;
			this.pifuobj.transform.localPosition = new Vector3(0f, 0f, 0f);
			this.pifuobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
			this.pifuobj.transform.localScale = new Vector3(1f, 1f, 1f);
		}
	}

	private void FixedUpdate()
	{
		// A jiansu below 1 recovers once timejiansu has counted below zero, by lerping a deltaTime
		// fraction toward 1 each step. Example: 0.5 with step 0.02 becomes 0.51, and it snaps to 1
		// once above 0.95.
		if (this.jiansu < 1f)
		{
			this.timejiansu -= Time.deltaTime * 1f;
			if (this.timejiansu < 0f)
			{
				this.jiansu = Mathf.Lerp(this.jiansu, 1f, Time.deltaTime);
				if (this.jiansu > 0.95f)
				{
					this.jiansu = 1f;
					this.timejiansu = 0f;
				}
			}
		}
		// While chuchang is set nothing below runs, so there is no animation, gravity or movement;
		// only the jiansu recovery above still runs.
		if (base.gameObject.GetComponent<ShadanCaozuo>().chuchang)
		{
			return;
		}
		if (base.gameObject.GetComponent<ShadanCaozuo>().chuchangwuqi && !base.gameObject.GetComponent<ShadanCaozuo>().chuchangwuqi.activeSelf)
		{
			base.gameObject.GetComponent<ShadanCaozuo>().chuchangwuqi.SetActive(true);
		}
		this.controller = base.GetComponent<CharacterController>();
		// Only zhonglei 10 and 11 resize the capsule; any other value keeps the existing one. Each
		// center sits near half the height (4.1 for 8, 10 for 19.7), keeping the capsule's base
		// near the origin.
		if (base.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
		{
			base.GetComponent<CharacterController>().radius = 2.1f;
			base.GetComponent<CharacterController>().center = new Vector3(0f, 4.1f, 0f);
			base.GetComponent<CharacterController>().height = 8f;
		}
		else if (base.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
		{
			base.GetComponent<CharacterController>().radius = 2.1f;
			base.GetComponent<CharacterController>().center = new Vector3(0f, 10f, 0f);
			base.GetComponent<CharacterController>().height = 19.7f;
		}
		// CharacterController.isGrounded reports the result of the previous Move call, so this
		// branch reacts to last step's contact.
		if (this.controller.isGrounded)
		{
			// On the ground, layer 13 is used only while attacking in attack4 or attack2 with a
			// nonzero movez; otherwise layer 8. In the air it is always 13.
			if ((this.state == ShadanAnimation.Hero_State.attack && base.gameObject.GetComponent<ShadanAttack>().state == ShadanAttack.Hero_Attack.attack4 && this.movez != 0f) || (this.state == ShadanAnimation.Hero_State.attack && base.gameObject.GetComponent<ShadanAttack>().state == ShadanAttack.Hero_Attack.attack2 && this.movez != 0f))
			{
				base.gameObject.layer = 13;
			}
			else
			{
				base.gameObject.layer = 8;
			}
			// moveDirection is seeded from movex, movey and movez. The movement handlers overwrite
			// it, while attack, hit, die and the jump states keep this seed.
			this.moveDirection = new Vector3(this.movex, this.movey, this.movez);
			if (this.state == ShadanAnimation.Hero_State.idle)
			{
				this.idle();
			}
			else if (this.state == ShadanAnimation.Hero_State.xuruo)
			{
				this.xuruo();
			}
			else if (this.state == ShadanAnimation.Hero_State.pomu)
			{
				this.pomu();
			}
			else if (this.state == ShadanAnimation.Hero_State.runqian)
			{
				this.runqian();
			}
			else if (this.state == ShadanAnimation.Hero_State.runhou)
			{
				this.runhou();
			}
			else if (this.state == ShadanAnimation.Hero_State.runhoukuai)
			{
				this.runhoukuai();
			}
			else if (this.state == ShadanAnimation.Hero_State.runzuo)
			{
				this.runzuo();
			}
			else if (this.state == ShadanAnimation.Hero_State.runzuokuai)
			{
				this.runzuokuai();
			}
			else if (this.state == ShadanAnimation.Hero_State.runyou)
			{
				this.runyou();
			}
			else if (this.state == ShadanAnimation.Hero_State.runyoukuai)
			{
				this.runyoukuai();
			}
			else if (this.state == ShadanAnimation.Hero_State.runqiankuai)
			{
				this.runqiankuai();
			}
			// When lianwang is set, horizontal motion is cancelled in every state except hit.
			if (base.gameObject.GetComponent<ShadanCaozuo>().lianwang && this.state != ShadanAnimation.Hero_State.hit)
			{
				this.moveDirection.x = 0f;
				this.moveDirection.z = 0f;
			}
			// Horizontal values from the handlers already hold one deltaTime factor. Example:
			// runqiankuai at step 0.02 gives z 0.17, then 102 after speed, then about 0.61 units
			// after Move's deltaTime*0.3, before the zhuangtai and jiansu factors.
			this.moveDirection = base.transform.TransformDirection(this.moveDirection);
			this.moveDirection *= this.speed;
		}
		else
		{
			base.gameObject.layer = 13;
			// In the air, only attack and hit rebuild moveDirection, with x dropped. Other states
			// keep last step's value, so gravity keeps adding to its y every step.
			if (this.state == ShadanAnimation.Hero_State.attack || this.state == ShadanAnimation.Hero_State.hit)
			{
				this.moveDirection = new Vector3(0f, this.movey, this.movez);
				if (base.gameObject.GetComponent<ShadanCaozuo>().lianwang && this.state != ShadanAnimation.Hero_State.hit)
				{
					this.moveDirection.x = 0f;
					this.moveDirection.z = 0f;
				}
				this.moveDirection = base.transform.TransformDirection(this.moveDirection);
				this.moveDirection *= this.speed;
			}
		}
		// The jump handlers run after the speed scaling, so the vectors they write are world-space
		// values that speed does not multiply.
		if (this.state == ShadanAnimation.Hero_State.jumpdaiji)
		{
			this.jump2();
		}
		else if (this.state == ShadanAnimation.Hero_State.jumpluodi)
		{
			this.jump3();
		}
		if (!base.gameObject.GetComponent<ShadanCaozuo>().chuchang_new)
		{
			// At step 0.02 with ysbs_zhongli 1, each step subtracts 2000*0.02*4.1*15 = 2460 from
			// y.
			this.moveDirection.y -= this.gravity * Time.deltaTime * 4.1f * zhuangtai.ysbs_zhongli * 15f;
		}
		// Move is only called once movebug passes 2.6. Until then the else branches add deltaTime
		// a second time, so the timer gains two steps' worth per call: about 65 calls at 0.02.
		// kaichangdh forces it to 5 so movement starts at once.
		this.movebug += Time.deltaTime;
		if (base.gameObject.GetComponent<ShadanCaozuo>().kaichangdh)
		{
			this.movebug = 5f;
		}
		// With a NavMeshAgent present, Move is called only while the agent is disabled. While the
		// agent is enabled, movebug still gains its single increment above.
		if (base.gameObject.GetComponent<NavMeshAgent>())
		{
			if (!base.gameObject.GetComponent<NavMeshAgent>().enabled)
			{
				if (this.movebug > 4.6f)
				{
					this.controller.Move(this.moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * this.jiansu);
				}
				else if (this.movebug > 2.6f)
				{
					this.controller.Move(this.moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * this.jiansu);
				}
				else
				{
					this.movebug += Time.deltaTime;
				}
			}
		}
		else if (this.movebug > 4.6f)
		{
			this.controller.Move(this.moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * this.jiansu);
		}
		else if (this.movebug > 2.6f)
		{
			this.controller.Move(this.moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * this.jiansu);
		}
		else
		{
			this.movebug += Time.deltaTime;
		}
	}

	private void idle()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
		// After idle returns, FixedUpdate scales this -5 by speed, so an idle character is pressed
		// down at -3000 before gravity.
		this.moveDirection = new Vector3(0f, -5f, 0f);
		this.movex = 0f;
		this.movez = 0f;
		base.gameObject.GetComponent<Animation>()["putongdaiji"].speed = 1f * zhuangtai.shijianzanting;
		// The clip time is wrapped by hand whenever it runs past its length; the other looping
		// handlers do the same.
		if (base.GetComponent<Animation>()["putongdaiji"].time > base.GetComponent<Animation>()["putongdaiji"].length)
		{
			base.GetComponent<Animation>()["putongdaiji"].time -= base.GetComponent<Animation>()["putongdaiji"].length;
		}
	}

	private void xuruo()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("xuanyun", 0.2f);
		// Horizontal motion stops, but gravity is still applied to y afterwards.
		this.moveDirection = Vector3.zero;
	}

	private void pomu()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("pomu", 0.2f);
		this.moveDirection = Vector3.zero;
	}

	private void jump2()
	{
		// Speed and time are reset on every call, so the clip holds close to its first frame for
		// as long as the state lasts.
		base.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
		base.gameObject.GetComponent<Animation>()["beijidaiji"].time = 0f;
		base.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
		this.moveDirection = new Vector3(0f, this.moveDirection.y, 0f);
		if (this.controller.isGrounded)
		{
			// Landing switches to jumpluodi, which jump3 handles from the next step.
			this.state = ShadanAnimation.Hero_State.jumpluodi;
		}
	}

	private void jump3()
	{
		this.movez = 0f;
		// Play, unlike the CrossFade used elsewhere, switches to the landing clip without a blend.
		base.GetComponent<Animation>().Play("beijiluodi");
		this.moveDirection = new Vector3(0f, -10f, 0f);
		// For the first 0.15 s the clip runs at the normal paused-time rate; after that it runs at
		// the random suijiqishen*2 rate.
		if (base.GetComponent<Animation>()["beijiluodi"].time > 0.15f)
		{
			base.GetComponent<Animation>()["beijiluodi"].speed = this.suijiqishen * 2f * zhuangtai.shijianzanting;
		}
		else
		{
			base.GetComponent<Animation>()["beijiluodi"].speed = 1f * zhuangtai.shijianzanting;
		}
		// With a clip length of 1.5 and fps.ccyanchi of 0.1, the state returns to idle once time
		// passes 1.25.
		if (base.GetComponent<Animation>()["beijiluodi"].time > base.GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
		{
			this.state = ShadanAnimation.Hero_State.idle;
		}
	}

	private void runqian()
	{
		// Within the clip-time windows 0.15–0.18 s and 1.15–1.18 s, both clip speed and forward
		// step are reduced. For zhonglei 10 the speed halves to 0.45 and the step drops to
		// 1.155*deltaTime.
		if ((base.gameObject.GetComponent<Animation>()["walk"].time > 0.15f && base.gameObject.GetComponent<Animation>()["walk"].time < 0.18f) || (base.gameObject.GetComponent<Animation>()["walk"].time > 1.15f && base.gameObject.GetComponent<Animation>()["walk"].time < 1.18f))
		{
			if (base.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
			{
				base.gameObject.GetComponent<Animation>()["walk"].speed = 0.9f * this.bingdongtime * 1f * zhuangtai.shijianzanting * 0.5f * 1f;
				this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * this.bingdongtime * 3.5f * 0.3f * 1.1f);
			}
			else if (base.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
			{
				base.gameObject.GetComponent<Animation>()["walk"].speed = 0.9f * this.bingdongtime * 1f * zhuangtai.shijianzanting * 0.5f * 1f * 1.2f;
				this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * this.bingdongtime * 3.5f * 0.3f * 0.5f * 1.2f);
			}
		}
		else if (base.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
		{
			base.gameObject.GetComponent<Animation>()["walk"].speed = 0.9f * this.bingdongtime * 1f * zhuangtai.shijianzanting * 1f;
			this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * this.bingdongtime * 3.5f * 1.1f);
		}
		else if (base.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
		{
			base.gameObject.GetComponent<Animation>()["walk"].speed = 0.9f * this.bingdongtime * 1f * zhuangtai.shijianzanting * 1f * 1.2f;
			this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * this.bingdongtime * 3.5f * 0.5f * 1.2f);
		}
		base.gameObject.GetComponent<Animation>().CrossFade("walk", 0.2f);
		this.zhuan();
		if (base.GetComponent<Animation>()["walk"].time > base.GetComponent<Animation>()["walk"].length)
		{
			base.GetComponent<Animation>()["walk"].time -= base.GetComponent<Animation>()["walk"].length;
		}
	}

	private void runqiankuai()
	{
		base.gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * this.bingdongtime * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
		// bingdongtime scales both the clip speed and the distance, so a value of 0.5 halves each.
		this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * this.bingdongtime * 8.5f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouqian"].time > base.GetComponent<Animation>()["zouqian"].length)
		{
			base.GetComponent<Animation>()["zouqian"].time -= base.GetComponent<Animation>()["zouqian"].length;
		}
	}

	private void runhou()
	{
		base.gameObject.GetComponent<Animation>()["zouhou"].speed = 1f * this.bingdongtime * 1f * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
		// Backward is negative local z; the fast variant below plays the same clip 1.6x faster and
		// steps 7.2 instead of 2.8.
		this.moveDirection = new Vector3(0f, -2f, -Time.deltaTime * this.bingdongtime * 2.8f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouhou"].time > base.GetComponent<Animation>()["zouhou"].length)
		{
			base.GetComponent<Animation>()["zouhou"].time -= base.GetComponent<Animation>()["zouhou"].length;
		}
	}

	private void runhoukuai()
	{
		base.gameObject.GetComponent<Animation>()["zouhou"].speed = 1.6f * this.bingdongtime * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, -Time.deltaTime * this.bingdongtime * 3.6f * 2f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouhou"].time > base.GetComponent<Animation>()["zouhou"].length)
		{
			base.GetComponent<Animation>()["zouhou"].time -= base.GetComponent<Animation>()["zouhou"].length;
		}
	}

	private void runzuo()
	{
		base.gameObject.GetComponent<Animation>()["zouzuo_walk"].speed = 1f * this.bingdongtime * 1f * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("zouzuo_walk", 0.2f);
		// Positive local x. runzuokuai uses its own clip and steps 8.4 instead of 2.5, as do the
		// mirrored runyou and runyoukuai with negative x.
		this.moveDirection = new Vector3(Time.deltaTime * this.bingdongtime * 2.5f, -2f, 0f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouzuo_walk"].time > base.GetComponent<Animation>()["zouzuo_walk"].length)
		{
			base.GetComponent<Animation>()["zouzuo_walk"].time -= base.GetComponent<Animation>()["zouzuo_walk"].length;
		}
	}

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

	private void runyou()
	{
		base.gameObject.GetComponent<Animation>()["zouyou_walk"].speed = 1f * this.bingdongtime * 1f * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("zouyou_walk", 0.2f);
		this.moveDirection = new Vector3(-Time.deltaTime * this.bingdongtime * 2.5f, -2f, 0f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouyou_walk"].time > base.GetComponent<Animation>()["zouyou_walk"].length)
		{
			base.GetComponent<Animation>()["zouyou_walk"].time -= base.GetComponent<Animation>()["zouyou_walk"].length;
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
	/// Turns toward target on the horizontal plane only. The target point is flattened to this
	/// character's height, the rotation from target to self is built, and 180° of yaw is added so
	/// it faces the target.
	/// </summary>
	public void zhuan()
	{
		Vector3 position = this.target.position;
		position = new Vector3(position.x, base.transform.position.y, this.target.position.z);
		Quaternion rotation = default(Quaternion);
		rotation = Quaternion.LookRotation(base.transform.position - position);
		rotation.eulerAngles += new Vector3(0f, 180f, 0f);
		if (this.state == ShadanAnimation.Hero_State.attack)
		{
			// The Slerp fraction is deltaTime*2.5 in attack state and deltaTime*1.2 otherwise,
			// e.g. 0.05 and 0.024 at step 0.02.
			base.transform.rotation = Quaternion.Slerp(base.transform.rotation, rotation, Time.deltaTime * 2.5f);
		}
		else
		{
			base.transform.rotation = Quaternion.Slerp(base.transform.rotation, rotation, Time.deltaTime * 1.2f);
		}
	}

	/// <summary>
	/// Same facing as zhuan, but always at the faster fraction deltaTime*5.2.
	/// </summary>
	public void zhuan_attack6()
	{
		Vector3 position = this.target.position;
		position = new Vector3(position.x, base.transform.position.y, this.target.position.z);
		Quaternion rotation = default(Quaternion);
		rotation = Quaternion.LookRotation(base.transform.position - position);
		rotation.eulerAngles += new Vector3(0f, 180f, 0f);
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, rotation, Time.deltaTime * 5.2f);
	}

	/// <summary>
	/// Both tilt branches subtract 3*axis from the roll angle. Input.GetAxis throws if no "mouse x"
	/// axis is defined in the input settings.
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

	public ShadanAnimation.Hero_State state;

	/// <summary>
	/// Multiplies the world-space grounded and attack/hit movement each step before gravity is
	/// added.
	/// </summary>
	public float speed = 600f;

	public float gravity = 2000f;

	public float movex;

	public float movez;

	public float movey;

	public CharacterController controller;

	public Vector3 moveDirection = default(Vector3);

	private GameObject pifu;

	private GameObject pifuobj;

	private float xialuotime;

	public float height;

	/// <summary>
	/// Scales clip speed and step distance in every run handler.
	/// </summary>
	public float bingdongtime = 1f;

	public Material bingdongcaizhi;

	public float huoshaotime = 1f;

	public Material huoshaocaizhi;

	private Material zhengchangcaizhi;

	public GameObject[] body;

	private bool huijia;

	/// <summary>
	/// Start-up timer gating Move; see FixedUpdate for the 2.6 threshold.
	/// </summary>
	private float movebug;

	[HideInInspector]
	public float jiansu = 1f;

	[HideInInspector]
	public float timejiansu;

	[HideInInspector]
	public float bingdongpd;

	[HideInInspector]
	public float huoshaopd;

	private float huoshaojiange;

	[HideInInspector]
	public float suijiqishen;
	Vector3 chushipos;

	/// <summary>
	/// Stored as an int when serialized, so reordering members changes the states saved in scenes
	/// and prefabs. attack, hit and die have no grounded handler.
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
		pomu
	}
}
