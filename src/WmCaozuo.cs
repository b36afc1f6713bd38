/*
 * Runs one enemy's combat decisions each frame by writing state values into the sibling
 * WmAnimation, WmAttack and WmHit components and by reading the target's PersonAnimation_nan1,
 * PersonAttack_nan1 and PersonHit_nan1 states. Start prepares the appear sequence, removes or
 * hides some child objects, shifts the attack threshold cc by zhuangtai.hard and finds the spine
 * bone. Update is a chain of early returns: appear delay, target refresh, weakened timers, a short
 * start freeze, death, a guard-pressure meter (fytime) that can trigger counters, reactions while
 * attacking, global pauses and navmesh pursuit. Last comes one of three zhonglei branches (10, 20,
 * 30), which wander and pick attacks from a rotating step sequence. The Animation component is
 * driven directly only in the appear, start-freeze, pursuit and counter paths; everything else is
 * state writes.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

public class WmCaozuo : MonoBehaviour
{

	/// <summary>
	/// Selects the behaviour branch. Update tests the values 2, 3, 10, 20 and 30, plus 0 for the
	/// pause check. With the default 1 only the shared logic runs and no wander or attack branch
	/// matches.
	/// </summary>
	public int zhonglei = 1;
    public bool baohuopd;
    public bool yinshenpd;
    /// <summary>
    /// Only read with zhonglei 3: once zhuangtai.life_nan1 reaches zero, wudijuqing is activated if
    /// it is assigned.
    /// </summary>
    public bool wudi;
    public GameObject wudijuqing;
    /// <summary>
    /// While positive and the object is not attacking, Update counts this down and forces the xuruo
    /// state, then returns before any other decision. pomutime only counts down inside that same
    /// block.
    /// </summary>
    public float xuruotime;
    public float pomutime;
    /// <summary>
    /// When set, the enemy follows the target on the NavMeshAgent once it is farther than 11.5
    /// units. When clear, the agent is switched off every frame that reaches the pursuit step.
    /// </summary>
    public bool xunlu;
    /// <summary>
    /// While true, Update holds the idle animation until timechuchang passes chuchangtimesuiji.
    /// After that, this flag is cleared for good.
    /// </summary>
    public bool chuchang;
    private float timechuchang;
    public Transform target;
    public bool julijin;
    public GameObject chuchangxl;
    /// <summary>
    /// Becomes true once the chuchangxl effect has been spawned, so the spawn happens at most once.
    /// Start presets it to true when there is no appear effect.
    /// </summary>
    public bool chuchangpd;
    /// <summary>
    /// A random appear delay of 0.0 to 1.4 seconds, because the integer Random.Range(0, 15) gives 0
    /// to 14, which is then scaled by 0.1.
    /// </summary>
    private float chuchangtimesuiji;
    private Transform[] trancc;
    public GameObject chuchangwuqi;
    private GameObject xj;
    public Transform Bip01_Spine1;
    /// <summary>
    /// Accumulates wander time. Starting at 3 and being set to 4 while out of range makes it exceed
    /// the 2.5 to 3.4 re-roll limit, so paihuaizitai is rolled on the first wander frame.
    /// </summary>
    private float paihuaitime = 3f;
    private float paihuaizitai;
    /// <summary>
    /// Added to the 2.15 second attack wait. Start shifts it by difficulty; for example, cc 0 on
    /// hard 1 becomes 0.25, so picks wait 2.4 seconds.
    /// </summary>
    public float cc;
    /// <summary>
    /// Seconds since the last attack pick. The zhonglei branches raise it toward the threshold, and
    /// counters set it to 5 or 2.58 to change when the next pick happens.
    /// </summary>
    public float attack1time;
    /// <summary>
    /// Counts the first 0.3 seconds after the appear phase. During that time the enemy is forced to
    /// idle.
    /// </summary>
    private float kaishibudongpd;
    public bool kaichang_paqiang = true;
    /// <summary>
    /// Dodge readiness for zhonglei 30. It starts at 5 and a dodge needs more than 6.6. The growth
    /// rate depends on difficulty: at hard 3 it grows 0.5 per second, so the first dodge is ready
    /// after 3.2 seconds; at hard 1 it grows 0.125 per second, taking 12.8 seconds.
    /// </summary>
    private float duoshantimejg = 5f;
    public bool nan;
    public GameObject chuchangxj;
    /// <summary>
    /// When set, after 0.4 seconds chuchangxj is activated and idle is cross-faded every frame for
    /// as long as chuchangxj still exists. Once it is gone, the flag clears.
    /// </summary>
    public bool chuchang_new;
    private float chuchang_newtime;
    /// <summary>
    /// When true, Start skips all appear setup and Update uses the chuchang_newtime gate in place
    /// of the appear timers.
    /// </summary>
    public bool kaichangdh;
    public bool kaichang_tiaoyue;
    public bool kaichangover;
    private float tiaoyuetimesuiji;
    private float timesuiji;
    /// <summary>
    /// Position in the attack step sequence. It wraps to 0 at 4 for zhonglei 10 and 20, and at 3
    /// for zhonglei 30.
    /// </summary>
    public int pugong1num = 0;
    /// <summary>
    /// Alternates the zhonglei 30 dodge between duoshan_youshunyi (0) and duoshan_zuoshunyi (1).
    /// </summary>
    public int pugong2num = 0;
    /// <summary>
    /// Guard-pressure meter. It fills while guarding, while being hit or when the target uses
    /// listed heavy attacks, and drains fast otherwise. Crossing 2.58, 3.18 or 3.58 triggers a
    /// counter that depends on zhonglei.
    /// </summary>
    public float fytime;
    private float dicitime = 5f;
    /// <summary>
    /// Distance to the target. It is not refreshed while zhuangtai.QTEpd is set, so the last value
    /// is kept.
    /// </summary>
    public float dis;
    /// <summary>
    /// Head-look blend. It ramps at 1.18 per second up to 1, reaching 1 after about 0.85 seconds.
    /// </summary>
    private float headcc = 0;
    /// <summary>
    /// Cycles 0, 1, 2 to choose attack10, attack8 and attack9 in turn in step 2 of zhonglei 30.
    /// </summary>
    private int qufen8he10 = 0;

	private void Start()
	{
        // The main camera object is cached here. The wander code later compares its forward
        // direction with this object's forward direction.
        xj = Camera.main.gameObject;
		if (!kaichangdh)
		{
			// The body stays hidden until the appear effect shows it. The else branch below shows
			// it at once when there is no effect.
			gameObject.GetComponent<WmAnimation>().body.SetActive(false);
			if (chuchangxl != null)
			{
				// An unset chuchangpd means the appear effect has not run, so Update waits out the
				// random delay before spawning it.
				if (!chuchangpd)
				{
					chuchang = true;
				}
				if (chuchangpd && !chuchang)
				{
					gameObject.GetComponent<WmAnimation>().body.SetActive(true);
				}
				// Destroys the children named guaichu and guaichu_new, and hides the weapon child
				// with the long mesh name while the appear plays. If several children match, the
				// weapon reference ends up on the last one found.
				trancc = gameObject.GetComponentsInChildren<Transform>();
				Transform[] array = trancc;
				foreach (Transform transform in array)
				{
					if (transform.gameObject.name == "guaichu")
					{
						Destroy(transform.gameObject);
					}
					if (transform.gameObject.name == "guaichu_new")
					{
						Destroy(transform.gameObject);
					}
					if (transform.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
					{
						chuchangwuqi = transform.gameObject;
						chuchangwuqi.SetActive(false);
					}
				}
				chuchangtimesuiji = Random.Range(0, 15) * 0.1f;
			}
			else
			{
				chuchang = false;
				chuchangpd = true;
				gameObject.GetComponent<WmAnimation>().body.SetActive(true);
			}
		}
		// Shifts the attack wait by difficulty: hard 1–2 add 0.25, hard 3–4 add 0.1, hard 5 leaves
		// cc as it is, and hard 6 subtracts 0.1. Other values leave it unchanged.
		if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
		{
			cc += 0.25f;
		}
		else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
		{
			cc += 0.1f;
		}
		else if (zhuangtai.hard == 5)
		{
			cc = cc;
		}
		else if (zhuangtai.hard == 6)
		{
			cc -= 0.1f;
		}
		tiaoyuetimesuiji = Random.Range(0, 100) * 0.01f;
		// Searches every child again for the spine bone. The null test keeps the first match and
		// leaves an inspector-assigned bone untouched.
		trancc = gameObject.GetComponentsInChildren<Transform>();
		Transform[] array2 = trancc;
		foreach (Transform transform2 in array2)
		{
			if (transform2.gameObject.name == "Bip001 Spine1" && Bip01_Spine1 == null)
			{
				Bip01_Spine1 = transform2;
			}
		}
	}

    private void Update()
    {
        // Grows dodge readiness by difficulty: 0.125 per second on hard 1–2, 0.5 on hard 3–4, and
        // 0.75 on hard 5–6. Other hard values do not grow it at all.
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            duoshantimejg += Time.deltaTime * 0.5f * 0.25f;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            duoshantimejg += Time.deltaTime * 0.5f;
        }
        else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
        {
            duoshantimejg += Time.deltaTime * 0.5f * 1.5f;
        }
        // Head look is enabled only in state 0 or runqianman. Any other state resets headcc to 0,
        // so the next look ramps in again from nothing.
        if (gameObject.GetComponent<HeadLookController>())
        {
            if (gameObject.GetComponent<WmAnimation>().state == 0 || gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.runqianman)
            {
                headcc += Time.deltaTime * 1.18f;
                if (headcc > 1)
                {
                    headcc = 1;
                }
                gameObject.GetComponent<HeadLookController>().effect = headcc;
                gameObject.GetComponent<HeadLookController>().enabled = true;
            }
            else
            {
                headcc = 0;
                gameObject.GetComponent<HeadLookController>().effect = headcc;
                gameObject.GetComponent<HeadLookController>().enabled = false;
            }
        }
        // While the P key is held, every decision below is skipped for that frame.
        if (Input.GetKey(KeyCode.P))
        {
            return;
        }
        if (!kaichangdh)
        {
            // The spawn check runs before the timer update below, so the effect appears on the
            // frame after timechuchang passes the delay. The effect receives the body object as
            // its Orig.
            if (!chuchangpd && timechuchang > chuchangtimesuiji)
            {
                chuchangpd = true;
                GameObject obj = Object.Instantiate(chuchangxl, gameObject.transform.position, gameObject.transform.rotation);
                obj.GetComponent<TongYong_Appear>().Orig = gameObject.GetComponent<WmAnimation>().body;
            }
            if (chuchang)
            {
                timechuchang += Time.deltaTime;
                if (timechuchang < chuchangtimesuiji)
                {
                    gameObject.GetComponent<Animation>().Play("idle");
                    return;
                }
                chuchang = false;
            }
            // chuchangxj is cast to bool, which uses Unity's object check, so a destroyed object
            // ends the hold and clears the flag.
            if (chuchang_new)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime > 0.4f)
                {
                    if ((bool)chuchangxj)
                    {
                        chuchangxj.SetActive(true);
                        gameObject.GetComponent<Animation>().CrossFade("idle", 0.2f);
                        return;
                    }
                    chuchang_new = false;
                }
            }
        }
        else
        {
            // With kaichangdh set, state 0 frames advance chuchang_newtime and hold only while it
            // is negative. For example, a value of -1 holds for one second of state 0.
            if (gameObject.GetComponent<WmAnimation>().state == 0)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime < 0f)
                {
                    return;
                }
            }
        }
        // When the current target is deactivated, the target held by the guai component on
        // WmHit.wupin replaces it. WmAnimation receives the same target so that both scripts stay
        // in step.
        if (!target.gameObject.activeSelf)
        {
            base.GetComponent<WmAnimation>().target = gameObject.GetComponent<WmHit>().wupin.GetComponent<guai>().target;
            target = gameObject.GetComponent<WmHit>().wupin.GetComponent<guai>().target;
        }
        if (!zhuangtai.QTEpd)
        {
            dis = Vector3.Distance(target.position, gameObject.transform.position);
        }
        // Weakened phase. pomu is written after xuruo, so it wins while both timers are positive,
        // and a hit state is never overwritten. The return means no AI runs until xuruotime runs
        // out or an attack begins.
        if (gameObject.GetComponent<WmAnimation>().state != WmAnimation.Hero_State.attack && xuruotime > 0f)
        {
            xuruotime -= Time.deltaTime;
            if (xuruotime > 0f && gameObject.GetComponent<WmAnimation>().state != WmAnimation.Hero_State.hit)
            {
                gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.xuruo;
            }
            pomutime -= Time.deltaTime;
            if (pomutime > 0f && gameObject.GetComponent<WmAnimation>().state != WmAnimation.Hero_State.hit)
            {
                gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.pomu;
            }
            return;
        }
        // In idle (0), runhou, attack and hit, the agent is switched off so it does not move the
        // body during those states.
        if (gameObject.GetComponent<WmAnimation>().state == 0 || gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.runhou || gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.attack || gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit)
        {
            if ((bool)GetComponent<UnityEngine.AI.NavMeshAgent>())
            {
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            }
        }
        // Forces idle for the first 0.3 seconds that reach this point. This runs after the appear
        // gates, so the freeze starts once the appear is over.
        if (kaishibudongpd < 0.3f)
        {
            kaishibudongpd += Time.deltaTime;
            gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
            gameObject.GetComponent<Animation>().CrossFade("idle", 0.2f);
            return;
        }
        if (gameObject.GetComponent<WmHit>().life <= 0f)
        {
            return;
        }
        // A hit of type fangyuzhongshouji clears the pressure meter before the accumulation below.
        if (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit && gameObject.GetComponent<WmHit>().state == WmHit.Hero_Hit.fangyuzhongshouji)
        {
            fytime = 0f;
        }
        // Adds to fytime while guarding or in hit1/2/3/10. Listed heavy target attacks, or
        // alt_antime above 3.5, add 3.7 per second. Otherwise guarding adds 0.672 to 0.864 per
        // second and hits add about 1.14 to 1.37 per second, rising with difficulty. For example,
        // guarding on hard 3 reaches 2.58 after about 3.4 seconds.
        if (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit && gameObject.GetComponent<WmHit>().state == WmHit.Hero_Hit.fangyushouji || (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.attack && gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.fangyu) || (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit && gameObject.GetComponent<WmHit>().state == WmHit.Hero_Hit.hit1) || (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit && gameObject.GetComponent<WmHit>().state == WmHit.Hero_Hit.hit2) || (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit && gameObject.GetComponent<WmHit>().state == WmHit.Hero_Hit.hit3) || (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit && gameObject.GetComponent<WmHit>().state == WmHit.Hero_Hit.hit10))
        {
            if (target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji2 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwuxuli || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_xuli || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong1 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong3 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1 || target.GetComponent<PersonAttack_nan1>().alt_antime > 3.5f || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuli_fangli)
            {
                fytime += Time.deltaTime * 3.7f;
            }
            else if ((gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit && gameObject.GetComponent<WmHit>().state == WmHit.Hero_Hit.fangyushouji) || (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.attack && gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.fangyu))
            {
                if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                {
                    fytime += Time.deltaTime * 0.7f * 0.96f;
                }
                if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                {
                    fytime += Time.deltaTime * 0.8f * 0.96f;
                }
                if (zhuangtai.hard == 5)
                {
                    fytime += Time.deltaTime * 0.85f * 0.96f;
                }
                if (zhuangtai.hard == 6)
                {
                    fytime += Time.deltaTime * 0.9f * 0.96f;
                }
            }
            else if ((gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit && gameObject.GetComponent<WmHit>().state == WmHit.Hero_Hit.hit1) || (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit && gameObject.GetComponent<WmHit>().state == WmHit.Hero_Hit.hit2) || (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit && gameObject.GetComponent<WmHit>().state == WmHit.Hero_Hit.hit3) || (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit && gameObject.GetComponent<WmHit>().state == WmHit.Hero_Hit.hit10))
            {
                if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                {
                    fytime += Time.deltaTime * 0.75f * 2f * 0.76f;
                }
                if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                {
                    fytime += Time.deltaTime * 0.8f * 2f * 0.76f;
                }
                if (zhuangtai.hard == 5)
                {
                    fytime += Time.deltaTime * 0.85f * 2f * 0.76f;
                }
                if (zhuangtai.hard == 6)
                {
                    fytime += Time.deltaTime * 0.9f * 2f * 0.76f;
                }
            }
            // While a beiji10 hit is still before 0.88 seconds, the frame returns with no counter.
            // Above 2.58 while guarding the enemy answers with fangfan1. Above 3.18 while not
            // guarding it plays fangfan2 from 0.158 seconds, and attack1time 5 means the next pick
            // needs no further wait.
            if (fytime > 2f && zhonglei == 10)
            {
                if (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit && gameObject.GetComponent<WmHit>().state == WmHit.Hero_Hit.hit10 && gameObject.GetComponent<Animation>()["beiji10"].time < 0.88f)
                {
                    return;
                }
                if (fytime > 2.58f && ((gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit && gameObject.GetComponent<WmHit>().state == WmHit.Hero_Hit.fangyushouji) || (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.attack && gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.fangyu)))
                {
                    gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.fangfan1;
                    fytime = 0f;
                }
                if (fytime > 3.18f && (gameObject.GetComponent<WmAnimation>().state != WmAnimation.Hero_State.hit || gameObject.GetComponent<WmHit>().state != WmHit.Hero_Hit.fangyushouji) && (gameObject.GetComponent<WmAnimation>().state != WmAnimation.Hero_State.attack || gameObject.GetComponent<WmAttack>().state != WmAttack.Hero_Attack.fangyu))
                {
                    gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.fangfan2;
                    gameObject.GetComponent<Animation>()["fangfan2"].time = 0.158f;
                    attack1time = 5f;
                    fytime = 0f;
                }
            }
            else if (fytime > 2f && zhonglei == 20)
            {
                if (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit && gameObject.GetComponent<WmHit>().state == WmHit.Hero_Hit.hit10 && gameObject.GetComponent<Animation>()["beiji10"].time < 0.88f)
                {
                    return;
                }
                if (fytime > 3.58f)
                {
                    gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_hou;
                    attack1time = 5f;
                    fytime = 0f;
                }
            }
            else if (fytime > 2f && zhonglei == 30 && !yinshenpd)
            {
                if (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit && gameObject.GetComponent<WmHit>().state == WmHit.Hero_Hit.hit10 && gameObject.GetComponent<Animation>()["beiji10"].time < 0.88f)
                {
                    return;
                }
                if (fytime > 3.58f)
                {
                    gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.fangfan2;
                    gameObject.GetComponent<Animation>()["fangfan2"].time = 0.158f;
                    fytime = 0f;
                }
            }
        }
        else if (fytime > 0f)
        {
            fytime -= Time.deltaTime * 10.85f;
        }
        else
        {
            fytime = 0f;
        }


        // Beyond this point nothing runs while in a hit state. The pressure meter above is the
        // only decision taken during hits.
        if (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit)
        {
            return;
        }
        if (zhonglei == 3 && wudi && zhuangtai.life_nan1 <= 0f && (bool)wudijuqing)
        {
            wudijuqing.SetActive(true);
        }
        // While attacking, the only changes are reactions. Every path inside ends in a return, so
        // the wander and pick code below never runs mid-attack.
        if (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.attack)
        {
            // When the target named fj has been idle for more than 2 seconds, this enemy is
            // written into its target_guai. The reaction check below requires that link.
            if (target.name == "fj" && target.GetComponent<caozuo_nan1>().target_idletime > 2f)
            {
                target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
            }
            // React only when the target is within 7 units and attacking in a state outside the
            // excluded list, targets this enemy, this enemy is not already dodging, and yinshenpd
            // is clear.
            if (dis < 7f && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shiqu && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kaixiangzi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiaohuti && gameObject.GetComponent<WmAttack>().state != WmAttack.Hero_Attack.duoshan_hou && gameObject.GetComponent<WmAttack>().state != WmAttack.Hero_Attack.duoshan_qian && gameObject.GetComponent<WmAttack>().state != WmAttack.Hero_Attack.duoshan_zuo && gameObject.GetComponent<WmAttack>().state != WmAttack.Hero_Attack.duoshan_you && target.GetComponent<PersonAnimation_nan1>().target_guai == gameObject.transform && !yinshenpd)
            {
                // zhonglei 30 spends its dodge readiness on an alternating dodge, and attack1time
                // 2.58 makes the next pick come soon after it.
                if (duoshantimejg > 6.6f && zhonglei == 30)
                {
                    duoshantimejg = 0f;
                    gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                    if (pugong2num == 0)
                    {
                        gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_youshunyi;
                    }
                    else if (pugong2num == 1)
                    {
                        gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_zuoshunyi;
                    }
                    attack1time = 2.58f;
                    pugong2num++;
                    if (pugong2num == 2)
                    {
                        pugong2num = 0;
                    }
                }
                // zhonglei 10 cancels its current attack into a guard once the clip has passed the
                // listed point. For example, gongji02 must be past 1.88 seconds; earlier in the
                // clip the attack continues.
                if (zhonglei == 10)
                {
                    if ((gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.attack1 && gameObject.GetComponent<Animation>()["gongji01"].time > 3.8f) || (gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.attack2 && gameObject.GetComponent<Animation>()["gongji02"].time > 1.88f) || (gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.attack4 && gameObject.GetComponent<Animation>()["gongji04new"].time > 2.5f) || (gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.attack5 && gameObject.GetComponent<Animation>()["gongji05"].time > 3.318f) || (gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.attack6 && gameObject.GetComponent<Animation>()["gongji06"].time > 3.58f))
                    {
                        gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                        gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.fangyu;
                        return;
                    }
                }
                else if (zhonglei == 2 && ((gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.attack1 && gameObject.GetComponent<Animation>()["gongji01"].time > 3.8f) || (gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.attack2 && gameObject.GetComponent<Animation>()["gongji02"].time > 1.88f) || (gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.attack4 && gameObject.GetComponent<Animation>()["gongji04new"].time > 2.5f) || (gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.attack5 && gameObject.GetComponent<Animation>()["gongji05"].time > 3.318f) || (gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.attack6 && gameObject.GetComponent<Animation>()["gongji06"].time > 3.58f)))
                {
                    gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_hou;
                    return;
                }
                return;
            }
            if (dis < 7f && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shiqu && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kaixiangzi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiaohuti && gameObject.GetComponent<WmAttack>().state != WmAttack.Hero_Attack.duoshan_hou && gameObject.GetComponent<WmAttack>().state != WmAttack.Hero_Attack.duoshan_qian && gameObject.GetComponent<WmAttack>().state != WmAttack.Hero_Attack.duoshan_zuo && gameObject.GetComponent<WmAttack>().state != WmAttack.Hero_Attack.duoshan_you && target.GetComponent<PersonAnimation_nan1>().target_guai == gameObject.transform && !yinshenpd && duoshantimejg > 6.6f && zhonglei == 30)
            {
                duoshantimejg = 0f;
                gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                if (pugong2num == 0)
                {
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_youshunyi;
                }
                else if (pugong2num == 1)
                {
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_zuoshunyi;
                }
                attack1time = 2.58f;
                pugong2num++;
                if (pugong2num == 2)
                {
                    pugong2num = 0;
                }
                return;
            }
            // During attack1 or attack6 with the target beyond 12.58 units, a dodge is picked from
            // the integers 0 to 99: 0–24 gives forward, 25–49 back, 50–74 left and 75–99 right.
            if (zhonglei == 10 || zhonglei == 20)
            {
                if (gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.attack1 || gameObject.GetComponent<WmAttack>().state == WmAttack.Hero_Attack.attack6)
                {
                    if (dis > 12.58f)
                    {
                        gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                        float suiji = Random.Range(0, 100);
                        if (suiji < 25f)
                        {
                            gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_qian;
                            return;
                        }
                        if (suiji < 50f)
                        {
                            gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_hou;
                            return;
                        }
                        if (suiji < 75f)
                        {
                            gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_zuo;
                            return;
                        }
                        gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_you;
                    }
                }
            }
            return;
        }
        // Every non-zero zhonglei drops to idle during a QTE, while the target plays one of the
        // listed hit interactions, after the target's death, or during dialogue or pause.
        if (zhonglei != 0)
        {
            if (zhuangtai.QTEpd || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tufujiaohu || zhuangtai.life_nan1 <= 0f || zhuangtai.duihuapd || zhuangtai.Zantingpd)
            {
                gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
                return;
            }
        }
        if (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.jumpdaiji)
        {
            return;
        }
        if (gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.jumpluodi)
        {
            return;
        }
        if (target.name == "fj" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
        {
            return;
        }
        // Beyond 11.5 units the agent chases at 5 times zhuangtai.shijianzanting and plays zouqian
        // at the same scale. Between 11 and 11.5 the agent is left as it was on the previous
        // frame, so it does not toggle at the boundary.
        if (xunlu)
        {
            if (dis > 11.5f)
            {
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
                GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 5f * zhuangtai.shijianzanting;
                gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.die;
                gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * zhuangtai.shijianzanting;
                return;
            }
            if (dis < 11.5f && dis > 11f)
            {
            }
            else
            {
                this.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            }
        }
        else
        {
            this.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        }

		// Beyond 18.58 units the enemy runs straight at the target. Between 17.58 and 18.58
		// neither distance block writes a state, so the previous state carries over.
		if (zhonglei == 10)
		{
			if (dis > 18.58f)
			{
				paihuaitime = 4f;
				gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqian;
			}
			else
			{
				if (dis > 3.5f && dis < 17.58f)
				{
					// The angle between this object's forward and the camera's forward chooses
					// between two tables. paihuaizitai is re-rolled to 1.6–2.9 whenever
					// paihuaitime passes a fresh 2.5–3.4 second limit.
					if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 100f)
					{
						paihuaitime += Time.deltaTime;
						if (paihuaitime > Random.Range(25, 35) * 0.1f)
						{
							paihuaitime = 0f;
							paihuaizitai = Random.Range(16, 30) * 0.1f;
						}
						if (paihuaizitai < 1.9f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
						else if (paihuaizitai < 2.3f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
						else if (paihuaizitai < 2.6f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
						else if (paihuaizitai < 3.1f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
						else
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
					}
					else
					{
						paihuaitime += Time.deltaTime;
						if (paihuaitime > Random.Range(25, 35) * 0.1f)
						{
							paihuaitime = 0f;
							paihuaizitai = Random.Range(16, 30) * 0.1f;
						}
						if (paihuaizitai < 1.9f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
						else if (paihuaizitai < 2.3f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
						else if (paihuaizitai < 2.6f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
						else if (paihuaizitai < 3.1f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
						else
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
						}
					}
				}
				// Within 6 units, while the target attacks in a state outside the list, below hard
				// 5 the enemy guards with an 81 in 1000 chance per frame (values 919–999). From
				// hard 5 up it always guards.
				if (dis < 6f && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2)
				{
					if (zhuangtai.hard < 5)
					{
						if (Random.Range(0, 1000) > 918)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
							gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.fangyu;
							return;
						}
					}
					else
					{
						gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
						gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.fangyu;
						return;
					}
				}
				// Within 5 units the timer is lifted to at least 2, so the next pick comes 0.15 +
				// cc seconds later. For example, with cc 0.25 that is 0.4 seconds.
				attack1time += Time.deltaTime;
				if (dis < 5f && attack1time < 2f)
				{
					attack1time = 2f;
				}
				// runqian is the default when the current step's distance test fails. Past 5.18
				// seconds attack7 is set, but the steps below still run in the same frame and
				// replace it if their test passes.
				if (attack1time > 2.15f + cc && zhuangtai.life_nan1 > 0f)
				{
					gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqian;
					if (attack1time > 5.18f)
					{
						gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
						gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack7;
						attack1time = 0f;
					}
					// Step 0 within 7 units gives attack1 for 8 of 10 rolls, otherwise attack6.
					// Step 1 within 10 units gives attack4 or attack5, with attack5 getting a
					// random speed of 0.20 to 0.59. Steps 2 and 3 reverse those odds. A step only
					// advances when its distance test passes.
					if (pugong1num == 0)
					{
						if (dis < 7f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
							if (Random.Range(0, 10) < 8)
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack1;
							}
							else
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack6;
							}
							pugong1num++;
							attack1time = 0f;
						}
					}
					else if (pugong1num == 1)
					{
						if (dis < 10f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
							if (Random.Range(0, 10) < 8)
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack4;
							}
							else
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack5;
								gameObject.GetComponent<WmAttack>().gongji5suijispeed = Random.Range(20, 60) * 0.01f;
							}
							pugong1num++;
							attack1time = 0f;
						}
					}
					else if (pugong1num == 2)
					{
						if (dis < 7f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
							if (Random.Range(0, 10) < 8)
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack6;
							}
							else
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack1;
							}
							pugong1num++;
							attack1time = 0f;
						}
					}
					else if (pugong1num == 3 && dis < 10f)
					{
						gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
						if (Random.Range(0, 10) < 8)
						{
							gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack5;
							gameObject.GetComponent<WmAttack>().gongji5suijispeed = Random.Range(20, 60) * 0.01f;
						}
						else
						{
							gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack4;
						}
						pugong1num++;
						attack1time = 0f;
					}
					if (pugong1num == 4)
					{
						pugong1num = 0;
					}
				}
			}
		}
		else if (zhonglei == 20)
		{
			if (dis > 18.58f)
			{
				paihuaitime = 4f;
				gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqian;
			}
			else
			{
				if (dis > 3.5f && dis < 17.58f)
				{
					if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 100f)
					{
						paihuaitime += Time.deltaTime;
						if (paihuaitime > Random.Range(25, 35) * 0.1f)
						{
							paihuaitime = 0f;
							paihuaizitai = Random.Range(16, 30) * 0.1f;
						}
						if (paihuaizitai < 1.9f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
						else if (paihuaizitai < 2.3f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
						else if (paihuaizitai < 2.6f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
						else if (paihuaizitai < 3.1f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
						else
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
					}
					else
					{
						paihuaitime += Time.deltaTime;
						if (paihuaitime > Random.Range(25, 35) * 0.1f)
						{
							paihuaitime = 0f;
							paihuaizitai = Random.Range(16, 30) * 0.1f;
						}
						if (paihuaizitai < 1.9f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
						else if (paihuaizitai < 2.3f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
						else if (paihuaizitai < 2.6f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
						else if (paihuaizitai < 3.1f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
						else
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
						}
					}
				}
				attack1time += Time.deltaTime;
				if (dis < 5f && attack1time < 2f)
				{
					attack1time = 2f;
				}
				if (attack1time > 2.15f + cc && zhuangtai.life_nan1 > 0f)
				{
					gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqian;
					// In step 0, beyond 5 units the enemy uses attack8 (6 in 10) or attack9, and
					// otherwise a backward dodge. Neither path resets the timer, so step 1 can
					// fire as soon as the attack state ends.
					if (pugong1num == 0)
					{
						if (dis > 5f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
							if (Random.Range(0, 10) < 6)
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack8;
							}
							else
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack9;
							}
							pugong1num++;
						}
						else
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
							gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_hou;
							pugong1num++;
						}
					}
					else if (pugong1num == 1)
					{
						if (dis < 7f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
							gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack11;
							pugong1num++;
							attack1time = 0f;
						}
						else
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
							if (Random.Range(0, 10) < 6)
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack10;
							}
							else
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack4;
							}
							pugong1num++;
							attack1time = 0f;
						}
					}
					else if (pugong1num == 2)
					{
						// In step 2, beyond 6 units it uses duoshan_qian (6 in 10) or attack5
						// without a timer reset. Up close it uses attack1 or attack6 at even odds,
						// and that path does reset the timer.
						if (dis > 6f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
							if (Random.Range(0, 10) < 6)
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_qian;
							}
							else
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack5;
								gameObject.GetComponent<WmAttack>().gongji5suijispeed = Random.Range(20, 60) * 0.01f;
							}
							pugong1num++;
						}
						else
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
							if (Random.Range(0, 10) < 5)
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack1;
							}
							else
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack6;
							}
							pugong1num++;
							attack1time = 0f;
						}
					}
					else if (pugong1num == 3)
					{
						// In step 3, beyond 6 units it uses attack8 (6 in 10) or attack12 without
						// a timer reset. Up close it uses attack3 (7 in 10) or attack11 with a
						// reset.
						if (dis > 6f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
							if (Random.Range(0, 10) < 6)
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack8;
							}
							else
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack12;
							}
							pugong1num++;
						}
						else
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
							if (Random.Range(0, 10) < 7)
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack3;
							}
							else
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack11;
							}
							pugong1num++;
							attack1time = 0f;
						}
					}
					if (pugong1num == 4)
					{
						pugong1num = 0;
					}
				}
			}
		}
		else if (zhonglei == 30)
		{
			if (dis > 25.58f)
			{
				paihuaitime = 4f;
				gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqian;
			}
			else
			{
				if (dis > 3.5f && dis < 24.58f)
				{
					if (!yinshenpd)
					{
						if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 100f)
						{
							paihuaitime += Time.deltaTime;
							if (paihuaitime > Random.Range(25, 35) * 0.1f)
							{
								paihuaitime = 0f;
								paihuaizitai = Random.Range(16, 30) * 0.1f;
							}
							if (paihuaizitai < 1.9f)
							{
								gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
							}
							else if (paihuaizitai < 2.3f)
							{
								gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
							}
							else if (paihuaizitai < 2.6f)
							{
								gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
							}
							else if (paihuaizitai < 3.1f)
							{
								gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
							}
							else
							{
								gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
							}
						}
						else
						{
							paihuaitime += Time.deltaTime;
							if (paihuaitime > Random.Range(25, 35) * 0.1f)
							{
								paihuaitime = 0f;
								paihuaizitai = Random.Range(16, 30) * 0.1f;
							}
							if (paihuaizitai < 1.9f)
							{
								gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
							}
							else if (paihuaizitai < 2.3f)
							{
								gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
							}
							else if (paihuaizitai < 2.6f)
							{
								gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
							}
							else if (paihuaizitai < 3.1f)
							{
								gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
							}
							else
							{
								gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
							}
						}
					}
					else
					{
						paihuaitime += Time.deltaTime;
						if (paihuaitime > Random.Range(25, 35) * 0.1f)
						{
							paihuaitime = 0f;
							paihuaizitai = Random.Range(16, 30) * 0.1f;
						}
						if (paihuaizitai < 1.9f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runyou;
						}
						else if (paihuaizitai < 2.2f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runzuo;
						}
						else if (paihuaizitai < 2.5f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runyou;
						}
						else if (paihuaizitai < 2.8f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runzuo;
						}
						else
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqianman;
						}
					}
				}
				// While yinshenpd is set the timer restarts every frame. Beyond 5 units it holds
				// only one frame's delta, so with cc at zero or above no pick happens.
				if (yinshenpd)
				{
					attack1time = 0f;
				}
				attack1time += Time.deltaTime;
				if (dis < 5f && attack1time < 2f)
				{
					attack1time = 2f;
				}
				if (attack1time > 2.15f + cc && zhuangtai.life_nan1 > 0f)
				{
					gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.runqian;
					// Past 3.58 seconds attack7 is chosen and the frame returns, so unlike
					// zhonglei 10 no step can replace it.
					if (attack1time > 3.58f)
					{
						gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
						gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack7;
						attack1time = 0f;
						return;
					}
					// When step 0 is out of range the enemy plays duoshan_qianshunyi from time 0
					// without advancing or resetting. It repeats that until the target is within 7
					// units.
					if (pugong1num == 0)
					{
						if (dis < 7f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
							if (Random.Range(0, 10) < 6)
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack1;
							}
							else
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack6;
							}
							pugong1num++;
							attack1time = 0f;
						}
						else
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;

							gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_qianshunyi;
							gameObject.GetComponent<Animation>()["duoshan_qian"].time = 0;
						}
					}
					else if (pugong1num == 1)
					{
						// Step 1 attacks only beyond 6 units. Closer, it retreats with
						// duoshan_houshunyi and stays on the same step.
						if (dis > 6f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
							if (Random.Range(0, 10) < 6)
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack4;
							}
							else
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack5;
								gameObject.GetComponent<WmAttack>().gongji5suijispeed = Random.Range(20, 60) * 0.01f;
							}
							pugong1num++;
							attack1time = 0f;
						}
						else
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;

							gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_houshunyi;
							gameObject.GetComponent<Animation>()["duoshan_hou"].time = 0;
						}
					}
					else if (pugong1num == 2)
					{
						// Beyond 7 units, step 2 cycles attack10, attack8 and attack9 through
						// qufen8he10 without a timer reset. Closer, it retreats and stays on the
						// step.
						if (dis > 7f)
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
							if (qufen8he10 == 0)
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack10;
							}
							else if (qufen8he10 == 1)
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack8;
							}
							else if (qufen8he10 == 2)
							{
								gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack9;
							}
							qufen8he10++;
							if (qufen8he10 == 3)
							{
								qufen8he10 = 0;
							}
							pugong1num++;
						}
						else
						{
							gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;

							gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_houshunyi;
							gameObject.GetComponent<Animation>()["duoshan_hou"].time = 0;
						}
					}
					// zhonglei 30 has three steps, so the sequence wraps after step 2.
					if (pugong1num == 3)
					{
						pugong1num = 0;
					}
				}
			}
		}
	}
}
