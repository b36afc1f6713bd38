/*
 * Drives a player character's movement, facing and animation clips from a single state value, on
 * top of a CharacterController. FixedUpdate reads state and calls one handler per state. The
 * handlers choose a clip from its playback time and write moveDirection, and some of them advance
 * state. FixedUpdate then adds gravity. Update applies the stored moveDirection through
 * controller.Move every frame. Update also sets the NavMeshAgent, the controller radius and the AI
 * control component according to maincc.gamenum, and drives two materials from zhuangtai.rumo.
 */
using System;
using UnityEngine;

public class PersonAnimation_nan2 : MonoBehaviour
{
	/// <summary>
	/// FixedUpdate's grounded switch handles idle, run, chongfeng, runguodu, runguodu1, ting,
	/// xiapiluodi and die. The jump states (jumpqitiao, jumpdaiji, jump2ci, jump2ci2, jumpluodi)
	/// run after the ground check whether grounded or not. attack and hit have no handler here.
	/// </summary>
	public enum Hero_State
	{
		idle = 0,
		ting = 1,
		run = 2,
		runguodu = 3,
		runguodu1 = 4,
		chongfeng = 5,
		jumpqitiao = 6,
		jump2ci = 7,
		jump2ci2 = 8,
		jumpdaiji = 9,
		jumpluodi = 10,
		attack = 11,
		hit = 12,
		die = 13,
		xiapiluodi = 14,
		jiting = 15
	}

	/// <summary>
	/// zhuan, zhuan_chong, jumpfx and jumpfxchongfeng flatten this position to the character's own
	/// height. They then build a rotation facing directly away from it and add a yaw offset for the
	/// pressed direction.
	/// </summary>
	public Transform target;

	/// <summary>
	/// Cleared in gamenum 1 by FixedUpdate, by Update when its name is "gzbb(guagou)", or when it
	/// is more than 100 units away. attackzhuan turns toward it.
	/// </summary>
	public Transform target_guai;

	/// <summary>
	/// Written here by the handlers and by Update, and read by the other components on this object.
	/// </summary>
	public PersonAnimation_nan2.Hero_State state;

	/// <summary>
	/// Multiplies the grounded moveDirection. With a 0.02 s fixed step, run's forward term 0.02*6.2
	/// becomes 74.4 units per second.
	/// </summary>
	public float speed = 600f;

	public float jumpSpeed = 8f;

	/// <summary>
	/// Subtracted from moveDirection.y each fixed step, scaled by xiaoluospeed and
	/// zhuangtai.ysbs_zhongli.
	/// </summary>
	public float gravity = 2000f;

	/// <summary>
	/// Built in FixedUpdate and consumed in Update, so a value computed in one physics step is
	/// applied on every rendered frame until the next step.
	/// </summary>
	private Vector3 moveDirection = default(Vector3);

	/// <summary>
	/// FixedUpdate reads movez when it builds the grounded vector, before it calls the state
	/// handler. When ting, jump3, xiapiluodi or die change movez, the change takes effect on the
	/// next fixed step.
	/// </summary>
	public float movez;

	public float movey;

	public CharacterController controller;

	/// <summary>
	/// Set by OnTriggerStay and consumed and cleared at the end of each FixedUpdate. While it is
	/// set, gravity is skipped and the height snaps to the stored object.
	/// </summary>
	private bool jiguanbug;

	private GameObject shengjiang;

	/// <summary>
	/// Airborne time spent outside the jump states. Past 0.15 s, FixedUpdate switches to jumpdaiji.
	/// Update can set it to −1, which delays that switch to 1.15 s if the character is already
	/// airborne. Touching the ground resets it to 0.
	/// </summary>
	private float xialuotime;

	public float height;

	/// <summary>
	/// Counts up while the state is outside attack, hit, jump2ci, jump2ci2 and xiapiluodi, and
	/// drops to 0 inside them.
	/// </summary>
	private float tilitimepd;

	/// <summary>
	/// Extra velocity added in Update's Move call, and zeroed whenever caozuo_nan2 is disabled.
	/// </summary>
	public Vector3 bossweiyi = Vector3.zero;

	/// <summary>
	/// Gravity multiplier. It rises 1.4 per second from 1 while in jumpdaiji and stops once it
	/// reaches 2, about 0.71 s later. Any other state resets it to 1.
	/// </summary>
	private float xiaoluospeed = 1f;

	public GameObject target_xunlu;

	public GameObject xunlu_nan2;

	public Material rumo;

	public Material rumonq;

	/// <summary>
	/// Edge flag: the 0.4 lift in Update happens only on the first frame caozuo_nan2 is enabled
	/// after being disabled.
	/// </summary>
	private float huanrentime;

	/// <summary>
	/// Countdown in Update. Starts at 2 and is reset to 0.5 by Escape or Return. jump2 plays the
	/// landing state only once it is below zero, and otherwise goes straight to idle.
	/// </summary>
	private float kaishiluodi = 2f;

	/// <summary>
	/// Idle timer. Attack or hit resets it to 0, and run or jumpqitiao set it to 5.5. idle() uses
	/// it to pick between daiji_zhandou (up to 4), daijiguodu (4–5) and zhanlidaiji (above 5).
	/// </summary>
	public float xxdaijipd = 6f;

	private System.Random daijisj = new System.Random();

	private int sj;

	/// <summary>
	/// Set true by Update whenever the state is not idle. idle() uses it to cross-fade into
	/// zhanlidaiji once before falling back to Play.
	/// </summary>
	private bool daijironghepd;

	/// <summary>
	/// Forward factor of run outside its stride windows. It eases from 4.8 toward 4.5.
	/// </summary>
	private float runslow = 5f;

	/// <summary>
	/// Fade time for the take-off clips in jump1.
	/// </summary>
	public float qitiaosudu = 0.01f;

	/// <summary>
	/// Set to 1 on touchdown by jump2, and decreased each fixed step while the state is not
	/// jumpluodi.
	/// </summary>
	public float qitiaopd;

	/// <summary>
	/// Accumulates airborne time. jump3 resets it and assigns luodi, and xiapiluodi clears it.
	/// </summary>
	private float luodipd;

	private string luodi;

	/// <summary>
	/// Every physics step while inside a trigger named "shengjiangcc", in gamenum 3, while idle or
	/// landing, this stores that object and arms jiguanbug. FixedUpdate clears the flag every step,
	/// so the snap stops once these callbacks stop.
	/// </summary>
	private void OnTriggerStay(Collider other)
	{
		if (other.gameObject.name == "shengjiangcc" && maincc.gamenum == 3 && (state == PersonAnimation_nan2.Hero_State.idle || state == PersonAnimation_nan2.Hero_State.jumpluodi))
		{
			shengjiang = other.gameObject;
			jiguanbug = true;
		}
	}

