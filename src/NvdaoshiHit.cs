/*
 * Handles how this enemy reacts to being struck. FixedUpdate first runs AttackUpdate, which acts
 * while NvdaoshiAnimation reports the hit state: it plays the reaction clip chosen by state and
 * feeds per-step movez/movey into NvdaoshiAnimation. When the clip nears its end, control returns
 * to idle or jumpdaiji. FixedUpdate then advances five cooldown timers. When hero nv2 targets this
 * enemy, it also ties the enemy to nv2's rope and lift attacks: pulling nv2 toward nv2zhua_target,
 * pinning the reaction clip and subtracting life once per strike window. The z and y fields carry
 * knockback strength from the code that picks a reaction to the handler that moves the body.
 */
using UnityEngine;

public partial class NvdaoshiHit : MonoBehaviour
{
	/// <summary>
	/// When false, Start turns xiangjitarget to face this enemy.
	/// </summary>
	public bool xuegongpd;
	
	/// <summary>
	/// Point that nv2 is pulled toward during the dmshangtiao1, dmshangtiao2 and zhongjie attacks.
	/// </summary>
	public Transform nv2zhua_target;
	
	/// <summary>
	/// Selects which reaction handler AttackUpdate runs; hit0 matches no case, so no reaction clip
	/// is driven from here.
	/// </summary>
	public Hero_Hit state;

	/// <summary>
	/// Horizontal knockback strength; handlers compute movez = -deltaTime * z * factor, so a
	/// negative value such as -3.5 pushes the body the opposite way to a positive one.
	/// </summary>
	private float z;
	
	/// <summary>
	/// Vertical knockback strength, read by hitfukong and hit6.
	/// </summary>
	private float y = 1;

	private Transform target_ren;

	public GameObject xiangjitarget;
	
	/// <summary>
	/// Latch that lets a strike window in FixedUpdate subtract life only once; it is set on the
	/// strike and cleared after the hero's clip passes the window.
	/// </summary>
	private bool chufa;
	
	private bool laguai;
	
	/// <summary>
	/// Playback speed given to beiji01 while hitdazhao runs.
	/// </summary>
	private float dazhaosudu = 1;

	public GameObject shoujiyinxiao;
	
	public GameObject shoujiyinxiaopeiyin;

	/// <summary>
	/// Each mintime/tm/tmpd triple works the same way: FixedUpdate adds deltaTime to tm until it
	/// exceeds mintime, then sets tmpd true on every step while tm stops growing.
	/// </summary>
	private float mintime = 0.3f;

	private float tm;

	private bool tmpd;

	private float mintime2 = 0.3f;

	private float tm2;

	private bool tmpd2;

	private float mintime3 = 0.3f;

	private float tm3;

	private bool tmpd3;

	private float mintime4 = 0.3f;

	private float tm4;

	private bool tmpd4;

	private float mintime_nv2dingshen = 0.3f;

	private float tm_nv2dingshen;

	private bool tmpd_nv2dingshen;

	public bool qianhoupd;
	
	private float luodilianzhao = 0.35f;

	public GameObject fangyu;

	public GameObject texiao1;

	public GameObject texiao2;

	public GameObject texiao3;

	public GameObject gongtexiao;

	public GameObject huotexiao;

	public GameObject bingtexiao;

	public GameObject xueji1;

	public GameObject xueji2;

	public GameObject xueji3;

	public GameObject siwang;

	public GameObject siwangkong;

	/// <summary>
	/// Kept as is when zhuangtai.hard is not 1, 2 or 3.
	/// </summary>
	public float life = 100f;

	public GameObject wupin;

	public Transform nan1;

	public Transform nan2;

	public Transform nv1;

	public Transform nv2;

	public GameObject[] jian;
				
	public GameObject jian_dingshen;
				
	public GameObject jingyuan;

	private int shoujipeiyinpd;
	Quaternion cc;
	
