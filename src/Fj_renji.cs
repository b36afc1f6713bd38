/*
 * Runs one computer-controlled fighter that either walks a chain of waypoints or hands control to
 * its combat components once it has a target. Start rolls a weapon kind, an optional skin and an
 * ainum tier, and takes the roster array from the parent's guai component. Each Update, while
 * xunluopd is set, it regenerates FjHit life and nuqi, scans diren and fj for anything inside its
 * rolled radii, and otherwise steers a NavMeshAgent between pos entries with idle pauses. Once a
 * target is set, it re-enables FjCaozuo and FjAnimation and uses distance, timers and death checks
 * to decide when to return to patrol or switch to fj. Equipment levels on
 * zhuangtai_zhuangbei_renji are raised once per difficulty step, either by the block at the end of
 * Update or by suijizhuangbei, and both share the same guard flags.
 */
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Every sibling component is fetched with GetComponent at the point of use, many times per frame.
/// FjCaozuo, FjAnimation, FjAttack, FjHit, zhuangtai_zhuangbei_renji, NavMeshAgent and Animation
/// must sit on this GameObject, and guai must sit on the parent. If one is absent, the first member
/// access on it throws a NullReferenceException.
/// </summary>
public class Fj_renji : MonoBehaviour
{
    /// <summary>
    /// Its position is compared with this fighter's every frame, and its PersonHit_nan1 state and
    /// death clip times are read. It can also be written into the three target fields.
    /// </summary>
    public GameObject fj;
    /// <summary>
    /// Replaced in Start by the array held in the parent's guai.houzi, so any value set in the
    /// inspector is not kept.
    /// </summary>
    public GameObject[] diren;
    /// <summary>
    /// Waypoints visited by index num. Each entry is overwritten once from pos2 by the one-shot
    /// block at the top of Update.
    /// </summary>
    public Transform[] pos;
    //新位置
    public Transform[] pos2;
    /// <summary>
    /// Becomes true the first time the waypoint swap runs, so the copy from pos2 happens at most
    /// once.
    /// </summary>
    bool pos_update;

    /// <summary>
    /// When true, walking always sets suiji to 8. On arrival this selects the branch that wraps
    /// from the last waypoint back to index 0 with no idle pause, instead of reversing direction.
    /// </summary>
    public bool yizhizou;
    /// <summary>
    /// Index into pos of the waypoint currently being walked to or idled at. It steps by one, or
    /// wraps to 0 in the yizhizou case.
    /// </summary>
    int num = 0;
    /// <summary>
    /// Picks the arrival behaviour. Below 4 gives an idle clip at speed 0.88, 4 to 6 gives the same
    /// clip at 0.66, and 7 or more moves on at once. It is written on every walking frame, so the
    /// last value before arrival is the one used.
    /// </summary>
    int suiji;

    /// <summary>
    /// True selects the patrol branch of Update and false selects the combat branch. It is set
    /// false when a target is found or this fighter is hit, and set true when the target is gone,
    /// dead or too far away.
    /// </summary>
    public bool xunluopd;
    /// <summary>
    /// Disengage timer for the combat branch. Patrol resets it to 0 every frame, and the target
    /// counts as lost once it exceeds 3.58.
    /// </summary>
    float tuolizhandoutime;
    /// <summary>
    /// Detection radius for fj, in world units. Start rolls it to between 8.8 and 12.7, so 11.8
    /// only holds before Start.
    /// </summary>
    float suijijuli = 11.8f;
    /// <summary>
    /// Detection radius for entries of diren, rolled in Start to between 8.0 and 11.9.
    /// </summary>
    float suijijulixg = 11.8f;
    /// <summary>
    /// Direction of the back-and-forth patrol: true counts num up and false counts it down.
    /// </summary>
    bool fx = true;

    /// <summary>
    /// Seconds spent in the state that lets a fighter already engaged elsewhere switch to fj. It
    /// resets only when the switch happens, so separate stretches of that state add up.
    /// </summary>
    float fjchouhentime;
    /// <summary>
    /// Number of seconds fjchouhentime must exceed before the switch to fj. Start rolls it to
    /// between 6.0 and 7.9.
    /// </summary>
    float fjchouhentimesuiji = 8;

    /// <summary>
    /// One-shot guards for difficulty levels 1, 4 and 6. Update and suijizhuangbei both set and
    /// check them, so each level's equipment roll happens once per fighter.
    /// </summary>
    bool hard1pd;
    bool hard4pd;
    bool hard6pd;

    public int zhanji;
    public int liansha;

    /// <summary>
    /// Its MeshRenderer is shown only while fj is within 15.8 units, since 15.8 squared is 249.64.
    /// </summary>
    public GameObject huangguan;
    // Use this for initialization

