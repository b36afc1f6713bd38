/*
 * Drives one enemy's per-frame decisions by writing state enums on its sibling XlxAnimation and
 * XlxAttack components, steering its NavMeshAgent and Animation clips, and handing control to
 * Xlxxunluo when xunluo is set. Start renames the object from zhonglei, hides or shows
 * XlxAnimation.body for the chuchang phase, shifts the attack delay cc by zhuangtai.hard and
 * attaches a ditu_guai prefab. Update is a chain of early returns: chuchang and kaichangdh holds,
 * a short startup hold, network client mode, QTE and pause holds, the xuruotime and pomutime
 * countdowns, an optional NavMesh chase under xunlu, then one distance-banded block per zhonglei
 * value, and a final raycast that can turn a newly chosen attack into idle. Timers such as
 * attack1time, paihuaitime, xiuxitime and gongjitimecc persist across frames and advance only on
 * frames that reach their block, so any earlier return pauses them.
 */
using UnityEngine;
using UnityEngine.AI;
using ralretix;

public class XlxCaozuo : MonoBehaviour
{
    /// <summary>
    /// Recomputed at the top of every Update: false offline or on the host, true on a network
    /// client. While true, Update stops after the startup hold and only keeps the zouqian clip
    /// running or hands off to Xlxxunluo.
    /// </summary>
    public bool lianwang;

    /// <summary>
    /// Countdown in seconds that this class only decreases or zeroes. While positive, Update forces
    /// the xuruo state once it reaches the countdown step, and together with dis under 3.2 it
    /// raises xuetiao_zhujue.zhongjiejiui.
    /// </summary>
    public float xuruotime;
    /// <summary>
    /// Second countdown, checked only after xuruotime has run out; while positive the state is
    /// forced to pomu. Because the xuruo step returns first, pomutime does not tick down while
    /// xuruotime is positive.
    /// </summary>
    public float pomutime;
    /// <summary>
    /// Enables the NavMesh chase step and keeps the run toward a target more than 58 away from
    /// firing.
    /// </summary>
    public bool xunlu;
    /// <summary>
    /// Once true, the next Update that reaches a hand-off point disables this script and
    /// XlxAnimation and enables Xlxxunluo. Update sets it itself after huiguixunluotime passes 8.
    /// </summary>
    public bool xunluo;
    /// <summary>
    /// Grows by deltaTime while dis is over 35 and shrinks while closer; above 8 it sets xunluo and
    /// resets. Example: a target held 40 away for 8 s of reached frames triggers the switch, while
    /// 4 s far then 2 s near leaves it at 2.
    /// </summary>
    float huiguixunluotime;

    /// <summary>
    /// True while the chuchang delay runs; Update then plays putongdaiji and returns each frame
    /// until timechuchang reaches chuchangtimesuiji.
    /// </summary>
    public bool chuchang;
    /// <summary>
    /// Advances only while chuchang is true, so after the delay it stays just above
    /// chuchangtimesuiji and keeps the chuchangxl spawn test true until chuchangpd is set.
    /// </summary>
    float timechuchang;

    /// <summary>
    /// Read without null checks throughout Update, so it must be assigned before Update first gets
    /// past the startup hold and the client return. When its GameObject is inactive it is replaced
    /// by XlxHit.wupin's guai.target.
    /// </summary>
    public Transform target;
    /// <summary>
    /// Chooses random paihuaizitai stances instead of plain runqian in the mid-range bands of
    /// zhonglei 1, 2 and 4.
    /// </summary>
    public bool julijin;
    /// <summary>
    /// When null, Start treats the chuchang phase as done and shows every body part at once;
    /// otherwise Update instantiates it once the delay has passed and hands it XlxAnimation.body.
    /// </summary>
    public GameObject chuchangxl;
    /// <summary>
    /// Set once the chuchangxl instance exists, or in Start when no chuchang phase is needed. If it
    /// is already true in Start while chuchang is false, the body is shown immediately and no
    /// chuchangxl is ever spawned.
    /// </summary>
    public bool chuchangpd;
    /// <summary>
    /// Rolled in Start as Random.Range(0, 15) * 0.1, an integer 0..14, so the delay is 0 to 1.4 s
    /// in 0.1 steps.
    /// </summary>
    float chuchangtimesuiji;
    /// <summary>
    /// Selects the name written in Start and which of the four behaviour blocks Update runs; only
    /// zhonglei 4 can reach the fangfan counter and the fangyu answers. Other values get neither a
    /// new name nor a behaviour block, though every common step before the blocks still runs.
    /// </summary>
    public int zhonglei = 1;
    /// <summary>
    /// Scratch array reused by both child scans in Start.
    /// </summary>
    Transform[] trancc;
    /// <summary>
    /// Searched in Start by exact child name only when chuchangxl is assigned, then deactivated;
    /// without a match it keeps its inspector value.
    /// </summary>
    public GameObject chuchangwuqi;
    /// <summary>
    /// Main camera object cached in Start; zhonglei 2 compares this object's forward axis with the
    /// camera's.
    /// </summary>
    GameObject xj;
    /// <summary>
    /// Assigned in Start from the child named exactly Bip01 Spine1; with several matches the last
    /// one visited wins.
    /// </summary>
    public Transform Bip01_Spine1;
    /// <summary>
    /// Timer for re-rolling paihuaizitai. Each frame it is compared with a fresh Random.Range(25,
    /// 35) * 0.1, so a roll happens somewhere between 2.5 and 3.4 s. Writing 4 to it makes the next
    /// stance step roll at once.
    /// </summary>
    float paihuaitime = 3;
    /// <summary>
    /// Stance value drawn as Random.Range(16, 30) * 0.1, so 1.6..2.9 in 0.1 steps; each block maps
    /// it to a state through its own thresholds. It starts at 0, which falls in the first bucket of
    /// every mapping until the first roll.
    /// </summary>
    float paihuaizitai;
    /// <summary>
    /// Threshold attack1time must pass before most attacks. Start shifts it by difficulty plus
    /// Random.Range(-20, 20) * 0.01, i.e. -0.20..+0.19; for example an inspector value of 1.0
    /// becomes 1.5 plus jitter at hard 1 or 2 and 0.9 plus jitter at hard 6.
    /// </summary>
    public float cc;
    /// <summary>
    /// Shared attack timer; how it grows or resets differs per distance band, and every attack that
    /// fires sets it back to 0.
    /// </summary>
    float attack1time;

    /// <summary>
    /// Startup hold clock: until it reaches 0.3 s Update forces either idle or enter001 and
    /// returns.
    /// </summary>
    float kaishibudongpd;
    /// <summary>
    /// Read only in zhonglei 1's 1.8..3 band, where together with hard above 10 it lets attack1time
    /// grow even while guai.guaiattack is set.
    /// </summary>
    public bool nan;
    /// <summary>
    /// While set, zhonglei 2 mostly stays idle and fires attack4 on its timer from every distance
    /// band, and the far run and the hold step also pick idle instead of moving. Update clears it
    /// after shejianstoptime passes 3.
    /// </summary>
    public bool zhanzhuang_shejian;
    /// <summary>
    /// Rises while the target is within 0.3 in height and 20 in distance and falls otherwise;
    /// example: 2 s level, 1 s off, then just over 2 s level passes 3 and clears
    /// zhanzhuang_shejian.
    /// </summary>
    float shejianstoptime;

