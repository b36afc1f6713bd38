/*
 * Moves and animates a character with a CharacterController on each physics step. FixedUpdate
 * picks a clip and a local move vector from `state`, turns it into world space and scales it by
 * `speed`, then applies gravity and moves the controller once a start-up timer allows. It also
 * runs two timed material effects driven by `bingdongtime` and `huoshaotime`. The state methods
 * and FixedUpdate share `moveDirection`: state methods write it in local units, and FixedUpdate
 * converts and scales it afterwards, so the order of those steps matters. Start may swap the
 * visible meshes for an instantiated `pifu` object before the first step.
 */
using System;
using UnityEngine;

public partial class HfAnimation : MonoBehaviour
{
	public enum Hero_State
	{
		idle = 0,
		runqian = 1,
		runqiankuai = 2,
		runqianman = 3,
		runhou = 4,
		runhoukuai = 5,
		runzuo = 6,
		runzuokuai = 7,
		runzuoman = 8,
		runyou = 9,
		runyoukuai = 10,
		jumpdaiji = 11,
		jumpluodi = 12,
		attack = 13,
		hit = 14,
		die = 15,
		xuruo = 16,
		pomu = 17,
		huixue = 18
	}

	/// <summary>
	/// Point the turning methods face toward or relative to; its y is ignored so turns stay
	/// horizontal.
	/// </summary>
	public Transform target;

	/// <summary>
	/// Chooses the per-step behaviour in FixedUpdate; only jump2 and jump3 change it here (to
	/// jumpluodi and idle).
	/// </summary>
	public Hero_State state;

	/// <summary>
	/// Multiplies the transformed grounded move vector; jump2 and jump3 write `moveDirection` after
	/// this scaling, so their values are not multiplied by it.
	/// </summary>
	public float speed = 600f;

	public float gravity = 2000f;

	/// <summary>
	/// Shared between FixedUpdate and the state methods; when airborne outside attack or hit it is
	/// not reset, so gravity keeps adding to its y each step.
	/// </summary>
	private Vector3 moveDirection = default(Vector3);

	/// <summary>
	/// Base local move vector used on grounded steps; states with no case in the grounded switch
	/// (attack, hit, die, jump states) move by it unchanged.
	/// </summary>
	public float movex;

	public float movez;

	public float movey;

	public CharacterController controller;

	private GameObject pifu;

	private GameObject pifuobj;

	private float xialuotime;

	public float height;

	/// <summary>
	/// Left at 1 when inactive; any other value starts the 8-second material effect and scales run
	/// clip speeds and move distances (0.5 halves both).
	/// </summary>
	public float bingdongtime = 1f;

	public Material bingdongcaizhi;

	/// <summary>
	/// Below 1 starts the burning effect; FixedUpdate raises it by 0.15 per second until it reaches
	/// 1.
	/// </summary>
	public float huoshaotime = 1f;

	public Material huoshaocaizhi;

	/// <summary>
	/// Material captured in Start and restored when neither timed effect is running.
	/// </summary>
	private Material zhengchangcaizhi;

	public GameObject body;

	private bool huijia;

	/// <summary>
	/// Start-up timer that gates movement in FixedUpdate; forced to 5 while `kaichangdh` is set.
	/// </summary>
	private float movebug;

	public float bingdongpd;

	public float huoshaopd;

	private float huoshaojiange;

	private float hunduntimecc;

	/// <summary>
	/// Random factor for the landing clip: Random.Range(8, 15) uses the int overload with an
	/// exclusive max, giving 8..14, so 0.8..1.4.
	/// </summary>
	public float suijiqishen;
	Vector3 chushipos;

