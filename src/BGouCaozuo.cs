/*
 * Runs the per-frame fight logic of an AI-driven character against a target Transform. Start sets
 * up the body's appearance and a random appearance delay, shifts the attack threshold cc by
 * difficulty, finds the spine bone and attaches a resource prefab. Update passes through a chain
 * of gates, each of which may return early: the appearance and intro timers, a 0.3 s enter pose,
 * network client mode, stagger and pause conditions. Past those gates it picks BGouAnimation and
 * BGouAttack states from the squared distance and several timers. It also reads and writes the
 * target's PersonAnimation_nan1, PersonAttack_nan1 and PersonHit_nan1 components and static
 * zhuangtai flags, and the static toujipd lock is shared by every instance.
 */
using System;
using UnityEngine;

public class BGouCaozuo : MonoBehaviour
{
	public Transform target;

	public bool julijin;

	public bool nan;

	public bool lianwang;

	public bool xunlu;

	public bool chuchang;

	public bool chuchang_new;

	public bool chuchangpd;

	/// <summary>
	/// Random delay before the appearance effect spawns. Start draws it only when chuchangxl is
	/// set; timechuchang counts up toward it.
	/// </summary>
	private float chuchangtimesuiji;

	public GameObject chuchangxl;

	private Transform[] trancc;

	public GameObject chuchangwuqi;

	private GameObject xj;

	public Transform Bip01_Spine1;

	public GameObject chuchangxj;

	/// <summary>
	/// Set to 1 while this component holds xuetiao_zhujue.jiaohuui on, so the flag is cleared once,
	/// on the first frame the condition stops holding, rather than every frame.
	/// </summary>
	private int zhongjieuipd;

	private float timechuchang;

	private float paihuaizitai;

	private float chuchang_newtime;

	public bool kaichangdh;

	public bool kaichang_paqiang = true;

	public bool kaichang_tiaoyue;

	public bool kaichangover;

	/// <summary>
	/// Drawn as 0 to 0.99 s; timesuiji counts up to it while the jump intro holds the character
	/// idle.
	/// </summary>
	private float tiaoyuetimesuiji;

	private float timesuiji;

	public int zhonglei = 1;

	private float attack1time;

	/// <summary>
	/// Seconds attack1time must exceed before an attack starts in the 8 to 12.5 unit band (0.3 s
	/// more at close range). Start shifts it by difficulty, e.g. 0.5 on hard 6 becomes 0.4 plus a
	/// jitter of -0.20 to +0.19.
	/// </summary>
	public float cc;

	/// <summary>
	/// Attack sequence index: the counter path cycles it through 0 and 1, the close-range path
	/// through 0, 1 and 2, so a value left by one path carries into the other.
	/// </summary>
	private int pugong1num;

	/// <summary>
	/// Seconds since the last wander posture draw. Setting it to 4 while rushing makes the next
	/// wander frame exceed the 2.5 to 3.4 s limit and draw a fresh posture at once.
	/// </summary>
	private float paihuaitime = 3f;

	/// <summary>
	/// Gauge filled while this character defends or is staggered. Above 3.2 it forces a counter and
	/// resets; outside those states it drains.
	/// </summary>
	public float fytime;

	/// <summary>
	/// 0 allows the next counter to be a dodge; after a dodge it is 1 until two counter attacks
	/// have been made.
	/// </summary>
	public float fycishu;

	/// <summary>
	/// Held at 1 during attacks, then counted down (2 per second beyond 8 units, 3 closer) while
	/// the character idles, giving a pause of about 0.5 or 0.33 s after each attack.
	/// </summary>
	private float gongjitimecc;

	private float kaishibudongpd;

	/// <summary>
	/// Squared distance to the target, so every threshold below is a squared length: 64 is 8 units,
	/// 225 is 15, 342.25 is 18.5.
	/// </summary>
	public float dis;

	private RaycastHit hit;

	public float look_yadianna_time;

	/// <summary>
	/// Dodge cooldown meter; it starts at 5, above the 4.5 threshold, so the first dodge is
	/// available at once.
	/// </summary>
	private float duoshantimejg = 5f;

	private float time_youhua;

	/// <summary>
	/// Static, so one lock for all instances: once any instance starts touji, none can start it
	/// again until some instance is staggered or dodges.
	/// </summary>
	public static bool toujipd = false;

