/*
 * Moves and animates a flying enemy each tick according to its Hero_State value. Start can swap
 * the built-in meshes for a skin prefab. Update sets the hover height shishigaodu and the
 * collision layer. FixedUpdate sizes the CharacterController and asks the current state method to
 * fill moveDirection in local units. It then turns that vector into world space, scales it and
 * moves the controller. The state methods share moveDirection, shishigaodu and the bingdongtime
 * factor, and each turns the body toward target through zhuan, while flags from BianfuCaozuo,
 * BianfuHit and the static zhuangtai are read from them each tick.
 */
using UnityEngine;

public partial class BianfuAnimation : MonoBehaviour
{
	/// <summary>
	/// FixedUpdate's first chain handles idle, xuruo, pomu and the eight run states, and the two
	/// jump states are handled after scaling. attack, hit and die have no branch, so they keep the
	/// seed vector built from movey and movez.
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

	/// <summary>
	/// zhuan reads this position on every call from idle and the run states.
	/// </summary>
	public Transform target;
	public Hero_State state;
	/// <summary>
	/// Multiplies the world-space direction. The landing push in jump3 is set after this scaling,
	/// so it is not multiplied.
	/// </summary>
	public float speed = 600f;
	public float gravity = 2000f;
	/// <summary>
	/// Local forward part of the seed vector that starts each tick before a state method replaces
	/// it. jump3 clears it.
	/// </summary>
	public float movez;
	public float movey;
	public CharacterController controller;
	private GameObject pifu;
	private GameObject pifuobj;
	private float xialuotime;
	public float height;
	/// <summary>
	/// Multiplies both clip speed and horizontal step in the run states, so 0.5 halves both the
	/// animation rate and the distance covered.
	/// </summary>
	public float bingdongtime = 1f;
	public Material bingdongcaizhi;
	public float huoshaotime = 1f;
	public Material huoshaocaizhi;
	private Material zhengchangcaizhi;
	public GameObject body;
	private bool huijia;
	/// <summary>
	/// Seconds counted toward the 2.6 and 4.6 thresholds that gate movement in FixedUpdate. It is
	/// forced to 5 while kaichangdh is set.
	/// </summary>
	private float movebug;
	/// <summary>
	/// Hover height that idle and the slower run states steer toward. The band kept runs from 0.8
	/// below to 0.2 above, so at 10 the object rises below 9.2 and sinks above 10.2.
	/// </summary>
	public float shishigaodu;
	public float bingdongpd;
	public float huoshaopd;
	private float huoshaojiange;
	/// <summary>
	/// Random factor set in Start. jump3 doubles it as the landing clip's playback speed after the
	/// first 0.15 seconds.
	/// </summary>
	public float suijiqishen;
	Vector3 chushipos, moveDirection;

