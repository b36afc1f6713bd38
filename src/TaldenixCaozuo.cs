/*
 * Drives one enemy's per-frame behaviour by writing state values into sibling TaldenixAnimation
 * and TaldenixAttack components, which act on those states. Start sets up the name, appearance
 * delay, NavMeshAgent, difficulty-scaled attack interval and helper prefab. Update walks a long
 * chain of checks, and each can return early, so their order decides priority: network role, then
 * opening and spawn phases, then retargeting and squared distance, then pause conditions and
 * countdown timers, then the hand-back to patrol, then NavMesh path following. Last come the
 * zhonglei-specific distance bands and a line-of-sight raycast. It shares static state with other
 * classes through zhuangtai, guai.guaiattack and xuetiao_zhujue.zhongjiejiui.
 */
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Expects TaldenixAnimation, TaldenixAttack, TaldenixHit and an Animation on the same object.
/// Update also reaches GetComponent&lt;NavMeshAgent&gt;() without a null check in several branches,
/// so a NavMeshAgent is expected there too. Only Xmyxunluo and HeadLookController are tested for
/// presence before use.
/// </summary>
public class TaldenixCaozuo : MonoBehaviour
{



    //1是火焰discorl
    //2是刀客lamenter
    //3是独眼巨人cyclpean
    //4是弓箭手archer
    //5是boss烈炎恶鬼 infernal
    public int zhonglei = 1;
    /// <summary>
    /// When true, Start registers an extra clip under the name "paqiang". During the first 0.3 s
    /// the opening attack becomes paqiangnew instead of enter001.
    /// </summary>
    public bool paqiangpd;

    /// <summary>
    /// Recomputed every Update from ralretix.NetMgr. It is true only in a network game on a
    /// non-host. In that case Update only loops the zouqian clip and returns, and makes no
    /// decisions.
    /// </summary>
    public bool lianwang;

   
    /// <summary>
    /// Countdown in seconds that other code sets. While it stays positive after the per-frame
    /// decrement, the animation state is forced to xuruo each frame. Within 3.2 units it also
    /// raises the shared xuetiao_zhujue.zhongjiejiui flag. It is zeroed whenever
    /// zhuangtai.shijianzanting drops below 1.
    /// </summary>
    public float xuruotime;
    /// <summary>
    /// Second countdown. It is decremented only after xuruotime has run out, because the xuruo
    /// branch returns first. While it stays positive, the state is forced to pomu.
    /// </summary>
    public float pomutime;
    /// <summary>
    /// Enables the NavMesh path-following block. It also blocks the long-range runqiankuai shortcut
    /// and marks non-host copies as walking.
    /// </summary>
    public bool xunlu;
    /// <summary>
    /// Once true, the next Update that reaches the patrol check disables this script and
    /// TaldenixAnimation and enables Xmyxunluo. It is set by the return timer or from outside.
    /// </summary>
    public bool xunluo;
    /// <summary>
    /// Seconds spent beyond 35 units while patrol is available. It grows at full rate while far and
    /// decays at the same rate when closer. It never drops far below zero, since it is only
    /// decremented while positive.
    /// </summary>
    private float huiguixunluotime;
    /// <summary>
    /// While true, Update plays putongdaiji and returns until timechuchang exceeds
    /// chuchangtimesuiji. After that it clears itself.
    /// </summary>
    public bool chuchang;
    /// <summary>
    /// Advanced only inside the chuchang hold. So it stops growing once the hold ends, and the
    /// spawn effect check at the top of Update then sees a value just past the delay.
    /// </summary>
    private float timechuchang;



    /// <summary>
    /// Transform the enemy measures distance to and reacts to. It must be non-null from the first
    /// decision frame on, because Update dereferences it without a check. When it is inactive, it
    /// is replaced from the guai component on TaldenixHit.wupin.
    /// </summary>
    public Transform target;
    /// <summary>
    /// Selects which wandering branch runs in the mid-range bands of zhonglei 1, 2, 4 and 5. In
    /// zhonglei 2, 4 and 5 the false branch simply approaches with runqian.
    /// </summary>
    public bool julijin;
    /// <summary>
    /// Prefab for the delayed appearance effect. Being non-null is what switches Start onto the
    /// delayed-spawn path. Update instantiates it once at this object's pose.
    /// </summary>
    public GameObject chuchangxl;


    /// <summary>
    /// Object activated once chuchang_new has run for 0.4 s. While it exists, Update keeps
    /// returning at that point.
    /// </summary>
    public GameObject chuchangxj;
    /// <summary>
    /// While true, and after 0.4 s, Update shows chuchangxj, cross-fades to putongdaiji and
    /// returns. It only clears itself when chuchangxj is missing, so it keeps the enemy in that
    /// hold for as long as it stays true.
    /// </summary>
    public bool chuchang_new;
    private float chuchang_newtime;

    /// <summary>
    /// Chooses between the two opening schemes in Update. When false, the chuchang and chuchang_new
    /// spawn holds run. When true, the kaichang flags and kaichangover drive a forced opening
    /// attack.
    /// </summary>
    public bool kaichangdh;
    /// <summary>
    /// Opening attack choice while kaichangover is false. Its branch also sets kaishibudongpd to
    /// 10.3, which lets later frames skip both start-up gates.
    /// </summary>
    public bool kaichang_paqiang = true;
    public bool kaichang_tiaoyue;
    /// <summary>
    /// Ends the forced opening attack when kaichangover is set. After that, idle frames only
    /// advance chuchang_newtime.
    /// </summary>
    public bool kaichangover;
    /// <summary>
    /// When true, the first 1.5 s of kaishibudongpd are spent idling. Because that block returns
    /// after each increment, the later 0.3 s entry gate is already passed when it ends.
    /// </summary>
    public bool daijiyanchang;

    /// <summary>
    /// Set once the appearance effect has been instantiated, or immediately in Start when there is
    /// no chuchangxl. This keeps the effect from being created twice.
    /// </summary>
    public bool chuchangpd;
    /// <summary>
    /// Random appearance delay. Random.Range(0, 15) returns 0 to 14, so the delay is 0 to 1.4 s in
    /// 0.1 s steps; a roll of 7 gives 0.7 s.
    /// </summary>
    private float chuchangtimesuiji;
    /// <summary>
    /// Reused buffer for GetComponentsInChildren results in Start. It holds this object and all of
    /// its descendants, including inactive ones' transforms, each time it is filled.
    /// </summary>
    private Transform [] trancc;
    /// <summary>
    /// Child found by exact name in Start and hidden there. It is public, so other components can
    /// show it again.
    /// </summary>
    public GameObject chuchangwuqi;

    /// <summary>
    /// Main camera object cached in Start. Zhonglei 2 compares its forward vector with this enemy's
    /// forward to decide whether to strafe or hold back.
    /// </summary>
    private GameObject xj;