	private void Start ()
	{
		state = NvdaoshiHit.Hero_Hit.hit0;
		target_ren = GameObject.Find("gongjimubiao").transform;
		// Difficulty picks starting life: hard 1 gives 800, 2 gives 1100, 3 gives 1500.
		if (zhuangtai.hard == 1)
		{
			life = 800f;
		}
		else if (zhuangtai.hard == 2)
		{
			life = 1100f;
		}
		else if (zhuangtai.hard == 3)
		{
			life = 1500f;
		}
		if (!xuegongpd)
		{
			xiangjitarget.transform.LookAt(gameObject.transform);
		}
		// Falls back to loading the finishing-blow effect from Resources when none was assigned.
		if (texiao3 == null)
		{
			texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
		}
	}

	private void Update ()
	{
		// The health bar component is enabled only when the hero the camera follows has this enemy
		// as its target_guai; if that hero is none of nan1, nan2, nv1 or nv2, the component keeps
		// its current state.
		if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv2)
		{
			if (gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
			{
				gameObject.GetComponent<xuetiao_nvdaoshi>().enabled = true;
			}
			else
			{
				gameObject.GetComponent<xuetiao_nvdaoshi>().enabled = false;
			}
		}
		else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan2)
		{
			if (gameObject.transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
			{
				gameObject.GetComponent<xuetiao_nvdaoshi>().enabled = true;
			}
			else
			{
				gameObject.GetComponent<xuetiao_nvdaoshi>().enabled = false;
			}
		}
		else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan1)
		{
			if (gameObject.transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
			{
				gameObject.GetComponent<xuetiao_nvdaoshi>().enabled = true;
			}
			else
			{
				gameObject.GetComponent<xuetiao_nvdaoshi>().enabled = false;
			}
		}
		else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv1)
		{
			if (gameObject.transform == nv1.GetComponent<PersonAnimation_nv1>().target_guai)
			{
				gameObject.GetComponent<xuetiao_nvdaoshi>().enabled = true;
			}
			else
			{
				gameObject.GetComponent<xuetiao_nvdaoshi>().enabled = false;
			}
		}
	}

	private void FixedUpdate ()
	{
		// AttackUpdate runs before the grapple logic below, so handlers read the z and y that the
		// previous step left behind.
		AttackUpdate();
		// Cooldown timers; Time.deltaTime inside FixedUpdate is the fixed step length.
		if (tm > mintime)
		{
			tmpd = true;
		}
		else
		{
			tm += Time.deltaTime;
		}
		if (tm2 > mintime2)
		{
			tmpd2 = true;
		}
		else
		{
			tm2 += Time.deltaTime;
		}
		if (tm3 > mintime3)
		{
			tmpd3 = true;
		}
		else
		{
			tm3 += Time.deltaTime;
		}
		if (tm4 > mintime4)
		{
			tmpd4 = true;
		}
		else
		{
			tm4 += Time.deltaTime;
		}
		if (tm_nv2dingshen > mintime_nv2dingshen)
		{
			tmpd_nv2dingshen = true;
		}
		else
		{
			tm_nv2dingshen += Time.deltaTime;
		}
		// Grapple logic applies only while nv2 and this enemy target each other, and the enemy is
		// either not attacking or is in its fangyu attack state.
		if (gameObject.GetComponent<NvdaoshiCaozuo>().target == nv2 && nv2.GetComponent<PersonAnimation_nv2>().target_guai == gameObject.transform && (!(gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack) || (!(gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu))))
		{
			// During nv2's rope follow-up, once the laguai clip passes 0.02 s, the enemy is held.
			if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.shengzi_genjin && nv2.gameObject.GetComponent<Animation>()["laguai"].time > 0.02f)
			{
				if (GetComponent<CharacterController>().isGrounded)
				{
					// Zero knockback so the held body does not drift.
					z = 0f;
					y = 0f;
					Houzihit1();
					// Pinning the clip at 0.02 s with speed 0.1 keeps the pose near its start for
					// as long as the rope state lasts.
					gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
					gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
				}
				else
				{
					z = 0f;
					y = 0f;
					Houzihit6();
					gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
					gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
				}
			}
			else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1)
			{
				// Lerp factor deltaTime*10 closes a fraction of the gap each step, e.g. 0.2 of the
				// remaining distance at a 0.02 s step.
				if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)
				{
					nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime*10);
				}
				else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.6f)
				{
					// Between 0.2 and 0.6 s the enemy is held in place with z = 1 and no lift.
					y = 0f;
					if (GetComponent<CharacterController>().isGrounded)
					{
						z = 1f;
						Houzihit1();
						gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
						gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
					}
					else
					{
						z = 1f;
						Houzihit6();
						gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
						gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
					}
				}
				else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.8f && !chufa)
				{
					// Single strike between 0.6 and 0.8 s: z = -3.5 reverses the knockback
					// direction and y = 2.3 sets the airborne drop used by hit6.
					chufa = true;
					mintime4 = 0.3f;
					y = 2.3f;
					z = -3.5f;
					Houzihit6();
					// Damage is 20, plus a bonus by pingjia (3 to 7 adds 2.5, 5, 10, 17.5 or 25),
					// plus half of gongjiadd_nv2, plus buff_gongjiadd while either nv2 buff timer
					// runs. Example: pingjia 5 and gongjiadd_nv2 10 with no buff remove 35, taking
					// 800 life to 765.
					life -= 20f;
					if (zhuangtai.pingjia == 3)
					{
						life -= 2.5f;
					}
					else if (zhuangtai.pingjia == 4)
					{
						life -= 5f;
					}
					else if (zhuangtai.pingjia == 5)
					{
						life -= 10f;
					}
					else if (zhuangtai.pingjia == 6)
					{
						life -= 17.5f;
					}
					else if (zhuangtai.pingjia == 7)
					{
						life -= 25f;
					}
					life -= (zhuangtai.gongjiadd_nv2 * 0.5f);
					if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
					{
						life -= zhuangtai.buff_gongjiadd;
					}
					dajitexiao(texiao2, 0f, 0f, 88f, 2.5f);
					// Static flags read by MouseLookcc, set on every strike.
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					// Adds one to the shared combo count and sets lianjidjs to 1.
					lianjicc.lianji += 1f;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 86f, 135f, 55f, 2.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 2.5f);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 6f);
					wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "xiapi_nv2");
					// At zero or below, death is routed through OnTriggerEnter with this enemy's
					// own controller as the collider.
					if (life <= 0f) { OnTriggerEnter(GetComponent<CharacterController>()); }
				}
				else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
				{
					// Clearing the latch after 0.8 s lets the next cycle of the clip strike again.
					chufa = false;
				}
			}
			else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
			{
				// Ground lift: for the first 0.2 s of dimianshangti, nv2 is pulled in and the
				// enemy is held with z = 1.
				if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.2f)
				{
					nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime*10);
					y = 0f;
					if (GetComponent<CharacterController>().isGrounded)
					{
						z = 1f;
						Houzihit1();
						gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
						gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
					}
					else
					{
						z = 1f;
						Houzihit6();
						gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
						gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
					}
				}
				else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.4f && !chufa)
				{
					// Strike between 0.2 and 0.4 s launches the enemy with y = 1 and z = 3.5;
					// damage uses the same formula as the aerial strike.
					chufa = true;
					mintime4 = 0.3f;
					y = 1f;
					z = 3.5f;
					Houzihitfukong();
					life -= 20f;
					if (zhuangtai.pingjia == 3)
					{
						life -= 2.5f;
					}
					else if (zhuangtai.pingjia == 4)
					{
						life -= 5f;
					}
					else if (zhuangtai.pingjia == 5)
					{
						life -= 10f;
					}
					else if (zhuangtai.pingjia == 6)
					{
						life -= 17.5f;
					}
					else if (zhuangtai.pingjia == 7)
					{
						life -= 25f;
					}
					life -= (zhuangtai.gongjiadd_nv2 * 0.5f);
					if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
					{
						life -= zhuangtai.buff_gongjiadd;
					}
					dajitexiao(texiao2, 0f, 0f, 88f, 2.5f);
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					lianjicc.lianji += 1f;
					lianjicc.lianjidjs = 1f;
					dajitexiao(xueji1, 86f, 135f, 55f, 2.5f);
					dajitexiao(xueji2, 178f, 135f, 55f, 2.5f);
					// Lighter camera shake than the aerial strike (1.5 against 2).
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6f);
					wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "shangtiao_nv2");
					if (life <= 0f) { OnTriggerEnter(GetComponent<CharacterController>()); }
				}
				else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.4f)
				{
					chufa = false;
				}
			}
			else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhongjie && nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.9f)
			{
				// During the finisher, nv2 keeps being pulled toward nv2zhua_target until
				// kongzhong_zhongjieji reaches 0.9 s.
				nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime*10);
			}
		}
	}

	private void AttackUpdate ()
	{
		// Reactions run only while NvdaoshiAnimation is in the hit state; the state value picks
		// the handler.
		if (gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.hit)
		{
			switch (state)
			{
			case NvdaoshiHit.Hero_Hit.hit1:
				hit1();
				break;
			case NvdaoshiHit.Hero_Hit.hit2:
				hit2();
				break;
			case NvdaoshiHit.Hero_Hit.hit3:
				hit3();
				break;
			case NvdaoshiHit.Hero_Hit.hit10:
				hit10();
				break;
			case NvdaoshiHit.Hero_Hit.hitfukong:
				hitfukong();
				break;
			case NvdaoshiHit.Hero_Hit.hit6:
				hit6();
				break;
			case NvdaoshiHit.Hero_Hit.hit7:
				hit7();
				break;
			case NvdaoshiHit.Hero_Hit.hitxiapi:
				hitxiapi();
				break;
			case NvdaoshiHit.Hero_Hit.hitdazhao:
				hitdazhao();
				break;
			case NvdaoshiHit.Hero_Hit.fangyushouji:
				fangyushouji();
				break;
			}
		}
		// CursorHit follows nv2's target alone; when nv2 has no target, the component keeps its
		// current state.
		if (nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
		{
			if (nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai == gameObject.transform)
			{
				gameObject.GetComponent<CursorHit>().enabled = true;
			}
			else
			{
				gameObject.GetComponent<CursorHit>().enabled = false;
			}
		}
	}

	/// <summary>
	/// Guarded hit: same pattern as hit1, but the push is only half of z per second.
	/// </summary>
	private void fangyushouji ()
	{
		gameObject.GetComponent<Animation>().Play("fangyushouji");
		gameObject.GetComponent<Animation>()["fangyushouji"].speed = 1f;
		if (gameObject.GetComponent<Animation>()["fangyushouji"].time < 0.2f)
		{
			GetComponent<NvdaoshiAnimation>().zhuan();
		}
		// Constant downward pull of 5 units per second keeps the body grounded.
		GetComponent<NvdaoshiAnimation>().movey = -Time.deltaTime * 5f;
		// Knockback applies only during the first 0.3 s of the clip.
		if (gameObject.GetComponent<Animation>()["fangyushouji"].time > 0f && gameObject.GetComponent<Animation>()["fangyushouji"].time < 0.3f)
		{
			GetComponent<NvdaoshiAnimation>().movez = -Time.deltaTime * z * 0.5f;
		}
		else
		{
			GetComponent<NvdaoshiAnimation>().movez = 0f;
		}
		// The reaction ends 0.1 s plus fps.ccyanchi before the clip's end, then hands control back
		// to idle.
		if (gameObject.GetComponent<Animation>()["fangyushouji"].time > gameObject.GetComponent<Animation>()["fangyushouji"].length - 0.1f - fps.ccyanchi)
		{
			state = NvdaoshiHit.Hero_Hit.hit0;
			gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Each handler calls Play every step, reads the clip's own time to choose movement, and writes
	/// movez/movey for NvdaoshiAnimation to apply.
	/// </summary>
	private void hit1 ()
	{
		gameObject.GetComponent<Animation>().Play("beiji01");
		gameObject.GetComponent<Animation>()["beiji01"].speed = 1f;
		if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
		{
			GetComponent<NvdaoshiAnimation>().zhuan();
		}
		GetComponent<NvdaoshiAnimation>().movey = -Time.deltaTime * 5f;
		// Example: z = 1 at a 0.02 s step gives movez = -0.024 per step for the first 0.3 s.
		if (gameObject.GetComponent<Animation>()["beiji01"].time > 0f && gameObject.GetComponent<Animation>()["beiji01"].time < 0.3f)
		{
			GetComponent<NvdaoshiAnimation>().movez = -Time.deltaTime * z * 1.2f;
		}
		else
		{
			GetComponent<NvdaoshiAnimation>().movez = 0f;
		}
		// Example: a 1.0 s clip with fps.ccyanchi 0.05 ends the reaction at 0.85 s.
		if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
		{
			state = NvdaoshiHit.Hero_Hit.hit0;
			gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Heavy-hit reaction: no vertical movement and a fixed small push that ignores z.
	/// </summary>
	private void hitdazhao ()
	{
		gameObject.GetComponent<Animation>().Play("beiji01");
		gameObject.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
		if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
		{
			GetComponent<NvdaoshiAnimation>().zhuan();
		}
		GetComponent<NvdaoshiAnimation>().movey = 0f;
		GetComponent<NvdaoshiAnimation>().movez = -Time.deltaTime * 0.1f;
		if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
		{
			state = NvdaoshiHit.Hero_Hit.hit0;
			gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.idle;
		}
	}

	private void hit2 ()
	{
		gameObject.GetComponent<Animation>().Play("beiji02");
		gameObject.GetComponent<Animation>()["beiji02"].speed = 1f;
		if (gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
		{
			GetComponent<NvdaoshiAnimation>().zhuan();
		}
		GetComponent<NvdaoshiAnimation>().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation>()["beiji02"].time > 0f && gameObject.GetComponent<Animation>()["beiji02"].time < 0.3f)
		{
			GetComponent<NvdaoshiAnimation>().movez = -Time.deltaTime * z * 1.2f;
		}
		else
		{
			GetComponent<NvdaoshiAnimation>().movez = 0f;
		}
		if (gameObject.GetComponent<Animation>()["beiji02"].time > gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
		{
			state = NvdaoshiHit.Hero_Hit.hit0;
			gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.idle;
		}
	}

	private void hit3 ()
	{
		gameObject.GetComponent<Animation>().Play("beiji03");
		gameObject.GetComponent<Animation>()["beiji03"].speed = 1f;
		if (gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
		{
			GetComponent<NvdaoshiAnimation>().zhuan();
		}
		GetComponent<NvdaoshiAnimation>().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation>()["beiji03"].time > 0f && gameObject.GetComponent<Animation>()["beiji03"].time < 0.35f)
		{
			GetComponent<NvdaoshiAnimation>().movez = -Time.deltaTime * z * 1f;
		}
		else
		{
			GetComponent<NvdaoshiAnimation>().movez = 0f;
		}
		if (gameObject.GetComponent<Animation>()["beiji03"].time > gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
		{
			state = NvdaoshiHit.Hero_Hit.hit0;
			gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Clip speed is 1 for the first 0.2 s, then follows suijiqishen from NvdaoshiAnimation, which
	/// sets how quickly the enemy gets back up.
	/// </summary>
	private void hit10 ()
	{
		gameObject.GetComponent<Animation>().Play("beiji10");
		if (gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
		{
			GetComponent<NvdaoshiAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["beiji10"].speed = 1f;
		}
		else
		{
			gameObject.GetComponent<Animation>()["beiji10"].speed = gameObject.GetComponent<NvdaoshiAnimation>().suijiqishen;
		}
		GetComponent<NvdaoshiAnimation>().movey = -Time.deltaTime * 5f;
		// Longer knockback window (0.55 s) at full z.
		if (gameObject.GetComponent<Animation>()["beiji10"].time > 0f && gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
		{
			GetComponent<NvdaoshiAnimation>().movez = -Time.deltaTime * z;
		}
		else
		{
			GetComponent<NvdaoshiAnimation>().movez = 0f;
		}
		if (gameObject.GetComponent<Animation>()["beiji10"].time > gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi)
		{
			state = NvdaoshiHit.Hero_Hit.hit0;
			gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Launch reaction; every time window below overwrites movey.
	/// </summary>
	private void hitfukong ()
	{
		gameObject.GetComponent<Animation>().Play("beiji_tiao");
		if (gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
		{
			GetComponent<NvdaoshiAnimation>().zhuan();
		}
		GetComponent<NvdaoshiAnimation>().movey = -Time.deltaTime * 5f;
		// Lift falls through 14.5, 11.5, 8.5, 5.5, 2, 0 and -1 times y per second while clip speed
		// drops from 1 to 0.2, stretching the apex. With y = 1 at a 0.02 s step, the first window
		// lifts 0.29 per step.
		if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
		{
			GetComponent<NvdaoshiAnimation>().movez = -Time.deltaTime * 1.5f * z;
			GetComponent<NvdaoshiAnimation>().movey = Time.deltaTime * 14.5f * y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
		}
		else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
		{
			GetComponent<NvdaoshiAnimation>().movez = -Time.deltaTime * 1.5f * z;
			GetComponent<NvdaoshiAnimation>().movey = Time.deltaTime * 11.5f * y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
		}
		else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
		{
			GetComponent<NvdaoshiAnimation>().movez = -Time.deltaTime * 1.5f * z;
			GetComponent<NvdaoshiAnimation>().movey = Time.deltaTime * 8.5f * y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.8f;
		}
		else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.18f)
		{
			GetComponent<NvdaoshiAnimation>().movez = -Time.deltaTime * 1.5f * z;
			GetComponent<NvdaoshiAnimation>().movey = Time.deltaTime * 5.5f * y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.5f;
		}
		else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.18f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
		{
			GetComponent<NvdaoshiAnimation>().movez = -Time.deltaTime * 1.5f * z;
			GetComponent<NvdaoshiAnimation>().movey = Time.deltaTime * 2f * y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.4f;
		}
		else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
		{
			GetComponent<NvdaoshiAnimation>().movez = -Time.deltaTime * 1.5f * z;
			GetComponent<NvdaoshiAnimation>().movey = 0f;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.3f;
		}
		else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.28f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.35f)
		{
			GetComponent<NvdaoshiAnimation>().movez = -Time.deltaTime * 1.5f * z;
			GetComponent<NvdaoshiAnimation>().movey = -Time.deltaTime * 1f * y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.2f;
		}
		else
		{
			GetComponent<NvdaoshiAnimation>().movez = 0f;
			GetComponent<NvdaoshiAnimation>().movey = 0f;
		}
		// Ends by switching NvdaoshiAnimation to jumpdaiji; state stays hitfukong here.
		if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
		{
			GetComponent<NvdaoshiAnimation>().movez = 0f;
			GetComponent<NvdaoshiAnimation>().movey = 0f;
			gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.jumpdaiji;
		}
	}

	/// <summary>
	/// Airborne reaction: its end passes control to jumpdaiji rather than idle.
	/// </summary>
	private void hit6 ()
	{
		gameObject.GetComponent<Animation>().Play("beiji06");
		gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;
		if (gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
		{
			GetComponent<NvdaoshiAnimation>().zhuan();
		}
		// For the first 0.1 s, it drops by y and pushes by 1.2 times z. After the aerial strike (y
		// = 2.3, z = -3.5) at a 0.02 s step, that gives movey -0.046 and movez +0.084.
		if (gameObject.GetComponent<Animation>()["beiji06"].time > 0f && gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
		{
			GetComponent<NvdaoshiAnimation>().movey = -Time.deltaTime * y;
			GetComponent<NvdaoshiAnimation>().movez = -Time.deltaTime * z * 1.2f;
		}
		else
		{
			GetComponent<NvdaoshiAnimation>().movey = 0f;
			GetComponent<NvdaoshiAnimation>().movez = 0f;
		}
		// Resets state to hit0 so AttackUpdate stops driving this clip.
		if (gameObject.GetComponent<Animation>()["beiji06"].time > gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
		{
			state = NvdaoshiHit.Hero_Hit.hit0;
			gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.jumpdaiji;
		}
	}
}