	/// <summary>
	/// Kept at 10 while life is under 100 and shixue_bianshen is nonzero (0 under the boss or
	/// transformed flags); it only counts down on frames that reach the decision section.
	/// </summary>
	public float xuruotime;

	public float pomutime;

	private void Start()
	{
		xj = Camera.main.gameObject;
		if (!kaichangdh)
		{
			// Only the default look is toggled; with mod_dagou_pifu set, the body array is left
			// alone here and in Update.
			if (zhuangtai.mod_dagou_pifu == null)
			{
				for (int i = 0; i < GetComponent<BGouAnimation>().body.Length; i++)
				{
					GetComponent<BGouAnimation>().body[i].SetActive(false);
				}
			}
			if (chuchangxl != null)
			{
				// chuchangpd false means the appearance has not spawned yet, which arms the idle
				// wait in Update; if it was already set with no appearance running, the body is
				// shown at once.
				if (!chuchangpd)
				{
					chuchang = true;
				}
				if (chuchangpd && !chuchang && zhuangtai.mod_dagou_pifu == null)
				{
					for (int j = 0; j < GetComponent<BGouAnimation>().body.Length; j++)
					{
						GetComponent<BGouAnimation>().body[j].SetActive(value: true);
					}
				}
				// Scans the whole hierarchy by exact name; destroying inside the loop does not
				// disturb it because the array was captured first and Destroy takes effect at the
				// end of the frame.
				trancc = GetComponentsInChildren<Transform>();
				Transform[] array = trancc;
				foreach (Transform transform in array)
				{
					if (transform.gameObject.name == "guaichu")
					{
						UnityEngine.Object.Destroy(transform.gameObject);
					}
					if (transform.gameObject.name == "guaichu_new")
					{
						UnityEngine.Object.Destroy(transform.gameObject);
					}
					if (transform.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
					{
						chuchangwuqi = transform.gameObject;
						chuchangwuqi.SetActive(value: false);
					}
				}
				// Integer Random.Range excludes the maximum, so the delay is 0.0 to 0.6 s in 0.1 s
				// steps.
				chuchangtimesuiji = UnityEngine.Random.Range(0, 7) * 0.1f;
			}
			else
			{
				// No appearance effect: mark it as done and show the body, so Update never spawns
				// one.
				chuchang = false;
				chuchangpd = true;
				if (zhuangtai.mod_dagou_pifu == null)
				{
					for (int k = 0; k < GetComponent<BGouAnimation>().body.Length; k++)
					{
						GetComponent<BGouAnimation>().body[k].SetActive(value: true);
					}
				}
			}
		}
		// Lower difficulty numbers add more to cc, delaying attacks: hard 1 with cc 0.5 gives 0.75
		// plus the jitter, 0.55 to 0.94. Hard values outside 1 to 6 leave cc unchanged, with no
		// jitter.
		if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
		{
			cc = cc + 0.25f + UnityEngine.Random.Range(-20, 20) * 0.01f;
		}
		else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
		{
			cc = cc + 0.15f + UnityEngine.Random.Range(-20, 20) * 0.01f;
		}
		else if (zhuangtai.hard == 5)
		{
			cc = cc + 0.05f + UnityEngine.Random.Range(-20, 20) * 0.01f;
		}
		else if (zhuangtai.hard == 6)
		{
			cc = cc - 0.1f + UnityEngine.Random.Range(-20, 20) * 0.01f;
		}
		tiaoyuetimesuiji = UnityEngine.Random.Range(0, 100) * 0.01f;
		// If several children carry the name, the last one found wins; if none does, the field
		// keeps its inspector value.
		trancc = GetComponentsInChildren<Transform>();
		Transform[] array2 = trancc;
		foreach (Transform transform2 in array2)
		{
			if (transform2.gameObject.name == "Bip01 Spine1")
			{
				Bip01_Spine1 = transform2;
			}
		}
		GameObject gameObject = UnityEngine.Object.Instantiate(Resources.Load("ditunew/ditu_guai")) as GameObject;
		gameObject.transform.parent = base.gameObject.transform;
		gameObject.GetComponent<gensui_new>().ren = base.gameObject;
	}

	private void Update()
	{
		// For the first 5 s, in the three listed scenes and on every 18th frame, children with no
		// collider or SwiftShadow and not on layer 16 are moved to layer 0; the root object is
		// skipped.
		time_youhua += Time.deltaTime;
		if (time_youhua < 5f)
		{
			if ((zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk") && Time.frameCount % 18 == 0)
			{
				Transform[] componentsInChildren = GetComponentsInChildren<Transform>();
				Transform[] array = componentsInChildren;
				foreach (Transform transform in array)
				{
					if (transform.gameObject != base.gameObject && transform.gameObject.GetComponent<BoxCollider>() == null && transform.gameObject.GetComponent<SphereCollider>() == null && transform.gameObject.GetComponent<CapsuleCollider>() == null && transform.gameObject.GetComponent<MeshCollider>() == null && transform.gameObject.GetComponent<SwiftShadow>() == null && transform.gameObject.layer != 16)
					{
						transform.gameObject.layer = 0;
					}
				}
			}
		}
		// lianwang is true only for a networked client; offline and on the host this instance runs
		// the full AI.
		if (!ralretix.NetMgr.isNetGame)
		{
			lianwang = false;
		}
		else if (ralretix.NetMgr.isHost)
		{
			lianwang = false;
		}
		else
		{
			lianwang = true;
		}
		// Refill per second is 0.075 on hard 1 to 2, 0.3 on 3 to 4 and 0.45 on 5 to 6, so from 0
		// it takes 60, 15 or 10 s to pass 4.5. Other hard values never refill it.
		if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
		{
			duoshantimejg += Time.deltaTime * 0.3f * 0.25f;
		}
		else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
		{
			duoshantimejg += Time.deltaTime * 0.3f;
		}
		else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
		{
			duoshantimejg += Time.deltaTime * 0.3f * 1.5f;
		}
		if (!kaichangdh)
		{
			// Spawns the appearance once, on the frame after the delay has elapsed; chuchangpd
			// blocks a second spawn.
			if (!chuchangpd && timechuchang > chuchangtimesuiji)
			{
				chuchangpd = true;
				GameObject gameObject = UnityEngine.Object.Instantiate(chuchangxl, base.gameObject.transform.position, base.gameObject.transform.rotation);
				if (zhuangtai.mod_dagou_pifu == null)
				{
					gameObject.GetComponent<TongYong_Appear>().Origcc = GetComponent<BGouAnimation>().body;
				}
			}
			// Until the delay passes, the character idles and the rest of Update is skipped.
			if (chuchang)
			{
				timechuchang += Time.deltaTime;
				if (timechuchang < chuchangtimesuiji)
				{
					GetComponent<Animation>().Play("putongdaiji");
					return;
				}
				chuchang = false;
			}
			// After 0.4 s, a set chuchangxj is activated and the rest of Update is skipped on
			// every frame while chuchang_new stays true; with no chuchangxj the flag clears.
			if (chuchang_new)
			{
				chuchang_newtime += Time.deltaTime;
				if (chuchang_newtime > 0.4f)
				{
					if (chuchangxj != null)
					{
						chuchangxj.SetActive(value: true);
						GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
						return;
					}
					chuchang_new = false;
				}
			}
		}
		else
		{
			// Intro path: until kaichangover is set, the character is held in the attack state
			// with the paqiang1 or tiaoyue move, and tiaoyue wins if both flags are set.
			if (!kaichangover)
			{
				GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.attack;
				if (kaichang_paqiang)
				{
					GetComponent<BGouAttack>().state = BGouAttack.Hero_Attack.paqiang1;
				}
				// Keeps the animation state idle for the drawn 0 to 0.99 s, then leaves it as
				// attack; either way nothing else runs this frame.
				if (kaichang_tiaoyue)
				{
					GetComponent<BGouAttack>().state = BGouAttack.Hero_Attack.tiaoyue;
					timesuiji += Time.deltaTime;
					if (timesuiji < tiaoyuetimesuiji)
					{
						GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.idle;
					}
					return;
				}
			}
			if (GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.idle)
			{
				chuchang_newtime += Time.deltaTime;
				if (chuchang_newtime < 0f)
				{
					return;
				}
			}
		}
		// For the first 0.3 s of frames that reach this point, enter001 is forced with its clip
		// time pinned at 1 s, so the character holds that pose before any decision.
		if (kaishibudongpd < 0.3f)
		{
			kaishibudongpd += Time.deltaTime;
			GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.attack;
			GetComponent<BGouAttack>().state = BGouAttack.Hero_Attack.enter001;
			GetComponent<Animation>()["enter001"].time = 1f;
			return;
		}
		// A networked client only mirrors movement: when xunlu is set and the state is die, which
		// the host's chase below sets, it plays the run clip at the game time scale and wraps it
		// when it overruns.
		if (lianwang)
		{
			if (xunlu)
			{
				if (GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.die)
				{
					GetComponent<Animation>().CrossFade("runqiankuai", 0.2f);
					GetComponent<Animation>()["runqiankuai"].speed = 1f * zhuangtai.shijianzanting;
					if (GetComponent<Animation>()["runqiankuai"].time > GetComponent<Animation>()["runqiankuai"].length)
					{
						GetComponent<Animation>()["runqiankuai"].time = 0f;
					}
				}
			}
			return;
		}
		// A deactivated target is replaced by the one on BGouHit.wupin's guai component, and
		// BGouAnimation gets the same one.
		if (!target.gameObject.activeSelf)
		{
			GetComponent<BGouAnimation>().target = base.gameObject.GetComponent<BGouHit>().wupin.GetComponent<guai>().target;
			target = base.gameObject.GetComponent<BGouHit>().wupin.GetComponent<guai>().target;
		}
		// During a QTE, dis keeps its last value.
		if (!zhuangtai.QTEpd)
		{
			dis = Vector3.SqrMagnitude(target.position - base.gameObject.transform.position);
		}
		if (GetComponent<BGouHit>().life < 100f && zhuangtai.shixue_bianshen != 0)
		{
			if (!zhuangtai.qiboss && !zhuangtai.biangou && !zhuangtai.biandagou)
			{
				xuruotime = 10f;
			}
			else
			{
				xuruotime = 0f;
			}
		}
		// 14.44 is 3.8 squared. Near a weakened character the shared interaction UI flag is
		// raised, and pressing the right trigger hands this transform to the target as
		// target_guai_zhongjie.
		if (xuruotime > 0f && dis < 14.44f)
		{
			xuetiao_zhujue.jiaohuui = true;
			zhongjieuipd = 1;
			if (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.RightTrigger_IsPressed)
			{
				target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie = base.gameObject.transform;
			}
		}
		else if (zhongjieuipd == 1)
		{
			xuetiao_zhujue.jiaohuui = false;
			zhongjieuipd = 0;
		}
		// Within 2 units the target's movez is zeroed on every frame.
		if (dis < 4f && target.gameObject.GetComponent<PersonAnimation_nan1>().movez != 0f)
		{
			target.gameObject.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		if (GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.idle || GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.runhou || GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.attack || GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.hit)
		{
			if (GetComponent<UnityEngine.AI.NavMeshAgent>() != null)
			{
				GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
			}
		}
		// The counter gauge fills only while this character is defending (fangyushouji or fangyu)
		// or staggered (hit1, hit2, hit3, hit10).
		if ((GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.hit && GetComponent<BGouHit>().state == BGouHit.Hero_Hit.fangyushouji) || (GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.attack && GetComponent<BGouAttack>().state == BGouAttack.Hero_Attack.fangyu) || (GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.hit && GetComponent<BGouHit>().state == BGouHit.Hero_Hit.hit1) || (GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.hit && GetComponent<BGouHit>().state == BGouHit.Hero_Hit.hit2) || (GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.hit && GetComponent<BGouHit>().state == BGouHit.Hero_Hit.hit3) || (GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.hit && GetComponent<BGouHit>().state == BGouHit.Hero_Hit.hit10))
		{
			// Against the target's listed heavy or charged moves, or alt_antime above 3.5, it
			// fills at 4.5 per second and reaches 3.2 in about 0.71 s.
			if (target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji2 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwuxuli || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_xuli || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong1 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong3 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1 || target.GetComponent<PersonAttack_nan1>().alt_antime > 3.5f || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuli_fangli)
			{
				fytime += Time.deltaTime * 4.5f;
			}
			else if ((GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.hit && GetComponent<BGouHit>().state == BGouHit.Hero_Hit.fangyushouji) || (GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.attack && GetComponent<BGouAttack>().state == BGouAttack.Hero_Attack.fangyu))
			{
				if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
				{
					fytime += Time.deltaTime * 0.7f * 0.86f;
				}
				if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
				{
					fytime += Time.deltaTime * 0.8f * 0.86f;
				}
				if (zhuangtai.hard == 5)
				{
					fytime += Time.deltaTime * 0.85f * 0.86f;
				}
				if (zhuangtai.hard == 6)
				{
					fytime += Time.deltaTime * 0.9f * 0.86f;
				}
			}
			else if ((GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.hit && GetComponent<BGouHit>().state == BGouHit.Hero_Hit.hit1) || (GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.hit && GetComponent<BGouHit>().state == BGouHit.Hero_Hit.hit2) || (GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.hit && GetComponent<BGouHit>().state == BGouHit.Hero_Hit.hit3) || (GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.hit && GetComponent<BGouHit>().state == BGouHit.Hero_Hit.hit10))
			{
				if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
				{
					fytime += Time.deltaTime * 0.7f * 2f * 0.82f;
				}
				if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
				{
					fytime += Time.deltaTime * 0.8f * 2f * 0.82f;
				}
				if (zhuangtai.hard == 5)
				{
					fytime += Time.deltaTime * 0.85f * 2f * 0.82f;
				}
				if (zhuangtai.hard == 6)
				{
					fytime += Time.deltaTime * 0.9f * 2f * 0.82f;
				}
			}
			// Counters happen only for zhonglei 1 and never during hit10. A dodge needs fycishu 0
			// and the target outside its heavy moves; otherwise the counter alternates attack1 and
			// attack2.
			if (fytime > 3.2f && zhonglei == 1 && (GetComponent<BGouAnimation>().state != BGouAnimation.Hero_State.hit || GetComponent<BGouHit>().state != BGouHit.Hero_Hit.hit10))
			{
				fytime = 0f;
				if (GetComponent<BGouAnimation>().state != BGouAnimation.Hero_State.attack && GetComponent<BGouAttack>().state != BGouAttack.Hero_Attack.fangyu && fycishu == 0f && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmzhongji2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luanwuxuli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.qiang_xuli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xuli_fangli)
				{
					GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.attack;
					GetComponent<BGouAttack>().state = BGouAttack.Hero_Attack.duoshan_hou;
					fycishu = 1f;
				}
				else
				{
					GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.attack;
					if (pugong1num == 0)
					{
						GetComponent<BGouAttack>().state = BGouAttack.Hero_Attack.attack1;
					}
					else
					{
						GetComponent<BGouAttack>().state = BGouAttack.Hero_Attack.attack2;
					}
					// After two counter attacks both counters reset, so the next counter may be a
					// dodge again.
					pugong1num++;
					if (pugong1num >= 2)
					{
						pugong1num = 0;
						fycishu = 0f;
					}
				}
			}
		}
		else if (fytime > 0f)
		{
			fytime -= Time.deltaTime * 10.55f;
		}
		else
		{
			fytime = 0f;
		}
		// While staggered no decision is made, and the shared touji lock is released.
		if (GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.hit)
		{
			toujipd = false;
			return;
		}
		// While the target is in a QTE, an interaction, a late death, surrender or revive, or
		// while the game is paused, in dialogue or transformed, the character backs off within 7
		// units and idles farther out.
		if (zhuangtai.QTEpd || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tufujiaohu || (target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu && GetComponent<BGouAttack>().state != BGouAttack.Hero_Attack.touji) || (target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.gameObject.GetComponent<Animation>()["siwang1"].time > 1f) || (target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.gameObject.GetComponent<Animation>()["siwang_quan"].time > 1f) || (target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && target.gameObject.GetComponent<Animation>()["siwang2"].time > 0.8f) || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo_fuhuo || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai1 || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai2 || zhuangtai.duihuapd || zhuangtai.Zantingpd || zhuangtai.biandagou || zhuangtai.biangou)
		{
			if (dis < 49f)
			{
				GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.runhou;
			}
			else
			{
				GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.idle;
			}
			return;
		}
		// gongjitimecc is held at 1 through the attack, so the post-attack pause starts only when
		// the attack ends. No new choice is made while attacking apart from the dodge below.
		if (GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.attack)
		{
			gongjitimecc = 1f;
			if (target.GetComponent<caozuo_nan1>().target_idletime > 2f)
			{
				target.GetComponent<PersonAnimation_nan1>().target_guai = base.gameObject.transform;
			}
			// If the target, locked on this character, swings a real attack while this one is
			// outside attack6, enter001 and a dodge, it dodges once the cooldown exceeds 4.5.
			if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu_fan && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiaohuti && GetComponent<BGouAttack>().state != BGouAttack.Hero_Attack.attack6 && GetComponent<BGouAttack>().state != BGouAttack.Hero_Attack.enter001 && GetComponent<BGouAttack>().state != BGouAttack.Hero_Attack.duoshan_hou && target.GetComponent<PersonAnimation_nan1>().target_guai == base.gameObject.transform)
			{
				if (duoshantimejg > 4.5f && zhonglei == 1)
				{
					duoshantimejg = 0f;
					GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.attack;
					GetComponent<BGouAttack>().state = BGouAttack.Hero_Attack.duoshan_hou;
					toujipd = false;
				}
				return;
			}
			return;
		}
		if (GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.jumpdaiji)
		{
			return;
		}
		if (GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.jumpluodi)
		{
			return;
		}
		if (target.name == "fj" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
		{
			return;
		}
		// Both timers tick only on frames that reach this point.
		xuruotime -= Time.deltaTime;
		pomutime -= Time.deltaTime;
		if (pomutime > 0f)
		{
			GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.pomu;
		}
		else
		{
			// With xunlu set and the target beyond 18.5 units, the NavMeshAgent chases at 8 times
			// the time scale and jiansu, and the die state set here is what networked clients key
			// on.
			if (xunlu)
			{
				if (dis > 342.25f)
				{
					GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
					GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
					GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 8f * zhuangtai.shijianzanting * GetComponent<BGouAnimation>().jiansu;
					GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.die;
					GetComponent<Animation>().CrossFade("runqiankuai", 0.2f);
					GetComponent<Animation>()["runqiankuai"].speed = 1f * zhuangtai.shijianzanting;
					if (GetComponent<Animation>()["runqiankuai"].time > GetComponent<Animation>()["runqiankuai"].length)
					{
						GetComponent<Animation>()["runqiankuai"].time = 0f;
					}
					return;
				}
				// Between 11 and 11.5 units the agent keeps whatever enabled state it had.
				if (!(dis < 132.25f && dis > 121f))
				{
					GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
				}
			}
			else
			{
				GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
			}
			if (zhonglei == 1)
			{
				// Beyond 15 units it rushes in; at exactly 225 no state is chosen this frame.
				if (dis > 225f)
				{
					paihuaitime = 4f;
					GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.runqiankuai;
				}
				else if (dis < 225f)
				{
					if (dis < 81f && zhuangtai.shijianzanting == 1f && GetComponent<BGouHit>().state != BGouHit.Hero_Hit.hit10 && zhuangtai.fenshen <= 0f && zhuangtai.zantingtime <= 0f && (target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji2 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwuxuli || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_xuli || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu1 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu2 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu_fan || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_fangfan || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_fangfan))
					{
						float num = 900f;
						if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
						{
							num = 950f;
						}
						else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
						{
							num = 900f;
						}
						else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
						{
							num = 850f;
						}
						// Random.Range(0, 1000) gives 0 to 999, so each qualifying frame has about
						// a 4.9%, 9.9% or 14.9% chance for hard 1 to 2, 3 to 4 and 5 to 6.
						if (UnityEngine.Random.Range(0, 1000) > num && !toujipd)
						{
							GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.attack;
							GetComponent<BGouAttack>().state = BGouAttack.Hero_Attack.touji;
							fytime = 0f;
							toujipd = true;
							return;
						}
					}
					if (dis > 64f)
					{
						if (gongjitimecc > 0f)
						{
							gongjitimecc -= Time.deltaTime * 2f;
							GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.idle;
						}
						else if (julijin)
						{
							// Every 2.5 to 3.4 s a posture value from 1.6 to 2.9 is drawn; its
							// band picks runyou, runzuo, runhou or runqian.
							paihuaitime += Time.deltaTime;
							if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
							{
								paihuaitime = 0f;
								paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
							}
							if (paihuaizitai < 1.9f)
							{
								GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.runyou;
							}
							else if (paihuaizitai < 2.3f)
							{
								GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.runzuo;
							}
							else if (paihuaizitai < 2.6f)
							{
								GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.runhou;
							}
							else if (paihuaizitai < 3.1f)
							{
								GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.runqian;
							}
							else
							{
								GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.idle;
							}
						}
						else
						{
							paihuaitime = 4f;
							GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.runqiankuai;
						}
						// From 8 to 12.5 units the timer fills at half speed (full above hard 10),
						// and guai.guaiattack_jy holds it at 0. A target in hit2, hit2_1 or hit4
						// sets it to 2, so any cc below 2 fires at once.
						if (dis > 64f && dis < 156.25f)
						{
							if (target.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.hit2 && target.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.hit2_1 && target.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.hit4)
							{
								if (zhuangtai.hard > 10)
								{
									attack1time += Time.deltaTime;
								}
								else if (!guai.guaiattack_jy)
								{
									attack1time += Time.deltaTime * 0.5f;
								}
								else
								{
									attack1time = 0f;
								}
							}
							else
							{
								attack1time = 2f;
							}
							// E.g. cc 0.5 at half speed fires after 1 s: attack2 beyond 10 units,
							// attack3 closer.
							if (attack1time > cc && zhuangtai.life_nan1 > -1000f)
							{
								GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.attack;
								if (dis > 100f)
								{
									GetComponent<BGouAttack>().state = BGouAttack.Hero_Attack.attack2;
								}
								else
								{
									GetComponent<BGouAttack>().state = BGouAttack.Hero_Attack.attack3;
								}
								attack1time = 0f;
							}
						}
						else if (dis > 36f && dis < 64f)
						{
							if (zhuangtai.hard > 10)
							{
								attack1time += Time.deltaTime;
							}
							else if (!guai.guaiattack_jy)
							{
								attack1time += Time.deltaTime;
							}
							else
							{
								attack1time = 0f;
							}
							if (attack1time > cc && zhuangtai.life_nan1 > -1000f)
							{
								GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.attack;
								GetComponent<BGouAttack>().state = BGouAttack.Hero_Attack.attack1;
								attack1time = 0f;
							}
						}
					}
					else if (dis < 0.0025000002f)
					{
						if (gongjitimecc > 0f)
						{
							gongjitimecc -= Time.deltaTime * 3f;
							GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.idle;
						}
						else
						{
							GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.runhou;
						}
						attack1time = 0f;
					}
					else if (dis >= 0.0025000002f && dis <= 64f)
					{
						if (!guai.guaiattack_jy)
						{
							attack1time += Time.deltaTime;
						}
						else
						{
							attack1time = 0f;
						}
						if (attack1time > 0.3f + cc && zhuangtai.life_nan1 > -1000f)
						{
							// Against an airborne fj, 7 frames in 10 skip the attack; the timer is
							// kept, so it retries on the next frame.
							if (!target.gameObject.GetComponent<CharacterController>().isGrounded && target.name == "fj" && UnityEngine.Random.Range(0, 10) > 2)
							{
								return;
							}
							GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.attack;
							// The close-range combo cycles attack1, attack2, duoshan_hou; the
							// counter path also advances pugong1num.
							if (pugong1num == 0)
							{
								GetComponent<BGouAttack>().state = BGouAttack.Hero_Attack.attack1;
							}
							else if (pugong1num == 1)
							{
								GetComponent<BGouAttack>().state = BGouAttack.Hero_Attack.attack2;
							}
							else if (pugong1num == 2)
							{
								GetComponent<BGouAttack>().state = BGouAttack.Hero_Attack.duoshan_hou;
							}
							pugong1num++;
							if (pugong1num == 3)
							{
								pugong1num = 0;
							}
							attack1time = 0f;
						}
						else if (gongjitimecc > 0f)
						{
							gongjitimecc -= Time.deltaTime * 3f;
							GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.idle;
						}
						else
						{
							paihuaitime += Time.deltaTime;
							if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
							{
								paihuaitime = 0f;
								paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
							}
							// Both posture bands pick runhou, so the close-range wander always
							// backs away.
							if (paihuaizitai < 2.3f)
							{
								GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.runhou;
							}
							else
							{
								GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.runhou;
							}
						}
					}
				}
			}
			// Cancels an attack chosen this frame if a ray aimed 1.2 above the target's pivot hits
			// a collider on layer 0, 9, 10 or 14 within 18 units. A touji has already returned and
			// is never cancelled.
			if (Physics.Raycast(base.transform.position, target.position - base.transform.position + new Vector3(0f, 1.2f, 0f), out hit, 18f) && (hit.collider.gameObject.layer == 9 || hit.collider.gameObject.layer == 10 || hit.collider.gameObject.layer == 14 || hit.collider.gameObject.layer == 0) && GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.attack)
			{
				GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.idle;
			}
		}
	}
}