    /// <summary>
    /// Random value from 1.6 to 2.9 in 0.1 steps. It selects the movement state in each wandering
    /// branch until the next re-roll.
    /// </summary>
    private float paihuaizitai;
    /// <summary>
    /// Accumulator for wandering re-rolls. It is compared each frame with a fresh random threshold
    /// of 2.5 to 3.4 s. Setting it to 4 on the far and approach branches makes the next wandering
    /// frame re-roll at once, since 4 exceeds any threshold.
    /// </summary>
    private float paihuaitime = 3;



    /// <summary>
    /// Assigned in Start from the child named "Bip01 Spine1". It stays null if no child has that
    /// name.
    /// </summary>
    public Transform Bip01_Spine1;



    /// <summary>
    /// Attack interval threshold. Start adds a difficulty offset to the inspector value. For
    /// example, 1.0 at hard 1 with a jitter roll of 5 gives 1.0 + 0.6 + 0.05 = 1.65 s. The attack
    /// branches compare attack1time against cc or cc − 0.1.
    /// </summary>
    public float cc;

    /// <summary>
    /// Attack timer shared by every band. Several bands reset it to zero when guai.guaiattack is
    /// set, or when backing off, so an attack needs uninterrupted time in a band.
    /// </summary>
    private float attack1time;


    /// <summary>
    /// Random jump-in delay of 0 to 0.99 s for the kaichang_tiaoyue opening. Until timesuiji passes
    /// it, the animation state is held at idle.
    /// </summary>
    private float tiaoyuetimesuiji;
    private float timesuiji;

    /// <summary>
    /// Rest cycle timer for zhonglei 1 and 4. It runs 0 to 5 and wraps. Wandering runs below 4, the
    /// 4 to 5 window forces idle, and passing 5 resets it to 0.
    /// </summary>
    private float xiuxitime;
    /// <summary>
    /// Set to 1 on every frame the enemy is attacking, then drained at twice real time in the
    /// mid-range bands. So after an attack the enemy idles for about 0.5 s before wandering.
    /// </summary>
    private float gongjitimecc;

    /// <summary>
    /// Movement pick for the pause conditions, from 1 to 3. Random.Range(1, 4) excludes 4. It is
    /// chosen once per pause episode and cleared to 0 as soon as Update gets past that check.
    /// </summary>
    private int qteyidong;
    /// <summary>
    /// Remembers that this instance raised xuetiao_zhujue.zhongjiejiui. It then clears the shared
    /// flag exactly once when the conditions end, rather than every frame.
    /// </summary>
    private int zhongjieuipd;

    /// <summary>
    /// Squared distance to the target, so every threshold is written as a product. For example, 7 *
    /// 7 = 49 means 7 units. It is not refreshed while zhuangtai.QTEpd is true, so it keeps the
    /// last value during a QTE.
    /// </summary>
    public float dis;
    public float look_yadianna_time;

