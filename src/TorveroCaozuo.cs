/*
 * Decides, once per frame, what a Torvero enemy does next by writing the state fields of the
 * sibling TorveroAnimation and TorveroAttack components. It bases the choice on the distance to
 * target, the difficulty in zhuangtai.hard and the target's current attack or hit state. Start
 * sets up the spawn or opening: it shows or hides the body, rolls random delays and shifts cc by
 * difficulty. Update then passes a fixed chain of gates (intro, target, a 0.3 s idle hold, death)
 * and runs either a separate branch for the object named xiaohuaiqing_ai or the tables keyed by
 * zhonglei. Shared timers carry the behaviour across frames: fytime builds toward a counter move,
 * duoshantimejg spaces blocks and dodges, attack1time paces attacks, and paihuaitime with
 * paihuaizitai rerolls strafing. Most steps write a state and return, so the order of checks is
 * the order of priority.
 */
using UnityEngine;

public class TorveroCaozuo : MonoBehaviour {

    /// <summary>
    /// Second body, parked far off the map in Start. In the zhonglei 5 branch, once huixuepd is
    /// true and this body's TorveroHit life is 0 or less, the fenshen move can be replayed on the
    /// dicitime timer.
    /// </summary>
    public GameObject fenshen;
    /// <summary>
    /// Polled in zhonglei 6 mode. Once its TorveroHit life is 0 or less and its die clip is past
    /// 2.5 s, this object switches to zisha every frame.
    /// </summary>
    public GameObject benti;
    /// <summary>
    /// Selects the decision table in Update. 5 and 6 each have their own movement and attack logic.
    /// 0 skips both and also the pause check. Any other value gets only the shared steps. The
    /// life-below-250 switch sets it to 0.
    /// </summary>
    public int zhonglei = 1;
    /// <summary>
    /// Counted down by frame time whenever Update gets that far, and the state is forced to xuruo
    /// while it is still positive. For example, a value of 2 holds xuruo for about 2 s of frames
    /// that reach the countdown.
    /// </summary>
    public float xuruotime;
    /// <summary>
    /// Counted down only after xuruotime has run out, so a pending pomu period waits behind any
    /// xuruo period.
    /// </summary>
    public float pomutime;
    /// <summary>
    /// When true, distances over 11.5 hand movement to the NavMeshAgent. When false, the agent is
    /// turned off on each frame that reaches the pathing step.
    /// </summary>
    public bool xunlu;
    /// <summary>
    /// True during the random spawn delay. While the delay runs, Update plays the idle clip and
    /// returns early.
    /// </summary>
    public bool chuchang;
    /// <summary>
    /// Seconds spent in the spawn delay. It is compared with chuchangtimesuiji both to end the
    /// delay and to decide when the spawn effect is created.
    /// </summary>
    private float timechuchang;
    public Transform target;
    public bool julijin;
    /// <summary>
    /// Spawn effect prefab. If it is null, Start skips the spawn sequence and shows the body at
    /// once.
    /// </summary>
    public GameObject chuchangxl;
    /// <summary>
    /// Set once the spawn effect has been created or is not needed, which keeps the effect from
    /// being instantiated more than once.
    /// </summary>
    public bool chuchangpd;
    /// <summary>
    /// Random spawn delay, from 0.0 to 1.4 s in 0.1 s steps.
    /// </summary>
    private float chuchangtimesuiji;
    private Transform[] trancc;
    public GameObject chuchangwuqi;
    /// <summary>
    /// Main camera object, cached in Start. The facing checks compare this object's forward vector
    /// with the camera's forward vector.
    /// </summary>
    private GameObject xj;
    public Transform Bip01_Spine1;
    /// <summary>
    /// Time since the last strafe reroll. It starts at 3 and is forced to 4 when the target is far
    /// away, so a new pose is rolled on the next closer frame.
    /// </summary>
    private float paihuaitime =3f;
    /// <summary>
    /// Rolled strafe value, from 1.6 to 2.9 in 0.1 steps. The ladders below map it to runyou,
    /// runzuo, runqian, runqianman or idle. It stays 0 until the first roll, which gives runyou.
    /// </summary>
    private float paihuaizitai;
    /// <summary>
    /// Offset added to every attack threshold, so larger values mean longer waits between attacks.
    /// Start shifts it by difficulty.
    /// </summary>
    public float cc;
    /// <summary>
    /// Shared attack pacing timer. Each band adds to it, and the attack fires when it passes that
    /// band's threshold plus cc. It is then reset to 0.
    /// </summary>
    private float attack1time;
    /// <summary>
    /// Counts the first 0.3 s in which a target exists. During that time the state is held at idle.
    /// </summary>
    private float kaishibudongpd;
    /// <summary>
    /// Affects two things. When true, the over-1000-life block reaction is skipped in favour of
    /// dodges. It also enables the hard-above-10 bypass of guai.guaiattack_jy in the close attack
    /// bands.
    /// </summary>
    public bool nan;
    /// <summary>
    /// Opening move used in kaichangdh mode. It is true by default, so paqiang1 is chosen unless
    /// kaichang_tiaoyue overrides it.
    /// </summary>
    public bool kaichang_paqiang=true;
    /// <summary>
    /// Gate for blocks and dodges while attacking; Update grows it at a rate set by difficulty. It
    /// starts at 5, which is already over the threshold of 3, so the first reaction needs no wait.
    /// </summary>
    private float duoshantimejg =5;

