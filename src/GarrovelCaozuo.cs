/*
 * Drives one monster's behaviour every frame by writing states into the GarrovelAnimation and
 * GarrovelAttack components on the same object, which act on those states. Start hides or reveals
 * the body for the entrance, rolls per-instance random delays, shifts the attack threshold cc by
 * difficulty and attaches a minimap marker. Update then works through a fixed order: entrance
 * handling, a short forced entry window, a passive path for network clients, guard-break and hurt
 * specials driven by the shared fytime counter, global freezes, dodge interrupts, patrol hand-off,
 * NavMesh chasing, and finally per-type distance bands that choose wandering, guarding or attack
 * combos. Distances are kept squared in dis, so every threshold is the square of a range in units.
 * Many early returns mean that a later block runs only when no earlier block has claimed the
 * frame.
 */
using UnityEngine;
using ralretix;
using DG.Tweening;
using System;
using UnityEngine.UI;
/// <summary>
/// 动作总控制
/// </summary>
public class GarrovelCaozuo : MonoBehaviour {

    //连接网络
    public bool lianwang;
    /// <summary>
    /// Seconds of the xuruo state still to run. Update subtracts frame time only on frames that
    /// reach this countdown, and forces xuruo while the value is above zero, so setting it positive
    /// from outside starts the state.
    /// </summary>
    public float xuruotime;
    /// <summary>
    /// Countdown like xuruotime for the pomu state, but it only drains once xuruotime is at or
    /// below zero, so the two play one after the other: xuruotime 1 and pomutime 2 give one second
    /// of xuruo, then two seconds of pomu.
    /// </summary>
    public float pomutime;
    //巡路
    public bool xunlu;
    //巡逻
    public bool xunluo;
    //回路
    private float huiguixunluotime;
    //加载

    public bool chuchang;
    /// <summary>
    /// Seconds spent in the plain entrance idle. It is compared with chuchangtimesuiji both to end
    /// the idle and to spawn the entrance effect.
    /// </summary>
    private float timechuchang;
    /// <summary>
    /// Object this monster tracks. Update reads it every frame and needs it to carry
    /// PersonAttack_nan1, PersonAnimation_nan1 and PersonHit_nan1. When its object goes inactive it
    /// is replaced with the target held by the guai component reached through GarrovelHit.wupin.
    /// </summary>
    public Transform target;
   
    /// <summary>
    /// When true, and the monster is not the boss, the mid-range bands of types 1 to 3 wander by
    /// pose rolls instead of walking straight in; type 4 uses it for its slow strafe and back-off
    /// mix.
    /// </summary>
    public bool julijin;
    /// <summary>
    /// Entrance effect prefab. Whether it is set in Start decides whether the monster makes a
    /// delayed entrance at all; Update instantiates it once at the monster's position and rotation.
    /// </summary>
    public GameObject chuchangxl;
    /// <summary>
    /// Marks the entrance effect as spawned, or as not needed. While it is false, Update keeps
    /// checking the entrance timer.
    /// </summary>
    public bool chuchangpd;
    /// <summary>
    /// Random delay before the entrance effect, 0 to 1.4 seconds in steps of 0.1, rolled in Start
    /// only when chuchangxl is set.
    /// </summary>
    private float chuchangtimesuiji;
    /// <summary>
    /// Scratch array of child transforms, refilled by each child search in Start.
    /// </summary>
    private Transform[] trancc;
    //休息
    private float xiuxitime;
    /// <summary>
    /// Child mesh with the fixed long name, hidden in Start during an entrance; stays unassigned
    /// when no such child is found.
    /// </summary>
    public GameObject chuchangwuqi;
    /// <summary>
    /// Main camera object, taken in Start. The attack bands compare the monster's forward direction
    /// with the camera's forward direction, so Camera.main must exist when Start runs.
    /// </summary>
    private GameObject xj;
    /// <summary>
    /// Monster type, 1 to 4. It picks the idle and walk clip names, the guard-break threshold, the
    /// hurt special and the distance bands in Update; any other value takes none of those per-type
    /// branches.
    /// </summary>
    public int zhonglei = 1;
    /// <summary>
    /// Filled in Start from a descendant named Bip01 Spine1; stays null when none is found.
    /// </summary>
    public Transform Bip01_Spine1;
    //怪动作切换类型
    private float paihuaitime = 3;
    /// <summary>
    /// Wander pose selector, drawn from 1.6 to 2.9 in steps of 0.1; each type maps its bands to
    /// different movement states. It starts at 0, which sits in the lowest band until the first
    /// roll.
    /// </summary>
    private float paihuaizitai;
    /// <summary>
    /// Seconds attack1time must exceed before a distance-band attack starts. Start shifts the
    /// inspector value by difficulty plus a random -0.20 to 0.19, so a larger value means slower
    /// attacks.
    /// </summary>
    public float cc;
    /// <summary>
    /// Wind-up timer for the distance-band attacks; it resets to zero after each attack and
    /// whenever a band holds attacks back.
    /// </summary>
    private float attack1time;
    /// <summary>
    /// Opening move for the kaichangdh entrance: paqiang1 when true. kaichang_tiaoyue overrides it
    /// because it is checked later in the same frame.
    /// </summary>
    public bool kaichang_paqiang = true;
    /// <summary>
    /// Dodge cooldown. It starts at 5, so the first dodge is possible as soon as it grows at all;
    /// each dodge resets it to 0, and it refills at 0.075, 0.30 or 0.45 per second depending on
    /// difficulty.
    /// </summary>
    private float duoshantimejg = 5;
    /// <summary>
    /// Cooldown for the type 4 daqipao attack, which needs more than 15. It starts at 5 and grows
    /// at 0.25, 1 or 2 per second by difficulty, so at difficulty 3 or 4 the first daqipao is ready
    /// about ten seconds in.
    /// </summary>
    private float dicitime = 5;
    /// <summary>
    /// Seconds spent in the entry window after entrance handling; while it is below 0.3, Update
    /// only holds the entry pose.
    /// </summary>
    private float kaishibudongpd;
    /// <summary>
    /// Chooses between two timer rules in the type 1 melee band: with nan set, difficulty above 10
    /// lets attack1time grow even while guai.guaiattack_jy is set.
    /// </summary>
    public bool nan;
    /// <summary>
    /// Object switched on by the chuchang_new entrance. While it is assigned, Update stops at the
    /// entrance step on every frame after the first 0.4 seconds.
    /// </summary>
    public GameObject chuchangxj;
    /// <summary>
    /// Second entrance mode; it clears itself once 0.4 seconds have passed without a chuchangxj
    /// object.
    /// </summary>
    public bool chuchang_new;
    /// <summary>
    /// Timer for chuchang_new. In kaichangdh mode it is also advanced while the monster is idle.
    /// </summary>
    private float chuchang_newtime;
    /// <summary>
    /// Selects the scripted opening. When true, Start leaves body visibility alone and Update
    /// forces the opening attack until kaichangover is set.
    /// </summary>
    public bool kaichangdh;
    /// <summary>
    /// Jump opening: forces tiaoyue and ends the frame early each time, holding the animation in
    /// idle for the first tiaoyuetimesuiji seconds.
    /// </summary>
    public bool kaichang_tiaoyue;
    /// <summary>
    /// While false, the kaichangdh opening overrides the animation and attack states every frame.
    /// This class only reads it.
    /// </summary>
    public bool kaichangover;
    /// <summary>
    /// Random hold before the jump opening, 0 to 0.99 seconds, rolled in Start.
    /// </summary>
    private float tiaoyuetimesuiji;
    /// <summary>
    /// Time accumulated during the jump opening, compared with tiaoyuetimesuiji.
    /// </summary>
    private float timesuiji;
    /// <summary>
    /// Step counter for the three-hit combos and guard-break counters. All types and both combo
    /// paths share it, so a step left by one sequence carries into the next.
    /// </summary>
    private int pugong1num = 0;
    /// <summary>
    /// Guard-break pressure. It grows while the monster guards or is staggered, faster when the
    /// target is in a heavy move, and drains at 10.85 per second otherwise. The hurt specials add
    /// to the same value.
    /// </summary>
    public float fytime;
    /// <summary>
    /// Number of hurt specials fired. It caps them at one, two or three depending on type, and the
    /// boss weapon change resets it.
    /// </summary>
    private int zhaohuannum;
    /// <summary>
    /// Post-attack idle timer. It is set to 1 while attacking and drained at 2 per second in the
    /// mid-range bands, which gives half a second of idle after an attack ends.
    /// </summary>
    private float gongjitimecc;
    /// <summary>
    /// Squared distance to the target, refreshed each frame outside a QTE. Thresholds are squares
    /// of unit ranges: 49 is 7 units, 249.64 is 15.8, 1225 is 35.
    /// </summary>
    public float dis;
    public float look_yadianna_time;
    /// <summary>
    /// Seconds since the first Update, used to limit the child layer reset to the first five
    /// seconds.
    /// </summary>
    private float time_youhua;
    /// <summary>
    /// Hit result buffer for the line-of-sight raycast at the end of Update.
    /// </summary>
    private RaycastHit hit;

