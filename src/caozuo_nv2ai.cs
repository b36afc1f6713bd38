/*
 * Runs a character's combat AI by writing states into PersonAnimation_nv2 and PersonAttack_nv2 on
 * the same object. Each Update first keeps zhuangtai.nuqi_nv2 from ending a roughly one-second
 * window above its value at the window's start. It then leaves early for several states and global
 * flags. With a target set, it runs toward far targets, dodges when the target's weapon collider
 * is live, and idles or rarely strikes at close range. Once the attackbool gauge falls below 1, it
 * picks a combo from attack_AI2 or attack_AI1. The combo methods share one counter and refill the
 * gauge when a burst ends, so attacks come in bursts separated by pauses.
 */
using UnityEngine;
public class caozuo_nv2ai : MonoBehaviour
{
    /// <summary>
    /// Gauge that gates attacks; it drains by 0.5 per second while the target is within 23 units,
    /// and attacks start only below 1.0. A refill to 2.0 therefore gives a 2 s pause.
    /// </summary>
    private float attackbool = 2.0f;
    /// <summary>
    /// Counts down the moves left in the current combo. Both combo methods share it, and it
    /// restarts at 6 once it falls below 0.
    /// </summary>
    private int attack_AI1_num = 6;
    /// <summary>
    /// Snapshot of zhuangtai.nuqi_nv2 taken at the start of each check window.
    /// </summary>
    private float nuqi_nv2_old;
    /// <summary>
    /// Time spent in the check window; 0 means a new window starts next frame.
    /// </summary>
    private float nuqiyanzhengtime;
    /// <summary>
    /// Flips between 0 and 1 on each close-range frame, so the attack roll happens only every other
    /// frame.
    /// </summary>
    private float ai_dongzuo_pd;
    /// <summary>
    /// Counts consecutive frames on which attacking was skipped because guai's target shares this
    /// character's target; it resets to 0 when they differ.
    /// </summary>
    private int xuanguainum;
    private float attack_AI1_suiji;
    private float attackzhonglei_suiji;
    public GameObject guai;
    /// <summary>
    /// When true, the shared-target check against guai is skipped.
    /// </summary>
    public bool pkboss;

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // On the frame a window opens, the value is snapshotted; that frame also gets the
        // increment below, so the timer advances by 2*deltaTime.
        if (this.nuqiyanzhengtime == 0)
        {
            this.nuqiyanzhengtime += Time.deltaTime;
            this.nuqi_nv2_old = zhuangtai.nuqi_nv2;
        }
        // At the window's end, any rise is undone and any fall is kept. For example, a snapshot of
        // 50 that rose to 70 goes back to 50, while a fall to 30 stays at 30.
        if(this.nuqiyanzhengtime > 1.0f)
        {
            if (zhuangtai.nuqi_nv2 > this.nuqi_nv2_old)
            {
                zhuangtai.nuqi_nv2 = this.nuqi_nv2_old;
            }
            this.nuqiyanzhengtime = 0;
        }
        if (this.nuqiyanzhengtime != 0)
        {
            this.nuqiyanzhengtime += Time.deltaTime;
        }


