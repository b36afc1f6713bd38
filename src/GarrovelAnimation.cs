/*
 * Drives a boss character's movement and looping animations from a state value, once per physics
 * step. Start can swap a skin prefab from zhuangtai in for the child named "gaojilingxu", copying
 * its layer, transform and Person_muou_xg data. FixedUpdate lets the slow factor recover and
 * resizes the CharacterController. While grounded it calls a per-state method that picks a clip
 * and writes a local moveDirection; that vector is then turned to world space, scaled by speed,
 * pulled down by gravity and passed to controller.Move. The state methods share moveDirection,
 * bingdongtime and target with zhuan, and the sibling GarrovelCaozuo supplies zhonglei, lianwang
 * and the entrance flags that gate each step.
 */
using System;
using UnityEngine;

//动作脚本
public partial class GarrovelAnimation : MonoBehaviour
{
	public Transform target;    //目标
	/// <summary>
	/// Picks the method FixedUpdate runs each step. Start resets it to idle; jump2 moves it to
	/// jumpluodi on touching ground, and jump3 returns it to idle near the end of the landing clip.
	/// </summary>
	public Hero_State state; //人物的状态
	/// <summary>
	/// Scales the world-space moveDirection. Example for runqian at deltaTime 0.02 and bingdongtime
	/// 1: z = 0.02*8 = 0.16, times 600 = 96, and Move multiplies by 0.02*0.3, giving 0.576 units
	/// per step before the zhuangtai factors and jiansu.
	/// </summary>
	public float speed = 600f;    //BOSS移动速度
	/// <summary>
	/// Subtracted from moveDirection.y each step as gravity*deltaTime*4.1*zhuangtai.ysbs_zhongli;
	/// at deltaTime 0.02 with a factor of 1 that is 164 per step.
	/// </summary>
	public float gravity = 2000f;  //重力
	/// <summary>
	/// movex, movey and movez seed moveDirection at the start of each grounded step. Only the
	/// states that have no grounded handler keep that seed, such as attack and hit; the other state
	/// methods overwrite it.
	/// </summary>
	public float movex;
	public float movez;
	public float movey;
	/// <summary>
	/// Reassigned from GetComponent every FixedUpdate, so the field only matters after the first
	/// step.
	/// </summary>
	public CharacterController controller;

	/// <summary>
	/// Skin prefab, set from zhuangtai only in mod mode; pifuobj is its single spawned copy.
	/// </summary>
	private GameObject pifu;
	private GameObject pifuobj;

	private float xialuotime;
	public float height;
										  //------------------------冰冻------------------------------
	public float bingdongtime = 1f;  //慢速
	public Material bingdongcaizhi;    //冰冻材质
									   //---------------------火烧材质----------------------
	public float huoshaotime = 1f;   //火烧慢速（速度）
	public Material huoshaocaizhi;    //火烧材质
									  //-------------------------正常材质------------------------
	private Material zhengchangcaizhi;    //正常材质
										  //----------------------正常2--------------------------------------
	public GameObject[] body;    //身体的各个构件

	private bool huijia;

	/// <summary>
	/// Step timer that gates movement. At or below 0.06 the boss does not move. Between 0.06 and
	/// 4.6 it moves in every state, and above 4.6 it does not move while idle. Nothing in this
	/// class resets it.
	/// </summary>
	private float movebug;

	//-----------------------------------------------------
	public float jiansu = 1f;   //减速
	/// <summary>
	/// Countdown that must pass below zero before jiansu starts recovering.
	/// </summary>
	public float timejiansu;   //减速时间
	public float bingdongpd;  //冰冻碰到
	public float huoshaopd;    //火烧碰到
	private float huoshaojiange;  //火烧伤害间隔
	/// <summary>
	/// Random.Range with ints excludes 15, so this is one of 0.8 to 1.4 in 0.1 steps. jump3 doubles
	/// it to set the landing clip speed.
	/// </summary>
	public float suijiqishen; //随机起身
	private Vector3 moveDirection = Vector3.zero;
	Vector3 chushipos;