	private void Start()
	{
		moveDirection = Vector3.zero;
		state = Hero_State.idle;
		suijiqishen = UnityEngine.Random.Range(8, 15) * 0.1f;
		chushipos = base.gameObject.transform.position;
		// Stored before any skin swap so the effects can restore it later.
		zhengchangcaizhi = body.GetComponent<Renderer>().material;
		if (zhuangtai.mod)
		{
			pifu = zhuangtai.mod_hf_pifu;
		}
		// The `pifuobj == null` check keeps a second skin from being instantiated.
		if ((bool)pifu && pifuobj == null)
		{
			// Existing renderers are hidden before the skin is instantiated and parented, so the
			// new skin's own renderers are not caught by these searches.
			SkinnedMeshRenderer[] componentsInChildren = base.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
			for (int i = 0; i < componentsInChildren.Length; i++)
			{
				componentsInChildren[i].gameObject.SetActive(false);
			}
			MeshRenderer[] componentsInChildren2 = base.gameObject.GetComponentsInChildren<MeshRenderer>();
			for (int i = 0; i < componentsInChildren2.Length; i++)
			{
				if (componentsInChildren2[i].gameObject.name != "Cylinder01")
				{
					componentsInChildren2[i].gameObject.SetActive(false);
				}
			}
			pifuobj = UnityEngine.Object.Instantiate(pifu);
			pifuobj.SetActive(true);
			// The root component is marked `zhu = true`, and a second one is added below on the
			// child named "Bip01" with `zhu = false` and `jiagenjiedian = true`; both point back
			// to this object.
			pifuobj.AddComponent<Person_muou_xg>();
			pifuobj.GetComponent<Person_muou_xg>().zhu = true;
			pifuobj.GetComponent<Person_muou_xg>().person = base.gameObject;
			Transform[] componentsInChildren3 = pifuobj.GetComponentsInChildren<Transform>();
			for (int i = 0; i < componentsInChildren3.Length; i++)
			{
				// Each skin transform takes this object's layer, so the skin matches this object's
				// layer.
				componentsInChildren3[i].gameObject.layer = base.gameObject.layer;
				if (componentsInChildren3[i].name == "Bip01")
				{
					componentsInChildren3[i].gameObject.AddComponent<Person_muou_xg>();
					componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
					componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
					componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().person = base.gameObject;
				}
			}
			pifuobj.transform.parent = base.gameObject.transform;
			// Resetting the local transform after parenting puts the skin exactly on this object,
			// at unit scale.
			pifuobj.transform.localPosition = new Vector3(0f, 0f, 0f);
			pifuobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
			pifuobj.transform.localScale = new Vector3(1f, 1f, 1f);
		}
	}

