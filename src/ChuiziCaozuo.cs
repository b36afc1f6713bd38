/*
 * Decides each physics step what the boss does next by setting ChuiziAnimation.state and, for
 * attacks, ChuiziAttack.state. While hit, it counts toward either a counter-attack (when ChuiziHit
 * reports fangyushouji) or a houkongfan dodge. While attacking it only marks itself on the target
 * and waits, except during fangyu. It also waits in the jump states and while the target is in a
 * dazhao1 state. Otherwise distance picks the behaviour: charge from afar, a rare long-range
 * attack3, random strafing beyond 5 units, backing off inside 1.8, and timed melee in between.
 */
using UnityEngine;

public class ChuiziCaozuo : MonoBehaviour
{
    /// <summary>
    /// Its GameObject name selects which component types are read from it; sections without an lh
    /// case treat any name other than fj, qy and welnetro as the nan2 kind.
    /// </summary>
    public Transform target;//获取目标（可见事物的位置）
    public bool julijin;
    /// <summary>
    /// Strafe choice from 1.6 to 3.0, rerolled whenever paihuaitime passes its threshold.
    /// </summary>
    private float paihuaizitai = 0f;
    /// <summary>
    /// Seconds counted toward the next attack and compared with cc; the counter-attack and melee
    /// branches share it.
    /// </summary>
    private float attack1time = 0f;
    private float duoshantime = 0f;
    /// <summary>
    /// Attack delay in seconds. Start adds a difficulty bonus to the inspector value, e.g. 1
    /// becomes 3 at hard 1.
    /// </summary>
    public float cc;
    /// <summary>
    /// Starts at 3, already past some of the 2.5–3.4 s reroll thresholds, so the first reroll can
    /// come early.
    /// </summary>
    private float paihuaitime = 3f;
    // Use this for initialization
    void Start()
    {
        // hard values other than 1, 2 and 3 leave cc as set in the inspector.
        if (zhuangtai.hard == 1)//极限
        {
            cc = cc + 2f;
        }
        else if (zhuangtai.hard == 2)//正常
        {
            cc = cc + 1.1f;
        }
        else if (zhuangtai.hard == 3)//简单
        {
            cc = cc + 0.6f;
        }
    }

    void FixedUpdate()
    {
        if (gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.hit)
        {
            // Under fangyushouji the attack timer runs even while hit. Past cc it attacks: 7 of 10
            // draws pick attack1 with gongji01 rewound to 0, the other 3 pick attack3.
            if (gameObject.GetComponent<ChuiziHit>().state == ChuiziHit.Hero_Hit.fangyushouji)
            {
                attack1time += Time.deltaTime;
                if (attack1time > cc)
                {
                    if (Random.Range(0, 10) < 7)
                    {
                        gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.attack;
                        gameObject.GetComponent<ChuiziAttack>().state = ChuiziAttack.Hero_Attack.attack1;
                        gameObject.GetComponent<Animation>()["gongji01"].time = 0f;
                    }
                    else
                    {
                        gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.attack;
                        gameObject.GetComponent<ChuiziAttack>().state = ChuiziAttack.Hero_Attack.attack3;
                    }
                    attack1time = 0f;
                }
            }
            else
            {
                // Other hit kinds count toward a dodge. After 3 s the boss starts houkongfan,
                // unless the target is in dazhao1_1; then the timer isn't reset and the check
                // repeats each step.
                duoshantime += Time.deltaTime;
                if (duoshantime > 3f)
                {
                    if (target.name == "fj")
                    {
                        if (target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dazhao1_1)
                        {
                            gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.attack;
                            gameObject.GetComponent<ChuiziAttack>().state = ChuiziAttack.Hero_Attack.houkongfan;
                            duoshantime = 0f;
                        }
                    }
                    else if (target.name == "lh")
                    {
                        if (target.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.dazhao1_1)
                        {
                            gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.attack;
                            gameObject.GetComponent<ChuiziAttack>().state = ChuiziAttack.Hero_Attack.houkongfan;
                            duoshantime = 0f;
                        }
                    }
                    else if (target.name == "welnetro")
                    {
                        if (target.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.dazhao1_1)
                        {
                            gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.attack;
                            gameObject.GetComponent<ChuiziAttack>().state = ChuiziAttack.Hero_Attack.houkongfan;
                            duoshantime = 0f;
                        }
                    }
                    else if (target.name == "qy")
                    {
                        if (target.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.dazhao1_1)
                        {
                            gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.attack;
                            gameObject.GetComponent<ChuiziAttack>().state = ChuiziAttack.Hero_Attack.houkongfan;
                            duoshantime = 0f;
                        }
                    }
                }
            }
            return;
        }
        if (gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack)
        {
            // An fj target, or one reaching the final branch, gets this boss as target_guai once
            // its target_idletime exceeds 2 s.
            if (target.name == "fj")
            {
                if (target.GetComponent<caozuo_nan1>().target_idletime > 2f)
                {
                    target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
                }
            }
            else if (target.name == "qy")
            {
            }
            else if (target.name == "welnetro")
            {
            }
            else
            {
                if (target.GetComponent<caozuo_nan2>().target_idletime > 2f)
                {
                    target.GetComponent<PersonAnimation_nan2>().target_guai = gameObject.transform;
                }
            }
            // Only fangyu falls through, so during a block the logic below still runs and can
            // overwrite ChuiziAnimation.state.
            if (gameObject.GetComponent<ChuiziAttack>().state != ChuiziAttack.Hero_Attack.fangyu)
            {
                return;
            }
        }
        if (gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpdaiji)
        {
            return;
        }
        if (gameObject.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.jumpluodi)
        {
            return;
        }
        //当玩家使用【静止】这个技能时，boss的状态为固定的
        if (target.name == "fj")
        {
            if (target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
            {

                return;
            }
        }
        else if (target.name == "qy")
        {
            if (target.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dazhao1_1)
            {
                return;
            }
        }
        else if (target.name == "welnetro")
        {
            if (target.GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.dazhao1_1)
            {
                return;
            }
        }
        else
        {
            // For the nan2 kind every dazhao1 stage from 0 to 5 freezes the boss; the other
            // targets only check dazhao1_1.
            if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_0)
            {
                return;
            }
            if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
            {
                return;
            }
            if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
            {
                return;
            }
            if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
            {
                return;
            }
            if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
            {
                return;
            }
            if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_5)
            {
                return;
            }
        }
        float juli = Vector3.Distance(target.position, gameObject.transform.position);//获取玩家和怪的距离

