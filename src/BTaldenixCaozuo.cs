/*
 * Drives one enemy's behaviour each frame by writing state enums into the sibling
 * BTaldenixAnimation and BTaldenixAttack components, which act on those states. It reads
 * BTaldenixHit, the target's PersonAttack_nan1, PersonHit_nan1 and PersonAnimation_nan1
 * components, and static flags in zhuangtai, guai and NetMgr. Start prepares the entrance by
 * hiding or showing body parts, biases the attack threshold cc by zhuangtai.hard, finds the spine
 * bone and attaches a ditu_guai child. Update runs in a fixed order: child layer cleanup, host or
 * client detection, intro phases, a 0.3 s settle, and then either a network-client walk clip or
 * the local decision tree. That tree retargets, measures squared distance, builds the fytime
 * counter, handles stop conditions and timers, hands over to BXmyxunluo or paths with the
 * NavMeshAgent, and picks moves from distance bands per zhonglei, with a closing raycast that can
 * cancel an attack.
 */
using UnityEngine;
using UnityEngine.AI;
using ralretix;

/// <summary>
/// Expects BTaldenixAnimation, BTaldenixAttack, BTaldenixHit and Animation on the same GameObject.
/// Each is fetched with GetComponent at the point of use instead of being cached, so a missing one
/// throws a NullReferenceException only in the branch that needs it. The target object likewise
/// needs PersonAttack_nan1, PersonHit_nan1, PersonAnimation_nan1, caozuo_nan1 and
/// CharacterController for the checks that reach them.
/// </summary>
public class BTaldenixCaozuo : MonoBehaviour
{
    /// <summary>
    /// Chooses which of the four behaviour branches near the end of Update runs; 1, 2, 3 and 4 each
    /// have their own distance bands and move lists, and any other value reaches none of them. It
    /// also sets the fytime threshold that triggers a counter move: above 5 for 1, above 3 for 2,
    /// above 4 for 3, and no counter at all for 4.
    /// </summary>
    public int zhonglei = 1;
    /// <summary>
    /// Recomputed at the top of every Update, so an inspector value never survives. It is true only
    /// in a network game on a non-host; in that case the local decision tree is skipped and only
    /// the walk clip is driven from xunlu.
    /// </summary>
    public bool lianwang;
    /// <summary>
    /// While positive it counts down by deltaTime and forces the xuruo animation state every frame,
    /// and it blocks the far-distance switch to runqiankuai. Nothing in this class raises it, so
    /// another component has to set it.
    /// </summary>
    public float xuruotime;
    /// <summary>
    /// Handled like xuruotime but checked only after xuruotime has reached zero; while positive it
    /// counts down and forces the pomu state. It also blocks the far-distance runqiankuai switch.
    /// </summary>
    public float pomutime;
    /// <summary>
    /// Timer for rerolling paihuaizitai. The reroll threshold is Random.Range(25, 35) * 0.1, i.e.
    /// 2.5 to 3.4. Each run-forward branch sets it to 4, which is above any threshold, so the first
    /// frame back in a sidestep band rolls a fresh paihuaizitai at once.
    /// </summary>
    private float paihuaitime = 3.0f;
    /// <summary>
    /// Rolled as Random.Range(16, 30) * 0.1, giving 1.6 to 2.9 in steps of 0.1, since the integer
    /// overload excludes 30. Each sidestep branch maps sub-ranges of it to a movement state; before
    /// the first roll it is 0 and falls into the lowest sub-range.
    /// </summary>
    private float paihuaizitai;
    /// <summary>
    /// In the local branch, true lets the enemy path with the NavMeshAgent or hold position
    /// depending on distance, and false disables the agent whenever that point is reached. On a
    /// network client it only decides whether the walk clip plays. It also suppresses the
    /// far-distance runqiankuai switch.
    /// </summary>
    public bool xunlu;
    /// <summary>
    /// Grows by deltaTime while the target is beyond 35 units (squared 1225) and shrinks while
    /// closer. Once it exceeds 5 s it sets xunluo and is reset to 0. Example: 6 s away and then 2 s
    /// close leaves it at 4, so 1 more far second triggers the handover.
    /// </summary>
    private float huiguixunluotime;
    /// <summary>
    /// Once true, the 0.3 s settle plays idle rather than enter001, and the next frame that reaches
    /// the handover check disables this component.
    /// </summary>
    public bool xunluo;
    /// <summary>
    /// True while the entrance delay runs. During that time Update keeps playing putongdaiji, and
    /// it clears the flag once timechuchang reaches chuchangtimesuiji.
    /// </summary>
    public bool chuchang;
    /// <summary>
    /// Advances only while chuchang is true, so it freezes at the first value that is not below
    /// chuchangtimesuiji.
    /// </summary>
    private float timechuchang;
    /// <summary>
    /// Transform the enemy measures against and reacts to. It must be assigned before the local
    /// branch runs, because that branch dereferences it without a null check. It is replaced with
    /// the guai target whenever its GameObject is inactive.
    /// </summary>
    public Transform target;
    /// <summary>
    /// In the middle distance band of zhonglei 1, 2, 3 and 4 it enables the timed random movement
    /// driven by paihuaizitai. When it is false the enemy simply sets runqian there.
    /// </summary>
    public bool julijin;
    /// <summary>
    /// Entrance prefab. Whether it is null in Start chooses between a delayed entrance, where the
    /// prefab is spawned once, and appearing at once with the body shown.
    /// </summary>
    public GameObject chuchangxl;
    /// <summary>
    /// Set when the entrance prefab is spawned, so the spawn happens at most once. Start sets it
    /// directly when there is no prefab, which skips the spawn path.
    /// </summary>
    public bool chuchangpd;
    /// <summary>
    /// Random entrance delay of Random.Range(0, 7) * 0.1, i.e. 0.0 to 0.6 s in steps of 0.1, since
    /// the integer overload excludes 7.
    /// </summary>
    private float chuchangtimesuiji;
    /// <summary>
    /// Scratch array of this object's transforms and all its children, filled twice in Start.
    /// </summary>
    private Transform[] trancc;
    /// <summary>
    /// Filled in Start with the child bearing that exact name and immediately hidden. Nothing in
    /// this class shows it again.
    /// </summary>
    public GameObject chuchangwuqi;
    /// <summary>
    /// Main camera object. Its forward vector is compared with this enemy's forward vector to
    /// suppress some attacks and to choose strafing in zhonglei 3.
    /// </summary>
    private GameObject xj;
    /// <summary>
    /// Found in Start by exact name; when several children match, the last one in hierarchy order
    /// wins. This class never reads it.
    /// </summary>
    public Transform Bip01_Spine1;
    /// <summary>
    /// Threshold that attack1time must exceed before a move fires. Start adds a difficulty bias
    /// plus Random.Range(-20, 20) * 0.01 (-0.20 to 0.19) to the inspector value, so hard 1 or 2
    /// gets the highest threshold and therefore the slowest attacks. Example: inspector 1.0, hard
    /// 1, roll 5 gives 1.0 + 0.35 + 0.05 = 1.40.
    /// </summary>
    public float cc;
    /// <summary>
    /// Charge that attack bands add to each frame, at deltaTime times a band factor. It is reset to
    /// 0 when a move fires, when guai.guaiattack_jy is set, and in several back-off branches.
    /// </summary>
    private float attack1time;
    /// <summary>
    /// Counts the first 0.3 s after intro handling; Update returns early until it reaches that
    /// value.
    /// </summary>
    private float kaishibudongpd;
    /// <summary>
    /// Consulted only in the close band of zhonglei 1. With it true, hard above 10 charges
    /// attack1time regardless of guai.guaiattack_jy; with it false, guaiattack_jy alone decides.
    /// For hard 10 or below both paths behave the same.
    /// </summary>
    public bool nan;
    /// <summary>
    /// Activated every frame once chuchang_newtime passes 0.4 s while chuchang_new is set. If it is
    /// null, chuchang_new is cleared instead.
    /// </summary>
    public GameObject chuchangxj;
    /// <summary>
    /// Starts the second entrance path in the kaichangdh false branch. Nothing in this class clears
    /// it while chuchangxj exists, so the activation and crossfade repeat every frame.
    /// </summary>
    public bool chuchang_new;
    /// <summary>
    /// Shared by two paths. It times the chuchang_new entrance, and with kaichangdh it accumulates
    /// while the animation state is idle; the far run switch then waits until it exceeds 0.5.
    /// </summary>
    private float chuchang_newtime;
    /// <summary>
    /// Chooses the intro flow. False uses the chuchang entrance with body parts hidden until
    /// chuchangxl is spawned; true forces a scripted opening attack each frame until kaichangover
    /// becomes true.
    /// </summary>
    public bool kaichangdh = false;
    /// <summary>
    /// With kaichangdh set and kaichangover false, this forces the paqiang1 attack state every
    /// frame.
    /// </summary>
    public bool kaichang_paqiang = true;
    /// <summary>
    /// Checked after kaichang_paqiang, so when both are true tiaoyue wins. It also makes Update
    /// return early every frame until kaichangover is set.
    /// </summary>
    public bool kaichang_tiaoyue = false;
    /// <summary>
    /// While false in the kaichangdh flow, the opening attack is rewritten every frame. Nothing in
    /// this class sets it, so another component must.
    /// </summary>
    public bool kaichangover = false;
    /// <summary>
    /// Random delay of 0.00 to 0.99 s for the tiaoyue opening, during which the animation state is
    /// held at idle.
    /// </summary>
    private float tiaoyuetimesuiji = 0f;
    /// <summary>
    /// Accumulates deltaTime only during the tiaoyue opening and is compared against
    /// tiaoyuetimesuiji.
    /// </summary>
    private float timesuiji = 0f;
    RaycastHit hit;
    /// <summary>
    /// Position 0, 1 or 2 within whichever three-move sequence fires next; it wraps back to 0 after
    /// 2. The fytime counters and the close-range sequences share it, so a counter move and a later
    /// close attack continue the same cycle. It advances even when a step sets no state, as with
    /// attack9 when shijianzanting is not 1.
    /// </summary>
    private int pugong1num = 0;
    /// <summary>
    /// Pressure meter that grows while the enemy is blocking or being hit, and faster when the
    /// target is in certain charged or heavy states. It decays at 10.55 per second otherwise, and
    /// fires a counter move once it passes the zhonglei threshold.
    /// </summary>
    public float fytime = 0f;
    /// <summary>
    /// Works as a flag. While 0, the first fytime overflow in zhonglei 2 or 3 may answer with
    /// fangyu and then sets it to 1; later overflows use the three-move sequence, and it returns to
    /// 0 when that sequence wraps. zhonglei 1 never reads or writes it.
    /// </summary>
    public float fycishu = 0f;
    /// <summary>
    /// Set to 1 on every frame the state is attack and to 0 whenever the enemy paths. In the middle
    /// bands it drains at 2 per second and holds idle meanwhile, so an attack is followed by up to
    /// 0.5 s of standing still.
    /// </summary>
    private float gongjitimecc = 0f;
    /// <summary>
    /// Squared distance to the target, so the thresholds below are squares: 324 is 18 units, 49 is
    /// 7 units. It is refreshed only while zhuangtai.QTEpd is false, so during that phase every
    /// band decision uses the last measured value.
    /// </summary>
    public float dis = 0f;
    public float look_yadianna_time = 0f;
    /// <summary>
    /// Counts time since the component started; the child layer cleanup runs only while it is below
    /// 5 s.
    /// </summary>
    private float time_youhua = 0f;
    // Use this for initialization
    void Start()
    {
        // Sets a fixed playback volume when an AudioSource exists; without one the step is
        // skipped.
        if (gameObject.GetComponent<AudioSource>())
        {
            gameObject.GetComponent<AudioSource>().volume = 0.88f;
        }
        // BXmyxunluo starts disabled so this component drives the enemy. It is switched back on
        // only by the handover in Update.
        if (gameObject.GetComponent<BXmyxunluo>())
        {
            gameObject.GetComponent<BXmyxunluo>().enabled = false;
        }
        if (GetComponent<NavMeshAgent>())
        {
            // The agent stays off until Update enables it for pathing, so it does not steer the
            // enemy during the intro.
            GetComponent<NavMeshAgent>().enabled = false;
        }
        // Requires a camera tagged MainCamera, since Camera.main returns null otherwise and this
        // line would throw.
        xj = Camera.main.gameObject;
        // Entrance setup runs only when no scripted opening is requested.
        if (kaichangdh == false)
        {
            // With no zhuangtai.mod_bxmy_pifu set, every body object is hidden first. The branches
            // below either show them again or leave them hidden until the spawned entrance prefab
            // takes over.
            if (zhuangtai.mod_bxmy_pifu == null)
            {
                for (int i = 0; i < gameObject.GetComponent<BTaldenixAnimation>().body.Length; i++)
                {
                    gameObject.GetComponent<BTaldenixAnimation>().body[i].SetActive(false);
                }
            }
            // A prefab means a delayed entrance; without one the enemy appears immediately.
            if (chuchangxl != null)
            {
                // The normal case starts the entrance timer that Update uses to play idle and then
                // spawn the prefab.
                if (chuchangpd == false)
                {
                    chuchang = true;
                }
                // When chuchangpd is already true from the inspector and chuchang is off, the
                // spawn is skipped and the body is shown at once.
                if (chuchangpd == true && chuchang == false)
                {
                    if (zhuangtai.mod_bxmy_pifu == null)
                    {
                        for (int i = 0; i < gameObject.GetComponent<BTaldenixAnimation>().body.Length; i++)
                        {
                            gameObject.GetComponent<BTaldenixAnimation>().body[i].SetActive(true);
                        }
                    }
                }
                // Scans every child once. It destroys objects named guaichu and guaichu_new and
                // keeps and hides the named weapon child. Destroy is deferred to the end of the
                // frame, so the iteration over the cached array is not disturbed.
                trancc = gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform t1 in trancc)
                {
                    if (t1.gameObject.name == "guaichu")
                    {
                        Destroy(t1.gameObject);
                    }
                    if (t1.gameObject.name == "guaichu_new")
                    {
                        Destroy(t1.gameObject);
                    }
                    if (t1.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
                    {
                        chuchangwuqi = t1.gameObject;
                        chuchangwuqi.SetActive(false);
                    }
                }
                // Example: a roll of 4 gives a 0.4 s entrance delay.
                chuchangtimesuiji = Random.Range(0, 7) * 0.1f;
            }
            else
            {
                // Without a prefab the entrance is marked done and the body shown, so Update never
                // tries to spawn.
                chuchang = false;
                chuchangpd = true;
                if (zhuangtai.mod_bxmy_pifu == null)
                {
                    for (int i = 0; i < gameObject.GetComponent<BTaldenixAnimation>().body.Length; i++)
                    {
                        gameObject.GetComponent<BTaldenixAnimation>().body[i].SetActive(true);
                    }
                }
            }
        }

        // Difficulty bias: hard 1 or 2 adds 0.35, hard 3 or 4 adds 0.15, hard 5 adds 0, hard 6
        // subtracts 0.1, each plus a random -0.20 to 0.19. Any other hard value leaves cc exactly
        // as set in the inspector, with no random part.
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            cc += 0.35f + Random.Range(-20, 20) * 0.01f;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {

            cc += 0.15f + Random.Range(-20, 20) * 0.01f;
        }
        else if (zhuangtai.hard == 5)
        {
            cc += Random.Range(-20, 20) * 0.01f;
        }
        else if (zhuangtai.hard == 6)
        {
            cc += -0.1f + Random.Range(-20, 20) * 0.01f;
        }
        // Random.Range(0, 100) excludes 100, so the delay spans 0.00 to 0.99 s.
        tiaoyuetimesuiji = Random.Range(0, 100) * 0.01f;
        // Re-scans children to find the spine bone. Objects destroyed above are still listed this
        // frame, but their names do not match.
        trancc = gameObject.GetComponentsInChildren<Transform>();
        foreach (Transform t1 in trancc)
        {
            if (t1.gameObject.name == "Bip01 Spine1")
            {
                Bip01_Spine1 = t1;
            }
        }
        // Loads the prefab from Resources, instantiates it as a child and gives its gensui_new
        // component a reference to this enemy. It throws if the resource is missing or lacks
        // gensui_new.
        GameObject guaikl = Instantiate(Resources.Load("ditunew/ditu_guai")) as GameObject;
        guaikl.transform.parent = gameObject.transform;
        guaikl.GetComponent<gensui_new>().ren = gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        // Accumulates without bound, so the cleanup window closes for good after 5 s.
        time_youhua += Time.deltaTime;
        if (time_youhua < 5f)
        {
            // Cleanup applies only in the four listed scene names.
            if (zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk" || zhuangtai.cjname == "sence_zhulindaroubo")
            {
                // Runs on frames whose count is a multiple of 18, spreading the cost of the child
                // scan.
                if (Time.frameCount % 18 == 0)
                {
                    // Every child other than this object itself keeps its layer if it has a
                    // BoxCollider, SphereCollider, CapsuleCollider, MeshCollider or SwiftShadow,
                    // or sits on layer 16; any other child not already on layer 0 is moved to 0.
                    // Example: a bare mesh child on layer 8 becomes 0, while a child with a
                    // CapsuleCollider on layer 8 stays.
                    Transform[] trancc1 = gameObject.GetComponentsInChildren<Transform>();
                    foreach (Transform t1 in trancc1)
                    {
                        if (t1.gameObject != gameObject)
                        {
                            if (t1.gameObject.GetComponent<BoxCollider>())
                            {

                            }
                            else if (t1.gameObject.GetComponent<SphereCollider>())
                            {

                            }
                            else if (t1.gameObject.GetComponent<CapsuleCollider>())
                            {

                            }
                            else if (t1.gameObject.GetComponent<MeshCollider>())
                            {

                            }
                            else if (t1.gameObject.GetComponent<SwiftShadow>())
                            {

                            }
                            else if (t1.gameObject.layer == 16)
                            {

                            }
                            else if (t1.gameObject.layer != 0)
                            {
                                t1.gameObject.layer = 0;
                            }
                        }
                    }
                }
            }
        }
        // Offline and host both run the local decision tree; only a network client gets lianwang
        // true and takes the reduced branch.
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
        if (Input.GetKey(KeyCode.P))
        {

        }
        // Disabled every frame, so enabling it elsewhere lasts at most until the next Update.
        if (gameObject.GetComponent<HeadLookController>())
        {
            gameObject.GetComponent<HeadLookController>().enabled = false;
        }
        // Intro handling; after these blocks, control continues into the settle check unless an
        // early return is taken.
        if (kaichangdh == false)
        {
            // The spawn check comes before the timer increment, so the prefab is spawned on the
            // frame after timechuchang has passed the delay, and chuchangpd stops any repeat.
            if (chuchangpd == false)
            {
                if (timechuchang > chuchangtimesuiji)
                {
                    chuchangpd = true;
                    GameObject ctc = Instantiate(chuchangxl, transform.position, transform.rotation);
                    if (zhuangtai.mod_bxmy_pifu == null)
                    {
                        // Hands the body array to the spawned TongYong_Appear so it can work on
                        // the same objects that were hidden in Start. It is skipped when
                        // zhuangtai.mod_bxmy_pifu is set.
                        ctc.GetComponent<TongYong_Appear>().Origcc = gameObject.GetComponent<BTaldenixAnimation>().body;
                    }
                }
            }
            if (chuchang == true)
            {
                timechuchang += Time.deltaTime;
                if (timechuchang < chuchangtimesuiji)
                {
                    // Play is called every frame during the delay, so putongdaiji keeps being
                    // restarted as the active clip.
                    gameObject.GetComponent<Animation>().Play("putongdaiji");
                }
                else
                {
                    // Clearing the flag freezes timechuchang, which the spawn check above then
                    // compares.
                    chuchang = false;
                }

            }
            // Second entrance path. After 0.4 s it shows chuchangxj and fades to idle on every
            // frame while the object exists.
            if (chuchang_new == true)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime > 0.4f)
                {
                    if (chuchangxj)
                    {
                        chuchangxj.SetActive(true);
                        gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                    }
                    else
                    {
                        // Without chuchangxj the path simply ends.
                        chuchang_new = false;
                    }
                }
            }
        }
        else
        {
            // Until kaichangover is set, the attack state is forced every frame, overriding
            // whatever BTaldenixAnimation or BTaldenixAttack changed.
            if (kaichangover == false)
            {
                gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                if (kaichang_paqiang == true)
                {
                    gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.paqiang1;
                }
                if (kaichang_tiaoyue == true)
                {
                    // During the random delay the animation state is pushed back to idle, so the
                    // tiaoyue attack state waits. The return skips all later logic, including the
                    // settle and distance checks.
                    gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.tiaoyue;
                    timesuiji += Time.deltaTime;
                    if (timesuiji < tiaoyuetimesuiji)
                    {
                        gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
                    }
                    return;
                }
            }
            if (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.idle)
            {
                // While idle, chuchang_newtime keeps growing; the far-distance run switch later
                // requires it to exceed 0.5.
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime < 0f)
                {
                    return;
                }
            }


        }
        // For the first 0.3 s the enemy either idles (patrol mode or finished opening) or holds
        // the enter001 attack state. The return keeps the decision tree from running in these
        // frames.
        if (kaishibudongpd < 0.3f)
        {
            kaishibudongpd += Time.deltaTime;
            if (this.xunluo || kaichangover == true)
            {
                gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
                gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
            }
            else
            {
                gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.enter001;
            }
            return;
        }
        if (lianwang == true)
        {
            // A network client only mirrors movement: when xunlu is set and the state is not die,
            // it plays zouqian. No move selection happens here.
            if (xunlu == true && gameObject.GetComponent<BTaldenixAnimation>().state != BTaldenixAnimation.Hero_State.die)
            {
                gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                // Clip speed scales with zhuangtai.shijianzanting, so a value of 0 freezes the
                // walk.
                gameObject.GetComponent<Animation>()["zouqian"].speed = 1.0f * zhuangtai.shijianzanting;
                // Wraps the clip time back to 0 once it runs past the clip length, keeping the
                // walk looping.
                if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                {
                    gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                }
            }
        }
        else
        {
            // When the current target is deactivated, both this script and BTaldenixAnimation switch to
            // the target held by the guai on wupin, so they keep agreeing on whom to fight.
            if (target.gameObject.activeSelf == false)
            {
                GetComponent<BTaldenixAnimation>().target = gameObject.GetComponent<BTaldenixHit>().wupin.GetComponent<guai>().target;
                target = gameObject.GetComponent<BTaldenixHit>().wupin.GetComponent<guai>().target;
            }
            // When QTEpd is true, dis keeps its old value, so every band below uses the distance
            // measured before that phase began.
            if (zhuangtai.QTEpd == false)
            {
                dis = Vector3.SqrMagnitude(target.position - gameObject.transform.position);
            }
            // Beyond 18 units (324) the enemy switches to runqiankuai unless it is in xuruo or
            // pomu, already in one of the listed moves, or pathing with xunlu. Example: dis 400
            // (20 units) during attack6 keeps attack6.
            if (dis > 324f && xuruotime <= 0f && pomutime <= 0f && gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.attack9 && gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.attack6 && gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.attack10 && gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.chongfeng && gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.enter001 && !xunlu)
            {

                if (kaichangdh == false)
                {
                    // With kaichangdh set, the switch also waits until chuchang_newtime exceeds
                    // 0.5, which only grows while idle.
                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqiankuai;
                }
                else
                {
                    if (chuchang_newtime > 0.5f)
                    {
                        gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqiankuai;
                    }
                }
            }
            if (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.idle || gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.runhou || gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.attack || gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit)
            {
                // In these states the agent is switched off, so BTaldenixAnimation positions the
                // enemy without the agent fighting it.
                if (GetComponent<NavMeshAgent>())
                {
                    GetComponent<NavMeshAgent>().enabled = false;
                }
            }
            if ((gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit && gameObject.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.fangyushouji) || (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.attack && gameObject.GetComponent<BTaldenixAttack>().state == BTaldenixAttack.Hero_Attack.fangyu) || (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit && gameObject.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.hit1) || (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit && gameObject.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.hit2) || (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit && gameObject.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.hit3) || (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit && gameObject.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.hit10))    //fangyushouji
            {
                // A target in one of these charged or heavy states fills fytime at 4.5 per second,
                // whatever the enemy's own state. Each clause first checks the name against
                // xiaohuaiqing_ai, so a target with that name never has PersonAttack_nan1 read and
                // never takes this path.
                if (((target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji2) || (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwuxuli)) || (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_xuli) || (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong1) || (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong3) || (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1) || (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().alt_antime > 3.5f) || (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuli_fangli))
                {
                    fytime += Time.deltaTime * 4.5f;
                }
                else if ((gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit && gameObject.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.fangyushouji) || (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.attack && gameObject.GetComponent<BTaldenixAttack>().state == BTaldenixAttack.Hero_Attack.fangyu))                    
                {
                    // Blocking rate per second by difficulty: 0.602 for hard 1-2, 0.688 for 3-4,
                    // 0.731 for 5 and 0.774 for 6. Example: zhonglei 1 at hard 1 needs about 8.3 s
                    // of continuous blocking to pass 5. Other hard values add nothing.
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
                else if ((gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit && gameObject.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.hit1) || (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit && gameObject.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.hit2) || (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit && gameObject.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.hit3) || (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit && gameObject.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.hit10))
                {
                    // Being hit fills faster: 1.148 per second for hard 1-2, 1.312 for 3-4, 1.394
                    // for 5 and 1.476 for 6. Example: zhonglei 2 at hard 6 passes 3 after about
                    // 2.0 s of hits.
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
                // In hit10 the counter neither fires nor resets, so fytime keeps building until
                // that state ends.
                if (fytime > 3f && zhonglei == 2)
                {
                    if (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit && gameObject.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.hit10)
                    {

                    }
                    else
                    {
                        fytime = 0f;
                        // The fangyu answer is chosen only when the enemy is not attacking,
                        // fycishu is 0 and the target is in none of the listed states. A target
                        // named xiaohuaiqing_ai makes every clause false, so it always gets the
                        // attack sequence instead.
                        if (gameObject.GetComponent<BTaldenixAnimation>().state != BTaldenixAnimation.Hero_State.attack && gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.fangyu && fycishu == 0f && ((target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmzhongji2) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luanwuxuli)) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.qiang_xuli) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong1) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong2) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong3) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xuli_fangli) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2))
                        {
                            gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                            gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.fangyu;
                            fycishu = 1f;
                        }
                        else
                        {
                            gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                            // Counter sequence attack5, attack8, attack7, driven by the shared
                            // pugong1num.
                            if (pugong1num == 0)
                            {
                                gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack5;
                            }
                            else if (pugong1num == 1)
                            {
                                gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack8;
                            }
                            else if (pugong1num == 2)
                            {
                                gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack7;
                            }
                            pugong1num++;
                            // After the third move, fycishu is cleared so the next overflow may
                            // choose fangyu again.
                            if (pugong1num == 3)
                            {
                                pugong1num = 0;
                                fycishu = 0f;
                            }
                        }
                    }
                }
                else if (fytime > 4f && zhonglei == 3)
                {
                    // zhonglei 3 counters once fytime passes 4. It follows the same rules as
                    // zhonglei 2 with its own move list, and hit10 again holds the counter back.
                    if (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit && gameObject.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.hit10)
                    {

                    }
                    else
                    {
                        fytime = 0f;
                        // Same gate as in zhonglei 2: fangyu only from a non-attack state with
                        // fycishu 0 and a target in none of the listed states.
                        if (gameObject.GetComponent<BTaldenixAnimation>().state != BTaldenixAnimation.Hero_State.attack && gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.fangyu && fycishu == 0f && ((target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmzhongji2) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luanwuxuli)) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.qiang_xuli) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong1) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong2) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong3) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xuli_fangli) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2))
                        {
                            gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                            gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.fangyu;
                            fycishu = 1f;
                        }
                        else
                        {
                            gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                            if (pugong1num == 0)
                            {
                                // attack9 is set only when zhuangtai.shijianzanting is exactly 1.
                                // Otherwise only the attack animation state is set, but pugong1num
                                // still advances.
                                if (zhuangtai.shijianzanting == 1f)
                                {
                                    gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack9;
                                }
                            }
                            else if (pugong1num == 1)
                            {
                                // Sequence continues with attack10 and then attack11.
                                gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack10;
                            }
                            else if (pugong1num == 2)
                            {
                                gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack11;
                            }
                            pugong1num++;
                            if (pugong1num == 3)
                            {
                                pugong1num = 0;
                                fycishu = 0f;
                            }
                        }
                    }
                }
                else if (fytime > 5f && zhonglei == 1)
                {
                    // zhonglei 1 counters once fytime passes 5, with no fangyu option and no
                    // fycishu bookkeeping. It cycles attack1, attack2, chongfeng.
                    if (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit && gameObject.GetComponent<BTaldenixHit>().state == BTaldenixHit.Hero_Hit.hit10)
                    {

                    }
                    else
                    {
                        fytime = 0f;
                        gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                        if (pugong1num == 0)
                        {
                            gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack1;
                        }
                        else if (pugong1num == 1)
                        {
                            gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack2;
                        }
                        else if (pugong1num == 2)
                        {
                            gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.chongfeng;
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
                // Outside blocking and hit states the meter drains at 10.55 per second. Example:
                // 3.0 empties in about 0.28 s. The last step can go slightly negative, and the
                // next frame clamps it to 0.
                if (fytime > 0f)
                {
                    fytime -= Time.deltaTime * 10.55f;
                }
                else
                {
                    fytime = 0f;
                }
            }
            // In the hit state the whole decision tree is skipped, but the closing raycast below
            // still runs.
            if (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit)
            {

            }
            else
            {
                // Stops engaging while a QTE, dialogue or pause flag is set, while the target is
                // in an interaction or defeat state, when it is past early parts of its death
                // clips, or while it is reviving. Within 7 units (49) the enemy backs off,
                // otherwise it idles. The agent must exist here, since this call has no null
                // check.
                if (zhuangtai.QTEpd == true || ((target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu) || (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu) || (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu) || (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tufujiaohu) || zhuangtai.duihuapd == true || zhuangtai.Zantingpd || ((target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.gameObject.GetComponent<Animation>()["siwang1"].time > 1.0f) || (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.gameObject.GetComponent<Animation>()["siwang_quan"].time > 1.0f) || (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && target.gameObject.GetComponent<Animation>()["siwang2"].time > 0.8f) || (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo_fuhuo) || (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai1) || (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai2))))
                {
                    if (dis < 49f)
                    {
                        gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runhou;
                    }
                    else
                    {
                        gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
                    }
                    GetComponent<NavMeshAgent>().enabled = false;
                }
                else
                {
                    if (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.attack)
                    {
                        // Marks a recent attack so the middle band idles briefly afterwards. If
                        // the target has been idle over 2 s, it is pointed at this enemy through
                        // target_guai.
                        gongjitimecc = 1f;
                        if (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<caozuo_nan1>().target_idletime > 2f)
                        {
                            target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
                        }
                    }
                    else if (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.jumpdaiji)
                    {
                    }
                    else if (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.jumpluodi)
                    {
                    }
                    else
                    {
                        // While a target named fj is in dazhao1_1, the frame ends here, skipping
                        // timers, movement and the closing raycast.
                        if (target.name == "fj" && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
                        {
                            return;
                        }
                        if (xuruotime > 0f)
                        {
                            xuruotime -= Time.deltaTime;
                            // Timers run in priority order, xuruo before pomu, and each decrements
                            // only while its state is being forced.
                            gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.xuruo;
                        }
                        else
                        {
                            if (pomutime > 0f)
                            {
                                pomutime -= Time.deltaTime;
                                gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.pomu;
                            }
                            else
                            {
                                // Handover to patrol needs a BXmyxunluo component, life above 0
                                // and patrol currently disabled; otherwise huiguixunluotime stays
                                // unchanged.
                                if (gameObject.GetComponent<BXmyxunluo>() && gameObject.GetComponent<BTaldenixHit>().life > 0 && gameObject.GetComponent<BXmyxunluo>().enabled == false)
                                {
                                    // 1225 is 35 units squared.
                                    if (dis > 1225f)
                                    {
                                        huiguixunluotime += Time.deltaTime;
                                    }
                                    else
                                    {
                                        if (huiguixunluotime > 0f)
                                        {
                                            huiguixunluotime -= Time.deltaTime;
                                        }
                                    }
                                    if (huiguixunluotime > 5f)
                                    {
                                        // Clears the two BXmyxunluo look flags before patrol
                                        // resumes. The switch itself happens in the branch just
                                        // below on this same frame.
                                        this.xunluo = true;
                                        huiguixunluotime = 0f;
                                        gameObject.GetComponent<BXmyxunluo>().lookpd = false;
                                        gameObject.GetComponent<BXmyxunluo>().lookren = false;

                                    }
                                }
                                // This component and BTaldenixAnimation switch off and patrol takes
                                // over. This script resumes only if something re-enables it.
                                if (this.xunluo)
                                {
                                    this.enabled = false;
                                    gameObject.GetComponent<BTaldenixAnimation>().enabled = false;
                                    gameObject.GetComponent<BXmyxunluo>().enabled = true;
                                }
                                else
                                {
                                    // With xunlu set, the enemy moves by NavMeshAgent at long
                                    // range. The per-zhonglei block below then runs as well and
                                    // may overwrite the state chosen here.
                                    if (xunlu == true)
                                    {
                                        // For zhonglei 2 and 3, a target throwing one of the four
                                        // ranged attacks is answered with fangyu at hard above 3.
                                        // The return skips the rest of the frame.
                                        if ((target.gameObject.name != "xiaohuaiqing_ai" && zhonglei == 2) || (target.gameObject.name != "xiaohuaiqing_ai" && zhonglei == 3))
                                        {
                                            if ((target.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao) || (target.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1) || (target.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2) || (target.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao))
                                            {

                                                if (zhuangtai.hard > 3)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                    gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.fangyu;
                                                    return;
                                                }
                                            }
                                        }
                                        // Beyond about 15.8 units (249.64) the enemy paths with
                                        // the NavMeshAgent at 7.5 scaled by time scale and jiansu.
                                        // The state is set to die, apparently so that
                                        // BTaldenixAnimation leaves the walk clip to this script.
                                        if (dis > 249.64f)
                                        {
                                            GetComponent<NavMeshAgent>().enabled = true;
                                            GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                                            GetComponent<NavMeshAgent>().speed = 7.5f * zhuangtai.shijianzanting * gameObject.GetComponent<BTaldenixAnimation>().jiansu;
                                            gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.die;
                                            gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                                            gameObject.GetComponent<Animation>()["zouqian"].speed = 1.0f * zhuangtai.shijianzanting;
                                            if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                                            {
                                                gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                                            }
                                            // Clearing gongjitimecc lets the middle band act
                                            // without a post-attack pause once the enemy arrives.
                                            gongjitimecc = 0f;
                                        }
                                        else if (dis < 249.64f && dis > 225f)
                                        {
                                            // Between 15 and about 15.8 units (225 to 249.64) the
                                            // enemy neither paths nor advances here. If the state
                                            // is still die from pathing, it fades to the idle
                                            // clip.
                                            gongjitimecc = 0f;
                                            if (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.die && !gameObject.GetComponent<Animation>().IsPlaying("putongdaiji"))
                                            {
                                                gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                                            }
                                        }
                                        else
                                        {
                                            // Tests from chest height, 1.58 above both positions,
                                            // using zhuangtai.zudangjiance. When it returns true
                                            // offline, the enemy paths at 7.5 times shijianzanting
                                            // and jiansu; in a network game nothing happens in
                                            // this case.
                                            if (zhuangtai.zudangjiance(gameObject.transform.position + new Vector3(0, 1.58f, 0), target.gameObject.transform.position + new Vector3(0, 1.58f, 0)))
                                            {
                                                if (NetMgr.isNetGame == false)
                                                {

                                                    GetComponent<NavMeshAgent>().enabled = true;
                                                    GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                                                    GetComponent<NavMeshAgent>().speed = 7.5f * zhuangtai.shijianzanting * gameObject.GetComponent<BTaldenixAnimation>().jiansu;
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.die;
                                                    gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                                                    gameObject.GetComponent<Animation>()["zouqian"].speed = 1.0f * zhuangtai.shijianzanting;
                                                    if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                                                    {
                                                        gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                                                    }
                                                    gongjitimecc = 0f;
                                                }
                                                else
                                                {

                                                }
                                            }
                                            else
                                            {
                                                // When zudangjiance returns false, offline play
                                                // switches the agent off. In a network game the
                                                // enemy paths at 8.5 within 18 units and stops
                                                // beyond.
                                                if (NetMgr.isNetGame == false)
                                                {
                                                    GetComponent<NavMeshAgent>().enabled = false;
                                                }
                                                else
                                                {
                                                    if (dis > 324f)
                                                    {
                                                        GetComponent<NavMeshAgent>().enabled = false;
                                                    }
                                                    else
                                                    {
                                                        GetComponent<NavMeshAgent>().enabled = true;
                                                        GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                                                        GetComponent<NavMeshAgent>().speed = 8.5f * zhuangtai.shijianzanting * gameObject.GetComponent<BTaldenixAnimation>().jiansu;
                                                        gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.die;
                                                        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                                                        gameObject.GetComponent<Animation>()["zouqian"].speed = 1.0f * zhuangtai.shijianzanting;
                                                        if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                                                        {
                                                            gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                                                        }
                                                        gongjitimecc = 0f;
                                                    }

                                                }
                                                // Any frame that leaves the state at die and the
                                                // idle clip not playing fades to putongdaiji,
                                                // covering the case where pathing just stopped.
                                                if (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.die && !gameObject.GetComponent<Animation>().IsPlaying("putongdaiji"))
                                                {
                                                    gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                                                }
                                            }
                                        }


                                    }
                                    else
                                    {
                                        // Without xunlu the agent is kept off, so only animation
                                        // states move the enemy.
                                        GetComponent<NavMeshAgent>().enabled = false;
                                    }
                                    // zhonglei 1 bands: beyond 17 units (289) run forward; between
                                    // 4 and 17 units choose movement and mid-range attacks; under
                                    // 1 unit back off; between 1 and 4 units charge and attack.
                                    if (zhonglei == 1)
                                    {
                                        if (dis > 289f)
                                        {
                                            paihuaitime = 4f;
                                            gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqian;
                                        }
                                        else if (dis > 16f)
                                        {
                                            // After an attack, gongjitimecc drains at 2 per second
                                            // and holds idle, so 1.0 means 0.5 s of standing.
                                            if (gongjitimecc > 0f)
                                            {
                                                gongjitimecc -= Time.deltaTime * 2f;
                                                gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
                                            }
                                            else if (julijin == true)
                                            {
                                                // Every 2.5 to 3.4 s a new paihuaizitai is rolled.
                                                // Example: 1.7 gives runyou, 2.1 runzuo, 2.4 runhou
                                                // and 2.8 runqian.
                                                paihuaitime += Time.deltaTime;

                                                if (paihuaitime > Random.Range(25, 35) * 0.1f)
                                                {
                                                    paihuaitime = 0f;
                                                    paihuaizitai = Random.Range(16, 30) * 0.1f;
                                                }
                                                if (paihuaizitai < 1.9f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runyou;
                                                }
                                                else if (paihuaizitai < 2.3f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runzuo;
                                                }
                                                else if (paihuaizitai < 2.6f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runhou;
                                                }
                                                else if (paihuaizitai < 3.1f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqian;
                                                }
                                                else
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
                                                }
                                            }
                                            else
                                            {
                                                paihuaitime = 4f;
                                                gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqian;
                                            }

                                            // Between 6.5 and 9 units (42.25 to 81) charge builds
                                            // at half rate for chongfeng. If the target is in
                                            // hit2, hit2_1 or hit4, or is named xiaohuaiqing_ai,
                                            // attack1time jumps to 2 instead, firing at once
                                            // whenever cc is below 2.
                                            if (dis > 42.25f && dis < 81f)
                                            {
                                                if ((target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.hit2) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.hit2_1) && (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.hit4))
                                                {
                                                    if (zhuangtai.hard > 10)
                                                    {
                                                        // hard above 10 charges at full rate and ignores
                                                        // guai.guaiattack_jy.
                                                        attack1time += Time.deltaTime;
                                                    }
                                                    else
                                                    {
                                                        if (!guai.guaiattack_jy)
                                                        {
                                                            attack1time += Time.deltaTime * 0.5f;
                                                        }
                                                        else
                                                        {
                                                            attack1time = 0;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    attack1time = 2f;
                                                }
                                                // Even when charged, chongfeng is held back while
                                                // this enemy faces within 110 degrees of the
                                                // camera's forward direction, and the return skips
                                                // the rest of the frame. zhuangtai.life_nan1 must
                                                // stay above -1000.
                                                if (attack1time > cc && zhuangtai.life_nan1 > -1000f)
                                                {
                                                    if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 110)
                                                    {
                                                        return;
                                                    }
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                    gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.chongfeng;
                                                    attack1time = 0f;
                                                }
                                            }
                                            else
                                            {
                                                // Inside this branch dis is already above 16, so
                                                // this test passes only for 16 < dis < 16.16, about
                                                // 4.00 to 4.02 units.
                                                if (dis > 9f && dis < 16.16f)
                                                {
                                                    if (zhuangtai.hard > 10)
                                                    {
                                                        attack1time += Time.deltaTime;
                                                    }
                                                    else
                                                    {
                                                        if (!guai.guaiattack_jy)
                                                        {
                                                            attack1time += Time.deltaTime;
                                                        }
                                                        else
                                                        {
                                                            attack1time = 0;
                                                        }
                                                    }
                                                    if (attack1time > cc && zhuangtai.life_nan1 > -1000f)
                                                    {
                                                        // Against an airborne target named fj, 7 of the 10
                                                        // rolls (3 to 9) end the frame without attacking.
                                                        // attack1time stays charged, so the test repeats
                                                        // next frame.
                                                        if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.gameObject.name == "fj")
                                                        {
                                                            if (Random.Range(0, 10) > 2)
                                                            {
                                                                return;
                                                            }
                                                        }
                                                        // While the target is in fangyu1, fangyu2, fangyu3
                                                        // or miss, nothing fires and attack1time keeps its
                                                        // charge.
                                                        if ((target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu2) || (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu1) || (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu3) || (target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.miss))
                                                        {

                                                        }
                                                        else
                                                        {
                                                            gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                            gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack2;
                                                            attack1time = 0f;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (dis < 1f)
                                        {
                                            // Under 1 unit the enemy backs off and loses its
                                            // charge.
                                            gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runhou;
                                            attack1time = 0f;
                                        }
                                        else if (dis < 16f && dis > 1f)
                                        {
                                            if (nan == true)
                                            {
                                                if (zhuangtai.hard > 10)
                                                {
                                                    attack1time += Time.deltaTime;
                                                }
                                                else
                                                {
                                                    if (!guai.guaiattack_jy)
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
                                                if (!guai.guaiattack_jy)
                                                {
                                                    attack1time += Time.deltaTime;
                                                }
                                                else
                                                {
                                                    attack1time = 0;
                                                }
                                            }
                                            // The same airborne fj check gives a 70 percent chance
                                            // per frame to hold back. On success the sequence
                                            // attack1, attack2, attack3 advances through
                                            // pugong1num.
                                            if (attack1time > cc && zhuangtai.life_nan1 > -1000f)
                                            {
                                                if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.gameObject.name == "fj")
                                                {
                                                    if (Random.Range(0, 10) > 2)
                                                    {
                                                        return;
                                                    }
                                                }
                                                gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                if (pugong1num == 0)
                                                {
                                                    gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack1;
                                                }
                                                else if (pugong1num == 1)
                                                {
                                                    gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack2;
                                                }
                                                else if (pugong1num == 2)
                                                {
                                                    gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack3;
                                                }
                                                pugong1num++;
                                                if (pugong1num == 3)
                                                {
                                                    pugong1num = 0;
                                                }
                                                attack1time = 0f;
                                            }
                                            else
                                            {
                                                // Uncharged, the enemy sidesteps: paihuaizitai below
                                                // 2 gives runyou, up to about 2.4 runzuo, and higher
                                                // values idle.
                                                paihuaitime += Time.deltaTime;

                                                if (paihuaitime > Random.Range(25, 35) * 0.1f)
                                                {
                                                    paihuaitime = 0f;
                                                    paihuaizitai = Random.Range(16, 30) * 0.1f;
                                                }
                                                if (paihuaizitai < 2f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runyou;
                                                }
                                                else if (paihuaizitai < 2.5f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runzuo;
                                                }
                                                else
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
                                                }
                                            }

                                        }
                                    }
                                    else if (zhonglei == 2)
                                    {
                                        if ((target.gameObject.name != "xiaohuaiqing_ai" && zhonglei == 2) || (target.gameObject.name != "xiaohuaiqing_ai" && zhonglei == 3))
                                        {
                                            if ((target.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao) || (target.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1) || (target.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2) || (target.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao))
                                            {

                                                if (zhuangtai.hard > 3)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                    gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.fangyu;
                                                    return;
                                                }
                                            }
                                        }
                                        // zhonglei 2 bands: beyond 17 units run; between 4 and 17
                                        // units move and fire attack6 at 7 to 10 units; under 1.5
                                        // units (2.25) block or back off; between 1.5 and 4 units
                                        // block or use the close sequence.
                                        if (dis > 289f)
                                        {
                                            paihuaitime = 4f;
                                            gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqian;
                                        }
                                        else if (dis > 16f)
                                        {
                                            // Same post-attack idle hold as in zhonglei 1,
                                            // draining at 2 per second.
                                            if (gongjitimecc > 0f)
                                            {
                                                gongjitimecc -= Time.deltaTime * 2f;
                                                gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
                                            }
                                            else if (julijin == true)
                                            {
                                                // Random movement mapping for zhonglei 2: low rolls
                                                // runyou, then runzuo, then runqian around 2.3 to
                                                // 2.5, and idle for the highest rolls.
                                                paihuaitime += Time.deltaTime;

                                                if (paihuaitime > Random.Range(25, 35) * 0.1f)
                                                {
                                                    paihuaitime = 0f;
                                                    paihuaizitai = Random.Range(16, 30) * 0.1f;
                                                }
                                                if (paihuaizitai < 1.9f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runyou;
                                                }
                                                else if (paihuaizitai < 2.3f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runzuo;
                                                }
                                                else if (paihuaizitai < 2.6f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqian;
                                                }
                                                else if (paihuaizitai < 3.1f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
                                                }
                                                else
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqian;
                                                }
                                            }
                                            else
                                            {
                                                paihuaitime = 4f;
                                                gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqian;
                                            }

                                            if (dis > 49f && dis < 100f)
                                            {
                                                // Facing within 100 degrees of the camera's forward
                                                // direction ends the frame before any charging, so
                                                // attack6 builds only when the enemy is turned away
                                                // from that direction.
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
                                                    if (!guai.guaiattack_jy)
                                                    {
                                                        // Charge rate 0.58 per second. Example: cc 1.2 fires
                                                        // attack6 after about 2.1 s in this band.
                                                        attack1time += Time.deltaTime * 0.58f;
                                                    }
                                                    else
                                                    {
                                                        attack1time = 0;
                                                    }
                                                }
                                                if (attack1time > cc && zhuangtai.life_nan1 > -1000f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                    gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack6;
                                                    attack1time = 0f;
                                                }
                                            }
                                        }
                                        else if (dis < 2.25f)
                                        {
                                            // Very close, a target that is attacking in none of
                                            // the listed states is blocked. Below hard 5 this
                                            // happens only when Random.Range(0, 1000) exceeds 950,
                                            // 49 chances in 1000 per frame; otherwise the enemy
                                            // keeps its previous state. A non-attacking target
                                            // makes it back off and lose its charge.
                                            if ((target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2))
                                            {
                                                if (zhuangtai.hard < 5)
                                                {
                                                    if (Random.Range(0, 1000) > 950)
                                                    {
                                                        gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                        gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.fangyu;
                                                    }
                                                }
                                                else
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                    gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.fangyu;
                                                }
                                            }
                                            else
                                            {
                                                gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runhou;
                                                attack1time = 0f;
                                            }
                                        }
                                        else
                                        {
                                            // Between 1.5 and 4 units the same blocking rule
                                            // applies. Otherwise charge builds, and on firing the
                                            // sequence attack5, attack8, attack7 advances; while
                                            // uncharged the enemy idles.
                                            if ((target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2))
                                            {
                                                if (zhuangtai.hard < 5)
                                                {
                                                    if (Random.Range(0, 1000) > 950)
                                                    {
                                                        gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                        gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.fangyu;
                                                    }
                                                }
                                                else
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                    gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.fangyu;
                                                }
                                            }
                                            else
                                            {
                                                if (zhuangtai.hard > 10)
                                                {
                                                    attack1time += Time.deltaTime;
                                                }
                                                else
                                                {
                                                    if (!guai.guaiattack_jy)
                                                    {
                                                        attack1time += Time.deltaTime;
                                                    }
                                                    else
                                                    {
                                                        attack1time = 0;
                                                    }
                                                }
                                                if (attack1time > cc && zhuangtai.life_nan1 > -1000f)
                                                {
                                                    // 70 percent chance per frame to hold back against
                                                    // an airborne fj, as in the other close bands.
                                                    if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.gameObject.name == "fj")
                                                    {
                                                        if (Random.Range(0, 10) > 2)
                                                        {
                                                            return;
                                                        }
                                                    }
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                    if (pugong1num == 0)
                                                    {
                                                        gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack5;
                                                    }
                                                    else if (pugong1num == 1)
                                                    {
                                                        gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack8;
                                                    }
                                                    else if (pugong1num == 2)
                                                    {
                                                        gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack7;
                                                    }
                                                    pugong1num++;
                                                    if (pugong1num == 3)
                                                    {
                                                        pugong1num = 0;
                                                    }

                                                    attack1time = 0f;
                                                }
                                                else
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
                                                }
                                            }
                                        }
                                    }
                                    else if (zhonglei == 3)
                                    {
                                        if ((target.gameObject.name != "xiaohuaiqing_ai" && zhonglei == 2) || (target.gameObject.name != "xiaohuaiqing_ai" && zhonglei == 3))
                                        {
                                            if ((target.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao) || (target.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1) || (target.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2) || (target.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao))
                                            {
                                                if (zhuangtai.hard > 3)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                    gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.fangyu;
                                                    return;
                                                }
                                            }
                                        }
                                        // zhonglei 3 bands: beyond 12 units (144) run; between 6
                                        // and 12 units strafe and fire ranged moves; under 3.5
                                        // units (12.25) block or back off; between 3.5 and 6 units
                                        // block or use the close sequence.
                                        if (dis > 144f)
                                        {
                                            paihuaitime = 4f;
                                            gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqian;
                                        }
                                        else if (dis > 36f)
                                        {
                                            if (gongjitimecc > 0f)
                                            {
                                                gongjitimecc -= Time.deltaTime * 2f;
                                                gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
                                            }
                                            else if (Vector3.Angle(gameObject.transform.forward, xj.transform.forward) < 100)
                                            {
                                                paihuaitime += Time.deltaTime * 0.5f;
                                                if (paihuaitime > Random.Range(25, 35) * 0.1f)
                                                {
                                                    paihuaitime = 0f;
                                                    paihuaizitai = Random.Range(16, 30) * 0.1f;
                                                }
                                                if (paihuaizitai < 2.3f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runyou;
                                                }
                                                else
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runzuo;
                                                }
                                            }
                                            else if (julijin == true)
                                            {
                                                // Away from that facing, julijin gives the usual
                                                // random mix, in which idle appears for rolls around
                                                // 2.3 to 2.5.
                                                paihuaitime += Time.deltaTime;

                                                if (paihuaitime > Random.Range(25, 35) * 0.1f)
                                                {
                                                    paihuaitime = 0f;
                                                    paihuaizitai = Random.Range(16, 30) * 0.1f;
                                                }
                                                if (paihuaizitai < 1.9f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runyou;
                                                }
                                                else if (paihuaizitai < 2.3f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runzuo;
                                                }
                                                else if (paihuaizitai < 2.6f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
                                                }
                                                else if (paihuaizitai < 3.1f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqian;
                                                }
                                                else
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqian;
                                                }
                                            }
                                            else
                                            {
                                                paihuaitime = 4f;
                                                gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqian;
                                            }

                                            // Between 8 and 10 units (64 to 100) charge builds at
                                            // 0.45 per second for attack9. attack1time is reset on
                                            // firing even when shijianzanting is not 1 and attack9
                                            // is not set.
                                            if (dis > 64f && dis < 100f)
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
                                                    if (!guai.guaiattack_jy)
                                                    {
                                                        attack1time += Time.deltaTime * 0.45f;
                                                    }
                                                    else
                                                    {
                                                        attack1time = 0;
                                                    }
                                                }
                                                if (attack1time > cc && zhuangtai.life_nan1 > -1000f)
                                                {
                                                    if (zhuangtai.shijianzanting == 1f)
                                                    {
                                                        gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                        gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack9;
                                                    }

                                                    attack1time = 0f;
                                                }
                                            }
                                            else if (dis > 36f && dis < 64f)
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
                                                    if (!guai.guaiattack_jy)
                                                    {
                                                        attack1time += Time.deltaTime * 0.75f;
                                                    }
                                                    else
                                                    {
                                                        attack1time = 0;
                                                    }
                                                }
                                                if (attack1time > cc && zhuangtai.life_nan1 > -1000f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                    gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack10;
                                                    attack1time = 0f;
                                                }
                                            }

                                        }
                                        else if (dis < 12.25f)
                                        {
                                            // Inside 3.5 units the blocking rule matches zhonglei
                                            // 2: below hard 5, 49 in 1000 per frame; otherwise
                                            // always. Against a target that is not attacking, the
                                            // enemy backs off and clears its charge.
                                            if ((target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2))
                                            {
                                                if (zhuangtai.hard < 5)
                                                {
                                                    if (Random.Range(0, 1000) > 950)
                                                    {
                                                        gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                        gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.fangyu;
                                                    }
                                                }
                                                else
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                    gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.fangyu;
                                                }
                                            }
                                            else
                                            {
                                                gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runhou;
                                                attack1time = 0f;
                                            }
                                        }
                                        else
                                        {
                                            // Between 3.5 and 6 units the enemy blocks or charges,
                                            // and when idle and uncharged it stands in idle.
                                            if ((target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2))
                                            {
                                                if (zhuangtai.hard < 5)
                                                {
                                                    if (Random.Range(0, 1000) > 950)
                                                    {
                                                        gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                        gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.fangyu;
                                                    }
                                                }
                                                else
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                    gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.fangyu;
                                                }
                                            }
                                            else
                                            {
                                                if (zhuangtai.hard > 10)
                                                {
                                                    attack1time += Time.deltaTime;
                                                }
                                                else
                                                {
                                                    if (!guai.guaiattack_jy)
                                                    {
                                                        attack1time += Time.deltaTime;
                                                    }
                                                    else
                                                    {
                                                        attack1time = 0;
                                                    }
                                                }
                                                if (attack1time > cc && zhuangtai.life_nan1 > -1000f)
                                                {
                                                    if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.gameObject.name == "fj")
                                                    {
                                                        if (Random.Range(0, 10) > 2)
                                                        {
                                                            return;
                                                        }
                                                    }
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                    // Close sequence attack11, attack9, attack11. The
                                                    // middle step sets attack9 only when shijianzanting
                                                    // is exactly 1, but pugong1num advances either way.
                                                    if (pugong1num == 0)
                                                    {
                                                        gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack11;
                                                    }
                                                    else if (pugong1num == 1)
                                                    {
                                                        if (zhuangtai.shijianzanting == 1f)
                                                        {
                                                            gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack9;

                                                        }
                                                    }
                                                    else if (pugong1num == 2)
                                                    {
                                                        gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack11;
                                                    }
                                                    pugong1num++;
                                                    if (pugong1num == 3)
                                                    {
                                                        pugong1num = 0;
                                                    }
                                                    attack1time = 0f;
                                                }
                                                else
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
                                                }
                                            }
                                        }
                                    }
                                    else if (zhonglei == 4)
                                    {
                                        // zhonglei 4 bands: beyond 15 units (225) run; between 3.5
                                        // and 15 units advance and fire attack2 at 3.8 to 5 units;
                                        // under 1.3 units (1.69) block or back off; between 1.3
                                        // and 3.5 units block or fire attack1.
                                        if (dis > 225f)
                                        {
                                            paihuaitime = 4f;
                                            gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqian;
                                        }
                                        else if (dis > 12.25)
                                        {
                                            // Every sub-range here sets runqian, so julijin only
                                            // changes whether the reroll timer advances, not the
                                            // resulting state.
                                            if (julijin == true)
                                            {
                                                paihuaitime += Time.deltaTime;

                                                if (paihuaitime > Random.Range(25, 35) * 0.1f)
                                                {
                                                    paihuaitime = 0f;
                                                    paihuaizitai = Random.Range(16, 30) * 0.1f;
                                                }
                                                if (paihuaizitai < 1.9f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqian;
                                                }
                                                else if (paihuaizitai < 2.3f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqian;
                                                }
                                                else if (paihuaizitai < 2.6f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqian;
                                                }
                                                else if (paihuaizitai < 3.1f)
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqian;
                                                }
                                                else
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqian;
                                                }
                                            }
                                            else
                                            {
                                                paihuaitime = 4f;
                                                gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runqian;
                                            }

                                            // 14.44 and 25 are 3.8 and 5 units squared. Charge
                                            // builds at full rate unless guai.guaiattack_jy is set
                                            // at hard 10 or below.
                                            if (dis > 14.44f && dis < 25f)
                                            {
                                                if (zhuangtai.hard > 10)
                                                {
                                                    attack1time += Time.deltaTime;
                                                }
                                                else
                                                {
                                                    if (!guai.guaiattack_jy)
                                                    {
                                                        attack1time += Time.deltaTime;
                                                    }
                                                    else
                                                    {
                                                        attack1time = 0;
                                                    }
                                                }
                                                if (attack1time > cc && zhuangtai.life_nan1 > -1000f)
                                                {
                                                    if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.gameObject.name == "fj")
                                                    {
                                                        if (Random.Range(0, 10) > 2)
                                                        {
                                                            return;
                                                        }
                                                    }
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                    gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack2;
                                                    attack1time = 0f;
                                                }
                                            }


                                        }
                                        else if (dis < 1.6899998f)
                                        {

                                            // Unlike zhonglei 2 and 3, blocking here has no
                                            // difficulty roll: an attacking target in none of the
                                            // listed states is always met with fangyu.
                                            if ((target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2))
                                            {
                                                gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.fangyu;
                                            }
                                            else
                                            {
                                                gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.runhou;
                                            }
                                        }
                                        else if (dis >= 1.6899998f && dis <= 12.25f)
                                        {
                                            // Between 1.3 and 3.5 units the enemy blocks, or
                                            // charges and fires attack1, idling while uncharged.
                                            if ((target.gameObject.name != "xiaohuaiqing_ai" && target.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2))
                                            {
                                                gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.fangyu;
                                            }
                                            else
                                            {

                                                if (zhuangtai.hard > 10)
                                                {
                                                    attack1time += Time.deltaTime;
                                                }
                                                else
                                                {
                                                    if (!guai.guaiattack_jy)
                                                    {
                                                        attack1time += Time.deltaTime;
                                                    }
                                                    else
                                                    {
                                                        attack1time = 0;
                                                    }
                                                }
                                                if (attack1time > cc && zhuangtai.life_nan1 > -1000f)
                                                {
                                                    // 70 percent chance per frame to hold back against
                                                    // an airborne fj before attack1.
                                                    if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.gameObject.name == "fj")
                                                    {
                                                        if (Random.Range(0, 10) > 2)
                                                        {
                                                            return;
                                                        }
                                                    }
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.attack;
                                                    gameObject.GetComponent<BTaldenixAttack>().state = BTaldenixAttack.Hero_Attack.attack1;
                                                    attack1time = 0f;
                                                }
                                                else
                                                {
                                                    gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                RaycastHit hitall;

                // Casts 18 units from the enemy's origin toward a point 1.2 above the target's
                // origin. It runs on every local frame that did not return earlier, including
                // frames in the hit state.
                if (Physics.Raycast(transform.position, target.position - transform.position + new Vector3(0, 1.2f, 0), out hitall, 18f))
                {
                    // If the first collider hit is on layer 9, 10, 14 or 0, a pending attack state
                    // becomes idle, so a move chosen above this frame never starts. A miss, or a
                    // hit on another layer, leaves the state unchanged.
                    if (hitall.collider.gameObject.layer == 9 || hitall.collider.gameObject.layer == 10 || hitall.collider.gameObject.layer == 14 || hitall.collider.gameObject.layer == 0)
                    {
                        if (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.attack)
                        {
                            gameObject.GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
                        }
                    }
                }
            }
        }
    }
}
