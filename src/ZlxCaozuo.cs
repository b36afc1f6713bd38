/*
 * Drives one enemy's per-frame combat decisions by writing state values into the sibling
 * ZlxAnimation and ZlxAttack components, apart from a few clips it plays directly. Start names the
 * object by its zhonglei type, prepares the delayed spawn or scripted opening, and shifts the
 * attack interval cc by zhuangtai.hard. Update then runs a fixed cascade in which any stage may
 * return early: network role, invisibility, spawn or opening, a 0.3 s start-up, client
 * passthrough, the weak flag, far chase, block counter, hit dodges, hold-off, ongoing attacks,
 * weak and pomu timers, patrol hand-off, NavMesh pursuit, and finally the per-type distance bands
 * that pick movement or an attack. Timers such as attack1time, duoshantimejg, paihuaitime and
 * fytime persist across frames and advance only on frames that reach their stage. A last raycast
 * can turn an attack chosen this frame back into idle.
 */
using UnityEngine;

public class ZlxCaozuo : MonoBehaviour
{
    /// <summary>
    /// Recomputed at the top of every Update and true only on a networked non-host client. There
    /// Update, after the intro and start-up stages, only keeps the walk clip looping or hands off
    /// to Zlxxunluo, then returns without choosing any movement or attack.
    /// </summary>
    public bool lianwang = false;

    /// <summary>
    /// Selects which distance-band block at the end of Update runs and which object name Start
    /// assigns. Values outside 1 to 5 keep the prefab name and skip every per-type block, leaving
    /// the animation state as the earlier stages set it.
    /// </summary>
    public int zhonglei = 1; // 1近战 2远程 3法师 4boss 5近战小怪无感
    /// <summary>
    /// Named constant with the same value as the zhonglei that selects the third per-type branch in
    /// Update.
    /// </summary>
    public static class zhonglei_e { public const int fashu = 3; }
    /// <summary>
    /// Invisibility countdown in seconds. -1 is the resting value set by Start; while positive,
    /// Update hides every body part except one named zhujueyingzi; once it runs out it is pinned at
    /// 0, which makes Update re-show all body parts every frame. The third type's attack8 and its
    /// dodge also require it to be zero or below, which -1 satisfies.
    /// </summary>
    public float yinshentime = -1;

    /// <summary>
    /// Set from outside this class. While positive, with the target within 3.2 and the fjwuqi
    /// conditions met, it raises the shared xuetiao_zhujue.zhongjiejiui flag. It only counts down
    /// at the xuruo stage of Update, and any frame with zhuangtai.shijianzanting below 1 zeroes it.
    /// </summary>
    public float xuruotime = 0; //虚弱1秒
    /// <summary>
    /// Second countdown, decremented right after xuruotime and holding the animation in the pomu
    /// state while positive; like xuruotime it also blocks the far chase and the hit-dodge branch.
    /// </summary>
    public float pomutime = 0f;

    /// <summary>
    /// Strafe timer. Each strafe branch adds to it and, once it beats a threshold rolled fresh
    /// every frame between 2.5 and 3.4, resets it and rolls a new paihuaizitai. Approach branches
    /// set it to 4, above any threshold, so the first strafing frame after an approach rolls a new
    /// stance at once.
    /// </summary>
    private float paihuaitime = 3f;

    /// <summary>
    /// Enables NavMesh pursuit: targets beyond 10, or closer ones for which zhuangtai.zudangjiance
    /// returns true offline, send the agent after the target while the walk clip plays.
    /// </summary>
    public bool xunlu = false;
    /// <summary>
    /// Once true, Update disables this component and ZlxAnimation and enables Zlxxunluo, so control
    /// leaves this class until something re-enables it.
    /// </summary>
    public bool xunluo = false;
    /// <summary>
    /// Seconds spent more than 38 from the target while a Zlxxunluo exists but is disabled; it
    /// decays while closer and, past 8, sets xunluo.
    /// </summary>
    private float huiguixunluotime = 0f;

    /// <summary>
    /// True while the delayed spawn is still waiting: Update plays the idle clip and returns until
    /// timechuchang reaches chuchangtimesuiji.
    /// </summary>
    public bool chuchang = false;
    /// <summary>
    /// Advances only while chuchang is true; the spawn effect fires on a later frame once it is
    /// greater than chuchangtimesuiji.
    /// </summary>
    private float timechuchang = 0f;
    /// <summary>
    /// The object this monster fights. Update reads its PersonAnimation_nan1, PersonAttack_nan1,
    /// PersonHit_nan1 and CharacterController components directly, and replaces it with the guai
    /// target reached through ZlxHit.wupin whenever it becomes inactive.
    /// </summary>
    public Transform target;

    /// <summary>
    /// Opening option: while kaichangover is false it selects the paqiang1 attack;
    /// kaichang_tiaoyue, checked after it, overrides it when both are set.
    /// </summary>
    public bool kaichang_paqiang = true;

    /// <summary>
    /// Chooses the five-band strafe pattern in the mid range of types 2 to 5; when false, and no
    /// earlier mid-range rule applies, those types walk straight in.
    /// </summary>
    public bool julijin = false;

    /// <summary>
    /// Spawn-effect prefab. When assigned, the body hidden in Start stays hidden and a delayed
    /// spawn is scheduled; when null, the body is shown at once and chuchangpd is set. The body
    /// changes apply only while zhuangtai.mod_zlx_pifu is null.
    /// </summary>
    public GameObject chuchangxl;

    /// <summary>
    /// Set once the spawn effect has been instantiated, so it is created at most once; Start sets
    /// it directly when there is no prefab.
    /// </summary>
    public bool chuchangpd = false;
    /// <summary>
    /// Spawn delay rolled in Start as Random.Range(0, 15) * 0.1; the integer overload excludes 15,
    /// so the delay is one of 0.0, 0.1 up to 1.4 seconds, and a roll of 0 ends the wait on the
    /// first frame.
    /// </summary>
    private float chuchangtimesuiji;
    /// <summary>
    /// Reused buffer for the child transforms scanned in Start.
    /// </summary>
    private Transform[] trancc;
    /// <summary>
    /// Child found by its exact name in Start and hidden there when a spawn prefab is set.
    /// </summary>
    public GameObject chuchangwuqi;
    /// <summary>
    /// Main camera object captured in Start; the ranged branches compare this monster's forward
    /// with the camera's forward.
    /// </summary>
    GameObject xj;

    /// <summary>
    /// Dodge cooldown. Update grows it at a rate set by zhuangtai.hard, and each dodge and type 2's
    /// close-range attack5 reaction reset it to 0. Starting at 5 lets the first reaction with a
    /// threshold of 4 or 5 happen almost at once.
    /// </summary>
    private float duoshantimejg = 5f;

    /// <summary>
    /// Filled in Start from the child named Bip01 Spine1; with several matches the last one found
    /// wins.
    /// </summary>
    public Transform Bip01_Spine1;

    /// <summary>
    /// Strafe stance roll, Random.Range(16, 30) * 0.1, so 1.6 to 2.9 in steps of 0.1; each strafe
    /// branch maps bands of it to a movement state. It starts at 0, which falls in the first band
    /// until the first roll.
    /// </summary>
    private float paihuaizitai;

    /// <summary>
    /// Seconds attack1time must exceed before a regular attack. Start adds a difficulty offset and
    /// a jitter of -0.20 to +0.19: with cc 1.0 at hard 1 and a jitter roll of -5 it becomes 1.0 +
    /// 0.4 - 0.05 = 1.35.
    /// </summary>
    public float cc = 1.0f; //攻击时间
    /// <summary>
    /// Advances in the per-type attack bands, at plain rate or doubled in type 1's 4-to-7 band, and
    /// is cleared after each attack it triggers. In bands that check guai.guaiattack, a true value
    /// clears it instead of advancing unless zhuangtai.hard is above 10.
    /// </summary>
    private float attack1time = 0f; //攻击时间计时
    /// <summary>
    /// Start-up clock: for the first 0.3 s of Update frames the monster either idles or runs the
    /// enter001 entry attack, and returns before any decision is made.
    /// </summary>
    private float kaishibudongpd = 0f;