        // Setting paihuaitime to 4 exceeds every 2.5–3.4 s threshold, so re-entering the strafe
        // band rolls a new choice at once.
        if (juli > 15)
        {
            paihuaitime = 4f;
            gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.runqiankuai;
        }
        else
        {
            // Random.Range(0,1000) > 995 holds only for 996–999, a 4 in 1000 chance per step, and
            // it also needs the target's CharacterController to be grounded.
            if (juli > 11 && juli < 12.5f && Random.Range(0,1000) >995 && target.gameObject.GetComponent<CharacterController>().isGrounded)
            {
                gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.attack;
                gameObject.GetComponent<ChuiziAttack>().state = ChuiziAttack.Hero_Attack.attack3;
                return;
            }
            if (juli > 5)
            {
                paihuaitime += Time.deltaTime;
                // The threshold is redrawn every step as 25–34 tenths of a second, since integer
                // Random.Range excludes its maximum.
                if (paihuaitime > Random.Range(25, 35) * 0.1f)
                {
                    paihuaitime = 0f;
                    // Gives 16–30 tenths. Below 1.7 picks runyou, under 1.9 runzuo, under 2
                    // runhou, under 2.9 runqian, else idle; a roll of 2.4 picks runqian.
                    paihuaizitai = Random.Range(16, 31) * 0.1f;
                }
                if (paihuaizitai < 1.7f)
                {
                    gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.runyou;
                }
                else if (paihuaizitai < 1.9f)
                {
                    gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.runzuo;
                }
                else if (paihuaizitai < 2f)
                {
                    gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.runhou;
                }
                else if (paihuaizitai < 2.9f)
                {
                    gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.runqian;
                }
                else
                {
                    gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.idle;
                }

            }

            else if (juli < 1.8f)
            {
                gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.runhou;

            }
            else
            {
                // The timer advances only while guai.guaiattack is false and drops to 0 whenever
                // it is true.
                if (!guai.guaiattack)
                {
                    attack1time += Time.deltaTime;
                }
                else
                {
                    attack1time = 0f;
                }
                // Past cc it picks attack1 (gongji01 rewound) or attack2 on a 5-in-10 draw; until
                // then it idles.
                if (attack1time > cc)
                {
                    if (Random.Range(0, 10) < 5)
                    {
                        gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.attack;
                        gameObject.GetComponent<ChuiziAttack>().state = ChuiziAttack.Hero_Attack.attack1;
                        gameObject.GetComponent<Animation>()["gongji01"].time = 0f;
                    }
                    else
                    {
                        gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.attack;
                        gameObject.GetComponent<ChuiziAttack>().state = ChuiziAttack.Hero_Attack.attack2;
                    }
                    attack1time = 0f;
                }
                else
                {
                    gameObject.GetComponent<ChuiziAnimation>().state = ChuiziAnimation.Hero_State.idle;
                }
            }
        }
    }
}