    void Start()
    {

        // Renames the object for zhonglei 1 to 4. Any other value keeps its scene name.
        if (zhonglei == 1)
        {
            gameObject.name = "m_ym001_skin";
        }
        else if (zhonglei == 2)
        {
            gameObject.name = "m_ym002_skin";
        }
        else if (zhonglei == 3)
        {
            gameObject.name = "m_ym003_skin";
        }
        else if (zhonglei == 4)
        {
            gameObject.name = "m_ym004_skin";
        }

        // Patrol is switched off so this script drives from the start. The return-to-patrol branch
        // in Update switches it back on.
        if (gameObject.GetComponent<Xmyxunluo>())
        {
            gameObject.GetComponent<Xmyxunluo>().enabled = false;
        }

        // The agent stays off except while the path-following branch actively chases. Leaving it
        // on would let it move the object while other states play.
        if (GetComponent<UnityEngine.AI.NavMeshAgent>())
        {
            GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        }

        // Camera.main must exist at Start, because the cached object is dereferenced later by the
        // zhonglei 2 angle checks.
        xj = Camera.main.gameObject;

        if (kaichangdh == false)
        {
            // With no skin override, every body part is hidden first. The branches below, or the
            // appearance effect via Origcc, decide when they are shown.
            if (zhuangtai.mod_taldenix_pifu == null)
            {
                for (int i = 0; i < gameObject.GetComponent<TaldenixAnimation>().body.Length; i++)
                {
                    gameObject.GetComponent<TaldenixAnimation>().body[i].SetActive(false);
                }
            }

            if (chuchangxl != null)
            {
                // No effect spawned yet, so Update will hold the idle pose for chuchangtimesuiji
                // seconds before instantiating chuchangxl.
                if (chuchangpd == false)
                {
                    chuchang = true;
                }
                // Already marked spawned and not holding: body parts are shown at once instead of
                // waiting for the effect.
                if (chuchangpd == true && chuchang == false && zhuangtai.mod_taldenix_pifu == null)
                {
                    for (int i = 0; i < gameObject.GetComponent<TaldenixAnimation>().body.Length; i++)
                    {
                        gameObject.GetComponent<TaldenixAnimation>().body[i].SetActive(true);
                    }
                }

                // Destroy is deferred to the end of the frame, so removing children while
                // iterating this array does not disturb the loop.
                trancc = gameObject.GetComponentsInChildren<Transform>();//取得每个小模块	
                foreach (Transform child in trancc)
                {
                    if (child.gameObject.name == "guaichu")
                    {
                        Destroy(child.gameObject);
                    }

                    if (child.gameObject.name == "guaichu_new")
                    {
                        Destroy(child.gameObject);
                    }
                    if (child.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
                    {
                        chuchangwuqi = child.gameObject;
                        chuchangwuqi.SetActive(false);
                    }
                }

                // The delay is only rolled on the delayed-spawn path. On the other path it stays
                // 0.
                chuchangtimesuiji = Random.Range(0, 15) * 0.1f;
            }
            else
            {
                // Without an appearance prefab, there is no hold and the enemy counts as already
                // spawned.
                chuchang = false;
                chuchangpd = true;
                if (zhuangtai.mod_taldenix_pifu == null)
                {
                    for (int i = 0; i < gameObject.GetComponent<TaldenixAnimation>().body.Length; i++)
                    {
                        gameObject.GetComponent<TaldenixAnimation>().body[i].SetActive(true);
                    }
                }
            }
        }

        // Difficulty offsets to cc, each with a jitter of −0.20 to +0.19 from Random.Range(−20,
        // 20) × 0.01. For example, hard 3 with a roll of −10 adds 0.3 − 0.1 = 0.2. Difficulty
        // values outside 1 to 6 leave cc as set in the inspector.
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            cc += 0.6f + Random.Range(-20, 20) * 0.01f;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            cc += 0.3f + Random.Range(-20, 20) * 0.01f;
        }
        else if (zhuangtai.hard == 5)
        {
            cc += 0.1f + Random.Range(-20, 20) * 0.01f;
        }
        else if (zhuangtai.hard == 6)
        {
            // The two constants cancel, so hard 6 adds only the jitter.
            cc += -0.1f + 0.1f + Random.Range(-20, 20) * 0.01f; ;
        }

        // Rolled for every instance, even though only the kaichang_tiaoyue opening reads it.
        tiaoyuetimesuiji = Random.Range(0, 100) * 0.01f;

        // The spine search runs on both opening schemes. If several children share the name, the
        // last one in the array wins.
        trancc = gameObject.GetComponentsInChildren<Transform>();//取得每个小模块	
        foreach (Transform child in trancc)
        {
            if (child.gameObject.name == "Bip01 Spine1")
            {
                Bip01_Spine1 = child;
            }
        }

        // Instantiates the ditu_guai resource, parents it under this object and assigns this
        // object to its gensui_new.ren. The prefab must carry gensui_new.
        GameObject sj = Instantiate(Resources.Load("ditunew/ditu_guai")) as GameObject;
        sj.transform.parent = gameObject.transform;
        sj.GetComponent<gensui_new>().ren = gameObject;

        //单独套他自己的爬墙动作；
        if (paqiangpd)
        {
            // Takes the default clip from the Animation on a resource prefab. It is registered
            // here under the name "paqiang", so it can be played by that name on this object's
            // Animation.
            AnimationClip c = Resources.Load<GameObject>("dongzuo/guaiwu/m_ym000@paqiang").GetComponent<Animation>().clip;
            gameObject.GetComponent<Animation>().AddClip(c, "paqiang");
        }
    }
    void Update()
    {
        // time_youhua grows from the first Update, so the layer pass below only happens during
        // roughly the first 5 seconds.
        time_youhua += Time.deltaTime;
        if (time_youhua < 5)
        {
            // Restricted to the listed scene names in zhuangtai.cjname.
            if (zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk" || zhuangtai.cjname == "sence_zhulindaroubo")
            {//优化
                // Runs every 18th frame. At 60 fps that is about every 0.3 s, or roughly 16 passes
                // in the 5-second window.
                if (Time.frameCount % 18 == 0)
                {
                    Transform[] trancc = gameObject.GetComponentsInChildren<Transform>();
                    foreach (Transform child in trancc)
                    {
                        // Children with a collider or SwiftShadow, or already on layer 16, keep
                        // their layer. Every other descendant, but not the root, is moved to layer
                        // 0 on each pass.
                        if (child.gameObject != gameObject)
                        {
                            if (child.gameObject.GetComponent<BoxCollider>())
                            {
                                continue;
                            }
                            if (child.gameObject.GetComponent<SphereCollider>())
                            {
                                continue;
                            }
                            if (child.gameObject.GetComponent<CapsuleCollider>())
                            {
                                continue;
                            }
                            if (child.gameObject.GetComponent<MeshCollider>())
                            {
                                continue;
                            }
                            if (child.gameObject.GetComponent<SwiftShadow>())
                            {
                                continue;
                            }

                            if (child.gameObject.layer == 16)
                            {
                                continue;
                            }
                            child.gameObject.layer = 0;
                        }
                    }
                }
            }
        }


        if (ralretix.NetMgr.isNetGame == false)
        {
            lianwang = false;
        }
        else
        {
            // A host, or an offline game, runs the full decision logic. Only a non-host becomes
            // lianwang and mirrors movement.
            if (ralretix.NetMgr.isHost)
            {
                lianwang = false;//创建者本地

            }
            else
            {
                lianwang = true;
            }
        }

        if (Input.GetKey(KeyCode.P))
        {
        }


        // Re-disabled every frame, so enabling HeadLookController from elsewhere lasts at most
        // until this enemy's next Update.
        if (gameObject.GetComponent<HeadLookController>())
        {
            gameObject.GetComponent<HeadLookController>().enabled = false;
        }


        if (kaichangdh == false)
        {
            if (chuchangpd == false)
            {
                // Checked before timechuchang is advanced below. The frame that ends the hold
                // clears chuchang, and the next frame spawns the effect here.
                if (timechuchang > chuchangtimesuiji)
                {
                    chuchangpd = true;
                    GameObject ccxl = Instantiate(chuchangxl, gameObject.transform.position, gameObject.transform.rotation);
                    if (zhuangtai.mod_taldenix_pifu == null)
                    {
                        // The effect receives the body array through Origcc only when no skin
                        // override exists, matching the body parts hidden in Start.
                        ccxl.GetComponent<TongYong_Appear>().Origcc = gameObject.GetComponent<TaldenixAnimation>().body;
                    }
                }
            }

            if (chuchang == true)
            {
                timechuchang += Time.deltaTime;
                if (timechuchang < chuchangtimesuiji)
                {
                    // Returning here skips all later logic, including targeting and network
                    // mirroring, for the whole hold.
                    gameObject.GetComponent<Animation>().Play("putongdaiji");//开场待机动作
                    return;
                }
                else
                {
                    chuchang = false;
                }
            }

            if (chuchang_new == true)
            {
                chuchang_newtime += Time.deltaTime;
                // For the first 0.4 s the rest of Update still runs normally. Only after that does
                // this branch start returning.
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
        else
        {
            if (kaichangover == false)
            {
                // Forced every frame until kaichangover is set, so the opening attack cannot be
                // interrupted by the distance logic.
                gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
                if (kaichang_paqiang == true)
                {
                    gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.paqiang1;
                    // 10.3 exceeds both the 1.5 s and the 0.3 s start-up gates, so later frames go
                    // straight on to the decision logic.
                    kaishibudongpd = 10.3f;
                }
                if (kaichang_tiaoyue == true)
                {
                    // Overrides paqiang1 when both flags are set. The state is then held at idle
                    // until timesuiji reaches tiaoyuetimesuiji, and this branch returns every
                    // frame while kaichangover is false.
                    gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.tiaoyue;
                    timesuiji += Time.deltaTime;
                    if (timesuiji < tiaoyuetimesuiji)
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                    }

                    return;
                }
            }
            else
            {
                if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.idle)
                {
                    // Accumulates idle time after the opening. The far-run check later needs more
                    // than 0.5 s of it before a kaichangdh enemy may sprint.
                    chuchang_newtime += Time.deltaTime;
                    if (chuchang_newtime < 0.0f)
                    {
                        return;
                    }
                }
            }
        }


        #region "boss"
        if (daijiyanchang == true && kaishibudongpd < 1.5f)
        {
            // Each frame adds delta time and returns. With 60 fps the hold lasts about 90 frames
            // before the entry gate below is reached with a value already past 0.3.
            kaishibudongpd += Time.deltaTime;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
            gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
            return;
        }
        #endregion

        if (kaishibudongpd < 0.3f)
        {
            kaishibudongpd += Time.deltaTime;
            // A patrolling or already-opened enemy idles through the first 0.3 s. Others play the
            // entry attack, which the far-run check later refuses to interrupt.
            if (xunluo == true || kaichangover == true)
            {
                gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
            }
            else
            {
                gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
                if (paqiangpd == false)
                {
                    gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.enter001;
                }
                else
                {
                    gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.paqiangnew;
                }
            }
            return;
        }

        if (lianwang == true)
        {
            if (xunlu == true)
            {
                // Hero_State.die is the state this script writes while it walks a NavMesh path, so
                // here it marks a copy the host has put in walking mode. Only the zouqian clip is
                // looped locally.
                if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.die)
                {
                    gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                    if (zhonglei != 5)
                    {
                        // Clip speed is scaled by zhuangtai.shijianzanting, so a value of 0.5
                        // plays the walk at half speed. Zhonglei 5 uses 0.7 as its base.
                        gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * zhuangtai.shijianzanting;
                    }
                    else
                    {
                        gameObject.GetComponent<Animation>()["zouqian"].speed = 0.7f * zhuangtai.shijianzanting;
                    }
                    // zouqian is wrapped by hand. When its time passes its length it restarts at
                    // 0, which keeps the walk looping whatever the clip's wrap mode.
                    if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                    {
                        gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                    }
                }
            }
            return;

        }


        // When the current target is hidden, the target is taken again from the shared guai
        // holder, and both this script and TaldenixAnimation are updated with it.
        if (target.gameObject.activeSelf == false)
        {
            GetComponent<TaldenixAnimation>().target = gameObject.GetComponent<TaldenixHit>().wupin.GetComponent<guai>().target;
            target = gameObject.GetComponent<TaldenixHit>().wupin.GetComponent<guai>().target;
        }

        if (zhuangtai.QTEpd == false)
        {
            // Squared distance avoids a square root each frame. A target 5 units away gives dis =
            // 25.
            dis = Vector3.SqrMagnitude(target.position - gameObject.transform.position);
        }


        #region "中节"

        // Needs a positive xuruotime, a distance under 3.2 units (dis < 10.24) and
        // zhuangtai.fjwuqi other than 0 and 5. The shared UI flag is raised unless this enemy is
        // both in the hit state and in the fangyuzhongshouji hit.
        if (xuruotime > 0 && dis < (3.2f * 3.2f) && zhuangtai.fjwuqi != 0 && zhuangtai.fjwuqi != 5)
        {
            if (gameObject.GetComponent<TaldenixHit>().state == TaldenixHit.Hero_Hit.fangyuzhongshouji && gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.hit)
            {
            }
            else
            {
                xuetiao_zhujue.zhongjiejiui = true;
            }

            zhongjieuipd = 1;
            // Holding the right trigger, when a JoyStickMapping instance exists, hands this enemy
            // to the target as target_guai_zhongjie. A target named "xiaohuaiqing_ai" is excluded.
            if (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.RightTrigger_IsPressed : false)
            {
                if (target.gameObject.name != "xiaohuaiqing_ai")
                {
                    target.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie = gameObject.transform;
                }
            }
        }
        else if (zhongjieuipd == 1)
        {
            // Only the instance that raised the flag lowers it. The conditions failing on other
            // enemies do not clear it.
            xuetiao_zhujue.zhongjiejiui = false;
            zhongjieuipd = 0;
        }
        #endregion

        // Beyond 18 units (dis > 324), with no active timers, no path following and no entry
        // attack playing, the enemy sprints with runqiankuai and skips everything else.
        if (dis > 18 * 18 && xuruotime <= 0 && pomutime <= 0 && xunlu == false
            && gameObject.GetComponent<TaldenixAttack>().state != TaldenixAttack.Hero_Attack.enter001
            && gameObject.GetComponent<TaldenixAttack>().state != TaldenixAttack.Hero_Attack.paqiangnew)
        {

            if (kaichangdh == false || (kaichangdh == true && chuchang_newtime > 0.5f))
            {
                gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqiankuai;
                return;
            }
        }


        // The agent is switched off in these stationary or attacking states. The walking state die
        // is not in the list, so path following keeps its agent.
        if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.idle || gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.runhou ||
            gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.attack || gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.hit || gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.xuruo || gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.pomu)
        {
            if (GetComponent<UnityEngine.AI.NavMeshAgent>())
            {
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            }
        }