	private void Start()
	{
		moveDirection = Vector3.zero;
		state = Hero_State.idle;
		suijiqishen = UnityEngine.Random.Range(8, 15) * 0.1f;
		chushipos = gameObject.transform.position;

		//寻找并替换皮肤
		if (zhuangtai.mod)
		{
			// Without mod mode pifu stays unset, so the swap below does nothing unless it was set
			// by other means.
			this.pifu = zhuangtai.mod_garrovel_pifu;
		}

		// Requiring pifuobj to be null lets the swap run only once per instance.
		if (this.pifu && this.pifuobj == null)
		{
			pifuobj = Instantiate(this.pifu);
			pifuobj.SetActive(true);
			GameObject xgj = null;
			// Scans all descendants and keeps the last one named "gaojilingxu". The swap needs
			// such a child, because xgj is used below without a null check.
			Transform[] xgjbuju = gameObject.GetComponentsInChildren<Transform>();
			for (int i = 0; i < xgjbuju.Length; i++)
			{
				if (xgjbuju[i].gameObject.name == "gaojilingxu")
				{
					xgj = xgjbuju[i].gameObject;
				}
			}

			// When the original carries Person_muou_xg, the skin root gets its own copy with zhu
			// true, sharing the original's person and oldname.
			if (xgj.GetComponent<Person_muou_xg>())
			{
				pifuobj.AddComponent<Person_muou_xg>();
				pifuobj.GetComponent<Person_muou_xg>().zhu = true;
				pifuobj.GetComponent<Person_muou_xg>().person = xgj.GetComponent<Person_muou_xg>().person;
				pifuobj.GetComponent<Person_muou_xg>().oldname = xgj.GetComponent<Person_muou_xg>().oldname;
			}
			Transform[] pifugj = pifuobj.GetComponentsInChildren<Transform>();
			for (int i = 0; i < pifugj.Length; i++)
			{
				// Every transform in the skin takes the original's layer, so the skin is treated
				// like the body it replaces.
				pifugj[i].gameObject.layer = xgj.layer;

				// The skin's "Bip01" bone gets a second Person_muou_xg with zhu false and
				// jiagenjiedian true, holding the same person and oldname.
				if (pifugj[i].name == "Bip01" && xgj.GetComponent<Person_muou_xg>())
				{
					pifugj[i].gameObject.AddComponent<Person_muou_xg>();
					pifugj[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
					pifugj[i].GetComponent<Person_muou_xg>().jiagenjiedian = true;
					pifugj[i].gameObject.GetComponent<Person_muou_xg>().person = xgj.GetComponent<Person_muou_xg>().person;
					pifugj[i].gameObject.GetComponent<Person_muou_xg>().oldname = xgj.GetComponent<Person_muou_xg>().oldname;
				}
			}
			// Parent, position, rotation and scale are copied from the original before it is
			// hidden, so the skin appears in its place.
			pifuobj.transform.parent = xgj.transform.parent;
			pifuobj.transform.localPosition = xgj.transform.localPosition;
			pifuobj.transform.localEulerAngles = xgj.transform.localEulerAngles;
			pifuobj.transform.localScale = xgj.transform.localScale;
			xgj.SetActive(false);
		}
	}

	private void FixedUpdate()
	{
		// The countdown runs only while slowed. Once it passes zero, jiansu closes deltaTime of
		// its gap to 1 each step (0.5 becomes 0.51 at 0.02) and snaps to 1 above 0.95.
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
		//-----------------------------入场动画瞬移--与移动---开场动画----
		if (gameObject.GetComponent<GarrovelCaozuo>().chuchang) return;  //入场动画时

		//--------------------武器----------------------------
		if (gameObject.GetComponent<GarrovelCaozuo>().chuchangwuqi)
		{
			// Activates the entrance weapon on every step while it is inactive, but only after the
			// chuchang early return has passed.
			if (!gameObject.GetComponent<GarrovelCaozuo>().chuchangwuqi.activeSelf)
			{
				gameObject.GetComponent<GarrovelCaozuo>().chuchangwuqi.SetActive(true);
			}
		}
		//-----------------设置碰撞器大小-----------------------

		controller = GetComponent<CharacterController>();
		// Collider size is reapplied every step. A center of 1.52 with a height of 3 puts the
		// capsule bottom 0.02 above the pivot.
		GetComponent<CharacterController>().radius = 0.5f;
		GetComponent<CharacterController>().center = new Vector3(0f, 1.52f, 0f);
		GetComponent<CharacterController>().height = 3f;  //碰撞器高度
		GetComponent<CharacterController>().stepOffset = 0.35f;

		//------------ 正常状态的时候------------------
		if (controller.isGrounded)
		{
			// Layer 8 on the ground by default. It becomes 13, the same layer used in the air,
			// when the target is a PersonAnimation_nan1 off the ground and its PersonAttack_nan1
			// state is neither zhongjie1 nor zhongjie1_fangli.
			gameObject.layer = 8;

			if (gameObject.GetComponent<GarrovelCaozuo>().target)
			{
				if (gameObject.GetComponent<GarrovelCaozuo>().target.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<GarrovelCaozuo>().target.GetComponent<PersonAnimation_nan1>().controller.isGrounded == false)
				{
					///////////禁止抓空中//////////
					if (gameObject.GetComponent<GarrovelCaozuo>().target.GetComponent<PersonAttack_nan1>().state !=
						PersonAttack_nan1.Hero_Attack.zhongjie1 && gameObject.GetComponent<GarrovelCaozuo>().target.GetComponent<PersonAttack_nan1>().state !=
						PersonAttack_nan1.Hero_Attack.zhongjie1_fangli)
					{
						gameObject.layer = 13;
					}
				}
			}

			// Seeds moveDirection before dispatch; states without a grounded branch below keep
			// this value.
			moveDirection = new Vector3(movex, movey, movez);
			// Only these states have grounded handlers. The jump states are handled after this
			// block, whether grounded or not.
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
			else if (state == Hero_State.runzuokuai)
			{
				runzuokuai();
			}
			else if (state == Hero_State.runzuoman)
			{
				runzuoman();
			}
			else if (state == Hero_State.runyou)
			{
				runyou();
			}
			else if (state == Hero_State.runyoukuai)
			{
				runyoukuai();
			}
			else if (state == Hero_State.runyouman)
			{
				runyouman();
			}
			else if (state == Hero_State.runqiankuai)
			{
				runqiankuai();
			}

			// When networked, horizontal motion is dropped unless the boss is being hit, leaving
			// only the vertical part.
			if (gameObject.GetComponent<GarrovelCaozuo>().lianwang) //联网状态	
			{
				if (state != Hero_State.hit)
				{
					moveDirection.x = 0;
					moveDirection.z = 0;
				}
			}

			// The state methods write local axes (z forward, x sideways), so the direction is
			// rotated into world space before the speed scaling.
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
		}
		else
		{
			// In the air only attack and hit rebuild moveDirection. Every other state keeps last
			// step's vector, so the gravity below adds up across airborne steps and the fall
			// speeds up.
			gameObject.layer = 13; //隐形了
								   //空中
			if (state == Hero_State.attack || state == Hero_State.hit)//攻击
			{
				// The sideways component is discarded in the air, even for hit.
				moveDirection = new Vector3(0, movey, movez);
				if (gameObject.GetComponent<GarrovelCaozuo>().lianwang)//联网状态
				{
					if (state != Hero_State.hit)
					{
						moveDirection.x = 0;
						moveDirection.z = 0;
					}
				}
				moveDirection = transform.TransformDirection(moveDirection);
				moveDirection *= speed;
			}
		}

		// Runs after the world-space conversion, so these methods overwrite the already scaled
		// vector; jump3's -10 is therefore in world units and not multiplied by speed.
		if (state == Hero_State.jumpdaiji)
		{
			jump2();
		}
		else if (state == Hero_State.jumpluodi)
		{
			jump3();
		}

		// Attack and hit are never pulled down here, and neither is the boss while chuchang_new is
		// set.
		if ((state != Hero_State.attack && state != Hero_State.hit) && gameObject.GetComponent<GarrovelCaozuo>().chuchang_new == false)//非攻击受击，并且没进入瞬移动画时
		{
			moveDirection.y -= gravity * Time.deltaTime * 4.1f * zhuangtai.ysbs_zhongli;

		}

		// kaichangdh forces the timer past 4.6 every step, so during it the warm-up is skipped and
		// an idle boss is not moved.
		movebug += Time.deltaTime;

		if (gameObject.GetComponent<GarrovelCaozuo>().kaichangdh)
		{
			movebug = 5f;
		}
		//------------------------------------------------------------------------------------------------
		//--------攻速决定运动速度-------------

		if (gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>())
		{
			// With a NavMeshAgent, the controller moves the boss only while the agent is disabled.
			// Without an agent the same timer rules apply directly.
			if (gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false)   //关闭导航
			{
				if (movebug > 4.6f)
				{
					///////-----------僵持检查死亡bug--------
					if (state != Hero_State.idle)
					{

						// Final step length is moveDirection * deltaTime * 0.3 * ysbs *
						// shijianzanting * jiansu. Any of these factors at zero stops movement.
						controller.Move(moveDirection * Time.deltaTime * (0.3f) * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);

					}
				}
				else
				{
					if (movebug > 0.06f)
					{
						controller.Move(moveDirection * Time.deltaTime * (0.3f) * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);
					}
					else { movebug += Time.deltaTime; }
				}
			}
		}
		else
		{
			if (movebug > 4.6f)
			{
				///////-----------僵持检查死亡bug--------
				if (state != Hero_State.idle)
				{
					controller.Move(moveDirection * Time.deltaTime * (0.3f) * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);
				}
			}
			else
			{
				if (movebug > 0.06f)
				{
					controller.Move(moveDirection * Time.deltaTime * (0.3f) * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);
				}
				else { movebug += Time.deltaTime; }
			}
		}
	}

	/// <summary>
	/// Values are fixed from 0 to 18. jumpdaiji, jumpluodi, attack, hit and die have no branch in
	/// the grounded dispatch.
	/// </summary>
	public enum Hero_State //人物的状态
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
		runyouman = 11,
		jumpdaiji = 12,
		jumpluodi = 13,
		attack = 14,
		hit = 15,
		die = 16,
		xuruo = 17,
		pomu = 18,
	}