    /// <summary>
    /// Activated once chuchang_new has run for 0.4 s; as long as it is assigned, every later Update
    /// on the non-kaichangdh path stops there after a putongdaiji crossfade.
    /// </summary>
    public GameObject chuchangxj;
    public bool chuchang_new;
    /// <summary>
    /// Counts from the first frame chuchang_new is seen. On the kaichangdh path it is instead
    /// advanced only while XlxAnimation is idle, and the run toward a target beyond 58 waits until
    /// it passes 0.5.
    /// </summary>
    float chuchang_newtime;
    /// <summary>
    /// Selects the kaichangdh branch of Update and makes Start skip the body, chuchangxl and child
    /// cleanup setup.
    /// </summary>
    public bool kaichangdh;
    /// <summary>
    /// Until set, each Update re-forces the attack state chosen by kaichang_paqiang or
    /// kaichang_tiaoyue. It also makes the startup hold choose idle instead of enter001.
    /// </summary>
    public bool kaichangover;

    /// <summary>
    /// If both this and kaichang_tiaoyue are set, tiaoyue overwrites paqiang1 later in the same
    /// frame.
    /// </summary>
    public bool kaichang_paqiang = true;
    [HideInInspector]
    public bool kaichang_tiaoyue;
    /// <summary>
    /// Rolled in Start as 0 to 0.99 s; during kaichang_tiaoyue the state is held at idle until
    /// timesuiji passes it.
    /// </summary>
    float tiaoyuetimesuiji;
    float timesuiji;

    /// <summary>
    /// Phase clock in the mid bands of zhonglei 1 and 4. zhonglei 1 advances it at 1x: 4 s of
    /// normal choices, then 4 s forced runqianman, then it wraps at 8. zhonglei 4 advances it at
    /// 1.5x with limits 3 and 6, so 2 s and 2 s.
    /// </summary>
    float xiuxitime;
    /// <summary>
    /// Pressure counter built while this enemy is in fangyushouji or fangyu under an attacking
    /// target; past 2.5 a zhonglei 4 enemy may answer with fangfan.
    /// </summary>
    float fytime;
    /// <summary>
    /// Set to 1 on every frame spent in the attack state and drained at 2x in the mid bands, so
    /// about 0.5 s of forced idle follows each attack there before other choices resume.
    /// </summary>
    float gongjitimecc;
    /// <summary>
    /// 0 when no hold is active; otherwise the 1..3 movement choice kept for the whole hold.
    /// </summary>
    int qteyidong;
    /// <summary>
    /// Remembers that this instance raised xuetiao_zhujue.zhongjiejiui, so it lowers the shared
    /// flag once, and only after having set this marker.
    /// </summary>
    int zhongjieuipd;
    /// <summary>
    /// Distance to target, refreshed every reached frame except during zhuangtai.QTEpd, when the
    /// last value keeps being used.
    /// </summary>
    public float dis;
    public float look_yadianna_time;
    /// <summary>
    /// Seconds since the first Update; the child layer pass runs only while it is under 5.
    /// </summary>
    float time_youhua;

    /// <summary>
    /// Reused output of the line-of-sight raycast at the end of Update.
    /// </summary>
    RaycastHit hit;
    void Start()
    {
        // Renames the object by zhonglei; any other value keeps the scene name.
        if (zhonglei == 1)
        {
            name = "m_LX_chuji01_skin";
        }
        else if (zhonglei == 2)
        {
            name = "m_LX_chuji02_skin";
        }
        else if (zhonglei == 3)
        {
            name = "m_LX_chuji03_skin";
        }
        else if (zhonglei == 4)
        {
            name = "m_LX_chuji04_skin";
        }

        // Xlxxunluo and the NavMeshAgent start disabled; Update re-enables Xlxxunluo for xunluo
        // and the agent for the chase step.
        if (gameObject.GetComponent<Xlxxunluo>())
        {
            gameObject.GetComponent<Xlxxunluo>().enabled = false;
        }
        if (GetComponent<NavMeshAgent>())
        {
            GetComponent<NavMeshAgent>().enabled = false;
        }

        xj = Camera.main.gameObject;

        // Outside kaichangdh, every body part is hidden first and re-shown below only when no
        // chuchang phase will run.
        if (!kaichangdh)
        {
            for (int i = 0; i < gameObject.GetComponent<XlxAnimation>().body.Length; i++)
            {
                gameObject.GetComponent<XlxAnimation>().body[i].SetActive(false);
            }

            if (chuchangxl != null)
            {
                // No chuchangpd preset means the chuchang delay runs. With chuchangpd preset and
                // chuchang still false the body is shown at once, and no chuchangxl is spawned
                // because Update spawns only while chuchangpd is false.
                if (!chuchangpd)
                {
                    chuchang = true;
                }
                if (chuchangpd && !chuchang)
                {
                    for (int i = 0; i < gameObject.GetComponent<XlxAnimation>().body.Length; i++)
                    {
                        gameObject.GetComponent<XlxAnimation>().body[i].SetActive(true);
                    }
                }
                // Deletes every child named guaichu or guaichu_new and stores and hides the named
                // child as chuchangwuqi. Destroy takes effect at frame end, so iterating the
                // already-collected array is not disturbed.
                trancc = gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform ii in trancc)
                {
                    if (ii.gameObject.name == "guaichu")
                    {
                        Destroy(ii.gameObject);
                    }
                    if (ii.gameObject.name == "guaichu_new")
                    {
                        Destroy(ii.gameObject);
                    }
                    if (ii.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
                    {
                        chuchangwuqi = ii.gameObject;
                        chuchangwuqi.SetActive(false);
                    }
                }
                // Example: a roll of 7 gives a 0.7 s chuchang delay.
                chuchangtimesuiji = Random.Range(0, 15) * 0.1f;
            }
            else
            {
                // Without chuchangxl there is no chuchang phase: the body is shown and chuchangpd
                // is set so Update never tries to spawn.
                chuchang = false;
                chuchangpd = true;
                for (int i = 0; i < gameObject.GetComponent<XlxAnimation>().body.Length; i++)
                {
                    gameObject.GetComponent<XlxAnimation>().body[i].SetActive(true);
                }
            }
        }
        // Difficulty shifts cc by +0.5, +0.2, 0 or -0.1 for hard 1-2, 3-4, 5 and 6, each with
        // jitter; any other hard value leaves cc exactly as set in the inspector.
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            cc = cc + 0.5f + Random.Range(-20, 20) * 0.01f;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            cc = cc + 0.2f + Random.Range(-20, 20) * 0.01f;
        }
        else if (zhuangtai.hard == 5)
        {
            cc = cc + Random.Range(-20, 20) * 0.01f;
        }
        else if (zhuangtai.hard == 6)
        {
            cc = cc - 0.1f + Random.Range(-20, 20) * 0.01f;
        }