	/// <summary>
	/// Starts idle with no motion. It hides the cursor, disables the NavMeshAgent and sets the
	/// controller step offset to 0.4.
	/// </summary>
	private void Start()
	{
		moveDirection = Vector3.zero;
		state = PersonAnimation_nan2.Hero_State.idle;
		Cursor.visible = false;
		base.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
		base.gameObject.GetComponent<CharacterController>().stepOffset = 0.4f;
	}

	/// <summary>
	/// Per physics step: update the timers, build moveDirection (the grounded handlers or the
	/// airborne rules), run the jump-state handler, add gravity, and apply the platform snap.
	/// </summary>
	private void FixedUpdate()
	{
		if (maincc.gamenum == 1)
		{
			target_guai = null;
		}
		// In gamenum 1 with player control off, nothing below runs, so state and moveDirection
		// stay frozen for this step.
		if (!base.gameObject.GetComponent<caozuo_nan2>().enabled && maincc.gamenum == 1)
		{
			return;
		}
		// Attack and hit restart the idle timer, while run and the jump start put it just past 5,
		// so the next idle goes straight to zhanlidaiji.
		if (state == PersonAnimation_nan2.Hero_State.attack || state == PersonAnimation_nan2.Hero_State.hit)
		{
			xxdaijipd = 0f;
		}
		if (state == PersonAnimation_nan2.Hero_State.run || state == PersonAnimation_nan2.Hero_State.jumpqitiao)
		{
			xxdaijipd = 5.5f;
		}
		if (state != PersonAnimation_nan2.Hero_State.attack && state != PersonAnimation_nan2.Hero_State.hit && state != PersonAnimation_nan2.Hero_State.jump2ci && state != PersonAnimation_nan2.Hero_State.jump2ci2 && state != PersonAnimation_nan2.Hero_State.xiapiluodi)
		{
			tilitimepd += Time.deltaTime;
		}
		else
		{
			tilitimepd = 0f;
		}
		// controller is fetched here, so Update skips Move until the first fixed step has run.
		controller = GetComponent<CharacterController>();
		if (controller.isGrounded)
		{
			// A value of −2 survives touchdown. Any other value, including the −1 set by Update,
			// is reset to 0.
			if (xialuotime != -2f)
			{
				xialuotime = 0f;
			}
			// Every grounded step starts from (0, movey, movez). Handlers such as run and idle
			// overwrite it, and states with no case keep it.
			moveDirection = new Vector3(0f, movey, movez);
			switch (state)
			{
			case PersonAnimation_nan2.Hero_State.idle:
				idle();
				break;
			case PersonAnimation_nan2.Hero_State.run:
				run();
				break;
			case PersonAnimation_nan2.Hero_State.chongfeng:
				chongfeng();
				break;
			case PersonAnimation_nan2.Hero_State.runguodu:
				runguodu();
				break;
			case PersonAnimation_nan2.Hero_State.runguodu1:
				runguodu1();
				break;
			case PersonAnimation_nan2.Hero_State.ting:
				ting();
				break;
			case PersonAnimation_nan2.Hero_State.xiapiluodi:
				xiapiluodi();
				break;
			case PersonAnimation_nan2.Hero_State.die:
				die();
				break;
			}
			// The local vector is turned into world space and scaled by speed. A handler's -0.01
			// y, for example, becomes -6 units per second downward.
			moveDirection = base.transform.TransformDirection(moveDirection);
			moveDirection *= speed;
		}
		else if ((maincc.gamenum != 1 || base.gameObject.GetComponent<caozuo_nan2>().enabled) && maincc.gamenum != 4)
		{
			// This branch runs in the air, except in gamenum 4.
			luodipd += Time.deltaTime;
			// Attack and hit keep their scripted motion in the air, built the same way as on the
			// ground.
			if (state == PersonAnimation_nan2.Hero_State.attack || state == PersonAnimation_nan2.Hero_State.hit)
			{
				moveDirection = new Vector3(0f, movey, movez);
				moveDirection = base.transform.TransformDirection(moveDirection);
				moveDirection *= speed;
			}
			else if (state != PersonAnimation_nan2.Hero_State.jumpqitiao && state != PersonAnimation_nan2.Hero_State.jump2ci && state != PersonAnimation_nan2.Hero_State.jump2ci2 && state != PersonAnimation_nan2.Hero_State.hit && state != PersonAnimation_nan2.Hero_State.jumpluodi)
			{
				// Walking off an edge in a non-jump state switches to jumpdaiji after 0.15 s of
				// airborne time.
				xialuotime += Time.deltaTime;
				if (xialuotime > 0.15f)
				{
					state = PersonAnimation_nan2.Hero_State.jumpdaiji;
				}
			}
		}
		// The jump handlers run after the grounded switch. They overwrite the vertical and
		// horizontal parts of moveDirection that the switch may have set.
		if (state == PersonAnimation_nan2.Hero_State.jumpqitiao)
		{
			if (GetComponent<Animation>()["jumpqitiao"].time > 0.1f)
			{
				jumpfx(1.1f);
			}
			if (GetComponent<Animation>()["chongfengqitiao"].time > 0f)
			{
				jumpfxchongfeng(1.3f);
			}
			jump1();
		}
		else if (state == PersonAnimation_nan2.Hero_State.jumpdaiji)
		{
			if (base.gameObject.GetComponent<Animation>().IsPlaying("chongfengqitiao_xunhuan"))
			{
				jumpfxchongfeng(0.9f);
			}
			else
			{
				jumpfx(0.8f);
			}
			jump2();
		}
		else if (state == PersonAnimation_nan2.Hero_State.jump2ci)
		{
			jumpfx(1.5f);
			jump2ci();
		}
		else if (state == PersonAnimation_nan2.Hero_State.jump2ci2)
		{
			jumpfx(1.5f);
			jump2ci2();
		}
		else if (state == PersonAnimation_nan2.Hero_State.jumpluodi)
		{
			jump3();
		}
		// Gravity is skipped during take-off, during attack, while snapped to a platform, and
		// while zhuangtai.budiao is set. Example: with a 0.02 s step, xiaoluospeed 1 and
		// ysbs_zhongli 1, y drops by 40 per step.
		if (state != PersonAnimation_nan2.Hero_State.jumpqitiao && state != PersonAnimation_nan2.Hero_State.attack && !jiguanbug && !zhuangtai.budiao)
		{
			moveDirection.y -= gravity * Time.deltaTime * xiaoluospeed * zhuangtai.ysbs_zhongli;
		}
		if (state == PersonAnimation_nan2.Hero_State.jumpdaiji)
		{
			if (xiaoluospeed < 2f)
			{
				xiaoluospeed += Time.deltaTime * 1.4f;
			}
		}
		else
		{
			xiaoluospeed = 1f;
		}
		// Outside the landing state, qitiaopd keeps falling from the 1 that jump2 sets.
		if (state != PersonAnimation_nan2.Hero_State.jumpluodi)
		{
			qitiaopd -= Time.deltaTime * 8f;
		}
		if (state != PersonAnimation_nan2.Hero_State.jumpluodi)
		{
			qitiaopd -= Time.deltaTime * 8f;
		}
		// Keeps the character 2.9 above the object stored by OnTriggerStay, leaving x and z
		// unchanged.
		if (jiguanbug)
		{
			base.gameObject.transform.position = new Vector3(base.gameObject.transform.position.x, shengjiang.transform.position.y + 2.9f, base.gameObject.transform.position.z);
		}
		jiguanbug = false;
	}

