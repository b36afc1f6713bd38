/*
 * Drives one character's movement and animation each physics step through a CharacterController.
 * Start can swap in a skin prefab in place of a child model and copy that model's Person_muou_xg
 * settings onto it. FixedUpdate first reads flags from the sibling TorveroCaozuo and returns early
 * on one of them. When grounded, it dispatches on state to a method that sets moveDirection in
 * local space and plays a clip. That vector is then turned to world space, scaled by speed, given
 * gravity and passed to Move once the movebug timer allows. The zhuan methods slowly yaw the body
 * relative to target.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using Random = UnityEngine.Random;

public partial class TorveroAnimation : MonoBehaviour
{
	/// <summary>
	/// Only its horizontal position is used, by the zhuan methods; while it is null no turning
	/// happens.
	/// </summary>
	public Transform target;

	/// <summary>
	/// Selects what FixedUpdate does each step. Within this code it is set to idle in Start and
	/// moved along jumpdaiji, then jumpluodi, then idle by the jump methods.
	/// </summary>
	public TorveroAnimation.Hero_State state;

	/// <summary>
	/// Applied after the local-to-world turn. Example for runqian at deltaTime 0.02 and
	/// bingdongtime 1: z = 0.16, times 600 = 96, and Move scales it by 0.02 × 0.3 to 0.576 units
	/// before the zhuangtai factors.
	/// </summary>
	public float speed = 600f;

	public float gravity = 2000f;

	/// <summary>
	/// On grounded steps movex, movey and movez seed moveDirection. Most state methods overwrite
	/// it, so they only take effect in states with no branch, such as attack, hit or die. Airborne
	/// attack and hit use movey and movez only.
	/// </summary>
	public float movex;

	public float movez;

	public float movey;

	public CharacterController controller;

	/// <summary>
	/// Taken from zhuangtai.mod_torvero_pifu only when zhuangtai.mod is set.
	/// </summary>
	private GameObject pifu;

	private GameObject pifuobj;

	private float xialuotime;

	public float height;

	/// <summary>
	/// Multiplies both clip speed and step length in the run states, so at 1 nothing changes and at
	/// 0.5 both halve.
	/// </summary>
	public float bingdongtime = 1f;

	public Material bingdongcaizhi;

	public float huoshaotime = 1f;

	public Material huoshaocaizhi;

	private Material zhengchangcaizhi;

	public GameObject body;

	private bool huijia;

	/// <summary>
	/// Gates movement. Below 2.6 no Move runs and the timer gains deltaTime twice per step, so the
	/// gate opens after about 1.3 s. From 2.6 to 4.6 every state moves; above 4.6 idle no longer
	/// moves.
	/// </summary>
	private float movebug;

	public float bingdongpd;

	public float huoshaopd;

	private float huoshaojiange;

	/// <summary>
	/// Random.Range with int arguments returns 8 to 14, so this is 0.8 to 1.4; it speeds up the
	/// landing clip.
	/// </summary>
	public float suijiqishen;
	Vector3 moveDirection, chushipos;

	private void Start()
	{
		this.moveDirection = Vector3.zero;
		this.state = TorveroAnimation.Hero_State.idle;
		// Rolled once per instance, so landing speed differs between characters.
		this.suijiqishen = Random.Range(8, 15) * 0.1f;
		this.chushipos = base.gameObject.transform.position;
		if (zhuangtai.mod)
		{
			this.pifu = zhuangtai.mod_torvero_pifu;
		}
		// The pifuobj null check keeps the skin from being instantiated twice.
		if (this.pifu && this.pifuobj == null)
		{
			this.pifuobj = UnityEngine.Object.Instantiate<GameObject>(this.pifu);
			this.pifuobj.SetActive(true);
			GameObject gameObject = null;
			// Searches the whole hierarchy; if several children share the name, the last one found
			// wins.
			Transform[] componentsInChildren = base.gameObject.GetComponentsInChildren<Transform>();
			for (int i = 0; i < componentsInChildren.Length; i++)
			{
				if (componentsInChildren[i].gameObject.name == "xiaohuaiqing_new")
				{
					gameObject = componentsInChildren[i].gameObject;
				}
			}
			if (gameObject)
			{
				// The skin root gets a Person_muou_xg marked zhu and sharing person and oldname
				// with the hidden model.
				if (gameObject.GetComponent<Person_muou_xg>())
				{
					this.pifuobj.AddComponent<Person_muou_xg>();
					this.pifuobj.GetComponent<Person_muou_xg>().zhu = true;
					this.pifuobj.GetComponent<Person_muou_xg>().person = gameObject.GetComponent<Person_muou_xg>().person;
					this.pifuobj.GetComponent<Person_muou_xg>().oldname = gameObject.GetComponent<Person_muou_xg>().oldname;
				}
				Transform[] componentsInChildren2 = this.pifuobj.GetComponentsInChildren<Transform>();
				for (int j = 0; j < componentsInChildren2.Length; j++)
				{
					// Every skin transform takes the model's layer, so layer-based checks treat
					// the skin like the original.
					componentsInChildren2[j].gameObject.layer = gameObject.layer;
					// Only a "Bip01" node gets the second component, with zhu false and
					// jiagenjiedian true.
					if (componentsInChildren2[j].name == "Bip01" && gameObject.GetComponent<Person_muou_xg>())
					{
						componentsInChildren2[j].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren2[j].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren2[j].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren2[j].gameObject.GetComponent<Person_muou_xg>().person = gameObject.GetComponent<Person_muou_xg>().person;
						componentsInChildren2[j].gameObject.GetComponent<Person_muou_xg>().oldname = gameObject.GetComponent<Person_muou_xg>().oldname;
					}
				}
				// The skin takes the model's parent and local transform, then the model is hidden,
				// so the swap keeps position, facing and scale.
				this.pifuobj.transform.parent = gameObject.transform.parent;
				this.pifuobj.transform.localPosition = gameObject.transform.localPosition;
				this.pifuobj.transform.localEulerAngles = gameObject.transform.localEulerAngles;
				this.pifuobj.transform.localScale = gameObject.transform.localScale;
				gameObject.SetActive(false);
			}
		}
	}

	private void FixedUpdate()
	{
		// While the TorveroCaozuo entrance flag is set, the whole physics step is skipped: no state
		// handling, gravity or movement runs.
		if (base.gameObject.GetComponent<TorveroCaozuo>().chuchang)
		{
			return;
		}
		// Shows the chuchangwuqi object again if something has hidden it.
		if (base.gameObject.GetComponent<TorveroCaozuo>().chuchangwuqi && !base.gameObject.GetComponent<TorveroCaozuo>().chuchangwuqi.activeSelf)
		{
			base.gameObject.GetComponent<TorveroCaozuo>().chuchangwuqi.SetActive(true);
		}
		// The capsule is reset every step: radius 0.5, height 4, centre 2.05, so it spans local y
		// 0.05 to 4.05.
		this.controller = base.GetComponent<CharacterController>();
		base.GetComponent<CharacterController>().radius = 0.5f;
		base.GetComponent<CharacterController>().center = new Vector3(0f, 2.05f, 0f);
		base.GetComponent<CharacterController>().height = 4f;
		if (this.controller.isGrounded)
		{
			base.gameObject.layer = 8;
			if (base.gameObject.GetComponent<TorveroCaozuo>().target && base.gameObject.GetComponent<TorveroCaozuo>().target.GetComponent<PersonAnimation_nan1>() && !base.gameObject.GetComponent<TorveroCaozuo>().target.GetComponent<FjCaozuo>() && !base.gameObject.GetComponent<TorveroCaozuo>().target.GetComponent<PersonAnimation_nan1>().controller.isGrounded && base.gameObject.GetComponent<TorveroCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1 && base.gameObject.GetComponent<TorveroCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1_fangli)
			{
				base.gameObject.layer = 13;
			}
			this.moveDirection = new Vector3(this.movex, this.movey, this.movez);
			if (this.state == TorveroAnimation.Hero_State.idle)
			{
				this.idle();
			}
			else if (this.state == TorveroAnimation.Hero_State.huixue)
			{
				this.huixue();
			}
			else if (this.state == TorveroAnimation.Hero_State.xuruo)
			{
				this.xuruo();
			}
			else if (this.state == TorveroAnimation.Hero_State.pomu)
			{
				this.pomu();
			}
			else if (this.state == TorveroAnimation.Hero_State.runqian)
			{
				this.runqian();
			}
			else if (this.state == TorveroAnimation.Hero_State.runqianman)
			{
				this.runqianman();
			}
			else if (this.state == TorveroAnimation.Hero_State.runhou)
			{
				this.runhou();
			}
			else if (this.state == TorveroAnimation.Hero_State.runhoukuai)
			{
				this.runhoukuai();
			}
			else if (this.state == TorveroAnimation.Hero_State.runzuo)
			{
				this.runzuo();
			}
			else if (this.state == TorveroAnimation.Hero_State.runzuokuai)
			{
				this.runzuokuai();
			}
			else if (this.state == TorveroAnimation.Hero_State.runyou)
			{
				this.runyou();
			}
			else if (this.state == TorveroAnimation.Hero_State.runyoukuai)
			{
				this.runyoukuai();
			}
			else if (this.state == TorveroAnimation.Hero_State.runqiankuai)
			{
				this.runqiankuai();
			}
			// Only grounded steps rebuild and scale the vector. An airborne step outside attack
			// and hit keeps last step's vector, so horizontal speed carries over while gravity
			// keeps adding to y.
			this.moveDirection = base.transform.TransformDirection(this.moveDirection);
			this.moveDirection *= this.speed;
		}
		else
		{
			base.gameObject.layer = 13;
			if (this.state == TorveroAnimation.Hero_State.attack || this.state == TorveroAnimation.Hero_State.hit)
			{
				this.moveDirection = new Vector3(0f, this.movey, this.movez);
				this.moveDirection = base.transform.TransformDirection(this.moveDirection);
				this.moveDirection *= this.speed;
			}
		}
		// Jump states run whether grounded or not, after the dispatch, so jump3 replaces whatever
		// the grounded branch produced.
		if (this.state == TorveroAnimation.Hero_State.jumpdaiji)
		{
			this.jump2();
		}
		else if (this.state == TorveroAnimation.Hero_State.jumpluodi)
		{
			this.jump3();
		}
		// Gravity is skipped for attack and hit and while chuchang_new is set. At gravity 2000,
		// deltaTime 0.02 and ysbs_zhongli 1, y drops by 164 per step. It only builds up while
		// airborne, because grounded steps rebuild the vector.
		if (this.state != TorveroAnimation.Hero_State.attack && this.state != TorveroAnimation.Hero_State.hit && !base.gameObject.GetComponent<TorveroCaozuo>().chuchang_new)
		{
			this.moveDirection.y = this.moveDirection.y - this.gravity * Time.deltaTime * 4.1f * zhuangtai.ysbs_zhongli;
		}
		this.movebug += Time.deltaTime;
		// kaichangdh pushes the timer past both thresholds at once.
		if (base.gameObject.GetComponent<TorveroCaozuo>().kaichangdh)
		{
			this.movebug = 5f;
		}
		// With a NavMeshAgent present, the controller only moves while the agent is disabled.
		// Without one, the same timer rules apply.
		if (base.gameObject.GetComponent<NavMeshAgent>())
		{
			if (!base.gameObject.GetComponent<NavMeshAgent>().enabled)
			{
				if (this.movebug > 4.6f)
				{
					if (this.state != TorveroAnimation.Hero_State.idle)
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
		}
		else if (this.movebug > 4.6f)
		{
			if (this.state != TorveroAnimation.Hero_State.idle)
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
	/// If the clip time has run past its length, it is set back to 0 so the idle loop restarts.
	/// </summary>
	private void idle()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
		this.moveDirection = Vector3.zero;
		base.gameObject.GetComponent<Animation>()["putongdaiji"].speed = 1f * zhuangtai.shijianzanting;
		if (base.gameObject.GetComponent<Animation>()["putongdaiji"].time > base.gameObject.GetComponent<Animation>()["putongdaiji"].length)
		{
			base.gameObject.GetComponent<Animation>()["putongdaiji"].time = 0f;
		}
	}

	private void huixue()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("huixue", 0.2f);
		this.moveDirection = Vector3.zero;
		// Plays at a fifth of normal speed, scaled by shijianzanting.
		base.gameObject.GetComponent<Animation>()["huixue"].speed = 0.2f * zhuangtai.shijianzanting;
	}

	private void xuruo()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("xuruo", 0.2f);
		this.moveDirection = Vector3.zero;
	}

	private void pomu()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("pomu", 0.2f);
		this.moveDirection = Vector3.zero;
	}

	/// <summary>
	/// The clip is reset to time 0 at speed 0.1 every step, so the pose holds near its first frame.
	/// Only vertical motion is kept, and the state changes to jumpluodi on ground contact.
	/// </summary>
	private void jump2()
	{
		base.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
		base.gameObject.GetComponent<Animation>()["beijidaiji"].time = 0f;
		base.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
		this.moveDirection = new Vector3(0f, this.moveDirection.y, 0f);
		if (this.controller.isGrounded)
		{
			this.state = TorveroAnimation.Hero_State.jumpluodi;
		}
	}

	/// <summary>
	/// Play restarts nothing while the clip runs. After 0.15 s the clip plays at suijiqishen × 2,
	/// which is 1.6 to 2.8. The state returns to idle once time passes length − 0.15 −
	/// fps.ccyanchi. The y of −10 is set after speed scaling, so it is not multiplied by 600.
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
			this.state = TorveroAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// The −2 in y keeps the controller pressing into the ground so isGrounded stays set.
	/// Subtracting length instead of zeroing keeps the overshoot, so the loop stays smooth.
	/// </summary>
	private void runqian()
	{
		base.gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * this.bingdongtime * 1f * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * this.bingdongtime * 8f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouqian"].time > base.GetComponent<Animation>()["zouqian"].length)
		{
			base.GetComponent<Animation>()["zouqian"].time -= base.GetComponent<Animation>()["zouqian"].length;
		}
	}

	/// <summary>
	/// The step is 1.75 against runqian's 8, about 22 % as far, and unlike runqian it is also
	/// scaled by shijianzanting.
	/// </summary>
	private void runqianman()
	{
		base.gameObject.GetComponent<Animation>()["zoulu"].speed = 1f * this.bingdongtime * zhuangtai.shijianzanting * 1f;
		base.gameObject.GetComponent<Animation>().CrossFade("zoulu", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * this.bingdongtime * 1.75f * zhuangtai.shijianzanting);
		this.zhuan();
		if (base.GetComponent<Animation>()["zoulu"].time > base.GetComponent<Animation>()["zoulu"].length)
		{
			base.GetComponent<Animation>()["zoulu"].time -= base.GetComponent<Animation>()["zoulu"].length;
		}
	}

	private void runqiankuai()
	{
		base.gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * this.bingdongtime * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * this.bingdongtime * 8f);
		this.zhuan();
		if (base.GetComponent<Animation>()["zouqian"].time > base.GetComponent<Animation>()["zouqian"].length)
		{
			base.GetComponent<Animation>()["zouqian"].time -= base.GetComponent<Animation>()["zouqian"].length;
		}
	}

	/// <summary>
	/// It uses the same clip and forward step as runqian, but zhuan_hou faces away from target, so
	/// forward motion leads away from it.
	/// </summary>
	private void runhou()
	{
		base.gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * this.bingdongtime * 1f * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * this.bingdongtime * 8f);
		this.zhuan_hou();
		if (base.GetComponent<Animation>()["zouqian"].time > base.GetComponent<Animation>()["zouqian"].length)
		{
			base.GetComponent<Animation>()["zouqian"].time -= base.GetComponent<Animation>()["zouqian"].length;
		}
	}

	/// <summary>
	/// It faces target through zhuan and steps −7.2 × deltaTime along local z, so the character
	/// backs off while still looking at target.
	/// </summary>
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

	/// <summary>
	/// The forward step combined with a heading 90° off the line to target makes the character
	/// circle around it.
	/// </summary>
	private void runzuo()
	{
		base.gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * this.bingdongtime * 1f * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * this.bingdongtime * 8f);
		this.zhuan_zuo();
		if (base.GetComponent<Animation>()["zouqian"].time > base.GetComponent<Animation>()["zouqian"].length)
		{
			base.GetComponent<Animation>()["zouqian"].time -= base.GetComponent<Animation>()["zouqian"].length;
		}
	}

	/// <summary>
	/// It faces target and steps +8.4 × deltaTime (7 × 1.2) along local x, strafing sideways.
	/// runyoukuai uses the same step negated.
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

	private void runyou()
	{
		base.gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * this.bingdongtime * 1f * zhuangtai.shijianzanting;
		base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
		this.moveDirection = new Vector3(0f, -2f, Time.deltaTime * this.bingdongtime * 8f);
		this.zhuan_you();
		if (base.GetComponent<Animation>()["zouqian"].time > base.GetComponent<Animation>()["zouqian"].length)
		{
			base.GetComponent<Animation>()["zouqian"].time -= base.GetComponent<Animation>()["zouqian"].length;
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
	/// The target point is taken at the character's own height so only yaw changes.
	/// LookRotation(self − target) faces away and the 180° yaw turns it toward. A Slerp factor of
	/// deltaTime × 5 (0.1 at 0.02 s) closes a tenth of the remaining angle per step.
	/// </summary>
	public void zhuan()
	{
		if (this.target)
		{
			Vector3 vector = new Vector3(this.target.position.x, base.transform.position.y, this.target.position.z);
			Quaternion quaternion = default(Quaternion);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion.eulerAngles += new Vector3(0f, 180f, 0f);
			base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 5f);
		}
	}

	/// <summary>
	/// With no offset, the result faces directly away from target.
	/// </summary>
	public void zhuan_hou()
	{
		if (this.target)
		{
			Vector3 vector = new Vector3(this.target.position.x, base.transform.position.y, this.target.position.z);
			Quaternion quaternion = default(Quaternion);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion.eulerAngles += new Vector3(0f, 0f, 0f);
			base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 5f);
		}
	}

	public void zhuan_you()
	{
		if (this.target)
		{
			Vector3 vector = new Vector3(this.target.position.x, base.transform.position.y, this.target.position.z);
			Quaternion quaternion = default(Quaternion);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion.eulerAngles += new Vector3(0f, 90f, 0f);
			base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 5f);
		}
	}

	public void zhuan_zuo()
	{
		if (this.target)
		{
			Vector3 vector = new Vector3(this.target.position.x, base.transform.position.y, this.target.position.z);
			Quaternion quaternion = default(Quaternion);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion.eulerAngles += new Vector3(0f, -90f, 0f);
			base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 5f);
		}
	}

	/// <summary>
	/// Both branches amount to z −= axis × 3, so an axis of 0.2 rolls −0.6° and −0.2 rolls +0.6°.
	/// Values within ±0.05 instead reset rotation to look from cc through the character.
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

	/// <summary>
	/// attack, hit and die have no grounded branch, so in them the raw movex, movey and movez drive
	/// movement.
	/// </summary>
	public enum Hero_State
	{
		idle,
		runqian,
		runqianman,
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
		pomu,
		huixue
	}
}
