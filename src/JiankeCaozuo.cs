/*
 * Each physics step this script picks the states on the JiankeAnimation and JiankeAttack
 * components of one character. The choice depends on its own JiankeHit state, its distance to
 * target, and the state of the target hero's components. The target's GameObject name ("fj", "lh",
 * "welnetro", "qy") decides which hero component types are read. FixedUpdate runs in a fixed
 * order: react while hit, keep or leave a running attack, hold still during the target's dazhao
 * states, move or attack by distance, then apply the guard reaction last. The timers attack1time,
 * duoshantime and paihuaitime carry over between steps, and attack1time is shared by the hit
 * branch and the close-range branch.
 */
using UnityEngine;

/// <summary>
/// The GameObject must also carry JiankeAnimation, JiankeAttack, JiankeHit and an Animation with a
/// clip named "gongji01", because every step looks these up with GetComponent.
/// </summary>
public class JiankeCaozuo : MonoBehaviour
{
    /// <summary>
    /// Must be assigned before the first physics step. A name outside the four checked gets no
    /// action in the hit branch, and the later branches read the nan2 components for it.
    /// </summary>
    public Transform target;
    public bool julijin;
    /// <summary>
    /// Holds the wander pose roll, from 1.6 to 3.0 in steps of 0.1. It starts at 0, which maps to
    /// runyou until the first roll.
    /// </summary>
    float paihuaizitai;
    /// <summary>
    /// This is the number of seconds attack1time must exceed before a close attack or counter
    /// fires.
    /// </summary>
    public float cc;
    float attack1time = 0;
    /// <summary>
    /// Counts seconds spent in any hit state other than fangyushouji; houkongfan needs more than 3.
    /// </summary>
    float duoshantime = 0;
    /// <summary>
    /// Starting at 3 puts the timer close to the wander thresholds of 2.5 to 3.4 s, so the first
    /// pose roll comes within a fraction of a second.
    /// </summary>
    float paihuaitime = 3;

    void Start()
    {
        // Start adds to the inspector value once. For a value of 1, cc becomes 3 for hard 1, 2 for
        // hard 2 and 1.5 for hard 3, and stays 1 for any other hard value.
        if (zhuangtai.hard == 1)
        {
            cc += 2f;
        }
        else if (zhuangtai.hard == 2)
        {
            cc += 1f;
        }
        else if (zhuangtai.hard == 3)
        {
            cc += 0.5f;
        }
    }