	/// <summary>
	/// Per frame: handle timers and control hand-offs, move the controller with the moveDirection
	/// from the last fixed step, set up pathing and AI per gamenum, and update the material
	/// effects.
	/// </summary>
	private void Update()
	{
		// Escape or Return sets xialuotime to −1 and restarts the 0.5 s countdown, so a landing
		// soon after is treated as quiet.
		if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Return))
		{
			xialuotime = -1f;
			kaishiluodi = 0.5f;
		}
		kaishiluodi -= Time.deltaTime;
		// The (bool) cast uses Unity's object test, so a destroyed target also counts as absent.
		if ((bool)target_guai && target_guai.name == "gzbb(guagou)")
		{
			target_guai = null;
		}
		// With neither control component enabled, the state is forced to idle. Hit is kept, and so
		// are the attack states miss and dazhao1_4.
		if (!base.gameObject.GetComponent<caozuo_nan2>().enabled && !base.gameObject.GetComponent<caozuo_nan2ai>().enabled && base.gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.miss && state != PersonAnimation_nan2.Hero_State.hit && base.gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.dazhao1_4)
		{
			state = PersonAnimation_nan2.Hero_State.idle;
		}
		if (maincc.gamenum != 4)
		{
			if (base.gameObject.GetComponent<caozuo_nan2>().enabled)
			{
				// A lift of 0.4 happens once per switch into player control, because huanrentime
				// stays 1 until control is lost.
				if (huanrentime == 0f)
				{
					base.gameObject.transform.position += new Vector3(0f, 0.4f, 0f);
				}
				huanrentime = 1f;
			}
			else
			{
				huanrentime = 0f;
			}
		}
		// Both terms are per-second velocities, scaled by frame time and by zhuangtai.ysbs.
		if ((maincc.gamenum != 1 || base.gameObject.GetComponent<caozuo_nan2>().enabled) && (bool)controller)
		{
			controller.Move((moveDirection * Time.deltaTime + bossweiyi * Time.deltaTime) * zhuangtai.ysbs);
		}
		if (base.gameObject.GetComponent<CursorHit>() != null)
		{
			base.gameObject.GetComponent<CursorHit>().enabled = base.gameObject.GetComponent<caozuo_nan2>().enabled;
		}
		if (!base.gameObject.GetComponent<caozuo_nan2>().enabled)
		{
			bossweiyi = Vector3.zero;
		}
		// In gamenum 1, the name of target_xunlu's MouseLookcc person decides pathing. For "lh",
		// the pathing object is hidden and the agent is off. Otherwise it is shown, and the agent
		// turns on when xunlu_zhuangtai is 1. The AI controller is off in both cases.
		if (maincc.gamenum == 1)
		{
			if (target_xunlu.GetComponent<MouseLookcc>().person.name == "lh")
			{
				xunlu_nan2.SetActive(false);
				xunlu_nan2.GetComponent<xunlu_nan2>().xunlu_zhuangtai = 1;
				base.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
				base.gameObject.GetComponent<CharacterController>().radius = 0.35f;
			}
			else
			{
				xunlu_nan2.SetActive(true);
				if (xunlu_nan2.GetComponent<xunlu_nan2>().xunlu_zhuangtai == 1)
				{
					base.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
				}
				base.gameObject.GetComponent<CharacterController>().radius = 0.35f;
			}
			base.gameObject.GetComponent<caozuo_nan2ai>().enabled = false;
		}
		else if (maincc.gamenum == 2)
		{
			xunlu_nan2.SetActive(false);
			xunlu_nan2.GetComponent<xunlu_nan2>().xunlu_zhuangtai = 1;
			base.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
			// In gamenum 2, the AI controller runs unless the person is "lh", and the radius
			// shrinks to 0.0001.
			if (target_xunlu.GetComponent<MouseLookcc>().person.name != "lh")
			{
				base.gameObject.GetComponent<caozuo_nan2ai>().enabled = true;
			}
			else
			{
				base.gameObject.GetComponent<caozuo_nan2ai>().enabled = false;
			}
			base.gameObject.GetComponent<CharacterController>().radius = 0.0001f;
		}
		else if (maincc.gamenum == 3 || maincc.gamenum == 4)
		{
			xunlu_nan2.SetActive(false);
			xunlu_nan2.GetComponent<xunlu_nan2>().xunlu_zhuangtai = 1;
			base.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
			if (target_xunlu.GetComponent<MouseLookcc>().person.name == "lh")
			{
				base.gameObject.GetComponent<CharacterController>().radius = 0.35f;
			}
		}
		// Example: rumo 0.2 gives tint (0.2, 0.2, 0.2, 0.3). The alpha reaches 0 at rumo 0.5.
		rumo.SetColor("_TintColor", new Color(zhuangtai.rumo, zhuangtai.rumo, zhuangtai.rumo, 0.5f - zhuangtai.rumo));
		// Below the cutoff, bump is 14 − 15·rumo, e.g. 11 at rumo 0.2 and 7.25 at 0.45. Above 0.45
		// it is 0.
		if (zhuangtai.rumo > 0.45f)
		{
			rumonq.SetFloat("_BumpAmt", 0f);
		}
		else
		{
			rumonq.SetFloat("_BumpAmt", 14f - zhuangtai.rumo * 15f);
		}
		if (state != PersonAnimation_nan2.Hero_State.idle)
		{
			daijironghepd = true;
		}
		// A squared distance above 10000 means more than 100 units.
		if (target_guai != null && Vector3.SqrMagnitude(base.gameObject.transform.position - target_guai.position) > 10000f)
		{
			target_guai = null;
		}
	}

	/// <summary>
	/// Pins moveDirection to a small downward value. The idle clip is chosen from xxdaijipd, and
	/// any roll is then eased back to level.
	/// </summary>
	private void idle()
	{
		moveDirection = new Vector3(0f, (0f - Time.deltaTime) * 5f, 0f);
		xxdaijipd += Time.deltaTime;
		// Above 5 and not in daijiguodu, zhanlidaiji plays. Under player control it cross-fades
		// only at a clip time below 0.2 and only once after leaving idle. Otherwise Play is used
		// and the flag is cleared.
		if (xxdaijipd > 5f && !base.gameObject.GetComponent<Animation>().IsPlaying("daijiguodu"))
		{
			if (base.gameObject.GetComponent<caozuo_nan2>().enabled)
			{
				if (base.gameObject.GetComponent<Animation>()["zhanlidaiji"].time < 0.2f && daijironghepd)
				{
					base.gameObject.GetComponent<Animation>().CrossFade("zhanlidaiji", 0.2f);
				}
				else
				{
					base.gameObject.GetComponent<Animation>().Play("zhanlidaiji");
					daijironghepd = false;
				}
			}
			else
			{
				base.gameObject.GetComponent<Animation>().Play("zhanlidaiji");
			}
			sj = UnityEngine.Random.Range(0, 100);
		}
		else if (xxdaijipd > 4f)
		{
			// The same cross-fade or Play choice as below is applied to daijiguodu. Near its end,
			// minus fps.ccyanchi, it hands over to zhanlidaiji.
			if (base.gameObject.GetComponent<Animation>()["daijiguodu"].time < 0.2f)
			{
				base.gameObject.GetComponent<Animation>().CrossFade("daijiguodu", 0.2f);
			}
			else
			{
				base.gameObject.GetComponent<Animation>().Play("daijiguodu");
			}
			if (base.gameObject.GetComponent<Animation>()["daijiguodu"].time > base.gameObject.GetComponent<Animation>()["daijiguodu"].length - 0.25f - fps.ccyanchi)
			{
				if (base.gameObject.GetComponent<caozuo_nan2>().enabled)
				{
					if (base.gameObject.GetComponent<Animation>()["zhanlidaiji"].time < 0.2f && daijironghepd)
					{
						base.gameObject.GetComponent<Animation>().CrossFade("zhanlidaiji", 0.2f);
					}
					else
					{
						base.gameObject.GetComponent<Animation>().Play("zhanlidaiji");
						daijironghepd = false;
					}
				}
				else
				{
					base.gameObject.GetComponent<Animation>().Play("zhanlidaiji");
				}
			}
		}
		else if (base.gameObject.GetComponent<Animation>()["daiji_zhandou"].time < 0.2f)
		{
			// Below 4 the daiji_zhandou clip plays. Example: after an attack resets the timer, it
			// plays for 4 s before daijiguodu starts.
			base.gameObject.GetComponent<Animation>().CrossFade("daiji_zhandou", 0.2f);
		}
		else
		{
			base.gameObject.GetComponent<Animation>().Play("daiji_zhandou");
		}
		// Roll is reduced by 35° per second from either side until it is within 0.1° of level. For
		// example, 10° becomes 9.3° after a 0.02 s step. The return keeps both corrections from
		// running in one call.
		if (base.transform.eulerAngles.z > 0.1f)
		{
			if (base.transform.eulerAngles.z < 90f)
			{
				base.transform.eulerAngles -= new Vector3(0f, 0f, Time.deltaTime * 35f);
				return;
			}
		}
		if (!(base.transform.eulerAngles.z < 359.9f) || !(base.transform.eulerAngles.z > 270f))
		{
			return;
		}
		base.transform.eulerAngles += new Vector3(0f, 0f, Time.deltaTime * 35f);
	}

	/// <summary>
	/// Plays chongfengting at 1.2 speed and sets movez by clip time: 2·dt up to 0.6 s, 1·dt up to
	/// 0.8 s, then 0. It returns to idle 0.12 s (plus fps.ccyanchi) before the end.
	/// </summary>
	private void ting()
	{
		base.gameObject.GetComponent<Animation>()["chongfengting"].speed = 1.2f;
		base.gameObject.GetComponent<Animation>().CrossFade("chongfengting", 0.2f);
		if (GetComponent<Animation>()["chongfengting"].time > 0f && GetComponent<Animation>()["chongfengting"].time < 0.6f)
		{
			movez = Time.deltaTime * 2f;
		}
		else if (GetComponent<Animation>()["chongfengting"].time > 0.6f && GetComponent<Animation>()["chongfengting"].time < 0.8f)
		{
			movez = Time.deltaTime * 1f;
		}
		else
		{
			movez = 0f;
		}
		if (GetComponent<Animation>()["chongfengting"].time > GetComponent<Animation>()["chongfengting"].length - 0.12f - fps.ccyanchi)
		{
			state = PersonAnimation_nan2.Hero_State.idle;
		}
	}

	/// <summary>
	/// Replaces moveDirection each step with a small down term and a forward term that follows the
	/// run clip, and turns with input under player control.
	/// </summary>
	private void run()
	{
		base.gameObject.GetComponent<Animation>()["run"].speed = 1.05f;
		base.gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
		// During clip times 0–0.2 and 0.45–0.65, forward is 6.2·dt and runslow is set to 4.8.
		if (base.gameObject.GetComponent<Animation>()["run"].time > 0.0 && base.gameObject.GetComponent<Animation>()["run"].time < 0.2f)
		{
			moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 6.2f);
			runslow = 4.8f;
		}
		else if (base.gameObject.GetComponent<Animation>()["run"].time > 0.45 && base.gameObject.GetComponent<Animation>()["run"].time < 0.65f)
		{
			moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 6.2f);
			runslow = 4.8f;
		}
		else
		{
			// Elsewhere runslow eases toward 4.5. With a 0.02 s step the blend factor is 0.5, so
			// 4.8 becomes 4.65 and then 4.575.
			runslow = Mathf.Lerp(runslow, 4.5f, Time.deltaTime * 25f);
			moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * runslow);
		}
		if (base.gameObject.GetComponent<caozuo_nan2>().enabled)
		{
			zhuan();
		}
	}

	/// <summary>
	/// Moves forward at 8·dt, turns with input, and keeps chongfeng looping by subtracting its
	/// length once the clip time passes it.
	/// </summary>
	private void chongfeng()
	{
		base.gameObject.GetComponent<Animation>()["chongfeng"].speed = 1f;
		base.gameObject.GetComponent<Animation>().CrossFade("chongfeng", 0.2f);
		moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 8f);
		zhuan();
		if (GetComponent<Animation>()["chongfeng"].time > GetComponent<Animation>()["chongfeng"].length)
		{
			GetComponent<Animation>()["chongfeng"].time -= GetComponent<Animation>()["chongfeng"].length;
		}
	}

	/// <summary>
	/// Holds position while daiji_guodu plays, then returns to idle 0.15 s (plus fps.ccyanchi)
	/// before the end.
	/// </summary>
	private void runguodu()
	{
		base.gameObject.GetComponent<Animation>()["daiji_guodu"].speed = 1.2f;
		base.gameObject.GetComponent<Animation>().CrossFade("daiji_guodu", 0.2f);
		moveDirection = new Vector3(0f, -0.01f, 0f);
		if (GetComponent<Animation>()["daiji_guodu"].time > GetComponent<Animation>()["daiji_guodu"].length - 0.15f - fps.ccyanchi)
		{
			state = PersonAnimation_nan2.Hero_State.idle;
		}
	}

	/// <summary>
	/// Moves forward at 5·dt while shoushi plays at 2.1 speed, then switches to run 0.55 s (plus
	/// fps.ccyanchi) before the end.
	/// </summary>
	private void runguodu1()
	{
		base.gameObject.GetComponent<Animation>()["shoushi"].speed = 2.1f;
		base.gameObject.GetComponent<Animation>().CrossFade("shoushi", 0.2f);
		moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 5f);
		zhuan();
		if (GetComponent<Animation>()["shoushi"].time > GetComponent<Animation>()["shoushi"].length - 0.55f - fps.ccyanchi)
		{
			state = PersonAnimation_nan2.Hero_State.run;
		}
	}

	/// <summary>
	/// Under player control, this builds a yaw facing away from target, offset by the input
	/// direction. It then slerps toward that yaw at a rate set by the state and by
	/// caozuo_nan2.zhuangle.
	/// </summary>
	public void zhuan()
	{
		if (base.gameObject.GetComponent<caozuo_nan2>().enabled)
		{
			Vector3 vector = new Vector3(target.position.x, base.transform.position.y, target.position.z);
			Quaternion quaternion = default(Quaternion);
			// Diagonals are tested first. The offsets are W+A −45°, W+D +45°, S+A −135°, S+D
			// +135°, W 0°, S 180°, A −90° and D +90°. An axis only counts alone at exactly ±1.
			if ((Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A)) || (Input.GetAxis("Vertical") > 0f && Input.GetAxis("Horizontal") < 0f))
			{
				quaternion = Quaternion.LookRotation(base.transform.position - vector);
				quaternion = qingxieshenti(quaternion, vector);
				quaternion.eulerAngles -= new Vector3(0f, 45f, 0f);
			}
			else if ((Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.D)) || (Input.GetAxis("Vertical") > 0f && Input.GetAxis("Horizontal") > 0f))
			{
				quaternion = Quaternion.LookRotation(base.transform.position - vector);
				quaternion = qingxieshenti(quaternion, vector);
				quaternion.eulerAngles += new Vector3(0f, 45f, 0f);
			}
			else if ((Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A)) || (Input.GetAxis("Vertical") < 0f && Input.GetAxis("Horizontal") < 0f))
			{
				quaternion = Quaternion.LookRotation(base.transform.position - vector);
				quaternion = qingxieshenti(quaternion, vector);
				quaternion.eulerAngles -= new Vector3(0f, 135f, 0f);
			}
			else if ((Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D)) || (Input.GetAxis("Vertical") < 0f && Input.GetAxis("Horizontal") > 0f))
			{
				quaternion = Quaternion.LookRotation(base.transform.position - vector);
				quaternion = qingxieshenti(quaternion, vector);
				quaternion.eulerAngles += new Vector3(0f, 135f, 0f);
			}
			else if (Input.GetKey(KeyCode.W) || Input.GetAxis("Vertical") == 1f)
			{
				quaternion = Quaternion.LookRotation(base.transform.position - vector);
				quaternion = qingxieshenti(quaternion, vector);
			}
			else if (Input.GetKey(KeyCode.S) || Input.GetAxis("Vertical") == -1f)
			{
				quaternion = Quaternion.LookRotation(base.transform.position - vector);
				quaternion = qingxieshenti(quaternion, vector);
				quaternion.eulerAngles += new Vector3(0f, 180f, 0f);
			}
			else if (Input.GetKey(KeyCode.A) || Input.GetAxis("Horizontal") == -1f)
			{
				quaternion = Quaternion.LookRotation(base.transform.position - vector);
				quaternion = qingxieshenti(quaternion, vector);
				quaternion.eulerAngles -= new Vector3(0f, 90f, 0f);
			}
			else if (Input.GetKey(KeyCode.D) || Input.GetAxis("Horizontal") == 1f)
			{
				quaternion = Quaternion.LookRotation(base.transform.position - vector);
				quaternion = qingxieshenti(quaternion, vector);
				quaternion.eulerAngles += new Vector3(0f, 90f, 0f);
			}
			// The Slerp fraction is dt times the rate. For example, 0.02·18 = 0.36 per step. Rates
			// of 588 and 118 exceed 1 per step, and Slerp clamps that, so the turn becomes
			// instant.
			if (!base.gameObject.GetComponent<caozuo_nan2>().zhuangle)
			{
				switch (state)
				{
				default:
					base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 18f);
					break;
				case PersonAnimation_nan2.Hero_State.attack:
					if (maincc.gamenum == 2 && base.gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.miss)
					{
						base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 588f);
					}
					else
					{
						base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 18f);
					}
					break;
				}
			}
			else
			{
				base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 118f);
			}
		}
	}

	/// <summary>
	/// The same direction choice as zhuan, but it always slerps at rate 188, so at usual step times
	/// it snaps, whatever the state.
	/// </summary>
	public void zhuan_chong()
	{
		if (base.gameObject.GetComponent<caozuo_nan2>().enabled)
		{
			Vector3 vector = new Vector3(target.position.x, base.transform.position.y, target.position.z);
			Quaternion quaternion = default(Quaternion);
			if ((Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A)) || (Input.GetAxis("Vertical") > 0f && Input.GetAxis("Horizontal") < 0f))
			{
				quaternion = Quaternion.LookRotation(base.transform.position - vector);
				quaternion = qingxieshenti(quaternion, vector);
				quaternion.eulerAngles -= new Vector3(0f, 45f, 0f);
			}
			else if ((Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.D)) || (Input.GetAxis("Vertical") > 0f && Input.GetAxis("Horizontal") > 0f))
			{
				quaternion = Quaternion.LookRotation(base.transform.position - vector);
				quaternion = qingxieshenti(quaternion, vector);
				quaternion.eulerAngles += new Vector3(0f, 45f, 0f);
			}
			else if ((Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A)) || (Input.GetAxis("Vertical") < 0f && Input.GetAxis("Horizontal") < 0f))
			{
				quaternion = Quaternion.LookRotation(base.transform.position - vector);
				quaternion = qingxieshenti(quaternion, vector);
				quaternion.eulerAngles -= new Vector3(0f, 135f, 0f);
			}
			else if ((Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D)) || (Input.GetAxis("Vertical") < 0f && Input.GetAxis("Horizontal") > 0f))
			{
				quaternion = Quaternion.LookRotation(base.transform.position - vector);
				quaternion = qingxieshenti(quaternion, vector);
				quaternion.eulerAngles += new Vector3(0f, 135f, 0f);
			}
			else if (Input.GetKey(KeyCode.W) || Input.GetAxis("Vertical") == 1f)
			{
				quaternion = Quaternion.LookRotation(base.transform.position - vector);
				quaternion = qingxieshenti(quaternion, vector);
			}
			else if (Input.GetKey(KeyCode.S) || Input.GetAxis("Vertical") == -1f)
			{
				quaternion = Quaternion.LookRotation(base.transform.position - vector);
				quaternion = qingxieshenti(quaternion, vector);
				quaternion.eulerAngles += new Vector3(0f, 180f, 0f);
			}
			else if (Input.GetKey(KeyCode.A) || Input.GetAxis("Horizontal") == -1f)
			{
				quaternion = Quaternion.LookRotation(base.transform.position - vector);
				quaternion = qingxieshenti(quaternion, vector);
				quaternion.eulerAngles -= new Vector3(0f, 90f, 0f);
			}
			else if (Input.GetKey(KeyCode.D) || Input.GetAxis("Horizontal") == 1f)
			{
				quaternion = Quaternion.LookRotation(base.transform.position - vector);
				quaternion = qingxieshenti(quaternion, vector);
				quaternion.eulerAngles += new Vector3(0f, 90f, 0f);
			}
			base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 188f);
		}
	}

	/// <summary>
	/// Take-off. Vertical speed is set from the clip time, and gravity is off in this state. When
	/// the clip nears its end, it moves to jumpdaiji with zero vertical speed.
	/// </summary>
	private void jump1()
	{
		if (!base.gameObject.GetComponent<caozuo_nan2>().chongfengtiaopd)
		{
			base.gameObject.GetComponent<Animation>().CrossFade("jumpqitiao", qitiaosudu);
			// Example for a standing jump with jumpSpeed 8 and a 0.02 s step: 0.15–0.2 gives 1.04,
			// 0.2–0.25 gives 0.56, 0.25–0.35 gives 0.08, and above 0.35 gives 0.032. The >0.35
			// test comes before the >0.25 test so the windows do not overlap. Before 0.15, y is
			// not written.
			if (GetComponent<Animation>()["jumpqitiao"].time > 0.15f && GetComponent<Animation>()["jumpqitiao"].time < 0.2f)
			{
				moveDirection.y = jumpSpeed * Time.deltaTime * 6.5f;
			}
			else if (GetComponent<Animation>()["jumpqitiao"].time > 0.35f)
			{
				moveDirection.y = jumpSpeed * Time.deltaTime * 0.2f;
				base.gameObject.GetComponent<Animation>()["jumpqitiao"].speed = 1.7f;
			}
			else if (GetComponent<Animation>()["jumpqitiao"].time > 0.25f)
			{
				moveDirection.y = jumpSpeed * Time.deltaTime * 0.5f;
				base.gameObject.GetComponent<Animation>()["jumpqitiao"].speed = 1.5f;
			}
			else if (GetComponent<Animation>()["jumpqitiao"].time > 0.2f)
			{
				moveDirection.y = jumpSpeed * Time.deltaTime * 3.5f;
				base.gameObject.GetComponent<Animation>()["jumpqitiao"].speed = 1.3f;
			}
			else
			{
				base.gameObject.GetComponent<Animation>()["jumpqitiao"].speed = 1.1f;
			}
			if (GetComponent<Animation>()["jumpqitiao"].time > GetComponent<Animation>()["jumpqitiao"].length - 0.1f - fps.ccyanchi)
			{
				state = PersonAnimation_nan2.Hero_State.jumpdaiji;
				moveDirection.y = 0f;
			}
		}
		else
		{
			// This branch follows caozuo_nan2.chongfengtiaopd and uses chongfengqitiao with
			// factors 2.5, 1.5, 0.7 and 0.1 over the same time windows. Its playback slows to 0.5
			// between 0.25 and 0.35.
			base.gameObject.GetComponent<Animation>()["chongfengqitiao"].speed = 1f;
			base.gameObject.GetComponent<Animation>().CrossFade("chongfengqitiao", qitiaosudu);
			if (GetComponent<Animation>()["chongfengqitiao"].time < 0.2f)
			{
				moveDirection.y = jumpSpeed * Time.deltaTime * 2.5f;
			}
			else if (GetComponent<Animation>()["chongfengqitiao"].time > 0.35f)
			{
				moveDirection.y = jumpSpeed * Time.deltaTime * 0.1f;
				base.gameObject.GetComponent<Animation>()["chongfengqitiao"].speed = 1f;
			}
			else if (GetComponent<Animation>()["chongfengqitiao"].time > 0.25f)
			{
				moveDirection.y = jumpSpeed * Time.deltaTime * 0.7f;
				base.gameObject.GetComponent<Animation>()["chongfengqitiao"].speed = 0.5f;
			}
			else if (GetComponent<Animation>()["chongfengqitiao"].time > 0.2f)
			{
				moveDirection.y = jumpSpeed * Time.deltaTime * 1.5f;
				base.gameObject.GetComponent<Animation>()["chongfengqitiao"].speed = 1f;
			}
			if (GetComponent<Animation>()["chongfengqitiao"].time > GetComponent<Animation>()["chongfengqitiao"].length - 0.2f - fps.ccyanchi)
			{
				state = PersonAnimation_nan2.Hero_State.jumpdaiji;
				moveDirection.y = 0f;
			}
		}
	}

	/// <summary>
	/// Plays erliantiao_1 at 1.6 speed and sets vertical speed by clip time: factor 0.1 before 0.3,
	/// 3 up to 0.6, 1.8 up to 0.7 and 1.4 up to 0.8. Gravity is still subtracted afterward in
	/// FixedUpdate.
	/// </summary>
	private void jump2ci()
	{
		base.gameObject.GetComponent<Animation>()["erliantiao_1"].speed = 1.6f;
		GetComponent<Animation>().Play("erliantiao_1");
		if (GetComponent<Animation>()["erliantiao_1"].time < 0.3f)
		{
			moveDirection.y = jumpSpeed * Time.deltaTime * 0.1f;
		}
		else if (GetComponent<Animation>()["erliantiao_1"].time > 0.3f && GetComponent<Animation>()["erliantiao_1"].time < 0.6f)
		{
			moveDirection.y = jumpSpeed * Time.deltaTime * 3f;
		}
		else if (GetComponent<Animation>()["erliantiao_1"].time > 0.6f && GetComponent<Animation>()["erliantiao_1"].time < 0.7f)
		{
			moveDirection.y = jumpSpeed * Time.deltaTime * 1.8f;
		}
		else if (GetComponent<Animation>()["erliantiao_1"].time > 0.7f && GetComponent<Animation>()["erliantiao_1"].time < 0.8f)
		{
			moveDirection.y = jumpSpeed * Time.deltaTime * 1.4f;
		}
		// Returns to the falling state, not to the ground, 0.1 s (plus fps.ccyanchi) before the
		// end.
		if (GetComponent<Animation>()["erliantiao_1"].time > GetComponent<Animation>()["erliantiao_1"].length - 0.1f - fps.ccyanchi)
		{
			state = PersonAnimation_nan2.Hero_State.jumpdaiji;
		}
	}

	/// <summary>
	/// Same timing and factors as jump2ci, applied to the erliantiao_2 clip.
	/// </summary>
	private void jump2ci2()
	{
		base.gameObject.GetComponent<Animation>()["erliantiao_2"].speed = 1.6f;
		GetComponent<Animation>().Play("erliantiao_2");
		if (GetComponent<Animation>()["erliantiao_2"].time < 0.3f)
		{
			moveDirection.y = jumpSpeed * Time.deltaTime * 0.1f;
		}
		else if (GetComponent<Animation>()["erliantiao_2"].time > 0.3f && GetComponent<Animation>()["erliantiao_2"].time < 0.6f)
		{
			moveDirection.y = jumpSpeed * Time.deltaTime * 3f;
		}
		else if (GetComponent<Animation>()["erliantiao_2"].time > 0.6f && GetComponent<Animation>()["erliantiao_2"].time < 0.7f)
		{
			moveDirection.y = jumpSpeed * Time.deltaTime * 1.8f;
		}
		else if (GetComponent<Animation>()["erliantiao_2"].time > 0.7f && GetComponent<Animation>()["erliantiao_2"].time < 0.8f)
		{
			moveDirection.y = jumpSpeed * Time.deltaTime * 1.4f;
		}
		if (GetComponent<Animation>()["erliantiao_2"].time > GetComponent<Animation>()["erliantiao_2"].length - 0.1f - fps.ccyanchi)
		{
			state = PersonAnimation_nan2.Hero_State.jumpdaiji;
		}
	}

	/// <summary>
	/// Falling loop. It picks the normal or chongfeng clip by chongfengtiaopd and waits for the
	/// controller to report ground.
	/// </summary>
	private void jump2()
	{
		if (!base.gameObject.GetComponent<caozuo_nan2>().chongfengtiaopd)
		{
			base.gameObject.GetComponent<Animation>()["jumpdaiji"].speed = 0.8f;
			base.gameObject.GetComponent<Animation>().CrossFade("jumpdaiji", 0.2f);
			if (controller.isGrounded)
			{
				qitiaopd = 1f;
				// A touchdown while kaishiluodi is still positive skips the landing clip and goes
				// straight to idle.
				if (kaishiluodi < 0f)
				{
					state = PersonAnimation_nan2.Hero_State.jumpluodi;
				}
				else
				{
					state = PersonAnimation_nan2.Hero_State.idle;
				}
			}
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["chongfengqitiao_xunhuan"].speed = 1.1f;
			base.gameObject.GetComponent<Animation>().CrossFade("chongfengqitiao_xunhuan", 0.2f);
			if (controller.isGrounded)
			{
				qitiaopd = 1f;
				if (kaishiluodi < 0f)
				{
					state = PersonAnimation_nan2.Hero_State.jumpluodi;
				}
				else
				{
					state = PersonAnimation_nan2.Hero_State.idle;
				}
			}
		}
	}

	/// <summary>
	/// Landing. It zeroes movez, plays jumpluodi, levels pitch and roll, and returns to idle 0.15 s
	/// (plus fps.ccyanchi) before the clip ends.
	/// </summary>
	private void jump3()
	{
		// Both branches do the same thing: on the first call after airborne time, they fix the
		// clip name, reset its speed and clear luodipd.
		if (luodipd != 0f)
		{
			if (luodipd > 4f)
			{
				luodi = "jumpluodi";
				GetComponent<Animation>()[luodi].speed = 1f;
				luodipd = 0f;
			}
			else
			{
				luodi = "jumpluodi";
				GetComponent<Animation>()[luodi].speed = 1f;
				luodipd = 0f;
			}
		}
		movez = 0f;
		GetComponent<Animation>().Play("jumpluodi");
		// Pitch is blended toward 0 and then forced to 0 below, while roll eases by 35° per
		// second.
		base.transform.eulerAngles = Vector3.Lerp(base.transform.eulerAngles, new Vector3(0f, base.transform.eulerAngles.y, base.transform.eulerAngles.z), Time.deltaTime * 10f);
		if (base.transform.eulerAngles.z > 0.1f && base.transform.eulerAngles.z < 90f)
		{
			base.transform.eulerAngles -= new Vector3(0f, 0f, Time.deltaTime * 35f);
		}
		else if (base.transform.eulerAngles.z < 359.9f && base.transform.eulerAngles.z > 270f)
		{
			base.transform.eulerAngles += new Vector3(0f, 0f, Time.deltaTime * 35f);
		}
		base.transform.eulerAngles = new Vector3(0f, base.transform.eulerAngles.y, base.transform.eulerAngles.z);
		// If the clip lookup throws, the catch also goes to idle, so the landing state is left in
		// either case.
		try
		{
			if (GetComponent<Animation>()[luodi].time > GetComponent<Animation>()[luodi].length - 0.15f - fps.ccyanchi)
			{
				state = PersonAnimation_nan2.Hero_State.idle;
			}
		}
		catch
		{
			state = PersonAnimation_nan2.Hero_State.idle;
		}
		xialuotime = 0f;
	}

	/// <summary>
	/// Downward-strike landing. It zeroes movez, clears luodipd, and levels pitch and roll. After
	/// 0.15 s of clip it shrinks the weapon's BoxCollider to 1×1×1 and disables it. It returns to
	/// idle near the end.
	/// </summary>
	private void xiapiluodi()
	{
		movez = 0f;
		GetComponent<Animation>()["kongzhongxiapi_3"].speed = 1f;
		luodipd = 0f;
		GetComponent<Animation>().Play("kongzhongxiapi_3");
		base.transform.eulerAngles = Vector3.Lerp(base.transform.eulerAngles, new Vector3(0f, base.transform.eulerAngles.y, base.transform.eulerAngles.z), Time.deltaTime * 10f);
		if (GetComponent<Animation>()["kongzhongxiapi_3"].time > 0.15f)
		{
			GetComponent<PersonAttack_nan2>().wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			GetComponent<PersonAttack_nan2>().wuqi.GetComponent<BoxCollider>().enabled = false;
		}
		if (base.transform.eulerAngles.z > 0.1f && base.transform.eulerAngles.z < 90f)
		{
			base.transform.eulerAngles -= new Vector3(0f, 0f, Time.deltaTime * 35f);
		}
		else if (base.transform.eulerAngles.z < 359.9f && base.transform.eulerAngles.z > 270f)
		{
			base.transform.eulerAngles += new Vector3(0f, 0f, Time.deltaTime * 35f);
		}
		base.transform.eulerAngles = new Vector3(0f, base.transform.eulerAngles.y, base.transform.eulerAngles.z);
		if (GetComponent<Animation>()["kongzhongxiapi_3"].time > GetComponent<Animation>()["kongzhongxiapi_3"].length - 0.15f - fps.ccyanchi)
		{
			state = PersonAnimation_nan2.Hero_State.idle;
		}
	}

	/// <summary>
	/// Air steering from input. num scales the push; callers pass 0.8–1.5. It writes a forward push
	/// into moveDirection and slowly yaws toward the input direction.
	/// </summary>
	private void jumpfx(float num)
	{
		Vector3 vector = new Vector3(target.position.x, base.transform.position.y, target.position.z);
		Quaternion quaternion = default(Quaternion);
		if ((Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A)) || (Input.GetAxis("Vertical") > 0f && Input.GetAxis("Horizontal") < 0f))
		{
			// Example: jumpSpeed 8, a 0.02 s step and num 1.1 give z = 0.2112 and x = 0.00176
			// before the vector is rotated by the character's facing. Every direction uses the
			// same push, and only the target yaw differs.
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion = qingxieshenti(quaternion, vector);
			quaternion.eulerAngles -= new Vector3(0f, 45f, 0f);
		}
		else if ((Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.D)) || (Input.GetAxis("Vertical") > 0f && Input.GetAxis("Horizontal") > 0f))
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion = qingxieshenti(quaternion, vector);
			quaternion.eulerAngles += new Vector3(0f, 45f, 0f);
		}
		else if ((Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A)) || (Input.GetAxis("Vertical") < 0f && Input.GetAxis("Horizontal") < 0f))
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion = qingxieshenti(quaternion, vector);
			quaternion.eulerAngles -= new Vector3(0f, 135f, 0f);
		}
		else if ((Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D)) || (Input.GetAxis("Vertical") < 0f && Input.GetAxis("Horizontal") > 0f))
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion = qingxieshenti(quaternion, vector);
			quaternion.eulerAngles += new Vector3(0f, 135f, 0f);
		}
		else if (Input.GetKey(KeyCode.W) || Input.GetAxis("Vertical") == 1f)
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion = qingxieshenti(quaternion, vector);
			quaternion.eulerAngles -= new Vector3(0f, 0f, 0f);
		}
		else if (Input.GetKey(KeyCode.S) || Input.GetAxis("Vertical") == -1f)
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion = qingxieshenti(quaternion, vector);
			quaternion.eulerAngles -= new Vector3(0f, 180f, 0f);
		}
		else if (Input.GetKey(KeyCode.A) || Input.GetAxis("Horizontal") == -1f)
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			// The pure A and D cases skip qingxieshenti, so they add no mouse-based roll.
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion.eulerAngles -= new Vector3(0f, 90f, 0f);
		}
		else if (Input.GetKey(KeyCode.D) || Input.GetAxis("Horizontal") == 1f)
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion.eulerAngles += new Vector3(0f, 90f, 0f);
		}
		else
		{
			// With no input, the horizontal parts are cleared and only the vertical part remains.
			moveDirection.z = 0f;
			moveDirection.x = 0f;
		}
		// A rate of 3 gives 0.06 of the remaining turn per 0.02 s step, much slower than the
		// ground turn.
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 3f);
	}

	/// <summary>
	/// Like jumpfx, but the direction comes from caozuo_nan2.chongfengfangxiang. Codes 1–8 match
	/// W+A, W+D, S+A, S+D, W, S, A and D in that order.
	/// </summary>
	private void jumpfxchongfeng(float num)
	{
		Vector3 vector = new Vector3(target.position.x, base.transform.position.y, target.position.z);
		Quaternion quaternion = default(Quaternion);
		if (base.gameObject.GetComponent<caozuo_nan2>().chongfengfangxiang == 1)
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion = qingxieshenti(quaternion, vector);
			quaternion.eulerAngles -= new Vector3(0f, 45f, 0f);
		}
		else if (base.gameObject.GetComponent<caozuo_nan2>().chongfengfangxiang == 2)
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion = qingxieshenti(quaternion, vector);
			quaternion.eulerAngles += new Vector3(0f, 45f, 0f);
		}
		else if (base.gameObject.GetComponent<caozuo_nan2>().chongfengfangxiang == 3)
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion = qingxieshenti(quaternion, vector);
			quaternion.eulerAngles -= new Vector3(0f, 135f, 0f);
		}
		else if (base.gameObject.GetComponent<caozuo_nan2>().chongfengfangxiang == 4)
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion = qingxieshenti(quaternion, vector);
			quaternion.eulerAngles += new Vector3(0f, 135f, 0f);
		}
		else if (base.gameObject.GetComponent<caozuo_nan2>().chongfengfangxiang == 5)
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion = qingxieshenti(quaternion, vector);
			quaternion.eulerAngles -= new Vector3(0f, 0f, 0f);
		}
		else if (base.gameObject.GetComponent<caozuo_nan2>().chongfengfangxiang == 6)
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion = qingxieshenti(quaternion, vector);
			quaternion.eulerAngles -= new Vector3(0f, 180f, 0f);
		}
		else if (base.gameObject.GetComponent<caozuo_nan2>().chongfengfangxiang == 7)
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion.eulerAngles -= new Vector3(0f, 90f, 0f);
		}
		else if (base.gameObject.GetComponent<caozuo_nan2>().chongfengfangxiang == 8)
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			quaternion = Quaternion.LookRotation(base.transform.position - vector);
			quaternion.eulerAngles += new Vector3(0f, 90f, 0f);
		}
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 3f);
	}

	/// <summary>
	/// Adds a roll to rotation from horizontal mouse motion beyond ±0.8. Without such motion it
	/// rebuilds the level facing from cc. In either case pitch is then zeroed.
	/// </summary>
	private Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
	{
		if (Input.GetAxis("mouse x") * 2f > 1.6f)
		{
			// The roll is mouse x · (3 − 5·fps.ccyanchi) · 0.6 while that product stays below 18,
			// and a flat 10° otherwise. Example: mouse x 2 and ccyanchi 0 give a product of 6, so
			// a roll of 3.6°.
			if (Input.GetAxis("mouse x") * (3f - fps.ccyanchi * 5f) < 18f)
			{
				rotation.eulerAngles -= new Vector3(0f, 0f, Input.GetAxis("mouse x") * (3f - fps.ccyanchi * 5f) * 0.6f);
			}
			else
			{
				rotation.eulerAngles -= new Vector3(0f, 0f, 10f);
			}
		}
		else if (Input.GetAxis("mouse x") * 2f < -1.6f)
		{
			if (Input.GetAxis("mouse x") * (-3f + fps.ccyanchi * 5f) < 18f)
			{
				rotation.eulerAngles += new Vector3(0f, 0f, Input.GetAxis("mouse x") * (-3f + fps.ccyanchi * 5f) * 0.6f);
			}
			else
			{
				rotation.eulerAngles += new Vector3(0f, 0f, 10f);
			}
		}
		else
		{
			rotation = Quaternion.LookRotation(base.transform.position - cc);
		}
		rotation.eulerAngles = new Vector3(0f, rotation.eulerAngles.y, rotation.eulerAngles.z);
		return rotation;
	}

	/// <summary>
	/// Faces target_guai while guai.chouhen is nonzero or the AI controller is on, keeping only yaw
	/// so the body stays upright.
	/// </summary>
	public void attackzhuan()
	{
		if (guai.chouhen != 0)
		{
			base.transform.LookAt(target_guai);
			base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
		}
		else if (base.gameObject.GetComponent<caozuo_nan2ai>().enabled)
		{
			base.transform.LookAt(target_guai);
			base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
		}
	}

	/// <summary>
	/// Stops forward drive. The zero takes effect on the next grounded fixed step.
	/// </summary>
	private void die()
	{
		movez = 0f;
	}
}