	/// <summary>
	/// Prepares the monster before its first Update: movement helpers off, entrance state and body
	/// visibility set, random delays rolled, the difficulty offset applied to cc, and a minimap
	/// marker attached.
	/// </summary>
	void Start () {
        // Patrol and NavMesh movement start switched off. Update turns the agent back on only
        // while chasing, and Dlxxunluo only when handing over to patrol.
        if (gameObject.GetComponent<Dlxxunluo>())
        {
            gameObject.GetComponent<Dlxxunluo>().enabled = false;
        }
        if (GetComponent<UnityEngine.AI.NavMeshAgent>())
        {
            GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        }

        // Cached for the facing checks that gate attacks in the distance bands.
        xj = Camera.main.gameObject;
        // Body parts stay hidden until the entrance plays, unless a skin swap (mod_garrovel_pifu)
        // manages them.
        if (kaichangdh == false)
        {
            //判断是不是模型皮肤替换，替换就不需要关闭子模型了
            //是不是装备替换，装备替换不需要关闭子模型了

            //添加重生再出现时不需要关闭皮肤隐藏混淆
            if (zhuangtai.mod_garrovel_pifu == null)
            {
                // Each body entry is deactivated one by one, so a part comes back only where this
                // class or the entrance effect sets it active again. GarrovelAnimation.body must
                // already be filled when this Start runs.
                for (int i = 0; i < gameObject.GetComponent<GarrovelAnimation>().body.Length; i++)
                {
                    gameObject.GetComponent<GarrovelAnimation>().body[i].SetActive(false);
                }
            }

            //怪物出场方式
            if (chuchangxl != null)
            {
                // With no prior entrance flag, the monster waits in the idle loop for
                // chuchangtimesuiji seconds before Update spawns the entrance effect.
                if (chuchangpd == false)
                {
                    chuchang = true;
                }
                // An entrance already marked done, with no idle wait pending, shows the body at
                // once.
                if (chuchangpd == true && chuchang == false)
                {
                    if (zhuangtai.mod_garrovel_pifu == null)
                    {
                        for (int i = 0; i < gameObject.GetComponent<GarrovelAnimation>().body.Length; i++)
                        {
                            gameObject.GetComponent<GarrovelAnimation>().body[i].SetActive(true);
                        }
                    }
                }

                // The parameterless GetComponentsInChildren skips inactive objects, so children
                // under body parts that were just hidden are not searched by this loop.
                trancc = gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform child in trancc)
                {
                    // The guaichu and guaichu_new markers are removed only for monsters with an
                    // entrance effect. Destroy is deferred to the end of the frame, so the array
                    // being looped over still holds its entries.
                    if (child.gameObject.name == "guaichu")
                    {
                        Destroy(child.gameObject);
                    }
                    if (child.gameObject.name == "guaichu_new")
                    {
                        Destroy(child.gameObject);
                    }
                    // The weapon mesh is matched by its exact name; if no child carries that name,
                    // chuchangwuqi stays unassigned and nothing is hidden.
                    if (child.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
                    {
                        chuchangwuqi = child.gameObject;
                        chuchangwuqi.SetActive(false);
                    }
                }
                // Random.Range with int arguments excludes the upper bound, so the roll is 0 to
                // 14, giving a delay of 0.0 to 1.4 seconds.
                chuchangtimesuiji = UnityEngine.Random.Range(0, 15) * 0.1f;
            }
            else
            {
                // No entrance effect: the entrance is marked done so Update goes straight on to
                // the entry window.
                chuchang = false;
                chuchangpd = true;
                if (zhuangtai.mod_garrovel_pifu == null)
                {
                    for (int i = 0; i < gameObject.GetComponent<GarrovelAnimation>().body.Length; i++)
                    {
                        gameObject.GetComponent<GarrovelAnimation>().body[i].SetActive(true);
                    }
                }
            }
        }
        //添加难度调整
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            // Random.Range(-20, 20) yields -20 to 19, so each branch adds -0.20 to 0.19 on top of
            // its fixed offset. Example: cc 1.0 at difficulty 1 with a roll of -5 becomes 1.0 +
            // 0.35 - 0.05 = 1.30. Difficulties outside 1 to 6 keep the inspector value.
            cc = cc + 0.35f + UnityEngine.Random.Range(-20, 20) * 0.01f;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            cc = cc + 0.1f + UnityEngine.Random.Range(-20, 20) * 0.01f;
        }
        else if (zhuangtai.hard == 5)
        {
            cc = cc + UnityEngine.Random.Range(-20, 20) * 0.01f;
        }
        else if (zhuangtai.hard == 6)
        {
            // Difficulty 6 lowers the threshold by 0.1, so attacks come sooner than at difficulty
            // 5.
            cc = cc - 0.1f + UnityEngine.Random.Range(-20, 20) * 0.01f;
        }


        // Hold of 0 to 0.99 seconds in idle before the jump opening plays.
        tiaoyuetimesuiji = UnityEngine.Random.Range(0, 100) * 0.01f;

        // This search also skips inactive objects, so a Bip01 Spine1 under a body part hidden
        // above would not be found and Bip01_Spine1 would stay null.
        trancc = gameObject.GetComponentsInChildren<Transform>();
        foreach (Transform child in trancc)
        {

            if (child.gameObject.name == "Bip01 Spine1")
            {
                Bip01_Spine1 = child;

            }
        }