	void Start()
	{
		moveDirection = Vector3.zero;

		state = Hero_State.idle;

		// The int overload of Random.Range excludes its upper bound, so this yields one of 0.8 to
		// 1.4 in steps of 0.1.
		suijiqishen = Random.Range(8, 15) * 0.1f;

		chushipos = this.gameObject.transform.position;
		zhengchangcaizhi = body.GetComponent<Renderer>().material;
		if (zhuangtai.mod)
		{
			pifu = zhuangtai.mod_bianfu_pifu;
		}
		// Runs only when a skin prefab is set and no skin has been spawned yet.
		if ((pifu != null) && (pifuobj == null))
		{
			// The built-in skinned meshes are hidden before the skin is spawned, so the new skin's
			// renderers are not caught by this search.
			SkinnedMeshRenderer[] v1 = this.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
			for (int i = 0; i < v1.Length; ++i)
				v1[i].gameObject.SetActive(false);
			pifuobj = GameObject.Instantiate(pifu);
			pifuobj.SetActive(true);
			// The skin root is marked zhu and linked to this object. A second copy on the Bip01
			// node is marked as the root bone instead.
			pifuobj.AddComponent<Person_muou_xg>();
			pifuobj.GetComponent<Person_muou_xg>().zhu = true;
			pifuobj.GetComponent<Person_muou_xg>().person = gameObject;
			Transform[] vv2 = pifuobj.GetComponentsInChildren<Transform>();
			for (int i = 0; i < vv2.Length; ++i)
			{
				// Every node of the skin takes this object's layer, so layer-based collision and
				// rendering treat skin and owner alike.
				vv2[i].gameObject.layer = this.gameObject.layer;
				if (vv2[i].name == "Bip01")
				{
					vv2[i].gameObject.AddComponent<Person_muou_xg>();
					vv2[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
					vv2[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
					vv2[i].gameObject.GetComponent<Person_muou_xg>().person = gameObject;
				}
			}

			// Once parented with zero offset, zero rotation and unit scale, the skin follows this
			// object exactly.
			pifuobj.transform.parent = this.gameObject.transform;
			pifuobj.transform.localPosition = new Vector3(0f, 0f, 0f);
			pifuobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
			pifuobj.transform.localScale = new Vector3(1f, 1f, 1f);
		}

	}

	void FixedUpdate()
	{
		// While chuchang is set nothing below runs: no collider resize, no state method and no
		// movement.
		if (this.gameObject.GetComponent<BianfuCaozuo>().chuchang) return;
		if (this.gameObject.GetComponent<BianfuCaozuo>().chuchangwuqi)
		{
			if (!this.gameObject.GetComponent<BianfuCaozuo>().chuchangwuqi.activeSelf)
				this.gameObject.GetComponent<BianfuCaozuo>().chuchangwuqi.SetActive(true);
		}
		// The controller is fetched again every tick, so any value assigned to the public field
		// elsewhere is replaced here.
		controller = GetComponent<CharacterController>();
		// Collider shape depends on zhonglei. Type 1 is a thin capsule 0.5 high, type 2 is 2 high
		// with radius 0.5, and other values leave the collider as it was.
		if (this.gameObject.GetComponent<BianfuCaozuo>().zhonglei == 1)
		{
			GetComponent<CharacterController>().radius = 0.025f;
			GetComponent<CharacterController>().center = new Vector3(0f, 0.3f, 0.015f);
			GetComponent<CharacterController>().height = 0.5f;
		}
		else if (this.gameObject.GetComponent<BianfuCaozuo>().zhonglei == 2)
		{
			GetComponent<CharacterController>().radius = 0.5f;
			GetComponent<CharacterController>().center = new Vector3(0f, 1.05f, 0f);
			GetComponent<CharacterController>().height = 2f;
		}
		// Seed vector in local space. A state method below overwrites it, and states without a
		// branch keep it as is.
		moveDirection = new Vector3(0, movey, movez);
		if (this.state == Hero_State.idle)
		{
			idle();
		}
		else if (this.state == Hero_State.xuruo)
		{
			xuruo();
		}
		else if (this.state == Hero_State.pomu)
		{
			pomu();
		}
		else if (this.state == Hero_State.runqian)
		{
			runqian();
		}
		else if (this.state == Hero_State.runhou)
		{
			runhou();
		}
		else if (this.state == Hero_State.runhoukuai)
		{
			runhoukuai();
		}
		else if (this.state == Hero_State.runzuo)
		{
			runzuo();
		}
		else if (this.state == Hero_State.runzuokuai)
		{
			runzuokuai();
		}
		else if (this.state == Hero_State.runyou)
		{
			runyou();
		}
		else if (this.state == Hero_State.runyoukuai)
		{
			runyoukuai();
		}
		else if (this.state == Hero_State.runqiankuai)
		{
			runqiankuai();
		}
		// When lianwang is set, horizontal movement is cleared in every state except hit, leaving
		// only the vertical part.
		if (this.gameObject.GetComponent<BianfuCaozuo>().lianwang && this.state != Hero_State.hit)
		{
			moveDirection.x = 0;
			moveDirection.z = 0;

		}
		// Turns the vector to world space and then scales it. A runqian forward step of dt*3 with
		// dt 0.02 and bingdongtime 1 is 0.06, which becomes 36 here.
		moveDirection = transform.TransformDirection(moveDirection);
		moveDirection *= speed;
		// The jump states run after scaling. jump2 therefore keeps an already scaled vertical
		// value, and jump3's fixed -10 is used unscaled.
		if (this.state == Hero_State.jumpdaiji)
		{
			jump2();
		}
		else if (this.state == Hero_State.jumpluodi)
		{
			jump3();
		}
		// Below 2.6 the else branches add deltaTime a second time, so in that phase movebug climbs
		// twice as fast.
		movebug += Time.deltaTime;
		if (this.gameObject.GetComponent<BianfuCaozuo>().kaichangdh)
		{
			movebug = 5;
		}
		// When a NavMeshAgent is present, the controller is moved only while the agent is
		// disabled, so the two never drive the object in the same tick.
		if (this.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>())
		{
			if (!this.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled)
			{
				// There are three phases. Up to 2.6 the object does not move. Between 2.6 and 4.6
				// every state moves, idle included. After 4.6 idle stops moving, so idle's height
				// correction only acts in the middle window.
				if (movebug > 4.6f)
				{
					if (this.state != Hero_State.idle)
						controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
				}
				else if (movebug > 2.6f)
				{
					controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
				}
				else
					movebug += Time.deltaTime;
			}
		}
		else
		{
			// The final step is vector*dt*0.3*ysbs*shijianzanting. With dt 0.02 and both factors
			// at 1, the runqian value of 36 moves 0.216 units per tick.
			if (movebug > 4.6f)
			{
				if (this.state != Hero_State.idle)
					controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
			}
			else if (movebug > 2.6f)
			{
				controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
			}
			else
				movebug += Time.deltaTime;
		}

	}
	void Update()
	{
		// Hover height follows the target only while it has PersonAnimation_nan1 and stands
		// grounded, at 3 units above its position. Otherwise the previous value stays.
		if (this.gameObject.GetComponent<BianfuCaozuo>().target && this.gameObject.GetComponent<BianfuCaozuo>().target.GetComponent<PersonAnimation_nan1>() && this.gameObject.GetComponent<BianfuCaozuo>().target.gameObject.GetComponent<CharacterController>().isGrounded)
		{
			shishigaodu = this.gameObject.GetComponent<BianfuCaozuo>().target.gameObject.transform.position.y + 3f;
		}
		// Zero means the height was never set, so the current height is used and the object holds
		// its level.
		if (shishigaodu == 0)
		{
			shishigaodu = this.gameObject.transform.position.y;
		} if (zhuangtai.cjname == "_GameClient_Game")
		{
			// In this named scene the height is fixed at 153.8, overriding both rules above.
			shishigaodu = 153.8f;
		}
		// While guagou is set the object sits on layer 8, switching to 13 while the target attacks
		// with zhongjie1 or zhongjie1_fangli. When guagou is clear, this method leaves the layer
		// alone.
		if (this.gameObject.GetComponent<BianfuHit>().guagou)
		{
			gameObject.layer = 8;
			if (this.gameObject.GetComponent<BianfuCaozuo>().target)
			{
				if (this.gameObject.GetComponent<BianfuCaozuo>().target.GetComponent<PersonAnimation_nan1>())
				{
					if (this.gameObject.GetComponent<BianfuCaozuo>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && this.gameObject.GetComponent<BianfuCaozuo>().target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1 || this.gameObject.GetComponent<BianfuCaozuo>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && this.gameObject.GetComponent<BianfuCaozuo>().target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1_fangli)
					{
						gameObject.layer = 13;
					}
				}
			}
		}

	}
	/// <summary>
	/// Plays the idle clip, applies the hover band at dt*1 per tick before scaling, and faces the
	/// target.
	/// </summary>
	void idle()
	{

		GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
		// Under guagou the hover correction is skipped, and the seed vector from movey and movez
		// is kept.
		if (!this.gameObject.GetComponent<BianfuHit>().guagou)
		{
			if (this.gameObject.transform.position.y < (shishigaodu - 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(0, Time.deltaTime * 1f, 0f);
			}
			else if (this.gameObject.transform.position.y > (shishigaodu + 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(0, -Time.deltaTime * 1f, 0f);
			}
			else
			{
				this.moveDirection = new Vector3(0, -Time.deltaTime * 0f, 0f);
			}
		}


		zhuan();

		// Rewinds the clip to zero once its time passes the clip length.
		if (GetComponent<Animation>()["putongdaiji"].time > GetComponent<Animation>()["putongdaiji"].length)
		{
			GetComponent<Animation>()["putongdaiji"].time = 0f;
		}
	}
	void xuruo()
	{
		// xuruo and pomu both zero the motion, so the controller is moved by nothing while they
		// last.
		GetComponent<Animation>().CrossFade("xuruo", 0.2f);
		moveDirection = Vector3.zero;
		GetComponent<Animation>()["putongdaiji"].speed = 1f * zhuangtai.shijianzanting;
	}
	void pomu()
	{
		GetComponent<Animation>().CrossFade("pomu", 0.2f);
		moveDirection = Vector3.zero;
	}
	void jump2()
	{
		// Setting time to 0 and speed to 0.1 on every tick holds the clip at its first frame for
		// the whole fall.
		GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
		GetComponent<Animation>()["beijidaiji"].time = 0f;
		GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
		// Horizontal motion is dropped, and only the already scaled vertical part, movey*600, is
		// kept.
		moveDirection = new Vector3(0f, moveDirection.y, 0f);
		// Reaching the ground hands control to jump3 on the next tick.
		if (controller.isGrounded)
		{

			this.state = Hero_State.jumpluodi;

		}
	}
	void jump3()
	{
		// Clearing movez stops forward drift in later ticks for states that keep the seed vector.
		movez = 0f;
		GetComponent<Animation>().Play("beijiluodi");
		// A fixed downward push keeps the controller pressed against the ground while the clip
		// plays.
		moveDirection = new Vector3(0f, -10f, 0f);
		// The clip plays at speed 1 for the first 0.15 seconds, then at suijiqishen*2, which is
		// 1.6 for 0.8 and 2.8 for 1.4.
		if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
		{
			GetComponent<Animation>()["beijiluodi"].speed = this.suijiqishen * 2f;
		}
		else
		{
			GetComponent<Animation>()["beijiluodi"].speed = 1f;
		}
		// Returns to idle 0.15 seconds plus fps.ccyanchi before the clip ends.
		if (GetComponent<Animation>()["beijiluodi"].time > (GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi))
		{
			this.state = Hero_State.idle;
		}
	}


	/// <summary>
	/// Moves forward at dt*3 per tick before scaling, using the idle hover band. Both zhonglei
	/// branches do the same, and other zhonglei values leave the seed vector and clip unchanged.
	/// </summary>
	void runqian()
	{
		if (this.gameObject.GetComponent<BianfuCaozuo>().zhonglei == 1)
		{
			GetComponent<Animation>()["zouqian"].speed = 1.2f * bingdongtime * zhuangtai.shijianzanting;
			GetComponent<Animation>().CrossFade("zouqian", 0.2f);

			if (this.gameObject.transform.position.y < (shishigaodu - 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(0, Time.deltaTime * 1f, Time.deltaTime * bingdongtime * 3f);
			}
			else if (this.gameObject.transform.position.y > (shishigaodu + 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(0, -Time.deltaTime * 1f, Time.deltaTime * bingdongtime * 3f);
			}
			else
			{
				this.moveDirection = new Vector3(0, -Time.deltaTime * 0f, Time.deltaTime * bingdongtime * 3f);
			}
		}
		else if (this.gameObject.GetComponent<BianfuCaozuo>().zhonglei == 2)
		{
			GetComponent<Animation>()["zouqian"].speed = 1.2f * bingdongtime * zhuangtai.shijianzanting;
			GetComponent<Animation>().CrossFade("zouqian", 0.2f);

			if (this.gameObject.transform.position.y < (shishigaodu - 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(0, Time.deltaTime * 1f, Time.deltaTime * bingdongtime * 3f);
			}
			else if (this.gameObject.transform.position.y > (shishigaodu + 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(0, -Time.deltaTime * 1f, Time.deltaTime * bingdongtime * 3f);
			}
			else
			{
				this.moveDirection = new Vector3(0, -Time.deltaTime * 0f, Time.deltaTime * bingdongtime * 3f);
			}
		}
		zhuan();

		// Wraps by subtracting the length, which keeps the overshoot so the loop does not jump.
		if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
		{
			GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
		}
	}
	/// <summary>
	/// Same as runqian, but with clip speed 1.8 and a forward step of dt*5.8 instead of dt*3.
	/// </summary>
	void runqiankuai()
	{
		if (this.gameObject.GetComponent<BianfuCaozuo>().zhonglei == 1)
		{
			GetComponent<Animation>()["zouqian"].speed = 1.8f * bingdongtime * zhuangtai.shijianzanting;
			GetComponent<Animation>().CrossFade("zouqian", 0.2f);

			if (this.gameObject.transform.position.y < (shishigaodu - 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(0, Time.deltaTime * 1f, Time.deltaTime * bingdongtime * 5.8f);
			}
			else if (this.gameObject.transform.position.y > (shishigaodu + 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(0, -Time.deltaTime * 1f, Time.deltaTime * bingdongtime * 5.8f);
			}
			else
			{
				this.moveDirection = new Vector3(0, -Time.deltaTime * 0f, Time.deltaTime * bingdongtime * 5.8f);
			}
		}
		else if (this.gameObject.GetComponent<BianfuCaozuo>().zhonglei == 2)
		{
			GetComponent<Animation>()["zouqian"].speed = 1.8f * bingdongtime * zhuangtai.shijianzanting;
			GetComponent<Animation>().CrossFade("zouqian", 0.2f);

			if (this.gameObject.transform.position.y < (shishigaodu - 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(0, Time.deltaTime * 1f, Time.deltaTime * bingdongtime * 5.8f);
			}
			else if (this.gameObject.transform.position.y > (shishigaodu + 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(0, -Time.deltaTime * 1f, Time.deltaTime * bingdongtime * 5.8f);
			}
			else
			{
				this.moveDirection = new Vector3(0, -Time.deltaTime * 0f, Time.deltaTime * bingdongtime * 5.8f);
			}
		}
		zhuan();

		if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
		{
			GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
		}
	}
	/// <summary>
	/// Backward counterpart of runqian: negative z at dt*3 with clip speed 1.4.
	/// </summary>
	void runhou()
	{
		if (this.gameObject.GetComponent<BianfuCaozuo>().zhonglei == 1)
		{
			GetComponent<Animation>()["zouhou"].speed = 1.4f * bingdongtime * zhuangtai.shijianzanting;
			GetComponent<Animation>().CrossFade("zouhou", 0.2f);
			if (this.gameObject.transform.position.y < (shishigaodu - 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(0, Time.deltaTime * 1f, -Time.deltaTime * bingdongtime * 3f);
			}
			else if (this.gameObject.transform.position.y > (shishigaodu + 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(0, -Time.deltaTime * 1f, -Time.deltaTime * bingdongtime * 3f);
			}
			else
			{
				this.moveDirection = new Vector3(0, -Time.deltaTime * 0f, -Time.deltaTime * bingdongtime * 3f);
			}
		}
		else if (this.gameObject.GetComponent<BianfuCaozuo>().zhonglei == 2)
		{
			GetComponent<Animation>()["zouhou"].speed = 1.4f * bingdongtime * zhuangtai.shijianzanting;
			GetComponent<Animation>().CrossFade("zouhou", 0.2f);
			if (this.gameObject.transform.position.y < (shishigaodu - 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(0, Time.deltaTime * 1f, -Time.deltaTime * bingdongtime * 3f);
			}
			else if (this.gameObject.transform.position.y > (shishigaodu + 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(0, -Time.deltaTime * 1f, -Time.deltaTime * bingdongtime * 3f);
			}
			else
			{
				this.moveDirection = new Vector3(0, -Time.deltaTime * 0f, -Time.deltaTime * bingdongtime * 3f);
			}
		}
		zhuan();
		if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
		{
			GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
		}
	}
	/// <summary>
	/// Has no zhonglei branch and no hover band. Vertical is a flat -2, which speed makes -1200,
	/// and dt 0.02 with 0.3 makes 7.2 units down per tick. The backward step is dt*7.2.
	/// </summary>
	void runhoukuai()
	{
		GetComponent<Animation>()["zouhou"].speed = 1.6f * bingdongtime * zhuangtai.shijianzanting;
		GetComponent<Animation>().CrossFade("zouhou", 0.2f);
		this.moveDirection = new Vector3(0, -2, -Time.deltaTime * bingdongtime * 3.6f * 2f);
		zhuan();
		if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
		{
			GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
		}
	}
	/// <summary>
	/// Sideways step of dt*4. Type 1 moves along +x and type 2 along -x, and runyou uses the
	/// opposite signs for each type.
	/// </summary>
	void runzuo()
	{
		if (this.gameObject.GetComponent<BianfuCaozuo>().zhonglei == 1)
		{
			GetComponent<Animation>()["zouzuo"].speed = 1.4f * bingdongtime * zhuangtai.shijianzanting;
			GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
			if (this.gameObject.transform.position.y < (shishigaodu - 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(Time.deltaTime * bingdongtime * 4f, Time.deltaTime * 1f, 0f);
			}
			else if (this.gameObject.transform.position.y > (shishigaodu + 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(Time.deltaTime * bingdongtime * 4f, -Time.deltaTime * 1f, 0f);
			}
			else
			{
				this.moveDirection = new Vector3(Time.deltaTime * bingdongtime * 4f, -Time.deltaTime * 0f, 0f);
			}
		}
		else if (this.gameObject.GetComponent<BianfuCaozuo>().zhonglei == 2)
		{
			GetComponent<Animation>()["zouzuo"].speed = 1.4f * bingdongtime * zhuangtai.shijianzanting;
			GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
			if (this.gameObject.transform.position.y < (shishigaodu - 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 4f, Time.deltaTime * 1f, 0f);
			}
			else if (this.gameObject.transform.position.y > (shishigaodu + 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 4f, -Time.deltaTime * 1f, 0f);
			}
			else
			{
				this.moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 4f, -Time.deltaTime * 0f, 0f);
			}
		}
		zhuan();

		if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
		{
			GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
		}
	}
	/// <summary>
	/// Sideways step of dt*8.4 with the same flat -2 vertical as runhoukuai. Clip speed is 1.15
	/// rather than runzuo's 1.4.
	/// </summary>
	void runzuokuai()
	{
		GetComponent<Animation>()["zouzuo"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
		GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
		this.moveDirection = new Vector3(Time.deltaTime * bingdongtime * 7f * 1.2f, -2, 0f);
		zhuan();
		if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
		{
			GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
		}
	}
	/// <summary>
	/// Mirror of runzuo: type 1 moves along -x and type 2 along +x, each at dt*4.
	/// </summary>
	void runyou()
	{
		if (this.gameObject.GetComponent<BianfuCaozuo>().zhonglei == 1)
		{
			GetComponent<Animation>()["zouyou"].speed = 1.4f * bingdongtime * zhuangtai.shijianzanting;
			GetComponent<Animation>().CrossFade("zouyou", 0.2f);

			if (this.gameObject.transform.position.y < (shishigaodu - 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 4f, Time.deltaTime * 1f, 0f);
			}
			else if (this.gameObject.transform.position.y > (shishigaodu + 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 4f, -Time.deltaTime * 1f, 0f);
			}
			else
			{
				this.moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 4f, -Time.deltaTime * 0f, 0f);
			}
		}
		else if (this.gameObject.GetComponent<BianfuCaozuo>().zhonglei == 2)
		{
			GetComponent<Animation>()["zouyou"].speed = 1.4f * bingdongtime * zhuangtai.shijianzanting;
			GetComponent<Animation>().CrossFade("zouyou", 0.2f);

			if (this.gameObject.transform.position.y < (shishigaodu - 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(Time.deltaTime * bingdongtime * 4f, Time.deltaTime * 1f, 0f);
			}
			else if (this.gameObject.transform.position.y > (shishigaodu + 0.5f - 0.3f))
			{
				this.moveDirection = new Vector3(Time.deltaTime * bingdongtime * 4f, -Time.deltaTime * 1f, 0f);
			}
			else
			{
				this.moveDirection = new Vector3(Time.deltaTime * bingdongtime * 4f, -Time.deltaTime * 0f, 0f);
			}
		}
		zhuan();
		if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
		{
			GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
		}
	}
	/// <summary>
	/// Mirror of runzuokuai along -x, with the same flat -2 vertical.
	/// </summary>
	void runyoukuai()
	{
		GetComponent<Animation>()["zouyou"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
		GetComponent<Animation>().CrossFade("zouyou", 0.2f);
		this.moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 7f * 1.2f, -2, 0f);
		zhuan();
		if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
		{
			GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
		}
	}
	/// <summary>
	/// The target point is flattened to this object's height, so only yaw changes. LookRotation
	/// from target to self points away, and adding 180 degrees of yaw turns it to face the target.
	/// The Slerp factor dt*12 is 0.24 at dt 0.02, and shijianzanting 0 stops turning.
	/// </summary>
	public void zhuan()
	{
		Vector3 dia;
		dia = new Vector3(target.position.x, this.transform.position.y, target.position.z);
		Quaternion rot;
		rot = new Quaternion();
		rot = Quaternion.LookRotation(this.transform.position - dia);
		rot.eulerAngles = rot.eulerAngles + new Vector3(0f, 180f, 0f);
		transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime * 12f * zhuangtai.shijianzanting);
	}
	/// <summary>
	/// Rolls the given rotation by the mouse x axis. Outside a dead zone of 0.05 both branches
	/// subtract three times the axis from z. Inside the dead zone it returns a fresh look rotation
	/// from cc toward this object, discarding the input rotation.
	/// </summary>
	Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
	{
		if (Input.GetAxis("mouse x") * 2 > 0.1f)
		{
			rotation.eulerAngles = rotation.eulerAngles - new Vector3(0f, 0f, Input.GetAxis("mouse x") * 3f);
		}
		else if (Input.GetAxis("mouse x") * 2 < -0.1f)
		{
			rotation.eulerAngles = rotation.eulerAngles + new Vector3(0f, 0f, Input.GetAxis("mouse x") * -3f);
		}
		else
		{
			rotation = Quaternion.LookRotation(this.transform.position - cc);
		}
		return rotation;
	}
}