	/// <summary>
	/// zhonglei 1 to 4 selects putongdaiji1 to putongdaiji4. Any other value plays nothing, but the
	/// boss is still held in place. Clip speed follows zhuangtai.shijianzanting, so a zero there
	/// freezes the pose.
	/// </summary>
	void idle()
	{
		//---------默认--------
		if (gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
		{
			gameObject.GetComponent<Animation>().CrossFade("putongdaiji1", 0.2f);
		}
		else if (gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 2)
		{
			gameObject.GetComponent<Animation>().CrossFade("putongdaiji2", 0.2f);
		}
		else if (gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 3)
		{
			gameObject.GetComponent<Animation>().CrossFade("putongdaiji3", 0.2f);
		}
		else if (gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 4)
		{
			gameObject.GetComponent<Animation>().CrossFade("putongdaiji4", 0.2f);
		}
		moveDirection = Vector3.zero;

		if (gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
		{
			gameObject.GetComponent<Animation>()["putongdaiji1"].speed = 1f * zhuangtai.shijianzanting;
		}
		else if (gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 2)
		{
			gameObject.GetComponent<Animation>()["putongdaiji2"].speed = 1f * zhuangtai.shijianzanting;
		}
		else if (gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 3)
		{
			gameObject.GetComponent<Animation>()["putongdaiji3"].speed = 1f * zhuangtai.shijianzanting;
		}
		else if (gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 4)
		{
			gameObject.GetComponent<Animation>()["putongdaiji4"].speed = 1f * zhuangtai.shijianzanting;
		}
	}

	/// <summary>
	/// Plays the xuruo clip and clears movement, so gravity alone acts this step.
	/// </summary>
	void xuruo()
	{
		//---------默认--------
		gameObject.GetComponent<Animation>().CrossFade("xuruo", 0.2f);
		moveDirection = Vector3.zero;
	}

	/// <summary>
	/// Same as xuruo but with the pomu clip.
	/// </summary>
	void pomu()
	{
		//---------默认--------
		gameObject.GetComponent<Animation>().CrossFade("pomu", 0.2f);
		moveDirection = Vector3.zero;
	}

	/// <summary>
	/// Rewinding the clip to 0 on every call and setting its speed to 0.1 holds it near its first
	/// frame. Only the vertical motion carried over is kept.
	/// </summary>
	void jump2()   //升起
	{
		gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
		gameObject.GetComponent<Animation>()["beijidaiji"].time = 0.0f;
		gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
		moveDirection = new Vector3(0, moveDirection.y, 0);

		// isGrounded reflects the previous Move, so the switch to landing happens on the step
		// after contact.
		if (controller.isGrounded)
		{
			state = Hero_State.jumpluodi;    //触摸地面
		}
	}

	void jump3()    //下降
	{
		// Clearing movez keeps the grounded seed free of forward drift after landing.
		movez = 0;
		GetComponent<Animation>().Play("beijiluodi"); ;
		moveDirection = new Vector3(0, -10, 0);
		// For the first 0.15 s the clip plays at normal speed, then at suijiqishen*2 (1.6 to 2.8
		// times), which varies how fast each boss gets up.
		if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
		{
			GetComponent<Animation>()["beijiluodi"].speed = suijiqishen * 2f * zhuangtai.shijianzanting;    //降落后蹲下
		}
		else
		{
			GetComponent<Animation>()["beijiluodi"].speed = 1f * zhuangtai.shijianzanting;
		}
		// Returns to idle 0.15 s plus fps.ccyanchi before the clip's end, so the clip's last
		// frames never play.
		if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
		{
			state = Hero_State.idle;
		}
	}

	/// <summary>
	/// zhonglei 1 to 3 use zouqian1 to zouqian3 and 4 uses zouqian; other values leave
	/// moveDirection at the seed. Each branch turns toward target and wraps the clip time by hand,
	/// so it loops. The -2 in y keeps the controller pressed to the ground.
	/// </summary>
	void runqian()
	{
		//---------默认--------
		if (gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
		{
			gameObject.GetComponent<Animation>()["zouqian1"].speed = 1f * bingdongtime * 0.95f * zhuangtai.shijianzanting;
			gameObject.GetComponent<Animation>().CrossFade("zouqian1", 0.2f);

			moveDirection = new Vector3(0f, -2, Time.deltaTime * bingdongtime * 8);
			zhuan();
			if (gameObject.GetComponent<Animation>()["zouqian1"].time > gameObject.GetComponent<Animation>()["zouqian1"].length)
			{
				gameObject.GetComponent<Animation>()["zouqian1"].time -= gameObject.GetComponent<Animation>()["zouqian1"].length;
			}
		}
		else if (gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 2)
		{
			gameObject.GetComponent<Animation>()["zouqian2"].speed = 1f * bingdongtime * 0.95f * zhuangtai.shijianzanting;
			gameObject.GetComponent<Animation>().CrossFade("zouqian2", 0.2f);

			moveDirection = new Vector3(0f, -2, Time.deltaTime * bingdongtime * 8);
			zhuan();
			if (gameObject.GetComponent<Animation>()["zouqian2"].time > gameObject.GetComponent<Animation>()["zouqian2"].length)
			{
				gameObject.GetComponent<Animation>()["zouqian2"].time -= gameObject.GetComponent<Animation>()["zouqian2"].length;
			}
		}
		else if (gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 3)
		{
			gameObject.GetComponent<Animation>()["zouqian3"].speed = 1f * bingdongtime * 0.95f * zhuangtai.shijianzanting;
			gameObject.GetComponent<Animation>().CrossFade("zouqian3", 0.2f);

			moveDirection = new Vector3(0f, -2, Time.deltaTime * bingdongtime * 8);
			zhuan();
			if (gameObject.GetComponent<Animation>()["zouqian3"].time > gameObject.GetComponent<Animation>()["zouqian3"].length)
			{
				gameObject.GetComponent<Animation>()["zouqian3"].time -= gameObject.GetComponent<Animation>()["zouqian3"].length;
			}
		}
		else if (gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 4)
		{
			gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * bingdongtime * 0.95f * zhuangtai.shijianzanting;
			gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);

			moveDirection = new Vector3(0f, -2, Time.deltaTime * bingdongtime * 8);
			zhuan();
			if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
			{
				gameObject.GetComponent<Animation>()["zouqian"].time -= gameObject.GetComponent<Animation>()["zouqian"].length;
			}
		}
	}
	/// <summary>
	/// Same as runqian with both clip speed and step raised by 1.26 for types 1 and 2 and by 1.2
	/// for types 3 and 4. The z step at deltaTime 0.02 becomes 0.2016 or 0.192.
	/// </summary>
	void runqiankuai()
	{
		//---------默认--------
		if (gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
		{
			gameObject.GetComponent<Animation>()["zouqian1"].speed = 1f * bingdongtime * 0.95f * zhuangtai.shijianzanting * 1.26f;
			gameObject.GetComponent<Animation>().CrossFade("zouqian1", 0.2f);

			moveDirection = new Vector3(0f, -2, Time.deltaTime * bingdongtime * 8 * 1.26f);
			zhuan();
			if (gameObject.GetComponent<Animation>()["zouqian1"].time > gameObject.GetComponent<Animation>()["zouqian1"].length)
			{
				gameObject.GetComponent<Animation>()["zouqian1"].time -= gameObject.GetComponent<Animation>()["zouqian1"].length;
			}
		}
		else if (gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 2)
		{
			gameObject.GetComponent<Animation>()["zouqian2"].speed = 1f * bingdongtime * 0.95f * zhuangtai.shijianzanting * 1.26f;
			gameObject.GetComponent<Animation>().CrossFade("zouqian2", 0.2f);

			moveDirection = new Vector3(0f, -2, Time.deltaTime * bingdongtime * 8 * 1.26f);
			zhuan();
			if (gameObject.GetComponent<Animation>()["zouqian2"].time > gameObject.GetComponent<Animation>()["zouqian2"].length)
			{
				gameObject.GetComponent<Animation>()["zouqian2"].time -= gameObject.GetComponent<Animation>()["zouqian2"].length;
			}
		}
		else if (gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 3)
		{
			gameObject.GetComponent<Animation>()["zouqian3"].speed = 1f * bingdongtime * 0.95f * zhuangtai.shijianzanting * 1.2f;
			gameObject.GetComponent<Animation>().CrossFade("zouqian3", 0.2f);

			moveDirection = new Vector3(0f, -2, Time.deltaTime * bingdongtime * 8 * 1.2f);
			zhuan();
			if (gameObject.GetComponent<Animation>()["zouqian3"].time > gameObject.GetComponent<Animation>()["zouqian3"].length)
			{
				gameObject.GetComponent<Animation>()["zouqian3"].time -= gameObject.GetComponent<Animation>()["zouqian3"].length;
			}
		}
		else if (gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 4)
		{
			gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * bingdongtime * 0.95f * zhuangtai.shijianzanting * 1.2f;
			gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);

			moveDirection = new Vector3(0f, -2, Time.deltaTime * bingdongtime * 8 * 1.2f);
			zhuan();
			if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
			{
				gameObject.GetComponent<Animation>()["zouqian"].time -= gameObject.GetComponent<Animation>()["zouqian"].length;
			}
		}
	}

	/// <summary>
	/// Single slow clip for every zhonglei, at about a quarter of runqian's step (2.1 against 8).
	/// </summary>
	void runqianman()
	{
		//---------默认--------
		gameObject.GetComponent<Animation>()["zouqian_slow"].speed = 1f * bingdongtime * zhuangtai.shijianzanting;
		gameObject.GetComponent<Animation>().CrossFade("zouqian_slow", 0.2f);
		moveDirection = new Vector3(0f, -2, Time.deltaTime * bingdongtime * 2.1f);
		zhuan();
		if (gameObject.GetComponent<Animation>()["zouqian_slow"].time > gameObject.GetComponent<Animation>()["zouqian_slow"].length)
		{
			gameObject.GetComponent<Animation>()["zouqian_slow"].time -= gameObject.GetComponent<Animation>()["zouqian_slow"].length;
		}
	}

	/// <summary>
	/// Backward walk; z is negative, 5.6*0.7 = 3.92 per second of deltaTime.
	/// </summary>
	void runhou()
	{
		//-------------动画参数间--
		gameObject.GetComponent<Animation>()["zouhou"].speed = 1f * bingdongtime * 1f * zhuangtai.shijianzanting;
		gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);

		moveDirection = new Vector3(0f, -2, -Time.deltaTime * bingdongtime * 5.6f * 0.7f);
		zhuan();
		if (gameObject.GetComponent<Animation>()["zouhou"].time > gameObject.GetComponent<Animation>()["zouhou"].length)
		{
			gameObject.GetComponent<Animation>()["zouhou"].time -= gameObject.GetComponent<Animation>()["zouhou"].length;
		}
	}

	/// <summary>
	/// Faster backward walk; 3.6*2 = 7.2 with the clip at 1.6 times speed.
	/// </summary>
	void runhoukuai()
	{
		//-------动画参数快--
		gameObject.GetComponent<Animation>()["zouhou"].speed = 1.6f * bingdongtime * zhuangtai.shijianzanting;
		gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);

		moveDirection = new Vector3(0f, -2, -Time.deltaTime * bingdongtime * 3.6f * 2);
		zhuan();
		if (gameObject.GetComponent<Animation>()["zouhou"].time > gameObject.GetComponent<Animation>()["zouhou"].length)
		{
			gameObject.GetComponent<Animation>()["zouhou"].time -= gameObject.GetComponent<Animation>()["zouhou"].length;
		}
	}

