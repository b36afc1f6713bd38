/*
 * Moves a character and plays its looping clips each physics step, based on a state value that
 * other components set. Start runs once and may swap the visible model for a skin copied from
 * zhuangtai.mod_xlx_pifu. FixedUpdate eases the jiansu slowdown back toward 1 and returns early
 * while XlxCaozuo.chuchang is set. When grounded, it rebuilds moveDirection from movey and movez
 * and calls one per-state method, which sets a clip, a local move vector and a turn toward target.
 * The vector is then made world-space, scaled by speed, pulled down by gravity and passed to
 * CharacterController.Move behind the movebug warm-up timer.
 */
using System;
using UnityEngine;

[Serializable]
public partial class XlxAnimation : MonoBehaviour
{
	/// <summary>
	/// attack and hit have no per-state method; they move by movey/movez in the air and, when
	/// grounded, by the base vector FixedUpdate builds from them, and are the only states exempt
	/// from gravity.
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
		runyouman,
		jumpdaiji,
		jumpluodi,
		attack,
		hit,
		die,
		xuruo,
		pomu
	}

	public Transform target;

	/// <summary>
	/// Read every FixedUpdate; jump2 and jump3 advance it themselves from jumpdaiji to jumpluodi
	/// and then to idle.
	/// </summary>
	public Hero_State state;

	public float speed;

	public float gravity;

	/// <summary>
	/// movez and movey form the local-space base vector (0, movey, movez) while grounded, and for
	/// attack or hit while airborne; jump3 zeroes movez on landing.
	/// </summary>
	public float movez;

	public float movey;

	public CharacterController controller;

	private GameObject pifu;

	private GameObject pifuobj;

	private GameObject meimei;

	private float xialuotime;

	public float height;

	/// <summary>
	/// Multiplies both clip speed and per-step distance in every run method, so 0.5 halves walk
	/// animation and travel together.
	/// </summary>
	public float bingdongtime;

	public Material bingdongcaizhi;

	public float huoshaotime;

	public Material huoshaocaizhi;

	private Material zhengchangcaizhi;

	public GameObject[] body;

	private bool huijia;

	public float movebug;

	/// <summary>
	/// Factor multiplied into every Move call; values below 1 slow travel until FixedUpdate
	/// restores it to 1.
	/// </summary>
	public float jiansu;

	/// <summary>
	/// Seconds jiansu stays at its lowered value before it starts recovering.
	/// </summary>
	public float timejiansu;

	public float bingdongpd;

	public float huoshaopd;

	private float huoshaojiange;

	private float jumpbugtime;

	/// <summary>
	/// Random landing-clip speed factor, set in Start and used by jump3.
	/// </summary>
	public float suijiqishen;
	Vector3 chushipos, moveDirection;

	/// <summary>
	/// Serialized inspector values for the public fields replace these defaults after construction.
	/// </summary>
	public XlxAnimation()
	{
		speed = 600f;
		gravity = 2000f;
		moveDirection = default(Vector3);
		bingdongtime = 1f;
		huoshaotime = 1f;
		jiansu = 1f;
	}

	private void Start()
	{
		moveDirection = Vector3.zero;
		state = Hero_State.idle;
		// The int overload of Random.Range excludes 15, so this yields 0.8 to 1.4 in steps of 0.1.
		suijiqishen = UnityEngine.Random.Range(8, 15) * 0.1f;
		chushipos = base.gameObject.transform.position;
		// GetComponentsInChildren includes this object, and the loop keeps the last match, so
		// meimei ends as the last "xlx_new" found or null; the skin block needs it non-null.
		Transform[] componentsInChildren = base.gameObject.GetComponentsInChildren<Transform>();
		int i = 0;
		for (int num = componentsInChildren.Length; i < num; i++)
		{
			if (componentsInChildren[i].gameObject.name == "xlx_new")
			{
				meimei = componentsInChildren[i].gameObject;
			}
		}
		// pifu is private and otherwise never assigned, so without zhuangtai.mod it stays null and
		// the skin block is skipped.
		if (zhuangtai.mod)
		{
			pifu = zhuangtai.mod_xlx_pifu;
		}
		// The pifuobj null check prevents a second skin instance.
		if ((bool)pifu && pifuobj == null)
		{
			pifuobj = UnityEngine.Object.Instantiate(pifu);
			pifuobj.SetActive(true);
			// The new root gets a Person_muou_xg with zhu true, and its "Bip01" bone gets one with
			// zhu false and jiagenjiedian true; both copy person and oldname from the original.
			if ((bool)meimei.GetComponent<Person_muou_xg>())
			{
				pifuobj.AddComponent<Person_muou_xg>();
				pifuobj.GetComponent<Person_muou_xg>().zhu = true;
				pifuobj.GetComponent<Person_muou_xg>().person = meimei.GetComponent<Person_muou_xg>().person;
				pifuobj.GetComponent<Person_muou_xg>().oldname = meimei.GetComponent<Person_muou_xg>().oldname;
			}
			Transform[] componentsInChildren2 = pifuobj.GetComponentsInChildren<Transform>();
			int j = 0;
			for (int num2 = componentsInChildren2.Length; j < num2; j++)
			{
				// Every skin part takes the original's layer, so it renders and collides the same
				// way.
				componentsInChildren2[j].gameObject.layer = meimei.layer;
				if (componentsInChildren2[j].name == "Bip01" && (bool)meimei.GetComponent<Person_muou_xg>())
				{
					componentsInChildren2[j].gameObject.AddComponent<Person_muou_xg>();
					componentsInChildren2[j].gameObject.GetComponent<Person_muou_xg>().zhu = false;
					componentsInChildren2[j].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
					componentsInChildren2[j].gameObject.GetComponent<Person_muou_xg>().person = meimei.GetComponent<Person_muou_xg>().person;
					componentsInChildren2[j].gameObject.GetComponent<Person_muou_xg>().oldname = meimei.GetComponent<Person_muou_xg>().oldname;
				}
			}
			// Taking the original's parent and local pose puts the skin exactly in its place
			// before the original is hidden.
			pifuobj.transform.parent = meimei.transform.parent;
			pifuobj.transform.localPosition = meimei.transform.localPosition;
			pifuobj.transform.localEulerAngles = meimei.transform.localEulerAngles;
			pifuobj.transform.localScale = meimei.transform.localScale;
			meimei.SetActive(false);
		}
	}

	private void OnDestroy()
	{
	}

	private void FixedUpdate()
	{
		// Recovery example with timejiansu already below zero: jiansu 0.5 and deltaTime 0.02 gives
		// 0.5 + 0.5×0.02 = 0.51 per step; once above 0.95 it snaps to 1 and the timer resets.
		if (jiansu < 1f)
		{
			timejiansu -= Time.deltaTime * 1f;
			if (timejiansu < 0f)
			{
				jiansu = Mathf.Lerp(jiansu, 1f, Time.deltaTime);
				if (jiansu > 0.95f)
				{
					jiansu = 1f;
					timejiansu = 0f;
				}
			}
		}
		// This return follows the slowdown recovery, so jiansu still recovers during chuchang
		// while nothing moves.
		if (base.gameObject.GetComponent<XlxCaozuo>().chuchang)
		{
			return;
		}
		if ((bool)base.gameObject.GetComponent<XlxCaozuo>().chuchangwuqi && !base.gameObject.GetComponent<XlxCaozuo>().chuchangwuqi.activeSelf)
		{
			base.gameObject.GetComponent<XlxCaozuo>().chuchangwuqi.SetActive(true);
		}
		// The capsule is set each step to radius 0.3, height 2 and center 1.05.
		controller = GetComponent<CharacterController>();
		if (base.gameObject.GetComponent<XlxCaozuo>().zhonglei == 4)
		{
			GetComponent<CharacterController>().radius = 0.3f;
			GetComponent<CharacterController>().stepOffset = 0.3f;
			GetComponent<CharacterController>().center = new Vector3(0f, 1.05f, 0f);
			GetComponent<CharacterController>().height = 2f;
		}
		else
		{
			GetComponent<CharacterController>().radius = 0.3f;
			GetComponent<CharacterController>().stepOffset = 0.3f;
			GetComponent<CharacterController>().center = new Vector3(0f, 1.05f, 0f);
			GetComponent<CharacterController>().height = 2f;
		}
		if (controller.isGrounded)
		{
			// Layer 8 by default. It switches to 13 while the target's PersonAnimation_nan1 is
			// airborne and not attacking, and its PersonAttack_nan1 is not in zhongjie1 or
			// zhongjie1_fangli. That check also needs PersonAttack_nan1 on the target.
			base.gameObject.layer = 8;
			if ((bool)base.gameObject.GetComponent<XlxCaozuo>().target && (bool)base.gameObject.GetComponent<XlxCaozuo>().target.GetComponent<PersonAnimation_nan1>() && !base.gameObject.GetComponent<XlxCaozuo>().target.GetComponent<PersonAnimation_nan1>().controller.isGrounded && base.gameObject.GetComponent<XlxCaozuo>().target.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.attack && base.gameObject.GetComponent<XlxCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1 && base.gameObject.GetComponent<XlxCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1_fangli)
			{
				base.gameObject.layer = 13;
			}
			// Base vector; run, idle, xuruo and pomu overwrite it, while attack, hit and jump
			// states keep it.
			moveDirection = new Vector3(0f, movey, movez);
			if (state == Hero_State.idle)
			{
				idle();
			}
			else if (state == Hero_State.xuruo)
			{
				xuruo();
			}
			else if (state == Hero_State.pomu)
			{
				pomu();
			}
			else if (state == Hero_State.runqian)
			{
				runqian();
			}
			else if (state == Hero_State.runqianman)
			{
				runqianman();
			}
			else if (state == Hero_State.runhou)
			{
				runhou();
			}
			else if (state == Hero_State.runhoukuai)
			{
				runhoukuai();
			}
			else if (state == Hero_State.runzuo)
			{
				runzuo();
			}
			else if (state == Hero_State.runzuoman)
			{
				runzuoman();
			}
			else if (state == Hero_State.runzuokuai)
			{
				runzuokuai();
			}
			else if (state == Hero_State.runyou)
			{
				runyou();
			}
			else if (state == Hero_State.runyouman)
			{
				runyouman();
			}
			else if (state == Hero_State.runyoukuai)
			{
				runyoukuai();
			}
			else if (state == Hero_State.runqiankuai)
			{
				runqiankuai();
			}
			// With lianwang set, everything except hit loses its horizontal motion and keeps only
			// the vertical part.
			if (base.gameObject.GetComponent<XlxCaozuo>().lianwang && state != Hero_State.hit)
			{
				moveDirection.x = 0f;
				moveDirection.z = 0f;
			}
			// Example with runqian at deltaTime 0.02: local z is 0.02×7×0.8 = 0.112, and speed 600
			// makes 67.2. Move then applies ×0.02×0.3, which is about 0.40 units per step when
			// ysbs and jiansu are 1.
			moveDirection = base.transform.TransformDirection(moveDirection);
			moveDirection *= speed;
		}
		else
		{
			// While airborne, the layer depends only on the target's attack state. moveDirection
			// is not rebuilt here except for attack or hit, so the gravity below accumulates and
			// the fall speeds up.
			if ((bool)base.gameObject.GetComponent<XlxCaozuo>().target && (bool)base.gameObject.GetComponent<XlxCaozuo>().target.GetComponent<PersonAnimation_nan1>())
			{
				if (base.gameObject.GetComponent<XlxCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1 && base.gameObject.GetComponent<XlxCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1_fangli)
				{
					base.gameObject.layer = 13;
				}
				else
				{
					base.gameObject.layer = 8;
				}
			}
			if (state == Hero_State.attack || state == Hero_State.hit)
			{
				moveDirection = new Vector3(0f, movey, movez);
				if (base.gameObject.GetComponent<XlxCaozuo>().lianwang && state != Hero_State.hit)
				{
					moveDirection.x = 0f;
					moveDirection.z = 0f;
				}
				moveDirection = base.transform.TransformDirection(moveDirection);
				moveDirection *= speed;
			}
		}
		// Jump states run after either branch, so jump2 and jump3 override any horizontal motion
		// set above.
		if (state == Hero_State.jumpdaiji)
		{
			jump2();
		}
		else if (state == Hero_State.jumpluodi)
		{
			jump3();
		}
		if (state != Hero_State.attack && state != Hero_State.hit && !base.gameObject.GetComponent<XlxCaozuo>().chuchang_new)
		{
			// Gravity scales with deltaTime and both zhuangtai factors; when shijianzanting is 0,
			// nothing is added.
			moveDirection.y -= gravity * Time.deltaTime * 4.1f * zhuangtai.ysbs_zhongli * zhuangtai.shijianzanting;
		}
		// Movement gate: above 4.6, only non-idle states move; between 0.6 and 4.6, every state
		// moves; at or below 0.6, nothing moves and movebug gains a second deltaTime, so the
		// warm-up ends after about 0.3 s.
		movebug += Time.deltaTime;
		if (base.gameObject.GetComponent<XlxCaozuo>().kaichangdh)
		{
			// kaichangdh pins the timer at 5, so an idle character never moves.
			movebug = 5f;
		}
		if ((bool)base.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>())
		{
			// With an enabled NavMeshAgent, this component calls no Move at all.
			if (!base.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled)
			{
				if (movebug > 4.6f)
				{
					if (state != Hero_State.idle)
					{
						controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * jiansu);
					}
				}
				else if (movebug > 0.6f)
				{
					controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * jiansu);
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
				controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * jiansu);
			}
		}
		else if (movebug > 0.6f)
		{
			controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * jiansu);
		}
		else
		{
			movebug += Time.deltaTime;
		}
	}

	/// <summary>
	/// zhuan runs from idle only when XlxCaozuo is not on xunluo and zhonglei is 2. The clip time
	/// is reset to 0 once it passes its length.
	/// </summary>
	private void idle()
	{
		GetComponent<Animation>().CrossFade("putongdaiji", 0.2f * (1f / zhuangtai.shijianzanting));
		moveDirection = Vector3.zero;
		if (!base.gameObject.GetComponent<XlxCaozuo>().xunluo && base.gameObject.GetComponent<XlxCaozuo>().zhonglei == 2)
		{
			zhuan();
		}
		GetComponent<Animation>()["putongdaiji"].speed = 1f * zhuangtai.shijianzanting;
		if (GetComponent<Animation>()["putongdaiji"].time > GetComponent<Animation>()["putongdaiji"].length)
		{
			GetComponent<Animation>()["putongdaiji"].time = 0f;
		}
	}

	/// <summary>
	/// Keeps the character still and ties the clip speed to shijianzanting; pomu follows the same
	/// pattern.
	/// </summary>
	private void xuruo()
	{
		GetComponent<Animation>().CrossFade("xuruo", 0.2f);
		moveDirection = Vector3.zero;
		GetComponent<Animation>()["xuruo"].speed = 1f * zhuangtai.shijianzanting;
	}

	private void pomu()
	{
		GetComponent<Animation>().CrossFade("pomu", 0.2f);
		moveDirection = Vector3.zero;
		GetComponent<Animation>()["pomu"].speed = 1f * zhuangtai.shijianzanting;
	}

	/// <summary>
	/// Resetting time to 0 every step holds the first pose of beijidaiji. Only the vertical part of
	/// moveDirection survives, so the fall continues until landing switches to jumpluodi. Death is
	/// triggered on each step where life is at or below zero.
	/// </summary>
	private void jump2()
	{
		GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
		GetComponent<Animation>()["beijidaiji"].time = 0f;
		GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
		moveDirection = new Vector3(0f, moveDirection.y, 0f);
		if (controller.isGrounded)
		{
			state = Hero_State.jumpluodi;
		}
		if (base.gameObject.GetComponent<XlxHit>().life <= 0f)
		{
			base.gameObject.GetComponent<XlxHit>().siwangfangfa("beiji06");
		}
	}

	/// <summary>
	/// A constant push of -10 holds the character down during the landing clip.
	/// </summary>
	private void jump3()
	{
		movez = 0f;
		GetComponent<Animation>().Play("beijiluodi");
		moveDirection = new Vector3(0f, -10f, 0f);
		// Plays at 1× for the first 0.15 s, then at suijiqishen×2, which is 1.6 to 2.8×.
		if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
		{
			GetComponent<Animation>()["beijiluodi"].speed = suijiqishen * 2f * zhuangtai.shijianzanting;
		}
		else
		{
			GetComponent<Animation>()["beijiluodi"].speed = 1f * zhuangtai.shijianzanting;
		}
		// Example: with a clip length of 1.0 and fps.ccyanchi at 0, the state returns to idle once
		// time passes 0.85.
		if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
		{
			state = Hero_State.idle;
		}
		if (base.gameObject.GetComponent<XlxHit>().life <= 0f && GetComponent<Animation>()["beijiluodi"].time > 0.04f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<XlxHit>().siwangfangfa("beijiluodi");
		}
	}

	/// <summary>
	/// Clip speed and forward step both scale by bingdongtime and shijianzanting. The step already
	/// contains deltaTime, and Move multiplies by deltaTime again. -2 on y keeps the controller
	/// pressed against the ground.
	/// </summary>
	private void runqian()
	{
		GetComponent<Animation>()["zouqian"].speed = 1f * bingdongtime * zhuangtai.shijianzanting * 0.8f;
		GetComponent<Animation>().CrossFade("zouqian", 0.2f);
		moveDirection = new Vector3(0f, -2f, Time.deltaTime * bingdongtime * 7f * zhuangtai.shijianzanting * 0.8f);
		zhuan();
		if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
		{
			// Subtracting the length keeps the overshoot, so the loop continues without a jump
			// back to frame 0.
			GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
		}
	}

	private void runqianman()
	{
		GetComponent<Animation>()["zouqian_slow"].speed = 1f * bingdongtime * zhuangtai.shijianzanting * 1f;
		GetComponent<Animation>().CrossFade("zouqian_slow", 0.2f);
		// The slow forward step uses 1.75 per second without the 0.8 factor.
		moveDirection = new Vector3(0f, -2f, Time.deltaTime * bingdongtime * 1.75f * zhuangtai.shijianzanting);
		zhuan();
		if (GetComponent<Animation>()["zouqian_slow"].time > GetComponent<Animation>()["zouqian_slow"].length)
		{
			GetComponent<Animation>()["zouqian_slow"].time -= GetComponent<Animation>()["zouqian_slow"].length;
		}
	}

	private void runqiankuai()
	{
		GetComponent<Animation>()["zouqian"].speed = 1f * bingdongtime * zhuangtai.shijianzanting * 1.1f;
		GetComponent<Animation>().CrossFade("zouqian", 0.2f);
		// The fast variant scales both clip and step by 1.1 instead of 0.8.
		moveDirection = new Vector3(0f, -2f, Time.deltaTime * bingdongtime * 7f * zhuangtai.shijianzanting * 1.1f);
		zhuan();
		if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
		{
			GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
		}
	}

	private void runhou()
	{
		GetComponent<Animation>()["zouhou"].speed = 0.8f * bingdongtime * zhuangtai.shijianzanting;
		GetComponent<Animation>().CrossFade("zouhou", 0.2f);
		// A negative z moves backward at 3.6; runhoukuai doubles that to 7.2.
		moveDirection = new Vector3(0f, -2f, (0f - Time.deltaTime) * bingdongtime * 3.6f * zhuangtai.shijianzanting);
		zhuan();
		if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
		{
			GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
		}
	}

	private void runhoukuai()
	{
		GetComponent<Animation>()["zouhou"].speed = 1f * bingdongtime * zhuangtai.shijianzanting;
		GetComponent<Animation>().CrossFade("zouhou", 0.2f);
		moveDirection = new Vector3(0f, -2f, (0f - Time.deltaTime) * bingdongtime * 3.6f * 2f * zhuangtai.shijianzanting);
		zhuan();
		if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
		{
			GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
		}
	}

	private void runzuo()
	{
		GetComponent<Animation>()["zouzuo"].speed = 1f * bingdongtime * zhuangtai.shijianzanting * 0.8f;
		GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
		// Travel is along local +x; runzuokuai uses 7×1.2 and runzuoman 1.55.
		moveDirection = new Vector3(Time.deltaTime * bingdongtime * 7f * zhuangtai.shijianzanting * 0.8f, -2f, 0f);
		zhuan();
		if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
		{
			GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
		}
	}

	private void runzuokuai()
	{
		GetComponent<Animation>()["zouzuo"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
		GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
		moveDirection = new Vector3(Time.deltaTime * bingdongtime * 7f * 1.2f * zhuangtai.shijianzanting, -2f, 0f);
		zhuan();
		if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
		{
			GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
		}
	}

	private void runzuoman()
	{
		GetComponent<Animation>()["zouzuo_slow"].speed = 1f * bingdongtime * zhuangtai.shijianzanting;
		GetComponent<Animation>().CrossFade("zouzuo_slow", 0.2f);
		moveDirection = new Vector3(Time.deltaTime * bingdongtime * 1.55f * zhuangtai.shijianzanting, -2f, 0f);
		zhuan();
		if (GetComponent<Animation>()["zouzuo_slow"].time > GetComponent<Animation>()["zouzuo_slow"].length)
		{
			GetComponent<Animation>()["zouzuo_slow"].time -= GetComponent<Animation>()["zouzuo_slow"].length;
		}
	}

	private void runyou()
	{
		GetComponent<Animation>()["zouyou"].speed = 1f * bingdongtime * zhuangtai.shijianzanting * 0.8f;
		GetComponent<Animation>().CrossFade("zouyou", 0.2f);
		// Travel is along local −x; runyoukuai uses 7×1.2 and runyouman 1.35.
		moveDirection = new Vector3((0f - Time.deltaTime) * bingdongtime * 7f * zhuangtai.shijianzanting * 0.8f, -2f, 0f);
		zhuan();
		if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
		{
			GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
		}
	}

	private void runyoukuai()
	{
		GetComponent<Animation>()["zouyou"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
		GetComponent<Animation>().CrossFade("zouyou", 0.2f);
		moveDirection = new Vector3((0f - Time.deltaTime) * bingdongtime * 7f * 1.2f * zhuangtai.shijianzanting, -2f, 0f);
		zhuan();
		if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
		{
			GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
		}
	}

	private void runyouman()
	{
		GetComponent<Animation>()["zouyou_slow"].speed = 1f * bingdongtime * zhuangtai.shijianzanting;
		GetComponent<Animation>().CrossFade("zouyou_slow", 0.2f);
		moveDirection = new Vector3((0f - Time.deltaTime) * bingdongtime * 1.35f * zhuangtai.shijianzanting, -2f, 0f);
		zhuan();
		if (GetComponent<Animation>()["zouyou_slow"].time > GetComponent<Animation>()["zouyou_slow"].length)
		{
			GetComponent<Animation>()["zouyou_slow"].time -= GetComponent<Animation>()["zouyou_slow"].length;
		}
	}

	/// <summary>
	/// Requires target to be non-null.
	/// </summary>
	public void zhuan()
	{
		// Using its own y for the target point limits the turn to yaw, so the character never
		// tilts.
		Vector3 position = new Vector3(target.position.x, base.transform.position.y, target.position.z);
		Quaternion rotation = default(Quaternion);
		// LookRotation from target to self faces away from the target, and the 180° yaw flip then
		// faces it.
		rotation = Quaternion.LookRotation(base.transform.position - position);
		rotation.eulerAngles += new Vector3(0f, 180f, 0f);
		// Slerp moves a deltaTime×5×shijianzanting fraction of the way each call, so the turn
		// eases in and freezes when shijianzanting is 0.
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, rotation, Time.deltaTime * 5f * zhuangtai.shijianzanting);
	}

	private Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
	{
		// The axis times 2 is compared with 0.1, so the cutoff is an axis value of 0.05. Both
		// branches lower roll by 3×axis, so 0.2 gives -0.6° and -0.2 gives +0.6°.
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
			// Inside the dead zone, any roll is dropped and the result faces away from cc.
			rotation = Quaternion.LookRotation(base.transform.position - cc);
		}
		return rotation;
	}
}
