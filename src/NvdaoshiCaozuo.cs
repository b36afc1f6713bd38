/*
 * Chooses what the character does on each physics step by writing NvdaoshiAnimation.state and, for
 * moves, NvdaoshiAttack.state, which NvdaoshiAttack then plays. While hit, it times a
 * counterattack (in NvdaoshiHit's fangyushouji state) or a houkongfan move (in other hit states).
 * While attacking, it only keeps timers and may make itself the target's target_guai. Otherwise,
 * outside the jump states, it holds still during the target's dazhao states and picks a state by
 * distance band. A final check may switch to the fangyu move when the target is attacking nearby.
 * The target's name selects which per-character component types are queried.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class NvdaoshiCaozuo : MonoBehaviour
{
    /// <summary>
    /// Must be set before the first step, since its name and components are read throughout. The
    /// names fj, lh, welnetro and qy select their own component types; other names fall to the nan2
    /// types in the non-hit branches.
    /// </summary>
    public Transform target;

    public bool julijin;

    /// <summary>
    /// Stance value drawn from 1.6 to 3.0 in steps of 0.1 and compared against bands in the 3 to 19
    /// range. It starts at 0, which picks runyou until the first draw.
    /// </summary>
    private float paihuaizitai;

    /// <summary>
    /// Time since the stance was last drawn. It starts at 3, so the first redraw comes within 0.4 s
    /// of entering the middle band.
    /// </summary>
    private float paihuaitime = 3f;

    /// <summary>
    /// Seconds of attack1time needed before a middle-band attack or a post-block counterattack.
    /// Start adds a difficulty bonus on top of any value set on the component.
    /// </summary>
    public float cc;

    /// <summary>
    /// Shared attack timer. It counts in the fangyushouji hit branch, during fangyu, and in the
    /// middle and close bands. It resets after each attack starts, and in those bands and during
    /// fangyu also whenever guai.guaiattack is set.
    /// </summary>
    private float attack1time;

    /// <summary>
    /// Seconds spent in hit states other than fangyushouji. It resets only when houkongfan actually
    /// starts.
    /// </summary>
    private float duoshantime;

    private void Start()
    {
        // hard 1 gets the longest extra wait and 3 the shortest. With cc 0 on the component,
        // middle-band attacks come after 2.3, 1.1 or 0.6 s. Any other hard value adds nothing.
        if (zhuangtai.hard == 1)
        {
            this.cc += 2.3f;
        }
        else if (zhuangtai.hard == 2)
        {
            this.cc += 1.1f;
        }
        else if (zhuangtai.hard == 3)
        {
            this.cc += 0.6f;
        }
    }

    private void FixedUpdate()
    {
        if (base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.hit)
        {
            // attack1time is not reset when the hit begins, so the counterattack can come sooner
            // than cc after the block starts.
            if (base.gameObject.GetComponent<NvdaoshiHit>().state == NvdaoshiHit.Hero_Hit.fangyushouji)
            {
                this.attack1time += Time.deltaTime;
                if (this.attack1time > this.cc)
                {
                    // 70% attack1 with gongji01 rewound, 30% attack3. Either way the timer resets,
                    // so the next counter needs another cc seconds.
                    if (UnityEngine.Random.Range(0, 10) < 7)
                    {
                        base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.attack;
                        base.gameObject.GetComponent<NvdaoshiAttack>().state = NvdaoshiAttack.Hero_Attack.attack1;
                        base.gameObject.GetComponent<Animation>()["gongji01"].time = 0f;
                    }
                    else
                    {
                        base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.attack;
                        base.gameObject.GetComponent<NvdaoshiAttack>().state = NvdaoshiAttack.Hero_Attack.attack3;
                    }
                    this.attack1time = 0f;
                }
            }
            else
            {
                // After 3 s of accumulated hit time, the switch is skipped while the target is in
                // dazhao1_1 and duoshantime keeps growing, so houkongfan starts on the first step
                // after that state ends. A target whose name matches none of the four branches
                // never triggers it.
                this.duoshantime += Time.deltaTime;
                if (this.duoshantime > 3f)
                {
                    if (target.name == "fj")
                    {
                        if (target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dazhao1_1)
                        {
                            base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.attack;
                            base.gameObject.GetComponent<NvdaoshiAttack>().state = NvdaoshiAttack.Hero_Attack.houkongfan;
                            this.duoshantime = 0f;
                        }
                    }
                    else if (target.name == "lh")
                    {
                        if (target.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.dazhao1_1)
                        {
                            base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.attack;
                            base.gameObject.GetComponent<NvdaoshiAttack>().state = NvdaoshiAttack.Hero_Attack.houkongfan;
                            this.duoshantime = 0f;
                        }
                    }
                    else if (target.name == "welnetro")
                    {
                        if (target.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.dazhao1_1)
                        {
                            base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.attack;
                            base.gameObject.GetComponent<NvdaoshiAttack>().state = NvdaoshiAttack.Hero_Attack.houkongfan;
                            this.duoshantime = 0f;
                        }
                    }
                    else if (target.name == "qy" && target.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.dazhao1_1)
                    {
                        base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.attack;
                        base.gameObject.GetComponent<NvdaoshiAttack>().state = NvdaoshiAttack.Hero_Attack.houkongfan;
                        this.duoshantime = 0f;
                    }
                }
            }
        }
        else
        {
            if (base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack)
            {
                // When the target's own idle counter passes 2 s, the target's target_guai is
                // pointed at this object. qy and welnetro targets are left alone, and any other
                // name uses the nan2 types.
                if (target.name == "fj")
                {
                    if (target.GetComponent<caozuo_nan1>().target_idletime > 2f)
                    {
                        target.GetComponent<PersonAnimation_nan1>().target_guai = base.gameObject.transform;
                    }
                }
                else if (!(target.name == "qy") && !(target.name == "welnetro"))
                {
                    if (target.GetComponent<caozuo_nan2>().target_idletime > 2f)
                    {
                        target.GetComponent<PersonAnimation_nan2>().target_guai = base.gameObject.transform;
                    }
                }
                // During fangyu the attack timer keeps running unless guai.guaiattack is set, so
                // an attack can follow soon after the move ends.
                if (base.gameObject.GetComponent<NvdaoshiAttack>().state == NvdaoshiAttack.Hero_Attack.fangyu)
                {
                    if (!guai.guaiattack)
                    {
                        this.attack1time += Time.deltaTime;
                    }
                    else
                    {
                        this.attack1time = 0f;
                    }
                    return;
                }
                // Every other attack move also ends the step here, so the band and dodge logic
                // below runs only outside the attack state.
                if (base.gameObject.GetComponent<NvdaoshiAttack>().state != NvdaoshiAttack.Hero_Attack.fangyu)
                {
                    return;
                }
            }
            // The jump states get no decisions from this component.
            if (base.gameObject.GetComponent<NvdaoshiAnimation>().state != NvdaoshiAnimation.Hero_State.jumpdaiji)
            {
                if (base.gameObject.GetComponent<NvdaoshiAnimation>().state != NvdaoshiAnimation.Hero_State.jumpluodi)
                {
                    // While the target is in one of its dazhao states, nothing below runs, so this
                    // object keeps its current state and its timers do not advance. For nan2 and
                    // unlisted names six dazhao1 stages are checked; for the others only
                    // dazhao1_1.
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
                    // Distance bands: beyond 19, close in with runqiankuai; over 3 up to 19,
                    // strafe and wait for cc; under 1.2, back off; 1.2 to 3, close attacks after 1
                    // s.
                    float num = Vector3.Distance(this.target.position, base.gameObject.transform.position);
                    if (num > 19f)
                    {
                        // 4 is above the largest redraw threshold of 3.4, so the first step in the
                        // middle band draws a fresh stance.
                        this.paihuaitime = 4f;
                        base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.runqiankuai;
                    }
                    else if (num > 3f)
                    {
                        this.paihuaitime += Time.deltaTime;
                        // The threshold is redrawn every step from 2.5 to 3.4 s, so each stance
                        // lasts roughly that long.
                        if (this.paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                        {
                            this.paihuaitime = 0f;
                            this.paihuaizitai = UnityEngine.Random.Range(16, 31) * 0.1f;
                        }
                        // A draw of 2.1, for example, falls through to the runhou band below 2.4.
                        // The lowest draws pick runyou, those near 1.9 pick runzuo, and the top of
                        // the range picks idle.
                        if (this.paihuaizitai < 1.8f)
                        {
                            base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.runyou;
                        }
                        else if (this.paihuaizitai < 2f)
                        {
                            base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.runzuo;
                        }
                        else if (this.paihuaizitai < 2.4f)
                        {
                            base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.runhou;
                        }
                        else if (this.paihuaizitai < 2.9f)
                        {
                            base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.runhou;
                        }
                        else
                        {
                            base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.idle;
                        }
                        // While guai.guaiattack is set the timer is held at 0, so no attack starts
                        // from this band.
                        if (!guai.guaiattack)
                        {
                            this.attack1time += Time.deltaTime;
                        }
                        else
                        {
                            this.attack1time = 0f;
                        }
                        // With cc at 1.1 and a 0.02 s step, about 55 uninterrupted steps in this
                        // band come before a 70/30 draw between attack1 (rewound) and attack2.
                        if (this.attack1time > this.cc && !guai.guaiattack)
                        {
                            if (UnityEngine.Random.Range(0, 10) < 7)
                            {
                                base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.attack;
                                base.gameObject.GetComponent<NvdaoshiAttack>().state = NvdaoshiAttack.Hero_Attack.attack1;
                                base.gameObject.GetComponent<Animation>()["gongji01"].time = 0f;
                            }
                            else
                            {
                                base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.attack;
                                base.gameObject.GetComponent<NvdaoshiAttack>().state = NvdaoshiAttack.Hero_Attack.attack2;
                            }
                            this.attack1time = 0f;
                        }
                    }
                    else if (num < 1.2f)
                    {
                        base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.runhou;
                    }
                    else
                    {
                        // The close band uses a fixed 1 s wait instead of cc and backs away with
                        // runhou while waiting.
                        if (!guai.guaiattack)
                        {
                            this.attack1time += Time.deltaTime;
                        }
                        else
                        {
                            this.attack1time = 0f;
                        }
                        if (this.attack1time > 1f && !guai.guaiattack)
                        {
                            // 60% attack3, 40% attack1, both rewound to 0.
                            if (UnityEngine.Random.Range(0, 10) < 6)
                            {
                                base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.attack;
                                base.gameObject.GetComponent<NvdaoshiAttack>().state = NvdaoshiAttack.Hero_Attack.attack3;
                                base.gameObject.GetComponent<Animation>()["gongji03"].time = 0f;
                            }
                            else
                            {
                                base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.attack;
                                base.gameObject.GetComponent<NvdaoshiAttack>().state = NvdaoshiAttack.Hero_Attack.attack1;
                                base.gameObject.GetComponent<Animation>()["gongji01"].time = 0f;
                            }
                            this.attack1time = 0f;
                        }
                        else
                        {
                            base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.runhou;
                        }
                    }
                    // This runs after the band logic, so a move started above in the same step
                    // blocks the dodge, because the state is already attack. The 80% roll repeats
                    // every step the conditions hold, so missing it three steps running has a
                    // chance of only 0.2³ = 0.8%.
                    if (this.target != null)
                    {
                        if (target.name == "fj")
                        {
                            // For fj there is no dodge while the target's move is fangyu2 or one
                            // of its miss variants, or while this object is in fangyushouji. The
                            // radius is 5.
                            if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && base.gameObject.GetComponent<NvdaoshiAnimation>().state != NvdaoshiAnimation.Hero_State.attack && base.gameObject.GetComponent<NvdaoshiHit>().state != NvdaoshiHit.Hero_Hit.fangyushouji && Vector3.Distance(base.gameObject.transform.position, this.target.position) < 5f && UnityEngine.Random.Range(0, 10) < 8)
                            {
                                base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.attack;
                                base.gameObject.GetComponent<NvdaoshiAttack>().state = NvdaoshiAttack.Hero_Attack.fangyu;
                            }
                        }
                        else if (target.name == "qy")
                        {
                            // The dodge radius depends on the character: 27 for qy, 32 for welnetro and
                            // 4 for nan2.
                            if (target.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack && target.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.miss && base.gameObject.GetComponent<NvdaoshiAnimation>().state != NvdaoshiAnimation.Hero_State.attack && Vector3.Distance(base.gameObject.transform.position, this.target.position) < 27f && UnityEngine.Random.Range(0, 10) < 8)
                            {
                                base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.attack;
                                base.gameObject.GetComponent<NvdaoshiAttack>().state = NvdaoshiAttack.Hero_Attack.fangyu;
                            }
                        }
                        else if (target.name == "welnetro")
                        {
                            if (target.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack && target.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.miss && target.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.fangyu2 && base.gameObject.GetComponent<NvdaoshiAnimation>().state != NvdaoshiAnimation.Hero_State.attack && UnityEngine.Vector3.Distance(base.gameObject.transform.position, this.target.position) < 32f && UnityEngine.Random.Range(0, 10) < 8)
                            {
                                base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.attack;
                                base.gameObject.GetComponent<NvdaoshiAttack>().state = NvdaoshiAttack.Hero_Attack.fangyu;
                            }
                        }
                        else if ((target.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack && target.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.miss && target.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu1) && base.gameObject.GetComponent<NvdaoshiAnimation>().state != NvdaoshiAnimation.Hero_State.attack && Vector3.Distance(base.gameObject.transform.position, this.target.position) < 4f && UnityEngine.Random.Range(0, 10) < 8)
                        {
                            base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.attack;
                            base.gameObject.GetComponent<NvdaoshiAttack>().state = NvdaoshiAttack.Hero_Attack.fangyu;
                        }
                    }
                }
            }
        }
    }
}