    /// <summary>
    /// Object shown once chuchang_new has run for 0.4 s; the monster then holds the idle clip every
    /// frame until this reference no longer holds a live object, which clears chuchang_new.
    /// </summary>
    public GameObject chuchangxj;

    public bool chuchang_new = false;
    /// <summary>
    /// Also used on the kaichangdh path, where it accumulates idle time and gates the far chase at
    /// 0.5 s.
    /// </summary>
    private float chuchang_newtime = 0f;

    public bool nan = false;
    /// <summary>
    /// Selects the scripted-opening path in Update instead of the spawn-effect path, and makes
    /// Start skip the body hiding and spawn setup.
    /// </summary>
    public bool kaichangdh = false;

    /// <summary>
    /// When set during the opening, the tiaoyue attack is forced, the animation is held idle for
    /// the first tiaoyuetimesuiji seconds, and Update returns every frame until kaichangover.
    /// </summary>
    public bool kaichang_tiaoyue = false;

    /// <summary>
    /// Ends the forced opening attack; it also makes the 0.3 s start-up idle instead of running
    /// enter001.
    /// </summary>
    public bool kaichangover = false;

    /// <summary>
    /// Opening delay rolled in Start as 0.00 to 0.99 s; timesuiji counts up toward it.
    /// </summary>
    private float tiaoyuetimesuiji = 0;
    private float timesuiji = 0;
    /// <summary>
    /// Rest cycle for types 4 and 5 in their mid range: it rises at 1.5 per second, forces idle
    /// between 3 and 5 and wraps to 0 past 5, so about 2 s of movement alternate with about 1.33 s
    /// of idle.
    /// </summary>
    float xiuxitime=0;

    /// <summary>
    /// Block meter for the fourth type's counter: grows while blocking an attacking target and
    /// drains at 0.85 per second otherwise.
    /// </summary>
    float fytime = 0;

    /// <summary>
    /// Cooldown for the third type's attack8, advancing at 0.25, 1 or 2 times real time depending
    /// on zhuangtai.hard.
    /// </summary>
    float dicitime = 0;

    /// <summary>
    /// Post-attack pause: set to 1 on every frame the animation is in attack, then drained at 2 per
    /// second in the mid-range bands, so about 0.5 s of idle follows an attack before strafing
    /// resumes.
    /// </summary>
    float gongjitimecc = 0;

    /// <summary>
    /// Distance to the target from the latest frame outside a QTE; while zhuangtai.QTEpd is set it
    /// keeps its last value.
    /// </summary>
    public float dis=0;

    /// <summary>
    /// Seconds since this component began updating; the layer pass runs only while it is under 5.
    /// </summary>
    private float time_youhua = 0;

    public float look_yadianna_time = 0;

    /// <summary>
    /// Hold-off movement choice: 0 means not chosen, 1 idle, 2 runzuo, 3 runyou; it is reset to 0
    /// whenever Update gets past the hold-off stage.
    /// </summary>
    int qteyidong = 0;
    /// <summary>
    /// Marks that this monster raised xuetiao_zhujue.zhongjiejiui, so it lowers that shared flag
    /// exactly once when its own condition ends.
    /// </summary>
    int zhongjieuipd = 0;

    /// <summary>
    /// Reused result of the line-of-sight ray at the end of Update.
    /// </summary>
    private RaycastHit hit;

    /// <summary>
    /// Runs once before the first Update. It names the object by type, switches off Zlxxunluo and
    /// the NavMeshAgent, sets up the spawn or opening, shifts cc for difficulty and attaches a
    /// resource instance that follows the monster.
    /// </summary>
    void Start()
    {
        // Types outside 1 to 5 keep their existing object name.
        if (zhonglei == 1)
        {
            gameObject.name = "m_LX_zhongji01_skin";
        }
        else if (zhonglei == 2)
        {
            gameObject.name = "m_LX_zhongji02_skin";
        }
        else if (zhonglei == 3)
        {
            gameObject.name = "m_LX_zhongji03_skin";
        }
        else if (zhonglei == 4)
        {
            gameObject.name = "m_LX_zhongji04_skin";
        }
        else if (zhonglei == 5)
        {
            gameObject.name = "nandizi";
        }

        // Patrol and NavMesh movement start disabled; Update turns the agent on only while
        // pursuing with xunlu, and enables Zlxxunluo only on hand-off.
        if (gameObject.GetComponent<Zlxxunluo>())
        {
            gameObject.GetComponent<Zlxxunluo>().enabled = false;
        }
        if (GetComponent<UnityEngine.AI.NavMeshAgent>())
        {
            GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        }

        // Camera.main must exist here; its transform is read later by the ranged angle checks.
        xj = Camera.main.gameObject;
        // The opening path (kaichangdh) skips all of the body hiding and spawn setup below.
        if (!kaichangdh)
        {
            // Body parts are hidden only when zhuangtai.mod_zlx_pifu is null; with a value there,
            // the ZlxAnimation body array is left as it is here and in the later visibility steps
            // of Start.
            if(zhuangtai.mod_zlx_pifu == null)
            {
                for (int i = 0; i < gameObject.GetComponent<ZlxAnimation>().body.Length; i++)
                {
                    gameObject.GetComponent<ZlxAnimation>().body[i].SetActive(false);
                }
            }

            

            if (chuchangxl != null)
            {
                // With a prefab and no spawn yet, the delay starts; chuchang makes Update play
                // idle and return until it expires.
                if (!chuchangpd)
                {
                    chuchang = true;
                }
                // If chuchangpd was already true before Start and no delay is pending, the body is
                // shown again at once, since Update will not spawn an effect for it.
                if (chuchangpd)
                {
                    if (!chuchang)
                    {
                        if (zhuangtai.mod_zlx_pifu == null)
                        {
                            for (int i = 0; i < gameObject.GetComponent<ZlxAnimation>().body.Length; i++)
                            {
                                gameObject.GetComponent<ZlxAnimation>().body[i].SetActive(true);
                            }
                        }
                    }
                }

                // Destroys children named guaichu and guaichu_new and hides the named weapon
                // child; Unity defers Destroy to the end of the frame, so iterating the array
                // stays valid.
                trancc = gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform child in trancc)
                {
                    if (child.gameObject.name == "guaichu")
                    {
                        Destroy(child.gameObject);
                    }
                    if(child.gameObject.name == "guaichu_new")
                    {
                        Destroy(child.gameObject);
                    }
                    if (child.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
                    {
                        chuchangwuqi = child.gameObject;
                        chuchangwuqi.SetActive(false);
                    }
                }

                chuchangtimesuiji = (UnityEngine.Random.Range(0, 15)) * 0.1f;
            }
            else
            {
                // Without a spawn prefab the monster appears immediately: no delay, the spawn flag
                // already set and the body shown.
                chuchang = false;
                chuchangpd = true;
                if (zhuangtai.mod_zlx_pifu == null)
                {
                    for (int i = 0; i < gameObject.GetComponent<ZlxAnimation>().body.Length; i++)
                    {
                        gameObject.GetComponent<ZlxAnimation>().body[i].SetActive(true);
                    }
                }
            }
        }
        

        // Difficulty shifts the attack interval: +0.4 at hard 1-2, +0.2 at 3-4, 0 at 5, -0.1 at 6,
        // each with a jitter from Random.Range(-20, 20) * 0.01, that is -0.20 to +0.19; other hard
        // values leave cc unchanged with no jitter. At hard 6 with cc 1.0 and a roll of -20 the
        // interval becomes 0.7 s.
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            cc = cc + 0.4f + (UnityEngine.Random.Range(-20, 20) * 0.01f);
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            cc = cc + 0.2f + (UnityEngine.Random.Range(-20, 20) * 0.01f);
        }
        else if (zhuangtai.hard == 5)
        {
            cc = cc + (UnityEngine.Random.Range(-20, 20) * 0.01f);
        }
        else if (zhuangtai.hard == 6)
        {
            cc = cc - 0.1f  + (UnityEngine.Random.Range(-20, 20) * 0.01f);
        }
        tiaoyuetimesuiji = (UnityEngine.Random.Range(0, 100)) * 0.01f;
        // A second full child scan, run on both the opening and spawn paths, locates the spine
        // bone.
        trancc = gameObject.GetComponentsInChildren<Transform>();
        foreach (Transform child in trancc)
        {
            if (child.gameObject.name == "Bip01 Spine1")
            {
                Bip01_Spine1 = child;
            }
        }