    void Start()
    {
        // Random.Range with int arguments excludes the upper bound, so this yields 60 to 79, which
        // becomes 6.0 to 7.9 seconds.
        fjchouhentimesuiji = Random.Range(60, 80) * 0.1f;
        // Throws if the parent has no guai component.
        diren = gameObject.transform.parent.GetComponent<guai>().houzi;
        // Random.Range(88, 128) gives 88 to 127, which scales to a radius of 8.8 to 12.7.
        suijijuli = Random.Range(88, 128) * 0.1f;
        // Random.Range(80, 120) gives 80 to 119, which scales to a radius of 8.0 to 11.9.
        suijijulixg = Random.Range(80, 120) * 0.1f;
        //攻击类型
        int sj = Random.Range(0, 5);
        // sj is 0 to 4. Values 0 to 3 write the same number into zhonglei and wuqinum, and 4
        // writes 5, so 4 is never assigned here. wuqinum 1 later selects the "jian"/"najian" idle
        // and run clips, and every other value selects the "beiwuqi" ones.
        if (sj == 0)
        {
            gameObject.GetComponent<FjCaozuo>().zhonglei = 0;
            gameObject.GetComponent<FjAttack>().wuqinum = 0;
        }
        else if (sj == 1)
        {
            gameObject.GetComponent<FjCaozuo>().zhonglei = 1;
            gameObject.GetComponent<FjAttack>().wuqinum = 1;
        }
        else if (sj == 2)
        {
            gameObject.GetComponent<FjCaozuo>().zhonglei = 2;
            gameObject.GetComponent<FjAttack>().wuqinum = 2;
        }
        else if (sj == 3)
        {
            gameObject.GetComponent<FjCaozuo>().zhonglei = 3;
            gameObject.GetComponent<FjAttack>().wuqinum = 3;
        }
        else if (sj == 4)
        {
            gameObject.GetComponent<FjCaozuo>().zhonglei = 5;
            gameObject.GetComponent<FjAttack>().wuqinum = 5;
        }
        #region 装备
        // sjpzz is 0 to 9, so 6 to 9 (four chances in ten) give a skin from 1 to 6. Otherwise
        // pifunum stays 0, and only fighters with pifunum 0 get the random zhuangbeidengji rolls
        // in the difficulty blocks.
        int sjpzz = Random.Range(0, 10);
        if (sjpzz > 5)
        {
            sjpzz = Random.Range(1, 7);
            gameObject.GetComponent<zhuangtai_zhuangbei_renji>().pifunum = sjpzz;
        }
        else
        {
            gameObject.GetComponent<zhuangtai_zhuangbei_renji>().pifunum = 0;
        }
        //基础攻击
        int jljgj = Random.Range(0, 100);
        // jljgj is 0 to 99. Values 0 to 24 give ainum 1, 25 to 49 give ainum 2, and 50 to 99 give
        // ainum 3, so half of fighters get tier 3. Only tier 3 can use the first switch-to-fj
        // branch in combat.
        if (jljgj < 25)
        {
            gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum = 1;
        }
        else if (jljgj < 50)
        {
            gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum = 2;
        }
        else
        {
            gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum = 3;
        }
        
        #endregion
    }