        // Integer 0..99 times 0.01, so 0 to 0.99 s.
        tiaoyuetimesuiji = Random.Range(0, 100) * 0.01f;
        
        trancc = gameObject.GetComponentsInChildren<Transform>();
        foreach (Transform ii in trancc)
        {
            if (ii.gameObject.name == "Bip01 Spine1")
            {
                Bip01_Spine1 = ii;
            }
        }

        // Spawns the ditu_guai resource as a child and points its gensui_new.ren back at this
        // object; the prefab must carry gensui_new or this line throws.
        GameObject gensui = Instantiate(Resources.Load("ditunew/ditu_guai")) as GameObject;
        gensui.transform.parent = gameObject.transform;
        gensui.GetComponent<gensui_new>().ren = gameObject;
    }
    void Update()
    {
		// For the first 5 s, in the three listed scenes and on every 18th frame, each child except
		// the root moves to layer 0 unless it has a Box, Sphere, Capsule or Mesh collider, a
		// SwiftShadow, or already sits on layer 16.
		time_youhua += Time.deltaTime;
		if(time_youhua < 5)
		{
            if (zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk")
            {
                if (Time.frameCount % 18 == 0)
                {
                    Transform[] tranpc = gameObject.GetComponentsInChildren<Transform>();
                    foreach (Transform tt in tranpc)
                    {
                        if (tt.gameObject != gameObject)
                        {
                            if (tt.gameObject.GetComponent<BoxCollider>())
                            {
                                continue;
                            }
                            if (tt.gameObject.GetComponent<SphereCollider>())
                            {
                                continue;
                            }
                            if (tt.gameObject.GetComponent<CapsuleCollider>())
                            {
                                continue;
                            }
                            if (tt.gameObject.GetComponent<MeshCollider>())
                            {
                                continue;
                            }
                            if (tt.gameObject.GetComponent<SwiftShadow>())
                            {
                                continue;
                            }
                            if (tt.gameObject.layer == 16)
                            {
                                continue;
                            }
                            tt.gameObject.layer = 0;
                        }
                    }
                }
            }
		}
		


		// Offline and host instances run the full decision logic below; only network clients get
		// lianwang.
		if (!NetMgr.isNetGame)
        {
            lianwang = false;
        }
        else
        {
            if (NetMgr.isHost)
            {
                lianwang = false;
            }
            else
            {
                lianwang = true;
            }
        }

        // HeadLookController is turned off on every frame, so enabling it from elsewhere lasts at
        // most until this runs again.
        if (gameObject.GetComponent<HeadLookController>())
        {
            gameObject.GetComponent<HeadLookController>().enabled = false;
        }

        if (!kaichangdh)
        {
            // Runs before the chuchang timer below advances, so the spawn lands one frame after
            // the delay ends; setting chuchangpd stops repeats. The new instance receives
            // XlxAnimation.body through TongYong_Appear.Origcc.
            if (chuchangpd == false && timechuchang > chuchangtimesuiji)
            {
                chuchangpd = true;
                GameObject effect_dh = GameObject.Instantiate(chuchangxl, gameObject.transform.position, gameObject.transform.rotation);
                effect_dh.GetComponent<TongYong_Appear>().Origcc = gameObject.GetComponent<XlxAnimation>().body;
            }

            // During the delay only putongdaiji plays and nothing else in Update runs. The
            // comparison is strict and deltaTime is added first, so a zero delay ends on the first
            // frame.
            if (chuchang)
            {
                timechuchang += Time.deltaTime;
                if (timechuchang < chuchangtimesuiji)
                {
                    gameObject.GetComponent<Animation>().Play("putongdaiji");
                    return;
                }
                else
                {
                    chuchang = false;
                }
            }

            // After 0.4 s an assigned chuchangxj is shown and Update returns here on every later
            // frame; an unassigned one just ends chuchang_new.
            if (chuchang_new)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime > 0.4f)
                {
                    if (chuchangxj)
                    {
                        chuchangxj.SetActive(true);
                        gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                        return;
                    }
                    else
                    {
                        chuchang_new = false;
                    }
                }
            }
        }
        //召唤怪物开场动画
        else
        {
            if (!kaichangover)
            {
                // Until kaichangover is set the attack state is forced every frame.
                // kaichang_tiaoyue overrides paqiang1, holds idle until timesuiji passes
                // tiaoyuetimesuiji and always returns, so that variant never reaches the logic
                // below while kaichangover is false.
                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                if (kaichang_paqiang)
                {
                    gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.paqiang1;
                }
                if (kaichang_tiaoyue)
                {
                    gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.tiaoyue;
                    timesuiji += Time.deltaTime;
                    if (timesuiji < tiaoyuetimesuiji)
                    {
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                    }
                    return;
                }
            }
            // On the kaichangdh path chuchang_newtime counts idle seconds, which later gates the
            // run toward a target beyond 58.
            if (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.idle)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime < 0)
                {
                    return;
                }
            }
        }
        //开局不动状态
        if (kaishibudongpd < 0.3f)
        {
            // Startup hold for the first 0.3 s of reached frames: xunluo or kaichangover gives
            // idle with putongdaiji, otherwise enter001 is forced with its clip time pinned at 0.1
            // each frame.
            kaishibudongpd += Time.deltaTime;
            if (xunluo || kaichangover)
            {
                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
            }
            else
            {
                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.enter001;
                gameObject.GetComponent<Animation>()["enter001"].time = 0.1f;
            }
            return;
        }
        //联网情况
        if (lianwang)
        {
            // Past the startup hold a client makes no decisions: while xunlu is set and the state
            // is die, only the zouqian clip is kept going at 0.8 times zhuangtai.shijianzanting
            // and wrapped to 0 when its time passes its length.
            if (xunlu && gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.die)
            {
                gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * zhuangtai.shijianzanting * 0.8f;
                if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                {
                    gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                }
            }
            // A client still honours xunluo by handing control to Xlxxunluo.
            if (xunluo)
            {
                enabled = false;
                gameObject.GetComponent<XlxAnimation>().enabled = false;
                gameObject.GetComponent<Xlxxunluo>().enabled = true;
            }
            return;
        }
        // When the current target is inactive, both this class and XlxAnimation switch to
        // XlxHit.wupin's guai.target.
        if(!target.gameObject.activeSelf)
        {
            GetComponent<XlxAnimation>().target = gameObject.GetComponent<XlxHit>().wupin.GetComponent<guai>().target;
            target = gameObject.GetComponent<XlxHit>().wupin.GetComponent<guai>().target;
        }

        if (!zhuangtai.QTEpd)
        {
            dis = Vector3.Distance(target.position, gameObject.transform.position);
        }
        // Raises the shared zhongjiejiui flag while xuruotime is positive, the target is within
        // 3.2 and zhuangtai.fjwuqi is neither 0 nor 5. The right trigger, read null-safely through
        // JoyStickMapping.Instance, hands this transform to the target's target_guai_zhongjie.
        if (xuruotime > 0 && dis < 3.2f && zhuangtai.fjwuqi != 0 && zhuangtai.fjwuqi != 5)
        {
            if (gameObject.GetComponent<XlxHit>().state == XlxHit.Hero_Hit.fangyuzhongshouji && gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.hit)
            {

            }
            else
            {
                // Not raised while this enemy is in hit with XlxHit fangyuzhongshouji;
                // zhongjieuipd is set in both cases, so the flag is lowered when the condition
                // ends either way.
                xuetiao_zhujue.zhongjiejiui = true;
            }
            zhongjieuipd = 1;
            if (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightTrigger_IsPressed : false)
            {
                target.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie = gameObject.transform;
            }
        }
        else
        {
            // Lowers the flag once when the condition ends, only on an instance that had set
            // zhongjieuipd.
            if (zhongjieuipd == 1)
            {
                xuetiao_zhujue.zhongjiejiui = false;
                zhongjieuipd = 0;
            }
        }

        if (zhanzhuang_shejian)
        {
            // Being level with the target within 0.3 in height and 20 in distance builds
            // shejianstoptime; leaving that range drains it.
            if (Mathf.Abs(target.gameObject.transform.position.y- gameObject.transform.position.y)<0.3f&&dis<20)
            {
                shejianstoptime += Time.deltaTime;
                if (shejianstoptime > 3)
                {
                    zhanzhuang_shejian = false;
                }
            }
            else
            {
                if (shejianstoptime > 0)
                {
                    shejianstoptime -= Time.deltaTime;
                }
            }
        }
        
        // A target more than 58 away, with no xuruo, pomu or xunlu and XlxAttack not in attack4 or
        // enter001, sends the enemy to runqiankuai (idle under zhanzhuang_shejian) and ends the
        // frame. kaichangdh enemies wait until chuchang_newtime passes 0.5.
        if (dis > 58 && xuruotime <= 0 && pomutime <= 0 && !xunlu && gameObject.GetComponent<XlxAttack>().state != XlxAttack.Hero_Attack.attack4 && gameObject.GetComponent<XlxAttack>().state != XlxAttack.Hero_Attack.enter001)
        {
            if (!kaichangdh || (kaichangdh && chuchang_newtime > 0.5f))
            {
                if (!zhanzhuang_shejian)
                {
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runqiankuai;
                }
                else
                {
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                }

                return;
            }
        }


        // These states turn the agent off; the chase step below turns it back on when it needs it.
        if (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.idle || gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.runhou || gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.attack || gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.hit || gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.xuruo || gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.pomu)
        {
            if (GetComponent<NavMeshAgent>())
            {
                GetComponent<NavMeshAgent>().enabled = false;
            }
        }
        // fytime grows while this enemy is either in hit with fangyushouji or in attack with
        // fangyu, and the target is in its attack state. dmzhongji2 and luanwuxuli add 3.5x: 2.5 s
        // of other attacks reaches the 2.5 limit, but about 0.72 s of luanwuxuli does.
        if ((gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.hit && gameObject.GetComponent<XlxHit>().state == XlxHit.Hero_Hit.fangyushouji && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) || (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.attack && gameObject.GetComponent<XlxAttack>().state == XlxAttack.Hero_Attack.fangyu && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack))
        {
            if (target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji2 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwuxuli)
            {
                fytime += Time.deltaTime * 3.5f;
            }
            else
            {
                fytime += Time.deltaTime;
            }
            if (fytime > 2.5f)
            {
                // Past 2.5, only zhonglei 4 answers, and only when the target is not in luanwu1,
                // luanwu2 or dmzhongji3, has this enemy as its target_guai and is within 10; it
                // starts fangfan 0.3 s into the clip and resets fytime and Time.timeScale.
                // Otherwise fytime stays above 2.5 and the check repeats each frame.
                if (target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luanwu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luanwu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmzhongji3)
                {
                    if (zhonglei == 4)
                    {
                        if (target.GetComponent<PersonAnimation_nan1>().target_guai == gameObject.transform && dis < 10)
                        {
                            fytime = 0;
                            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                            gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.fangfan;
                            gameObject.GetComponent<Animation>()["fangfan"].time = 0.3f;
                            Time.timeScale = 1;
                        }
                    }
                }
            }
        }
        else
        {
            // Outside that situation fytime drains at 0.85x and a value that drops to zero or
            // below is set to 0 on the following frame. Example: 2.0 drains in about 2.35 s.
            if (fytime > 0)
            {
                fytime -= Time.deltaTime * 0.85f;
            }
            else
            {
                fytime = 0;
            }
        }
        // Frames in hit end here, after the fytime step but before the hold and countdowns, so
        // xuruotime and pomutime do not tick while in hit.
        if (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.hit)
        {
            return;
        }
        // Hold while any listed condition is true: QTE, dialogue or pause flags, several target
        // PersonHit_nan1 states, the target's death clips past 1 s (0.8 for siwang2),
        // zhengtuo_fuhuo or zhanbai. Since && binds tighter than ||, cikejiaohu counts only while
        // this enemy's XlxAttack state is not jiaohu.
        if (zhuangtai.QTEpd || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu && gameObject.GetComponent<XlxAttack>().state != XlxAttack.Hero_Attack.jiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tufujiaohu || zhuangtai.duihuapd || zhuangtai.Zantingpd || (target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.gameObject.GetComponent<Animation>()["siwang1"].time > 1) || (target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.gameObject.GetComponent<Animation>()["siwang_quan"].time > 1) || (target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && target.gameObject.GetComponent<Animation>()["siwang2"].time > 0.8f) || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo_fuhuo || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai1 || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai2)
        {
            // qteyidong is rolled once per hold as 1, 2 or 3 (Range(1, 4) excludes 4) and kept
            // until the hold ends; dialogue pins it to 1.
            if (qteyidong == 0)
            {
                qteyidong = UnityEngine.Random.Range(1, 4);
            }
            if (zhuangtai.duihuapd)
            {
                qteyidong = 1;
            }
            if (gameObject.GetComponent<XlxAnimation>().state != XlxAnimation.Hero_State.hit && gameObject.GetComponent<XlxAnimation>().state != XlxAnimation.Hero_State.jumpdaiji && gameObject.GetComponent<XlxAnimation>().state != XlxAnimation.Hero_State.jumpluodi)
            {
                    // Without zhanzhuang_shejian a target within 7 gives runhou and a farther one
                    // gives idle, runzuo or runyou by qteyidong; with it the state is idle. The
                    // agent is turned off and the frame ends; jumpdaiji and jumpluodi skip this
                    // block and return a few steps later.
                    if (!zhanzhuang_shejian)
                    {
                        if (dis < 7)
                        {
                            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runhou;
                        }
                        else
                        {
                            if (qteyidong == 1)
                            {
                                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                            }
                            else if (qteyidong == 2)
                            {
                                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runzuo;
                            }
                            else if (qteyidong == 3)
                            {
                                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runyou;
                            }
                        }
                    }
                    else
                    {
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                    }
                    GetComponent<NavMeshAgent>().enabled = false;
                    return;
            }
        }
        else
        {
            // Leaving the hold clears qteyidong so the next hold rolls again.
            qteyidong = 0;
        }



        
        // Frames in attack end here. gongjitimecc is reset to 1 so an idle pause follows the
        // attack, and if the target is named fj and its caozuo_nan1.target_idletime exceeds 2 this
        // enemy becomes its target_guai.
        if (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.attack)
        {
            gongjitimecc = 1;

            if (target.name == "fj" && target.GetComponent<caozuo_nan1>().target_idletime > 2)
            {
                target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
            }
            return;
        }
        // Jump states, and the fj target's dazhao1_1, end the frame before the countdowns below,
        // so those pause.
        if (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.jumpdaiji)
        {
            return;
        }
        if (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.jumpluodi)
        {
            return;
        }
        if (target.name == "fj" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
        {
            return;
        }

        // A zhuangtai.shijianzanting under 1 cancels any remaining xuruotime.
        if (zhuangtai.shijianzanting < 1)
        {
            xuruotime = 0;
        }

        // xuruotime and pomutime tick only on frames that reach this point; an xuruo frame returns
        // before pomutime ticks.
        xuruotime -= Time.deltaTime;
        if (xuruotime > 0)
        {
            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.xuruo;
            return;
        }

        pomutime -= Time.deltaTime;
        if (pomutime > 0)
        {
            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.pomu;
            return;
        }

        // Only while Xlxxunluo exists but is disabled: huiguixunluotime builds beyond 35 and
        // decays closer; past 8 it sets xunluo and clears Xlxxunluo.lookpd and lookren.
        if (gameObject.GetComponent<Xlxxunluo>() && !gameObject.GetComponent<Xlxxunluo>().enabled)
        {
            if(dis> 35)
            {
                huiguixunluotime += Time.deltaTime;
            }
            else if(huiguixunluotime > 0)
            {
                huiguixunluotime -= Time.deltaTime;
            }
            if(huiguixunluotime > 8)
            {
                xunluo = true;
                huiguixunluotime = 0;
                gameObject.GetComponent<Xlxxunluo>().lookpd = false;
                gameObject.GetComponent<Xlxxunluo>().lookren = false;
            }
        }

        // Hand-off: this script and XlxAnimation switch off and Xlxxunluo is enabled, and this
        // Update does not run again until the script is re-enabled.
        if (xunluo)
        {
            enabled = false;
            gameObject.GetComponent<XlxAnimation>().enabled = false;
            gameObject.GetComponent<Xlxxunluo>().enabled = true;
            return;
        }
        if (xunlu)
        {
            // Under xunlu, a zhonglei 4 enemy with XlxHit.life_dunpai above 0 at hard above 3
            // answers the target attacking with dmyuancheng_feibiao, dmyuancheng_feibiao1,
            // dmyuancheng_feibiao2 or kongyuancheng_feibiao by taking fangyu and ending the frame.
            if (zhonglei == 4 && ((target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao && gameObject.GetComponent<XlxHit>().life_dunpai > 0) || (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 && gameObject.GetComponent<XlxHit>().life_dunpai > 0) || (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 && gameObject.GetComponent<XlxHit>().life_dunpai > 0 || (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao && gameObject.GetComponent<XlxHit>().life_dunpai > 0))) && zhuangtai.hard > 3)
            {
                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.fangyu;
                return;
            }
            // Beyond 10 the agent is enabled and aimed at the target (SetDestination only when on
            // the NavMesh) with speed 6 × shijianzanting × 0.8 × XlxAnimation.jiansu, e.g. 4.8
            // when both are 1. The state is set to die, zouqian plays at 0.8 × shijianzanting and
            // wraps at its length, and the frame ends.
            if (dis > 10)
            {
                GetComponent<NavMeshAgent>().enabled = true;
                if (GetComponent<NavMeshAgent>().isOnNavMesh)
                {
                    GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                }
                GetComponent<NavMeshAgent>().speed = 6 * zhuangtai.shijianzanting * 0.8f * gameObject.GetComponent<XlxAnimation>().jiansu;
                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.die;
                gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * zhuangtai.shijianzanting * 0.8f;
                if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                {
                    gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                }
                return;
            }
            else if (dis < 10 && dis > 9.66f)
            {
                // Between 9.66 and 10 the agent is left as it was, a die state switches to the
                // putongdaiji clip, and the behaviour block below still runs.
                if (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.die && !gameObject.GetComponent<Animation>().IsPlaying("putongdaiji"))
                {
                    gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                }
            }
            else
            {
                // Closer in, offline only, when zhuangtai.zudangjiance returns true for the two
                // positions raised by 1.58, the same chase as beyond 10 runs and the frame ends;
                // otherwise the agent is turned off and a die state falls back to putongdaiji.
                if (zhuangtai.zudangjiance(gameObject.transform.position + new Vector3(0, 1.58f, 0), target.gameObject.transform.position + new Vector3(0, 1.58f, 0)) && !NetMgr.isNetGame)
                {
                    GetComponent<NavMeshAgent>().enabled = true;
                    if (GetComponent<NavMeshAgent>().isOnNavMesh)
                    {
                        GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                    }
                    GetComponent<NavMeshAgent>().speed = 6 * zhuangtai.shijianzanting * 0.8f * gameObject.GetComponent<XlxAnimation>().jiansu;
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.die;
                    gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                    gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * zhuangtai.shijianzanting * 0.8f;
                    if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                    {
                        gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                    }
                    return;
                }
                else
                {
                    GetComponent<NavMeshAgent>().enabled = false;
                    if (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.die && !gameObject.GetComponent<Animation>().IsPlaying("putongdaiji"))
                    {
                        gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                    }
                }
            }
        }
        else
        {
            // Without xunlu the agent stays off.
            GetComponent<NavMeshAgent>().enabled = false;
        }



        ///////怪物move状态
        if (zhonglei == 1)
        {
            // zhonglei 1 bands: beyond 20 runqian; 3.5..20 timed stances plus attack3 at 3.8..5;
            // under 1.3 runhou; 1.8..3 attack1 or attack2 on cc - 0.1; the gaps 1.3..1.8 and
            // 3..3.5 a fixed 2.05 s timer. Writing 4 to paihuaitime makes the next stance step
            // roll at once.
            if (dis > 20)
            {
                paihuaitime = 4;
                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runqian;
            }
            else if (dis > 3.5f)
            {
                // During the first 4 s of each xiuxitime cycle, pending gongjitimecc drains at 2x
                // with idle, then julijin picks a stance, otherwise runqian.
                if (xiuxitime < 4)
                {
                    if (gongjitimecc > 0)
                    {
                        gongjitimecc -= Time.deltaTime * 2;
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                    }
                    else
                    {
                        if (julijin)
                        {
                            paihuaitime += Time.deltaTime;
                            if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                            {
                                paihuaitime = 0;
                                paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                            }
                            // Mapping for this band: under 1.9 runyou, under 2.3 runzuo, under 2.6
                            // runyouman, under 3.1 runzuoman, runqian above.
                            if (paihuaizitai < 1.9f)
                            {
                                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runyou;
                            }
                            else if (paihuaizitai < 2.3f)
                            {
                                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runzuo;
                            }
                            else if (paihuaizitai < 2.6f)
                            {
                                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runyouman;
                            }
                            else if (paihuaizitai < 3.1f)
                            {
                                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runzuoman;
                            }
                            else
                            {
                                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runqian;
                            }
                        }
                        else
                        {
                            paihuaitime = 4;
                            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runqian;
                        }
                    }
                }
                // xiuxitime overrides the choice above with runqianman between 4 and 8 and wraps
                // after 8.
                xiuxitime += Time.deltaTime;
                if (xiuxitime > 4 && xiuxitime < 8)
                {
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runqianman;
                }
                else if (xiuxitime > 8)
                {
                    xiuxitime = 0;
                }
                // At 3.8..5, with hard above 10 attack1time always grows; otherwise it grows only
                // while guai.guaiattack is false and, unlike the other bands, is kept rather than
                // reset when it is true. Ready means above cc, zhuangtai.life_nan1 above -1000 and
                // XlxHit.jiaoxueguai false.
                if (dis > 3.8f && dis < 5)
                {
                    if (zhuangtai.hard > 10)
                    {
                        attack1time += Time.deltaTime;

                    }
                    else
                    {
                        if (!guai.guaiattack)
                        {
                            attack1time += Time.deltaTime;
                        }
                    }
                    if (attack1time > cc && zhuangtai.life_nan1 > -1000 && !gameObject.GetComponent<XlxHit>().jiaoxueguai)
                    {
                        // If the target's CharacterController is not grounded, Random.Range(0, 10)
                        // > 2 holds for 3..9, so 7 ready frames in 10 end here; the timer stays
                        // past cc, so the check repeats next frame.
                        if (!target.gameObject.GetComponent<CharacterController>().isGrounded)
                        {
                            if (Random.Range(0, 10) > 2)
                            {
                                return;
                            }
                        }
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                        gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack3;
                        attack1time = 0;
                    }
                }
            }
            else if (dis < 1.3f)
            {
                // Under 1.3 the state is runhou and the timer restarts.
                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runhou;
                attack1time = 0;
            }
            else if (dis >= 1.8f && dis <= 3)
            {
                // At 1.8..3 attack1time grows while guai.guaiattack is false and resets when it is
                // true; nan together with hard above 10 grows it regardless.
                if (nan)
                {
                    if (zhuangtai.hard > 10)
                    {
                        attack1time += Time.deltaTime;

                    }
                    else
                    {
                        if (!guai.guaiattack)
                        {
                            attack1time += Time.deltaTime;
                        }
                        else
                        {
                            attack1time = 0;
                        }
                    }
                }
                else
                {
                    if (!guai.guaiattack)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else
                    {
                        attack1time = 0;
                    }
                }
                // The threshold here is cc - 0.1. Outside the sence_xinshoujiaoxue scene
                // Random.Range(0, 10) < 5 gives attack1 half the time; in that scene attack2
                // always.
                if (attack1time > cc - 0.1f && zhuangtai.life_nan1 > -1000 && !gameObject.GetComponent<XlxHit>().jiaoxueguai)
                {
                    if (!target.gameObject.GetComponent<CharacterController>().isGrounded)
                    {
                        if (Random.Range(0, 10) > 2)
                        {
                            return;
                        }
                    }
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                    if (UnityEngine.Random.Range(0, 10) < 5 && zhuangtai.cjname != "sence_xinshoujiaoxue")
                    {
                        gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack1;
                    }
                    else
                    {
                        gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack2;
                    }
                    attack1time = 0;
                }
                else
                {
                    // Until ready, paihuaitime runs at 2x and the stance maps under 2.3 to
                    // runyouman, under 2.9 to runzuoman, otherwise idle.
                    paihuaitime += Time.deltaTime * 2;
                    if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                    {
                        paihuaitime = 0;
                        paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                    }
                    if (paihuaizitai < 2.3f)
                    {
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runyouman;
                    }
                    else if (paihuaizitai < 2.9f)
                    {
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runzuoman;
                    }
                    else
                    {
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                    }
                }
            }
            else
            {
                // The gap bands use a fixed 2.05 s instead of cc and skip the life and grounded
                // checks.
                attack1time += Time.deltaTime;
                if (attack1time > 2.05f && !gameObject.GetComponent<XlxHit>().jiaoxueguai)
                {
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                    if (UnityEngine.Random.Range(0, 10) < 5 && zhuangtai.cjname != "sence_xinshoujiaoxue")
                    {
                        gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack1;
                    }
                    else
                    {
                        gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack2;
                    }
                    attack1time = 0;
                }
            }
        }
        //守卫条状怪物
        else if (zhonglei == 2)
        {
            // zhonglei 2 bands: beyond 17, 8..17, under 7, and 7..8; attack4 is its only attack.
            // With zhanzhuang_shejian beyond 17 it idles and, within 40, fires attack4 whenever
            // attack1time passes cc, ignoring guai.guaiattack and grounding.
            if (dis > 17)
            {
                paihuaitime = 4;
                if (!zhanzhuang_shejian)
                {
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runqian;
                }
                else
                {
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                    if (dis < 40)
                    {
                        attack1time += Time.deltaTime;
                        if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                        {
                            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                            gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack4;
                            attack1time = 0;
                        }
                    }
                }
            }
            else if (dis > 8)
            {
                // In 8..17 pending gongjitimecc drains first at 2x with idle.
                if (gongjitimecc > 0)
                {
                    gongjitimecc -= Time.deltaTime * 2;
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                }
                else if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 100)
                {

                    // When this object's forward lies within 100° of the camera's forward,
                    // paihuaitime runs at half speed and stances under 2.3 give runyou, otherwise
                    // runzuo; zhanzhuang_shejian gives idle.
                    paihuaitime += Time.deltaTime * 0.5f;
                    if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                    {
                        paihuaitime = 0;
                        paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                    }
                    if (!zhanzhuang_shejian)
                    {
                        if (paihuaizitai < 2.3f)
                        {
                            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runyou;
                        }
                        else
                        {
                            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runzuo;
                        }
                    }
                    else
                    {
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                    }
                }
                else
                {
                    if (!zhanzhuang_shejian)
                    {
                        // Otherwise julijin picks from runyou, runzuo, runhou and idle by the same
                        // thresholds as zhonglei 1, and without julijin the state is runqian.
                        if (julijin)
                        {
                            paihuaitime += Time.deltaTime;
                            if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                            {
                                paihuaitime = 0;
                                paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                            }
                            if (paihuaizitai < 1.9f)
                            {
                                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runyou;
                            }
                            else if (paihuaizitai < 2.3f)
                            {
                                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runzuo;
                            }
                            else if (paihuaizitai < 2.6f)
                            {
                                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runhou;
                            }
                            else if (paihuaizitai < 3.1f)
                            {
                                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                            }
                            else
                            {
                                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runhou;
                            }
                        }
                        else
                        {
                            paihuaitime = 4;
                            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runqian;
                        }
                    }
                    else
                    {
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                    }
                }
                // Mobile attack4 happens only at 8..11 and never while the 100° camera test holds,
                // which ends the frame. With hard above 10 the timer always grows, otherwise
                // guai.guaiattack resets it. A target whose CharacterController is not grounded
                // always ends the frame here, without a random chance.
                if (!zhanzhuang_shejian)
                {
                    if (dis > 8 && dis < 11)
                    {
                        if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 100)
                        {
                            return;
                        }
                        if (zhuangtai.hard > 10)
                        {
                            attack1time += Time.deltaTime;

                        }
                        else
                        {
                            if (!guai.guaiattack)
                            {
                                attack1time += Time.deltaTime;
                            }
                            else
                            {
                                attack1time = 0;
                            }
                        }
                        if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                        {
                            if (!target.gameObject.GetComponent<CharacterController>().isGrounded)
                            {
                                return;
                            }
                            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                            gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack4;
                            attack1time = 0;
                        }
                    }
                }
                else
                {
                    // With zhanzhuang_shejian the timer grows regardless of guai.guaiattack and
                    // attack4 fires anywhere in 8..17 once ready and the target is grounded.
                    attack1time += Time.deltaTime;
                    if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                    {
                        if (!target.gameObject.GetComponent<CharacterController>().isGrounded)
                        {
                            return;
                        }
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                        gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack4;
                        attack1time = 0;
                    }
                }
            }
            else if (dis < 7)
            {
                // Under 7 mobile enemies take runhou and restart the timer; zhanzhuang_shejian
                // keeps firing attack4 on its timer.
                if (!zhanzhuang_shejian)
                {
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runhou;
                    attack1time = 0;
                }
                else
                {
                    attack1time += Time.deltaTime;
                    if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                    {
                        if (!target.gameObject.GetComponent<CharacterController>().isGrounded)
                        {
                            return;
                        }
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                        gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack4;
                        attack1time = 0;
                    }
                }
                
            }
            else
            {
                // 7..8: the camera test ends the frame; otherwise the timer follows the usual
                // guai.guaiattack rule and attack4 fires when ready and the target is grounded.
                if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 100)
                {
                    return;
                }
                if (zhuangtai.hard > 10)
                {
                    attack1time += Time.deltaTime;

                }
                else
                {
                    if (!guai.guaiattack)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else
                    {
                        attack1time = 0;
                    }
                }
                if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                {
                    if (!target.gameObject.GetComponent<CharacterController>().isGrounded)
                    {
                        return;
                    }
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                    gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack4;
                    attack1time = 0;
                }
                else
                {
                    if (!zhanzhuang_shejian)
                    {
                        paihuaitime += Time.deltaTime * 1;
                        if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                        }
                        // Until ready the stance maps under 2.0 to runyouman, under 2.4 to
                        // runzuoman, otherwise idle.
                        if (paihuaizitai < 2f)
                        {
                            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runyouman;
                        }
                        else if (paihuaizitai < 2.4f)
                        {
                            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runzuoman;
                        }
                        else
                        {
                            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                        }
                    }
                    else
                    {
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                    }
                }
            }
        }
        //守卫拳头怪
        else if (zhonglei == 3)
        {
            // zhonglei 3 bands: beyond 17 runqian, 4..17 movement with attack6 and attack7, under
            // 3 runhoukuai with attack5, and 3..4 attack5 only.
            if (dis > 17)
            {
                paihuaitime = 4;
                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runqian;
            }
            else if (dis > 4)
            {
                if (gongjitimecc > 0)
                {
                    gongjitimecc -= Time.deltaTime * 2;
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                }
                else if (Vector3.Angle(gameObject.transform.forward, target.transform.forward) < 50)
                {
                    // When this forward is within 50° of the target's forward it takes runqian;
                    // otherwise paihuaitime runs at half speed choosing runyoukuai, runzuokuai or
                    // runhou.
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runqian;

                }
                else
                {
                    paihuaitime += Time.deltaTime * 0.5f;
                    if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                    {
                        paihuaitime = 0;
                        paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                    }
                    if (paihuaizitai < 2.2f)
                    {
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runyoukuai;
                    }
                    else if (paihuaizitai < 2.8f)
                    {
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runzuokuai;
                    }
                    else
                    {
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runhou;
                    }
                }
                // Within 4..7 attack7 fires at once, with no timer, if the target is not named
                // fj_yadianna, the game is offline, PersonAttack_nan1.alt_antime is positive,
                // zhuangtai.fenshen and zantingtime are not positive and none of biangoupd,
                // bianshixuepd or biandagoupd is set; the frame then ends.
                if (dis > 3.5f && dis < 7)
                {
                    if (target.gameObject.name != "fj_yadianna" && !NetMgr.isNetGame && target.GetComponent<PersonAttack_nan1>().alt_antime > 0 && zhuangtai.fenshen <= 0 && zhuangtai.zantingtime<=0 && !target.GetComponent<PersonAnimation_nan1>().biangoupd && !target.GetComponent<PersonAnimation_nan1>().bianshixuepd && !target.GetComponent<PersonAnimation_nan1>().biandagoupd)
                    {
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                        gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack7;
                        return;

                    }
                }
                // Within 4..5 the timer grows whatever the difficulty or guai.guaiattack; both
                // branches add the same amount.
                if (dis > 3.5f && dis < 5)
                {
                    if (zhuangtai.hard > 10)
                    {
                        attack1time += Time.deltaTime;

                    }
                    else
                    {
                        attack1time += Time.deltaTime;
                    }
                    if (Vector3.Angle(gameObject.transform.forward, target.transform.forward) < 50f && attack1time > cc && zhuangtai.life_nan1 > -1000)
                    {
                        if (!target.gameObject.GetComponent<CharacterController>().isGrounded)
                        {
                            return;
                        }
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                        // Random.Range(0, 10) < 3 gives attack6 30% of the time; otherwise attack7
                        // when the same eligibility as above holds, else attack6.
                        if (UnityEngine.Random.Range(0, 10) < 3)
                        {
                            gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack6;
                        }
                        else
                        {
                            if (zhuangtai.fenshen <= 0 && zhuangtai.zantingtime <= 0 && !target.GetComponent<PersonAnimation_nan1>().biangoupd && !target.GetComponent<PersonAnimation_nan1>().bianshixuepd && !target.GetComponent<PersonAnimation_nan1>().biandagoupd && target.gameObject.name != "fj_yadianna" && !NetMgr.isNetGame)
                            {
                                gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack7;
                            }
                            else
                            {
                                gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack6;

                            }
                        }
                        attack1time = 0;
                    }
                }
                if (dis > 4 && dis < 5)
                {
                    // A target in its hit state at 4..5 draws attack6 or the eligible attack7 half
                    // and half once the timer is ready, without the angle or grounded checks.
                    if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && attack1time > cc && zhuangtai.life_nan1 > -1000)
                    {
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack6;
                        }
                        else
                        {
                            if (zhuangtai.fenshen <= 0 && zhuangtai.zantingtime <= 0 && !target.GetComponent<PersonAnimation_nan1>().biangoupd && !target.GetComponent<PersonAnimation_nan1>().bianshixuepd && !target.GetComponent<PersonAnimation_nan1>().biandagoupd && target.gameObject.name != "fj_yadianna" && !NetMgr.isNetGame)
                            {
                                gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack7;
                            }
                            else
                            {
                                gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack6;
                            }
                        }
                        attack1time = 0;
                    }
                }
            }
            else if (dis < 3)
            {
                // Under 3: runhoukuai, the timer follows the guai.guaiattack rule, and attack5
                // fires when ready and the target is grounded.
                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runhoukuai;
                if (zhuangtai.hard > 10)
                {
                    attack1time += Time.deltaTime;

                }
                else
                {
                    if (!guai.guaiattack)
                    {
                        attack1time += Time.deltaTime;

                    }
                    else
                    {
                        attack1time = 0;
                    }
                }
                if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                {
                    if (!target.gameObject.GetComponent<CharacterController>().isGrounded)
                    {
                        return;
                    }
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                    gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack5;
                    attack1time = 0;
                }
            }
            else
            {
                // 3..4: the timer always grows and attack5 fires when ready and the target is
                // grounded.
                if (zhuangtai.hard > 10)
                {
                    attack1time += Time.deltaTime;

                }
                else
                {
                    attack1time += Time.deltaTime;
                }
                if (Vector3.Angle(gameObject.transform.forward, target.transform.forward) < 190)
                {
                    if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                    {
                        if (!target.gameObject.GetComponent<CharacterController>().isGrounded)
                        {
                            return;
                        }
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                        gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack5;
                        attack1time = 0;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.runyoukuai)
                    {
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runyoukuai;
                    }
                    else if (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.runzuokuai)
                    {
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runzuokuai;
                    }
                    else
                    {
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                    }
                }
            }
        }
        //怪物大哥
        else if (zhonglei == 4)
        {
            // Outside xunlu too, a zhonglei 4 enemy with life_dunpai left at hard above 3 answers
            // the same four target attacks with fangyu and ends the frame.
            if ((target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao && gameObject.GetComponent<XlxHit>().life_dunpai > 0 || (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 && gameObject.GetComponent<XlxHit>().life_dunpai > 0 || (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 && gameObject.GetComponent<XlxHit>().life_dunpai > 0 || (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao && gameObject.GetComponent<XlxHit>().life_dunpai > 0)))) && zhuangtai.hard > 3)
            {
                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.fangyu;
                return;
            }


            // Bands: beyond 20 runqian, 4.5..20 timed stances, under 2 fangyu or runhou, 2.5..4
            // fangyu or attack9 and attack10 on cc - 0.1, and the gaps 2..2.5 and 4..4.5 a fixed
            // 2.05 s timer.
            if (dis > 20)
            {
                paihuaitime = 4;
                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runqian;
            }
            else if (dis > 4.5f)
            {
                if (xiuxitime < 4)
                {
                    if (gongjitimecc > 0)
                    {
                        gongjitimecc -= Time.deltaTime * 2;
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                    }
                    else if (julijin)
                    {
                        paihuaitime += Time.deltaTime;
                        if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                        }
                        // julijin stances here are runyouman, runzuoman, runqianman or runqian.
                        if (paihuaizitai < 1.9f)
                        {
                            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runyouman;
                        }
                        else if (paihuaizitai < 2.3f)
                        {
                            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runzuoman;
                        }
                        else if (paihuaizitai < 2.6f)
                        {
                            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runqianman;
                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runqian;
                        }
                        else
                        {
                            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runqian;
                        }
                    }
                    else
                    {
                        paihuaitime = 4;
                        gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runqian;
                    }
                }
                // xiuxitime grows at 1.5x, forcing runqianman between 3 and 6 and wrapping after
                // 6, so about 2 s of free choice then 2 s forced.
                xiuxitime += Time.deltaTime * 1.5f;
                if (xiuxitime > 3 && xiuxitime < 6)
                {
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runqianman;
                }
                else if (xiuxitime > 6)
                {
                    xiuxitime = 0;
                }
            }
            else if (dis < 2)
            {
                // Under 2, a target in its attack state whose PersonAttack_nan1 state is none of
                // the listed ones, with life_dunpai above 0, draws fangyu and ends the frame;
                // otherwise runhou.
                if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2 && gameObject.GetComponent<XlxHit>().life_dunpai > 0)
                {
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                    gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.fangyu;
                    return;
                }
                else
                {
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.runhou;
                }
            }
            else if (dis >= 2.5f && dis <= 4)
            {
                // Same fangyu test as under 2.
                if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2 && gameObject.GetComponent<XlxHit>().life_dunpai > 0)
                {
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                    gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.fangyu;
                    return;
                }
                // The timer follows the guai.guaiattack rule; ready means above cc - 0.1 and
                // life_nan1 above -1000, with the 70% skip for an ungrounded target, then attack9
                // or attack10 half and half; until ready the state is idle.
                if (!guai.guaiattack)
                {
                    attack1time += Time.deltaTime;
                }
                else
                {
                    attack1time = 0;
                }
                if (attack1time > cc - 0.1f && zhuangtai.life_nan1 > -1000)
                {
                    if (!target.gameObject.GetComponent<CharacterController>().isGrounded)
                    {
                        if (Random.Range(0, 10) > 2)
                        {
                            return;
                        }
                    }
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack9;
                    }
                    else
                    {
                        gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack10;
                    }
                    attack1time = 0;
                }
                else
                {
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                }
            }
            else
            {
                // Gap bands use a fixed 2.05 s timer with no other checks.
                attack1time += Time.deltaTime;
                if (attack1time > 2.05f)
                {
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack9;

                    }
                    else
                    {
                        gameObject.GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.attack10;
                    }

                    attack1time = 0;
                }
            }

        }

        // Ray from this position toward a point 1.2 above the target, up to 18 long; if the
        // nearest collider is on layer 0, 9, 10 or 14 and an attack was chosen this frame, it
        // becomes idle. It only catches attacks whose branch did not return, since a frame already
        // in attack ends at the attack step.
        if (Physics.Raycast(transform.position, target.position - transform.position + new Vector3(0, 1.2f, 0), out hit, 18f))
        {
            if (hit.collider.gameObject.layer == 9 || hit.collider.gameObject.layer == 10 || hit.collider.gameObject.layer == 14 || hit.collider.gameObject.layer == 0)
            {
                if (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.attack)
                {
                    gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
                }
            }
        }
    }
}