        // The AI does nothing while the target is the object named "xiashi_lianxi".
        if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai)
        {
            if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.name == "xiashi_lianxi")
            {
                return;
            }
        }
        if (shuaguai.danrenstatic)
        {
            return;
        }
        if (zhuangtai.life_nv2 <= 0)
        {
            return;
        }
        // A running dazhao1_2 attack is never interrupted by the AI.
        if (this.gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dazhao1_2)
        {
            return;
        }
        // The caozuo_nv2 component and this AI are mutually exclusive. Disabling only stops later
        // Updates, so the rest of this frame still runs.
        if (this.gameObject.GetComponent<caozuo_nv2>().enabled == true)
        {
            this.gameObject.GetComponent<caozuo_nv2ai>().enabled = false;
        }
        if (maincc.gamenum == 3)
        {
            this.enabled = false;
        }
        // Being hit restarts the combo and sets the gauge to exactly 1.0, so the first drain after
        // recovery drops it below 1 and attacks can resume at once.
        if(this.gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.hit)
        {
            attackbool = 1.0f;
            attack_AI1_num = 6;
            return;
        }
        if (this.gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.jumpqitiao)
        {
            return;
        }
        if (this.gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.jumpdaiji)
        {
            return;
        }
        if (this.gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.jumpluodi)
        {
            return;
        }
        if (this.gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.miss)
        {
            return;
        }
        // There must be a target that is not the main camera's transform; otherwise the else
        // branch just calls attackzhuan and idles.
        if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai !=Camera.main.transform && this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            float juli = Vector3.Distance(this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.position, this.gameObject.transform.position);
            // Beyond 23 units the character runs and presets state_yushe to attack0, but only
            // while the gauge is positive and attackLockjn is clear.
            if (juli > 23.0f)
            {
                if (attackbool > 0.0f)
                {
                    this.gameObject.GetComponent<PersonAttack_nv2>().state_yushe = PersonAttack_nv2.Hero_Attack_yushe.attack0;
                    if (!this.gameObject.GetComponent<PersonAttack_nv2>().attackLockjn)
                    {
                        // attackzhuan is called only when the target's CharacterController is
                        // grounded.
                        if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
                        {
                            this.gameObject.GetComponent<PersonAnimation_nv2>().attackzhuan();
                        }
                        this.gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.run;
                    }
                }
            }
            else
            {
                // The gauge drains only inside 23 units. For example, from 2.0 it takes 2 s to
                // fall below 1.0.
                attackbool -= Time.deltaTime * 0.5f;
                // Dodge check per known enemy name: if the enemy's animation is attack and its
                // weapon BoxCollider is enabled, the state becomes attack/miss and the frame ends.
                // "nvdaoshi" has no check, and boss parts are resolved through BossHit.boss.
                if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.name == "ls")
                {
                    if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack)
                    {
                        if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<ChuiziAttack>().wuqi.GetComponent<BoxCollider>().enabled)
                        {
                            this.gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                            this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.miss;
                            return;
                        }
                    }
                }
                else if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.name == "nvdaoshi")
                {

                }
                else if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.name == "xiashi")
                {
                    if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack)
                    {
                        if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<JiankeAttack>().wuqi.GetComponent<BoxCollider>().enabled)
                        {
                            this.gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                            this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.miss;
                            return;
                        }
                    }
                }
                else if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.name == "xiaohuaiqing")
                {
                    if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack)
                    {
                        if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<TorveroAttack>().wuqi.GetComponent<BoxCollider>().enabled)
                        {
                            this.gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                            this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.miss;
                            return;
                        }
                    }
                }
                else if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.name == "fenggongzi")
                {
                    if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack)
                    {
                        if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<FenggongziAttack>().wuqi.GetComponent<BoxCollider>().enabled)
                        {
                            this.gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                            this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.miss;
                            return;
                        }
                    }
                }
                else if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<BossHit>())
                {
                    GameObject target_boss = this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<BossHit>().boss;
                    if (target_boss.GetComponent<BossAnimation>().state == BossAnimation.Hero_State.attack)
                    {
                        if (target_boss.GetComponent<BossAttack>().wuqi.GetComponent<BoxCollider>().enabled)
                        {
                            this.gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                            this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.miss;
                            return;
                        }
                    }
                }
            }

            // Inside 15 units the AI alternates frames between idle and a roll. Random.Range(0,
            // 1000) returns 0 to 999, and >900 keeps 901 to 999, which is 99 values or 9.9%.
            // Because the roll runs every other frame, attack3 starts on about 5% of these frames.
            if (juli < 15.0f)
            {
                this.gameObject.GetComponent<PersonAnimation_nv2>().attackzhuan();
                if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
                {
                    if (this.gameObject.GetComponent<PersonAnimation_nv2>().state != PersonAnimation_nv2.Hero_State.attack)
                    {
                        if (ai_dongzuo_pd == 0)
                        {
                            ai_dongzuo_pd = 1;
                            this.gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
                        }
                        else
                        {
                            ai_dongzuo_pd = 0;
                            if (Random.Range(0, 1000) > 900)
                            {
                                this.gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                                this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.attack3;
                            }
                            else
                            {
                                this.gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
                            }
                        }
                    }
                }
                else
                {
                    // Against an airborne target, the close-range code only idles and never starts
                    // a strike; attacks already running are left alone.
                    if (this.gameObject.GetComponent<PersonAnimation_nv2>().state != PersonAnimation_nv2.Hero_State.attack)
                    {
                        this.gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
                    }
                }
                    
            }
            // This block is reached once the gauge has drained below 1.0.
            if (attackbool < 1.0f)
            {
                // Airborne targets are attacked only if they are one of these five names; any
                // other airborne target ends the frame.
                if (!this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
                {
                    if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.name == "fenggongzi" || this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.name == "xiashi" || this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.name == "ls" || this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.name == "nvdaoshi" || this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai.name == "xiaohuaiqing")
                    {
                        
                    }
                    else
                    {
                        return;
                    }
                }
                // Shared-target avoidance. If guai's enabled guai component targets a character
                // whose target_guai matches this one's, the frame ends without attacking.
                if (pkboss == false)
                {
                    if (guai.GetComponent<guai>())
                    {
                        if (guai.GetComponent<guai>().enabled)
                        {
                            if (guai.GetComponent<guai>().target.GetComponent<PersonAnimation_nv2>() != null)
                            {
                                if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai == guai.GetComponent<guai>().target.GetComponent<PersonAnimation_nv2>().target_guai)
                                {
                                    xuanguainum += 1;
                                    return;
                                }
                                else
                                {
                                    xuanguainum = 0;
                                }
                            }
                            else if (guai.GetComponent<guai>().target.GetComponent<PersonAnimation_nan2>() != null)
                            {
                                if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai == guai.GetComponent<guai>().target.GetComponent<PersonAnimation_nan2>().target_guai)
                                {
                                    xuanguainum += 1;
                                    return;
                                }
                                else
                                {
                                    xuanguainum = 0;
                                }
                            }
                            else if (guai.GetComponent<guai>().target.GetComponent<PersonAnimation_nv2>() != null)
                            {
                                if (this.gameObject.GetComponent<PersonAnimation_nv2>().target_guai == guai.GetComponent<guai>().target.GetComponent<PersonAnimation_nv2>().target_guai)
                                {
                                    xuanguainum += 1;
                                    return;
                                }
                                else
                                {
                                    xuanguainum = 0;
                                }
                            }
                        }
                    }
                }

                


                // The combo type is re-rolled only when not already attacking, so a combo in
                // progress keeps its method. Random.Range(0, 10) gives 0 to 9: 0 to 7 (80%) pick
                // attack_AI2, and 8 or 9 (20%) pick attack_AI1.
                if (this.gameObject.GetComponent<PersonAnimation_nv2>().state != PersonAnimation_nv2.Hero_State.attack)
                {
                    attackzhonglei_suiji = Random.Range(0, 10);
                }
                if (attackzhonglei_suiji < 8)
                {
                    attack_AI2();
                }
                else if (attackzhonglei_suiji >= 8)
                {
                    attack_AI1();
                }
                
            }
        }
        else
        {
            this.gameObject.GetComponent<PersonAnimation_nv2>().attackzhuan();
            this.gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
        }
    }



    /// <summary>
    /// Random combo. Each call forces the attack state, and while the counter is 0 or more and
    /// attackLockjn is clear, it decrements and picks a random move. Starting from 6, that gives
    /// seven moves (6 down to -1), and the next call refills the counter to 6 and the gauge to 2.0.
    /// </summary>
    void attack_AI1()
    {

        this.gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
        if (attack_AI1_num >= 0)
        {
            if (!this.gameObject.GetComponent<PersonAttack_nv2>().attackLockjn)
            {
                attack_AI1_num -= 1;
                // Random.Range with int bounds excludes the max, so values run 0 to 6.
                attack_AI1_suiji = Random.Range(0, 7);
                if (attack_AI1_suiji == 0)
                {
                    this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.attack1;
                }
                else if (attack_AI1_suiji == 1)
                {
                    this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.attack3;
                }
                else if (attack_AI1_suiji == 2)
                {
                    this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.attack2;
                }
                else if (attack_AI1_suiji == 3)
                {
                    this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.miss;
                }
                else if (attack_AI1_suiji == 4)
                {
                    this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.attack4;
                }
                else if (attack_AI1_suiji == 5)
                {
                    this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.attack5;
                }
                else if (attack_AI1_suiji == 6)
                {
                    this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.dmhuali2;
                }
                else if (attack_AI1_suiji == 7)
                {
                    this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.dmhuali2;
                }
            }
        }
        else
        {
            attack_AI1_num = 6;
            attackbool = 2.0f;
        }

    }


    /// <summary>
    /// Fixed combo keyed on the counter after its decrement: 5, 4, 3, 2, 1 and 0 map to attack1
    /// through attack5 and then attack1. The call that takes 0 to -1 matches nothing and leaves the
    /// state as it is. The call after that refills the counter to 6 and the gauge to 2.0.
    /// </summary>
    void attack_AI2()
    {
        this.gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
        if (attack_AI1_num >= 0)
        {
            // While attackLockjn is set, the counter holds, so each move waits for the lock to
            // clear.
            if (!this.gameObject.GetComponent<PersonAttack_nv2>().attackLockjn)
            {
                attack_AI1_num -= 1;
                if (attack_AI1_num == 5)
                {
                    this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.attack1;
                }
                else if (attack_AI1_num == 4)
                {
                    this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.attack2;
                }
                else if (attack_AI1_num == 3)
                {
                    this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.attack3;
                }
                else if (attack_AI1_num == 2)
                {
                    this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.attack4;
                }
                else if (attack_AI1_num == 1)
                {
                    this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.attack5;
                }
                else if (attack_AI1_num == 0)
                {
                    this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.attack1;
                }
            }
        }
        else
        {
            attack_AI1_num = 6;
            attackbool = 2.0f;
        }
    }



    /// <summary>
    /// Counts down the shared counter and assigns dazhao1_1 only when it reaches 0. Its refill sets
    /// the gauge to 3.0, which gives a 4 s pause at 0.5 per second.
    /// </summary>
    void attack_AI3()
    {
        this.gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
        if (attack_AI1_num >= 0)
        {
            if (!this.gameObject.GetComponent<PersonAttack_nv2>().attackLockjn)
            {
                attack_AI1_num -= 1;
    
                    if (attack_AI1_num == 0)
                    {
                        this.gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.dazhao1_1;
                    }

            }
        }
        else
        {
            attack_AI1_num = 6;
            attackbool = 3.0f;
        }

    }
}