    // Update is called once per frame
    void Update()
    {
        #region 进入新区域位置不同
        // Fires once, when the static countdown zhulinroubo_luoji.daojishi_zhulin drops below 458.
        // It copies pos2 into pos element by element. The loop indexes pos2 by pos.Length, so pos2
        // needs at least that many entries. num is not reset, so patrol continues at the same
        // index in the new set.
        if (!pos_update)
        {
            if (zhulinroubo_luoji.daojishi_zhulin < 458)
            {
                pos_update = true;
                for (int i = 0; i < pos.Length; i++)
                {
                    pos[i] = pos2[i];
                }
            }
        }
        #endregion

        // Squared distance to fj, so comparisons are against squared radii with no square root. It
        // drives the crown display and, in patrol, the fj detection check.
        float fjdistance = Vector3.SqrMagnitude(fj.transform.position - gameObject.transform.position);
        if (fjdistance < 249.64f)
        {
            huangguan.GetComponent<MeshRenderer>().enabled = true;
        }
        else
        {
            huangguan.GetComponent<MeshRenderer>().enabled = false;
        }
        // Patrol branch. It runs while there is no target and is left on the frame a target is
        // assigned or a hit is detected.
        if (xunluopd)
        {
            // Regenerates 2.58 life per second up to 1180 and 0.58 nuqi per second up to 100. For
            // example, life at 1000 reaches the cap after about 70 seconds of patrol.
            gameObject.GetComponent<FjHit>().life += Time.deltaTime * 2.58f;
            if (gameObject.GetComponent<FjHit>().life > 1180)
            {
                gameObject.GetComponent<FjHit>().life = 1180;
            }
            gameObject.GetComponent<FjHit>().nuqi += Time.deltaTime * 0.58f;
            if (gameObject.GetComponent<FjHit>().nuqi > 100)
            {
                gameObject.GetComponent<FjHit>().nuqi = 100;
            }

            // Takes the first entry of diren inside the radius that is not null, is active, is not
            // this fighter, and is not dead by its TufuHit, ShixueHit or FjHit life. It then
            // points FjCaozuo, FjAnimation and FjHit at that entry and stops scanning.
            for (int i = 0; i < diren.Length; i++)
            {
                if (diren[i] != null && diren[i].activeSelf && diren[i] != this.gameObject)
                {
                    float juli = Vector3.SqrMagnitude(diren[i].transform.position - gameObject.transform.position);
                    Vector3 dir = diren[i].transform.position - transform.position;

                    // Compares against the squared radius to match SqrMagnitude. For example, a
                    // radius of 10.0 accepts squared distances under 100.
                    if (juli < suijijulixg * suijijulixg)
                    {
                        // In C#, && binds tighter than ||, so each component test is paired only
                        // with its own life check. An entry that has none of the three components
                        // is never skipped here.
                        if (diren[i].GetComponent<TufuHit>() && diren[i].GetComponent<TufuHit>().life <= 0 || diren[i].GetComponent<ShixueHit>() && diren[i].GetComponent<ShixueHit>().life <= 0 || diren[i].GetComponent<FjHit>() && diren[i].GetComponent<FjHit>().life <= 0)
                        {
                            continue;
                        }
                        xunluopd = false;
                        gameObject.GetComponent<FjCaozuo>().target = diren[i].transform;
                        gameObject.GetComponent<FjAnimation>().target = diren[i].transform;
                        gameObject.GetComponent<FjHit>().nan1 = diren[i].transform;
                        break;
                    }


                }
            }
            // Runs after the diren scan, so fj overrides any diren target picked in the same
            // frame. fj is left alone while its die or die1 death clip is past 1.5 seconds, while
            // zhuangtai.biangou or biandagou is set, or on difficulty 1 when guai.DirClose(camera,
            // this) is negative.
            if (fjdistance < suijijuli * suijijuli)
            {
                //角色死亡
                if (fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && fj.GetComponent<Animation>()["siwang_quan"].time > 1.5f
                    || fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && fj.GetComponent<Animation>()["siwang1"].time > 1.5f
                    || fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && fj.GetComponent<Animation>()["siwang2"].time > 1.5f
                    || zhuangtai.biangou || zhuangtai.biandagou || guai.DirClose(Camera.main.gameObject.transform, gameObject.transform) < 0 && zhuangtai.hard == 1)
                {

                }
                else
                {
                    // Switches all three target fields to fj, and the next frame enters the combat
                    // branch.
                    xunluopd = false;
                    gameObject.GetComponent<FjCaozuo>().target = fj.transform;
                    gameObject.GetComponent<FjAnimation>().target = fj.transform;
                    gameObject.GetComponent<FjHit>().nan1 = fj.transform;
                }
            }
            // Being hit during patrol also ends it. For hit6 and hit7 states, it calls Houzihit3
            // on FjHit and writes 1.2 to FjHit.z before leaving.
            if (gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit)
            {
                if (gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.hit6 || gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.hit7)
                {
                    gameObject.GetComponent<FjHit>().Houzihit3();
                    gameObject.GetComponent<FjHit>().z = 1.2f;
                }
                xunluopd = false;
            }
            // These run even on the frame xunluopd turned false, and the combat branch re-enables
            // both components on the next frame. Forcing the idle state each patrol frame keeps
            // FjAnimation from holding an older state.
            gameObject.GetComponent<FjCaozuo>().enabled = false;
            gameObject.GetComponent<FjAnimation>().enabled = false;
            gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
            // Only the iteration where i equals num does any work, so this acts on pos[num] alone.
            for (int i = 0; i < pos.Length; i++)
            {
                if (num == i)
                {
                    // Counts as arrived within 2 units, which is 4 when squared. Otherwise the
                    // agent walks toward the waypoint.
                    if (Vector3.SqrMagnitude(gameObject.transform.position - pos[i].transform.position) < 2 * 2)
                    {
                        #region 待机
                        // Idle pause. The agent is stopped and the idle clip plays, and num
                        // advances only on a frame where the clip time passes the near-end
                        // threshold. On the next frame the new pos[num] is out of reach, so
                        // walking resumes.
                        if (suiji < 4)
                        {
                            // Chooses the idle clip from wuqinum (1 or any other value) and the
                            // FjAnimation girl flag, which adds the "mm" suffix.
                            string daiji = "jian_daiji";
                            if (gameObject.GetComponent<FjAttack>().wuqinum == 1)
                            {
                                if (gameObject.GetComponent<FjAnimation>().girl == false)
                                {
                                    daiji = "jian_daiji";
                                }
                                else
                                {
                                    daiji = "jian_daijimm";
                                }
                            }
                            else
                            {
                                if (gameObject.GetComponent<FjAnimation>().girl == false)
                                {
                                    daiji = "beiwuqi_daiji";
                                }
                                else
                                {
                                    daiji = "beiwuqi_daijimm";
                                }
                            }
                            // Disabled during the pause so the agent stops moving while the idle
                            // clip plays.
                            gameObject.GetComponent<NavMeshAgent>().enabled = false;
                            gameObject.GetComponent<Animation>().CrossFade(daiji, 0.2f);
                            // Clip speed is scaled by zhuangtai.shijianzanting. At 0 the clip time
                            // stops advancing, so the pause never ends and num stays put.
                            gameObject.GetComponent<Animation>()[daiji].speed = 0.88f * zhuangtai.shijianzanting;
                            // Threshold is the clip length minus 0.1 minus fps.ccyanchi. For
                            // example, a length of 2.0 with ccyanchi 0.05 means time must exceed
                            // 1.85.
                            if (gameObject.GetComponent<Animation>()[daiji].time > (gameObject.GetComponent<Animation>()[daiji].length - 0.1f - fps.ccyanchi))
                            {
                                // Back-and-forth stepping: at the last index it turns backward and
                                // at index 0 it turns forward. With four waypoints, the visit
                                // order is 0, 1, 2, 3, 2, 1, 0, 1.
                                if (i == (pos.Length - 1))
                                {
                                    fx = false;
                                }
                                if (i == 0)
                                {
                                    fx = true;
                                }
                                if (fx == true)
                                {
                                    num++;
                                }
                                else
                                {
                                    num--;
                                }
                            }
                        }
                        else if (suiji >= 4 && suiji < 7)
                        {
                            // Same pause as the branch above, but at speed 0.66 instead of 0.88.
                            // It lasts about 1.52 clip lengths of real time instead of about 1.14.
                            string daiji = "jian_daiji";
                            if (gameObject.GetComponent<FjAttack>().wuqinum == 1)
                            {
                                if (gameObject.GetComponent<FjAnimation>().girl == false)
                                {
                                    daiji = "jian_daiji";
                                }
                                else
                                {
                                    daiji = "jian_daijimm";
                                }
                            }
                            else
                            {
                                if (gameObject.GetComponent<FjAnimation>().girl == false)
                                {
                                    daiji = "beiwuqi_daiji";
                                }
                                else
                                {
                                    daiji = "beiwuqi_daijimm";
                                }
                            }
                            gameObject.GetComponent<NavMeshAgent>().enabled = false;
                            gameObject.GetComponent<Animation>().CrossFade(daiji, 0.2f);
                            // Slower playback here is the only difference from the suiji below 4
                            // branch.
                            gameObject.GetComponent<Animation>()[daiji].speed = 0.66f * zhuangtai.shijianzanting;
                            if (gameObject.GetComponent<Animation>()[daiji].time > (gameObject.GetComponent<Animation>()[daiji].length - 0.1f - fps.ccyanchi))
                            {
                                if (i == (pos.Length - 1))
                                {
                                    fx = false;
                                }
                                if (i == 0)
                                {
                                    fx = true;
                                }
                                if (fx == true)
                                {
                                    num++;
                                }
                                else
                                {
                                    num--;
                                }
                            }
                        }
                        else if (yizhizou == false)
                        {
                            // suiji of 7 or more without yizhizou steps to the next waypoint on
                            // the same back-and-forth rule, with no idle pause.
                            if (i == (pos.Length - 1))
                            {
                                fx = false;
                            }
                            if (i == 0)
                            {
                                fx = true;
                            }
                            if (fx == true)
                            {
                                num++;
                            }
                            else
                            {
                                num--;
                            }
                        }
                        else
                        {
                            // yizhizou mode goes around in one direction: after the last index num
                            // returns to 0, so with three waypoints the order is 0, 1, 2, 0, 1.
                            if (i == (pos.Length - 1))
                            {
                                num = 0;
                            }
                            else
                            {
                                num++;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region 寻路
                        // Speed 6.6 is scaled by zhuangtai.shijianzanting like the clips. The
                        // agent is enabled before SetDestination because Unity only accepts that
                        // call on an active agent.
                        gameObject.GetComponent<NavMeshAgent>().speed = 6.6f * zhuangtai.shijianzanting;
                        gameObject.GetComponent<NavMeshAgent>().enabled = true;
                        gameObject.GetComponent<NavMeshAgent>().SetDestination(pos[i].transform.position);
                        // Run clip chosen the same way as the idle clip: wuqinum 1 or not, and the
                        // girl flag for the "mm" variants.
                        string paopao = "najianpao";
                        if (gameObject.GetComponent<FjAttack>().wuqinum == 1)
                        {
                            if (gameObject.GetComponent<FjAnimation>().girl == false)
                            {
                                paopao = "najianpao";
                            }
                            else
                            {
                                paopao = "najianpaomm";
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<FjAnimation>().girl == false)
                            {
                                paopao = "beiwuqipao";
                            }
                            else
                            {
                                paopao = "beiwuqipaomm";
                            }
                        }
                        gameObject.GetComponent<Animation>().CrossFade(paopao, 0.2f);
                        gameObject.GetComponent<Animation>()[paopao].speed = 1 * zhuangtai.shijianzanting;
                        // Rewinds the run clip to 0 once its time passes its length, keeping it
                        // cycling while the agent walks.
                        if (gameObject.GetComponent<Animation>()[paopao].time > gameObject.GetComponent<Animation>()[paopao].length)
                        {
                            gameObject.GetComponent<Animation>()[paopao].time = 0;
                        }
                        // This value is read on the frame of arrival. With yizhizou it is 8, which
                        // routes to the wrap-around branch.
                        if (yizhizou == false)
                        {
                            if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                            {
                                suiji = 4;
                            }
                            else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                            {
                                suiji = Random.Range(0, 7);
                            }
                            else
                            {
                                suiji = Random.Range(0, 10);
                            }
                            suiji = 4;
                        }
                        else
                        {
                            suiji = 8;
                        }
                        #endregion
                    }
                }
            }
            // Zeroed on every patrol frame, so each new engagement starts its disengage timer from
            // 0.
            tuolizhandoutime = 0f;
        }
        else
        {
            #region 执行寻路
            // Combat branch. Movement and animation pass back to FjCaozuo and FjAnimation.
            gameObject.GetComponent<FjCaozuo>().enabled = true;
            gameObject.GetComponent<FjAnimation>().enabled = true;
            // In the die state the agent is left as it is, since xunlu_target drives it only in
            // that state. In every other state the agent is switched off here.
            if (gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.die)
            {
                #region 假死没有寻路
                #endregion
            }
            else
            {
                gameObject.GetComponent<NavMeshAgent>().enabled = false;
            }
            // A cleared target sends the fighter back to patrol on the next frame. None of the
            // checks below run without a target.
            if (gameObject.GetComponent<FjCaozuo>().target == null)
            {
                xunluopd = true;
            }
            else
            {
                //非攻击状态
                if (Vector3.SqrMagnitude(gameObject.GetComponent<FjCaozuo>().target.position - gameObject.transform.position) > 249.64f)
                {
                    // Beyond 25.8 units (665.64 squared) and not attacking, the timer jumps to 8.
                    // It already exceeds 3.58 on the same frame, so patrol resumes at once.
                    if (Vector3.SqrMagnitude(gameObject.GetComponent<FjCaozuo>().target.position - gameObject.transform.position) > 665.6399f)
                    {
                        if (gameObject.GetComponent<FjAnimation>().state != FjAnimation.Hero_State.attack)
                        {
                            //单独脱离战斗
                            tuolizhandoutime = 8;
                        }
                    }
                    #region 复制的脱离战斗
                    // Between 15.8 and 25.8 units the timer grows by 1.8 per second. Starting from
                    // 0, it passes 3.58 after about 1.99 seconds of staying in that band.
                    tuolizhandoutime += Time.deltaTime * 1.8f;
                    if (tuolizhandoutime > 3.58f)
                    {
                        //瞬间脱离战斗
                        xunluopd = true;
                    }
                    #endregion
                }
                else
                {
                    // Within 15.8 units the timer falls by 1 per second and is clamped at 0. A
                    // short trip outside the band does not add up over later ones.
                    if (tuolizhandoutime > 0)
                    {
                        tuolizhandoutime -= Time.deltaTime;
                    }
                    else
                    {
                        tuolizhandoutime = 0;
                    }
                }
                #region 脱离战斗
                // Outside the attack state, the fighter returns to patrol in three cases. The
                // first is a dead TufuHit or ShixueHit target. The second is a target whose
                // PersonAnimation_nan1 is enabled, whose PersonHit_nan1 is die or die1, and whose
                // matching death clip is past 1.5 seconds. The third is an inactive target.
                // Because && binds tighter than ||, each clause stands on its own.
                if (gameObject.GetComponent<FjCaozuo>().target.GetComponent<TufuHit>() && gameObject.GetComponent<FjCaozuo>().target.GetComponent<TufuHit>().life <= 0 && gameObject.GetComponent<FjAnimation>().state != FjAnimation.Hero_State.attack                    //非攻击状态
                    || gameObject.GetComponent<FjCaozuo>().target.GetComponent<ShixueHit>() && gameObject.GetComponent<FjCaozuo>().target.GetComponent<ShixueHit>().life <= 0 && gameObject.GetComponent<FjAnimation>().state != FjAnimation.Hero_State.attack
                    || gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled
                    && gameObject.GetComponent<FjAnimation>().state != FjAnimation.Hero_State.attack //不是攻击状态
                    //角色死
                    && gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && gameObject.GetComponent<FjCaozuo>().target.GetComponent<Animation>()["siwang_quan"].time > 1.5f

                    || gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled
                    && gameObject.GetComponent<FjAnimation>().state != FjAnimation.Hero_State.attack //不是攻击状态
                    //角色死
                    && gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && gameObject.GetComponent<FjCaozuo>().target.GetComponent<Animation>()["siwang1"].time > 1.5f
                    || gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled
                    && gameObject.GetComponent<FjAnimation>().state != FjAnimation.Hero_State.attack //不是攻击状态
                    //角色死
                    && gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && gameObject.GetComponent<FjCaozuo>().target.GetComponent<Animation>()["siwang2"].time > 1.5f

                    || !gameObject.GetComponent<FjCaozuo>().target.gameObject.activeSelf
                    )
                {
                    xunluopd = true;
                }
                // Same death checks, but for a fighter mid-attack, and also covering FjHit targets
                // whose death clip is past 1.8 seconds. Instead of returning to patrol at once, it
                // first puts FjAttack into miss, then waits for the "duoshan" clip.
                if (gameObject.GetComponent<FjCaozuo>().target.GetComponent<TufuHit>() && gameObject.GetComponent<FjCaozuo>().target.GetComponent<TufuHit>().life <= 0 && gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack
                    || gameObject.GetComponent<FjCaozuo>().target.GetComponent<ShixueHit>() && gameObject.GetComponent<FjCaozuo>().target.GetComponent<ShixueHit>().life <= 0 && gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack
                    || gameObject.GetComponent<FjCaozuo>().target.GetComponent<FjHit>() && gameObject.GetComponent<FjCaozuo>().target.GetComponent<FjHit>().life <= 0 && gameObject.GetComponent<FjCaozuo>().target.GetComponent<Animation>()["siwang_quan"].time > 1.8f && gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack
                    || gameObject.GetComponent<FjCaozuo>().target.GetComponent<FjHit>() && gameObject.GetComponent<FjCaozuo>().target.GetComponent<FjHit>().life <= 0 && gameObject.GetComponent<FjCaozuo>().target.GetComponent<Animation>()["siwang1"].time > 1.8f && gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack
                    //角色死亡
                    || gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled
                    && gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack && gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && gameObject.GetComponent<FjCaozuo>().target.GetComponent<Animation>()["siwang_quan"].time > 1.5f

                    || gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled
                    && gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack && gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && gameObject.GetComponent<FjCaozuo>().target.GetComponent<Animation>()["siwang1"].time > 1.5f
                    || gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled
                    && gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack && gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && gameObject.GetComponent<FjCaozuo>().target.GetComponent<Animation>()["siwang2"].time > 1.5f)
                {
                    //攻击状态的脱离战斗
                    if (gameObject.GetComponent<FjAttack>().state != FjAttack.Hero_Attack.miss)
                    {
                        // Set once. On later frames the else branch watches the "duoshan" clip
                        // until it nears its end.
                        gameObject.GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                        //方向随机
                        int msuiji = Random.Range(0, 4);
                        // msuiji is 0 to 3, and each value picks one of the four missfx strings,
                        // so each direction has one chance in four.
                        if (msuiji == 0)
                        {
                            gameObject.GetComponent<FjAttack>().missfx = "qian";
                        }
                        else if (msuiji == 1)
                        {
                            gameObject.GetComponent<FjAttack>().missfx = "hou";
                        }
                        else if (msuiji == 2)
                        {
                            gameObject.GetComponent<FjAttack>().missfx = "zuo";
                        }
                        else if (msuiji == 3)
                        {
                            gameObject.GetComponent<FjAttack>().missfx = "you";
                        }
                    }
                    else
                    {
                        // Returns to patrol when "duoshan" is within 0.58 plus fps.ccyanchi of its
                        // end. For example, a length of 1.2 with ccyanchi 0 needs time above 0.62.
                        if (gameObject.GetComponent<Animation>()["duoshan"].time > (gameObject.GetComponent<Animation>()["duoshan"].length - 0.58f - fps.ccyanchi))
                        {
                            xunluopd = true;
                        }
                    }
                }
                #endregion

                // Squared distance to fj for the two switch branches, compared against 8.8 squared
                // (77.44) and 11.8 squared (139.24).
                float distance = Vector3.SqrMagnitude(fj.transform.position - gameObject.transform.position);
                #region 角斗士的追踪
                // Only an ainum 3 fighter already fighting something other than fj can use this
                // branch. It also needs fj within 8.8 units, biangou and biandagou clear, and a
                // positive guai.DirClose from the main camera.
                if (distance < 77.44f //8.8
                  && gameObject.GetComponent<FjCaozuo>().target.gameObject != fj && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3
                  && !zhuangtai.biangou
                  && !zhuangtai.biandagou
                  && guai.DirClose(Camera.main.gameObject.transform, gameObject.transform) > 0) //且怪物必须显示在玩家正面
                {
                    // Grows only while the condition holds, but is not cleared when it stops
                    // holding. The switch to fj comes after fjchouhentimesuiji seconds in total,
                    // for example 7.3 seconds.
                    fjchouhentime += Time.deltaTime;
                    if (fjchouhentime > fjchouhentimesuiji)
                    {
                        fjchouhentime = 0;
                        gameObject.GetComponent<FjCaozuo>().target = fj.transform;
                        gameObject.GetComponent<FjAnimation>().target = fj.transform;
                        gameObject.GetComponent<FjHit>().nan1 = fj.transform;
                    }
                }
                #endregion
                #region 守卫者的追踪
                else if (distance < 139.24f //11.8
                    && gameObject.GetComponent<FjCaozuo>().target.gameObject != fj && zhuangtai.life_nan1 < 0 
                    && !zhuangtai.biangou
                    && !zhuangtai.biandagou
                || distance < 77.44f //8.8
                    && gameObject.GetComponent<FjCaozuo>().target.gameObject != fj && zhulinroubo_luoji.shouweizhanji == zhuangtai.zhulin_zhanji
                    && !zhuangtai.biangou
                    && !zhuangtai.biandagou
                    && zhuangtai.hard != 1)
                {
                    // Reached only when the ainum 3 branch's condition is false, and it shares its
                    // timer. It applies within 11.8 units while zhuangtai.life_nan1 is negative,
                    // or within 8.8 units when shouweizhanji equals zhulin_zhanji on any
                    // difficulty but 1. Either way, the target must not be fj and biangou and
                    // biandagou must be clear.
                    fjchouhentime += Time.deltaTime * 1f;
                    if (fjchouhentime > fjchouhentimesuiji)
                    {
                        fjchouhentime = 0;
                        gameObject.GetComponent<FjCaozuo>().target = fj.transform;
                        gameObject.GetComponent<FjAnimation>().target = fj.transform;
                        gameObject.GetComponent<FjHit>().nan1 = fj.transform;
                    }
                }
                #endregion
            }
            #endregion
        }

        #region 难度增加
        // Runs once per level, guarded by the hard flags. Level 1 rolls zhuangbeidengji 0 to 2 and
        // sets wuqidengji 1. Level 4 rolls 3 to 4 and wuqidengji 2 to 3. Level 6 rolls 5 to 7 and
        // wuqidengji 4 to 5. Other levels change nothing. Going from 1 to 4 to 6 applies each
        // level once, and returning to a level does not apply it again.
        if (zhuangtai.hard == 1 && !hard1pd)
        {
            hard1pd = true;
            // Only fighters without a skin (pifunum 0) get a new zhuangbeidengji. Skinned fighters
            // still get the weapon level.
            if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().pifunum == 0)
            {
                int suijipzz = Random.Range(0, 3);
                if (suijipzz == 0)
                {
                    gameObject.GetComponent<zhuangtai_zhuangbei_renji>().zhuangbeidengji = 0;
                }
                else if (suijipzz == 1)
                {
                    gameObject.GetComponent<zhuangtai_zhuangbei_renji>().zhuangbeidengji = 1;
                }
                else if (suijipzz == 2)
                {
                    gameObject.GetComponent<zhuangtai_zhuangbei_renji>().zhuangbeidengji = 2;
                }
            }
            //武器效果
            gameObject.GetComponent<zhuangtai_zhuangbei_renji>().wuqidengji = 1;

        }
        else if (zhuangtai.hard == 4 && !hard4pd)
        {
            hard4pd = true;
            if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().pifunum == 0)
            {
                // Random.Range(0, 2) returns 0 or 1, giving an even split between levels 3 and 4.
                int suijipzz = Random.Range(0, 2);
                if (suijipzz == 0)
                {
                    gameObject.GetComponent<zhuangtai_zhuangbei_renji>().zhuangbeidengji = 3;
                }
                else if (suijipzz == 1)
                {
                    gameObject.GetComponent<zhuangtai_zhuangbei_renji>().zhuangbeidengji = 4;
                }
            }
            //武器效果
            int suijiw = Random.Range(0, 2);
            // suijiw is 0 or 1, so wuqidengji becomes 2 or 3 with equal chance.
            if (suijiw == 0)
            {
                gameObject.GetComponent<zhuangtai_zhuangbei_renji>().wuqidengji = 2;
            }
            else if (suijiw == 1)
            {
                gameObject.GetComponent<zhuangtai_zhuangbei_renji>().wuqidengji = 3;
            }
        }
        else if (zhuangtai.hard == 6 && !hard6pd)
        {
            hard6pd = true;
            if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().pifunum == 0)
            {
                // suijipzz is 0 to 2, picking zhuangbeidengji 5, 6 or 7 with equal chance.
                int suijipzz = Random.Range(0, 3);
                if (suijipzz == 0)
                {
                    gameObject.GetComponent<zhuangtai_zhuangbei_renji>().zhuangbeidengji = 5;
                }
                else if (suijipzz == 1)
                {
                    gameObject.GetComponent<zhuangtai_zhuangbei_renji>().zhuangbeidengji = 6;
                }
                else if (suijipzz == 2)
                {
                    gameObject.GetComponent<zhuangtai_zhuangbei_renji>().zhuangbeidengji = 7;
                }
            }
            //武器效果
            int suijiw = Random.Range(0, 2);
            // suijiw is 0 or 1, so wuqidengji becomes 4 or 5 with equal chance.
            if (suijiw == 0)
            {
                gameObject.GetComponent<zhuangtai_zhuangbei_renji>().wuqidengji = 4;
            }
            else if (suijiw == 1)
            {
                gameObject.GetComponent<zhuangtai_zhuangbei_renji>().wuqidengji = 5;
            }
        }
        #endregion
    }
    #region 执行追踪
    /// <summary>
    /// Does anything only while FjAnimation is in the die state. It then enables the agent, sets
    /// speed 6.6 times shijianzanting, heads for FjCaozuo.target and plays the matching run clip.
    /// The target must be non-null, or the position read throws.
    /// </summary>
    public void xunlu_target()
    {
        if (gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.die)
        {
            gameObject.GetComponent<NavMeshAgent>().enabled = true;
            gameObject.GetComponent<NavMeshAgent>().speed = 6.6f * zhuangtai.shijianzanting;
            gameObject.GetComponent<NavMeshAgent>().enabled = true;
            gameObject.GetComponent<NavMeshAgent>().SetDestination(gameObject.GetComponent<FjCaozuo>().target.position);
            // Same clip choice and rewinding as the patrol walk: wuqinum 1 or not, plus the girl
            // flag.
            string paopao = "najianpao";
            if (gameObject.GetComponent<FjAttack>().wuqinum == 1)
            {
                if (gameObject.GetComponent<FjAnimation>().girl == false)
                {
                    paopao = "najianpao";
                }
                else
                {
                    paopao = "najianpaomm";
                }
            }
            else
            {
                if (gameObject.GetComponent<FjAnimation>().girl == false)
                {
                    paopao = "beiwuqipao";
                }
                else
                {
                    paopao = "beiwuqipaomm";
                }
            }
            gameObject.GetComponent<Animation>().CrossFade(paopao, 0.2f);
            gameObject.GetComponent<Animation>()[paopao].speed = 1 * zhuangtai.shijianzanting;
            // Rewinds the run clip to 0 once its time passes its length, so it keeps cycling while
            // this method is called.
            if (gameObject.GetComponent<Animation>()[paopao].time > gameObject.GetComponent<Animation>()[paopao].length)
            {
                gameObject.GetComponent<Animation>()[paopao].time = 0;
            }
        }
    }

    /// <summary>
    /// Performs the same once-per-level equipment roll as the end of Update, with the same hard
    /// flags. Calling it applies the current level at once, and Update then finds the flag set and
    /// skips that level.
    /// </summary>
    public void suijizhuangbei()
    {
        #region 难度增加
        if (zhuangtai.hard == 1 && !hard1pd)
        {
            hard1pd = true;
            if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().pifunum == 0)
            {
                // suijipzz is 0 to 2, mapping to zhuangbeidengji 0, 1 or 2, and only for fighters
                // with pifunum 0.
                int suijipzz = Random.Range(0, 3);
                if (suijipzz == 0)
                {
                    gameObject.GetComponent<zhuangtai_zhuangbei_renji>().zhuangbeidengji = 0;
                }
                else if (suijipzz == 1)
                {
                    gameObject.GetComponent<zhuangtai_zhuangbei_renji>().zhuangbeidengji = 1;
                }
                else if (suijipzz == 2)
                {
                    gameObject.GetComponent<zhuangtai_zhuangbei_renji>().zhuangbeidengji = 2;
                }
            }
            //武器效果
            gameObject.GetComponent<zhuangtai_zhuangbei_renji>().wuqidengji = 1;

        }
        else if (zhuangtai.hard == 4 && !hard4pd)
        {
            hard4pd = true;
            if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().pifunum == 0)
            {
                // Two outcomes only: zhuangbeidengji 3 or 4.
                int suijipzz = Random.Range(0, 2);
                if (suijipzz == 0)
                {
                    gameObject.GetComponent<zhuangtai_zhuangbei_renji>().zhuangbeidengji = 3;
                }
                else if (suijipzz == 1)
                {
                    gameObject.GetComponent<zhuangtai_zhuangbei_renji>().zhuangbeidengji = 4;
                }
            }
            //武器效果
            int suijiw = Random.Range(0, 2);
            if (suijiw == 0)
            {
                gameObject.GetComponent<zhuangtai_zhuangbei_renji>().wuqidengji = 2;
            }
            else if (suijiw == 1)
            {
                gameObject.GetComponent<zhuangtai_zhuangbei_renji>().wuqidengji = 3;
            }
        }
        else if (zhuangtai.hard == 6 && !hard6pd)
        {
            hard6pd = true;
            if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().pifunum == 0)
            {
                // Three outcomes: zhuangbeidengji 5, 6 or 7.
                int suijipzz = Random.Range(0, 3);
                if (suijipzz == 0)
                {
                    gameObject.GetComponent<zhuangtai_zhuangbei_renji>().zhuangbeidengji = 5;
                }
                else if (suijipzz == 1)
                {
                    gameObject.GetComponent<zhuangtai_zhuangbei_renji>().zhuangbeidengji = 6;
                }
                else if (suijipzz == 2)
                {
                    gameObject.GetComponent<zhuangtai_zhuangbei_renji>().zhuangbeidengji = 7;
                }
            }
            //武器效果
            int suijiw = Random.Range(0, 2);
            if (suijiw == 0)
            {
                gameObject.GetComponent<zhuangtai_zhuangbei_renji>().wuqidengji = 4;
            }
            else if (suijiw == 1)
            {
                gameObject.GetComponent<zhuangtai_zhuangbei_renji>().wuqidengji = 5;
            }
        }
        #endregion
    }
    #endregion
}