	private void FixedUpdate()
	{
		// Nothing here runs while `chuchang` is set, including movement, gravity and the effect
		// timers.
		if (base.gameObject.GetComponent<HfCaozuo>().chuchang)
		{
			return;
		}
		if ((bool)base.gameObject.GetComponent<HfCaozuo>().chuchangwuqi && !base.gameObject.GetComponent<HfCaozuo>().chuchangwuqi.activeSelf)
		{
			base.gameObject.GetComponent<HfCaozuo>().chuchangwuqi.SetActive(true);
		}
		// Fetched again each step; jump2 and the grounded check rely on it.
		controller = GetComponent<CharacterController>();
		// During the first 0.18 s of the kongzhongxiapi_3 clip in the xiapi3 attack, the collider
		// keeps whatever shape it has; otherwise it is reset to radius 0.5, height 4, centre y
		// 2.05.
		if (!(base.gameObject.GetComponent<Animation>()["kongzhongxiapi_3"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhongxiapi_3"].time < 0.18f && base.gameObject.GetComponent<HfAttack>().state == HfAttack.Hero_Attack.xiapi3 && state == Hero_State.attack))
		{
			GetComponent<CharacterController>().radius = 0.5f;
			GetComponent<CharacterController>().center = new Vector3(0f, 2.05f, 0f);
			GetComponent<CharacterController>().height = 4f;
		}
		if (controller.isGrounded)
		{
			base.gameObject.layer = 8;
			// Grounded gives layer 8, but layer 13 is used while the target has a
			// PersonAnimation_nan1 that is airborne and not in either zhongjie1 attack state.
			if ((bool)base.gameObject.GetComponent<HfCaozuo>().target && (bool)base.gameObject.GetComponent<HfCaozuo>().target.GetComponent<PersonAnimation_nan1>() && !base.gameObject.GetComponent<HfCaozuo>().target.GetComponent<PersonAnimation_nan1>().controller.isGrounded && base.gameObject.GetComponent<HfCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1 && base.gameObject.GetComponent<HfCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1_fangli)
			{
				base.gameObject.layer = 13;
			}
			// Start from the base vector; the state methods below may overwrite it.
			moveDirection = new Vector3(movex, movey, movez);
			switch (state)
			{
			case Hero_State.idle:
				idle();
				break;
			case Hero_State.huixue:
				huixue();
				break;
			case Hero_State.xuruo:
				xuruo();
				break;
			case Hero_State.pomu:
				pomu();
				break;
			case Hero_State.runqian:
				runqiankuai();
				break;
			case Hero_State.runhou:
				runhou();
				break;
			case Hero_State.runhoukuai:
				runhoukuai();
				break;
			case Hero_State.runzuo:
				runzuo();
				break;
			case Hero_State.runzuokuai:
				runzuokuai();
				break;
			case Hero_State.runyou:
				runyou();
				break;
			case Hero_State.runyoukuai:
				runyoukuai();
				break;
			case Hero_State.runqiankuai:
				runqiankuai();
				break;
			case Hero_State.runqianman:
				runqianman();
				break;
			}
			// Local to world, then scaled: a forward run step at dt 0.02 gives z = 0.02·6.8 =
			// 0.136, times 600 = 81.6.
			moveDirection = base.transform.TransformDirection(moveDirection);
			moveDirection *= speed;
		}
		else
		{
			base.gameObject.layer = 13;
			// Airborne attack or hit keeps only the y and z move inputs, so sideways input is
			// dropped in the air.
			if (state == Hero_State.attack || state == Hero_State.hit)
			{
				moveDirection = new Vector3(0f, movey, movez);
				moveDirection = base.transform.TransformDirection(moveDirection);
				moveDirection *= speed;
			}
		}
		// Runs after the grounded block on both paths, so jump values replace the already scaled
		// vector.
		switch (state)
		{
		case Hero_State.jumpdaiji:
			jump2();
			break;
		case Hero_State.jumpluodi:
			jump3();
			break;
		}
		if (state != Hero_State.attack && state != Hero_State.hit && !base.gameObject.GetComponent<HfCaozuo>().chuchang_new)
		{
			// At dt 0.02 this removes 2000·0.02·4.1 = 164 from y per step, times `ysbs_zhongli`;
			// attack, hit and `chuchang_new` skip gravity.
			moveDirection.y -= gravity * Time.deltaTime * 4.1f * zhuangtai.ysbs_zhongli;
		}
		// Below 2.6 the timer gets a second increment in its else branch, so it runs at about
		// double rate; from 2.6 to 4.6 every state moves, and above 4.6 idle does not move.
		movebug += Time.deltaTime;
		if (base.gameObject.GetComponent<HfCaozuo>().kaichangdh)
		{
			movebug = 5f;
		}
		// With a NavMeshAgent present, the controller is moved only while the agent is disabled.
		if ((bool)base.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>())
		{
			if (!base.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled)
			{
				if (movebug > 4.6f)
				{
					if (state != Hero_State.idle)
					{
						// The step is vector·dt·0.3·`ysbs`·`shijianzanting`; the forward run
						// example gives 81.6·0.02·0.3 ≈ 0.49 units before those factors, since dt
						// enters twice.
						controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
					}
				}
				else if (movebug > 2.6f)
				{
					controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
				}
				else
				{
					movebug += Time.deltaTime;
				}
			}
		}
		else if (movebug > 4.6f)
		{
			if (state != Hero_State.idle)
			{
				controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
			}
		}
		else if (movebug > 2.6f)
		{
			controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
		}
		else
		{
			movebug += Time.deltaTime;
		}
		if (bingdongtime != 1f)
		{
			// The first step of the effect sets the timer to 8 and at once counts it down, so it
			// lasts about 8 s.
			if (bingdongpd <= 0f)
			{
				bingdongpd = 8f;
			}
			if (bingdongpd > 0f)
			{
				bingdongpd -= Time.deltaTime;
			}
			body.GetComponent<Renderer>().material = bingdongcaizhi;
		}
		// When the timer ends, `bingdongtime` returns to 1; the normal material comes back only if
		// the burning timer is not also running.
		if (bingdongpd <= 0f)
		{
			bingdongtime = 1f;
			if (huoshaopd <= 0f)
			{
				body.GetComponent<Renderer>().material = zhengchangcaizhi;
			}
		}
		if (huoshaotime < 1f)
		{
			if (huoshaopd <= 0f)
			{
				huoshaopd = 6f;
			}
			if (huoshaopd > 0f)
			{
				huoshaopd -= Time.deltaTime;
			}
			// Starting from 0, this reaches 1 after 1/0.15 ≈ 6.7 s, which ends the effect through
			// the else branch.
			huoshaotime += Time.deltaTime * 0.15f;
			body.GetComponent<Renderer>().material = huoshaocaizhi;
			// Fills at 0.7 per second, so HfHit.huoshao is called about every 1.43 s while the
			// effect lasts.
			huoshaojiange += Time.deltaTime * 0.7f;
			if (huoshaojiange > 1f)
			{
				base.gameObject.GetComponent<HfHit>().huoshao();
				huoshaojiange = 0f;
			}
		}
		else
		{
			// Clearing both timers and clamping `huoshaotime` to 1 lets a later value below 1
			// start a fresh 6-second run.
			huoshaopd = 0f;
			huoshaojiange = 0f;
			huoshaotime = 1f;
			if (bingdongpd <= 0f)
			{
				body.GetComponent<Renderer>().material = zhengchangcaizhi;
			}
		}
	}

	private void idle()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("zhanlidaiji", 0.2f);
		moveDirection = Vector3.zero;
		// Clip speed follows `shijianzanting`, so a value of 0 freezes the idle clip.
		base.gameObject.GetComponent<Animation>()["zhanlidaiji"].speed = 1f * zhuangtai.shijianzanting;
	}

	private void huixue()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("huixue", 0.2f);
		moveDirection = Vector3.zero;
		base.gameObject.GetComponent<Animation>()["huixue"].speed = 0.2f * zhuangtai.shijianzanting;
	}

	private void xuruo()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("xuruo", 0.2f);
		moveDirection = Vector3.zero;
	}