        //添加小地图怪物加载
        if (gameObject.name == "m_LX_DJS_boss_skin")
        {
            // The boss receives its own marker prefab. The marker is parented to the monster and
            // told which object to follow through gensui_new.ren, so the prefab must carry
            // gensui_new or the assignment throws.
            GameObject xxngjttsd = Instantiate(Resources.Load("ditunew/ditu_boss")) as GameObject;
            xxngjttsd.transform.parent = gameObject.transform;
            xxngjttsd.GetComponent<gensui_new>().ren = gameObject;
        }
        else
        {
            // Every other monster receives the common marker, wired the same way.
            GameObject xxngjttsd = Instantiate(Resources.Load("ditunew/ditu_guai")) as GameObject;
            xxngjttsd.transform.parent = gameObject.transform;
            xxngjttsd.GetComponent<gensui_new>().ren = gameObject;
        }

    }


    /// <summary>
    /// Runs the whole decision chain once per frame. Each early return ends the frame's decisions
    /// and leaves the states set so far for GarrovelAnimation and GarrovelAttack to act on.
    /// </summary>
    void Update()
    {
        // The child layer reset below runs only in the first five seconds after the monster starts
        // updating.
        time_youhua += Time.deltaTime;
        if (time_youhua < 5)
        {
            // Only in these three scenes, and only on every 18th frame, children are moved to
            // layer 0. A child with a box, sphere, capsule or mesh collider, with SwiftShadow, or
            // already on layer 16 keeps its layer, and the root object is never changed.
            if (zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk")
            {
                if (Time.frameCount % 18 == 0)
                {
                    Transform[] trana = gameObject.GetComponentsInChildren<Transform>();
                    foreach (Transform child in trana)
                    {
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


        // Recomputed every frame: only a network client (net game and not host) takes the passive
        // path further down, while single player and the host run the full decision chain.
        if (NetMgr.isNetGame == false)
        {
            lianwang = false;
        }
        else
        {
            if (NetMgr.isHost == true)
            {
                lianwang = false;
            }
            else
            {
                lianwang = true;
            }
        }

        //闪避计时
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            // Per-second refill rates: difficulty 1 or 2 gives 0.075 for dodges and 0.25 for
            // daqipao, 3 or 4 gives 0.30 and 1, 5 or 6 gives 0.45 and 2. Example: after a dodge at
            // difficulty 3, the counter needs 5 / 0.30, about 16.7 seconds, to pass 5 again. Any
            // other difficulty value freezes both counters.
            duoshantimejg = duoshantimejg + Time.deltaTime * 0.30f * 0.25f;
            dicitime = dicitime + Time.deltaTime * 0.25f;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            duoshantimejg = duoshantimejg + Time.deltaTime * 0.30f;
            dicitime = dicitime + Time.deltaTime;
        }
        else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
        {
            duoshantimejg = duoshantimejg + Time.deltaTime * 0.30f * 1.5f;
            dicitime = dicitime + Time.deltaTime * 2f;
        }

        //看向目标
        if (gameObject.GetComponent<HeadLookController>())
        {
            // Head tracking is switched off every frame, so enabling it elsewhere lasts at most
            // until this Update runs.
            gameObject.GetComponent<HeadLookController>().effect = 0;
            gameObject.GetComponent<HeadLookController>().enabled = false;
        }

        // Entrance handling; kaichangdh picks between the timed entrance effect and the scripted
        // opening.
        if (kaichangdh == false)
        {

            //怪物出场动作
            if (chuchangpd == false)
            {
                // timechuchang only advances inside the chuchang block below, so the effect spawns
                // on the frame after the idle wait ends. Example: with chuchangtimesuiji 0.7,
                // frames idle until timechuchang passes 0.7, chuchang clears, and the next frame
                // arrives here and spawns the effect.
                if (timechuchang > chuchangtimesuiji)
                {
                    chuchangpd = true;
                    // The spawned effect receives the body array and the late flag so it can
                    // reveal the hidden body itself; with a skin swap active it receives neither.
                    GameObject disnienianxx = Instantiate(chuchangxl, gameObject.transform.position, gameObject.transform.rotation);
                    //添加判断是不是有模型替换，替换的话就会有问题
                    if (zhuangtai.mod_garrovel_pifu == null)
                    {
                        disnienianxx.GetComponent<TongYong_Appear>().Origcc = gameObject.GetComponent<GarrovelAnimation>().body;
                        disnienianxx.GetComponent<TongYong_Appear>().late = true;
                    }
                }
            }
            //怪物出场动作普通
            if (chuchang == true)
            {
                // Plays the type's idle loop and ends the frame until the random delay passes.
                timechuchang = timechuchang + Time.deltaTime;
                if (timechuchang < chuchangtimesuiji)
                {
                    if (zhonglei == 1)
                    {
                        // The idle clip name is chosen by type; a type outside 1 to 4 still waits
                        // but plays no clip.
                        gameObject.GetComponent<Animation>().Play("putongdaiji1");
                    }
                    else if (zhonglei == 2)
                    {
                        gameObject.GetComponent<Animation>().Play("putongdaiji2");
                    }
                    else if (zhonglei == 3)
                    {
                        gameObject.GetComponent<Animation>().Play("putongdaiji3");
                    }
                    else if (zhonglei == 4)
                    {
                        gameObject.GetComponent<Animation>().Play("putongdaiji4");
                    }
                    return;
                }
                else
                {
                    // Delay over: the spawn check above fires on the next frame.
                    chuchang = false;
                }
            }
            if (chuchang_new == true)
            {
                chuchang_newtime = chuchang_newtime + Time.deltaTime;
                // After 0.4 seconds the chuchangxj object is shown and the idle crossfade repeats
                // every frame. The return means Update goes no further for as long as chuchangxj
                // stays assigned.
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
            // Scripted opening: on every frame until kaichangover is set, the monster is forced
            // into an attack using the opening move.
            if (kaichangover == false)
            {
                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                if (kaichang_paqiang == true)
                {
                    gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.paqiang1;
                }
                // The jump opening replaces paqiang1 and returns before the entry window. Example:
                // with a hold roll of 0.42, the animation state is idle for 0.42 seconds and then
                // stays attack with tiaoyue.
                if (kaichang_tiaoyue == true)
                {
                    gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.tiaoyue;
                    timesuiji = timesuiji + Time.deltaTime;
                    if (timesuiji < tiaoyuetimesuiji)
                    {
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                    }
                    return;
                }
            }

            if (gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.idle)
            {
                chuchang_newtime = chuchang_newtime + Time.deltaTime;
                if (chuchang_newtime < 0f)
                {
                    return;
                }
            }
        }



        // Entry window: for the first 0.3 seconds of this stage the monster is held in its entry
        // pose and nothing below runs.
        if (kaishibudongpd < 0.3f)
        {
            // On the very first frame of the window, while kaishibudongpd is still exactly 0, a
            // non-boss monster that is not patrolling and not in the scripted opening is lifted
            // 5.6 units and given enter001. The boss, patrolling monsters and the scripted opening
            // are not moved and idle instead.
            if (gameObject.name != "m_LX_DJS_boss_skin" && this.xunluo == false && kaichangover == false && kaishibudongpd == 0)
            {

                gameObject.transform.position = gameObject.transform.position + new Vector3(0, 5.6f, 0);
            }
            kaishibudongpd = kaishibudongpd + Time.deltaTime;
            if (gameObject.name != "m_LX_DJS_boss_skin" && this.xunluo == false && kaichangover == false)
            {
                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.enter001;
            }
            else
            {
                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
            }
            // Every frame of the window ends here, so distance, guard and attack logic first run
            // 0.3 seconds after entry.
            return;
        }

        // Network client path: no combat decisions are made here. A chasing monster in the die
        // state, which this class uses for NavMesh walking, keeps its walk clip looping at the
        // game's time scale, and a patrolling one hands control to Dlxxunluo.
        if (lianwang == true)
        {
            if (xunlu == true && gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.die)
            {
                if (zhonglei == 1)
                {
                    gameObject.GetComponent<Animation>().CrossFade("zouqian1", 0.2f);
                    // Clip speed follows zhuangtai.shijianzanting, so a value of 0 freezes the
                    // walk; clip time past the clip length is wrapped back to 0 so the loop
                    // continues.
                    gameObject.GetComponent<Animation>()["zouqian1"].speed = 1 * zhuangtai.shijianzanting;
                    if (gameObject.GetComponent<Animation>()["zouqian1"].time > gameObject.GetComponent<Animation>()["zouqian1"].length)
                    {
                        gameObject.GetComponent<Animation>()["zouqian1"].time = 0;
                    }
                }
                else if (zhonglei == 2)
                {
                    gameObject.GetComponent<Animation>().CrossFade("zouqian2", 0.2f);
                    gameObject.GetComponent<Animation>()["zouqian2"].speed = 1 * zhuangtai.shijianzanting;
                    if (gameObject.GetComponent<Animation>()["zouqian2"].time > gameObject.GetComponent<Animation>()["zouqian2"].length)
                    {
                        gameObject.GetComponent<Animation>()["zouqian2"].time = 0;
                    }
                }
                else if (zhonglei == 3)
                {
                    gameObject.GetComponent<Animation>().CrossFade("zouqian3", 0.2f);
                    gameObject.GetComponent<Animation>()["zouqian3"].speed = 1 * zhuangtai.shijianzanting;
                    if (gameObject.GetComponent<Animation>()["zouqian3"].time > gameObject.GetComponent<Animation>()["zouqian3"].length)
                    {
                        gameObject.GetComponent<Animation>()["zouqian3"].time = 0;
                    }
                }
                else if (zhonglei == 4)
                {
                    gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                    gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * zhuangtai.shijianzanting;
                    if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                    {
                        gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                    }
                }
            }
            if (this.xunluo == true)
            {
                // Same patrol hand-off as on the host path: this component and GarrovelAnimation
                // switch off and Dlxxunluo takes over.
                this.enabled = false;
                gameObject.GetComponent<GarrovelAnimation>().enabled = false;
                gameObject.GetComponent<Dlxxunluo>().enabled = true;
            }
            // Clients end here every frame, so their monsters receive no guard, dodge or attack
            // decisions from this component.
            return;
        }
        //攻击过程中判断目标是否存在
        if (target.gameObject.activeSelf == false)
        {
            // Switches to the guai component's current target when the tracked one is deactivated;
            // GarrovelAnimation receives the same reference so both scripts aim at one object.
            GetComponent<GarrovelAnimation>().target = gameObject.GetComponent<GarrovelHit>().wupin.GetComponent<guai>().target;
            target = gameObject.GetComponent<GarrovelHit>().wupin.GetComponent<guai>().target;
        }
        // During a QTE dis is not refreshed, so every range check reuses the last distance
        // measured before it began.
        if (zhuangtai.QTEpd == false)
        {
            // The squared length avoids a square root; every band below compares against squared
            // units.
            dis = Vector3.SqrMagnitude(target.position - gameObject.transform.position);
        }
        // Idle, runhou, attack and hit all switch NavMesh steering off; only the chase code turns
        // it back on.
        if (gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.idle || gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.runhou || gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.attack || gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit)
        {
            if (GetComponent<UnityEngine.AI.NavMeshAgent>())
            {
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            }
        }

        // Guard-break accumulation applies only while guarding (a fangyushouji hit or a fangyu
        // attack) or while staggered by hit1, hit2, hit3 or hit10.
        if (gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit && gameObject.GetComponent<GarrovelHit>().state == GarrovelHit.Hero_Hit.fangyushouji
            || gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.attack && gameObject.GetComponent<GarrovelAttack>().state == GarrovelAttack.Hero_Attack.fangyu
            || gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit && gameObject.GetComponent<GarrovelHit>().state == GarrovelHit.Hero_Hit.hit1
            || gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit && gameObject.GetComponent<GarrovelHit>().state == GarrovelHit.Hero_Hit.hit2
            || gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit && gameObject.GetComponent<GarrovelHit>().state == GarrovelHit.Hero_Hit.hit3
            || gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit && gameObject.GetComponent<GarrovelHit>().state == GarrovelHit.Hero_Hit.hit10)
        {
            // A heavy or charged player move, or alt_antime above 3.5, builds pressure fastest at
            // 3.7 per second: about 0.68 seconds to pass the type 1 threshold of 2.5.
            if (target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji2 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwuxuli || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_xuli || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong1 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong3 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1 || target.GetComponent<PersonAttack_nan1>().alt_antime > 3.5f || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuli_fangli)
            {
                fytime = fytime + Time.deltaTime * 3.7f;
            }
            else if (gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit && gameObject.GetComponent<GarrovelHit>().state == GarrovelHit.Hero_Hit.fangyushouji
                || gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.attack && gameObject.GetComponent<GarrovelAttack>().state == GarrovelAttack.Hero_Attack.fangyu)
            {
                // Guarding builds slowly: 0.602, 0.448, 0.476 or 0.504 per second for difficulty 1
                // or 2, 3 or 4, 5 and 6. At difficulty 3 a type 1 monster guards about 2.5 /
                // 0.448, roughly 5.6 seconds, before reacting.
                if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                {
                    fytime = fytime + Time.deltaTime * 0.70f * 0.86f;
                }
                if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                {
                    fytime = fytime + Time.deltaTime * 0.80f * 0.56f;
                }
                if (zhuangtai.hard == 5)
                {
                    fytime = fytime + Time.deltaTime * 0.85f * 0.56f;
                }
                if (zhuangtai.hard == 6)
                {
                    fytime = fytime + Time.deltaTime * 0.90f * 0.56f;
                }
            }
            else if (gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit && gameObject.GetComponent<GarrovelHit>().state == GarrovelHit.Hero_Hit.hit1
                || gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit && gameObject.GetComponent<GarrovelHit>().state == GarrovelHit.Hero_Hit.hit2
                || gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit && gameObject.GetComponent<GarrovelHit>().state == GarrovelHit.Hero_Hit.hit3
                || gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit && gameObject.GetComponent<GarrovelHit>().state == GarrovelHit.Hero_Hit.hit10)
            {
                // Being hit builds faster: 1.08, 1.152, 1.224 or 1.296 per second across the same
                // difficulty groups, so at difficulty 3 a type 1 monster reacts after about 2.2
                // seconds of stagger.
                if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                {
                    fytime = fytime + Time.deltaTime * 0.75f * 1.5f * 0.96f;
                }
                if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                {
                    fytime = fytime + Time.deltaTime * 0.80f * 1.5f * 0.96f;
                }
                if (zhuangtai.hard == 5)
                {
                    fytime = fytime + Time.deltaTime * 0.85f * 1.5f * 0.96f;
                }
                if (zhuangtai.hard == 6)
                {
                    fytime = fytime + Time.deltaTime * 0.90f * 1.5f * 0.96f;

                }
            }
            // Thresholds by type: above 2.5 for type 1, 2.8 for type 2 and 3.8 for type 3; type 4
            // gets no reaction here. A hit10 stagger never triggers it and keeps the pressure, so
            // the reaction can fire on the next qualifying frame after hit10 ends.
            if (fytime > 2.5f && zhonglei == 1)
            {
                if (gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit && gameObject.GetComponent<GarrovelHit>().state == GarrovelHit.Hero_Hit.hit10)
                {

                }
                else
                {
                    fytime = 0;
                    //小怪
                    if (gameObject.GetComponent<GarrovelAnimation>().state != GarrovelAnimation.Hero_State.attack && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.fangyu &&
                        target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmzhongji2 &&
                        target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luanwuxuli &&
                        target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.qiang_xuli &&
                        target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong1 &&
                        target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong2 &&
                        target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong3 &&
                        target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1 &&
                        target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xuli_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting &&
                            target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi &&
                            target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop &&
                            target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2)
                    {
                        // Reached only in the hit state with a last attack kind other than fangyu,
                        // and with the target in none of the listed heavy, landing or ladder
                        // states. Low life turns the reaction into a 50/50 duoshan_you or
                        // duoshan_zuo; otherwise it becomes a guard.
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                        if (gameObject.name != "m_LX_DJS_boss_skin")
                        {
                            // Ordinary monsters dodge below 400 life; the boss uses 350 here and
                            // 1500 in the type 2 branch.
                            if (gameObject.GetComponent<GarrovelHit>().life < 400)
                            {
                                // Range(0, 10) < 5 is true for 0 to 4, an even split between the
                                // two dodge kinds.
                                if (UnityEngine.Random.Range(0, 10) < 5)
                                {
                                    gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.duoshan_you;
                                }
                                else
                                {
                                    gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.duoshan_zuo;
                                }
                            }
                            else
                            {
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangyu;
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<GarrovelHit>().life < 350)
                            {
                                if (UnityEngine.Random.Range(0, 10) < 5)
                                {
                                    gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.duoshan_you;
                                }
                                else
                                {
                                    gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.duoshan_zuo;
                                }
                            }
                            else
                            {
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangyu;
                            }
                        }
                    }
                    else
                    {
                        // Counter branch. Because the animation state was just set to attack, the
                        // check below reduces to whether the last attack kind was fangyu.
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                        if (gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit && gameObject.GetComponent<GarrovelHit>().state == GarrovelHit.Hero_Hit.fangyushouji
                            || gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.attack && gameObject.GetComponent<GarrovelAttack>().state == GarrovelAttack.Hero_Attack.fangyu)
                        {
                            if (pugong1num == 0)
                            {
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangfan;
                            }
                            else if (pugong1num == 1)
                            {
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangfan;
                            }
                            else if (pugong1num == 2)
                            {
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangfan;
                            }
                            // The counter still cycles 0, 1, 2 and back to 0 even though all three
                            // steps give fangfan, so the shared count keeps moving.
                            pugong1num++;
                            if (pugong1num == 3)
                            {
                                pugong1num = 0;
                            }
                        }
                        else
                        {
                            // When not guarding, the counter alternates attack4 and attack3.
                            if (pugong1num == 0)
                            {
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack4;
                            }
                            else if (pugong1num == 1)
                            {
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack3;
                            }
                            pugong1num++;
                            if (pugong1num >= 2)
                            {
                                pugong1num = 0;
                            }
                        }
                    }
                }
            }
            else if (fytime > 2.8f && zhonglei == 2)
            {
                if (gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit && gameObject.GetComponent<GarrovelHit>().state == GarrovelHit.Hero_Hit.hit10)
                {

                }
                else
                {
                    fytime = 0;
                    //中怪
                    if (gameObject.GetComponent<GarrovelAnimation>().state != GarrovelAnimation.Hero_State.attack && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.fangyu &&
                        target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmzhongji2 &&
                        target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luanwuxuli &&
                        target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.qiang_xuli &&
                        target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong1 &&
                        target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong2 &&
                        target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong3 &&
                        target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1 &&
                        target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xuli_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting &&
                            target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi &&
                            target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop &&
                            target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2)
                    {
                        // Same choice as type 1: below 400 life, or 1500 for the boss, a 50/50
                        // dodge; otherwise a guard.
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                        if (gameObject.name != "m_LX_DJS_boss_skin")
                        {
                            if (gameObject.GetComponent<GarrovelHit>().life < 400)
                            {
                                if (UnityEngine.Random.Range(0, 10) < 5)
                                {
                                    gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.duoshan_you;
                                }
                                else
                                {
                                    gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.duoshan_zuo;
                                }
                            }
                            else
                            {
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangyu;
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<GarrovelHit>().life < 1500)
                            {
                                if (UnityEngine.Random.Range(0, 10) < 5)
                                {
                                    gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.duoshan_you;
                                }
                                else
                                {
                                    gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.duoshan_zuo;
                                }
                            }
                            else
                            {
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangyu;
                            }
                        }
                    }
                    else
                    {
                        // Type 2 counters with its three-hit cycle attack5, attack8, attack7
                        // whenever the dodge or guard conditions are not met.
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                        if (pugong1num == 0)
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack5;
                        }
                        else if (pugong1num == 1)
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack8;
                        }
                        else if (pugong1num == 2)
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack7;
                        }
                        pugong1num++;
                        if (pugong1num == 3)
                        {
                            pugong1num = 0;
                        }

                    }
                }
            }
            else if (fytime > 3.8f && zhonglei == 3)
            {
                if (gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit && gameObject.GetComponent<GarrovelHit>().state == GarrovelHit.Hero_Hit.hit10)
                {

                }
                else
                {
                    // Type 3 has no dodge or guard reaction: breaking the pressure always launches
                    // the attack10, attack11, attack13 cycle.
                    fytime = 0;
                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                    if (pugong1num == 0)
                    {
                        gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack10;
                    }
                    else if (pugong1num == 1)
                    {
                        gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack11;
                    }
                    else if (pugong1num == 2)
                    {
                        gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack13;
                    }
                    pugong1num++;
                    if (pugong1num == 3)
                    {
                        pugong1num = 0;
                    }
                }
            }
        }
        else
        {
            // Outside guarding and stagger the pressure drains at 10.85 per second. The
            // subtraction can undershoot below zero for one frame before the else clamps it: 0.1
            // with a 0.02 second frame becomes about -0.117, then 0 on the next frame.
            if (fytime > 0)
            {
                fytime = fytime - Time.deltaTime * 10.85f;
            }
            else
            {
                fytime = 0;
            }
        }

        // Hurt specials run only in the hit state, and the hit state always ends the frame at the
        // bottom of this block, so nothing further down runs while staggered.
        if (gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit)
        {
            // A hit10 stagger gets no specials.
            if (gameObject.GetComponent<GarrovelHit>().state != GarrovelHit.Hero_Hit.hit10)
            {
                // Ordinary monsters: each type has a life threshold and a cap on how often its
                // special fires. They add to fytime, the same value the guard-break code above
                // raises and resets, so one stagger fills both at once.
                if (gameObject.name != "m_LX_DJS_boss_skin")
                {
                    //召唤
                    if (gameObject.GetComponent<GarrovelHit>().state != GarrovelHit.Hero_Hit.fangyushouji && zhonglei == 1 && gameObject.GetComponent<GarrovelHit>().life < 22f + 198)
                    {
                        // Type 1 below 220 life: pressure rises an extra 2 per second and, once
                        // past 2, fires xuligongji a single time, as zhaohuannum goes to 1 and
                        // ordinary monsters never lower it again.
                        fytime = fytime + Time.deltaTime * 2f;
                        if (fytime > 2 && zhaohuannum == 0)
                        {
                            zhaohuannum = 1;
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.xuligongji;
                        }
                    }
                    if (gameObject.GetComponent<GarrovelHit>().state != GarrovelHit.Hero_Hit.fangyushouji && zhonglei == 2 && gameObject.GetComponent<GarrovelHit>().life < 200f + 200)
                    {
                        // Type 2 below 400 life: past 3, attack9 fires up to two times.
                        fytime = fytime + Time.deltaTime * 2f;
                        if (fytime > 3 && zhaohuannum < 2)
                        {
                            zhaohuannum = zhaohuannum + 1;
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack9;
                        }
                    }
                    if (gameObject.GetComponent<GarrovelHit>().state != GarrovelHit.Hero_Hit.fangyushouji && zhonglei == 3 && gameObject.GetComponent<GarrovelHit>().life < 100f + 400 && zhuangtai.hard != 1)
                    {
                        // Type 3 below 500 life, except at difficulty 1: pressure rises 3 per
                        // second and zhaohuan1 is cast once past 2.
                        fytime = fytime + Time.deltaTime * 3f;
                        if (fytime > 2 && zhaohuannum == 0)
                        {
                            zhaohuannum = 1;
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.zhaohuan1;
                        }
                    }

                    if (gameObject.GetComponent<GarrovelHit>().state != GarrovelHit.Hero_Hit.fangyushouji && zhonglei == 4 && gameObject.GetComponent<GarrovelHit>().life < 200f + 230)
                    {
                        // Type 4 below 430 life: pressure rises 2.5 per second and must pass 10,
                        // firing attack15 up to three times.
                        fytime = fytime + Time.deltaTime * 2.5f;
                        if (fytime > 10 && zhaohuannum < 3)
                        {
                            zhaohuannum = zhaohuannum + 1;
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack15;
                        }
                    }
                }
                else
                {
                    // Boss weapon change: type 3 below 600 life, or type 2 below 1200 life,
                    // switches to huanwuqi and clears zhaohuannum so the next form's specials can
                    // fire again. The life checks form an if/else, so a type 2 boss below 600 life
                    // takes neither switch.
                    if (gameObject.GetComponent<GarrovelHit>().life < 1000 - 400)
                    {
                        if (zhonglei == 3)
                        {
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.huanwuqi;
                            zhaohuannum = 0;
                            return;
                        }
                    }
                    else if (gameObject.GetComponent<GarrovelHit>().life < 1000 + 200)
                    {
                        if (zhonglei == 2)
                        {
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.huanwuqi;
                            zhaohuannum = 0;
                            return;
                        }
                    }
                    //召唤
                    if (gameObject.GetComponent<GarrovelHit>().state != GarrovelHit.Hero_Hit.fangyushouji && zhonglei == 2 && gameObject.GetComponent<GarrovelHit>().life < 1000f + 500)
                    {
                        // Boss type 2 below 1500 life: attack9 up to twice, with the same timing
                        // as ordinary type 2.
                        fytime = fytime + Time.deltaTime * 2f;
                        if (fytime > 3 && zhaohuannum < 2)
                        {
                            zhaohuannum = zhaohuannum + 1;
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack9;
                        }
                    }
                    // For the boss, zhonglei 3 recasts zhaohuan1 whenever GarrovelEffect.shibei exists
                    // and is inactive. It has no count cap, and fytime does not gate it.
                    if (gameObject.GetComponent<GarrovelHit>().state != GarrovelHit.Hero_Hit.fangyushouji && zhonglei == 3 && gameObject.GetComponent<GarrovelHit>().life < 750f && zhuangtai.hard != 1)
                    {
                        fytime = fytime + Time.deltaTime * 3f;
                        if (gameObject.GetComponent<GarrovelEffect>().shibei && gameObject.GetComponent<GarrovelEffect>().shibei.activeSelf == false)
                        {
                            zhaohuannum = 1;
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.zhaohuan1;
                        }
                    }
                    if (gameObject.GetComponent<GarrovelHit>().state != GarrovelHit.Hero_Hit.fangyushouji && zhonglei == 1 && gameObject.GetComponent<GarrovelHit>().life < 200)
                    {
                        // Boss type 1 below 200 life: one xuligongji after the pressure passes 2.
                        fytime = fytime + Time.deltaTime * 2f;
                        if (fytime > 2 && zhaohuannum == 0)
                        {
                            zhaohuannum = 1;
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.xuligongji;
                        }
                    }
                }
            }
            return;
        }
        //召唤1比较特殊
        if (gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.attack && gameObject.GetComponent<GarrovelAttack>().state == GarrovelAttack.Hero_Attack.zhaohuan1)
        {

        }
        else
        {
            // Freeze conditions: a QTE, the target in an interaction hit state, dialogue, pause,
            // the target far enough into a death clip, reviving, or a zhanbai state. The target's
            // Animation must have the siwang1, siwang_quan and siwang2 clips for these reads. The
            // monster then takes runhou within 7 units (squared 49) or idles farther away, with
            // the agent stopped.
            if (zhuangtai.QTEpd == true || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tufujiaohu ||
                //新禁止游戏时
                zhuangtai.duihuapd == true || zhuangtai.Zantingpd == true || (target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.gameObject.GetComponent<Animation>()["siwang1"].time > 1) || (target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.gameObject.GetComponent<Animation>()["siwang_quan"].time > 1) || (target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && target.gameObject.GetComponent<Animation>()["siwang2"].time > 0.8f) || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo_fuhuo || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai1 || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai2)
            {
                //玩家行动受限制
                if (dis < 49f)
                {
                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runhou;
                }
                else
                {
                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                }
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                return;
            }
            // While an attack plays, only the pet pointer and the dodge interrupt are considered,
            // then the frame ends.
            if (gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.attack)
            {
                // When the attack later ends, the mid-range bands start with half a second of
                // idle, as gongjitimecc drains at 2 per second.
                gongjitimecc = 1;

                //添加判断等满2秒宠物去追
                if (target.name == "fj")
                {
                    // Once a target named fj has stood idle for more than two seconds, it is
                    // pointed at this monster through PersonAnimation_nan1.target_guai; the dodge
                    // check below requires that pointer to be this monster.
                    if (target.GetComponent<caozuo_nan1>().target_idletime > 2)
                    {
                        target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
                    }
                }

                //目标攻击的时候做出躲闪
                if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shiqu && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kaixiangzi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting &&
                    target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiaohuti &&
                    gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.fangfan && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.attack4 && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.attack9 && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.xuligongji && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.fazhen && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.fazhentiao && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.enter001 && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.huanwuqi &&
                    target.GetComponent<PersonAnimation_nan1>().target_guai == gameObject.transform)
                {
                    // Dodge interrupt: the target is mid-attack in a real strike, this monster's
                    // attack kind is not one of the listed committed moves, and the target's
                    // target_guai is this monster. With the cooldown above 5 it cancels into a
                    // 50/50 duoshan_you or duoshan_zuo; types 1 to 4 share this rule and this
                    // cooldown.
                    if (duoshantimejg > 5 && zhonglei == 1)
                    {
                        duoshantimejg = 0;
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.duoshan_you;
                        }
                        else
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.duoshan_zuo;
                        }
                    }
                    if (duoshantimejg > 5 && zhonglei == 2)
                    {
                        duoshantimejg = 0;
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.duoshan_you;
                        }
                        else
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.duoshan_zuo;
                        }
                    }
                    if (duoshantimejg > 5 && zhonglei == 3)
                    {
                        duoshantimejg = 0;
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.duoshan_you;
                        }
                        else
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.duoshan_zuo;
                        }
                    }
                    if (duoshantimejg > 5 && zhonglei == 4)
                    {
                        duoshantimejg = 0;
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.duoshan_you;
                        }
                        else
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.duoshan_zuo;
                        }
                    }
                }
                return;
            }


            //空中跳动作判断
            if (gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.jumpdaiji)
            {
                return;
            }
            if (gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.jumpluodi)
            {
                return;
            }
            // A target named fj in dazhao1_1 freezes the monster's decisions for the frame.
            if (target.name == "fj" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
            {
                return;
            }

            // These countdowns run only on frames that reach this point, so time spent attacking,
            // staggered or frozen does not use them up.
            xuruotime -= Time.deltaTime;
            if (xuruotime > 0)
            {
                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.xuruo;
                return;
            }
            pomutime -= Time.deltaTime;
            if (pomutime > 0)
            {
                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.pomu;
                return;
            }
            //判断回路选择
            if (gameObject.GetComponent<Dlxxunluo>() && gameObject.GetComponent<Dlxxunluo>().enabled == false)
            {
                // Give-up timer: beyond 35 units (squared 1225) it climbs, and closer in it
                // drains. Example: 4 seconds away, 1 second close, then 2 more seconds away gives
                // 4 - 1 + 2 = 5, not yet over 5; a moment more switches to patrol.
                if (dis > 1225f)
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
                    // Clears the patrol script's look flags before the hand-off below.
                    this.xunluo = true;
                    huiguixunluotime = 0;
                    gameObject.GetComponent<Dlxxunluo>().lookpd = false;
                    gameObject.GetComponent<Dlxxunluo>().lookren = false;
                }
            }
            // Handing over to patrol disables this component and GarrovelAnimation, so Update stops
            // here until something re-enables them.
            if (xunluo == true)
            {
                this.enabled = false;
                gameObject.GetComponent<GarrovelAnimation>().enabled = false;
                gameObject.GetComponent<Dlxxunluo>().enabled = true;
                return;
            }
            //怪物攻击状态
            if (xunlu == true)
            {
                // Chasing monsters of type 1 or 3 guard against the four feibiao ranged states at
                // difficulty above 3, before any movement is chosen.
                if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao ||
                    target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 ||
                    target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 ||
                    target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao)
                {
                    if (zhuangtai.hard > 3)
                    {
                        if (zhonglei == 1 || zhonglei == 3)
                        {
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangyu;
                            return;
                        }
                    }
                }

                // Beyond 15.8 units (squared 249.64) the NavMeshAgent walks toward the target at
                // 7.5 times the time scale and GarrovelAnimation.jiansu, the destination is
                // refreshed every frame, the walk clip loops, and the rest-cycle and post-attack
                // timers are cleared.
                if (dis >= 249.64f)
                {
                    GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                    GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
                    GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 7.5f * zhuangtai.shijianzanting * gameObject.GetComponent<GarrovelAnimation>().jiansu;
                    // die serves as the walking state while the agent moves the monster.
                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.die;
                    if (zhonglei == 1)
                    {
                        gameObject.GetComponent<Animation>().CrossFade("zouqian1", 0.2f);
                        gameObject.GetComponent<Animation>()["zouqian1"].speed = 1 * zhuangtai.shijianzanting;
                        if (gameObject.GetComponent<Animation>()["zouqian1"].time > gameObject.GetComponent<Animation>()["zouqian1"].length)
                        {
                            gameObject.GetComponent<Animation>()["zouqian1"].time = 0;
                        }
                    }
                    else if (zhonglei == 2)
                    {
                        gameObject.GetComponent<Animation>().CrossFade("zouqian2", 0.2f);
                        gameObject.GetComponent<Animation>()["zouqian2"].speed = 1 * zhuangtai.shijianzanting;
                        if (gameObject.GetComponent<Animation>()["zouqian2"].time > gameObject.GetComponent<Animation>()["zouqian2"].length)
                        {
                            gameObject.GetComponent<Animation>()["zouqian2"].time = 0;
                        }
                    }
                    else if (zhonglei == 3)
                    {
                        gameObject.GetComponent<Animation>().CrossFade("zouqian3", 0.2f);
                        gameObject.GetComponent<Animation>()["zouqian3"].speed = 1 * zhuangtai.shijianzanting;
                        if (gameObject.GetComponent<Animation>()["zouqian3"].time > gameObject.GetComponent<Animation>()["zouqian3"].length)
                        {
                            gameObject.GetComponent<Animation>()["zouqian3"].time = 0;
                        }
                    }
                    else if (zhonglei == 4)
                    {
                        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                        gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * zhuangtai.shijianzanting;
                        if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                        {
                            gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                        }
                    }
                    xiuxitime = 0;
                    gongjitimecc = 0;
                    return;
                }
                else if (dis < 249.64f && dis > 225f)
                {
                    // Between 15 and 15.8 units the timers are cleared and the per-type logic
                    // runs, with the agent's enabled flag left as it was.
                    xiuxitime = 0;
                    gongjitimecc = 0;
                }
                else
                {
                    //判断左右两侧遮挡
                    if (zhuangtai.zudangjiance(gameObject.transform.position + new Vector3(0, 1.58f, 0), target.gameObject.transform.position + new Vector3(0, 1.58f, 0)) && (!NetMgr.isNetGame))
                    {
                        // Closer than 15 units, the agent still walks in when
                        // zhuangtai.zudangjiance returns true for two points 1.58 units above
                        // monster and target, and only outside a net game.
                        GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                        GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
                        GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 7.5f * zhuangtai.shijianzanting * gameObject.GetComponent<GarrovelAnimation>().jiansu;
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.die;

                        if (zhonglei == 1)
                        {
                            gameObject.GetComponent<Animation>().CrossFade("zouqian1", 0.2f);
                            gameObject.GetComponent<Animation>()["zouqian1"].speed = 1 * zhuangtai.shijianzanting;
                            if (gameObject.GetComponent<Animation>()["zouqian1"].time > gameObject.GetComponent<Animation>()["zouqian1"].length)
                            {
                                gameObject.GetComponent<Animation>()["zouqian1"].time = 0;
                            }
                        }
                        else if (zhonglei == 2)
                        {
                            gameObject.GetComponent<Animation>().CrossFade("zouqian2", 0.2f);
                            gameObject.GetComponent<Animation>()["zouqian2"].speed = 1 * zhuangtai.shijianzanting;
                            if (gameObject.GetComponent<Animation>()["zouqian2"].time > gameObject.GetComponent<Animation>()["zouqian2"].length)
                            {
                                gameObject.GetComponent<Animation>()["zouqian2"].time = 0;
                            }
                        }
                        else if (zhonglei == 3)
                        {
                            gameObject.GetComponent<Animation>().CrossFade("zouqian3", 0.2f);
                            gameObject.GetComponent<Animation>()["zouqian3"].speed = 1 * zhuangtai.shijianzanting;
                            if (gameObject.GetComponent<Animation>()["zouqian3"].time > gameObject.GetComponent<Animation>()["zouqian3"].length)
                            {
                                gameObject.GetComponent<Animation>()["zouqian3"].time = 0;
                            }
                        }
                        else if (zhonglei == 4)
                        {
                            gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                            gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * zhuangtai.shijianzanting;
                            if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                            {
                                gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                            }
                        }
                        xiuxitime = 0;
                        gongjitimecc = 0;
                        return;
                    }
                    // zudangjiance returned false, or this is a net game: the agent stops and the
                    // type bands place the monster.
                    GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                }
            }
            else
            {
                // Not chasing: the agent stays off and the monster only reacts from where it
                // stands.
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            }

            //怪物动作1级
            if (zhonglei == 1)
            {

                // Type 1 repeats the feibiao guard at difficulty above 3, here whether or not it
                // is chasing, then picks a band by squared distance: above 324 (18 units) run in,
                // 16 to 324 wander and attack from range, under 1 back off or guard, 1 to 16 (1 to
                // 4 units) the melee combo.
                if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao ||
                    target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 ||
                    target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 ||
                    target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao)
                {
                    if (zhuangtai.hard > 3)
                    {
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                        if (zhonglei == 1 || zhonglei == 3)
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangyu;
                        }
                        return;
                    }
                }

                if (dis > 18f * 18)
                {
                    paihuaitime = 4;
                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runqian;
                }
                else if (dis > 16)
                {
                    // Rest cycle: xiuxitime runs from 0 to 8 and repeats. For the first 4 seconds
                    // the monster idles off its post-attack time or wanders; from 4 to 8 it takes
                    // runqianman; then the cycle restarts.
                    if (xiuxitime < 4)
                    {
                        if (gongjitimecc > 0)
                        {
                            gongjitimecc = gongjitimecc - Time.deltaTime * 2;
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                        }
                        else
                        {
                            // A new pose is rolled when paihuaitime beats a threshold re-rolled
                            // every frame from 2.5 to 3.4, so a roll usually comes soon after 2.5
                            // seconds. Example: a pose roll of 17 gives 1.7, which falls in the
                            // runyou band.
                            if (julijin == true && gameObject.name != "m_LX_DJS_boss_skin")
                            {
                                paihuaitime = paihuaitime + Time.deltaTime;
                                if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                                {
                                    paihuaitime = 0;
                                    paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                                }

                                // Type 1 pose bands: below 1.9 runyou, below 2.3 runzuo, below 2.6
                                // runyouman, below 3.1 runzuoman, otherwise idle.
                                if (paihuaizitai < 1.9f)
                                {
                                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runyou;
                                }
                                else if (paihuaizitai < 2.3f)
                                {
                                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runzuo;
                                }
                                else if (paihuaizitai < 2.6f)
                                {
                                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runyouman;
                                }
                                else if (paihuaizitai < 3.1f)
                                {
                                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runzuoman;
                                }
                                else
                                {
                                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                                }
                            }
                            else
                            {
                                paihuaitime = 4;
                                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runqian;
                            }
                        }
                    }
                    //靠近目标后减慢行进速度
                    xiuxitime = xiuxitime + Time.deltaTime;
                    // This overrides whatever the block above chose on the same frame.
                    if (xiuxitime > 4 && xiuxitime < 8)
                    {
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runqianman;
                    }
                    else if (xiuxitime > 8)
                    {
                        xiuxitime = 0;
                    }


                    // Ranged band, 6 to 9 units (squared 36 to 81).
                    if (dis > 36 && dis < 81)
                    {
                 
                        // While the target is in hit2, hit2_1 or hit4 the timer jumps to 2, so
                        // with cc below 2 the follow-up can start on this frame. Otherwise it
                        // grows at half speed unless guai.guaiattack_jy holds it at 0; difficulty
                        // above 10 gives full speed.
                        if (target.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.hit2 && target.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.hit2_1 && target.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.hit4)
                        {
                            if (zhuangtai.hard > 10)
                            {
                                attack1time = attack1time + Time.deltaTime;
                            }
                            else
                            {
                                if (!guai.guaiattack_jy)
                                    attack1time = attack1time + Time.deltaTime * 0.5f;
                                else
                                    attack1time = 0f;
                            }
                        }
                        else
                        {
                            attack1time = 2f;
                        }
                        // zhuangtai.life_nan1 must be above -1000. The angle check returns without
                        // attacking while the monster faces within 110 degrees of the camera's
                        // forward, keeping the timer's value, so the attack fires on the first
                        // frame the angle reaches 110 or more.
                        if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                        {
                            if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 110)
                            {
                                return;
                            }
                            // Below 200 life the attack is xuligongji; otherwise Random.Range(0,
                            // 10) < 7 gives attack3 in 7 cases of 10 and attack4 in 3.
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            //判断是不是有回血攻击。
                            if (gameObject.GetComponent<GarrovelHit>().life < 200)
                            {
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.xuligongji;
                            }
                            else
                            {
                                if (UnityEngine.Random.Range(0, 10) < 7)
                                {
                                    gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack3;
                                }
                                else
                                {
                                    gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack4;
                                }
                            }
                            attack1time = 0;
                        }

                    }
                    else if (dis > 9 && dis < 31.36f)
                    {

                        // This branch already requires dis above 16, so only 4 to 5.6 units
                        // (squared 16 to 31.36) reach this band; the timer runs at full speed
                        // here.
                        if (zhuangtai.hard > 10)
                        {
                            attack1time = attack1time + Time.deltaTime;
                        }
                        else
                        {
                            if (guai.guaiattack_jy == true)
                            {
                                attack1time = 0;
                            }
                            else
                            {
                                attack1time = attack1time + Time.deltaTime;
                            }
                        }

                        // Against an airborne target named fj, Random.Range(0, 10) > 2 skips the
                        // attack in 7 cases of 10. The roll repeats every frame, so at normal
                        // frame rates the attack still starts within a few frames.
                        if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                        {
                            //添加跳跃目标陷进去的时候不攻击
                            if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.gameObject.name == "fj" && UnityEngine.Random.Range(0, 10) > 2)
                            {
                                return;
                            }
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            //判断是不是有回血攻击。
                            if (gameObject.GetComponent<GarrovelHit>().life < 200)
                            {
                                // Life below 200 always picks xuligongji here.
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.xuligongji;
                            }
                            else
                            {
                                // Even split between attack3 and attack4 at this closer range.
                                if (UnityEngine.Random.Range(0, 10) < 5)
                                {
                                    gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack3;
                                }
                                else
                                {
                                    gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack4;
                                }
                            }
                            attack1time = 0;
                        }
                    }
                }
                else if (dis < 1)
                {
                    // Under 1 unit, if the target is really striking, difficulty below 5 guards
                    // with a chance of 83 in 1000 per frame (rolls 917 to 999), about a 93% chance
                    // within half a second at 60 frames per second; difficulty 5 and up guard at
                    // once. Either way the frame ends.
                    if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2)
                    {
                        if (zhuangtai.hard < 5)
                        {
                            if (UnityEngine.Random.Range(0, 1000) > 916)
                            {
                                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangyu;
                            }
                        }
                        else
                        {
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangyu;
                        }
                        return;
                    }
                    else
                    {
                        if (gameObject.name != "m_LX_DJS_boss_skin")
                        {
                            // Not threatened: a non-boss steps away with runhou, while the boss
                            // holds its state.
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runhou;
                        }
                    }
                    // Point blank always clears the attack timer, so the melee timer starts fresh
                    // after stepping back out past 1 unit.
                    attack1time = 0;
                }
                else if (dis >= 1 && dis <= 16)
                {
                    // Melee band, 1 to 4 units: the same guard reaction as point blank; otherwise
                    // the attack timer runs and the three-step combo plays.
                    if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2)
                    {
                        if (zhuangtai.hard < 5)
                        {
                            if (UnityEngine.Random.Range(0, 1000) > 916)
                            {
                                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangyu;
                            }
                        }
                        else
                        {
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangyu;
                        }
                        return;
                    }
                    else
                    {
                        //召唤小怪的时候不攻击
                        if (nan == true)
                        {
                            // With nan set, difficulty above 10 lets the timer run even while
                            // guai.guaiattack_jy is set; without nan that flag always holds it at
                            // 0.
                            if (zhuangtai.hard > 10)
                            {
                                attack1time = attack1time + Time.deltaTime;
                            }
                            else
                            {
                                if (guai.guaiattack_jy == true)
                                {
                                    attack1time = 0;
                                }
                                else
                                {
                                    attack1time = attack1time + Time.deltaTime;

                                }
                            }
                        }
                        else
                        {
                            if (guai.guaiattack_jy == true)
                            {
                                attack1time = 0;
                            }
                            else
                            {
                                attack1time = attack1time + Time.deltaTime;

                            }
                        }
                        // Same life_nan1 gate and airborne fj skip as the band above.
                        if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                        {
                            //添加跳跃目标陷进去的时候不攻击
                            if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.gameObject.name == "fj" && UnityEngine.Random.Range(0, 10) > 2)
                            {
                                return;
                            }
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            // Combo step from pugong1num: attack1, then attack1 again or
                            // xuligongji below 200 life, then attack3, wrapping after the third.
                            if (pugong1num == 0)
                            {
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack1;
                            }
                            else if (pugong1num == 1)
                            {
                                //判断是不是有回血攻击。
                                if (gameObject.GetComponent<GarrovelHit>().life < 200)
                                {
                                    gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.xuligongji;
                                }
                                else
                                {
                                    gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack1;
                                }
                            }
                            else if (pugong1num == 2)
                            {
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack3;
                            }
                            pugong1num++;
                            if (pugong1num == 3)
                            {
                                pugong1num = 0;
                            }
                            attack1time = 0;
                        }
                        else
                        {
                            //发呆
                            paihuaitime = paihuaitime + Time.deltaTime;
                            // While waiting, the wander timer and pose keep rolling even though
                            // the state is idle, so the next mid-range wander starts from a fresh
                            // pose.
                            if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                            {
                                paihuaitime = 0;
                                paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                            }
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                        }
                    }

                }
            }

            //怪物动作2级
            else if (zhonglei == 2)
            {
                // Type 2 bands: above 289 (17 units) run in; 16 to 289 wander with a 3-second rest
                // phase plus the attack6 band at 7 to 10 units; under 2.25 (1.5 units) back off or
                // guard; 2.25 to 16 the melee combo.
                if (dis > 17f * 17f)
                {
                    paihuaitime = 4;
                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runqian;
                }
                else if (dis > 16)
                {
                    // The type 2 rest cycle wanders until 3 seconds and takes runqianman from 3 to
                    // 8.
                    if (xiuxitime < 3)
                    {
                        if (gongjitimecc > 0)
                        {
                            gongjitimecc = gongjitimecc - Time.deltaTime * 2;
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                        }
                        else
                        {
                            if (julijin == true && gameObject.name != "m_LX_DJS_boss_skin")
                            {
                                paihuaitime = paihuaitime + Time.deltaTime;
                                if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                                {
                                    paihuaitime = 0;
                                    paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                                }

                                // Type 2 maps the same pose roll differently: the middle bands
                                // walk straight in or idle instead of strafing slowly.
                                if (paihuaizitai < 1.9f)
                                {
                                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runyou;
                                }
                                else if (paihuaizitai < 2.3f)
                                {
                                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runzuo;
                                }
                                else if (paihuaizitai < 2.6f)
                                {
                                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runqian;
                                }
                                else if (paihuaizitai < 3.1f)
                                {
                                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                                }
                                else
                                {
                                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runqian;
                                }
                            }
                            else
                            {
                                paihuaitime = 4;
                                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runqian;
                            }
                        }

                    }
                    //靠近目标后减慢行进速度
                    xiuxitime = xiuxitime + Time.deltaTime;
                    if (xiuxitime > 3 && xiuxitime < 8)
                    {
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runqianman;
                    }
                    else if (xiuxitime > 8)
                    {
                        xiuxitime = 0;
                    }

                    // Ranged band, 7 to 10 units (squared 49 to 100). The facing check comes
                    // first, so the timer is frozen rather than reset while the monster faces
                    // within 100 degrees of the camera's forward; it then grows at 0.58 per
                    // second.
                    if (dis > 49 && dis < 100)
                    {
                        //判断角度要转过来才攻击
                        if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 100)
                        {
                            return;
                        }
                        if (zhuangtai.hard > 10)
                        {
                            attack1time = attack1time + Time.deltaTime;
                        }
                        else
                        {
                            if (guai.guaiattack_jy == true)
                            {
                                attack1time = 0;
                            }
                            else
                            {
                                attack1time = attack1time + Time.deltaTime * 0.58f;

                            }

                        }

                        // Example: cc 1.3 at 0.58 per second needs about 2.24 seconds of
                        // qualifying frames before attack6.
                        if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                        {
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack6;
                            attack1time = 0;
                        }
                    }
                }
                else if (dis < 2.25f)
                {
                    // Point blank: below difficulty 5 the guard chance is 93 in 1000 per frame
                    // (rolls 907 to 999), slightly above type 1's 83.
                    if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2)
                    {
                        if (zhuangtai.hard < 5)
                        {
                            if (UnityEngine.Random.Range(0, 1000) > 906)
                            {
                                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangyu;
                            }
                        }
                        else
                        {
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangyu;
                        }
                        return;
                    }
                    else
                    {
                        if (gameObject.name != "m_LX_DJS_boss_skin")
                        {
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runhou;
                        }
                    }
                    attack1time = 0;
                }
                else
                {
                    // Melee band, 1.5 to 4 units: the same guard check; otherwise a full-speed
                    // timer and the attack5, attack8, attack7 combo.
                    if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2)
                    {
                        if (zhuangtai.hard < 5)
                        {
                            if (UnityEngine.Random.Range(0, 1000) > 906)
                            {
                                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangyu;
                            }
                        }
                        else
                        {
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangyu;
                        }
                        return;
                    }
                    else
                    {
                        if (zhuangtai.hard > 10)
                        {
                            attack1time = attack1time + Time.deltaTime;
                        }
                        else
                        {
                            if (guai.guaiattack_jy == true)
                            {
                                attack1time = 0;
                            }
                            else
                            {
                                attack1time = attack1time + Time.deltaTime;

                            }
                        }
                        // The airborne fj skip applies here as well, 7 times in 10 per frame.
                        if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                        {
                            //添加跳跃目标陷进去的时候不攻击
                            if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.gameObject.name == "fj" && UnityEngine.Random.Range(0, 10) > 2)
                            {
                                return;
                            }
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            if (pugong1num == 0)
                            {
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack5;
                            }
                            else if (pugong1num == 1)
                            {
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack8;
                            }
                            else if (pugong1num == 2)
                            {
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack7;
                            }
                            pugong1num++;
                            if (pugong1num == 3)
                            {
                                pugong1num = 0;
                            }

                            attack1time = 0;
                        }
                        else
                        {
                            //发呆
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                        }
                    }
                }
            }
            //怪物动作3级
            else if (zhonglei == 3)
            {
                // Type 3 bands: above 144 (12 units) run in; 25 to 144 (5 to 12 units) wander plus
                // the attack11 band at 6 to 8 units; under 2.25 back off; 2.25 to 25 the melee
                // combo. Type 3 has no guard reaction at short range.
                if (dis > 12f * 12f)
                {
                    paihuaitime = 4;
                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runqian;
                }
                else if (dis > 25)
                {
                    // Rest cycle with a 4-second wander phase, as for type 1.
                    if (xiuxitime < 4)
                    {
                        if (gongjitimecc > 0)
                        {
                            gongjitimecc = gongjitimecc - Time.deltaTime * 2;
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                        }
                        else
                        {
                            if (julijin == true && gameObject.name != "m_LX_DJS_boss_skin")
                            {
                                paihuaitime = paihuaitime + Time.deltaTime;
                                if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                                {
                                    paihuaitime = 0;
                                    paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                                }

                                // Type 3 pose bands: the two lowest strafe, 2.3 to 2.6 idles, and
                                // the rest walk straight in.
                                if (paihuaizitai < 1.9f)
                                {
                                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runyou;
                                }
                                else if (paihuaizitai < 2.3f)
                                {
                                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runzuo;
                                }
                                else if (paihuaizitai < 2.6f)
                                {
                                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                                }
                                else if (paihuaizitai < 3.1f)
                                {
                                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runqian;
                                }
                                else
                                {
                                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runqian;
                                }
                            }
                            else
                            {
                                paihuaitime = 4;
                                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runqian;
                            }
                        }

                    }
                    //靠近目标后减慢行进速度
                    xiuxitime = xiuxitime + Time.deltaTime;
                    if (xiuxitime > 4 && xiuxitime < 8)
                    {
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runqianman;
                    }
                    else if (xiuxitime > 8)
                    {
                        xiuxitime = 0;
                    }

                    // 6 to 8 units (squared 36 to 64): facing gate first, then the timer grows at
                    // 0.75 per second toward attack11.
                    if (dis > 36 && dis < 64)
                    {
                        //判断角度要转过来才攻击
                        if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 100)
                        {
                            return;
                        }
                        if (zhuangtai.hard > 10)
                        {
                            attack1time = attack1time + Time.deltaTime;
                        }
                        else
                        {
                            if (guai.guaiattack_jy == true)
                            {
                                attack1time = 0;
                            }
                            else
                            {
                                attack1time = attack1time + Time.deltaTime * 0.75f;

                            }
                        }
                        if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                        {
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack11;
                            attack1time = 0;
                        }
                    }
                }
                else if (dis < 2.25f)
                {
                    // Point blank: the boss stays put and others take runhou; the timer resets
                    // either way.
                    if (gameObject.name != "m_LX_DJS_boss_skin")
                    {
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runhou;
                    }
                    attack1time = 0;
                }
                else
                {
                    // Melee band, 1.5 to 5 units.
                    if (zhuangtai.hard > 10)
                    {
                        attack1time = attack1time + Time.deltaTime;
                    }
                    else
                    {
                        if (guai.guaiattack_jy == true)
                        {
                            attack1time = 0;
                        }
                        else
                        {
                            attack1time = attack1time + Time.deltaTime;

                        }
                    }
                    if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                    {
                        //添加跳跃目标陷进去的时候不攻击
                        if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.gameObject.name == "fj" && UnityEngine.Random.Range(0, 10) > 2)
                        {
                            return;
                        }
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                        // Same three-step cycle as the type 3 guard-break reaction, sharing
                        // pugong1num, so the two continue one sequence.
                        if (pugong1num == 0)
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack10;
                        }
                        else if (pugong1num == 1)
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack11;
                        }
                        else if (pugong1num == 2)
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack13;
                        }
                        pugong1num++;
                        if (pugong1num == 3)
                        {
                            pugong1num = 0;
                        }

                        attack1time = 0;
                    }
                    else
                    {
                        //发呆
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                    }
                }
            }
            else if (zhonglei == 4)
            {
                // Type 4 bands: above 324 run in; 36 to 324 (6 to 18 units) strafe or back off,
                // plus the attack14 and daqipao band at 8 to 14 units; under 16 dodge or back off;
                // 16 to 36 (4 to 6 units) attack14 or attack16. Type 4 has no xiuxitime rest
                // cycle.
                if (dis > 18 * 18)
                {
                    paihuaitime = 4;
                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runqian;
                }
                else if (dis > 36)
                {
                    // Post-attack idle drains at 2 per second, as in the other types.
                    if (gongjitimecc > 0)
                    {
                        gongjitimecc = gongjitimecc - Time.deltaTime * 2;
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;

                    }
                    else
                    {
                        // Facing within 100 degrees of the camera's forward: strafe, with the pose
                        // timer running at half speed, so new poses come roughly every 5 to 7
                        // seconds.
                        if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 100)
                        {
                            paihuaitime = paihuaitime + Time.deltaTime * 0.5f;
                            if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                            {
                                paihuaitime = 0;
                                paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                            }

                            // Only two outcomes here: rolls below 2.3 give runyou and the rest
                            // give runzuo.
                            if (paihuaizitai < 2.3f)
                            {
                                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runyou;
                            }
                            else
                            {
                                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runzuo;
                            }
                        }
                        else if (julijin == true)
                        {
                            // Facing away with julijin set: slow strafes, runhou or idle come from
                            // the pose roll.
                            paihuaitime = paihuaitime + Time.deltaTime;
                            if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                            {
                                paihuaitime = 0;
                                paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                            }

                            if (paihuaizitai < 1.9f)
                            {
                                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runyouman;
                            }
                            else if (paihuaizitai < 2.3f)
                            {
                                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runzuoman;
                            }
                            else if (paihuaizitai < 2.6f)
                            {
                                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runhou;
                            }
                            else if (paihuaizitai < 3.1f)
                            {
                                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                            }
                            else
                            {
                                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runhou;
                            }
                        }
                        else
                        {
                            // Facing away without julijin: slow approach, with the next pose roll
                            // made immediate.
                            paihuaitime = 4;
                            gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runqianman;
                        }
                    }

                    // 8 to 14 units (squared 64 to 196). This type reads guai.guaiattack rather
                    // than guai.guaiattack_jy to hold the timer.
                    if (dis > 64 && dis < 196)
                    {
                        //判断角度要转过来才攻击
                        if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 110)
                        {
                            return;
                        }
                        if (zhuangtai.hard > 10)
                        {
                            attack1time = attack1time + Time.deltaTime;
                        }
                        else
                        {
                            if (guai.guaiattack == true)
                            {
                                attack1time = 0;
                            }
                            else
                            {
                                attack1time = attack1time + Time.deltaTime;
                            }
                        }
                        if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                        {
                            // Type 4 never attacks an airborne target named fj; there is no random
                            // chance here.
                            if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.gameObject.name == "fj")
                            {
                                return;
                            }
                            // daqipao when its cooldown passes 15, otherwise attack14. Example: at
                            // difficulty 5 dicitime grows 2 per second, so after a daqipao the
                            // next is available 7.5 seconds later.
                            if (dicitime > 15)
                            {
                                dicitime = 0;
                                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.daqipao;
                            }
                            else
                            {
                                gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                                gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack14;
                            }
                            attack1time = 0;
                        }
                    }
                }
                else if (dis < 16)
                {
                    // Under 4 units: a 50/50 dodge when the target is striking and the dodge
                    // cooldown passes 4, lower than the 5 used during attacks; otherwise runhou.
                    // Only the non-dodge path reaches the timer reset below.
                    if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && duoshantimejg > 4)
                    {
                        duoshantimejg = 0;
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.duoshan_you;
                        }
                        else
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.duoshan_zuo;
                        }
                        return;
                    }
                    else
                    {
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.runhou;
                    }
                    attack1time = 0;
                }
                else
                {
                    // 4 to 6 units, including exactly 16: facing gate first, then the timer and
                    // the attack roll.
                    if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 100)
                    {
                        return;
                    }
                    if (zhuangtai.hard > 10)
                    {
                        attack1time = attack1time + Time.deltaTime;
                    }
                    else
                    {
                        if (guai.guaiattack == true)
                        {
                            attack1time = 0;
                        }
                        else
                        {
                            attack1time = attack1time + Time.deltaTime;
                        }
                    }
                    // zhuangtai.life_nan1 must be above -1000 for any band attack to start.
                    if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                    {
                        if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.gameObject.name == "fj")
                        {
                            return;
                        }
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
                        // Random.Range(0, 10) < 4 is true for 0 to 3, giving attack14 in 4 cases
                        // of 10 and attack16 in 6.
                        if (UnityEngine.Random.Range(0, 10) < 4)
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack14;
                        }
                        else
                        {
                            gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.attack16;
                        }
                        attack1time = 0;
                    }
                    else
                    {
                        //发呆
                        gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                    }
                }
            }
        }


        // Line-of-sight check after the type logic. The ray starts at the monster's pivot, points
        // at the target with 1.2 added to the direction's height, and reaches 18 units. An attack
        // set on this frame, or an ongoing zhaohuan1 that skipped the block above, drops to idle
        // when the first collider hit is on layer 0, 9, 10 or 14.
        if (Physics.Raycast(transform.position, target.position - transform.position + new Vector3(0, 1.2f, 0), out hit, 18f))
        {
            if (hit.collider.gameObject.layer == 9 || hit.collider.gameObject.layer == 10 || hit.collider.gameObject.layer == 14 || hit.collider.gameObject.layer == 0)
            {
                if (gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.attack)
                {
                    gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
                }
            }
        }

    }
}