	/// <summary>
	/// Positive local x at 0.7*10 = 7 per second of deltaTime while facing the target.
	/// </summary>
	void runzuo()
	{
		//-------参数-------慢----
		gameObject.GetComponent<Animation>()["zouzuo"].speed = 1f * bingdongtime * 0.95f * zhuangtai.shijianzanting;
		gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
		moveDirection = new Vector3(Time.deltaTime * 0.7f * 10 * bingdongtime, -2, 0f);
		zhuan();
		if (gameObject.GetComponent<Animation>()["zouzuo"].time > gameObject.GetComponent<Animation>()["zouzuo"].length)
		{
			gameObject.GetComponent<Animation>()["zouzuo"].time -= gameObject.GetComponent<Animation>()["zouzuo"].length;
		}
	}

	/// <summary>
	/// Same as runzuo with the step raised by 1.2 to 8.4 and the clip to 1.15 times speed.
	/// </summary>
	void runzuokuai()
	{
		//-------参数-------快----
		gameObject.GetComponent<Animation>()["zouzuo"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
		gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
		moveDirection = new Vector3(Time.deltaTime * 0.7f * 10 * bingdongtime * 1.2f, -2, 0f);
		zhuan();
		if (gameObject.GetComponent<Animation>()["zouzuo"].time > gameObject.GetComponent<Animation>()["zouzuo"].length)
		{
			gameObject.GetComponent<Animation>()["zouzuo"].time -= gameObject.GetComponent<Animation>()["zouzuo"].length;
		}
	}

	/// <summary>
	/// Slow sideways step, 1.8 against runzuo's 7, using its own slow clip.
	/// </summary>
	void runzuoman()
	{
		//-------参数-------慢-
		gameObject.GetComponent<Animation>()["zouzuo_slow"].speed = 1f * bingdongtime * zhuangtai.shijianzanting;
		gameObject.GetComponent<Animation>().CrossFade("zouzuo_slow", 0.2f);
		moveDirection = new Vector3(Time.deltaTime * 1.8f * bingdongtime, -2, 0);
		zhuan();
		if (gameObject.GetComponent<Animation>()["zouzuo_slow"].time > gameObject.GetComponent<Animation>()["zouzuo_slow"].length)
		{
			gameObject.GetComponent<Animation>()["zouzuo_slow"].time -= gameObject.GetComponent<Animation>()["zouzuo_slow"].length;
		}
	}

	/// <summary>
	/// Mirror of runzuo: local x is negative.
	/// </summary>
	void runyou()
	{
		//-------参数-------慢--
		gameObject.GetComponent<Animation>()["zouyou"].speed = 1f * bingdongtime * 0.95f * zhuangtai.shijianzanting;
		gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
		moveDirection = new Vector3(-Time.deltaTime * 0.7f * 10 * bingdongtime, -2, 0f);
		zhuan();
		if (gameObject.GetComponent<Animation>()["zouyou"].time > gameObject.GetComponent<Animation>()["zouyou"].length)
		{
			gameObject.GetComponent<Animation>()["zouyou"].time -= gameObject.GetComponent<Animation>()["zouyou"].length;
		}
	}

	/// <summary>
	/// Mirror of runzuokuai with negative x.
	/// </summary>
	void runyoukuai()
	{
		//-------参数-------快
		gameObject.GetComponent<Animation>()["zouyou"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
		gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
		moveDirection = new Vector3(-Time.deltaTime * 0.7f * 10 * bingdongtime * 1.2f, -2, 0f);
		zhuan();
		if (gameObject.GetComponent<Animation>()["zouyou"].time > gameObject.GetComponent<Animation>()["zouyou"].length)
		{
			gameObject.GetComponent<Animation>()["zouyou"].time -= gameObject.GetComponent<Animation>()["zouyou"].length;
		}
	}

	/// <summary>
	/// Mirror of runzuoman with negative x.
	/// </summary>
	void runyouman()
	{
		//-------参数----慢-
		gameObject.GetComponent<Animation>()["zouyou_slow"].speed = 1f * bingdongtime * zhuangtai.shijianzanting;
		gameObject.GetComponent<Animation>().CrossFade("zouyou_slow", 0.2f);
		moveDirection = new Vector3(-Time.deltaTime * 1.8f * bingdongtime, -2, 0f);
		zhuan();
		if (gameObject.GetComponent<Animation>()["zouyou_slow"].time > gameObject.GetComponent<Animation>()["zouyou_slow"].length)
		{
			gameObject.GetComponent<Animation>()["zouyou_slow"].time -= gameObject.GetComponent<Animation>()["zouyou_slow"].length;
		}
	}


	//转头的函数
	public void zhuan()   //攻击的时候 转头的------------启动前有条件
	{
		// Turns toward this component's target field, not GarrovelCaozuo.target. Y is flattened so only
		// yaw changes. The look vector points from target to self, hence the 180 degree turn. At
		// deltaTime 0.02 each call covers 8 percent of the remaining angle.
		Vector3 dd = new Vector3(target.position.x, transform.position.y, target.position.z);

		Quaternion targetRotation = new Quaternion();
		// If the target stands at the same x and z as the boss, this look vector is zero.
		targetRotation = Quaternion.LookRotation((transform.position - dd));   //看着的方向

		// The Euler change is written back through the property on the local copy, so the result
		// is the self-to-target facing.
		targetRotation.eulerAngles += new Vector3(0, 180, 0);

		transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 4);
	}

	/// <summary>
	/// Returns rotation tilted on z by mouse movement, or a fresh look rotation from cc toward this
	/// object inside the dead zone.
	/// </summary>
	private Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
	{
		//------------------倾斜--------鼠标左右晃动--------
		if (Input.GetAxis("mouse x") * 2 > 0.1f)
		{
			// Past the dead zone both branches subtract axis*3 degrees from z. For example, axis
			// 0.2 tilts by -0.6 degrees, and axis 0.04 (0.08 after doubling) falls in the dead
			// zone.
			rotation.eulerAngles -= new Vector3(0, 0, Input.GetAxis("mouse x") * 3f);

		}
		else if (Input.GetAxis("mouse x") * 2 < -0.1f)
		{
			rotation.eulerAngles += new Vector3(0, 0, Input.GetAxis("mouse x") * (-3f));
		}
		else
		{
			// Inside the dead zone any tilt is dropped and the incoming rotation is ignored.
			rotation = Quaternion.LookRotation((transform.position - cc));
		}
		return rotation;
	}
}