	private void pomu()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("pomu", 0.2f);
		moveDirection = Vector3.zero;
	}

	private void jump2()
	{
		// Time is reset to 0 every step at a slow speed, which holds beijidaiji at its opening
		// frames until landing.
		base.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
		base.gameObject.GetComponent<Animation>()["beijidaiji"].time = 0f;
		base.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
		// Only the vertical part is kept, so the character falls straight down until grounded.
		moveDirection = new Vector3(0f, moveDirection.y, 0f);
		if (controller.isGrounded)
		{
			state = Hero_State.jumpluodi;
		}
	}

	private void jump3()
	{
		movez = 0f;
		GetComponent<Animation>().Play("beijiluodi");
		// Set after the speed scaling, so this is a small fixed push down before gravity is
		// subtracted.
		moveDirection = new Vector3(0f, -10f, 0f);
		if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
		{
			// The first 0.15 s plays at normal speed; after that the random factor gives 1.6 to
			// 2.8 times speed.
			GetComponent<Animation>()["beijiluodi"].speed = suijiqishen * 2f * zhuangtai.shijianzanting;
		}
		else
		{
			GetComponent<Animation>()["beijiluodi"].speed = 1f * zhuangtai.shijianzanting;
		}
		// Returns to idle 0.15 s plus `fps.ccyanchi` before the clip's end.
		if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
		{
			state = Hero_State.idle;
		}
	}

	private void runqian()
	{
		base.gameObject.GetComponent<Animation>()["run"].speed = 1f * bingdongtime * 1f * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
		moveDirection = new Vector3(0f, -2f, Time.deltaTime * bingdongtime * 6.8f);
		zhuan();
		// Wrapping the time by one length keeps the clip time within one length.
		if (GetComponent<Animation>()["run"].time > GetComponent<Animation>()["run"].length)
		{
			GetComponent<Animation>()["run"].time -= GetComponent<Animation>()["run"].length;
		}
	}

	private void runqiankuai()
	{
		base.gameObject.GetComponent<Animation>()["chongfeng"].speed = 1f * bingdongtime * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("chongfeng", 0.2f);
		moveDirection = new Vector3(0f, -2f, Time.deltaTime * bingdongtime * 9.9f);
		zhuan();
		if (GetComponent<Animation>()["chongfeng"].time > GetComponent<Animation>()["chongfeng"].length)
		{
			GetComponent<Animation>()["chongfeng"].time -= GetComponent<Animation>()["chongfeng"].length;
		}
	}

	private void runqianman()
	{
		base.gameObject.GetComponent<Animation>()["zoulu"].speed = 1.1f * bingdongtime * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("zoulu", 0.2f);
		moveDirection = new Vector3(0f, -2f, Time.deltaTime * bingdongtime * 1.8f);
		zhuan();
		if (GetComponent<Animation>()["zoulu"].time > GetComponent<Animation>()["zoulu"].length)
		{
			GetComponent<Animation>()["zoulu"].time -= GetComponent<Animation>()["zoulu"].length;
		}
	}

	private void runhou()
	{
		base.gameObject.GetComponent<Animation>()["run"].speed = 1f * bingdongtime * 1f * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
		moveDirection = new Vector3(0f, -2f, Time.deltaTime * bingdongtime * 6.8f);
		zhuan_hou();
		if (GetComponent<Animation>()["run"].time > GetComponent<Animation>()["run"].length)
		{
			GetComponent<Animation>()["run"].time -= GetComponent<Animation>()["run"].length;
		}
	}

	private void runhoukuai()
	{
		base.gameObject.GetComponent<Animation>()["zouhou"].speed = 1.6f * bingdongtime * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
		// A negative local z with zhuan facing the target moves the character away from the target
		// while it still faces it.
		moveDirection = new Vector3(0f, -2f, (0f - Time.deltaTime) * bingdongtime * 3.6f * 2f);
		zhuan();
		if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
		{
			GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
		}
	}

	private void runzuo()
	{
		base.gameObject.GetComponent<Animation>()["chongfeng"].speed = 1f * bingdongtime * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("chongfeng", 0.2f);
		moveDirection = new Vector3(0f, -2f, Time.deltaTime * bingdongtime * 9.9f);
		if (GetComponent<Animation>()["chongfeng"].time > GetComponent<Animation>()["chongfeng"].length)
		{
			GetComponent<Animation>()["chongfeng"].time -= GetComponent<Animation>()["chongfeng"].length;
		}
		zhuan_zuo();
	}

	private void runzuokuai()
	{
		base.gameObject.GetComponent<Animation>()["zouzuo"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
		// Local +x at 7·1.2 = 8.4 per second before scaling; zhuan keeps facing the target while
		// moving sideways.
		moveDirection = new Vector3(Time.deltaTime * bingdongtime * 7f * 1.2f, -2f, 0f);
		zhuan();
		if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
		{
			GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
		}
	}

	private void runyou()
	{
		base.gameObject.GetComponent<Animation>()["chongfeng"].speed = 1f * bingdongtime * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("chongfeng", 0.2f);
		moveDirection = new Vector3(0f, -2f, Time.deltaTime * bingdongtime * 9.9f);
		if (GetComponent<Animation>()["chongfeng"].time > GetComponent<Animation>()["chongfeng"].length)
		{
			GetComponent<Animation>()["chongfeng"].time -= GetComponent<Animation>()["chongfeng"].length;
		}
		zhuan_you();
	}

	private void runyoukuai()
	{
		base.gameObject.GetComponent<Animation>()["zouyou"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
		// Mirror of runzuokuai: local -x at the same rate.
		moveDirection = new Vector3((0f - Time.deltaTime) * bingdongtime * 7f * 1.2f, -2f, 0f);
		zhuan();
		if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
		{
			GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
		}
	}

	public void zhuan()
	{
		// The target point is flattened to this object's height, so the look rotation has no
		// pitch.
		Vector3 vector = new Vector3(x: target.position.x, y: base.transform.position.y, z: target.position.z);
		Quaternion quaternion = default(Quaternion);
		// LookRotation(self − target) faces away from the target; the added 180° yaw turns it to
		// face the target.
		quaternion = Quaternion.LookRotation(base.transform.position - vector);
		quaternion.eulerAngles = quaternion.eulerAngles + new Vector3(0f, 180f, 0f);
		// Slerp factor dt·5.8 is about 0.116 at dt 0.02, so each step closes roughly 12% of the
		// remaining angle.
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 5.8f);
	}

	public void zhuan_hou()
	{
		Vector3 vector = new Vector3(x: target.position.x, y: base.transform.position.y, z: target.position.z);
		Quaternion quaternion = default(Quaternion);
		quaternion = Quaternion.LookRotation(base.transform.position - vector);
		// No yaw offset here, so this turns the character to face away from the target.
		quaternion.eulerAngles = quaternion.eulerAngles + new Vector3(0f, 0f, 0f);
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 5.8f);
	}

	public void zhuan_you()
	{
		Vector3 vector = new Vector3(x: target.position.x, y: base.transform.position.y, z: target.position.z);
		Quaternion quaternion = default(Quaternion);
		quaternion = Quaternion.LookRotation(base.transform.position - vector);
		// Adds 90° of yaw to the facing-away rotation, at a slightly slower rate (dt·5) than
		// zhuan.
		quaternion.eulerAngles = quaternion.eulerAngles + new Vector3(0f, 90f, 0f);
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 5f);
	}

	public void zhuan_zuo()
	{
		Vector3 vector = new Vector3(x: target.position.x, y: base.transform.position.y, z: target.position.z);
		Quaternion quaternion = default(Quaternion);
		quaternion = Quaternion.LookRotation(base.transform.position - vector);
		// Same as zhuan_you but with −90°, for the opposite side.
		quaternion.eulerAngles = quaternion.eulerAngles + new Vector3(0f, -90f, 0f);
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 5f);
	}

	private Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
	{
		// Axis values above 0.05 or below −0.05 roll the rotation about z by −3 times the axis
		// (0.2 gives −0.6°); both branches apply that same change.
		if (Input.GetAxis("mouse x") * 2f > 0.1f)
		{
			rotation.eulerAngles = rotation.eulerAngles - new Vector3(0f, 0f, Input.GetAxis("mouse x") * 3f);
		}
		else if (Input.GetAxis("mouse x") * 2f < -0.1f)
		{
			rotation.eulerAngles = rotation.eulerAngles + new Vector3(0f, 0f, Input.GetAxis("mouse x") * -3f);
		}
		else
		{
			// Inside the dead zone the roll is dropped and the result faces away from `cc`, flat
			// only if `cc` is at this object's height.
			rotation = Quaternion.LookRotation(base.transform.position - cc);
		}
		return rotation;
	}
}