    public GameObject chuchangxj;
    /// <summary>
    /// When set, Update starts counting. After 0.4 s, chuchangxj is shown and the idle clip is held
    /// with an early return on every frame, for as long as this flag stays true and chuchangxj is
    /// assigned.
    /// </summary>
    public bool chuchang_new;
    private float chuchang_newtime;
    /// <summary>
    /// Opening-animation mode. It replaces the spawn delay with forced opening attacks until
    /// kaichangover is set.
    /// </summary>
    public bool kaichangdh;
    /// <summary>
    /// Opening jump. It takes precedence over kaichang_paqiang, and Update returns early on every
    /// frame while it runs, until kaichangover is set.
    /// </summary>
    public bool kaichang_tiaoyue;
    /// <summary>
    /// While this is false in kaichangdh mode, the opening attack state is forced on every frame.
    /// </summary>
    public bool kaichangover;
    /// <summary>
    /// Random wait before the opening jump, from 0.00 to 0.99 s.
    /// </summary>
    private float tiaoyuetimesuiji;
    private float timesuiji;
    /// <summary>
    /// Cycle counters for the close sequence (pugong1num) and the mid-range sequence (pugong2num).
    /// Each steps 0, 1, 2 and wraps to 0, and each is shared by every branch that uses it.
    /// </summary>
    private int pugong1num;
    private int pugong2num;
    /// <summary>
    /// Timer for the zhonglei 5 mid-range cycle: 0 to 4 s strafing, 4 to 8 s runqianman, then back
    /// to 0.
    /// </summary>
    private float xiuxitime;
    /// <summary>
    /// Counter meter. It builds while this object blocks or takes hits and decays quickly
    /// otherwise. Past its threshold a counter move is chosen (fangfan, houkongfan or a dodge) and
    /// the meter resets.
    /// </summary>
    public float fytime;
    private int zhaohuannum;
    /// <summary>
    /// Set once life drops below 250 in zhonglei 5, which makes that switch one-shot. It also gates
    /// the fenshen resummon.
    /// </summary>
    public bool huixuepd;
    /// <summary>
    /// Distance to the target. It is refreshed only while no QTE is running, so the last measured
    /// value is reused during a QTE.
    /// </summary>
    private float dis;
    /// <summary>
    /// Resummon timer for fenshen. It starts at 5, so the first resummon needs only 1 more unit of
    /// growth to pass 6.
    /// </summary>
    private float dicitime = 5f;
    /// <summary>
    /// Prepares the spawn or the opening. It hides or shows the body depending on whether a spawn
    /// effect is used, removes marker children, hides the weapon mesh, rolls random delays and
    /// shifts cc by difficulty. When zhuangtai.mod_torvero_pifu is set, the body object is not
    /// touched.
    /// </summary>
    void Start()
    {
        // Camera.main must resolve here, because xj is dereferenced by every facing check in
        // Update.
        xj = Camera.main.gameObject;
        if (!kaichangdh)
        {
            // The body starts hidden so the spawn effect can reveal it. The branches below may
            // show it again at once.
            if (zhuangtai.mod_torvero_pifu == null)
            {
                this.gameObject.GetComponent<TorveroAnimation>().body.SetActive(false);
            }
            if (chuchangxl != null)
            {
                // If chuchangpd was not preset, the spawn delay is armed, and Update creates the
                // effect once the delay elapses.
                if (!chuchangpd)
                {
                    chuchang = true;
                }
                // chuchangpd preset to true with chuchang still false means no spawn effect will
                // be created, so the body is shown now.
                if (chuchangpd && chuchang == false)
                {
                    if (zhuangtai.mod_torvero_pifu == null)
                    {
                        this.gameObject.GetComponent<TorveroAnimation>().body.SetActive(true);
                    }

                }
                // Scans this object and all its children by name. Both marker children are
                // destroyed, and the named mesh is kept in chuchangwuqi and hidden.
                trancc = this.gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform tran in trancc)
                {
                    if (tran.gameObject.name == "guaichu")
                    {
                        Destroy(tran.gameObject);
                    }
                    if (tran.gameObject.name == "guaichu_new")
                    {
                        Destroy(tran.gameObject);
                    }
                    if (tran.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
                    {
                        chuchangwuqi = tran.gameObject;
                        chuchangwuqi.SetActive(false);
                    }
                }
                // Random.Range with int arguments excludes the upper bound, so this gives 0 to 14,
                // which is 0.0 to 1.4 s.
                chuchangtimesuiji = Random.Range(0, 15) * 0.1f;
            }
            else
            {
                // With no spawn effect prefab, the intro is marked done and the body is shown
                // straight away.
                chuchang = false;
                chuchangpd = true;
                if (zhuangtai.mod_torvero_pifu == null)
                {
                    this.gameObject.GetComponent<TorveroAnimation>().body.SetActive(true);
                }

            }
        }
        // Difficulty shift of cc: hard 1–2 adds 0.2, 3–4 adds 0.1, 5 adds nothing, 6 subtracts
        // 0.1, and any other value leaves it unchanged. With cc at 0 in the inspector, hard 1
        // waits 0.3 s longer at every threshold than hard 6.
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            cc = cc + 0.2f;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            cc = cc + 0.1f;
        }
        else if (zhuangtai.hard == 5)
        {
            cc = cc + 0.0f;
        }
        else if (zhuangtai.hard == 6)
        {
            cc = cc - 0.1f;
        }
        // Integer range 0 to 99, scaled to 0.00–0.99 s.
        tiaoyuetimesuiji= Random.Range(0, 100) *0.01f;
        if (fenshen)
        {
            // Parks the second body far from the play area.
            fenshen.transform.position = new Vector3(10000, -10000, 100000);
        }
    }
    /// <summary>
    /// Runs once per frame and returns as soon as a decision has been written. The step order sets
    /// priority: intro gates, target checks, the 0.3 s idle hold and death come first. Then either
    /// the xiaohuaiqing_ai branch or the zhonglei branches run, and in each of them hits, pauses,
    /// running attacks, jumps and xuruo/pomu win over movement and new attacks.
    /// </summary>
    void Update()
    {


        // Growth of the dodge gate per second: 0.125 on hard 1–2, 0.5 on hard 3–4, 0.75 on hard
        // 5–6, and none otherwise. From 0 back to the threshold of 3, that is 24 s, 6 s and 4 s.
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

        // HeadLookController is turned off on every frame, so it stays off while this script runs.
        if (this.gameObject.GetComponent<HeadLookController>())
        {
            this.gameObject.GetComponent<HeadLookController>().enabled = false;
        }
        if (kaichangdh == false)
        {
            // Creates the spawn effect once, at this object's position and rotation, on the first
            // frame after timechuchang has passed the delay.
            if (chuchangpd == false)
            {
                if (timechuchang > chuchangtimesuiji)
                {
                    chuchangpd = true;
                    GameObject xl = Instantiate(chuchangxl, this.gameObject.transform.position, this.gameObject.transform.rotation);
                    // When no skin is set, the effect is given the body object as Orig.
                    if (zhuangtai.mod_torvero_pifu == null)
                    {
                        xl.GetComponent<TongYong_Appear>().Orig = this.gameObject.GetComponent<TorveroAnimation>().body;
                    }
                }

            }
            // Spawn delay. The idle clip is played and everything else is skipped until
            // timechuchang reaches chuchangtimesuiji. On the frame it does, chuchang clears and
            // the update continues.
            if (chuchang == true)
            {
                timechuchang += Time.deltaTime;
                if (timechuchang < chuchangtimesuiji)
                {
                    this.gameObject.GetComponent<Animation>().Play("putongdaiji");
                    return;
                }
                else
                {
                    chuchang = false;
                }

            }
            if (chuchang_new)
            {
                chuchang_newtime += Time.deltaTime;
                // After 0.4 s, an assigned chuchangxj is shown and the update stops here on every
                // frame. Without chuchangxj, the flag is cleared so normal logic resumes.
                if (chuchang_newtime > 0.4f)
                {
                    if (chuchangxj)
                    {
                        chuchangxj.SetActive(true);
                        this.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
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
            if (!kaichangover)
            {
                // Opening mode. Until kaichangover is set, the attack state is forced with the
                // chosen opening move.
                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                if (kaichang_paqiang)
                {
                    this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.paqiang1;
                }
                if (kaichang_tiaoyue)
                {
                    // The jump opening wins over paqiang1 when both flags are set. For the first
                    // tiaoyuetimesuiji seconds the state is set back to idle, so a roll of 0.45
                    // delays the jump by 0.45 s. The early return keeps the rest of Update from
                    // running.
                    this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.tiaoyue;
                    timesuiji += Time.deltaTime;
                    if (timesuiji < tiaoyuetimesuiji)
                    {
                        this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
                    }
                    return;
                }

            }
            if (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.idle)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime < 0)
                {
                    return;
                }
            }

        }

        // With no target, nothing below runs, although the intro steps above still do.
        if (target == null)
        {
            return;
        }

        // When the current target object is inactive, and this is not the sparring partner, both
        // this script and TorveroAnimation are retargeted to the target held by the guai component on
        // TorveroHit.wupin.
        if (target.gameObject.activeSelf == false)
        {
            if (this.gameObject.name != "xiaohuaiqing_ai")
            {

                GetComponent<TorveroAnimation>().target = this.gameObject.GetComponent<TorveroHit>().wupin.GetComponent<guai>().target;
                target = this.gameObject.GetComponent<TorveroHit>().wupin.GetComponent<guai>().target;
            }
        }
        // dis is not refreshed during a QTE, so later checks use the last measured value.
        if (zhuangtai.QTEpd == false)
        {
            dis = Vector3.Distance(target.position, this.gameObject.transform.position);
        }


        // In these four states the NavMeshAgent is turned off. Only the xunlu pathing step turns
        // it back on.
        if (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.idle || this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.runhou || this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack || this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit)
        {
            if (GetComponent<UnityEngine.AI.NavMeshAgent>())
            {
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            }

        }
        // The first 0.3 s with a target, after the intro gates, are spent idle with a crossfade to
        // putongdaiji before any decision is made.
        if (kaishibudongpd < 0.3f)
        {
            kaishibudongpd += Time.deltaTime;
            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
            this.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
            return;
        }
        // With TorveroHit.life at 0 or below, the update ends here and no further decisions are
        // made.
        if (this.gameObject.GetComponent<TorveroHit>().life <= 0)
        {
            return;
        }

        // Branch for the object named xiaohuaiqing_ai. It has its own counter, reaction and
        // movement rules, and every path through it returns, so nothing after it runs for this
        // object.
        if (this.gameObject.name == "xiaohuaiqing_ai")
        {
            // Counter meter. It grows only while blocking (hit with fangyushouji, or attacking
            // with fangyu) or during the hit reactions hit1, hit2, hit3 and hit10. In any other
            // state it decays below.
            if ((this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.fangyushouji) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && this.gameObject.GetComponent<TorveroAttack>().state == TorveroAttack.Hero_Attack.fangyu) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit1) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit2) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit3) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit10))
            {
                if ((this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.fangyushouji) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && this.gameObject.GetComponent<TorveroAttack>().state == TorveroAttack.Hero_Attack.fangyu))
                {
                    // Blocking rate per second is 0.96 times 0.7, 0.8, 0.85 or 0.9 for hard 1–2,
                    // 3–4, 5 and 6. At hard 3 that is 0.768 per second, so reaching 2 takes about
                    // 2.6 s of blocking. Other hard values add nothing.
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
                else if ((this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit1) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit2) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit3) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit10))
                {
                    // Hit rate per second is 1.68 times 0.75, 0.8, 0.85 or 0.9, which gives 1.26
                    // to 1.512. At hard 6, reaching 3 takes about 2 s of hit reactions.
                    if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                    {
                        fytime += Time.deltaTime * 0.75f * 2 * 0.84f;
                    }
                    if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                    {
                        fytime += Time.deltaTime * 0.8f * 2 * 0.84f;
                    }
                    if (zhuangtai.hard == 5)
                    {
                        fytime += Time.deltaTime * 0.85f * 2 * 0.84f;
                    }
                    if (zhuangtai.hard == 6)
                    {
                        fytime += Time.deltaTime * 0.9f * 2 * 0.84f;
                    }
                }


                // Counter choice. Past 2 while blocking, the counter is fangfan. Hit reactions
                // must get past 3 and give houkongfan. Nothing fires during hit10.
                if (fytime > 2)
                {
                    if (!(this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit10))
                    {
                        if ((this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.fangyushouji) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && this.gameObject.GetComponent<TorveroAttack>().state == TorveroAttack.Hero_Attack.fangyu))
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                            this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.fangfan;
                            // fangfan starts 0.3 s into its clip.
                            this.gameObject.GetComponent<Animation>()["fangfan"].time = 0.3f;
                            fytime = 0;
                        }
                        else if (fytime > 3)
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                            this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.houkongfan;
                            fytime = 0;
                        }
                    }

                }
            }
            else
            {
                // Decays at 10.85 per second, so a meter of 2 drains in about 0.18 s. Any
                // undershoot below 0 is set back to 0 on the next frame.
                if (fytime > 0)
                {
                    fytime -= Time.deltaTime * 10.85f;
                }
                else
                {
                    fytime = 0;
                }

            }
            // Hit reactions are left to play out, and nothing below may replace them.
            if (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit)
            {
                return;
            }
            if (zhonglei != 0)
            {
                // The pause, dialogue and QTE checks look at the fj object held by TorveroCaozuoAI
                // rather than at target, because in this mode the target may not carry
                // PersonHit_nan1.
                if (zhuangtai.QTEpd == true || this.gameObject.GetComponent<TorveroCaozuoAI>().fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu || this.gameObject.GetComponent<TorveroCaozuoAI>().fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu || this.gameObject.GetComponent<TorveroCaozuoAI>().fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu || this.gameObject.GetComponent<TorveroCaozuoAI>().fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tufujiaohu || zhuangtai.duihuapd == true || zhuangtai.Zantingpd == true)
                {
                    this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
                    return;
                }
            }

            if (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack)
            {
                // While the boss is already attacking, an attack from whichever player type the
                // target is (Taldenix, BTaldenix, Tufu, Gou or Fj animation) may interrupt the move with a
                // block or dodge. fangfan, fenshen, zisha, attack4 and houkongfan are never
                // interrupted this way.
                if ((target.GetComponent<TaldenixAnimation>() && target.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.attack) || (target.GetComponent<BTaldenixAnimation>() && target.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.attack) || (target.GetComponent<TufuAnimation>() && target.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.attack) || (target.GetComponent<GouAnimation>() && target.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.attack) || (target.GetComponent<FjAnimation>() && target.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack))
                {
                    if (this.gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.fangfan && this.gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.fenshen && this.gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.zisha && this.gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack4 && this.gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.houkongfan)
                    {
                        // With more than 1000 life and nan false, the reaction is fangyu;
                        // otherwise it is a left or right dodge. Both need duoshantimejg over 3
                        // and reset it to 0.
                        if (this.gameObject.GetComponent<TorveroHit>().life > 1000 && nan != true)
                        {
                            if (duoshantimejg > 3)
                            {
                                duoshantimejg = 0;
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.fangyu;
                            }
                        }
                        else
                        {
                            if (duoshantimejg > 3)
                            {
                                duoshantimejg = 0;
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;

                                // Random.Range(0, 10) gives 0 to 9, so values below 5 make the
                                // right dodge a 50% choice.
                                if (Random.Range(0, 10) < 5)
                                {
                                    this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.duoshan_you;
                                }
                                else
                                {
                                    this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.duoshan_zuo;
                                }
                            }
                        }
                        return;
                    }

                }
                // While attacking, nothing below runs. The attack state is left for TorveroAttack to
                // finish.
                return;
            }
            // Jump states run to completion without interference.
            if (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpdaiji)
            {
                return;
            }
            if (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
            {
                return;
            }

            // xuruotime counts down only on frames that get this far. While it is positive, the
            // xuruo state is forced on every frame.
            xuruotime -= Time.deltaTime;
            if (xuruotime > 0)
            {
                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.xuruo;
                return;
            }
            // pomutime is only reached once xuruo has ended, so its countdown waits until then.
            pomutime -= Time.deltaTime;
            if (pomutime > 0)
            {
                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.pomu;
                return;
            }
            if (xunlu == true)
            {
                // Beyond 11.5, the NavMeshAgent paths to the target at speed 6 scaled by
                // zhuangtai.shijianzanting, and zouqian is played directly at 1.18 times that
                // scale. The state is set to die for as long as the walk lasts.
                if (dis > 11.5f)
                {
                    GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                    GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
                    GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 6 * zhuangtai.shijianzanting;
                    this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.die;

                    this.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                    this.gameObject.GetComponent<Animation>()["zouqian"].speed = 1.18f * zhuangtai.shijianzanting;
                    // Wraps the zouqian clip time back by one clip length when it overruns, so the
                    // walk cycle repeats.
                    if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
                    {
                        GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
                    }
                    return;

                }
                else
                {
                    // Between 10 and 11.5 the agent is left as it was. A walk continues until the
                    // distance drops under 10, and a stopped agent does not restart until the
                    // distance rises over 11.5.
                    if (dis < 11.5f && dis > 10f)
                    {

                        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
                        {

                            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
                        }
                    }
                    else
                    {
                        // Within 10, pathing stops. If the walking die state is still set, the
                        // animation crossfades back to the idle clip.
                        GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                        if (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.die)
                        {
                            if (this.gameObject.GetComponent<Animation>().IsPlaying("putongdaiji") == false)
                            {
                                this.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                            }

                        }
                        // Loops the idle clip by resetting its time to 0 once it passes the clip
                        // length.
                        if (this.gameObject.GetComponent<Animation>()["putongdaiji"].time > this.gameObject.GetComponent<Animation>()["putongdaiji"].length)
                        {
                            this.gameObject.GetComponent<Animation>()["putongdaiji"].time = 0;
                        }


                    }

                }

            }
            else
            {
                // With pathing disabled, the agent is turned off on every frame that reaches here.
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            }
            // Beyond 17, the object runs straight at the target. Setting paihuaitime to 4 exceeds
            // any reroll threshold (2.5–3.4), so a fresh strafe pose is rolled on the next closer
            // frame.
            if (dis > 17)
            {
                paihuaitime = 4;
                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runqian;
            }
            else
            {
                if (dis > 4)
                {
                    // Strafe reroll. The threshold is drawn again on every frame, from 2.5 to 3.4
                    // s. Once paihuaitime passes it, paihuaizitai is rolled from 1.6 to 2.9.
                    paihuaitime += Time.deltaTime;
                    if (paihuaitime > Random.Range(25, 35) * 0.1f)
                    {
                        paihuaitime = 0;
                        paihuaizitai = Random.Range(16, 30) * 0.1f;
                    }

                    // Ladder: below 1.9 gives runyou, below 2.3 gives runzuo, and 2.3 or more
                    // gives runqian.
                    if (paihuaizitai < 1.9f)
                    {
                        this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runyou;
                    }
                    else if (paihuaizitai < 2.3f)
                    {
                        this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runzuo;
                    }

                    else if (paihuaizitai < 2.6f)
                    {
                        this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runqian;
                    }
                    else if (paihuaizitai < 3.1f)
                    {
                        this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runqian;
                    }
                    else
                    {
                        this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
                    }

                    // Facing gate. While this object's forward is within 100 degrees of the
                    // camera's forward, no attack is started on this frame.
                    if (Vector3.Angle(this.gameObject.transform.forward, xj.transform.forward) < 100)
                    {
                        return;
                    }

                    // Mid band, 4 to 8. Attacks follow the pugong2num cycle: attack2_1, attack2_1,
                    // attack4.
                    if (dis > 4 && dis < 8)
                    {
                        attack1time += Time.deltaTime;
                        // The threshold is -10.2 plus cc, so unless cc reaches about 10.2 the
                        // attack fires on the first frame that gets here. zhuangtai.life_nan1 must
                        // be above 0.
                        if (attack1time > -10.2f + cc && zhuangtai.life_nan1 > 0)
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                            if (pugong2num == 0)
                            {
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack2_1;
                            }
                            else if (pugong2num == 1)
                            {
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack2_1;
                            }
                            else if (pugong2num == 2)
                            {
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack4;
                            }
                            pugong2num += 1;
                            if (pugong2num == 3)
                            {
                                pugong2num = 0;
                            }
                            attack1time = 0;

                        }
                    }


                }
                else
                {
                    // Close band, 4 or less. Attacks follow the pugong1num cycle attack1,
                    // attack2_1, attack1, with a threshold of -10.1 plus cc; while no attack
                    // fires, the object strafes instead.
                    attack1time += Time.deltaTime;
                    if (attack1time > -10.1f + cc && zhuangtai.life_nan1 > 0)
                    {

                        this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                        if (pugong1num == 0)
                        {
                            this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack1;
                        }
                        else if (pugong1num == 1)
                        {
                            this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack2_1;
                        }
                        else if (pugong1num == 2)
                        {
                            this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack1;
                        }
                        pugong1num += 1;
                        if (pugong1num == 3)
                        {
                            pugong1num = 0;
                        }
                        attack1time = 0;

                    }
                    else
                    {
                        // Close strafe ladder: below 1.9 gives runyou, below 2.2 gives runzuo, and
                        // anything higher gives idle.
                        paihuaitime += Time.deltaTime;
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }
                        if (paihuaizitai < 1.9f)
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runyou;
                        }
                        else if (paihuaizitai < 2.2f)
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runzuo;
                        }
                        else
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
                        }

                    }
                }


            }
            // End of the xiaohuaiqing_ai branch.
            return;
        }

        // Phase checks for zhonglei 5: the fenshen resummon and the one-shot switch below 250
        // life.
        if (zhonglei == 5)
        {
            if (fenshen != null)
            {
                // A resummon is possible only after huixuepd is set and the fenshen body's life is
                // 0 or less.
                if (huixuepd == true && fenshen.GetComponent<TorveroHit>().life <= 0)
                {
                    if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                    {
                        // dicitime grows by 0.6, 0.7 or 0.76 per second depending on difficulty.
                        // Starting at 5, the first resummon at hard 5 comes after about 1.3 s, and
                        // later ones every 6 / 0.76 ≈ 7.9 s of eligible time.
                        dicitime += Time.deltaTime * 0.6f;
                    }
                    if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                    {
                        dicitime += Time.deltaTime * 0.7f;
                    }
                    if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
                    {
                        dicitime += Time.deltaTime * 0.76f;
                    }
                    // The fenshen move starts only when dicitime passes 6 and TorveroAttack is not
                    // in idle, attack2_1, attack2_2, attack2_3, attack3 or attack4. The zhaohuan
                    // clip is started 1.6 s in.
                    if (dicitime > 6 && this.gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.idle && this.gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_1 && this.gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_2 && this.gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack2_3 && this.gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack3 && this.gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack4)
                    {
                        dicitime = 0;
                        this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.fenshen;
                        this.gameObject.GetComponent<Animation>()["zhaohuan"].time = 1.6f;
                    }


                }
            }
            // Below 250 life, qiankongfan plays once and zhonglei is set to 0. This turns off the
            // zhonglei 5 counter, dodges and movement table below, and also the pause check.
            if (huixuepd == false && this.gameObject.GetComponent<TorveroHit>().life < 250)
            {
                huixuepd = true;
                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.qiankongfan;
                zhonglei = 0;

            }
        }
        // In zhonglei 6, once benti is dead and its die clip is past 2.5 s, zisha is set again on
        // every frame and nothing else runs.
        if (zhonglei == 6)
        {
            if (benti.GetComponent<TorveroHit>().life <= 0 && benti.GetComponent<Animation>()["die"].time > 2.5f)
            {
                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.zisha;
                return;
            }

        }

        // Counter meter for the zhonglei branches. It builds while blocking or in hit1, hit2, hit3
        // or hit10, and otherwise decays at 10.85 per second.
        if ((this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.fangyushouji) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && this.gameObject.GetComponent<TorveroAttack>().state == TorveroAttack.Hero_Attack.fangyu) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit1) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit2) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit3) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit10))
        {
            // Against the listed heavy or charged target moves, or an alt_antime over 3.5, the
            // meter grows at 3.7 per second whatever the difficulty, so 1.66 is reached in about
            // 0.45 s. The target must carry PersonAttack_nan1 here.
            if (target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji2 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwuxuli || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_xuli || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong1 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong3 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1 || target.GetComponent<PersonAttack_nan1>().alt_antime > 3.5f || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuli_fangli)
            {
                fytime += Time.deltaTime * 3.7f;
            }
            else
            {
                // Otherwise the same difficulty rates apply as in the xiaohuaiqing_ai branch:
                // 0.672 to 0.864 per second while blocking, and 1.26 to 1.512 during hit
                // reactions.
                if ((this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.fangyushouji) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && this.gameObject.GetComponent<TorveroAttack>().state == TorveroAttack.Hero_Attack.fangyu))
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
                else if ((this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit1) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit2) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit3) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit10))
                {
                    if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                    {
                        fytime += Time.deltaTime * 0.75f * 2 * 0.84f;
                    }
                    if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                    {
                        fytime += Time.deltaTime * 0.8f * 2 * 0.84f;
                    }
                    if (zhuangtai.hard == 5)
                    {
                        fytime += Time.deltaTime * 0.85f * 2 * 0.84f;
                    }
                    if (zhuangtai.hard == 6)
                    {
                        fytime += Time.deltaTime * 0.9f * 2 * 0.84f;
                    }
                }
            }
            // Counter for zhonglei 5, only within 10 units. Past 1.66 while blocking, it gives
            // fangfan; hit reactions must get past 2.5. Out of range the meter keeps growing in
            // those states, so a counter can fire as soon as the target comes back within 10.
            if (fytime > 1.66f && zhonglei == 5 && dis < 10)
            {
                // Skipped during the first 0.88 s of the beiji10 clip while in hit10.
                if (!(this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit10 && this.gameObject.GetComponent<Animation>()["beiji10"].time < 0.88f))
                {
                    if ((this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.fangyushouji) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && this.gameObject.GetComponent<TorveroAttack>().state == TorveroAttack.Hero_Attack.fangyu))
                    {
                        this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.fangfan;
                        this.gameObject.GetComponent<Animation>()["fangfan"].time = 0.3f;
                        fytime = 0;
                    }
                    else if (fytime > 2.5)
                    {
                        // Hit counter: above 700 life it is houkongfan; otherwise it is a 50/50
                        // left or right dodge.
                        this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                        if (this.gameObject.GetComponent<TorveroHit>().life > 700)
                        {
                            this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.houkongfan;
                        }
                        else
                        {
                            if (Random.Range(0, 10) < 5)
                            {
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.duoshan_you;
                            }
                            else
                            {
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.duoshan_zuo;
                            }
                        }
                        fytime = 0;
                    }
                }
            }
            else if (fytime > 2 && zhonglei == 6)
            {
                // Counter for zhonglei 6, as in the xiaohuaiqing_ai branch: 2 for fangfan while
                // blocking, 3 for houkongfan during hits, and nothing during hit10.
                if (!(this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.hit10))
                {
                    if ((this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit && this.gameObject.GetComponent<TorveroHit>().state == TorveroHit.Hero_Hit.fangyushouji) || (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && this.gameObject.GetComponent<TorveroAttack>().state == TorveroAttack.Hero_Attack.fangyu))
                    {
                        this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.fangfan;
                        this.gameObject.GetComponent<Animation>()["fangfan"].time = 0.3f;
                        fytime = 0;
                    }
                    else if (fytime > 3)
                    {
                        this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.houkongfan;
                        fytime = 0;
                    }
                }
            }
        }
        else
        {
            // Decay when the object is neither blocking nor being hit.
            if (fytime > 0)
            {
                fytime -= Time.deltaTime * 10.85f;
            }
            else
            {
                fytime = 0;
            }

        }
        // Hit reactions are not overridden by anything below.
        if (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit)
        {
            return;
        }
        // Pause check for any zhonglei other than 0. A QTE, dialogue, pause, or the target's
        // PersonHit_nan1 in one of the four jiaohu states forces idle.
        if (zhonglei != 0)
        {
            if (zhuangtai.QTEpd == true || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tufujiaohu || zhuangtai.duihuapd == true || zhuangtai.Zantingpd == true)
            {
                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
                return;
            }
        }

        // A running attack is never replaced by a new choice. Only a block or dodge reaction may
        // be written, and the update ends either way.
        if (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack)
        {

            // If the target is named fj and its caozuo_nan1.target_idletime exceeds 2, its
            // PersonAnimation_nan1.target_guai is pointed at this object. Because this runs first,
            // the reaction check below can succeed on the same frame.
            if (target.name == "fj" && target.GetComponent<caozuo_nan1>().target_idletime > 2)
            {
                target.GetComponent<PersonAnimation_nan1>().target_guai = this.gameObject.transform;
            }
            // Reacts only if all of these hold: the target is attacking; its move is not one of
            // the excluded states such as miss, jiting, the fangyu states or kaixiangzi; its
            // target_guai is this object; and this object is not in fangfan, fenshen, zisha,
            // attack4 or houkongfan.
            if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shiqu && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kaixiangzi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiaohuti && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.qiang_fangfan && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu_fan && this.gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.fangfan && this.gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.fenshen && this.gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.zisha && this.gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.attack4 && this.gameObject.GetComponent<TorveroAttack>().state != TorveroAttack.Hero_Attack.houkongfan && target.GetComponent<PersonAnimation_nan1>().target_guai == this.gameObject.transform)
            {

                if (this.gameObject.GetComponent<TorveroHit>().life > 1000 && nan != true)
                {
                    // zhonglei 5 uses a gate threshold of 3. Above 1000 life with nan false the
                    // reaction is fangyu; otherwise it is a 50/50 dodge.
                    if (duoshantimejg > 3 && zhonglei == 5)
                    {
                        duoshantimejg = 0;
                        this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.fangyu;
                    }
                }
                else
                {
                    if (duoshantimejg > 3 && zhonglei == 5)
                    {
                        duoshantimejg = 0;
                        this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;

                        if (Random.Range(0, 10) < 5)
                        {
                            this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.duoshan_you;
                        }
                        else
                        {
                            this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.duoshan_zuo;
                        }
                    }
                }
                // zhonglei 6 needs the gate past 5 and always dodges. At hard 3–4, where the gate
                // grows 0.5 per second, that is 10 s between dodges.
                if (duoshantimejg > 5 && zhonglei == 6)
                {
                    duoshantimejg = 0;
                    this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;

                    if (Random.Range(0, 10) < 5)
                    {
                        this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.duoshan_you;
                    }
                    else
                    {
                        this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.duoshan_zuo;
                    }
                }
                return;

            }
            return;
        }
        if (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpdaiji)
        {
            return;
        }
        if (this.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
        {
            return;
        }

        // While the fj target performs dazhao1_1, this object keeps its current state and makes no
        // decision.
        if (target.name == "fj" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
        {
            return;
        }
        xuruotime -= Time.deltaTime;
        if (xuruotime > 0)
        {
            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.xuruo;
            return;
        }
        pomutime -= Time.deltaTime;


        if (pomutime > 0)
        {
            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.pomu;
            return;
        }

        if (xunlu == true)
        {
            // On hard above 3, any of the target's feibiao attacks makes this object block with
            // fangyu before any pathing.
            if ((target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao) || (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1) || (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2) || (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao))
            {
                if (zhuangtai.hard > 3)
                {
                    this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                    this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.fangyu;
                    return;
                }
            }
            // Pathing works as in the xiaohuaiqing_ai branch, but the hold band is 11 to 11.5.
            // Below 11 only the agent is turned off, and the idle clip is not restored.
            if (dis > 11.5f)
            {
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
                GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 6 * zhuangtai.shijianzanting;
                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.die;

                this.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                this.gameObject.GetComponent<Animation>()["zouqian"].speed = 1.18f * zhuangtai.shijianzanting;
                if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
                {
                    GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
                }
                return;
            }
            else
            {
                if (dis < 11.5f && dis > 11f)
                {

                    if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
                    {

                        GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
                    }
                }
                else
                {
                    GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                }

            }


        }
        else
        {
            GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        }

        // Movement and attack table for zhonglei 5.
        if (zhonglei == 5)
        {

            // Repeats the feibiao block for the case where xunlu is false. With xunlu true, the
            // same check above has already returned whenever it matched.
            if ((target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao) || (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1) || (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2) || (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao))
            {
                if (zhuangtai.hard > 3)
                {
                    this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                    this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.fangyu;
                    return;
                }
            }
            // Beyond 24, the object runs straight in. Between 18 and 24 it only strafes, because
            // no attack band covers that range.
            if (dis > 24)
            {
                paihuaitime = 4;
                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runqian;

            }
            else
            {
                if (dis > 4)
                {
                    // During the first 4 s of each 8 s xiuxitime cycle, the object strafes and
                    // rerolls three times as often, about every 0.8 to 1.1 s.
                    if (xiuxitime < 4)
                    {
                        // Facing within 100 degrees of the camera's forward: below 1.9 gives
                        // runyou, below 2.3 runzuo, below 2.6 runyou, and then runqian.
                        if (Vector3.Angle(this.gameObject.transform.forward, xj.transform.forward) < 100)
                        {
                            paihuaitime += Time.deltaTime * 3;
                            if (paihuaitime > Random.Range(25, 35) * 0.1f)
                            {
                                paihuaitime = 0;
                                paihuaizitai = Random.Range(16, 30) * 0.1f;
                            }

                            if (paihuaizitai < 1.9f)
                            {
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runyou;
                            }
                            else if (paihuaizitai < 2.3f)
                            {
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runzuo;
                            }

                            else if (paihuaizitai < 2.6f)
                            {
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runyou;
                            }
                            else if (paihuaizitai < 3.1f)
                            {
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runqian;
                            }
                            else
                            {
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runyou;
                            }
                        }
                        else
                        {
                            // Otherwise: below 1.9 gives runyou, below 2.2 runzuo, below 2.6
                            // runqianman, and then runqian.
                            paihuaitime += Time.deltaTime * 3;
                            if (paihuaitime > Random.Range(25, 35) * 0.1f)
                            {
                                paihuaitime = 0;
                                paihuaizitai = Random.Range(16, 30) * 0.1f;
                            }

                            if (paihuaizitai < 1.9f)
                            {
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runyou;
                            }
                            else if (paihuaizitai < 2.2f)
                            {
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runzuo;
                            }

                            else if (paihuaizitai < 2.6f)
                            {
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runqianman;
                            }
                            else if (paihuaizitai < 3.1f)
                            {
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runqian;
                            }
                            else
                            {
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
                            }
                        }
                    }
                    // From 4 to 8 s of the cycle, runqianman is forced; past 8 s the cycle
                    // restarts at 0.
                    xiuxitime += Time.deltaTime;
                    if (xiuxitime > 4 && xiuxitime < 8)
                    {
                        this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runqianman;
                    }
                    else if (xiuxitime > 8)
                    {
                        xiuxitime = 0;
                    }
                    // Same facing gate as in the other branch: no attacks while within 100 degrees
                    // of the camera's forward.
                    if (Vector3.Angle(this.gameObject.transform.forward, xj.transform.forward) < 100)
                    {
                        return;
                    }



                    // Long band, 8 to 18. A single attack4 is paced by attack1time.
                    if (dis > 8 && dis < 18)
                    {

                        // While the target is not in hit2, hit2_1 or hit4, hard above 10 counts at
                        // full rate. Otherwise the timer counts at half rate while
                        // guai.guaiattack_jy is false, and guaiattack_jy being true holds it at 0.
                        if (target.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.hit2 && target.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.hit2_1 && target.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.hit4)
                        {
                            if (zhuangtai.hard > 10)
                            {
                                attack1time += Time.deltaTime;
                            }
                            else if (guai.guaiattack_jy == false)
                            {
                                attack1time += Time.deltaTime * 0.5f;
                            }
                            else
                            {
                                attack1time = 0;
                            }

                        }
                        else
                        {
                            // With the target in hit2, hit2_1 or hit4, the timer jumps to 2, so
                            // attack4 fires on this frame unless cc is 1.4 or more.
                            attack1time = 2;
                        }
                        // The threshold is 0.6 plus cc. For example, cc at 0 in the inspector
                        // becomes 0.1 at hard 3, so 0.7 is needed, which takes 1.4 s at half rate.
                        if (attack1time > 0.6f + cc && zhuangtai.life_nan1 > 0)
                        {
                            if (Vector3.Angle(this.gameObject.transform.forward, xj.transform.forward) < 90)
                            {
                                return;
                            }

                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                            this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack4;
                            attack1time = 0;

                        }

                    }
                    else if (dis > 4 && dis < 8)
                    {
                        // Mid band, 4 to 8. The timer counts at full rate while guaiattack_jy is
                        // false, the threshold is 0.3 plus cc, and attacks follow the pugong2num
                        // cycle attack2_1, attack2_1, attack4.
                        if (zhuangtai.hard > 10)
                        {
                            attack1time += Time.deltaTime;
                        }
                        else if (guai.guaiattack_jy == false)
                        {
                            attack1time += Time.deltaTime;
                        }
                        else
                        {
                            attack1time = 0;
                        }


                        if (attack1time > 0.3f + cc && zhuangtai.life_nan1 > 0)
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                            if (pugong2num == 0)
                            {
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack2_1;
                            }
                            else if (pugong2num == 1)
                            {
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack2_1;
                            }
                            else if (pugong2num == 2)
                            {
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack4;
                            }
                            pugong2num += 1;
                            if (pugong2num == 3)
                            {
                                pugong2num = 0;
                            }
                            attack1time = 0;
                        }

                    }
                }
                else
                {

                    // Very close, under 1.3: answer heavy moves, block ordinary attacks, or back
                    // away.
                    if (dis < 1.3f)
                    {
                        // The listed heavy or charged target moves, or an alt_antime over 5.5, are
                        // answered with attack4 started 0.58 s into gongji04.
                        if (target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji2 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwuxuli || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_xuli || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong3 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1 || target.GetComponent<PersonAttack_nan1>().alt_antime > 5.5f || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuli_fangli)
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                            this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack4;
                            // Starting the clip partway in skips its first 0.58 s.
                            this.gameObject.GetComponent<Animation>()["gongji04"].time = 0.58f;
                            return;
                        }
                        else if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2)
                        {
                            // Target in an ordinary attack (not one of the listed miss, landing,
                            // fangyu or tizi states). Hard 5 and up always blocks with fangyu.
                            // Below 5, it blocks on rolls 907 to 999 out of 0 to 999, which is
                            // 9.3% per frame, or about 44% over 6 frames at 60 fps.
                            if (zhuangtai.hard < 5)
                            {
                                if (Random.Range(0, 1000) > 906)
                                {
                                    this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                                    this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.fangyu;
                                    return;
                                }
                            }
                            else
                            {
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.fangyu;
                                return;
                            }
                        }
                        // With no block chosen, the object backs away with runhou.
                        this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runhou;

                    }
                    else if (dis >= 1.3f && dis <= 4)
                    {
                        // Band 1.3 to 4: the same heavy-move answer (without the xuli_fangli case)
                        // and the same block chance, followed by the close attack cycle.
                        if (target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji2 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwuxuli || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_xuli || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong3 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1 || target.GetComponent<PersonAttack_nan1>().alt_antime > 5.5f)
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                            this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack4;
                            this.gameObject.GetComponent<Animation>()["gongji04"].time = 0.58f;
                            return;
                        }
                        else if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shangtizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.xiatizi_loop2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.tizidaiji2)
                        {

                            if (zhuangtai.hard < 5)
                            {
                                if (Random.Range(0, 1000) > 906)
                                {
                                    this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                                    this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.fangyu;
                                    return;
                                }
                            }
                            else
                            {
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.fangyu;
                                return;
                            }
                        }
                        // With nan true, hard above 10 bypasses guai.guaiattack_jy; with nan
                        // false, only guaiattack_jy decides. While it is true, the timer is held
                        // at 0.
                        if (nan)
                        {
                            if (zhuangtai.hard > 10)
                            {
                                attack1time += Time.deltaTime;
                            }
                            else if (guai.guaiattack_jy == false)
                            {
                                attack1time += Time.deltaTime;
                            }
                            else
                            {
                                attack1time = 0;
                            }
                        }
                        else
                        {
                            if (guai.guaiattack_jy == false)
                            {
                                attack1time += Time.deltaTime;
                            }
                            else
                            {
                                attack1time = 0;
                            }
                        }
                        // The threshold is 0.1 plus cc. Attacks cycle attack1, attack1, attack3
                        // through pugong1num.
                        if (attack1time > 0.1f + cc && zhuangtai.life_nan1 > 0)
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                            if (pugong1num == 0)
                            {
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack1;
                            }
                            else if (pugong1num == 1)
                            {
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack1;
                            }
                            else if (pugong1num == 2)
                            {
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack3;
                            }
                            pugong1num += 1;
                            if (pugong1num == 3)
                            {
                                pugong1num = 0;
                            }
                            attack1time = 0;

                        }
                        else
                        {
                            // No attack yet, so the close strafe ladder applies: below 1.9 runyou,
                            // below 2.2 runzuo, and otherwise idle.
                            paihuaitime += Time.deltaTime;
                            if (paihuaitime > Random.Range(25, 35) * 0.1f)
                            {
                                paihuaitime = 0;
                                paihuaizitai = Random.Range(16, 30) * 0.1f;
                            }
                            if (paihuaizitai < 1.9f)
                            {
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runyou;
                            }
                            else if (paihuaizitai < 2.2f)
                            {
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runzuo;
                            }
                            else
                            {
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
                            }

                        }

                    }

                }
            }
        }
        else if (zhonglei == 6)
        {

            // zhonglei 6 table. Beyond 17 the object runs straight in, with paihuaitime forced to
            // 4 as in the other branches.
            if (dis > 17)
            {
                paihuaitime = 4;
                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runqian;

            }
            else
            {

                if (dis > 4)
                {

                    // Facing within 100 degrees of the camera's forward: below 1.9 gives runyou,
                    // below 2.3 runzuo, below 2.6 runyou, and then runqian. Rerolls come at the
                    // normal rate.
                    if (Vector3.Angle(this.gameObject.transform.forward, xj.transform.forward) < 100)
                    {

                        paihuaitime += Time.deltaTime;
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }

                        if (paihuaizitai < 1.9f)
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runyou;
                        }
                        else if (paihuaizitai < 2.3f)
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runzuo;
                        }

                        else if (paihuaizitai < 2.6f)
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runyou;
                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runqian;
                        }
                        else
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runyou;
                        }

                    }
                    else
                    {


                        // Otherwise: below 1.9 gives runyou, below 2.3 runzuo, and then runqian.
                        paihuaitime += Time.deltaTime;
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }

                        if (paihuaizitai < 1.9f)
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runyou;
                        }
                        else if (paihuaizitai < 2.3f)
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runzuo;
                        }


                        else if (paihuaizitai < 2.6f)
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runqian;
                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runqian;
                        }
                        else
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
                        }
                    }
                    // Facing gate: no attack is started on this frame.
                    if (Vector3.Angle(this.gameObject.transform.forward, xj.transform.forward) < 100)
                    {
                        return;
                    }
                    // Mid band for zhonglei 6, 4 to 8. The threshold is 0.2 plus cc, and attacks
                    // cycle attack2_3, attack2_3, attack4. No attack band exists between 8 and 17.
                    if (dis > 4 && dis < 8)
                    {
                        if (zhuangtai.hard > 10)
                        {
                            attack1time += Time.deltaTime;
                        }
                        else if (guai.guaiattack_jy == false)
                        {
                            attack1time += Time.deltaTime;
                        }
                        else
                        {
                            attack1time = 0;
                        }


                        if (attack1time > 0.2f + cc && zhuangtai.life_nan1 > 0)
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                            if (pugong2num == 0)
                            {
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack2_3;
                            }
                            else if (pugong2num == 1)
                            {
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack2_3;
                            }
                            else if (pugong2num == 2)
                            {
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack4;
                            }
                            pugong2num += 1;
                            if (pugong2num == 3)
                            {
                                pugong2num = 0;
                            }
                            attack1time = 0;

                        }

                    }
                }
                else
                {
                    // Under 1, the object backs off. Between 1 and 1.5, and between 3.5 and 4, no
                    // state is written, so the previous state carries over.
                    if (dis < 1)
                    {
                        this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runhou;
                    }
                    else if (dis >= 1.5f && dis <= 3.5f)
                    {
                        // Band 1.5 to 3.5. The timer is gated as in zhonglei 5, and once it passes
                        // 0.1 plus cc, every step of the pugong1num cycle gives attack1.
                        if (nan)
                        {
                            if (zhuangtai.hard > 10)
                            {
                                attack1time += Time.deltaTime;
                            }
                            else if (guai.guaiattack_jy == false)
                            {
                                attack1time += Time.deltaTime;
                            }
                            else
                            {
                                attack1time = 0;
                            }
                        }
                        else
                        {
                            if (guai.guaiattack_jy == false)
                            {
                                attack1time += Time.deltaTime;
                            }
                            else
                            {
                                attack1time = 0;
                            }
                        }
                        if (attack1time > 0.1f + cc && zhuangtai.life_nan1 > 0)
                        {
                            this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                            if (pugong1num == 0)
                            {
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack1;
                            }
                            else if (pugong1num == 1)
                            {
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack1;
                            }
                            else if (pugong1num == 2)
                            {
                                this.gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.attack1;
                            }
                            pugong1num += 1;
                            if (pugong1num == 3)
                            {
                                pugong1num = 0;
                            }
                            attack1time = 0;

                        }
                        else
                        {
                            // No attack yet, so the close strafe ladder applies: below 1.9 runyou,
                            // below 2.2 runzuo, and otherwise idle.
                            paihuaitime += Time.deltaTime;
                            if (paihuaitime > Random.Range(25, 35) * 0.1f)
                            {
                                paihuaitime = 0;
                                paihuaizitai = Random.Range(16, 30) * 0.1f;
                            }
                            if (paihuaizitai < 1.9f)
                            {
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runyou;
                            }
                            else if (paihuaizitai < 2.2f)
                            {
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.runzuo;
                            }
                            else
                            {
                                this.gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
                            }
                        }
                    }

                }
            }
        }




    }
}