        if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.hit)
        {
            return;
        }

        // Pauses the enemy's own decisions while a QTE, dialogue or pause is active, or while the
        // target is in an interaction, a late death animation, zhengtuo_fuhuo or a zhanbai hit.
        // Each target-state test first excludes "xiaohuaiqing_ai", whose object is not queried for
        // those components.
        if (zhuangtai.QTEpd || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu) ||
            (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu) ||
            (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu) ||
            (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tufujiaohu) || zhuangtai.duihuapd || zhuangtai.Zantingpd ||
            (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.GetComponent<Animation>()["siwang1"].time > 1) ||
            (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.GetComponent<Animation>()["siwang_quan"].time > 1) ||
            (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && target.GetComponent<Animation>()["siwang2"].time > 0.8f) ||
            (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo_fuhuo)
            || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai1)
            || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai2))
        {
            if (qteyidong == 0)
            {
                // Chosen once per pause episode: 1 idle, 2 runzuo, 3 runyou. Dialogue overrides
                // the choice with 1 below.
                qteyidong = Random.Range(1, 4);
            }

            if (zhuangtai.duihuapd == true)
            {
                qteyidong = 1;
            }

            // During hit or the two jump states the pause movement is not applied, and control
            // falls through to the checks that follow.
            if (gameObject.GetComponent<TaldenixAnimation>().state != TaldenixAnimation.Hero_State.hit && gameObject.GetComponent<TaldenixAnimation>().state != TaldenixAnimation.Hero_State.jumpdaiji && gameObject.GetComponent<TaldenixAnimation>().state != TaldenixAnimation.Hero_State.jumpluodi)
            {
                // Inside 7 units (dis < 49) the enemy always backs away, whatever qteyidong holds.
                if (dis < 7 * 7)
                {
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runhou;
                }
                else if (qteyidong == 1)
                {
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                }
                else if (qteyidong == 2)
                {
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runzuo;
                }
                else if (qteyidong == 3)
                {
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runyou;
                }     
                
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                return;
            }
        }



        // Reaching this line means no pause condition holds, so the next pause episode rolls a new
        // movement.
        qteyidong = 0;


        if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.attack)
        {
            // Refreshed each attacking frame, so the post-attack idle drain always starts from 1
            // when the attack ends.
            gongjitimecc = 1;

            // When the target's caozuo_nan1.target_idletime exceeds 2, this attacking enemy is
            // handed to the target as target_guai.
            if (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<caozuo_nan1>().target_idletime > 2)
            {
                target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
            }
            return;
        }

        if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.jumpdaiji)
        {
            return;
        }

        if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.jumpluodi)
        {
            return;
        }

        // While a target named "fj" performs dazhao1_1, this enemy makes no further decisions that
        // frame.
        if (target.name == "fj" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
        {
            return;
        }




        if (zhuangtai.shijianzanting < 1)
        {
            xuruotime = 0;
        }

        // Decremented only on frames that reach this point, so the earlier returns pause the
        // countdown. Pomutime is not decremented while xuruo holds, because of the return.
        xuruotime -= Time.deltaTime;
        if (xuruotime > 0)
        {
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.xuruo;
            return;
        }


        pomutime -= Time.deltaTime;
        if (pomutime > 0)
        {
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.pomu;
            return;
        }



        // Return to patrol is only possible when Xmyxunluo exists but is currently disabled, and
        // TaldenixHit.life is above 0.
        if (gameObject.GetComponent<Xmyxunluo>() && gameObject.GetComponent<TaldenixHit>().life > 0 && gameObject.GetComponent<Xmyxunluo>().enabled == false)
        {
            // Beyond 35 units (dis > 1225) the timer grows. For example, 6 s spent far away pushes
            // it past 5 and triggers patrol, while coming back within range first drains whatever
            // was accumulated.
            if (dis > 35 * 35)
            {
                huiguixunluotime += Time.deltaTime;
            }
            else
            {
                if (huiguixunluotime > 0)
                {
                    huiguixunluotime -= Time.deltaTime;
                }
            }
            if (huiguixunluotime > 5)
            {
                xunluo = true;
                huiguixunluotime = 0;
                // Patrol's look flags are cleared when control is handed over.
                gameObject.GetComponent<Xmyxunluo>().lookpd = false;
                gameObject.GetComponent<Xmyxunluo>().lookren = false;
            }
        }



        // Handing back to patrol turns off this script and TaldenixAnimation and turns patrol on. From
        // then on, Update here no longer runs until something enables the script again.
        if (xunluo)
        {
            enabled = false;
            gameObject.GetComponent<TaldenixAnimation>().enabled = false;
            gameObject.GetComponent<Xmyxunluo>().enabled = true;
            return;

        }

        //寻路攻击
        if (xunlu)
        {
            // Only zhonglei 4 following a path defends against thrown attacks. The target must be
            // attacking with one of the four feibiao states, TaldenixHit.life_dunpai must be
            // positive, and zhuangtai.hard must exceed 3.
            if (target.gameObject.name != "xiaohuaiqing_ai" && zhonglei == 4)
            {

                if ((target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao && gameObject.GetComponent<TaldenixHit>().life_dunpai > 0) ||
                    (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 && gameObject.GetComponent<TaldenixHit>().life_dunpai > 0) ||
                    (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 && gameObject.GetComponent<TaldenixHit>().life_dunpai > 0) ||
                    (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao && gameObject.GetComponent<TaldenixHit>().life_dunpai > 0))
                {
                    if (zhuangtai.hard > 3)
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
                        gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.fangyu;
                        return;
                    }
                }
            }


            // Beyond 10 units the agent chases the target's current position. The die state serves
            // as the walking marker that the mirror branch and the stop checks look for.
            if (dis > 10 * 10)
            {
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                if (GetComponent<UnityEngine.AI.NavMeshAgent>().isOnNavMesh)
                {
                    GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
                }

                gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.die;
                gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                if (zhonglei != 5)
                {
                    gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * zhuangtai.shijianzanting;
                    // Agent speed is the base speed times shijianzanting times
                    // TaldenixAnimation.jiansu. For example, 6 × 1 × 0.5 gives 3 units per second;
                    // zhonglei 5 uses a base of 2.
                    GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 6 * zhuangtai.shijianzanting * gameObject.GetComponent<TaldenixAnimation>().jiansu;
                }
                else
                {
                    gameObject.GetComponent<Animation>()["zouqian"].speed = 0.7f * zhuangtai.shijianzanting;
                    GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 2 * zhuangtai.shijianzanting * gameObject.GetComponent<TaldenixAnimation>().jiansu;
                }

                if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                {
                    gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                }
                return;
            }
            else if (dis < 10 * 10 && dis > 9.5f * 9.5f)
            {

                if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.die && !gameObject.GetComponent<Animation>().IsPlaying("putongdaiji"))
                {//停止寻路
                    gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                }
            }
            else
            {
                // Inside 9.5 units, walking continues only while zhuangtai.zudangjiance returns
                // true for the two positions raised by 1.58 units, and only offline. Otherwise the
                // agent is turned off and the walk clip stops.
                if (zhuangtai.zudangjiance(gameObject.transform.position + new Vector3(0, 1.58f, 0), target.gameObject.transform.position + new Vector3(0, 1.58f, 0)) && ralretix.NetMgr.isNetGame == false)
                {
                    GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                    if (GetComponent<UnityEngine.AI.NavMeshAgent>().isOnNavMesh)
                    {
                        GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
                    }
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.die;
                    gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);

                    if (
                        zhonglei != 5)
                    {
                        gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * zhuangtai.shijianzanting;
                        GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 6 * zhuangtai.shijianzanting * gameObject.GetComponent<TaldenixAnimation>().jiansu;
                    }
                    else
                    {
                        gameObject.GetComponent<Animation>()["zouqian"].speed = 0.7f * zhuangtai.shijianzanting;
                        GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 2 * zhuangtai.shijianzanting * gameObject.GetComponent<TaldenixAnimation>().jiansu;
                    }
               

                    if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                    {
                        gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                    }
                    return;
                }
                else
                {
                    GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                    if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.die && !gameObject.GetComponent<Animation>().IsPlaying("putongdaiji"))
                    {//停止寻路
                        gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                    }
                }
            }
        }
        else
        {
            // Without path following, the agent is always off before the zhonglei-specific logic
            // runs.
            GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        }


        #region "召唤物攻击"

        if (zhonglei == 1)
        {
            // 1是火焰怪
            if (dis > 17 * 17)
            {
                // Beyond 17 units (dis > 289) the enemy approaches. The value 4 guarantees an
                // immediate wander re-roll once it is back in range.
                paihuaitime = 4;
                gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqian;
            }
            else if (dis > 3.5f * 3.5f)
            {
                // Wandering is only chosen during the first 4 s of each 5-second rest cycle. The 4
                // to 5 window below overrides it with idle.
                if (xiuxitime < 4)
                {
                    if (gongjitimecc > 0)
                    {
                        // Drains the post-attack value at double speed. From 1 it reaches 0 after
                        // about 0.5 s, and the enemy idles meanwhile.
                        gongjitimecc -= Time.deltaTime * 2;
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                    }
                    else if (julijin == true)
                    {
                        paihuaitime += Time.deltaTime;
                        // The threshold is re-rolled every frame, from 2.5 to 3.4 s. So the wander
                        // pose changes once the accumulator passes whichever threshold is drawn
                        // that frame.
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }

                        // Maps the roll to a pose. For example, paihuaizitai 2.0 is not below 1.9
                        // but is below 2.3, so the state becomes runzuo.
                        if (paihuaizitai < 1.9f)
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runyou;
                        }
                        else if (paihuaizitai < 2.3f)
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runzuo;
                        }
                        else if (paihuaizitai < 2.6f)
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqian;
                        }
                        else
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqian;
                        }
                    }
                    else
                    {
                        paihuaitime += Time.deltaTime;
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }
                        if (paihuaizitai < 1.9f)
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runyou;
                        }
                        else if (paihuaizitai < 2.3f)
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runzuo;
                        }
                        else if (paihuaizitai < 2.6f)
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqian;
                        }
                        else
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqian;
                        }
                    }

                }

                // Rest cycle for zhonglei 1. For example, at xiuxitime 4.3 the state is forced to
                // idle, and at 5.02 the timer wraps to 0.
                xiuxitime += Time.deltaTime;
                if (xiuxitime > 4 && xiuxitime < 5)
                {
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                }
                else if (xiuxitime > 5)
                {
                    xiuxitime = 0;
                }

                #region "打人攻击"
                // The attack window inside this band is 3.8 to 5 units. Between 3.5 and 3.8 the
                // timer neither grows nor resets.
                if (dis > (3.8f * 3.8f) && dis < (5f * 5f))
                {
                    // Above difficulty 10 the timer ignores the shared guai.guaiattack flag.
                    // Otherwise that flag being set holds the timer at 0.
                    if (zhuangtai.hard > 10)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else if (guai.guaiattack == false)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else
                    {
                        attack1time = 0;
                    }


                    // Fires slightly early at cc − 0.1 and requires zhuangtai.life_nan1 above
                    // −1000. Against an airborne target named "fj", Random.Range(0, 10) > 2 skips
                    // the attack 7 times in 10, and the timer is kept for a retry next frame.
                    if (attack1time > cc - 0.1f && zhuangtai.life_nan1 > -1000)
                    {
                        if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.name == "fj" && Random.Range(0, 10) > 2)
                        {
                            return;
                        }
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
                        gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.attack2;
                        attack1time = 0;
                    }
                }
            }
            else if (dis < (1.3f * 1.3f))
            {
                // Inside 1.3 units (dis < 1.69) the enemy backs away and loses its attack
                // progress.
                gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runhou;
                attack1time = 0;
            }
            else if (dis >= (1.3f * 1.3f) && dis <= (3f * 3f))
            {
                // With nan set, difficulty above 10 bypasses guai.guaiattack. Without it, the
                // shared flag always gates the timer in this band.
                if (nan)
                {
                    if (zhuangtai.hard > 10)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else if (guai.guaiattack == false)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else
                    {
                        attack1time = 0;
                    }
                }
                else if (guai.guaiattack == false)
                {
                    attack1time += Time.deltaTime;
                }
                else
                {
                    attack1time = 0;
                }

                if (attack1time > cc - 0.1f && zhuangtai.life_nan1 > -1000)
                {
                    if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.name == "fj" && Random.Range(0, 10) > 2)
                    {
                        return;
                    }

                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
                    gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.attack1;
                    attack1time = 0;



                }
                else
                {
                    // The wander accumulator runs at double speed here, so close-range strafing
                    // changes pose roughly twice as often as mid-range wandering.
                    paihuaitime += Time.deltaTime * 2;
                    if (paihuaitime > Random.Range(25, 35) * 0.1f)
                    {
                        paihuaitime = 0;
                        paihuaizitai = Random.Range(16, 30) * 0.1f;
                    }

                    // Close-range mapping: rolls below 2.1 give runyouman, 2.1 to 2.5 give
                    // runzuoman, and higher rolls give idle.
                    if (paihuaizitai < 2.1f)
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runyouman;
                    }
                    else if (paihuaizitai < 2.6f)
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runzuoman;
                    }
                    else
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                    }
                }
            }
            else
            {


                // Remaining band, 3 to 3.5 units. This timer ignores cc and guai.guaiattack and
                // fires after 2.05 s, picking attack1 or attack2 with equal odds.
                attack1time += Time.deltaTime;
                if (attack1time > 2.05f)
                {
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;

                    if (Random.Range(0, 10) < 5)
                    {
                        gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.attack1;
                    }
                    else
                    {
                        gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.attack2;
                    }
                    attack1time = 0;
                }
            }
            #endregion
        }

        else if (zhonglei == 2)
        {
            // 2是刀客

            if (dis > 17 * 17)
            {
                // Beyond 17 units the zhonglei 2 enemy approaches and primes an immediate wander
                // re-roll.
                paihuaitime = 4;
                gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqian;
            }
            else if (dis > 7 * 7)
            {
                if (gongjitimecc > 0)
                {
                    gongjitimecc -= Time.deltaTime * 2;
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                }
                else if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 100)
                {
                    paihuaitime += Time.deltaTime * 0.5f;
                    if (paihuaitime > Random.Range(25, 35) * 0.1f)
                    {
                        paihuaitime = 0;
                        paihuaizitai = Random.Range(16, 30) * 0.1f;
                    }

                    // Two-way split: rolls below 2.3 give runyou and the rest give runzuo. For
                    // example, 2.5 gives runzuo.
                    if (paihuaizitai < 2.3f)
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runyou;
                    }
                    else
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runzuo;
                    }
                }
                else if (julijin == true)
                {
                    paihuaitime += Time.deltaTime;
                    if (paihuaitime > Random.Range(25, 35) * 0.1f)
                    {
                        paihuaitime = 0;
                        paihuaizitai = Random.Range(16, 30) * 0.1f;
                    }

                    // The julijin pattern for zhonglei 2 mixes sideways moves with runhou and
                    // idle, so it drifts back rather than forward.
                    if (paihuaizitai < 1.9f)
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runyou;
                    }
                    else if (paihuaizitai < 2.3f)
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runzuo;
                    }
                    else if (paihuaizitai < 2.6f)
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runhou;
                    }
                    else if (paihuaizitai < 3.1f)
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                    }
                    else
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runhou;
                    }
                }
                else
                {
                    paihuaitime = 4;
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqian;
                }

                #region "打人攻击"
                // Attack window of 7 to 10 units (dis 49 to 100). While the camera-facing test
                // holds, the frame returns before the timer is touched.
                if (dis > 7 * 7 && dis < 10 * 10)
                {
                    if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 100)
                    {
                        return;
                    }
                    if (zhuangtai.hard > 10)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else if (guai.guaiattack == false)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else
                    {
                        attack1time = 0;
                    }

                    // Uses the full cc with no 0.1 margin. An airborne target named "fj" always
                    // blocks the attack, with no random chance.
                    if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                    {
                        if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.name == "fj")
                        {
                            return;
                        }
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
                        gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.attack3;
                        attack1time = 0;
                    }
                }
            }
            else if (dis < 6 * 6)
            {
                // Inside 6 units (dis < 36) the enemy retreats and resets its attack timer.
                gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runhou;
                attack1time = 0;
            }
            else
            {
                // The 6 to 7 unit band uses the same camera-facing return and timer rules as the 7
                // to 10 unit window, then falls back to slow strafing.
                if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 100)
                {
                    return;
                }
                if (zhuangtai.hard > 10)
                {
                    attack1time += Time.deltaTime;
                }
                else if (guai.guaiattack == false)
                {
                    attack1time += Time.deltaTime;
                }
                else
                {
                    attack1time = 0;
                }

                if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                {
                    if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.name == "fj")
                    {
                        return;
                    }
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
                    gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.attack3;
                    attack1time = 0;
                }
                else

                {
                    paihuaitime += Time.deltaTime * 1;
                    if (paihuaitime > Random.Range(25, 35) * 0.1f)
                    {
                        paihuaitime = 0;
                        paihuaizitai = Random.Range(16, 30) * 0.1f;
                    }

                    // Rolls below 2 give runyouman, 2 to 2.3 give runzuoman, and the rest give
                    // idle.
                    if (paihuaizitai < 2)
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runyouman;
                    }
                    else if (paihuaizitai < 2.4f)
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runzuoman;
                    }
                    else
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                    }
                }
            }
            #endregion
        }
        else if (zhonglei == 3)
        {
            // Beyond 17 units the zhonglei 3 enemy approaches and primes an immediate re-roll.
            if (dis > 17 * 17)
            {
                paihuaitime = 4;
                gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqian;
            }
            else if (dis > 4 * 4)
            {
                if (gongjitimecc > 0)
                {
                    gongjitimecc -= Time.deltaTime * 2;
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                }
                else if (Vector3.Angle(gameObject.transform.forward, target.transform.forward) < 50)
                {
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqian;
                }
                else
                {
                    // Otherwise it strafes fast at half the wander rate. Rolls below 2.2 give
                    // runyoukuai, up to 2.7 give runzuokuai, and the rest give runhou.
                    paihuaitime += Time.deltaTime * 0.5f;
                    if (paihuaitime > Random.Range(25, 35) * 0.1f)
                    {
                        paihuaitime = 0;
                        paihuaizitai = Random.Range(16, 30) * 0.1f;
                    }

                    if (paihuaizitai < 2.2f)
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runyoukuai;
                    }
                    else if (paihuaizitai < 2.8f)
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runzuokuai;
                    }
                    else
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runhou;
                    }
                }

                #region "打人攻击"
                // Nested inside dis > 16, so this window is effectively 4 to 5 units. The timer
                // grows regardless of guai.guaiattack.
                if (dis > 3.5f * 3.5f && dis < 5 * 5)
                {
                    if (zhuangtai.hard > 10)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else
                    {
                        attack1time += Time.deltaTime;
                    }

                    // attack6 needs the same forward-alignment test below 50 degrees as well as
                    // the cc threshold.
                    if (Vector3.Angle(gameObject.transform.forward, target.transform.forward) < 50 && attack1time > cc && zhuangtai.life_nan1 > -1000)
                    {
                        if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.name == "fj")
                        {
                            return;
                        }
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
                        gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.attack6;
                        attack1time = 0;
                    }
                }

                // A second trigger for attack6 at 4 to 5 units. It fires when the target is in its
                // hit state, without the alignment test, and not against "xiaohuaiqing_ai".
                if (target.gameObject.name != "xiaohuaiqing_ai" && dis > 4 * 4 && dis < 5 * 5 && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && attack1time > cc && zhuangtai.life_nan1 > -1000)
                {
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
                    gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.attack6;
                    attack1time = 0;
                }
            }
            else if (dis < 3 * 3)
            {
                // Inside 3 units the enemy retreats fast. It can still fire attack4 once the timer
                // passes cc while guai.guaiattack is clear.
                gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runhoukuai;
                if (zhuangtai.hard > 10)
                {
                    attack1time += Time.deltaTime;
                }
                else if (guai.guaiattack == false)
                {
                    attack1time += Time.deltaTime;
                }
                else
                {
                    attack1time = 0;
                }

                if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                {
                    if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.name == "fj")
                    {
                        return;
                    }
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
                    gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.attack4;
                    attack1time = 0;
                }
            }
            else
            {
                // Band of 3 to 4 units, where the timer always grows.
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
                        if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.name == "fj")
                        {
                            return;
                        }
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
                        gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.attack4;
                        attack1time = 0;
                    }
                }
                else if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.runyoukuai)
                {
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runyoukuai;
                }
                else if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.runzuokuai)
                {
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runzuokuai;
                }
                else
                {
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                }
            }
            #endregion
        }

        else if (zhonglei == 4)
        {
            // Same thrown-attack defence as in the path-following block. Here it applies whether
            // or not xunlu is set, and it returns before any distance band.
            if (target.gameObject.name != "xiaohuaiqing_ai")
            {
                if ((target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao && gameObject.GetComponent<TaldenixHit>().life_dunpai > 0) ||
                    (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 && gameObject.GetComponent<TaldenixHit>().life_dunpai > 0) ||
                    (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 && gameObject.GetComponent<TaldenixHit>().life_dunpai > 0) ||
                    (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao && gameObject.GetComponent<TaldenixHit>().life_dunpai > 0))
                {
                    if (zhuangtai.hard > 3)
                    {
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
                        gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.fangyu;
                        return;
                    }
                }
            }



            // Zhonglei 4 starts approaching beyond 15 units (dis > 225), closer than the other
            // kinds.
            if (dis > 15 * 15)
            {
                paihuaitime = 4;
                gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqian;
            }
            else if (dis > 4 * 4)
            {
                if (xiuxitime < 4)
                {
                    if (gongjitimecc > 0)
                    {
                        gongjitimecc -= Time.deltaTime * 2;
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                    }
                    else if (julijin == true)
                    {
                        paihuaitime += Time.deltaTime;
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }

                        // The julijin pattern here uses slow side moves for low rolls and runqian
                        // for every roll from about 2.3 up, so it closes in while weaving.
                        if (paihuaizitai < 1.9f)
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runzuoman;
                        }
                        else if (paihuaizitai < 2.3f)
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runyouman;
                        }
                        else if (paihuaizitai < 2.6f)
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqian;
                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqian;
                        }
                        else
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqian;
                        }
                    }
                    else
                    {
                        paihuaitime = 4;
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqian;
                    }


                }

                // The rest cycle advances 1.5 times faster. That gives about 2.67 s of wandering
                // followed by about 0.67 s of forced idle.
                xiuxitime += Time.deltaTime * 1.5f;
                if (xiuxitime > 4 && xiuxitime < 5)
                {
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                }
                else if (xiuxitime > 5)
                {
                    xiuxitime = 0;
                }

                #region "打人攻击"
                // Nested inside dis > 16, so the attack2 window is effectively 4 to 5 units.
                if (dis > (3.8f * 3.8f) && dis < (5f * 5f))
                {
                    if (zhuangtai.hard > 10)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else if (guai.guaiattack == false)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else
                    {
                        attack1time = 0;
                    }


                    if (attack1time > cc - 0.1f && zhuangtai.life_nan1 > -1000)
                    {
                        if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.name == "fj" && Random.Range(0, 10) > 2)
                        {
                            return;
                        }
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
                        gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.attack2;
                        attack1time = 0;
                    }
                }
            }
            else if (dis < (1.5*1.5f))
            {
                // Inside 1.5 units (dis < 2.25) the enemy blocks with fangyu whenever the target
                // is attacking with any state outside the listed exclusions. Otherwise it backs
                // away.
                if (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2)
                {
                    //这是对方打我的 通用的没有发力的小攻击动作
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
                    gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.fangyu;
                    return;
                }
                else
                {
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runhou;
                }
            }
            else if (dis >= (2*2f) && dis <= (3.5f *3.5f))
            {
                #region "第一个怪采取更主动的方式攻击"
                // In the 2 to 3.5 unit band the same block check runs first, and a fangyu return
                // there leaves the attack timer untouched.
                if (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2)
                {
                    //这是对方打我的 通用的没有发力的小攻击动作
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
                    gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.fangyu;
                    return;
                }

                // No difficulty bypass here: guai.guaiattack alone decides whether the timer grows
                // or resets.
                if (guai.guaiattack == false)
                {
                    attack1time += Time.deltaTime;
                }
                else
                {
                    attack1time = 0;
                }

                if (attack1time > cc - 0.1f && zhuangtai.life_nan1 > -1000)
                {
                    if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.name == "fj" && Random.Range(0, 10) > 2)
                    {
                        return;
                    }

                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
                    gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.attack1;
                    attack1time = 0;

                }
                else
                    #endregion
                {
                    // While the timer has not reached cc − 0.1, the enemy stands idle instead of
                    // strafing.
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                }
            }

            else
            {


                // Remaining gaps, 1.5 to 2 and 3.5 to 4 units. After 2.05 s, attack1 or attack2 is
                // picked with equal odds.
                attack1time += Time.deltaTime;
                if (attack1time > 2.05f)
                {
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;

                    if (Random.Range(0, 10) < 5)
                    {
                        gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.attack1;
                    }
                    else
                    {
                        gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.attack2;
                    }
                    attack1time = 0;
                }
            }
            #endregion




        }
        else if (zhonglei == 5)
        {
            // Beyond 17 units the zhonglei 5 enemy approaches and primes an immediate re-roll.
            if (dis > 17 * 17)
            {
                paihuaitime = 4;
                gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqian;
            }
            else if (dis > 3.5f * 3.5f)
            {
                // This block never advances xiuxitime, so the test depends on whatever value it
                // already holds. From the start value of 0 it passes. There is no attack in this
                // 3.5 to 17 unit band.
                if (xiuxitime < 4)
                {
                    if (gongjitimecc > 0)
                    {
                        gongjitimecc -= Time.deltaTime * 2;
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                    }
                    else if (julijin == true)
                    {
                        paihuaitime += Time.deltaTime;
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }

                        if (paihuaizitai < 1.9f)
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runyou;
                        }
                        else if (paihuaizitai < 2.3f)
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runzuo;
                        }
                        else if (paihuaizitai < 2.6f)
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqian;
                        }
                        else
                        {
                            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqian;
                        }
                    }
                    else
                    {
                        paihuaitime = 4;
                        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqian;
                    }


                }
            }

            #region "打人攻击"
            else if (dis < 1.3f * 1.3f)
            {
                // Inside 1.3 units the enemy backs away and resets its timer.
                gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runhou;
                attack1time = 0;
            }
            else if (dis >= 1.3f * 1.3f && dis <= 3f * 3f)
            {
                if (zhuangtai.hard > 10)
                {
                    attack1time += Time.deltaTime;
                }
                else
                {
                    // Below difficulty 11 the timer runs at double speed. For example, cc 1.0
                    // needs 0.9 s of timer, which takes about 0.45 s in real time.
                    attack1time += Time.deltaTime * 2;
                }

                if (attack1time > cc - 0.1f && zhuangtai.life_nan1 > -1000)
                {
                    if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.name == "fj" && Random.Range(0, 10) > 2)
                    {
                        return;
                    }
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
                    gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.attack7;
                    // attack7 starts the gongji01 clip half a second in, so the Animation must
                    // contain a gongji01 clip.
                    gameObject.GetComponent<Animation>()["gongji01"].time = 0.5f;
                    attack1time = 0;
                }
                else
                {
                    // The wander roll is still updated here, but the state is set to idle
                    // regardless of it.
                    paihuaitime += Time.deltaTime * 2;
                    if (paihuaitime > Random.Range(25, 35) * 0.1f)
                    {
                        paihuaitime = 0;
                        paihuaizitai = Random.Range(16, 30) * 0.1f;
                    }


                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                }
            }
            else
            {


                // The 3 to 3.5 unit band fires attack7 every 2.05 s, ignoring cc and
                // guai.guaiattack.
                attack1time += Time.deltaTime;
                if (attack1time > 2.05f)
                {
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;

                    if (Random.Range(0, 10) < 5)
                    {
                        gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.attack7;
                    }
                    else
                    {
                        gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.attack7;
                    }
                    attack1time = 0;
                }
            }
            #endregion
        }
        #endregion


        #region
        // Only frames that reach this point run the check. The ray starts at this object's origin,
        // aims 1.2 units above the target, and reaches at most 18 units.
        if (Physics.Raycast(transform.position, target.position - transform.position + new Vector3(0, 1.200f, 0), out hit, 18f))
        {
            // If the first thing hit lies on layer 9, 10, 14 or 0, an attack state set this frame
            // or earlier is cancelled back to idle. This is the last write of the frame, so it
            // overrides every branch above.
            if (hit.collider.gameObject.layer == 9 || hit.collider.gameObject.layer == 10 || hit.collider.gameObject.layer == 14 || hit.collider.gameObject.layer == 0)
            {
                if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.attack)
                {
                    gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
                }
            }
        }
        #endregion

    }

    /// <summary>
    /// Seconds accumulated since the first Update. It only gates the early layer pass and is never
    /// reset here.
    /// </summary>
    private float time_youhua;
    /// <summary>
    /// Shared by the 1.5 s and 0.3 s start-up gates, which both add to it. The opening scheme sets
    /// it to 10.3 to skip them.
    /// </summary>
    private float kaishibudongpd;
    /// <summary>
    /// Read only in the zhonglei 1 band of 1.3 to 3 units. There it lets difficulty above 10 bypass
    /// guai.guaiattack.
    /// </summary>
    public bool nan;

    /// <summary>
    /// Reused each frame as the out target for the line-of-sight raycast. Only the collider's layer
    /// is read from it.
    /// </summary>
    private RaycastHit hit;
}