    /// <summary>
    /// Time.deltaTime read inside FixedUpdate returns the fixed step length, so every timer here
    /// counts physics time.
    /// </summary>
    void FixedUpdate()
    {
        // While hit, the character can only counter or break away. The return at the end of this
        // branch stops all later logic from running.
        if (gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.hit)
        {
            if (!gameObject.GetComponent<JiankeHit>().lianxichang)
            {
                // In the guarded-hit state the attack timer keeps running, so a counter follows
                // once cc seconds have passed.
                if (gameObject.GetComponent<JiankeHit>().state == JiankeHit.Hero_Hit.fangyushouji)
                {
                    attack1time += Time.deltaTime;
                    if (attack1time > cc)
                    {
                        // The integer Random.Range excludes its upper bound, so rolls of 0 to 9
                        // give attack1 for 7 of 10 results and attack3 for 3.
                        if (Random.Range(0, 10) < 7)
                        {
                            gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.attack;
                            gameObject.GetComponent<JiankeAttack>().state = JiankeAttack.Hero_Attack.attack1;
                            // Rewinds the gongji01 clip so attack1 plays from its first frame even
                            // if the clip was mid-play.
                            gameObject.GetComponent<Animation>()["gongji01"].time = 0;
                        }
                        else
                        {
                            gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.attack;
                            gameObject.GetComponent<JiankeAttack>().state = JiankeAttack.Hero_Attack.attack3;
                        }
                        attack1time = 0;
                    }
                }
                else
                {
                    // After 3 s, houkongfan fires unless the target is in dazhao1_1. In that case
                    // the timer stays above 3, and the move fires on the first step after the
                    // target leaves that state.
                    duoshantime += Time.deltaTime;


                    if (duoshantime > 3)
                    {
                        if (target.name == "fj")
                        {
                            if (target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dazhao1_1)
                            {
                                gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.attack;
                                gameObject.GetComponent<JiankeAttack>().state = JiankeAttack.Hero_Attack.houkongfan;
                                duoshantime = 0;
                            }

                        }
                        else if (target.name == "lh")
                        {
                            if (target.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.dazhao1_1)
                            {
                                gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.attack;
                                gameObject.GetComponent<JiankeAttack>().state = JiankeAttack.Hero_Attack.houkongfan;
                                duoshantime = 0;
                            }
                        }
                        else if (target.name == "welnetro")
                        {
                            if (target.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.dazhao1_1)
                            {
                                gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.attack;
                                gameObject.GetComponent<JiankeAttack>().state = JiankeAttack.Hero_Attack.houkongfan;
                                duoshantime = 0;
                            }
                        }
                        else if (target.name == "qy")
                        {
                            if (target.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.dazhao1_1)
                            {
                                gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.attack;
                                gameObject.GetComponent<JiankeAttack>().state = JiankeAttack.Hero_Attack.houkongfan;
                                duoshantime = 0;
                            }
                        }

                    }
                }

            }
            // The method returns even when lianxichang is set, so a hit character does nothing
            // further in this step.
            return;
        }
        else if (gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack)
        {
            // While attacking, once the target has been idle for more than 2 s, this transform is
            // handed to the target's animation component as target_guai.
            if (target.name == "fj")
            {
                if (target.GetComponent<caozuo_nan1>().target_idletime > 2)
                {
                    target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
                }
            }
            else if (target.name != "qy" && target.name != "welnetro")
            {
                // Covers lh and any other name except qy and welnetro, which get no handoff.
                if (target.GetComponent<caozuo_nan2>().target_idletime > 2)
                {
                    target.GetComponent<PersonAnimation_nan2>().target_guai = gameObject.transform;
                }
            }
            // Only the fangyu guard falls through, so the movement and guard code below reconsider
            // it every step. Any other attack is left running untouched.
            if (gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu)
            {
                return;
            }
        }
        else if (gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpdaiji)
        {
            // Both jump states are left to finish without interference.
            return;
        }
        else if (gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi)
        {
            return;
        }


        // The character keeps its current state while the target is in a dazhao state: dazhao1_1
        // for fj, qy and welnetro, and dazhao1_0 to dazhao1_5 for the nan2 set.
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

        // Distance bands: over 15 chase; 7–9 and 10–12 give a chance of ranged attacks; over 5
        // wander; under 2.4 back off; from 2.4 to 5 close attack or idle.
        float juli = Vector3.Distance(target.position, gameObject.transform.position);
        if (juli > 15)
        {
            // A value of 4 is above the largest wander threshold of 3.4, so on coming back within
            // 15 the first wander step rolls a new pose at once.
            paihuaitime = 4;
            gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.runqiankuai;
        }
        else
        {
            if (juli > 7 && juli < 9 && !gameObject.GetComponent<JiankeHit>().lianxichang)
            {
                // Random.Range(0, 1000) yields 0 to 999, and only 991 to 999 pass. That gives a
                // 9-in-1000 chance per physics step inside the band, provided guai.guaiattack is
                // false.
                if (Random.Range(0, 1000) > 990)
                {
                    if (!guai.guaiattack)
                    {
                        gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.attack;
                        gameObject.GetComponent<JiankeAttack>().state = JiankeAttack.Hero_Attack.attack2;
                        return;
                    }
                }
            }
            else if (juli > 10 && juli < 12 && !gameObject.GetComponent<JiankeHit>().lianxichang)
            {
                // Same 9-in-1000 roll, this time for attack3 in the 10–12 band.
                if (Random.Range(0, 1000) > 990)
                {
                    if (!guai.guaiattack)
                    {
                        gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.attack;
                        gameObject.GetComponent<JiankeAttack>().state = JiankeAttack.Hero_Attack.attack3;
                        return;
                    }
                }
            }

            // Also reached when a band roll fails, so distances of 7–9 and 10–12 then wander like
            // any other distance above 5.
            if (juli > 5)
            {

                paihuaitime += Time.deltaTime;
                // The threshold is redrawn every step from 2.5 to 3.4 s, so a pose lasts somewhere
                // in that span.
                if (paihuaitime > Random.Range(25, 35) * 0.1f)
                {
                    paihuaitime = 0;
                    // The integers 16 to 30 scaled by 0.1 give 1.6 to 3.0. For example, 17 gives
                    // 1.7 and runyou, 25 gives 2.5 and runqian, and 30 gives 3.0 and idle.
                    paihuaizitai = Random.Range(16, 31) * 0.1f;
                }
                if (paihuaizitai < 1.9f)
                {
                    gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.runyou;

                }
                else if (paihuaizitai < 2.2f)
                {
                    gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.runzuo;

                }
                else if (paihuaizitai < 2.4f)
                {
                    gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.runhou;

                }
                else if (paihuaizitai < 2.9f)
                {
                    gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.runqian;

                }
                else
                {
                    gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.idle;
                }
            }
            else if (juli < 2.4f)
            {
                // Under 2.4 units the character retreats instead of attacking.
                gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.runhou;
            }
            else
            {
                // While guai.guaiattack is true the timer is held at 0, so a close attack needs
                // more than cc seconds in a row with it false.
                if (!guai.guaiattack)
                {
                    attack1time += Time.deltaTime;

                }
                else
                {
                    attack1time = 0;
                }
                // attack1time is shared with the hit branch, so any time counted there and not yet
                // reset carries into this check.
                if (attack1time > cc && !guai.guaiattack && !gameObject.GetComponent<JiankeHit>().lianxichang)
                {
                    if (Random.Range(0, 10) < 7)
                    {
                        gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.attack;
                        gameObject.GetComponent<JiankeAttack>().state = JiankeAttack.Hero_Attack.attack1;
                        gameObject.GetComponent<Animation>()["gongji01"].time = 0;
                    }
                    else
                    {
                        gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.attack;
                        gameObject.GetComponent<JiankeAttack>().state = JiankeAttack.Hero_Attack.attack3;
                    }

                    attack1time = 0;
                }
                else
                {
                    // Idle covers both waiting for the timer and an attack blocked by
                    // guai.guaiattack or lianxichang.
                    gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.idle;
                }
            }
        }
        // The guard reaction runs after movement, so it overrides the movement state chosen above
        // in the same step. Each hero has its own trigger distance: fj 4, qy 27, welnetro 32, and
        // others 8.
        if (!gameObject.GetComponent<JiankeHit>().lianxichang)
        {
            // Only the fj check also skips when the target uses fangyu2 or this character is in
            // fangyushouji.
            if (target.name == "fj")
            {
                if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
                {
                    if (target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2)
                    {
                        // A fangyu kept from the last step has already been replaced by a movement
                        // state above, so this test lets it be issued again and the guard holds
                        // while the target keeps attacking. An attack chosen above in this step is
                        // not overridden.
                        if (gameObject.GetComponent<JiankeAnimation>().state != JiankeAnimation.Hero_State.attack)
                        {
                            if (gameObject.GetComponent<JiankeHit>().state != JiankeHit.Hero_Hit.fangyushouji)
                            {
                                if (Vector3.Distance(gameObject.transform.position, target.position) < 4)
                                {
                                    gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.attack;
                                    gameObject.GetComponent<JiankeAttack>().state = JiankeAttack.Hero_Attack.fangyu;

                                }
                            }
                        }
                    }
                }
            }
            else if (target.name == "qy")
            {
                if (target.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack)
                {

                    if (gameObject.GetComponent<JiankeAnimation>().state != JiankeAnimation.Hero_State.attack)
                    {

                        if (Vector3.Distance(gameObject.transform.position, target.position) < 27)
                        {
                            gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.attack;
                            gameObject.GetComponent<JiankeAttack>().state = JiankeAttack.Hero_Attack.fangyu;

                        }

                    }

                }
            }
            else if (target.name == "welnetro")
            {
                if (target.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack)
                {

                    if (gameObject.GetComponent<JiankeAnimation>().state != JiankeAnimation.Hero_State.attack)
                    {

                        if (Vector3.Distance(gameObject.transform.position, target.position) < 32)
                        {
                            gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.attack;
                            gameObject.GetComponent<JiankeAttack>().state = JiankeAttack.Hero_Attack.fangyu;

                        }

                    }

                }
            }
            else
            {
                // Covers lh and any other name, reading the nan2 components.
                if (target.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack)
                {

                    if (gameObject.GetComponent<JiankeAnimation>().state != JiankeAnimation.Hero_State.attack)
                    {

                        if (Vector3.Distance(gameObject.transform.position, target.position) < 8)
                        {
                            gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.attack;
                            gameObject.GetComponent<JiankeAttack>().state = JiankeAttack.Hero_Attack.fangyu;

                        }

                    }

                }
            }
        }



    }
}
