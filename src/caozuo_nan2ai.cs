/*
 * Per-frame AI that drives the PersonAnimation_nan2 and PersonAttack_nan2 components on the same
 * object toward that component's target_guai. Each frame it first holds zhuangtai.nuqi_nan2 from
 * rising above the value sampled at the start of a one-second window. It then stops early for
 * several game, life and animation conditions. Otherwise it picks run, idle, jump or attack states
 * from the distance to the target. attackbool is a shared timer that drains while the target is in
 * range and opens the attack phase once it drops below zero. attack_AI1_num is a step counter
 * shared by all attack_AI helpers; when it runs out it resets to 6 and refills attackbool to 3.
 */
using UnityEngine;

public class caozuo_nan2ai : MonoBehaviour
{
    /// <summary>
    /// Public flag that changes two paths: how the character approaches a far target, and whether
    /// the airborne-target and shared-target checks run in the attack phase.
    /// </summary>
    public bool pkboss=false;//是否为pk boss
    /// <summary>
    /// Phase timer. It only drains (0.5 per second) while the target is within yyy. When it is
    /// below zero, the attack block runs. Taking a hit sets it to 1, and a finished combo sets it
    /// to 3, so the wait before attacking again is about 2 s or 6 s in range.
    /// </summary>
    float attackbool = 1;
    /// <summary>
    /// Step counter shared by attack_AI1, attack_AI2, attack_AIkong and attack_AI3. Each counts it
    /// down and picks moves at particular values, and resets it to 6 once it has gone below zero.
    /// </summary>
    int attack_AI1_num = 6;
    /// <summary>
    /// Value of zhuangtai.nuqi_nan2 recorded at the start of the current one-second window.
    /// </summary>
    private float nuqi_nan2_old; 
    /// <summary>
    /// Window timer. Zero means a new window starts on this frame; it counts up by deltaTime until
    /// past 1 second.
    /// </summary>
    private float nuqiyanzhengtime;
    /// <summary>
    /// Cycles 0 → 1 → 2 → 0, one step per eligible frame in the 2 to 5 distance band, choosing
    /// which move that frame tries.
    /// </summary>
    private float ai_dongzuo_pd;
    /// <summary>
    /// Counts successive attack-phase frames skipped because the guai object's target is already
    /// aimed at the same target_guai. The skip only happens while it is below 10.
    /// </summary>
    private int xuanguainum;
    /// <summary>
    /// Integer 0..9 rolled when not already attacking. It is kept through an ongoing attack so the
    /// same combo helper keeps being called.
    /// </summary>
    private float attackzhonglei_suiji;
    public GameObject guai;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        //刷新怒气
        if (nuqiyanzhengtime == 0)
        {
            // Starts the window: the timer leaves zero, so this branch and the sample below run
            // only once per window.
            nuqiyanzhengtime += Time.deltaTime;
            // Example: it samples 50, nuqi rises to 70 within the second, and when the window
            // closes it is set back to 50. A drop to 30 is kept, because only increases are
            // undone.
            nuqi_nan2_old = zhuangtai.nuqi_nan2;
        }
        if (nuqiyanzhengtime > 1)
        {
            if (zhuangtai.nuqi_nan2 > nuqi_nan2_old)
            {
                zhuangtai.nuqi_nan2 = nuqi_nan2_old;
            }
            nuqiyanzhengtime = 0;
        }
        if (nuqiyanzhengtime != 0) {
            nuqiyanzhengtime += Time.deltaTime;
        }
        // Null check before reading the name. Targeting the object named xiashi_lianxi stops all
        // AI for this frame.
        if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai)
        {
            if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name == "xiashi_lianxi")
            {
                return;
            }
        }
        if (shuaguai.danrenstatic)
        {
            return;
        }

        //kaichang开场
        if (BossCaozuo.kaichangpd)
        {
            return;
        }
        //sifangfashu 死亡
        if (zhuangtai.life_nan2 <= 0)
        {
            return;
        }
        //正在强制表演，不能ai
        if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
        {
            return;
        }
        //===ai动作
        if (gameObject.GetComponent<caozuo_nan2>().enabled)
        {
            // Same-type lookup: this disables this component itself whenever caozuo_nan2 on the
            // object is enabled.
            gameObject.GetComponent<caozuo_nan2ai>().enabled = false;
        }
        //===是否是多人模式
        if (maincc.gamenum == 3)//多人模式没有ai
        {
            this.enabled = false;
        }

        // Being hit re-arms the approach phase (attackbool 1) and restarts the combo counter, so a
        // combo does not resume halfway after the hit.
        if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.hit)//受击动作
        {
            attackbool = 1;
            attack_AI1_num = 6;//针对于AI2
            return;
        }
        if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.jumpqitiao)//大跳
        {
            return;
        }

        if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.jumpluodi)//大跳
        {
            return;
        }
        //===buffer动作，不能ai
        if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.miss)
        {
            return;
        }
        // Distance threshold between approaching and in-range behaviour. It is 8 by default and 10
        // for targets named hit_youshou or hit_zuoshou.
        float yyy = 8;
        if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai != (Camera.main).transform)
        {
            if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai != null)
            {
                // Straight 3D distance, so height difference counts. For example, a target 6 away
                // horizontally and 6 higher gives about 8.49, which is beyond the default 8.
                float xxx = Vector3.Distance(gameObject.GetComponent<PersonAnimation_nan2>().target_guai.position,
                                        gameObject.transform.position);
                if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name == "hit_youshou" ||
                    gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name == "hit_zuoshou")
                {
                    yyy = 10;
                }
                if (xxx > yyy)
                {
                    if (attackbool > 0)
                    {
                        // Preset attack0 is set every approach frame while attackbool is still
                        // positive.
                        gameObject.GetComponent<PersonAttack_nan2>().state_yushe = PersonAttack_nan2.Hero_Attack_yushe.attack0;

                        if (!gameObject.GetComponent<PersonAttack_nan2>().attackLockjn)
                        {
                            if (pkboss)//pk boss
                            {
                                // xxx is already above yyy (at least 8) here, so this test passes.
                                // The run is then gated only by the target being less than 4 units
                                // higher.
                                if (Vector3.Distance(gameObject.GetComponent<PersonAnimation_nan2>().target_guai.position,
                                        gameObject.transform.position) > 4)
                                {
                                    if(gameObject.GetComponent<PersonAnimation_nan2>().target_guai.position.y-
                                        gameObject.transform.position.y<4){
                                        //冲锋
                                        gameObject.GetComponent<PersonAnimation_nan2>().attackzhuan();
                                        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.run;
                                    }
                                }
                                else
                                {
                                    gameObject.GetComponent<PersonAnimation_nan2>().attackzhuan();
                                    gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.run;
                                }
                            }
                            else//一般情况
                            {
                                //冲锋
                                if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai.GetComponent<CharacterController>().isGrounded) {
                                    gameObject.GetComponent<PersonAnimation_nan2>().attackzhuan();
                                    gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.run;
                                } else {
                                    // For an airborne target it runs only when both the x and the
                                    // z offsets exceed 1. If it is nearly overhead on either axis,
                                    // it stands idle instead of running under it.
                                    if (Mathf.Abs (gameObject.transform.position.x - gameObject.GetComponent<PersonAnimation_nan2> ().target_guai.position.x) > 1f) {
                                        if (Mathf.Abs (gameObject.transform.position.z - gameObject.GetComponent<PersonAnimation_nan2> ().target_guai.position.z) > 1f) {
                                            gameObject.GetComponent<PersonAnimation_nan2>().attackzhuan();
                                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.run;
                                        } else {
                                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
                                        }
                                    } else {
                                        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
                                    }
                                }
                            }
                        }
                    }
                }
                else//离伤害区域近或者在内部
                {
                    // The in-range drain: at 0.5 per second, attackbool 1 goes below zero after 2
                    // seconds and 3 after 6 seconds.
                    attackbool -= Time.deltaTime * 0.5f;
                    //===如果你打的是锤子
                    if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name == "ls")
                    {
                        // Dodge rule used for several named enemies: if the enemy is in its attack
                        // animation and its weapon BoxCollider is enabled, play attack with state
                        // miss and stop for this frame.
                        if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack &&
                            gameObject.GetComponent<PersonAnimation_nan2>().target_guai.GetComponent<ChuiziAttack>().wuqi.GetComponent<BoxCollider>().enabled == true)
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;//攻击动作
                            gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.miss;
                            return;
                        }
                    }
                    // A target named nvdaoshi matches this empty branch, so none of the other
                    // dodge checks in this chain run for it.
                    if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name == "nvdaoshi")
                    {
                    }
                    else if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name == "xiashi")
                    {

                        if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack &&
                            gameObject.GetComponent<PersonAnimation_nan2>().target_guai.GetComponent<JiankeAttack>().wuqi.GetComponent<BoxCollider>().enabled == true)
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;//攻击动作
                            gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.miss;
                            return;
                        }
                    }
                    else if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name == "xiaohuaiqing")
                    {
                        if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack &&
                            gameObject.GetComponent<PersonAnimation_nan2>().target_guai.GetComponent<TorveroAttack>().wuqi.GetComponent<BoxCollider>().enabled == true)
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;//攻击动作
                            gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.miss;
                            return;
                        }
                    }
                    else if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name == "fenggongzi")
                    {
                        if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack &&
                            gameObject.GetComponent<PersonAnimation_nan2>().target_guai.GetComponent<FenggongziAttack>().wuqi.GetComponent<BoxCollider>().enabled == true)
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;//攻击动作
                            gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.miss;
                            return;
                        }
                    }
                    else if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai.GetComponent<BossHit>())
                    {
                        // For a boss hit part, the attack and weapon state are read from the
                        // owning boss object, not from the part.
                        GameObject boss = gameObject.GetComponent<PersonAnimation_nan2>().target_guai.GetComponent<BossHit>().boss;
                        if (boss.GetComponent<BossAnimation>().state == BossAnimation.Hero_State.attack &&
                            boss.GetComponent<BossAttack>().wuqi.GetComponent<BoxCollider>().enabled == true)
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;//攻击动作
                            gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.miss;
                            return;
                        }
                    }
                }
                if (xxx < 2)
                {
                    if (gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.attack)
                    {
                        if (gameObject.GetComponent<CharacterController>().isGrounded)
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;//攻击动作
                            gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.miss;
                        }
                    }
                    return;
                }
                else//攻击AI
                {
                    // In the 2 to 5 band, each eligible frame advances ai_dongzuo_pd. Step 0
                    // dodges with a 5 in 10 chance, step 1 jumps with a 5 in 10 chance, and step 2
                    // always uses attack1. Random.Range with ints returns 0..9.
                    if (xxx < 5)
                    {
                        if (gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.attack)
                        {
                            if (gameObject.GetComponent<CharacterController>().isGrounded)
                            {

                                if (ai_dongzuo_pd == 0)
                                {
                                    ai_dongzuo_pd = 1;
                                    if (Random.Range(0, 10) < 5)
                                    {
                                        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;//攻击动作
                                        gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.miss;
                                    }
                                }
                                else if (ai_dongzuo_pd == 1)
                                {
                                    ai_dongzuo_pd = 2;
                                    if (Random.Range(0, 10) < 5)
                                    {
                                        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpqitiao;
                                    }
                                }
                                else
                                {
                                    ai_dongzuo_pd = 0;
                                    gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;//攻击动作
                                    gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack1;
                                }
                            }
                        }
                        // Still in the 2 to 5 band but airborne: air combo steps run unless an
                        // attack animation is already playing.
                        if (!gameObject.GetComponent<CharacterController>().isGrounded)
                        {
                            if (gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.attack)
                            {
                                attack_AIkong();
                            }
                        }
                    }
                }

                // This runs whenever attackbool is below zero, including from the far branch,
                // because nothing in the far branch returns.
                if (attackbool < 0)//攻击状态
                {
                    if (!pkboss)//如果不是pk boss模式（主要针对吓恶的几个Boss处理）
                    {
                        //===如果鸟人是空中就打人
                        //===边幅
                        //===鸟人坏蛋（预制体）
                        //===边幅坏蛋（预制体）
                        if ((gameObject.GetComponent<PersonAnimation_nan2>().target_guai.GetComponent<CharacterController>().isGrounded == false) &&
                            (gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name == "bianfu" || gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name == "niaoren_prefab" ||
                             gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name == "niaoren" || gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name == "bianfu_prefab" ||
                             gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name == "hit_tou"))
                        {
                            // Airborne flying-type targets within 7 get a jump, but only from a
                            // state that is not already jumping, landing, attacking or running.
                            // This is the whole attack phase for such targets, because of the
                            // return below.
                            if (xxx < 7)
                            {
                                if (gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.jumpqitiao &&
                                    gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.jumpdaiji &&
                                    gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.jumpluodi &&
                                    gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.attack &&
                                    gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.run)
                                {
                                    gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpqitiao;
                                }
                            }
                            return;
                        }

                        // Skips attacking while guai's target is already aimed at the same
                        // target_guai. The count rises per skipped frame, so after 10 in a row it
                        // attacks anyway. A differing target resets the count.
                        if (xuanguainum < 10 && guai.GetComponent<guai>() && guai.GetComponent<guai>().enabled)
                        {
                            if (guai.GetComponent<guai>().target.GetComponent<PersonAnimation_nan2>() != null)
                            {
                                if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai == guai.GetComponent<guai>().target.GetComponent<PersonAnimation_nan2>().target_guai)
                                {
                                    xuanguainum++;
                                    return;
                                }
                                else
                                {
                                    xuanguainum = 0;
                                }
                            }
                            else if (guai.GetComponent<guai>().target.GetComponent<PersonAnimation_nan2>() != null)
                            {
                                if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai == guai.GetComponent<guai>().target.GetComponent<PersonAnimation_nan2>().target_guai)
                                {
                                    xuanguainum++;
                                    return;
                                }
                                else
                                {
                                    xuanguainum = 0;
                                }
                            }else if (guai.GetComponent<guai>().target.GetComponent<PersonAnimation_nv1>() != null)
                            {
                                // The same shared-target check for a target that carries
                                // PersonAnimation_nv1.
                                if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai == guai.GetComponent<guai>().target.GetComponent<PersonAnimation_nv1>().target_guai)
                                {
                                    xuanguainum++;
                                    return;
                                }
                                else
                                {
                                    xuanguainum = 0;
                                }
                            }
                        }

                    }
                    if (gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.attack)
                    {
                        // The roll only happens when not attacking, so attackzhonglei_suiji stays
                        // fixed during an attack animation.
                        attackzhonglei_suiji = Random.Range(0, 10);
                    }
                    // A xiashi target flagged lianxichang only gets attackzhuan, with no combo
                    // step.
                    if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name == "xiashi" && gameObject.GetComponent<PersonAnimation_nan2>().target_guai.GetComponent<JiankeHit>().lianxichang)
                    {
                        gameObject.GetComponent<PersonAnimation_nan2>().attackzhuan();
                    }
                    else if (gameObject.GetComponent<CharacterController>().isGrounded)
                    {
                        // Rolls 0..7 (8 of 10) pick attack_AI2 and rolls 8..9 (2 of 10) pick
                        // attack_AI1.
                        if (attackzhonglei_suiji < 8) attack_AI2();
                        else if (attackzhonglei_suiji >= 8) attack_AI1();
                    }
                    else
                    {
                        // An airborne character always uses the air combo.
                        attack_AIkong();
                    }
                }
            }
        }
        else
        {
            // Camera-as-target case: attackzhuan, then idle.
            gameObject.GetComponent<PersonAnimation_nan2>().attackzhuan();
            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
        }
    }
    /// <summary>
    /// Holds the integer roll of attack_AI1 as a float; it is compared with whole numbers below.
    /// </summary>
    float attack_AI1_suiji;
    ///<summary>
    ///AI攻击组合1
    ///</summary>
    void attack_AI1()
    {
        // Each call forces the attack animation, even when attackLockjn blocks choosing a move.
        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;//攻击动作
        if (attack_AI1_num >= 0)
        {
            // Steps are counted only while attackLockjn is false, so locked frames do not use up
            // the combo.
            if (!gameObject.GetComponent<PersonAttack_nan2>().attackLockjn)
            {
                attack_AI1_num--;
                // Integer overload: it returns 0..6. Values 0 and 3 both give dmhuali2, so that
                // move comes up about 2 times in 7.
                attack_AI1_suiji = Random.Range(0, 7);
                if (attack_AI1_suiji == 0) {
                    gameObject.GetComponent<PersonAttack_nan2> ().state = PersonAttack_nan2.Hero_Attack.dmhuali2;
                } else if (attack_AI1_suiji == 1) {
                    gameObject.GetComponent<PersonAttack_nan2> ().state = PersonAttack_nan2.Hero_Attack.kongattack1;
                } else if (attack_AI1_suiji == 2) {
                    gameObject.GetComponent<PersonAttack_nan2> ().state = PersonAttack_nan2.Hero_Attack.attack2;
                } else if (attack_AI1_suiji == 3) {
                    gameObject.GetComponent<PersonAttack_nan2> ().state = PersonAttack_nan2.Hero_Attack.dmhuali2;
                } else if (attack_AI1_suiji == 4) {
                    gameObject.GetComponent<PersonAttack_nan2> ().state = PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi;
                } else if (attack_AI1_suiji == 5) {
                    gameObject.GetComponent<PersonAttack_nan2> ().state = PersonAttack_nan2.Hero_Attack.attack1;
                } else if (attack_AI1_suiji == 6) {
                    gameObject.GetComponent<PersonAttack_nan2> ().state = PersonAttack_nan2.Hero_Attack.dmhuali1;
                } else if (attack_AI1_suiji == 7) {
                    gameObject.GetComponent<PersonAttack_nan2> ().state = PersonAttack_nan2.Hero_Attack.kongattack2;
                }
            }
        }
        else
        {
            // Combo finished: the counter is restored and attackbool 3 gives about 6 seconds of
            // in-range waiting at the 0.5 per second drain.
            attack_AI1_num = 6;
            attackbool = 3;
        }
    }
    void attack_AI2()
    {
        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;//攻击动作
        if (attack_AI1_num >= 0)
        {
            if (!gameObject.GetComponent<PersonAttack_nan2>().attackLockjn)
            {
                // Trace from 6: unlocked calls take it to 5, 4, 3, then 2 (attack1), then 1
                // (attack2), then 0, then -1. The next call resets it. Steps that pick nothing
                // leave the attack state as it was.
                attack_AI1_num--;
                if (attack_AI1_num == 2)
                {
                    //====attack1
                    gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack1;
                }
                else if (attack_AI1_num == 1)
                {
                    gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack2;
                }
            }
        }
        else
        {
            // The reset happens on the call after the counter reaches -1, so the full cycle takes
            // 8 unlocked calls.
            attack_AI1_num = 6;
            attackbool = 3;
        }
    }
    void attack_AIkong()//空中
    {
        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;//攻击动作
        if (attack_AI1_num >= 0)
        {
            if (!gameObject.GetComponent<PersonAttack_nan2>().attackLockjn)
            {
                attack_AI1_num--;
                // Air combo on the same shared counter: kongattack1 at 2, kongattack2 at 1, and
                // kongattack1 again at 0.
                if (attack_AI1_num == 2)
                {
                    gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.kongattack1;//攻击动作
                }
                else if (attack_AI1_num == 1)
                {
                    gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.kongattack2;//攻击动作
                }
                else if (attack_AI1_num == 0)
                {
                    gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.kongattack1;//攻击动作
                }
            }
        }
        else
        {
            // Because the counter is shared, switching between ground and air combos continues the
            // same count rather than starting a new one.
            attack_AI1_num = 6;
            attackbool = 3;
        }
    }
    void attack_AI3()//黄太丘释放
    {
        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;//攻击动作
        if (attack_AI1_num >= 0)
        {
            if (!gameObject.GetComponent<PersonAttack_nan2>().attackLockjn)
            {
                attack_AI1_num--;
                // It counts down the same way and sets dazhao1_1 only when the counter reaches 0.
                if (attack_AI1_num == 0)
                {
                    gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.dazhao1_1;
                }
            }
        }
        else
        {
            // Same reset as the other helpers: the counter goes back to 6 and attackbool to 3.
            attack_AI1_num = 6;
            attackbool = 3;
        }
    }
}
