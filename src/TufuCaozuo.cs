/*
 * Runs one enemy's behaviour each frame by writing state enums into TufuAnimation, TufuAttack and
 * the NavMeshAgent on the same GameObject, and reads the target's PersonAttack_nan1 and
 * PersonHit_nan1 states and the static zhuangtai settings. Start hides or shows the body parts,
 * sets up spawn markers, applies a difficulty offset to cc, finds the spine bone and attaches a
 * ditu_guai prefab. Update is a chain of checks that return early, so the order of those checks
 * sets their priority: spawn and opening sequences first, then a 0.3-second lock, the
 * network-client bypass, two timers that trigger counterattacks and attacks, seeking toward
 * chishiobj, stand-down cases, and finally a choice of movement from the squared distance to the
 * target.
 */
using UnityEngine;

public class TufuCaozuo : MonoBehaviour
{
    /// <summary>
    /// Recomputed at the start of every Update from NetMgr. It is true only for a network game
    /// where this instance is not the host, and then Update skips all the AI below.
    /// </summary>
    public bool lianwang;
    /// <summary>
    /// Reduced by deltaTime late in Update. While it stays above zero, the state is forced to xuruo
    /// and Update returns.
    /// </summary>
    public float xuruotime;
    /// <summary>
    /// Counted down the same way, but only once xuruotime has run out. While positive, it forces
    /// the pomu state.
    /// </summary>
    public float pomutime;
    /// <summary>
    /// When true, the enemy chases the target through the NavMeshAgent once it is more than 21.5
    /// units away (dis above 462.25).
    /// </summary>
    public bool xunlu;
    /// <summary>
    /// When true, Update hands control to Tufuxunluo by disabling this script and TufuAnimation.
    /// During the first 0.3 seconds it also selects idle instead of an entry attack.
    /// </summary>
    public bool xunluo;
    /// <summary>
    /// Grows while the target is more than 35 units away (dis above 1225) and shrinks otherwise.
    /// Above 5 seconds it sets xunluo.
    /// </summary>
    private float huiguixunluotime;
    /// <summary>
    /// Only the value 1 enables the fytime counterattack and the distance-based movement at the end
    /// of Update.
    /// </summary>
    public int zhonglei = 1;
    /// <summary>
    /// While true, Update plays putongdaiji and returns until timechuchang passes
    /// chuchangtimesuiji.
    /// </summary>
    public bool chuchang;
    private float timechuchang;
    public Transform target;
    public bool julijin;
    /// <summary>
    /// Spawn-effect prefab instantiated at this enemy's pose once the random delay passes. When it
    /// is null, Start marks spawning as done and shows the body at once.
    /// </summary>
    public GameObject chuchangxl;
    /// <summary>
    /// Set once the spawn effect has been instantiated (or in Start when there is none), so the
    /// effect is created at most once.
    /// </summary>
    public bool chuchangpd;
    /// <summary>
    /// Random spawn delay of 0 to 0.6 seconds, because the integer Random.Range(0, 7) excludes 7.
    /// </summary>
    private float chuchangtimesuiji;
    private Transform[] trancc;
    /// <summary>
    /// Chooses attack5 instead of enter001 during the first 0.3 seconds, and blocks the seeking
    /// toward chishiobj.
    /// </summary>
    public bool xuzhangpd;
    public GameObject chuchangwuqi;
    private GameObject xj;
    /// <summary>
    /// Filled in Start from the child named "Bip001 Spine1". If several children share the name,
    /// the last one found wins.
    /// </summary>
    public Transform Bip01_Spine1;
    /// <summary>
    /// Strafe re-roll timer. It grows at 0.6 times real time and is set to 4 whenever the target is
    /// beyond 17 units.
    /// </summary>
    private float paihuaitime = 3f;
    /// <summary>
    /// Random value from 1.6 to 2.9 that picks the strafing state. It starts at 0, so the state is
    /// runyou until the first roll.
    /// </summary>
    private float paihuaizitai;
    public float cc;
    private float attack1time;
    /// <summary>
    /// Elapsed time since the AI started. Below 0.3 seconds, Update only sets an opening state and
    /// returns.
    /// </summary>
    private float kaishibudongpd;
    public bool nan;
    /// <summary>
    /// When chuchang_new is set, this object is activated after 0.4 seconds and idle is held every
    /// frame. If it is null, chuchang_new is cleared instead.
    /// </summary>
    public GameObject chuchangxj;
    public bool chuchang_new;
    private float chuchang_newtime;
    public bool kaichang_paqiang = true;
    /// <summary>
    /// Selects the scripted-opening branch in Update. Start also skips the body and spawn setup
    /// when it is set.
    /// </summary>
    public bool kaichangdh;
    public bool kaichang_tiaoyue;
    /// <summary>
    /// While false, the opening branch keeps forcing the paqiang1 or tiaoyue attack each frame.
    /// </summary>
    public bool kaichangover;
    /// <summary>
    /// Random delay of 0 to 0.99 seconds before the tiaoyue opening leaves idle.
    /// </summary>
    private float tiaoyuetimesuiji;
    private float timesuiji;
    /// <summary>
    /// Index 0, 1 or 2 into the counterattack cycle attack1, attack3, attack5.
    /// </summary>
    private int pugong1num;
    /// <summary>
    /// Index into the fytimenew attack cycle. The counterattack branch also increments it without
    /// wrapping, so values of 3 or more fall through to the reset at the end of that cycle.
    /// </summary>
    private int pugong1numnew;
    /// <summary>
    /// Built up while the enemy blocks or takes the listed hits. When it passes the threshold, a
    /// counterattack is triggered.
    /// </summary>
    public float fytime;
    /// <summary>
    /// Built up while the enemy is neither hit nor attacking. When it passes the threshold, the
    /// next step of the attack cycle runs.
    /// </summary>
    private float fytimenew;
    /// <summary>
    /// Cleared when pugong1num wraps from 3 back to 0.
    /// </summary>
    public float fycishu;
    /// <summary>
    /// Set to 1 on every attacking frame and drained at 4 per second, so the enemy idles for about
    /// 0.25 seconds before strafing resumes.
    /// </summary>
    private float gongjitimecc;
    /// <summary>
    /// Squared distance to the target, so every threshold compared with it is a square: 9 is 3
    /// units, 25 is 5, 49 is 7, 64 is 8, 289 is 17 and 1225 is 35.
    /// </summary>
    public float dis;
    public float look_yadianna_time;
    /// <summary>
    /// Time since the object started. The layer reset runs only while it is under 5.
    /// </summary>
    private float time_youhua;
    /// <summary>
    /// Candidate objects for the seek-and-attack7 behaviour. Null entries are skipped, and the
    /// nearest remaining one is chosen.
    /// </summary>
    public GameObject[] chishiobj;
    /// <summary>
    /// Cooldown for seeking chishiobj. It is set to 10 after reaching or losing a candidate, and to
    /// 5 after a run that takes longer than 8 seconds.
    /// </summary>
    private float chishicd;
    /// <summary>
    /// When true and the enemy is not hit, a target in any of the listed PersonAttack_nan1 states
    /// forces attack4.
    /// </summary>
    public bool rengcaidao;
    private bool juqingshapd;
    /// <summary>
    /// Time spent running toward the chosen chishiobj. After 8 seconds the run is abandoned.
    /// </summary>
    private float chishibugtime;
    void Start()
    {
        // The agent starts disabled; only the seek and chase branches in Update turn it on.
        if (GetComponent<UnityEngine.AI.NavMeshAgent>())
        {
            GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        }
        // Camera.main returns null when no camera is tagged MainCamera, and then this line throws.
        xj = UnityEngine.Camera.main.gameObject;

        // Enemies using the scripted opening skip all the body-visibility and spawn-marker setup
        // below.
        if (!kaichangdh)
        {
            if (zhuangtai.mod_bxmy_pifu == null)
            {
                for (int i = 0; i < gameObject.GetComponent<TufuAnimation>().body.Length; i++)
                {
                    gameObject.GetComponent<TufuAnimation>().body[i].SetActive(false);
                }
            }
            if (chuchangxl != null)
            {
                // Spawning is still pending, so Update holds idle until the random delay passes.
                if (!chuchangpd)
                {
                    chuchang = true;
                }
                // Already marked as spawned, so the body is shown again right away.
                if (chuchangpd == true && chuchang == false)
                {
                    if (zhuangtai.mod_bxmy_pifu == null)
                    {
                        for (int i = 0; i < gameObject.GetComponent<TufuAnimation>().body.Length; i++)
                        {
                            gameObject.GetComponent<TufuAnimation>().body[i].SetActive(true);
                        }
                    }
                }
                // Removes the guaichu and guaichu_new children and hides the named weapon mesh.
                // Destroy only takes effect at the end of the frame, so looping over the array
                // while destroying is fine.
                trancc = gameObject.GetComponentsInChildren<Transform>();
                foreach (var vrancc in trancc)
                {
                    if (vrancc.gameObject.name == "guaichu")
                    {
                        Destroy(vrancc.gameObject);
                    }
                    if (vrancc.gameObject.name == "guaichu_new")
                    {
                        Destroy(vrancc.gameObject);
                    }
                    if (vrancc.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
                    {
                        chuchangwuqi = vrancc.gameObject;
                        chuchangwuqi.SetActive(false);
                    }
                }
                chuchangtimesuiji = Random.Range(0, 7) * 0.1f;
            }
            else
            {
                // With no spawn effect, spawning counts as finished and the body is shown
                // immediately.
                chuchang = false;
                chuchangpd = true;
                if (zhuangtai.mod_bxmy_pifu == null)
                {
                    for (int i = 0; i < gameObject.GetComponent<TufuAnimation>().body.Length; i++)
                    {
                        gameObject.GetComponent<TufuAnimation>().body[i].SetActive(true);
                    }
                }
            }
        }
        // Offsets cc by difficulty: +0.35 for hard 1–2, +0.15 for 3–4, none for 5 and −0.1 for 6,
        // each plus a jitter from −0.20 to 0.19. For example, cc 1 at hard 3 with a roll of 5
        // gives 1.2. Other hard values leave cc unchanged.
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            cc = cc + 0.35f + (Random.Range(-20, 20) * 0.01f);
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            cc = cc + 0.15f + (Random.Range(-20, 20) * 0.01f);
        }
        else if (zhuangtai.hard == 5)
        {
            cc = cc + (Random.Range(-20, 20) * 0.01f);
        }
        else if (zhuangtai.hard == 6)
        {
            cc = cc - 0.1f + (Random.Range(-20, 20) * 0.01f);
        }
        
        tiaoyuetimesuiji = Random.Range(0, 100) * 0.01f;
        // A second scan, made regardless of kaichangdh, because the spine bone is needed in both
        // the opening and normal paths.
        trancc = gameObject.GetComponentsInChildren<Transform>();
        foreach (var vrancc in trancc)
        {
            if (vrancc.gameObject.name == "Bip001 Spine1")
            {
                Bip01_Spine1 = vrancc;
            }
        }
        // Loads ditunew/ditu_guai from Resources, parents it to this enemy and points its
        // gensui_new.ren here. The prefab must carry gensui_new or this throws.
        GameObject tili = Instantiate(Resources.Load("ditunew/ditu_guai")) as GameObject;
        tili.transform.parent = gameObject.transform;
        tili.GetComponent<gensui_new>().ren = gameObject;
        // Both attack cycles start at a random index from 0 to 2.
        pugong1num = Random.Range(0, 3);
        pugong1numnew = Random.Range(0, 3);
    }
    void Update()
    {
        // These two timers tick before any early return, so they advance even during opening or
        // network frames.
        chishicd -= Time.deltaTime;
        time_youhua += Time.deltaTime;
        // For the first 5 seconds, in the listed scenes, every 18th frame resets each child's
        // layer to 0. Children with any of the listed colliders, with SwiftShadow or on layer 16
        // keep their layer.
        if (time_youhua < 5)
        {
            if (zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk" || zhuangtai.cjname == "sence_zhulindaroubo")
            {
                if (Time.frameCount % 18 == 0)
                {
                    Transform[] tfs = gameObject.GetComponentsInChildren<Transform>();
                    foreach (Transform tf in tfs)
                    {
                        if (tf.gameObject != gameObject)
                        {
                            if (tf.gameObject.GetComponent<BoxCollider>())
                            {
                                continue;
                            }
                            if (tf.gameObject.GetComponent<SphereCollider>())
                            {
                                continue;
                            }
                            if (tf.gameObject.GetComponent<CapsuleCollider>())
                            {
                                continue;
                            }
                            if (tf.gameObject.GetComponent<MeshCollider>())
                            {
                                continue;
                            }
                            if (tf.gameObject.GetComponent<SwiftShadow>())
                            {
                                continue;
                            }
                            if (tf.gameObject.layer == 16)
                            {
                                continue;
                            }
                            tf.gameObject.layer = 0;
                        }
                    }
                }
            }
        }
        // Offline and host instances run the AI; only a non-host network client sets lianwang.
        if (ralretix.NetMgr.isNetGame == false)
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

        // Disabled every frame, so any enabling elsewhere lasts at most until this enemy's next
        // Update.
        if (gameObject.GetComponent<HeadLookController>())
        {
            gameObject.GetComponent<HeadLookController>().enabled = false;
        }

        if (kaichangdh == false)
        {
            //开场穿越控制
            if (chuchangpd == false && timechuchang > chuchangtimesuiji)
            {
                chuchangpd = true;
                // chuchangxl is non-null here, because Start sets chuchangpd to true whenever it
                // is null.
                GameObject lizi = Instantiate(chuchangxl, gameObject.transform.position, gameObject.transform.rotation);
                if (zhuangtai.mod_bxmy_pifu == null)
                {
                    lizi.GetComponent<TongYong_Appear>().Origcc = gameObject.GetComponent<TufuAnimation>().body;
                }
            }
            // During the spawn delay only the idle clip plays; returning skips all AI for that
            // frame.
            if (chuchang == true)
            {
                timechuchang += Time.deltaTime;
                if (timechuchang < chuchangtimesuiji)
                {
                    gameObject.GetComponent<Animation>().Play("putongdaiji");
                    return;
                }
                chuchang = false;
            }
            // Under 0.4 seconds this falls through to the normal AI. After that, it keeps
            // returning every frame while chuchangxj is assigned and chuchang_new stays true.
            if (chuchang_new == true)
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
        else
        {
            // Until kaichangover is set, an attack state is forced each frame. If both flags are
            // set, tiaoyue overrides paqiang1.
            if(kaichangover==false)
            {
                gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.attack;
                if(kaichang_paqiang==true)
                {
                    gameObject.GetComponent<TufuAttack>().state = TufuAttack.Hero_Attack.paqiang1;
                }
                // The tiaoyue opening shows idle until timesuiji passes the random delay, and it
                // always returns, so nothing below runs during it. The paqiang1 opening falls
                // through.
                if(kaichang_tiaoyue==true)
                {
                    gameObject.GetComponent<TufuAttack>().state = TufuAttack.Hero_Attack.tiaoyue;
                    timesuiji += Time.deltaTime;
                    if(timesuiji<tiaoyuetimesuiji)
                    {
                        gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
                    }
                    return;
                }
            }
            // Returns only while chuchang_newtime is negative; in this file it starts at 0 and
            // only grows.
            if (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.idle)
            {
                chuchang_newtime += Time.deltaTime;
                if(chuchang_newtime<0)
                {
                    return;
                }
            }
        }

        // The first 0.3 seconds set an opening pose every frame and return before any targeting or
        // timer logic.
        if (kaishibudongpd < 0.3f)
        {
            kaishibudongpd += Time.deltaTime;

            if (xunluo || kaichangover==true)
            {
                gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
                gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
            }
            else
            {
                gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.attack;
                if (!xuzhangpd)
                {
                    gameObject.GetComponent<TufuAttack>().state = TufuAttack.Hero_Attack.enter001;
                }
                else
                {
                    gameObject.GetComponent<TufuAttack>().state = TufuAttack.Hero_Attack.attack5;
                }
            }
            return;
        }
        if (lianwang == true)
        {
            if (xunlu == true && gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.die)
            {
                gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * zhuangtai.shijianzanting;
                if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                {
                    gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                }
            }
            return;
        }
        // When the target is deactivated, a new one is taken from TufuHit.wupin's guai component
        // and shared with TufuAnimation. Those components must exist.
        if(target.gameObject.activeSelf==false)
        {
            GetComponent<TufuAnimation>().target = gameObject.GetComponent<TufuHit>().wupin.GetComponent<guai>().target;
            target = gameObject.GetComponent<TufuHit>().wupin.GetComponent<guai>().target;
        }
        // During a QTE, dis keeps its last value instead of being refreshed.
        if (zhuangtai.QTEpd == false)
        {
            dis = Vector3.SqrMagnitude(target.position - gameObject.transform.position);
        }

        // In these states the agent is switched off; only the seek and chase branches below turn
        // it back on.
        if (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.idle || gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.runhou || gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.attack || gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.hit)
        {
            if (GetComponent<UnityEngine.AI.NavMeshAgent>())
            {
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            }
        }



        // The name check comes before each GetComponent in the && chains, so a target named
        // xiaohuaiqing_ai is never asked for PersonAttack_nan1 or PersonHit_nan1. The same rule
        // holds in every target check below except the fj check.
        if (gameObject.GetComponent<TufuAnimation>().state != TufuAnimation.Hero_State.hit && rengcaidao == true)
        {
            if (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shangtizi || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xiatizi || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.tizidaiji1 || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.tizidaiji2 || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shangtizi_loop || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shangtizi_loop2 || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shangtizi_over || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xiatizi_over || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xiatizi_loop || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xiatizi_loop2))))))))))
            {
                gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.attack;
                gameObject.GetComponent<TufuAttack>().state = TufuAttack.Hero_Attack.attack4;
                // Keeps the gongji04 clip between 0.88 and 4 seconds by snapping it back to 0.88,
                // so this part loops while the target stays in those states.
                if (gameObject.GetComponent<Animation>()["gongji04"].time < 0.88f)
                {
                    gameObject.GetComponent<Animation>()["gongji04"].time = 0.88f;
                }
                if (gameObject.GetComponent<Animation>()["gongji04"].time > 4)
                {
                    gameObject.GetComponent<Animation>()["gongji04"].time = 0.88f;
                }
                return;
            }
        }

        // Counter charge builds only while blocking (fangyushouji or fangfan) or in hit1, hit2,
        // hit3 or hit10. Otherwise fytime drains in the else branch below.
        if (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.hit && gameObject.GetComponent<TufuHit>().state == TufuHit.Hero_Hit.fangyushouji || (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.attack && gameObject.GetComponent<TufuAttack>().state == TufuAttack.Hero_Attack.fangfan || (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.hit && gameObject.GetComponent<TufuHit>().state == TufuHit.Hero_Hit.hit1 || (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.hit && gameObject.GetComponent<TufuHit>().state == TufuHit.Hero_Hit.hit2 || (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.hit && gameObject.GetComponent<TufuHit>().state == TufuHit.Hero_Hit.hit3 || (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.hit && gameObject.GetComponent<TufuHit>().state == TufuHit.Hero_Hit.hit10))))))
        {
            // A target in these states, or holding alt_antime above 3.5, charges fytime at 4.5
            // times real time, so 2.5 is reached in about 0.56 seconds.
            if (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji2 || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwuxuli || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_xuli || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong1 || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong3 || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1 || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().alt_antime > 3.5f || (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuli_fangli))))))))
            {
                fytime += Time.deltaTime * 4.5f;
            }
            else
            {
                // Blocking charge rates per second are 0.7, 0.8, 0.85 and 0.9 times 0.86, chosen
                // by difficulty. At hard 5 that is 0.731 per second, so reaching 2.5 takes about
                // 3.4 seconds. Any other hard value adds nothing.
                if (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.hit && gameObject.GetComponent<TufuHit>().state == TufuHit.Hero_Hit.fangyushouji || gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.attack && gameObject.GetComponent<TufuAttack>().state == TufuAttack.Hero_Attack.fangfan)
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
                else
                {
                    // Being hit charges at twice the base rate times 0.82. At hard 1 that is 1.148
                    // per second, so the 1.8 threshold is reached in about 1.57 seconds.
                    if (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.hit && gameObject.GetComponent<TufuHit>().state == TufuHit.Hero_Hit.hit1 || (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.hit && gameObject.GetComponent<TufuHit>().state == TufuHit.Hero_Hit.hit2 || (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.hit && gameObject.GetComponent<TufuHit>().state == TufuHit.Hero_Hit.hit3 || gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.hit && gameObject.GetComponent<TufuHit>().state == TufuHit.Hero_Hit.hit10)))
                    {
                        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                        {
                            fytime += Time.deltaTime * 0.7f * 2 * 0.82f;
                        }
                        if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                        {
                            fytime += Time.deltaTime * 0.8f * 2 * 0.82f;
                        }
                        if (zhuangtai.hard == 5)
                        {
                            fytime += Time.deltaTime * 0.85f * 2 * 0.82f;
                        }
                        if (zhuangtai.hard == 6)
                        {
                            fytime += Time.deltaTime * 0.9f * 2 * 0.82f;
                        }
                    }
                }
            }
            // Lower threshold once life falls below 888. At exactly 888, the 2.5 threshold still
            // applies.
            float fytimeneng = 2.5f;
            if (gameObject.GetComponent<TufuHit>().life < 888)
            {
                fytimeneng = 1.8f;
            }
            // fytime is cleared as soon as it passes the threshold, even if the condition below
            // blocks the counterattack, so the charge must rebuild.
            if (fytime > fytimeneng && zhonglei == 1)
            {
                fytime = 0;
                // Because && binds tighter than ||, a target named xiaohuaiqing_ai passes this
                // test regardless of this enemy's own state. Other targets must be outside all the
                // listed states, and this enemy must be neither attacking nor running toward
                // chishiobj.
                if (gameObject.GetComponent<TufuAnimation>().state != TufuAnimation.Hero_State.attack && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmzhongji2 && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luanwuxuli && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.qiang_xuli && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong1 && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong2 && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong3 && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1 && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xuli_fangli && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2 && gameObject.GetComponent<TufuAnimation>().state != TufuAnimation.Hero_State.runqiankuai_chishi || target.gameObject.name == "xiaohuaiqing_ai")
                {
                    // Below 818 life the counter is fangfan, with gongji06 started at 0.718.
                    // Otherwise the next attack in the pugong1num cycle is used.
                    if (gameObject.GetComponent<TufuHit>().life < 818)
                    {
                        gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.attack;
                        gameObject.GetComponent<TufuAttack>().state = TufuAttack.Hero_Attack.fangfan;
                        gameObject.GetComponent<Animation>()["gongji06"].time = 0.718f;
                    }
                    else
                    {
                        gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.attack;
                        if (pugong1num == 0)
                        {
                            gameObject.GetComponent<TufuAttack>().state = TufuAttack.Hero_Attack.attack1;
                        }
                        else if (pugong1num == 1)
                        {
                            gameObject.GetComponent<TufuAttack>().state = TufuAttack.Hero_Attack.attack3;
                        }
                        else if (pugong1num == 2)
                        {
                            gameObject.GetComponent<TufuAttack>().state = TufuAttack.Hero_Attack.attack5;
                        }
                        // After attack5 the index wraps to 0, and fycishu is cleared at the same
                        // point.
                        pugong1num++;
                        // The fytimenew cycle is advanced too, so a counterattack also skips that
                        // cycle one step ahead.
                        pugong1numnew++;
                        if (pugong1num == 3)
                        {
                            pugong1num = 0;
                            fycishu = 0;
                        }
                    }
                }
            }
        }
        else
        {
            // Outside the charging states, fytime drains at 10.55 per second, so a full 2.5 clears
            // in about 0.24 seconds. A negative result is snapped to 0 on the next frame.
            if (fytime > 0)
            {
                fytime -= Time.deltaTime * 10.55f;
            }
            else
            {
                fytime = 0;
            }
        }

        // Seeking chishiobj may start while the enemy is neither hit nor attacking, or near the
        // end of a fangfan: once gongji06 is within 1.68 plus fps.ccyanchi seconds of its length.
        if (gameObject.GetComponent<TufuAnimation>().state != TufuAnimation.Hero_State.hit && gameObject.GetComponent<TufuAnimation>().state != TufuAnimation.Hero_State.attack || gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.attack && gameObject.GetComponent<TufuAttack>().state == TufuAttack.Hero_Attack.fangfan && gameObject.GetComponent<Animation>()["gongji06"].time > gameObject.GetComponent<Animation>()["gongji06"].length - 1.68f - fps.ccyanchi)
        {
            // Seeking runs only offline, at normal time scale, with no fenshen or zantingtime
            // active, none of the bian flags set, life below 888, no xuzhangpd and not in hit10.
            if (fytimenew >= 0 && zhuangtai.shijianzanting == 1 && ralretix.NetMgr.isNetGame == false && gameObject.GetComponent<TufuHit>().state != TufuHit.Hero_Hit.hit10 && zhuangtai.fenshen <= 0 && zhuangtai.zantingtime <= 0 && !zhuangtai.biangou && !zhuangtai.biandagou && !zhuangtai.bianshixue && gameObject.GetComponent<TufuHit>().life < 888 && xuzhangpd == false)
            {
                if (chishicd <= 0 && xuzhangpd == false)
                {
                    // Linear search for the nearest non-null entry. A strict < keeps the earliest
                    // index on ties. An empty or all-null array leaves zaidongxi at 0.
                    int zaidongxi = 0;
                    int zaidongxi2 = 0;
                    float distance = 0;
                    float distancenew = 9999;
                    for (int zjj = 0; zjj < chishiobj.Length; zjj++)
                    {
                        if (chishiobj[zjj])
                        {
                            zaidongxi = 1;
                            distance = Vector3.Distance(chishiobj[zjj].transform.position, gameObject.transform.position);
                            if (distance < distancenew)
                            {
                                distancenew = distance;
                                zaidongxi2 = zjj;
                            }
                        }
                    }
                    if (zaidongxi == 1)
                    {
                        if (Vector3.Distance(chishiobj[zaidongxi2].transform.position, gameObject.transform.position) > 3)
                        {
                            gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.runqiankuai_chishi;
                            GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                            GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(chishiobj[zaidongxi2].transform.position);
                            GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 8 * zhuangtai.shijianzanting * gameObject.GetComponent<TufuAnimation>().jiansu;
                            gameObject.GetComponent<Animation>().CrossFade("runqian", 0.2f);
                            gameObject.GetComponent<Animation>()["runqian"].speed = 1 * zhuangtai.shijianzanting;
                            if (gameObject.GetComponent<Animation>()["runqian"].time > gameObject.GetComponent<Animation>()["runqian"].length)
                            {
                                gameObject.GetComponent<Animation>()["runqian"].time = 0;
                            }
                            chishibugtime += Time.deltaTime;
                            if(chishibugtime>8)
                            {
                                chishibugtime = 0;
                                chishicd = 5;
                            }
                            return;
                        }
                        // Within 3 units, the agent stops, the enemy faces the object and starts
                        // attack7. The 10-second cooldown prevents an immediate repeat.
                        GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                        gameObject.transform.LookAt(chishiobj[zaidongxi2].transform);
                        gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.attack;
                        gameObject.GetComponent<TufuAttack>().state = TufuAttack.Hero_Attack.attack7;
                        fytimenew = 0;
                        chishicd = 10;
                        chishibugtime = 0;
                        return;
                    }
                    else
                    {
                        // When every candidate is gone mid-run, the run is cancelled and the
                        // cooldown is set.
                        chishibugtime = 0;
                        if (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.runqiankuai_chishi)
                        {
                            GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                            chishicd = 10;
                            gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
                        }
                    }
                }
                // While the cooldown is active, any run still under way is stopped and the state
                // returns to idle.
                if(chishicd > 0)
                {
                    chishibugtime = 0;
                    if (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.runqiankuai_chishi)
                    {
                        GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                        gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
                    }
                }
            }
        }
        // Attack charge per second by difficulty: 1.26 for hard 1–2, 1.44 for 3–4, 1.62 for 5 and
        // 1.8 for 6. At hard 6 with life 900, the 2.5 threshold is reached after about 1.39
        // seconds.
        if (gameObject.GetComponent<TufuAnimation>().state != TufuAnimation.Hero_State.hit && gameObject.GetComponent<TufuAnimation>().state != TufuAnimation.Hero_State.attack)
        {
            if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
            {
                fytimenew += Time.deltaTime * 0.7f * 2 * 0.9f;
            }
            if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                fytimenew += Time.deltaTime * 0.8f * 2 * 0.9f;
            }
            if (zhuangtai.hard == 5)
            {
                fytimenew += Time.deltaTime * 0.9f * 2 * 0.9f;
            }
            if (zhuangtai.hard == 6)
            {
                fytimenew += Time.deltaTime * 1f * 2 * 0.9f;
            }
            float fytimeneng = 2.5f;
            if (gameObject.GetComponent<TufuHit>().life < 888)
            {
                fytimeneng = 1.8f;
            }
            // Uses the same 2.5 or 1.8 threshold as the counter. The charge does not fire while
            // the enemy is running toward chishiobj.
            if (fytimenew > fytimeneng && gameObject.GetComponent<TufuAnimation>().state != TufuAnimation.Hero_State.runqiankuai_chishi)
            {
                // Step 0: beyond 3 units it closes in with runqiankuai without advancing the
                // cycle. fytimenew keeps growing during that run, and once it reaches 8 the attack
                // fires at any distance. Life above 888 gives attack1 from 0.8 seconds; otherwise
                // attack2 from 1.35 seconds.
                if (pugong1numnew == 0)
                {
                    if (dis > 9 && fytimenew < 8)
                    {
                        gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.runqiankuai;
                    }
                    else
                    {
                        gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.attack;
                        if (gameObject.GetComponent<TufuHit>().life > 888)
                        {
                            gameObject.GetComponent<TufuAttack>().state = TufuAttack.Hero_Attack.attack1;
                            gameObject.GetComponent<Animation>()["gongji01"].time = 0.8f;
                        }
                        else
                        {
                            gameObject.GetComponent<TufuAttack>().state = TufuAttack.Hero_Attack.attack2;
                            gameObject.GetComponent<Animation>()["gongji02"].time = 1.35f;
                        }
                        pugong1numnew++;
                        fytimenew = 0;
                    }
                }
                else if (pugong1numnew == 1)
                {
                    // Step 1: beyond 8 units it uses attack4 and sets fytimenew to 1 instead of 0,
                    // so the next step comes sooner. Otherwise it uses attack3.
                    if (dis > 64 && fytimenew < 8)
                    {
                        gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.attack;
                        gameObject.GetComponent<TufuAttack>().state = TufuAttack.Hero_Attack.attack4;
                        if (gameObject.GetComponent<TufuHit>().life > 888)
                        {
                            gameObject.GetComponent<Animation>()["gongji04"].time = 0.05f;
                        }
                        else
                        {
                            gameObject.GetComponent<Animation>()["gongji04"].time = 0.88f;
                        }
                        pugong1numnew++;
                        fytimenew = 1;
                    }
                    else
                    {
                        gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.attack;
                        gameObject.GetComponent<TufuAttack>().state = TufuAttack.Hero_Attack.attack3;
                        if (gameObject.GetComponent<TufuHit>().life > 888)
                        {
                            gameObject.GetComponent<Animation>()["gongji03"].time = 0.05f;
                        }
                        else
                        {
                            gameObject.GetComponent<Animation>()["gongji03"].time = 0.7f;
                        }
                        pugong1numnew++;
                        fytimenew = 0;
                    }
                }
                else if (pugong1numnew == 2)
                {
                    // Step 2: beyond 5 units it closes in with runqiankuai. Otherwise it uses
                    // attack5, starting at 0.25 or 0.88 seconds depending on life.
                    if (dis > 25 && fytimenew < 8)
                    {
                        gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.runqiankuai;
                    }
                    else
                    {
                        gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.attack;
                        gameObject.GetComponent<TufuAttack>().state = TufuAttack.Hero_Attack.attack5;
                        if (gameObject.GetComponent<TufuHit>().life > 888)
                        {
                            gameObject.GetComponent<Animation>()["gongji05"].time = 0.25f;
                        }
                        else
                        {
                            gameObject.GetComponent<Animation>()["gongji05"].time = 0.88f;
                        }
                        pugong1numnew++;
                        fytimenew = 0;
                    }
                }
                // Also catches values pushed to 3 or more by the counterattack branch.
                if (pugong1numnew >= 3)
                {
                    pugong1numnew = 0;
                }
            }
        }

        if (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.hit)
        {
            return;
        }

        // Stand down during a QTE, dialogue or pause, while the target is in the listed
        // interaction, defeat or recovery states, or when its death clips are past the given
        // times.
        if (zhuangtai.QTEpd || target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu || target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu || target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu || target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tufujiaohu || zhuangtai.duihuapd || zhuangtai.Zantingpd || target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.gameObject.GetComponent<Animation>()["siwang1"].time > 1 || target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.gameObject.GetComponent<Animation>()["siwang_quan"].time > 1 || target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && target.gameObject.GetComponent<Animation>()["siwang2"].time > 0.8f || target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo_fuhuo || target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai1 || target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai2)
        {
            // An enemy already in jiaohu or attack7 keeps going. Any other enemy backs off with
            // runhou within 7 units, or idles farther away, and the agent is stopped.
            if (!(gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.attack && gameObject.GetComponent<TufuAttack>().state == TufuAttack.Hero_Attack.jiaohu || gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.attack && gameObject.GetComponent<TufuAttack>().state == TufuAttack.Hero_Attack.attack7))
            {
                if (dis < 49)
                {
                    gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.runhou;
                }
                else
                {
                    gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
                }
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                return;
            }
        }

        // While attacking, the post-attack idle timer is refreshed. A target idle for more than 2
        // seconds gets this enemy as its target_guai.
        if (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.attack)
        {
            gongjitimecc = 1;
            if (target.gameObject.name != "xiaohuaiqing_ai" && target.GetComponent<caozuo_nan1>().target_idletime > 2)
            {
                target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
            }
            return;
        }
        // In these states this script makes no movement choice and leaves the current state in
        // place.
        if (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.jumpdaiji)
        {
            return;
        }
        if (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.jumpluodi)
        {
            return;
        }
        if (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.runqiankuai)
        {
            return;
        }
        if (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.runqiankuai_chishi)
        {
            return;
        }
        // This check has no xiaohuaiqing_ai guard, so a target named fj must have
        // PersonAttack_nan1.
        if (target.name == "fj" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
        {
            return;
        }
        xuruotime -= Time.deltaTime;
        if (xuruotime > 0)
        {
            gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.xuruo;
            return;
        }
        pomutime -= Time.deltaTime;
        if (pomutime > 0)
        {
            gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.pomu;
            return;
        }
        // Return-to-patrol check, run only when Tufuxunluo exists but is disabled and the enemy is
        // still alive.
        if (gameObject.GetComponent<Tufuxunluo>() && gameObject.GetComponent<TufuHit>().life > 0 && gameObject.GetComponent<Tufuxunluo>().enabled == false)
        {
            if (dis > 1225)
            {
                huiguixunluotime += Time.deltaTime;
            }
            else if (huiguixunluotime > 0)
            {
                huiguixunluotime -= Time.deltaTime;
            }
            if (huiguixunluotime > 5)
            {
                xunluo = true;
                huiguixunluotime = 0;
                gameObject.GetComponent<Tufuxunluo>().lookpd = false;
                gameObject.GetComponent<Tufuxunluo>().lookren = false;
            }
        }
        // This script disables itself here, so Update stops running until something enables it
        // again.
        if (xunluo == true)
        {
            enabled = false;
            gameObject.GetComponent<TufuAnimation>().enabled = false;
            gameObject.GetComponent<Tufuxunluo>().enabled = true;
            return;
        }
        // Beyond 21.5 units, xunlu chases through the agent and uses the die state as its running
        // state. Between 21 and 21.5 units the agent is left as it is; within 21 units it is
        // switched off.
        if (xunlu == true)
        {
            if (dis > 462.25f)
            {
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
                GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 8 * zhuangtai.shijianzanting * gameObject.GetComponent<TufuAnimation>().jiansu;
                gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.die;
                gameObject.GetComponent<Animation>().CrossFade("runqian", 0.2f);
                gameObject.GetComponent<Animation>()["runqian"].speed = 1 * zhuangtai.shijianzanting;
                if (gameObject.GetComponent<Animation>()["runqian"].time > gameObject.GetComponent<Animation>()["runqian"].length)
                {
                    gameObject.GetComponent<Animation>()["runqian"].time = 0;
                }
                return;
            }
            else
            {
                if (!(dis < 462.25f && dis > 441))
                {
                    GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                }
            }
        }
        else
        {
            GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        }

        // Beyond 17 units the enemy runs forward. paihuaitime is set to 4, which is above any
        // re-roll threshold from 2.5 to 3.4, so a fresh strafe posture is drawn as soon as it
        // comes within range.
        if (zhonglei == 1 && gameObject.GetComponent<TufuHit>().life > 0)
        {
            if (dis > 17 * 17)
            {
                paihuaitime = 4;
                gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.runqian;
            }
            else
            {
                // Between 1.1 and 17 units the enemy first waits out gongjitimecc, then strafes.
                if (dis > 1.1f * 1.1f)
                {
                    if (gongjitimecc > 0)
                    {
                        gongjitimecc -= Time.deltaTime * 4;
                        gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
                    }
                    else
                    {
                        paihuaitime += Time.deltaTime * 0.6f;
                        // The threshold is re-rolled every frame from 2.5 to 3.4, because
                        // Random.Range(25, 35) on integers excludes 35.
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            // Values run from 1.6 to 2.9 in fourteen steps. Three of them (1.6 to
                            // 1.8) give runyou, four (1.9 to 2.2) give runzuo, and seven (2.3 to
                            // 2.9) give runqian.
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }
                        if (paihuaizitai < 1.9f) 
                        {
                            gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.runyou;
                        }
                        else if (paihuaizitai < 2.3f)
                        {
                            gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.runzuo;
                        }
                        else if (paihuaizitai < 2.6f)
                        {
                            gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.runqian;
                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.runqian;

                        }
                        else
                        {
                            gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.runqian;
                        }
                    }
                }
                else if (dis < 1.6f * 1.6f)
                {
                    gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.runhou;
                    attack1time = 0;
                }
            }
        }
    }
}