        // Reset to the resting value so the visibility block in Update leaves the body alone until
        // something sets a positive invisibility time.
        yinshentime = -1;

        // Parenting the instance under this monster makes it follow the monster's transform and be
        // destroyed along with it.
        GameObject ditu = Instantiate(Resources.Load("ditunew/ditu_guai"))as GameObject;
        ditu.transform.parent = gameObject.transform; ditu.GetComponent<gensui_new>().ren = gameObject;
    }

    /// <summary>
    /// Per-frame decision cascade. Each stage below either writes animation and attack states and
    /// returns, or falls through; a state set by an early stage therefore stands for the frame, and
    /// timers belonging to later stages do not advance on frames that return early.
    /// </summary>
    void Update()
    {

        time_youhua += Time.deltaTime;

        // For the first 5 s, in the three listed scenes, every 18th frame moves each child object
        // carrying none of the listed colliders and no SwiftShadow onto layer 0, leaving layer 16
        // objects and the root untouched; repeating the pass also catches children added after
        // Start.
        if (time_youhua < 5)
        {
            if (zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk")
            {
                if (Time.frameCount % 18 == 0)
                {
                    Transform[] children = gameObject.GetComponentsInChildren<Transform>();
                    foreach (Transform child in children)
                    {
                        if (child.gameObject != gameObject)
                        {
                            if (child.gameObject.GetComponent<BoxCollider>())
                            {
                                continue;
                            }
                            else if (child.gameObject.GetComponent<SphereCollider>())
                            {
                                continue;
                            }
                            else if (child.gameObject.GetComponent<CapsuleCollider>())
                            {
                                continue;
                            }
                            else if (child.gameObject.GetComponent<MeshCollider>())
                            {
                                continue;
                            }
                            else if (child.gameObject.GetComponent<SwiftShadow>())
                            {
                                continue;
                            }
                            else
                            {
                                if (child.gameObject.layer != 16)
                                {
                                    child.gameObject.layer = 0;
                                }
                            }
                        }
                    }
                }
            }
        }


        // Network role: offline games and the host run the full decision logic; only non-host
        // clients set lianwang.
        if (!ralretix.NetMgr.isNetGame)
        {
            lianwang = false;
        }
        else
        {
            if (ralretix.NetMgr.isHost)
            {
                lianwang = false;
            } else
            {
                lianwang = true;
            }
        }

        // Difficulty sets how fast the dodge and attack8 cooldowns refill. duoshantimejg grows at
        // 0.075, 1.05 or 1.35 per second for hard 1-2, 3-4 or 5-6, so after a reset a threshold of
        // 5 is reached after about 67 s, 4.8 s or 3.7 s; any other hard value freezes both timers.
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            duoshantimejg += Time.deltaTime * 0.3f * 0.25f;
            dicitime += Time.deltaTime * 0.25f;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            duoshantimejg += Time.deltaTime * 0.3f * 3.5f;
            dicitime += Time.deltaTime;
        }
        else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
        {
            duoshantimejg += Time.deltaTime * 0.3f * 4.5f;
            dicitime += Time.deltaTime * 2;
        }

        // Invisibility: while the countdown is positive, every body part except zhujueyingzi is
        // hidden each frame. When it ends, any value other than -1 is pinned to 0, and 0 re-shows
        // every body part on each later frame.
        if (yinshentime > 0)
        {
            yinshentime -= Time.deltaTime;
            for (int i = 0; i < gameObject.GetComponent<ZlxAnimation>().body.Length; i++)
            {
                if (gameObject.GetComponent<ZlxAnimation>().body[i].name != "zhujueyingzi")
                {
                    gameObject.GetComponent<ZlxAnimation>().body[i].SetActive(false);
                }
            }
        }
        else
        {
            if (yinshentime != -1)
            {
                yinshentime = 0;
            }

            if(yinshentime ==0)
            {
                for (int i = 0; i < gameObject.GetComponent<ZlxAnimation>().body.Length; i++)
                {
                    gameObject.GetComponent<ZlxAnimation>().body[i].SetActive(true);
                }
            }
        }

        // HeadLookController is disabled every frame, so enabling it elsewhere lasts at most until
        // this monster's next Update.
        if (gameObject.GetComponent<HeadLookController>())
        {
            gameObject.GetComponent<HeadLookController>().enabled = false;
        }

        if (!kaichangdh)
        {
            // The effect spawns on the first frame after the delay has passed, and receives this
            // monster's body array unless zhuangtai.mod_zlx_pifu is set. Because timechuchang only
            // grows inside the chuchang block below, this check always sees the previous frame's
            // value.
            if (!chuchangpd)
            {
                if (timechuchang > chuchangtimesuiji)
                {
                    chuchangpd = true;
                    GameObject g = Instantiate(chuchangxl, gameObject.transform.position, gameObject.transform.rotation);
                    if (zhuangtai.mod_zlx_pifu == null)
                    {
                        g.GetComponent<TongYong_Appear>().Origcc =
                            gameObject.GetComponent<ZlxAnimation>().body;
                    }
                }
            }

            // While the delay runs, the monster holds the idle clip and nothing later in Update
            // executes. Example: with a delay of 0.7 s at 60 fps, about 42 frames return here,
            // then chuchang clears and the next frame spawns the effect.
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

            // After 0.4 s the chuchangxj object is shown and the idle clip cross-faded every
            // frame, returning each time; the wait ends only when chuchangxj no longer holds a
            // live object, which clears chuchang_new.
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
        else
        {
            // Scripted opening: until kaichangover, the animation is forced into attack with
            // paqiang1, or tiaoyue when kaichang_tiaoyue is set. With tiaoyue the animation is
            // held idle until timesuiji passes tiaoyuetimesuiji and Update returns every frame;
            // with only paqiang the frame falls through to the start-up stage.
            if (!kaichangover)
            {
                gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                if (kaichang_paqiang)
                {
                    gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.paqiang1;
                }
                if (kaichang_tiaoyue)
                {
                    gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.tiaoyue;
                    timesuiji += Time.deltaTime;
                    if(timesuiji < tiaoyuetimesuiji)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
                    }

                    return;
                }
                
            }

            // On the opening path, idle frames accumulate chuchang_newtime; the far-chase stage
            // waits for it to pass 0.5 s before sending this monster running at a distant target.
            if (gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.idle)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime < 0)
                {
                    return;
                }
            }
        }

        // Start-up window of 0.3 s. On the very first frame of the entry case the monster is
        // raised 5.6 units before enter001 begins; patrol monsters and finished openings just
        // idle. Every frame in the window returns.
        if (kaishibudongpd < 0.3f)
        {
            if (xunluo || kaichangover)
            {
                gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
                gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
            }
            else
            {
                if (kaishibudongpd == 0)
                {
                    gameObject.transform.position = gameObject.transform.position + new Vector3(0, 5.6f, 0);
                }

                gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.enter001;
            }
            kaishibudongpd += Time.deltaTime;
            return;
        }

        // Non-host network clients only mirror movement: if pursuing while parked in the die
        // state, the walk clip keeps looping at 0.8 times zhuangtai.shijianzanting; a true xunluo
        // still hands off to Zlxxunluo; then Update returns.
        if(lianwang)
        {
            //休眠状态
            if (xunlu)
            {
                if (gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.die)
                {
                    gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                    gameObject.GetComponent<Animation>()["zouqian"].speed = (1 * zhuangtai.shijianzanting * 0.8f);
                    // The walk clip is rewound by hand once its time passes its length, keeping it
                    // looping.
                    if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                    {
                        gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                    }
                }
            }


            if (xunluo)
            {
                enabled = false;

                gameObject.GetComponent<ZlxAnimation>().enabled = false;
                gameObject.GetComponent<Zlxxunluo>().enabled = true;
                return;
            }
            return;
        }else
        {
            // A target that has gone inactive is replaced by the target of the guai component on
            // ZlxHit.wupin, and ZlxAnimation is pointed at the same object so both components
            // track one target.
            if(target.gameObject.activeSelf == false)
            {
                GetComponent<ZlxAnimation>().target = gameObject.GetComponent<ZlxHit>().wupin.GetComponent<guai>().target;
                target = gameObject.GetComponent<ZlxHit>().wupin.GetComponent<guai>().target;
            }
        }

        // While zhuangtai.QTEpd is set, the distance is frozen, so every distance band below keeps
        // seeing the pre-QTE value.
        if (!zhuangtai.QTEpd)
        {
            dis = Vector3.Distance(target.position, gameObject.transform.position);
        }

        //虚弱状态
        if (xuruotime > 0 && dis < 3.2f && zhuangtai.fjwuqi != 0 && zhuangtai.fjwuqi != 5)
        {
            if(gameObject.GetComponent<ZlxHit>().state == (ZlxHit.Hero_Hit.fangyuzhongshouji) && gameObject.GetComponent<ZlxAnimation>().state == (ZlxAnimation.Hero_State.hit))
            {
                
            }
            else
            {
                // A weak monster within 3.2 of the target, with zhuangtai.fjwuqi neither 0 nor 5,
                // raises the shared xuetiao_zhujue.zhongjiejiui flag, except while it is in the
                // hit state with ZlxHit state fangyuzhongshouji.
                xuetiao_zhujue.zhongjiejiui = true;
            }
            
            zhongjieuipd = 1;
            // Holding the right trigger on the joystick mapping, when one exists, points the
            // target's target_guai_zhongjie at this monster; every weak monster in range does
            // this, so the last one to run Update that frame is the one left assigned.
            if (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.RightTrigger_IsPressed)
            {
                target.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie = gameObject.transform;
            }
        }else if(zhongjieuipd==1)
        {
            // Runs once when this monster's condition ends: it clears the shared flag and the
            // local marker. Another monster still in range raises the flag again on its own next
            // Update.
            xuetiao_zhujue.zhongjiejiui = false;
            zhongjieuipd = 0;
        }

        // Far chase: beyond 20 units, not weak, in pomu or pursuing, and not in one of the listed
        // long attacks, the monster runs fast toward the target and skips everything else. On the
        // opening path it does so only after 0.5 s of accumulated idle time in chuchang_newtime.
        if ((dis > 20 && xuruotime <= 0 && pomutime <= 0 && !xunlu) && gameObject.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.attack4 && gameObject.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.attack5 && gameObject.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.attack6 && gameObject.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.attack11 && gameObject.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.attack12 && gameObject.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.fazhen && gameObject.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.fazhentiao && gameObject.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.enter001)
        {
            if(!kaichangdh || (kaichangdh && chuchang_newtime > 0.5f))
            {
                gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runqiankuai;
                return;
            }
            
        }


        // The NavMeshAgent is enabled only by pursuit, which runs in the die state, so it is
        // switched off in all of these states.
        if (gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.idle || gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.runhou || gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.attack || gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.hit || gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.xuruo ||gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.pomu)
        {
            if (GetComponent<UnityEngine.AI.NavMeshAgent>())
            {
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            }
        }


        //格挡反击
        if (gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.hit && gameObject.GetComponent<ZlxHit>().state == ZlxHit.Hero_Hit.fangyushouji && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack || (gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.attack && gameObject.GetComponent<ZlxAttack>().state == ZlxAttack.Hero_Attack.fangyu && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack))
        {
            // Block counter, entered when this monster is hit while in fangyushouji, or is itself
            // in the fangyu attack, while the target attacks. fytime fills at 3.5 per second
            // against dmzhongji2 or luanwuxuli and at 1 per second otherwise, so the 2.3 threshold
            // takes about 0.66 s or 2.3 s of continuous blocking.
            if(target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji2 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwuxuli)
            {
                fytime += Time.deltaTime * 3.5f;
            }else
            {
                fytime += Time.deltaTime;
            }
            
            // Only the fourth type counters, and only when the target's target_guai is this
            // monster within 10 units and the target is not in luanwu1, luanwu2 or dmzhongji3. The
            // counter starts fangfan 0.3 s into its clip and sets the global Time.timeScale back
            // to 1.
            if (fytime > 2.3f && target.GetComponent<PersonAttack_nan1>().state !=PersonAttack_nan1.Hero_Attack.luanwu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luanwu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmzhongji3  && zhonglei == 4 && target.GetComponent<PersonAnimation_nan1>().target_guai == gameObject.transform && dis<10)
            {
                fytime = 0;
                gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.fangfan;

                gameObject.GetComponent<Animation>()["fangfan"].time = 0.3f;
                Time.timeScale = 1f;
            }
        }
        else
        {
            // Away from blocking, the meter drains at 0.85 per second and is clamped at 0, so
            // short gaps between blocks keep most of the progress.
            if (fytime > 0)
            {
                
                fytime -= Time.deltaTime *0.85f;

            } else
            {
                fytime = 0;
            }
        }

        //躲闪攻击
        if (gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.hit)
        {
            // While being hit, a dodge is allowed only in the hit10 reaction once beiji10 is past
            // 1.2 s, and only when neither weak nor in pomu. Thresholds differ by type: above 5
            // for type 1, 7 for type 2 and 6 for type 4; types 1 and 2 pick duoshan_you or
            // duoshan_zuo with Random.Range(0, 10) < 5, a 50% split, and type 4 uses duoshan_hou.
            if (gameObject.GetComponent<ZlxHit>().state == ZlxHit.Hero_Hit.hit10 && gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time > 1.2f && xuruotime <= 0 && pomutime <= 0)
            {
                if (duoshantimejg > 5 && zhonglei == 1)
                {
                    duoshantimejg = 0;
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.duoshan_you;
                    }
                    else
                    {
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.duoshan_zuo;
                    }
                }
                else if (duoshantimejg > 7 && zhonglei == 2)
                {
                    duoshantimejg = 0;
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.duoshan_you;
                    }
                    else
                    {
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.duoshan_zuo;
                    }
                }
                else if (duoshantimejg > 6 && zhonglei == 4)
                {
                    duoshantimejg = 0;
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                    gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.duoshan_hou;
                }
            }

            // Every hit frame ends here, whether or not a dodge fired, so nothing below runs while
            // the hit state lasts.
            return;
        }

        // Hold-off stage, entered while zhuangtai.QTEpd, duihuapd or Zantingpd is set, while the
        // target is in one of the listed jiaohu hit states (cikejiaohu only when this monster is
        // not doing jiaohu), in die or die1 past the listed point of its siwang clip, in
        // zhengtuo_fuhuo, or in zhanbai1 or zhanbai2.
        if (zhuangtai.QTEpd || target.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu && gameObject.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.jiaohu || target.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu || target.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu || target.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tufujiaohu  || zhuangtai.duihuapd || zhuangtai.Zantingpd || (target.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.gameObject.GetComponent<Animation>()["siwang1"].time > 1 || (target.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.gameObject.GetComponent<Animation>()["siwang_quan"].time > 1 || (target.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && target.gameObject.GetComponent<Animation>()["siwang2"].time > 0.8f || target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo_fuhuo || target.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai1 || target.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai2 ))))
        {
            // Random.Range(1, 4) yields 1, 2 or 3 and is kept while the stage lasts;
            // zhuangtai.duihuapd always forces 1, the idle choice.
            if (qteyidong == 0)
            {
                qteyidong = Random.Range(1, 4);
            }
            if(zhuangtai.duihuapd)
            {
                qteyidong = 1;
            }

            // Monsters already hit, jumping or in fazhen or fazhentiao keep their state. Others
            // within 7 use runhou; farther ones idle or strafe according to qteyidong. The agent
            // is switched off and Update returns.
            if (gameObject.GetComponent<ZlxAnimation>().state != ZlxAnimation.Hero_State.hit && gameObject.GetComponent<ZlxAnimation>().state != ZlxAnimation.Hero_State.jumpdaiji && gameObject.GetComponent<ZlxAnimation>().state != ZlxAnimation.Hero_State.jumpluodi && gameObject.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.fazhen && gameObject.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.fazhentiao)
            {
                if(dis < 7)
                {
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runhou;
                }
                else if (qteyidong == 1)
                {
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
                }else if(qteyidong == 2)
                {
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runzuo;
                }
                else if (qteyidong == 3)
                {
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runyou;
                }

                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                return;
            }
        }
        // Reached whenever the hold-off stage did not return, including when it applied but the
        // monster was busy, so the next hold-off frame rolls a fresh choice.
        qteyidong = 0;

        // While attacking, only dodge interrupts are considered and the frame returns.
        // gongjitimecc is refreshed to 1 so a mid-range pause follows the attack. If the target is
        // named fj and its target_idletime exceeds 2, its target_guai is moved to this monster.
        if (gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.attack)
        {
            gongjitimecc = 1;
            if (target.name == "fj" && target.GetComponent<caozuo_nan1>().target_idletime > 2)
            {
                target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
            }

            // Dodge out of an attack when the target is in its attack state but not one of the
            // listed excluded attack states, its target_guai is this monster, and this monster is
            // not in jiaohu, fangfan, attack12, attack10, fazhen, fazhentiao or enter001. Type 1
            // dodges sideways above 4 of cooldown, type 4 uses duoshan_hou above 5.
            if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shiqu && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kaixiangzi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiaohuti && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.qiang_fangfan && gameObject.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.jiaohu && gameObject.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.fangfan && gameObject.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.attack12 && gameObject.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.attack10 && gameObject.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.fazhen && gameObject.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.fazhentiao && gameObject.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.enter001 && target.GetComponent<PersonAnimation_nan1>().target_guai == gameObject.transform)
            {
                if (duoshantimejg > 4 && zhonglei == 1)
                {
                    duoshantimejg = 0;
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.duoshan_you;
                    }
                    else
                    {
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.duoshan_zuo;
                    }
                }
                if (duoshantimejg > 5 && zhonglei == 4)
                {
                    duoshantimejg = 0;
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                    gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.duoshan_hou;
                }
            }

            return;
        }

        // Jump states, and a target named fj in dazhao1_1, freeze the decision logic, including
        // the weak and pomu timers below.
        if (gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.jumpdaiji)
        {
            return;
        }

        if (gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.jumpluodi)
        {
            return;
        }

        if (target.name == "fj" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
        {
            return;
        }

        // Any frame with zhuangtai.shijianzanting below 1 cancels weakness outright.
        if (zhuangtai.shijianzanting < 1)
        {
            xuruotime = 0;
        }

        // These timers are decremented only here, so they pause while an earlier stage returns,
        // such as during hits or attacks. Both may go negative; the checks only test above zero.
        xuruotime -= Time.deltaTime;
        
        if (xuruotime > 0)
        {
            gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.xuruo;
            return;
        }

        pomutime -= Time.deltaTime;
        if (pomutime > 0)
        {
            gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.pomu;
            return;
        }

        //休眠状态下
        if (gameObject.GetComponent<Zlxxunluo>() && !gameObject.GetComponent<Zlxxunluo>().enabled)
        {
            //休眠时
            //离目标较远
            if(dis > 38)
            {
                // A dormant monster drifts back to patrol: time beyond 38 units counts up, time
                // closer counts down while positive. Example: 11 s beyond 38 with 2 s closer in
                // between nets about 9 s, past the limit of 8, which sets xunluo and clears
                // Zlxxunluo's lookpd and lookren.
                huiguixunluotime += Time.deltaTime;
            }
            else
            {
                if(huiguixunluotime>0)
                {
                    huiguixunluotime -= Time.deltaTime ;
                }
            }

            if(huiguixunluotime > 8)
            {
                xunluo = true;
                huiguixunluotime = 0;
                gameObject.GetComponent<Zlxxunluo>().lookpd = false;
                gameObject.GetComponent<Zlxxunluo>().lookren = false;
            }
            
        }

        // Hand-off to patrol: this component and ZlxAnimation are disabled and Zlxxunluo enabled,
        // so this Update stops running until something re-enables it.
        if (xunluo)
        {
            enabled = false;

            gameObject.GetComponent<ZlxAnimation>().enabled = false;
            gameObject.GetComponent<Zlxxunluo>().enabled = true;
            return;
        }

        if (xunlu)
        {
            // Pursuers react when the target is attacking with any of the four listed feibiao
            // attack states on hard above 3: type 2 answers with attack5 and type 4 with fangyu;
            // other types carry on.
            if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao || target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 || target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 || target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao)
            {
                if (zhuangtai.hard > 3)
                {
                    if (zhonglei == 2)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack5;
                        return;
                    }
                    else if (zhonglei == 4)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.fangyu;
                        return;
                    }
                }

            }

            //xunlu时
            if (dis > 10)
            {
                // Beyond 10 units the agent chases the target at 6 * shijianzanting * 0.8 *
                // ZlxAnimation.jiansu, for example 4.8 with both factors at 1; ZlxAnimation is
                // parked in the die state while this code loops the zouqian clip itself, and the
                // frame returns.
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                // SetDestination is called only when the agent sits on a NavMesh; otherwise the
                // agent is enabled without a new destination.
                if (GetComponent<UnityEngine.AI.NavMeshAgent>().isOnNavMesh)
                {
                    GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
                }
                GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 6 * zhuangtai.shijianzanting * 0.8f * gameObject.GetComponent<ZlxAnimation>().jiansu;
                gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.die;
                gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                gameObject.GetComponent<Animation>()["zouqian"].speed = (1 * zhuangtai.shijianzanting * 0.8f);
                if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                {
                    gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                }
                return;
            }
            else if (dis < 10 && dis > 9.5f)
            {
                // Between 9.5 and 10 the agent is left as the last frame set it, and a monster
                // still in the die walking state switches its clip to idle before the per-type
                // logic runs.
                if (gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.die && !gameObject.GetComponent<Animation>().IsPlaying("putongdaiji"))
                {
                    gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                }
            }
            else
            {
                // Closer in, pursuit continues only offline and only when zhuangtai.zudangjiance
                // returns true for the two positions raised by 1.58; otherwise the agent stops,
                // the walk clip gives way to idle, and the per-type logic decides.
                if (zhuangtai.zudangjiance(gameObject.transform.position + new Vector3(0, 1.58f, 0), target.gameObject.transform.position + new Vector3(0, 1.58f, 0)) && !ralretix.NetMgr.isNetGame)
                {
                    GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                    if (GetComponent<UnityEngine.AI.NavMeshAgent>().isOnNavMesh)
                    {
                        GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
                    }
                    GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 6 * zhuangtai.shijianzanting * 0.8f * gameObject.GetComponent<ZlxAnimation>().jiansu;
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.die;
                    gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                    gameObject.GetComponent<Animation>()["zouqian"].speed = (1 * zhuangtai.shijianzanting * 0.8f);
                    if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                    {
                        gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                    }
                    return;
                }
                else
                {
                    GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                    if (gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.die && !gameObject.GetComponent<Animation>().IsPlaying("putongdaiji"))
                    {
                        gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                    }
                }
            }
        }else
        {
            // Without pursuit the agent stays off.
            GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        }

        // Type 1 bands: beyond 17 approach; above 4 up to 17 strafe or approach with mid-range
        // attacks; below 3 back off and attack; 3 to 4 stand and attack. Example: dis 3.5 lands in
        // the last band.
        if (zhonglei == 1)
        {
            if (dis > 17)
            {
                paihuaitime = 4;
                gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runqian;
            }
            else if (dis > 4)
            {
                // After an attack the monster idles until gongjitimecc drains, 0.5 s at 2 per
                // second.
                if (gongjitimecc > 0)
                {
                    gongjitimecc -= Time.deltaTime * 2;
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
                }
                else if (Vector3.Angle(gameObject.transform.forward, target.transform.forward) < 50)
                {
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runqian;
                }
                else
                {
                    // At this half rate the threshold is crossed after roughly 5 s of strafing.
                    // Example rolls: 1.8 gives runyoukuai, 2.5 runzuokuai and 2.9 runhou.
                    paihuaitime += Time.deltaTime * 0.5f;
                    if (paihuaitime > (UnityEngine.Random.Range(25, 35) * 0.1f))
                    {
                        paihuaitime = 0;
                        paihuaizitai = (UnityEngine.Random.Range(16, 30) * 0.1f);
                    }

                    if (paihuaizitai < 2.2f)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runyoukuai;
                    }
                    else if (paihuaizitai < 2.8f)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runzuokuai;
                    }
                    else
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runhou;
                    }
                }

                // Above 4 and below 7, attack2 fires at once, ignoring the attack timer, when the
                // target's alt_antime is positive, the game is offline, the target is not
                // fj_yadianna, biangoupd, bianshixuepd and biandagoupd are all false, and
                // zhuangtai.fenshen and zantingtime are not positive.
                if(dis > 3.5f && dis < 7)
                {
                    if (zhuangtai.fenshen <= 0 && zhuangtai.zantingtime <= 0 && target.gameObject.name != "fj_yadianna" && !ralretix.NetMgr.isNetGame && target.GetComponent<PersonAttack_nan1>().alt_antime > 0 && !target.GetComponent<PersonAnimation_nan1>().biangoupd && !target.GetComponent<PersonAnimation_nan1>().bianshixuepd && !target.GetComponent<PersonAnimation_nan1>().biandagoupd)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack2;
                        return;
                    }


                }

                // In the same range the regular timer advances twice as fast when guai.guaiattack
                // is false, so with cc 1.35 attack2 becomes due after about 0.68 s; a target named
                // fj that is not grounded postpones it by returning without resetting the timer.
                if (dis > 3.5f && dis < 7)
                {
                    if (zhuangtai.hard > 10)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else
                    {
                        if (!guai.guaiattack)
                        {
                            attack1time += Time.deltaTime * 2f;
                        }
                        else
                        {
                            attack1time = 0;
                        }
                        
                    }

                    if (Vector3.Angle(gameObject.transform.forward, target.transform.forward) < 150 && zhuangtai.fenshen <= 0 && zhuangtai.zantingtime <= 0 && !target.GetComponent<PersonAnimation_nan1>().biangoupd && !target.GetComponent<PersonAnimation_nan1>().bianshixuepd && !target.GetComponent<PersonAnimation_nan1>().biandagoupd && target.gameObject.name != "fj_yadianna" && !ralretix.NetMgr.isNetGame && attack1time > cc && zhuangtai.life_nan1 > -1000)
                    {

                        if(!target.gameObject.GetComponent<CharacterController>().isGrounded && target.gameObject.name == "fj")
                        {
                            return;
                        }
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack2;
                        attack1time = 0;
                    }
                }

                // Between 4 and 5, against a target in its hit state, a ready timer yields attack3
                // with beicinum cleared or attack2 with a 50% split, and the timer restarts.
                if (dis > 4 && dis < 5 && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && attack1time > cc && zhuangtai.life_nan1 > -1000 && attack1time > cc && zhuangtai.life_nan1 > -1000)
                {
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {

                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack3;
                        gameObject.GetComponent<ZlxAttack>().beicinum = 0;

                    }
                    else
                    {
                        if (zhuangtai.fenshen <= 0 && zhuangtai.zantingtime <= 0 && !target.GetComponent<PersonAnimation_nan1>().biangoupd && !target.GetComponent<PersonAnimation_nan1>().bianshixuepd && !target.GetComponent<PersonAnimation_nan1>().biandagoupd && target.gameObject.name != "fj_yadianna" && !ralretix.NetMgr.isNetGame)
                        {
                            gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack2;
                        }
                    }

                    attack1time = 0;
                }
            }
            else if (dis < 3)
            {
                // Below 3, an attack aimed at this monster triggers a sideways dodge if the
                // cooldown is above 4; otherwise it retreats fast while the timer runs, and a
                // ready timer turns the retreat into attack1 unless a target named fj is not
                // grounded.
                if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.qiang_fangfan  && target.GetComponent<PersonAnimation_nan1>().target_guai == gameObject.transform && duoshantimejg > 4)
                {
                    duoshantimejg = 0;
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.duoshan_you;
                    }
                    else
                    {
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.duoshan_zuo;
                    }
                    return;
                }
                gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runhoukuai;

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
                    if (!target.gameObject.GetComponent<CharacterController>().isGrounded && target.gameObject.name == "fj")
                    {
                        return;
                    }

                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                    gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack1;
                    attack1time = 0;
                }
            }
            else
            {
                    // From 3 to 4 the same dodge rule applies first, then attack1 whenever the
                    // timer is ready and a target named fj is grounded.
                    if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.qiang_fangfan && target.GetComponent<PersonAnimation_nan1>().target_guai == gameObject.transform && duoshantimejg > 4)
                    {
                    duoshantimejg = 0;
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.duoshan_you;
                    }
                    else
                    {
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.duoshan_zuo;
                    }
                    return;
                    }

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
                            if (!target.gameObject.GetComponent<CharacterController>().isGrounded && target.gameObject.name == "fj")
                            {
                                return;
                            }
                            gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                            gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack1;
                            attack1time = 0;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.runyoukuai)
                        {
                            gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runyoukuai;
                        }
                        else if (gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.runzuokuai)
                        {
                            gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runzuokuai;
                        }
                        else
                        {
                            gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
                        }

                    }

                
            }
        }
        else if (zhonglei == 2)
        {
            // Type 2 first answers the listed feibiao attacks on hard above 3 with attack5, ahead
            // of all distance bands. Bands: beyond 17 approach; above 8 up to 17 strafe, shooting
            // between 8 and 11; below 7 retreat or react; 7 to 8 hold and shoot.
            if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao || target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 || target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 || target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao)
            {
                if (zhuangtai.hard > 3)
                {
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                    if (zhonglei == 2)
                    {
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack5;
                    }
                    return;
                }
            }
            if (dis > 17)
            {
                paihuaitime = 4;
                gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runqian;
            }
            else if (dis > 8)
            {
                // Mid range: pause after an attack; else, when this monster's forward is within
                // 100 degrees of the camera's forward and the target is named fj, strafe at half
                // rate, a roll of 2.0 giving runyou and 2.5 runzuo; else the julijin pattern; else
                // approach.
                if (gongjitimecc > 0)
                {
                    gongjitimecc -= Time.deltaTime * 2;
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
                }
                else if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 100 && target.name == "fj")
                {
                    paihuaitime += Time.deltaTime * 0.5f;
                    if (paihuaitime > (UnityEngine.Random.Range(25, 35) * 0.1f))
                    {
                        paihuaitime = 0;
                        paihuaizitai = (UnityEngine.Random.Range(16, 30) * 0.1f);
                    }
                    if (paihuaizitai < 2.3f)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runyou;
                    }
                    else
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runzuo;
                    }
                }
                else if (julijin)
                {
                    // julijin pattern at full rate: example rolls 1.7 give runyou, 2.0 runzuo, 2.4
                    // runhou and 2.8 idle.
                    paihuaitime += Time.deltaTime;
                    if (paihuaitime > (UnityEngine.Random.Range(25, 35) * 0.1f))
                    {
                        paihuaitime = 0;
                        paihuaizitai = (UnityEngine.Random.Range(16, 30) * 0.1f);
                    }
                    if (paihuaizitai < 1.9f)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runyou;
                    }
                    else if (paihuaizitai < 2.3f)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runzuo;
                    }
                    else if (paihuaizitai < 2.6f)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runhou;
                    }
                    else if (paihuaizitai < 3.1f)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
                    }
                    else
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runhou;
                    }
                }
                else
                {
                    paihuaitime = 4;
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runqian;
                }
                // Shooting window between 8 and 11: no shot while this monster's forward is within
                // 110 degrees of the camera's forward against fj; otherwise a ready timer fires
                // attack4 or attack6 at 50% each.
                if (dis > 8 && dis < 11)
                {
                    if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 110 && target.name == "fj")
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
                        if (!target.gameObject.GetComponent<CharacterController>().isGrounded && target.gameObject.name == "fj")
                        {
                            return;
                        }
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;

                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack4;
                        }
                        else
                        {
                            gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack6;
                        }

                        attack1time = 0;
                    }
                }
            }
            else if (dis < 7)
            {

                // Below 7, an attack aimed at this monster with the cooldown above 5 triggers
                // attack5; otherwise it backs off with its timer cleared, so it cannot shoot until
                // it leaves this band.
                if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.qiang_fangfan && target.GetComponent<PersonAnimation_nan1>().target_guai == gameObject.transform && duoshantimejg > 5)
                {
                    duoshantimejg = 0;
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                    gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack5;
                    return;
                }

                gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runhou;
                attack1time = 0;
            }
            else
            {
                // From 7 to 8 it holds position: it returns early under the 100-degree camera
                // check, then either shoots attack4 or attack6 or drifts slowly, where a roll of
                // 1.8 gives runyouman, 2.2 runzuoman and 2.6 idle.
                if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 100 && target.name == "fj")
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
                    if (!target.gameObject.GetComponent<CharacterController>().isGrounded && target.gameObject.name == "fj")
                    {
                        return;
                    }
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;

                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack4;
                    }
                    else
                    {
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack6;
                    }

                    attack1time = 0;
                }
                else
                {
                    paihuaitime += Time.deltaTime * 1f;
                    if (paihuaitime > (UnityEngine.Random.Range(25, 35) * 0.1f))
                    {
                        paihuaitime = 0;
                        paihuaizitai = (UnityEngine.Random.Range(16, 30) * 0.1f);
                    }
                    if (paihuaizitai < 2.0f)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runyouman;
                    }
                    else if (paihuaizitai < 2.4f)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runzuoman;
                    }
                    else
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
                    }
                }
               
            }
        }
        else if (zhonglei == 3)
        {
            // Type 3 bands: beyond 20 approach; above 10 up to 20 strafe, casting between 10 and
            // 17; below 7 dodge or retreat; 7 to 10 cast attack7 or attack9.
            if (dis > 20)
            {
                paihuaitime = 4;
                gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runqian;
            }
            else if (dis > 10)
            {
                if (gongjitimecc > 0)
                {
                    gongjitimecc -= Time.deltaTime * 2;
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
                }
                else if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 100 && target.name == "fj")
                {
                    paihuaitime += Time.deltaTime * 0.5f;
                    if (paihuaitime > (UnityEngine.Random.Range(25, 35) * 0.1f))
                    {
                        paihuaitime = 0;
                        paihuaizitai = (UnityEngine.Random.Range(16, 30) * 0.1f);
                    }
                    if (paihuaizitai < 2.3f)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runyou;
                    }
                    else
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runzuo;
                    }
                }
                else if (julijin)
                {
                    paihuaitime += Time.deltaTime;
                    if (paihuaitime > (UnityEngine.Random.Range(25, 35) * 0.1f))
                    {
                        paihuaitime = 0;
                        paihuaizitai = (UnityEngine.Random.Range(16, 30) * 0.1f);
                    }
                    if (paihuaizitai < 1.9f)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runyou;
                    }
                    else if (paihuaizitai < 2.3f)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runzuo;
                    }
                    else if (paihuaizitai < 2.6f)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runhou;
                    }
                    else if (paihuaizitai < 3.1f)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
                    }
                    else
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runhou;
                    }
                }
                else
                {
                    paihuaitime = 4;
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runqian;
                }
                // Only the part of this window above 10 reaches here. attack8 needs dicitime above
                // 4 and no active invisibility; at hard 3-4 it recurs at most every 4 s, at hard
                // 1-2 every 16 s and at hard 5-6 every 2 s, with attack9 used otherwise.
                if (dis > 7 && dis < 17)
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
                    if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                    {
                        if (!target.gameObject.GetComponent<CharacterController>().isGrounded && target.gameObject.name == "fj")
                        {
                            return;
                        }

                        if (dicitime > 4 && yinshentime <= 0)
                        {
                            dicitime = 0;
                            gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                            gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack8;
                        }
                        else
                        {
                            gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                            gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack9;
                        }

                        attack1time = 0;
                    }
                }
            }
            else if (dis < 7)
            {
                // Any target attack outside the listed excluded states triggers a dodge here,
                // without checking the target's target_guai, if the cooldown is above 5 and the
                // monster is not invisible; Random.Range(0, 10) < 6 picks duoshan_you 60% of the
                // time.
                if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.qiang_fangfan && duoshantimejg > 5 && yinshentime <= 0)
                {
                    duoshantimejg = 0;
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                    if (UnityEngine.Random.Range(0, 10) < 6)
                    {
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.duoshan_you;
                    }
                    else
                    {
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.duoshan_zuo;
                    }
                    return;
                }

                gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runhou;
                attack1time = 0;
            }
            else
            {
                // From 7 to 10 the timer always advances, and a ready timer casts attack7 (60%) or
                // attack9 (40%); otherwise the monster idles.
                if (zhuangtai.hard > 10)
                {
                    attack1time += Time.deltaTime;
                }
                else
                {
                    attack1time += Time.deltaTime;
                }
                if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                {
                    if (!target.gameObject.GetComponent<CharacterController>().isGrounded && target.gameObject.name == "fj")
                    {
                        return;
                    }
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;

                    if (UnityEngine.Random.Range(0, 10) < 6)
                    {
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack7;
                    }
                    else
                    {
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack9;
                    }

                    attack1time = 0;
                }
                else
                {
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
                }
            }
        }
        else if (zhonglei == 4)
        {
            // Type 4 answers the listed feibiao attacks on hard above 3 with fangyu. Bands: beyond
            // 15 approach; above 5.3 up to 15 move with a rest cycle and attack between 5.5 and 8;
            // below 2 and from 2 to 5 block or fight. Above 5 up to 5.3 no band matches, so the
            // state already set stays.
            if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao || target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 || target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 || target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao)
            {
                if (zhuangtai.hard > 3)
                {
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                    if (zhonglei == 4)
                    {
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.fangyu;
                    }
                    return;
                }
            }
            if (dis > 15)
            {
                paihuaitime = 4;
                gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runqian;
            }
            else if (dis > 5.3f)
            {
                // Movement is chosen only while the rest cycle is below 4; in the julijin pattern
                // rolls such as 2.5 or 2.9 walk forward, so only low rolls strafe.
                if (xiuxitime < 4)
                {
                    if (gongjitimecc > 0)
                    {
                        gongjitimecc -= Time.deltaTime * 2;
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
                    }
                    else if (julijin)
                    {
                        paihuaitime += Time.deltaTime;
                        if (paihuaitime > (UnityEngine.Random.Range(25, 35) * 0.1f))
                        {
                            paihuaitime = 0;
                            paihuaizitai = (UnityEngine.Random.Range(16, 30) * 0.1f);
                        }
                        if (paihuaizitai < 1.9f)
                        {
                            gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runyou;
                        }
                        else if (paihuaizitai < 2.3f)
                        {
                            gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runzuo;
                        }
                        else if (paihuaizitai < 2.6f)
                        {
                            gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runqian;
                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runqian;
                        }
                        else
                        {
                            gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runqian;
                        }
                    }
                    else
                    {
                        paihuaitime = 4;
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runqian;
                    }
                }
                
                // Example: from 0 at 1.5 per second, idle is forced from 2 s to about 3.33 s, then
                // the cycle restarts.
                xiuxitime += Time.deltaTime * 1.5f;
                if(xiuxitime > 3 && xiuxitime < 5)
                {
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
                }else if (xiuxitime > 5 )
                {
                    xiuxitime = 0;
                }

                // Heavy attacks between 5.5 and 8: blocked by the 90-degree camera check against
                // fj; a target named fj that is not grounded is still attacked when
                // Random.Range(0, 10) gives 0 to 5, a 60% chance. Each attack starts its clip 0.2
                // s in.
                if (dis > 5.5f && dis < 8)
                {
                    if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 90 && target.name == "fj")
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
                        if (!target.gameObject.GetComponent<CharacterController>().isGrounded && target.gameObject.name == "fj" && UnityEngine.Random.Range(0, 10) > 5)
                        {
                            return;
                        }
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack11;
                            gameObject.GetComponent<Animation>()["gongji11"].time = 0.2f;
                        }
                        else
                        {
                            gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack12;
                            gameObject.GetComponent<Animation>()["gongji12"].time = 0.2f;
                        }
                        attack1time = 0;
                    }
                }
            }
            else if (dis < 2f)
            {
                // Below 2, a target attack aimed at this monster and outside the listed excluded
                // states is met with fangyu when Random.Range(0, 1000) is above 516, 483 of 1000
                // rolls; either way the frame returns, keeping the current state.
                if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2 && target.GetComponent<PersonAnimation_nan1>().target_guai == gameObject.transform)
                {
                    if (UnityEngine.Random.Range(0, 1000) > 516)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.fangyu;
                    }
                    return;
                }

                gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runhou;
            }
            else if (dis >= 2f && dis <= 5f)
            {
                // From 2 to 5 the same block roll comes first, and the timer here ignores
                // zhuangtai.hard. A ready timer fires attack10 unless the target is named fj, is
                // not grounded and Random.Range(0, 10) > 2 holds (70%), which returns and keeps
                // the timer for the next frame.
                if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2 && target.GetComponent<PersonAnimation_nan1>().target_guai == gameObject.transform)
                {
                    if (UnityEngine.Random.Range(0, 1000) > 516)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.fangyu;
                    }
                    return;
                }

                if (!guai.guaiattack)
                {
                    attack1time += Time.deltaTime;
                }
                else
                {
                    attack1time = 0;
                }
                if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                {
                    if (!target.gameObject.GetComponent<CharacterController>().isGrounded && target.gameObject.name == "fj" && UnityEngine.Random.Range(0, 10) > 2)
                    {
                        return;
                    }
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                    gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack10;

                    attack1time = 0;
                }
                else
                {
                    // Between attacks it drifts at double strafe rate, so stance changes come
                    // after about 1.25 s; a roll of 2.0 gives runyouman, 2.5 runzuoman and 2.9
                    // idle.
                    paihuaitime += Time.deltaTime * 2f;
                    if (paihuaitime > (UnityEngine.Random.Range(25, 35) * 0.1f))
                    {
                        paihuaitime = 0;
                        paihuaizitai = (UnityEngine.Random.Range(16, 30) * 0.1f);
                    }
                    if (paihuaizitai < 2.2f)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runyouman;
                    }
                    else if (paihuaizitai < 2.8f)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runzuoman;
                    }
                    else
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
                    }
                }
            }
        }
        else if (zhonglei == 5)
        {
            // Type 5 mirrors type 4 without the feibiao reaction: the camera check narrows to 80
            // degrees, every mid-range attack is attack12 starting 0.2 s into gongji12, and
            // neither attack band waits for a target that is not grounded.
            if (dis > 15)
            {
                paihuaitime = 4;
                gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runqian;
            }
            else if (dis > 5.3f)
            {
                if (xiuxitime < 4)
                {
                    if (gongjitimecc > 0)
                    {
                        gongjitimecc -= Time.deltaTime * 2;
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
                    }
                    else if (julijin)
                    {
                        paihuaitime += Time.deltaTime;
                        if (paihuaitime > (UnityEngine.Random.Range(25, 35) * 0.1f))
                        {
                            paihuaitime = 0;
                            paihuaizitai = (UnityEngine.Random.Range(16, 30) * 0.1f);
                        }
                        if (paihuaizitai < 1.9f)
                        {
                            gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runyou;
                        }
                        else if (paihuaizitai < 2.3f)
                        {
                            gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runzuo;
                        }
                        else if (paihuaizitai < 2.6f)
                        {
                            gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runqian;
                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runqian;
                        }
                        else
                        {
                            gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runqian;
                        }
                    }
                    else
                    {
                        paihuaitime = 4;
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runqian;
                    }
                }

                // Same rest cycle as type 4: about 2 s of movement, then about 1.33 s of idle.
                xiuxitime += Time.deltaTime * 1.5f;
                if (xiuxitime > 3 && xiuxitime < 5)
                {
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
                }
                else if (xiuxitime > 5)
                {
                    xiuxitime = 0;
                }

                if (dis > 5.5f && dis < 8)
                {
                    if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 80 && target.name == "fj")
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
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;

                        {
                            gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack12;
                            gameObject.GetComponent<Animation>()["gongji12"].time = 0.2f;
                        }
                        attack1time = 0;
                    }
                }
            }
            else if (dis < 2f)
            {
                if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2 && target.GetComponent<PersonAnimation_nan1>().target_guai == gameObject.transform)
                {
                    // Same block roll as type 4, 483 of 1000 rolls; the frame returns either way.
                    if (UnityEngine.Random.Range(0, 1000) > 516)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.fangyu;
                    }
                    return;
                }

                gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runhou;
            }
            else if (dis >= 2f && dis <= 5f)
            {
                if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2 && target.GetComponent<PersonAnimation_nan1>().target_guai == gameObject.transform)
                {
                    if (UnityEngine.Random.Range(0, 1000) > 516)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                        gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.fangyu;
                    }
                    return;
                }

                if (!guai.guaiattack)
                {
                    attack1time += Time.deltaTime;
                }
                else
                {
                    attack1time = 0;
                }
                if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                {
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
                    gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack10;

                    attack1time = 0;
                }
                else
                {
                    // Drifts at double rate like type 4; a roll of 2.5 gives runzuoman.
                    paihuaitime += Time.deltaTime * 2f;
                    if (paihuaitime > (UnityEngine.Random.Range(25, 35) * 0.1f))
                    {
                        paihuaitime = 0;
                        paihuaizitai = (UnityEngine.Random.Range(16, 30) * 0.1f);
                    }
                    if (paihuaizitai < 2.2f)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runyouman;
                    }
                    else if (paihuaizitai < 2.8f)
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.runzuoman;
                    }
                    else
                    {
                        gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
                    }
                }
            }
        }
        
        

        // Final line-of-sight check, reached only on frames that no earlier stage returned from: a
        // ray of up to 18 units from this monster's position toward the target, with its direction
        // raised by 1.2. A first hit on layer 9, 10, 14 or 0 turns an attack chosen this frame
        // into idle; if the ray hits something else first or nothing within 18, the attack stands.
        if (Physics.Raycast(transform.position, target.position -transform.position + new Vector3(0, 1.2f, 0), out hit, 18))
        {
            if (hit.collider.gameObject.layer == 9 || hit.collider.gameObject.layer == 10 || hit.collider.gameObject.layer == 14 || hit.collider.gameObject.layer == 0)
            {
                if (gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.attack)
                {
                    gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
                }
            }
        }
    }
}
