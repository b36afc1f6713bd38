/*
 * Turns a collider entering this enemy's trigger into lost life, a hit reaction and feedback
 * effects, and destroys the enemy once life is zero or below. The collider's name picks an
 * attacker family, and each family has its own gate flag (tmpd, tmpd2, tmpd3, tmpd4,
 * tmpd_nv2dingshen); a handled hit clears that flag, zeroes the matching tm and picks a mintime.
 * Within a family, the attacker's attack state, animation state or clip time chooses a branch. The
 * branch sets y and z, then calls a Houzihit reaction, calls Houzifangyu on a block, or does
 * nothing while this enemy attacks unguarded. The combo count, the rating and most damage need the
 * attacker's caozuo component to be enabled, and a block returns before the death check.
 */
using System;
using UnityEngine;

public partial class Torvero111Hit : MonoBehaviour
{
    /// <summary>
    /// Unity calls this when another collider starts to overlap this object's trigger. Every test
    /// below reads live state from other components: TorveroAnimation, Torvero111Attack,
    /// CharacterController, and the attackers' PersonAttack components and Animation clips. So the
    /// same collider can be handled differently depending on the frame in which it arrives, and on
    /// the clip time of the attacker's move at that moment.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        // Any life above 9999 makes the enemy ignore every collider. The return comes before any
        // subtraction and before the death check. Life stays as it is, and no gate flag, combo
        // counter, rating, nuqi value or timeScale changes on such a call.
        if (life > 9999f)
        {
            return;
        }
        // While Torvero111Attack is in attack5_1, every trigger is ignored. No gate flag is
        // cleared, so a collider that enters during this state leaves its gate open. It can still
        // register on a later entry once the state has changed.
        if (base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack5_1)
        {
            return;
        }
        // Handles nan1's melee weapon. The families below are tested with separate ifs and else-if
        // chains, but a collider has one name, so at most one family handles a given call. tmpd
        // must be true to enter. It is cleared further down even when the attack state matches
        // none of the branches.
        if (other.gameObject.name == "wuqi_nan1" && this.tmpd)
        {
            // nan1's bonus damage is subtracted here, before the attack state is read and before
            // any block test. A hit that later returns through Houzifangyu has therefore already
            // lost this amount. The whole bonus, and the BloodAmount step, are skipped when
            // caozuo_nan1 is disabled.
            if (this.nan1.GetComponent<caozuo_nan1>().enabled)
            {
                // Range(0, 10) returns an integer from 0 to 9, so > 5 holds for 6 to 9, a 40
                // percent chance. BloodAmount only gains 0.5 while it is below 0.2, so this step
                // can lift it to just under 0.7 at most.
                if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                // minBloodAmount is zeroed on every hit that reaches this point, whether or not
                // BloodAmount was raised by the roll above.
                BleedBehavior.minBloodAmount = 0f;
                // The pingjia bonus table: 3 adds 2.5, 4 adds 5, 5 adds 10, 6 adds 17.5, 7 adds
                // 25, and any other value adds nothing. Most families below repeat this table. The
                // qigong and jian projectiles use a smaller one, with 1, 2, 4, 7 and 10 for the
                // same ratings.
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25f;
                }
                // Half of gongjiadd_nan1 is always added to the bonus. For example, pingjia 6 with
                // gongjiadd_nan1 8 and no buff gives 17.5 + 4 = 21.5. That amount is removed
                // before the attack branch subtracts its own base damage.
                life -= zhuangtai.gongjiadd_nan1 * 0.5f;
                // If either nan1 buff timer is above zero, the full shared buff_gongjiadd is
                // added. With both timers at zero or below, nothing is added. The timers belong to
                // each character, but the amount is one shared field read by every family.
                if (zhuangtai.buff_gongjitime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
            }
            // The gate is cleared on every wuqi_nan1 hit that gets this far, including hits whose
            // attack state matches no branch. This method never sets tmpd back to true. tm
            // restarts at zero and mintime starts at 0.2; most branches below raise it and some
            // lower it.
            this.tmpd = false;
            this.tm = 0f;
            // dazhong is set on the nan1 attack class for every such hit, before the block test.
            // It is therefore also true after a hit that ends up blocked.
            PersonAttack_nan1.dazhong = true;
            this.mintime = 0.2f;
            // nuqi_nan1 gains 1 on every hit here, and later steps stack on it. attack5 adds 8
            // more for 9 in total, dmzhongji3 adds 9 for 10, and kongshangtiao adds 2 for 3.
            // dazhao1_1 sets it to 0, so that branch ends at zero despite this increment.
            zhuangtai.nuqi_nan1 += 1f;
            // The chain tests nan1's PersonAttack_nan1 state in turn, and falls back to the
            // PersonAnimation_nan1 xiapiluodi state. When nothing matches, only the gate, bonus,
            // dazhong and nuqi changes above take effect: no reaction, effect, combo or base
            // damage follows.
            if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1)
            {
                // attack1 raises mintime to 0.3 and starts with z = 1.5. The plain grounded path
                // sets the same 1.5 again before Houzihit1, and the landing-window and airborne
                // paths keep it.
                this.mintime = 0.3f;
                this.z = 1.5f;
                // Here this enemy is in its attack animation and not in fangyu, so the hit does
                // not interrupt it. Only the texiao1 effect appears and no Houzihit reaction is
                // called. The combo and damage block after the if/else still runs.
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                }
                else
                {
                    // && binds tighter than ||, so this reads as (attacking and in fangyu) or
                    // (this Hit state is fangyushouji). The unguarded-attack case was handled just
                    // above, so a fangyushouji state blocks whatever the animation state is.
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        // A block plays Houzifangyu and the fangyu effect, then returns. The
                        // combo, rating and base damage below are skipped, and so is the life
                        // check at the end of the method. The bonus subtracted at the top of this
                        // block has already been applied.
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            // Block feedback shakes the camera only when caozuo_nan1 is enabled.
                            // Houzifangyu and the fangyu effect happen either way.
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    // Reactions here only run with caozuo_nan1 enabled. Grounded and inside the
                    // landing window gives Houzihit6, grounded otherwise gives Houzihit1, and
                    // airborne gives Houzihit6. The texiao1 effect after this if runs on every
                    // unblocked path.
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        if (base.GetComponent<CharacterController>().isGrounded)
                        {
                            // The landing window is this test: TorveroAnimation is in jumpluodi
                            // and this enemy's beijiluodi clip time is still below luodilianzhao.
                            // With luodilianzhao at 0.4, a clip time of 0.25 is inside and 0.5 is
                            // outside. The same test recurs throughout the method.
                            if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                            {
                                this.Houzihit6();
                            }
                            else
                            {
                                this.z = 1.5f;
                                this.Houzihit1();
                            }
                        }
                        else
                        {
                            this.Houzihit6();
                        }
                    }
                    // The effect is spawned whether or not a reaction was triggered. With
                    // caozuo_nan1 disabled, the hit still shows texiao1 at -55 but plays no
                    // reaction.
                    this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                }
                // The combo, blood and base damage only apply while caozuo_nan1 is enabled.
                // Otherwise this hit removes nothing beyond what was already skipped at the top.
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    // lianji is incremented and lianjidjs set back to 1 on the shared lianjicc
                    // class. Every counted hit in this method does the same, so the counter keeps
                    // rising across families and attackers alike.
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // < 5 holds for 0 to 4, so half of the counted hits spawn the two blood
                    // effects and call chuxue on xueji3's xueji1 component with this enemy.
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    // addpingjia_nan1 gets the amount 1 under putonggongji1_nan1, then the base 15
                    // is removed. Example: pingjia 4, gongjiadd_nan1 2 and no buff give 5 + 1 from
                    // the bonus plus 15 here, 21 in total.
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2)
            {
                // attack2 keeps z at 2.5 on every reaction path. Grounded outside the landing
                // window it uses Houzihit2, and the landing window and airborne paths use
                // Houzihit7. The effect angle is -10 rather than attack1's -55.
                this.mintime = 0.3f;
                this.z = 2.5f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, -10f, 1.5f);
                }
                else
                {
                    // The same block test as attack1. A blocked attack2 keeps mintime at 0.3,
                    // because that was set before the test.
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        if (base.GetComponent<CharacterController>().isGrounded)
                        {
                            // Houzihit7 here, and for the airborne case below, while attack1 used
                            // Houzihit6 in both places.
                            if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                            {
                                this.Houzihit7();
                            }
                            else
                            {
                                this.Houzihit2();
                            }
                        }
                        else
                        {
                            this.Houzihit7();
                        }
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, -10f, 1.5f);
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // Half of the counted attack2 hits spawn blood effects, at angles 85 and 95
                    // instead of 195 and 185. This branch never calls chuxue. The rating reuses
                    // the putonggongji1_nan1 key with amount 1, and the damage is 15.
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3)
            {
                // attack3 starts z at 10, and the landing-window and airborne Houzihit6 reactions
                // keep that value. Only the plain grounded path lowers it to 3 before Houzihit3.
                // The unguarded-attack effect angle is 55, the mirror of attack1's -55.
                this.mintime = 0.3f;
                this.z = 10f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, 55f, 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        if (base.GetComponent<CharacterController>().isGrounded)
                        {
                            if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                            {
                                this.Houzihit6();
                            }
                            else
                            {
                                // Grounded outside the landing window, z drops from 10 to 3, so
                                // this Houzihit3 runs with the smaller value.
                                this.z = 3f;
                                this.Houzihit3();
                            }
                        }
                        else
                        {
                            this.Houzihit6();
                        }
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, 55f, 1.5f);
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    // Besides the usual combo update, attack3 sets MouseLookcc.layuan with
                    // layuanfx 1 and shakes the camera with 2 and 7 on every counted hit. It then
                    // rates 1 and removes 15.
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4)
            {
                // attack4 is one state with four hit windows on nan1's putonggongji4 clip time,
                // all with exclusive bounds: (0.2, 0.4), (0.5, 0.7), (0.8, 1.0) and (1.6, 1.9). A
                // hit at 1.2, or at exactly 0.4, matches none of them. Then only the shared steps
                // above apply: gate cleared, mintime 0.2, bonus, dazhong and nuqi +1.
                this.mintime = 0.2f;
                if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.2f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 0.4f)
                {
                    // The first three windows set z to 0.01 and keep mintime at 0.2. They differ
                    // only in the reactions chosen and in the effect and blood angles.
                    this.z = 0.01f;
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                    {
                        this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                    }
                    else
                    {
                        if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                        {
                            this.Houzifangyu();
                            this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                            if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                            {
                                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                            }
                            return;
                        }
                        // First window reactions: landing window Houzihit7, grounded otherwise
                        // Houzihit1, airborne Houzihit7, all gated on caozuo_nan1.
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            if (base.GetComponent<CharacterController>().isGrounded)
                            {
                                if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                                {
                                    this.Houzihit7();
                                }
                                else
                                {
                                    this.Houzihit1();
                                }
                            }
                            else
                            {
                                this.Houzihit7();
                            }
                        }
                    }
                    // In this window, texiao1 and both blood effects appear on every counted hit,
                    // with no 50 percent roll and no chuxue call.
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        // layuanfx is the negated putonggongji4 time, read from the Animation of
                        // this enemy's TorveroAnimation target rather than from nan1 directly. A
                        // time of 0.3 gives -0.3. The third and fourth windows double it, so 0.9
                        // gives -1.8.
                        MouseLookcc.layuanfx = -base.gameObject.GetComponent<TorveroAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
                        this.dajitexiao(this.texiao1, 0f, 0f, 25f, 1.5f);
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        // Each attack4 window rates 0.5 under putonggongji4_nan1, half of attack1
                        // to attack3, and removes 15 on top of the bonus taken at the top.
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        life -= 15f;
                    }
                }
                else if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.5f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 0.7f)
                {
                    // Second window (0.5, 0.7): grounded outside the landing window uses
                    // Houzihit2, and the landing window and airborne paths use Houzihit6. This is
                    // the reverse pairing of the first window's Houzihit1 and Houzihit7.
                    this.z = 0.01f;
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                    {
                        this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                    }
                    else
                    {
                        if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                        {
                            this.Houzifangyu();
                            this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                            if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                            {
                                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                            }
                            return;
                        }
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            if (base.GetComponent<CharacterController>().isGrounded)
                            {
                                if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                                {
                                    this.Houzihit6();
                                }
                                else
                                {
                                    this.Houzihit2();
                                }
                            }
                            else
                            {
                                this.Houzihit6();
                            }
                        }
                    }
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -base.gameObject.GetComponent<TorveroAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
                        // In the second window texiao1 is at -15, and the blood effects with
                        // chuxue come from a 50 percent roll instead of appearing every time.
                        this.dajitexiao(this.texiao1, 0f, 0f, -15f, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                            this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                            this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        life -= 15f;
                    }
                }
                else if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.8f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 1f)
                {
                    // Third window (0.8, 1.0): the same reactions as the first window, but
                    // layuanfx below doubles the clip time. At 0.9 it becomes -1.8.
                    this.z = 0.01f;
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                    {
                        this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                    }
                    else
                    {
                        if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                        {
                            this.Houzifangyu();
                            this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                            if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                            {
                                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                            }
                            return;
                        }
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            if (base.GetComponent<CharacterController>().isGrounded)
                            {
                                if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                                {
                                    this.Houzihit7();
                                }
                                else
                                {
                                    this.Houzihit1();
                                }
                            }
                            else
                            {
                                this.Houzihit7();
                            }
                        }
                    }
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -base.gameObject.GetComponent<TorveroAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2f;
                        this.dajitexiao(this.texiao1, 0f, 0f, 25f, 1.5f);
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        life -= 15f;
                    }
                }
                else if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 1.6f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 1.9f)
                {
                    // The last window (1.6, 1.9) raises mintime to 0.35 and z to 18. Grounded
                    // outside the landing window uses Houzihit7, and the landing window and
                    // airborne paths use Houzihit6.
                    this.mintime = 0.35f;
                    this.z = 18f;
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                    {
                        this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                    }
                    else
                    {
                        if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                        {
                            this.Houzifangyu();
                            this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                            if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                            {
                                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                            }
                            return;
                        }
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            if (base.GetComponent<CharacterController>().isGrounded)
                            {
                                if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                                {
                                    this.Houzihit6();
                                }
                                else
                                {
                                    this.Houzihit7();
                                }
                            }
                            else
                            {
                                this.Houzihit6();
                            }
                        }
                    }
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -base.gameObject.GetComponent<TorveroAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2f;
                        // Only this last window shakes the camera (1.5, 6) among attack4's hits.
                        // layuanfx doubles the time here too, so 1.7 gives -3.4.
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
                        this.dajitexiao(this.texiao1, 0f, 0f, -35f, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                            this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                            this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                            // timeScale drops to 0.8 only when the 50 percent blood roll succeeds,
                            // so this slowdown comes together with the blood effects and chuxue.
                            Time.timeScale = 0.8f;
                        }
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        life -= 15f;
                    }
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5)
            {
                // attack5 never checks this enemy's attack or block state. With caozuo_nan1
                // enabled it calls Houzihit10 at z 6, and texiao2 is spawned in every case, so
                // this hit cannot be blocked.
                this.mintime = 0.3f;
                this.z = 6f;
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    this.Houzihit10();
                }
                this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2f;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    // timeScale 0.4, the (2, 7) shake and nuqi_nan1 +8 (9 with the shared +1)
                    // follow. Then comes rating 3 under putonggongji5_nan1 and 35 damage on top of
                    // the bonus, for example 35 + 10 = 45 at pingjia 5 with no other bonus.
                    Time.timeScale = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
                    zhuangtai.nuqi_nan1 += 8f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "putonggongji5_nan1");
                    life -= 35f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2)
            {
                // dmhuali2 defaults to z 3.5, y 0.5 and mintime 0.1, and draws reaction from
                // Range(0, 3), which returns 0, 1 or 2. Inside the dimianhuali2 window (1.55, 1.8)
                // it switches to z 0 and y 0.1 and launches through Houzihitfukong instead.
                this.z = 3.5f;
                this.y = 0.5f;
                int reaction = UnityEngine.Random.Range(0, 3);
                this.mintime = 0.1f;
                if (this.nan1.GetComponent<Animation>()["dimianhuali2"].time > 1.55f && this.nan1.GetComponent<Animation>()["dimianhuali2"].time < 1.8f)
                {
                    this.z = 0f;
                    this.y = 0.1f;
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                    {
                        this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                    }
                    else
                    {
                        if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                        {
                            this.Houzifangyu();
                            this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                            if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                            {
                                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                            }
                            return;
                        }
                        // In the launch window the CharacterController radius shrinks to 0.00011
                        // before Houzihitfukong. This method never restores the radius; other
                        // launch branches set 0.00011 or 0.00001 in the same way.
                        base.GetComponent<CharacterController>().radius = 0.00011f;
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                            // The camera shake and timeScale 0.3 need caozuo_nan1 enabled. The
                            // radius change and the launch happen either way.
                            Time.timeScale = 0.3f;
                        }
                        this.Houzihitfukong();
                    }
                }
                else
                {
                    // Outside the window, an unguarded attack shows only the effect and a block
                    // returns. Otherwise the reaction depends on the ground state and the roll.
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                    {
                        this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                    }
                    else
                    {
                        if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                        {
                            this.Houzifangyu();
                            this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                            if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                            {
                                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                            }
                            return;
                        }
                        // These reactions are not gated on caozuo_nan1. The landing window and
                        // airborne paths use z 8.5 and map rolls 0 and 2 to Houzihit7 and roll 1
                        // to Houzihit6, so Houzihit7 plays two times in three. Grounded otherwise
                        // uses z 3 and maps 0, 1, 2 to Houzihit1, 2, 3.
                        if (base.GetComponent<CharacterController>().isGrounded)
                        {
                            if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                            {
                                this.z = 8.5f;
                                if (reaction == 0)
                                {
                                    this.Houzihit7();
                                }
                                else if (reaction == 1)
                                {
                                    this.Houzihit6();
                                }
                                else if (reaction == 2)
                                {
                                    this.Houzihit7();
                                }
                            }
                            else
                            {
                                this.z = 3f;
                                if (reaction == 0)
                                {
                                    this.Houzihit1();
                                }
                                else if (reaction == 1)
                                {
                                    this.Houzihit2();
                                }
                                else if (reaction == 2)
                                {
                                    this.Houzihit3();
                                }
                            }
                        }
                        else
                        {
                            this.z = 8.5f;
                            if (reaction == 0)
                            {
                                this.Houzihit7();
                            }
                            else if (reaction == 1)
                            {
                                this.Houzihit6();
                            }
                            else if (reaction == 2)
                            {
                                this.Houzihit7();
                            }
                        }
                    }
                }
                // This block runs after both the window and non-window paths. A counted dmhuali2
                // hit therefore also spawns texiao1 at 5 here, in addition to any effect chosen
                // above.
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    // layuanfx is twice the dimianhuali2 clip time: 1.6 gives 3.2, and 0.5 gives
                    // 1.
                    MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["dimianhuali2"].time * 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    // Rated 0.5 under huali2_nan1, then 15 is removed. zhongjie1 below reuses the
                    // same rating key.
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                    life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1)
            {
                // zhongjie1 only reacts inside the zhongjieji_KongZhong_1 window (0.25, 0.5),
                // launching with z 0 and y 0.01. At 0.1 or 0.6 there is no reaction and no block
                // test, but the combo, effects and damage below still apply when caozuo_nan1 is
                // enabled.
                this.z = 3.5f;
                this.y = 0.5f;
                int reaction = UnityEngine.Random.Range(0, 3);
                this.mintime = 0.1f;
                if (this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.25f && this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.5f)
                {
                    this.z = 0f;
                    this.y = 0.01f;
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                    {
                        // zhongjie1 uses texiao3, where the other nan1 branches use texiao1 or
                        // texiao2.
                        this.dajitexiao(this.texiao3, 0f, 0f, -5f, 1.5f);
                    }
                    else
                    {
                        if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                        {
                            this.Houzifangyu();
                            this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                            if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                            {
                                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                            }
                            return;
                        }
                        // The same radius shrink before launch as dmhuali2, but this branch never
                        // changes timeScale.
                        base.GetComponent<CharacterController>().radius = 0.00011f;
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                        }
                        this.Houzihitfukong();
                    }
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    // layuanfx is twice the zhongjieji_KongZhong_1 time, so 0.3 gives 0.6. Damage
                    // here is 10 rather than the usual 15.
                    MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time * 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao3, 0f, 0f, 5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                    life -= 10f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1)
            {
                // dmhuali1 uses z -0.1 and mintime 0.1. Its reactions are not gated on
                // caozuo_nan1: landing window Houzihit7, grounded otherwise a 50/50 roll between
                // Houzihit1 and Houzihit2, airborne Houzihit6.
                this.z = -0.1f;
                this.mintime = 0.1f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                        {
                            this.Houzihit7();
                        }
                        else if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            this.Houzihit1();
                        }
                        else
                        {
                            this.Houzihit2();
                        }
                    }
                    else
                    {
                        this.Houzihit6();
                    }
                    // After any reaction, the effect is spawned with 2.5 as its last argument
                    // instead of the 1.5 of the unguarded case.
                    this.dajitexiao(this.texiao1, 0f, 0f, -55f, 2.5f);
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    // layuanfx is the negated dimianhualijineng1 clip time on nan1, so 0.8 gives
                    // -0.8. This branch has no rating call; it records the combo and removes 15.
                    MouseLookcc.layuanfx = -this.nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2)
            {
                // qishou1_2 sets y 0 and z 3.5. It leaves mintime at 0.2 unless a reaction path
                // runs, which sets 0.3, so the unguarded-attack and block paths keep 0.2.
                this.y = 0f;
                this.z = 3.5f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    // Inside the dimianqishou1_2 window (1.4, 1.6), the hit always spawns blood
                    // and calls chuxue, then Houzihit3 at z 3.5, with no caozuo_nan1 gate. The
                    // counted-hit block below may add a second set of blood from its own 50
                    // percent roll.
                    if (this.nan1.GetComponent<Animation>()["dimianqishou1_2"].time > 1.4f && this.nan1.GetComponent<Animation>()["dimianqishou1_2"].time < 1.6f)
                    {
                        this.z = 3.5f;
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        this.Houzihit3();
                        this.mintime = 0.3f;
                    }
                    else
                    {
                        this.mintime = 0.3f;
                        // Outside that window the usual landing, 50/50 grounded and airborne
                        // reactions apply, again with no caozuo_nan1 gate.
                        if (base.GetComponent<CharacterController>().isGrounded)
                        {
                            if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                            {
                                this.Houzihit7();
                            }
                            else if (UnityEngine.Random.Range(0, 10) < 5)
                            {
                                this.Houzihit1();
                            }
                            else
                            {
                                this.Houzihit2();
                            }
                        }
                        else
                        {
                            this.Houzihit6();
                        }
                    }
                    // The effect angle is a random integer from 1 to 349, passed as a float.
                    this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(1, 350), 1.5f);
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    // Every counted qishou1_2 hit shakes the camera (1.5, 4), sets timeScale 0.8,
                    // rates 0.5 under qishou_nan1 and removes 15.
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
                    Time.timeScale = 0.8f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "qishou_nan1");
                    life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji)
            {
                // dmzhongji skips the attack and block tests. It launches via Houzihitfukong with
                // y 1 and z 0.5 and spawns texiao1 at -95, whether or not caozuo_nan1 is enabled.
                this.mintime = 0.3f;
                this.y = 1f;
                this.z = 0.5f;
                this.Houzihitfukong();
                this.dajitexiao(this.texiao1, 0f, 0f, -95f, 1.5f);
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    // With caozuo_nan1 enabled, the hit bleeds, calls chuxue, shakes (2.5, 6) and
                    // removes 35, with no rating call.
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
                    life -= 35f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3)
            {
                // dmzhongji3 uses mintime 0.6 and z 8. Houzihit10 runs unless Torvero111Attack is
                // houkongfan; in houkongfan it runs only once the kongzhongzhengtuo clip is past
                // 1.2. At 0.9 the enemy keeps its own move but still gets the effect and the
                // damage.
                this.mintime = 0.6f;
                this.z = 8f;
                if (base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.houkongfan)
                {
                    this.Houzihit10();
                    this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                }
                // The two ifs test opposite conditions, so exactly one of them runs and texiao1
                // appears once per hit.
                if (base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.houkongfan)
                {
                    if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 1.2f)
                    {
                        this.Houzihit10();
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
                    // nuqi_nan1 gains 9 here, 10 with the shared +1. The 35 damage is removed
                    // before the rating of 3 under zhongji_nan1, which does not change the result
                    // within this call.
                    zhuangtai.nuqi_nan1 += 9f;
                    life -= 35f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "zhongji_nan1");
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao)
            {
                // kongshangtiao launches with y 1.5, z 0.2 and mintime 0.1 and no attack or block
                // test. The effect's last argument is 5.5 instead of the usual 1.5.
                this.y = 1.5f;
                this.z = 0.2f;
                this.mintime = 0.1f;
                this.Houzihitfukong();
                this.dajitexiao(this.texiao1, 0f, 0f, 88f, 5.5f);
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 5.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 5.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 5f);
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    // With caozuo_nan1 enabled: timeScale 0.8, nuqi +2 (3 in total), rating 2
                    // under shangtiaokong_nan1, and 22 damage.
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan1 += 2f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(2f, "shangtiaokong_nan1");
                    life -= 22f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1)
            {
                // The air attacks kongattack1 to 3 share one shape: mintime 0.3, the unguarded and
                // block tests, then one fixed reaction with caozuo_nan1 enabled and no ground
                // check. kongattack1 uses z 1, y -2 and Houzihit6.
                this.mintime = 0.3f;
                this.z = 1f;
                this.y = -2f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, -25f, 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        this.Houzihit6();
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, -25f, 1.5f);
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    // Air attacks rate 1 under putonggongjikong_nan1. kongattack1 and 2 remove 15,
                    // and kongattack3 removes 25.
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                    life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2)
            {
                // kongattack2 matches kongattack1 except that it uses Houzihit7 and a -20 effect
                // angle.
                this.mintime = 0.3f;
                this.z = 1f;
                this.y = -2f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        this.Houzihit7();
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                    life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3)
            {
                // kongattack3 uses z 0.5 and y 0.5 with Houzihit6 and a 15 effect angle, and
                // removes 25 instead of 15.
                this.mintime = 0.3f;
                this.z = 0.5f;
                this.y = 0.5f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        this.Houzihit6();
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                    life -= 25f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2)
            {
                // konghuali2 defaults to z 3, y 0.5, mintime 0.1 and a reaction roll from 0 to 2.
                // Its launch window is kongzhonghuali2 (1.65, 1.85), where y becomes 0.3 and z 0.
                // No reaction in this branch is gated on caozuo_nan1.
                this.z = 3f;
                this.y = 0.5f;
                int reaction = UnityEngine.Random.Range(0, 3);
                this.mintime = 0.1f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    if (this.nan1.GetComponent<Animation>()["kongzhonghuali2"].time > 1.65f && this.nan1.GetComponent<Animation>()["kongzhonghuali2"].time < 1.85f)
                    {
                        this.y = 0.3f;
                        this.z = 0f;
                        // The launch window shrinks the radius, adds the shake and timeScale 0.3
                        // only with caozuo_nan1 enabled, then calls Houzihitfukong.
                        base.GetComponent<CharacterController>().radius = 0.00011f;
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                            Time.timeScale = 0.3f;
                        }
                        this.Houzihitfukong();
                    }
                    else if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                        {
                            if (reaction == 0)
                            {
                                this.Houzihit7();
                            }
                            else if (reaction == 1)
                            {
                                this.Houzihit6();
                            }
                            else if (reaction == 2)
                            {
                                this.Houzihit7();
                            }
                        }
                        else
                        {
                            this.z = 3f;
                            if (reaction == 0)
                            {
                                this.Houzihit1();
                            }
                            else if (reaction == 1)
                            {
                                this.Houzihit2();
                            }
                            else if (reaction == 2)
                            {
                                this.Houzihit3();
                            }
                        }
                    }
                    else if (reaction == 0)
                    {
                        this.Houzihit7();
                    }
                    else if (reaction == 1)
                    {
                        this.Houzihit6();
                    }
                    else if (reaction == 2)
                    {
                        this.Houzihit7();
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    // layuanfx doubles the kongzhonghuali2 time, so 1.7 gives 3.4. Then comes
                    // rating 0.5 under huali2kong_nan1 and 15 damage.
                    MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["kongzhonghuali2"].time * 2f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2kong_nan1");
                    life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1)
            {
                // konghuali1 zeroes z and y, draws a reaction roll from 0 to 2 and an angle from 0
                // to 349, and shrinks the radius to 0.00001 before any test. Even a hit with
                // caozuo_nan1 disabled changes the radius. This branch has no block test.
                this.z = 0f;
                this.y = 0f;
                int reaction = UnityEngine.Random.Range(0, 3);
                int angle = UnityEngine.Random.Range(0, 350);
                base.GetComponent<CharacterController>().radius = 0.00001f;
                // Inside the kongzhonghuali_1 window (0.2, 0.6): mintime 0.3, y -8 and z 3.
                // Everything in it, including the Houzihit6 reaction, needs caozuo_nan1 enabled,
                // and this window has no rating call.
                if (this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    this.mintime = 0.3f;
                    this.y = -8f;
                    this.z = 3f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        this.Houzihit6();
                        this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        life -= 15f;
                    }
                }
                else
                {
                    // Outside the window: mintime 0.1, y 2, z 0, and roll-based reactions without
                    // a caozuo_nan1 gate. The landing window and airborne paths give Houzihit7 two
                    // times in three; grounded otherwise gives Houzihit1, 2 or 3.
                    this.mintime = 0.1f;
                    this.y = 2f;
                    this.z = 0f;
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                        {
                            if (reaction == 0)
                            {
                                this.Houzihit7();
                            }
                            else if (reaction == 1)
                            {
                                this.Houzihit6();
                            }
                            else if (reaction == 2)
                            {
                                this.Houzihit7();
                            }
                        }
                        else
                        {
                            this.z = 0f;
                            if (reaction == 0)
                            {
                                this.Houzihit1();
                            }
                            else if (reaction == 1)
                            {
                                this.Houzihit2();
                            }
                            else if (reaction == 2)
                            {
                                this.Houzihit3();
                            }
                        }
                    }
                    else if (reaction == 0)
                    {
                        this.Houzihit7();
                    }
                    else if (reaction == 1)
                    {
                        this.Houzihit6();
                    }
                    else if (reaction == 2)
                    {
                        this.Houzihit7();
                    }
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        // layuanfx is the negated kongzhonghuali_1 time. The same random angle is
                        // reused for texiao1 and both blood effects, so all three line up on one
                        // value.
                        MouseLookcc.layuanfx = -this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
                        this.dajitexiao(this.texiao1, 0f, 0f, angle, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            this.dajitexiao(this.xueji1, 0f, angle, -5f, 1.5f);
                            this.dajitexiao(this.xueji2, 0f, angle, 0f, 1.5f);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "hualikong_nan1");
                        life -= 15f;
                    }
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2)
            {
                // konghuali1_2 launches with y 0.3, z 0, mintime 0.3 and radius 0.00001 whatever
                // caozuo_nan1's state. With caozuo_nan1 enabled it also sets timeScale 0.4, spawns
                // the effects and removes 15, with no rating call.
                this.y = 0.3f;
                this.z = 0f;
                this.mintime = 0.3f;
                this.Houzihitfukong();
                base.GetComponent<CharacterController>().radius = 0.00001f;
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    Time.timeScale = 0.4f;
                    this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2)
            {
                // kongxiapi_2 repeats the gate clear, tm reset and dazhong already done at the top
                // of this block. The inner test holds because the state was just matched, so
                // Houzihitxiapi runs with no attack or block test.
                this.tmpd = false;
                this.tm = 0f;
                PersonAttack_nan1.dazhong = true;
                this.mintime = 0.3f;
                if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || this.nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
                {
                    this.Houzihitxiapi();
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // With caozuo_nan1 enabled: layuanfx -1, timeScale 0.5, rating 3 under
                    // xiapi_nan1, and 35 damage.
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1f;
                    Time.timeScale = 0.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
                    life -= 35f;
                }
            }
            else if (this.nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
            {
                this.tmpd = false;
                this.tm = 0f;
                PersonAttack_nan1.dazhong = true;
                this.mintime = 0.3f;
                if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || this.nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
                {
                    this.Houzihitxiapi();
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
                    life -= 35f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
            {
                // dazhao1_1 sets nuqi_nan1 to 0, undoing the +1 above, and picks the reaction from
                // nan1's dazhao3 clip time. The windows are below 1, (1.25, 1.5), (1.6, 6) and
                // (6.5, 6.7). A time of 1.1 or 6.2 falls in a gap: no reaction plays, but the
                // effect, combo and damage below still apply.
                zhuangtai.nuqi_nan1 = 0f;
                this.mintime = 0.15f;
                this.z = 0f;
                // Before 1 second: z 0.7 and Houzihit1. For the gap cases z stays at the 0 set
                // just above. None of these reactions depends on caozuo_nan1.
                if (this.nan1.GetComponent<Animation>()["dazhao3"].time < 1f)
                {
                    this.z = 0.7f;
                    this.Houzihit1();
                }
                else if (this.nan1.GetComponent<Animation>()["dazhao3"].time > 1.25f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 1.5f)
                {
                    // Launch window: z 1, y 1.3, timeScale 0.4, layuanfx 2 and a (2, 5) shake.
                    this.z = 1f;
                    this.y = 1.3f;
                    this.Houzihitfukong();
                    Time.timeScale = 0.4f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
                }
                else if (this.nan1.GetComponent<Animation>()["dazhao3"].time > 1.6f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 6f)
                {
                    // In the long middle stretch every hit plays Houzihit6 with z 0.8 and y -0.2.
                    // layuanfx is -0.1 times the clip time, so 3.5 gives -0.35.
                    this.z = 0.8f;
                    this.y = -0.2f;
                    this.Houzihit6();
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -this.nan1.GetComponent<Animation>()["dazhao3"].time * 0.1f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 5f);
                    // timeScale 0.3 is set only inside the sub-windows (3.3, 3.8) and (4.9, 5.2);
                    // other hits in the stretch leave it as it was.
                    if ((this.nan1.GetComponent<Animation>()["dazhao3"].time > 3.3f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 3.8f) || (this.nan1.GetComponent<Animation>()["dazhao3"].time > 4.9f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 5.2f))
                    {
                        Time.timeScale = 0.3f;
                    }
                }
                else if (this.nan1.GetComponent<Animation>()["dazhao3"].time > 6.5f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 6.7f)
                {
                    // Final window: Houzihitxiapi with a (4, 8) shake and timeScale 0.3.
                    this.Houzihitxiapi();
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 8f);
                    Time.timeScale = 0.3f;
                }
                // The effect angle is a random integer from 0 to 179, and this effect appears on
                // every dazhao1_1 hit.
                this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 180), 1.5f);
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "dazhao_nan1");
                    // Range(15, 20) with int arguments returns 15 to 19, so dazhao1_1 removes 15
                    // to 19 per counted hit on top of the bonus, with rating 0.5 under
                    // dazhao_nan1.
                    life -= UnityEngine.Random.Range(15, 20);
                }
            }
        }
        // jianqi1 shares the tmpd gate with wuqi_nan1, so while tmpd stays false a jianqi1 hit
        // also stops a later wuqi_nan1 hit from being handled, and the other way round. mintime
        // 0.3, y 0.5 and z 1 are set before any test.
        if (other.gameObject.name == "jianqi1" && this.tmpd)
        {
            this.tmpd = false;
            this.tm = 0f;
            PersonAttack_nan1.dazhong = true;
            this.mintime = 0.3f;
            this.y = 0.5f;
            this.z = 1f;
            // With caozuo_nan1 disabled, the only effect is 1 life removed: no block test,
            // reaction, effect, nuqi or rating.
            if (this.nan1.GetComponent<caozuo_nan1>().enabled)
            {
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 1.5f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                // Unguarded attack: no reaction, effect at -5, and a 50 percent blood roll (> 4
                // holds for 5 to 9). Then the base 10 plus the nan1 bonus.
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) > 4)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    // jianqi1 applies its bonus after the base, unlike wuqi_nan1. Example: pingjia
                    // 7, gongjiadd_nan1 0, and a nan1 buff active with buff_gongjiadd 5 give 10 +
                    // 25 + 0 + 5 = 40.
                    life -= 10f;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 2.5f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        life -= 5f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        life -= 10f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        life -= 17.5f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        life -= 25f;
                    }
                    life -= zhuangtai.gongjiadd_nan1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
                    {
                        life -= zhuangtai.buff_gongjiadd;
                    }
                }
                else
                {
                    // A blocked jianqi1 returns before the nuqi and rating steps at the end of
                    // this block.
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    // Any other unguarded state launches via Houzihitfukong and shakes (1.5, 8).
                    // It shows effects with a 3.5 last argument and applies the same 10 plus bonus
                    // as above.
                    this.Houzihitfukong();
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 8f);
                    this.dajitexiao(this.texiao1, 0f, 0f, -55f, 3.5f);
                    if (UnityEngine.Random.Range(0, 10) > 4)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 3.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 3.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    life -= 10f;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 2.5f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        life -= 5f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        life -= 10f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        life -= 17.5f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        life -= 25f;
                    }
                    life -= zhuangtai.gongjiadd_nan1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
                    {
                        life -= zhuangtai.buff_gongjiadd;
                    }
                }
                // Both unblocked paths end with nuqi_nan1 +1 and rating 1 under yuancheng_nan1.
                zhuangtai.nuqi_nan1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "yuancheng_nan1");
            }
            else
            {
                life -= 1f;
            }
        }
        // Handles nan2's melee weapon, gated by tmpd2, with tm2 and mintime2 in place of tm and
        // mintime. The bonus uses the same table with gongjiadd_nan2 and the nan2 buff timers,
        // applied before the state is read. nuqi_nan2 gains 1.5 per hit.
        if (other.gameObject.name == "wuqi_nan2" && this.tmpd2)
        {
            if (this.nan2.GetComponent<caozuo_nan2>().enabled)
            {
                if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25f;
                }
                life -= zhuangtai.gongjiadd_nan2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nan2 > 0f || zhuangtai.buff_wuditime_nan2 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
            }
            // As with nan1, the gate is cleared and dazhong set for every hit that gets here, and
            // mintime2 starts at 0.2.
            this.tmpd2 = false;
            this.tm2 = 0f;
            PersonAttack_nan2.dazhong = true;
            this.mintime2 = 0.2f;
            zhuangtai.nuqi_nan2 += 1.5f;
            if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1)
            {
                // attack1 uses z 5.5. The plain grounded path lowers it to 2.5 before Houzihit1,
                // and the landing-window and airborne Houzihit6 keep 5.5. nan2's basic hits remove
                // 20 instead of nan1's 15.
                this.mintime2 = 0.3f;
                this.z = 5.5f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, 40f, 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        if (base.GetComponent<CharacterController>().isGrounded)
                        {
                            if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                            {
                                this.Houzihit6();
                            }
                            else
                            {
                                this.z = 2.5f;
                                this.Houzihit1();
                            }
                        }
                        else
                        {
                            this.Houzihit6();
                        }
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, 40f, 1.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji1_nan2");
                    life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2)
            {
                // attack2 uses z 5.5. Grounded outside the landing window gives Houzihit6, and the
                // landing window or airborne gives Houzihit7. A counted hit also shakes (1.5, 3).
                this.mintime2 = 0.3f;
                this.z = 5.5f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        if (base.GetComponent<CharacterController>().isGrounded)
                        {
                            if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                            {
                                this.Houzihit7();
                            }
                            else
                            {
                                this.Houzihit6();
                            }
                        }
                        else
                        {
                            this.Houzihit7();
                        }
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji2_nan2");
                    life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3)
            {
                // attack3 has no attack or block test, so it cannot be blocked. Its Houzihit10 at
                // z 6 needs caozuo_nan2 enabled; the -55 effect does not.
                this.mintime2 = 0.3f;
                this.z = 6f;
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    this.Houzihit10();
                }
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    // With caozuo_nan2 enabled: shake (2, 8), timeScale 0.7, nuqi_nan2 +6.5 (8
                    // with the shared 1.5), rating 3 under putonggongji3_nan2, and 20 damage.
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 8f);
                    Time.timeScale = 0.7f;
                    zhuangtai.nuqi_nan2 += 6.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
                    life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie)
            {
                // zhongjie also has no block test. Its Houzihit10 and its random-angle effect (0
                // to 349) run whether or not caozuo_nan2 is enabled.
                this.mintime2 = 0.3f;
                this.z = 6f;
                this.Houzihit10();
                this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 8f);
                    Time.timeScale = 0.7f;
                    // Counted zhongjie hits add 2.5 nuqi (4 in total), rate 3 under the attack3
                    // key, call shoujiyinxiao on shoujiyinxiao's shouji_muisc and remove 35.
                    zhuangtai.nuqi_nan2 += 2.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    life -= 35f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5)
            {
                // attack5 tests for a block, but its Houzihit3 is not gated on caozuo_nan2.
                this.mintime2 = 0.3f;
                this.z = 2f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    this.Houzihit3();
                    this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    // Both blood effects appear on every counted attack5 hit. chuxue uses Range(1,
                    // 10) < 5, which holds for 1 to 4 out of 1 to 9, four chances in nine.
                    if (UnityEngine.Random.Range(1, 10) < 5)
                    {
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    // timeScale 0.4, shake (2.5, 8), nuqi_nan2 +8.5 (10 in total), rating 3 under
                    // putonggongji5_nan2, and 20 damage.
                    Time.timeScale = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 8f);
                    zhuangtai.nuqi_nan2 += 8.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
                    life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && this.nan2.GetComponent<Animation>()["dazhao2new"].time > 3f)
            {
                this.mintime2 = 0.3f;
                this.z = 2f;
                if (this.nan2.GetComponent<Animation>()["dazhao2new"].time > 4f)
                {
                    this.z = 8f;
                    this.Houzihit10();
                    Time.timeScale = 0.3f;
                }
                else if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.Houzihit6();
                }
                else
                {
                    this.Houzihit7();
                }
                this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.3f, 5f);
                    zhuangtai.nuqi_nan2 += 8.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
                }
                // The 35 is removed outside the caozuo_nan2 test, so it applies whether or not
                // that component is enabled.
                life -= 35f;
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1)
            {
                // dmshangtiao1 launches via Houzihitfukong with y 1 and z 1 when this enemy is
                // neither attacking unguarded nor blocking. Counted hits bleed, call chuxue and
                // remove 20, with no rating call.
                this.mintime2 = 0.3f;
                this.y = 1f;
                this.z = 1f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, 88f, 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    this.Houzihitfukong();
                    this.dajitexiao(this.texiao1, 0f, 0f, 88f, 2.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2)
            {
                // dmshangtiao2 uses mintime2 0.1 and y 0.008. Its launch effect and blood use
                // larger last arguments (6 and 7). Blood appears on eight hits in ten, because < 8
                // holds for 0 to 7.
                this.mintime2 = 0.1f;
                this.y = 0.008f;
                this.z = 1f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, 55f, 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    this.Houzihitfukong();
                    this.dajitexiao(this.texiao1, 0f, 0f, 55f, 6f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 8)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 7f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 7f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "shangtiaozhuijia_nan2");
                    life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2)
            {
                // dmhuali2 for nan2 sets z 0, mintime2 0.1 and a reaction roll. Below 1.65 on
                // dimianhuali2 it sets y 1 and plays Houzihit7 for rolls 0 and 2 and Houzihit6 for
                // roll 1. From 1.65 up it sets y 0.4 and launches. These reactions have no ground
                // check and no caozuo_nan2 gate.
                this.z = 0f;
                int reaction = UnityEngine.Random.Range(0, 3);
                this.mintime2 = 0.1f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    if (this.nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time < 1.65f)
                    {
                        this.y = 1f;
                        if (reaction == 0)
                        {
                            this.Houzihit7();
                        }
                        else if (reaction == 1)
                        {
                            this.Houzihit6();
                        }
                        else if (reaction == 2)
                        {
                            this.Houzihit7();
                        }
                    }
                    else
                    {
                        this.y = 0.4f;
                        this.Houzihitfukong();
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.8f, 6f);
                    // The slowdown needs a time strictly above 1.65, while the launch above starts
                    // at 1.65. A hit at exactly 1.65 therefore launches without timeScale 0.5.
                    if (this.nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.65f)
                    {
                        Time.timeScale = 0.5f;
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "huali_nan2");
                    life -= 20f;
                }
                // The radius shrink runs after the counted-hit block for every unblocked dmhuali2
                // hit, including the unguarded-attack case and hits with caozuo_nan2 disabled.
                base.GetComponent<CharacterController>().radius = 0.00011f;
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1)
            {
                // dmhuali1 for nan2 uses z -0.1, random effect angles, a smaller (1, 1) shake on a
                // block and ungated ground-based reactions. Blood appears on four hits in ten,
                // since < 4 holds for 0 to 3.
                this.z = -0.1f;
                this.mintime2 = 0.1f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 1f);
                        }
                        return;
                    }
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                        {
                            this.Houzihit7();
                        }
                        else if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            this.Houzihit1();
                        }
                        else
                        {
                            this.Houzihit2();
                        }
                    }
                    else
                    {
                        this.Houzihit6();
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 4)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 0.5f, 1f);
                    // Counted dmhuali1 hits shake only (0.5, 1), rate 0.5 under
                    // putonggongjibianzhao_nan2 and remove 20.
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "putonggongjibianzhao_nan2");
                    life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2)
            {
                // qishou1_2 for nan2 keeps mintime2 at 0.1 on every path and uses the usual
                // ungated landing, 50/50 grounded and airborne reactions. Counted hits shake (1.5,
                // 4) and remove 20, with no rating call.
                this.y = 0f;
                this.z = 3.5f;
                this.mintime2 = 0.1f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                        {
                            this.Houzihit7();
                        }
                        else if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            this.Houzihit1();
                        }
                        else
                        {
                            this.Houzihit2();
                        }
                    }
                    else
                    {
                        this.Houzihit6();
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
                    life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2)
            {
                // qishou2 sets the longest mintime2 in this method, 0.8, and launches with y 0.5
                // and z 1 without any attack or block test. Counted hits rate 1 under qishou_nan2
                // and remove 20.
                this.y = 0.5f;
                this.z = 1f;
                this.mintime2 = 0.8f;
                this.Houzihitfukong();
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 4f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "qishou_nan2");
                    life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji)
            {
                // dmzhongji for nan2 matches nan1's branch, but also sets timeScale 0.8 and adds
                // 1.5 nuqi (3 in total). It rates 2 under shangtiao_nan2 and removes 20 instead of
                // 35.
                this.mintime2 = 0.3f;
                this.y = 1f;
                this.z = 0.5f;
                this.Houzihitfukong();
                this.dajitexiao(this.texiao1, 0f, 0f, -95f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan2 += 1.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
                    life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && this.nan2.GetComponent<Animation>()["dazhao2new"].time < 2f)
            {
                this.mintime2 = 0.3f;
                this.y = 1f;
                this.z = 0.5f;
                this.Houzihitfukong();
                this.dajitexiao(this.texiao2, 0f, 0f, -95f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan2 += 1.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji3)
            {
                // dmzhongji3 for nan2 calls Houzihit10 at z 8 whatever caozuo_nan2's state, and
                // uses mintime2 0.6.
                this.mintime2 = 0.6f;
                this.z = 8f;
                this.Houzihit10();
                this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
                    Time.timeScale = 0.8f;
                    // Counted hits remove 40 when rumo is above 0.1 and 70 otherwise, then 20
                    // more: 60 or 90 before the bonus. nuqi_nan2 gains 10.5, 12 with the shared
                    // 1.5, and the rating is 4.
                    if (zhuangtai.rumo > 0.1f)
                    {
                        life -= 40f;
                    }
                    else
                    {
                        life -= 70f;
                    }
                    zhuangtai.nuqi_nan2 += 10.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "zhongji_nan2");
                    life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao)
            {
                // kongshangtiao for nan2 launches with y 1.5 and z 3.5. Counted hits add effects,
                // combo and a shake, but no base damage or rating.
                this.y = 1.5f;
                this.z = 3.5f;
                this.mintime2 = 0.3f;
                this.Houzihitfukong();
                this.dajitexiao(this.texiao1, 0f, 0f, 88f, 5.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 5.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 5.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack1)
            {
                // nan2's air attacks follow nan1's shape with nan2 values. kongattack1 uses z 1, y
                // 0.5 and Houzihit6; counted hits rate 1 under putonggongjikong_nan2 and remove
                // 20.
                this.mintime2 = 0.3f;
                this.z = 1f;
                this.y = 0.5f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        this.Houzihit6();
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                    life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2)
            {
                // kongattack2 uses z 0.5, y 0.5 and Houzihit7, with a -20 effect angle.
                this.mintime2 = 0.3f;
                this.z = 0.5f;
                this.y = 0.5f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        this.Houzihit7();
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                    life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3)
            {
                // kongattack3 launches with Houzihitfukong at y 0.1 instead of a plain hit
                // reaction, gated on caozuo_nan2.
                this.mintime2 = 0.3f;
                this.z = 0.5f;
                this.y = 0.1f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        this.Houzihitfukong();
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                    life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali2)
            {
                // konghuali2 for nan2 launches in the kongzhonghualijineng_2 window (1.65, 1.85)
                // with y 0.8 and z 0, plus a shake and timeScale 0.3, none of it gated. Unlike the
                // nan1 version it has no attack or block test and no radius change.
                this.z = 3f;
                this.y = 0.5f;
                int reaction = UnityEngine.Random.Range(0, 3);
                this.mintime2 = 0.1f;
                if (this.nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.65f && this.nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.85f)
                {
                    this.y = 0.8f;
                    this.z = 0f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    Time.timeScale = 0.3f;
                    this.Houzihitfukong();
                }
                else if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                    {
                        if (reaction == 0)
                        {
                            this.Houzihit7();
                        }
                        else if (reaction == 1)
                        {
                            this.Houzihit6();
                        }
                        else if (reaction == 2)
                        {
                            this.Houzihit7();
                        }
                    }
                    else
                    {
                        this.z = 3f;
                        if (reaction == 0)
                        {
                            this.Houzihit1();
                        }
                        else if (reaction == 1)
                        {
                            this.Houzihit2();
                        }
                        else if (reaction == 2)
                        {
                            this.Houzihit3();
                        }
                    }
                }
                else if (reaction == 0)
                {
                    this.Houzihit7();
                }
                else if (reaction == 1)
                {
                    this.Houzihit6();
                }
                else if (reaction == 2)
                {
                    this.Houzihit7();
                }
                // Counted konghuali2 hits add the combo and effects, but no damage or rating
                // beyond the bonus from the top.
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                    }
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1)
            {
                // konghuali1 for nan2 matches nan1's windows and values but leaves the radius
                // alone. In the (0.2, 0.6) window everything needs caozuo_nan2 enabled; outside it
                // the shake, reaction, combo and effects run regardless. Neither path removes base
                // damage.
                this.z = 0f;
                this.y = 0f;
                int reaction = UnityEngine.Random.Range(0, 3);
                int angle = UnityEngine.Random.Range(0, 350);
                if (this.nan2.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && this.nan2.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    this.mintime2 = 0.3f;
                    this.y = -8f;
                    this.z = 3f;
                    if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        this.Houzihit6();
                        this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                }
                else
                {
                    this.mintime2 = 0.1f;
                    this.y = 2f;
                    this.z = 0f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                        {
                            if (reaction == 0)
                            {
                                this.Houzihit7();
                            }
                            else if (reaction == 1)
                            {
                                this.Houzihit6();
                            }
                            else if (reaction == 2)
                            {
                                this.Houzihit7();
                            }
                        }
                        else
                        {
                            this.z = 0f;
                            if (reaction == 0)
                            {
                                this.Houzihit1();
                            }
                            else if (reaction == 1)
                            {
                                this.Houzihit2();
                            }
                            else if (reaction == 2)
                            {
                                this.Houzihit3();
                            }
                        }
                    }
                    else if (reaction == 0)
                    {
                        this.Houzihit7();
                    }
                    else if (reaction == 1)
                    {
                        this.Houzihit6();
                    }
                    else if (reaction == 2)
                    {
                        this.Houzihit7();
                    }
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao1, 0f, 0f, angle, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, angle, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, angle, 0f, 1.5f);
                    }
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1_2)
            {
                // konghuali1_2 for nan2 does everything with no gate: combo, launch, timeScale 0.4
                // and effects, with no damage beyond the bonus.
                this.y = 0.3f;
                this.z = 0f;
                this.mintime2 = 0.3f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.Houzihitfukong();
                Time.timeScale = 0.4f;
                this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongqishou_1)
            {
                // kongqishou_1 has no gates: a (1.5, 4) shake, then a reaction. That is Houzihit7
                // in the landing window, a 50/50 Houzihit1 or 2 when grounded, or a 50/50
                // Houzihit6 or 7 when airborne. The combo and a 50 percent blood roll follow.
                this.y = 2f;
                this.z = 3.5f;
                this.mintime2 = 0.1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit7();
                    }
                    else if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
                        this.Houzihit2();
                    }
                }
                else if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.Houzihit6();
                }
                else
                {
                    this.Houzihit7();
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2)
            {
                // kongxiapi_2 for nan2 calls Houzihitxiapi, counts the combo and removes 30 then
                // 20, 50 in total, with rating 4. None of it is gated on caozuo_nan2.
                this.tmpd2 = false;
                this.tm2 = 0f;
                PersonAttack.dazhong = true;
                this.mintime2 = 0.3f;
                if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || this.nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
                {
                    this.Houzihitxiapi();
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                life -= 30f;
                life -= 20f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
            }
            else if (this.nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
            {
                // The xiapiluodi fallback for nan2 also sets layuanfx -1 and adds 8.5 to
                // nuqi_nan2, 10 with the shared 1.5, on top of the same 50 damage and rating 4.
                this.tmpd2 = false;
                this.tm2 = 0f;
                PersonAttack.dazhong = true;
                this.mintime2 = 0.3f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -1f;
                if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || this.nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
                {
                    this.Houzihitxiapi();
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                life -= 30f;
                life -= 20f;
                zhuangtai.nuqi_nan2 += 8.5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
            {
                // dazhao1_1 subtracts 1.5 from nuqi_nan2, cancelling the 1.5 added above, so this
                // skill leaves the gauge where it was. z 5.5 drops to 2.5 on the plain grounded
                // path. The reactions and effect are ungated, and counted hits remove 10 then 20
                // with no rating.
                zhuangtai.nuqi_nan2 -= 1.5f;
                this.mintime2 = 0.2f;
                this.z = 5.5f;
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit6();
                    }
                    else
                    {
                        this.z = 2.5f;
                        this.Houzihit1();
                    }
                }
                else
                {
                    this.Houzihit6();
                }
                this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    life -= 10f;
                    life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
            {
                // dazhao1_2 also nets 0 nuqi. It uses z 6.5 for the landing and airborne
                // Houzihit6, and 2.5 for the grounded Houzihit3. Counted hits shake (2.5, 7),
                // remove 15, rate 0.4 under dazhao_nan2 and remove 20 more, 35 in total.
                zhuangtai.nuqi_nan2 -= 1.5f;
                this.mintime2 = 0.2f;
                this.z = 6.5f;
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit6();
                    }
                    else
                    {
                        this.z = 2.5f;
                        this.Houzihit3();
                    }
                }
                else
                {
                    this.Houzihit6();
                }
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 7f);
                    life -= 15f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f, "dazhao_nan2");
                    life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
            {
                // dazhao1_3 nets 0 nuqi and uses mintime2 0.4. Past 0.4 on nan2's dazhao3 clip it
                // plays Houzihit10 at z 6; before that, Houzihit6 at z 5.
                zhuangtai.nuqi_nan2 -= 1.5f;
                this.mintime2 = 0.4f;
                if (this.nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                {
                    this.z = 6f;
                    this.Houzihit10();
                }
                else
                {
                    this.z = 5f;
                    this.Houzihit6();
                }
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // Past 0.4, counted hits also set layuan, shake (4, 9) and slow time to 0.3.
                    // In every case they remove 30 and 20, 50 in total, with rating 1.
                    if (this.nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -2f;
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
                    }
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    if (this.nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        Time.timeScale = 0.3f;
                    }
                    life -= 30f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "dazhao_nan2");
                    life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
            {
                // Only dazhao1_4 hits with a dazhao2new time from 2 to 3 inclusive reach this
                // branch, since the two earlier dazhao1_4 branches take times above 3 and below 2.
                // For a time of 2.5: y -3, z 0, Houzihit7, the combo and timeScale 0.3, none of it
                // gated.
                this.mintime2 = 0.1f;
                this.z = 0f;
                this.y = -3f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
                this.Houzihit7();
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                Time.timeScale = 0.3f;
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
            }
            // This is a separate if after the chain, so it reads the nan2 attack state again. No
            // branch above matches dmyuancheng_yuandi, so for that state only this block runs. z
            // is minus the distance to nan2: 6 units away gives z -6.
            if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
            {
                this.mintime2 = 0.1f;
                this.z = -Vector3.Distance(this.nan2.transform.position, base.gameObject.transform.position) * 1f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    // Any dmyuancheng_yuandi hit that is neither unguarded-attacking nor blocked
                    // plays Houzihit1, with no ground or caozuo_nan2 check. Counted hits set
                    // layuanfx -1.5, rate 1 under gouzi_nan2 and remove 20.
                    this.Houzihit1();
                    this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1.5f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "gouzi_nan2");
                    life -= 20f;
                }
            }
        }
        // Handles nv1's projectiles and skill objects, gated by tmpd3 with tm3 and mintime3. &&
        // binds tighter than ||, so each name is paired with its own tmpd3 test. nuqi_nv1 gains 1
        // before any test, even on a block.
        if (other.gameObject.name == "qigong(Clone)" && this.tmpd3 || other.gameObject.name == "qigong_dazhao(Clone)" && this.tmpd3)
        {
            zhuangtai.nuqi_nv1 += 1f;
            // qigong_dazhao is destroyed as soon as it hits. A plain qigong is only destroyed on
            // the path where caozuo_nv1 is disabled and this enemy is not attacking unguarded.
            if (other.gameObject.name == "qigong_dazhao(Clone)")
            {
                UnityEngine.Object.Destroy(other.gameObject);
            }
            this.tmpd3 = false;
            this.tm3 = 0f;
            this.mintime3 = 0.3f;
            this.y = 0f;
            this.z = 0.3f;
            // Unguarded attack: the effect only, with no combo or reaction, and damage only with
            // caozuo_nv1 enabled. qigong uses 6 base, the smaller pingjia table, 0.2 of
            // gongjiadd_nv1 and 0.4 of buff_gongjiadd.
            if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
            {
                this.dajitexiao(this.texiao2, 0f, 0f, -20f, 1.5f);
                if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    life -= 6f;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        life -= 10f;
                    }
                    // Example: pingjia 7, gongjiadd_nv1 10, and a buff active with buff_gongjiadd
                    // 5 give 6 + 10 + 2 + 2 = 20.
                    life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                    {
                        life -= zhuangtai.buff_gongjiadd * 0.4f;
                    }
                }
            }
            else
            {
                // A qigong block shakes with the lighter (1, 2.5), where most blocks use (3, 6).
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                {
                    this.Houzifangyu();
                    this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                    if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2.5f);
                    }
                    return;
                }
                if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2.5f);
                    this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
                    // > 6 holds for 7 to 9, so blood appears on three hits in ten.
                    if (UnityEngine.Random.Range(0, 10) > 6)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    }
                    life -= 6f;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        life -= 10f;
                    }
                    life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                    {
                        life -= zhuangtai.buff_gongjiadd * 0.4f;
                    }
                    // Counted qigong hits slow time to 0.9 and rate 1 under qigong_nv1.
                    Time.timeScale = 0.9f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qigong_nv1");
                }
                else
                {
                    // With caozuo_nv1 disabled, the qigong object is destroyed and only 0.5 is
                    // removed.
                    UnityEngine.Object.Destroy(other.gameObject);
                    this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
                    life -= 0.5f;
                }
                // Reactions need caozuo_nv1 enabled. Landing window gives Houzihit1. Grounded
                // otherwise sets y 2 and plays Houzihit1 on four rolls in ten (> 5) and Houzihit2
                // on six. Airborne sets y -2.5 and z 2.3 with the same 40/60 split between
                // Houzihit6 and Houzihit7.
                if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                        {
                            this.Houzihit1();
                        }
                        else
                        {
                            this.y = 2f;
                            if (UnityEngine.Random.Range(0, 10) > 5)
                            {
                                this.Houzihit1();
                            }
                            else
                            {
                                this.Houzihit2();
                            }
                        }
                    }
                    else
                    {
                        this.y = -2.5f;
                        this.z = 2.3f;
                        if (UnityEngine.Random.Range(0, 10) > 5)
                        {
                            this.Houzihit6();
                        }
                        else
                        {
                            this.Houzihit7();
                        }
                    }
                }
            }
        }
        else if (other.gameObject.name == "qishou1(Clone)" && this.tmpd3)
        {
            this.tmpd3 = false;
            this.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.5f;
            this.y = 0f;
            this.z = 0.3f;
            if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
            {
                this.dajitexiao(this.huotexiao, 0f, 0f, -20f, 1.5f);
                life -= 10f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
            }
            else
            {
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                {
                    this.Houzifangyu();
                    this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                    if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                    }
                    return;
                }
                if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // Counted qishou1 hits use huotexiao, bleed and call chuxue on four rolls in
                    // ten, and take the same 10 plus bonus.
                    this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    life -= 10f;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 2.5f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        life -= 5f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        life -= 10f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        life -= 17.5f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        life -= 25f;
                    }
                    life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                    {
                        life -= zhuangtai.buff_gongjiadd;
                    }
                    // Counted qishou1 hits set huoshaotime 0.6, bingdongtime 1 and bingdongpd 0 on
                    // this enemy's TorveroAnimation, then timeScale 0.8, nuqi +1 and rating 1.
                    base.gameObject.GetComponent<TorveroAnimation>().huoshaotime = 0.6f;
                    base.gameObject.GetComponent<TorveroAnimation>().bingdongtime = 1f;
                    base.gameObject.GetComponent<TorveroAnimation>().bingdongpd = 0f;
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nv1 += 1f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou1_nv1");
                }
                else
                {
                    this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                    life -= 0.5f;
                }
                // The reaction runs regardless of caozuo_nv1. Landing window gives Houzihit1;
                // grounded sets y 2 and z 5.3 and plays Houzihit3; airborne sets y -1.5 and z 5.3
                // with a 40/60 split between Houzihit6 and Houzihit7.
                if (UnityEngine.Random.Range(0, 10) >= 0)
                {
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                        {
                            this.Houzihit1();
                        }
                        else
                        {
                            this.y = 2f;
                            this.z = 5.3f;
                            this.Houzihit3();
                        }
                    }
                    else
                    {
                        this.y = -1.5f;
                        this.z = 5.3f;
                        if (UnityEngine.Random.Range(0, 10) > 5)
                        {
                            this.Houzihit6();
                        }
                        else
                        {
                            this.Houzihit7();
                        }
                    }
                }
            }
        }
        else if (other.gameObject.name == "qishou2" && this.tmpd3)
        {
            this.tmpd3 = false;
            this.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            if (this.nv1.GetComponent<Animation>().IsPlaying("bingwu"))
            {
                this.mintime3 = 0.5f;
            }
            else
            {
                this.mintime3 = 0.15f;
            }
            this.y = 0f;
            this.z = 0.3f;
            if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
            {
                // Unguarded attacks take 10 plus bonus regardless of caozuo_nv1, with the
                // bingtexiao effect.
                this.dajitexiao(this.bingtexiao, 0f, 0f, -20f, 1.5f);
                life -= 10f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
            }
            else
            {
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                {
                    this.Houzifangyu();
                    this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                    if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                    }
                    return;
                }
                if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                    life -= 10f;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 2.5f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        life -= 5f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        life -= 10f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        life -= 17.5f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        life -= 25f;
                    }
                    life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                    {
                        life -= zhuangtai.buff_gongjiadd;
                    }
                    // Counted qishou2 hits set the mirror values of qishou1: bingdongtime 0.6,
                    // huoshaotime 1 and huoshaopd 0. layuanfx is ten times the bingwu time, so
                    // 0.25 gives 2.5.
                    base.gameObject.GetComponent<TorveroAnimation>().bingdongtime = 0.6f;
                    base.gameObject.GetComponent<TorveroAnimation>().huoshaotime = 1f;
                    base.gameObject.GetComponent<TorveroAnimation>().huoshaopd = 0f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = this.nv1.GetComponent<Animation>()["bingwu"].time * 10f;
                    zhuangtai.nuqi_nv1 += 1f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou2_nv1");
                }
                else
                {
                    this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                    life -= 0.5f;
                }
                // The reaction is the same as qishou1's, but with z -0.05 instead of 5.3 on the
                // non-landing paths.
                if (UnityEngine.Random.Range(0, 10) >= 0)
                {
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                        {
                            this.Houzihit1();
                        }
                        else
                        {
                            this.y = 2f;
                            this.z = -0.05f;
                            this.Houzihit3();
                        }
                    }
                    else
                    {
                        this.y = -1.5f;
                        this.z = -0.05f;
                        if (UnityEngine.Random.Range(0, 10) > 5)
                        {
                            this.Houzihit6();
                        }
                        else
                        {
                            this.Houzihit7();
                        }
                    }
                }
            }
        }
        else if (other.gameObject.name == "bing1(Clone)" && this.tmpd3)
        {
            if (this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 20f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                Time.timeScale = 0.9f;
                base.gameObject.GetComponent<TorveroAnimation>().bingdongtime = 0.6f;
                base.gameObject.GetComponent<TorveroAnimation>().huoshaotime = 1f;
                base.gameObject.GetComponent<TorveroAnimation>().huoshaopd = 0f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                zhuangtai.nuqi_nv1 += 2f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "bing1_nv1");
            }
            else
            {
                this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            // The gate is cleared after the damage step here. Within one call this has the same
            // effect as clearing it first.
            this.tmpd3 = false;
            this.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.5f;
            this.y = 0f;
            this.z = 0.3f;
            // Grounded targets launch via Houzihitfukong with y 1.2. Airborne ones get y -3.5 and
            // z 5.3 and a 40/60 split between Houzihit6 and Houzihit7, all without a caozuo_nv1
            // check.
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    this.y = 1.2f;
                    this.Houzihitfukong();
                }
                else
                {
                    this.y = -3.5f;
                    this.z = 5.3f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.Houzihit6();
                    }
                    else
                    {
                        this.Houzihit7();
                    }
                }
            }
        }
        else if (other.gameObject.name == "bing2(Clone)" && this.tmpd3)
        {
            this.tmpd3 = false;
            this.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.6f;
            this.y = 0f;
            this.z = 0.3f;
            if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
            {
                this.dajitexiao(this.bingtexiao, 0f, 0f, -20f, 1.5f);
                life -= 30f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
            }
            else
            {
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                {
                    this.Houzifangyu();
                    this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                    if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                    }
                    return;
                }
                if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                    life -= 30f;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 2.5f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        life -= 5f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        life -= 10f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        life -= 17.5f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        life -= 25f;
                    }
                    life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                    {
                        life -= zhuangtai.buff_gongjiadd;
                    }
                    Time.timeScale = 0.9f;
                    base.gameObject.GetComponent<TorveroAnimation>().bingdongtime = 0.5f;
                    base.gameObject.GetComponent<TorveroAnimation>().huoshaotime = 1f;
                    base.gameObject.GetComponent<TorveroAnimation>().huoshaopd = 0f;
                    zhuangtai.nuqi_nv1 += 0.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "bing2_nv1");
                }
                else
                {
                    this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                    life -= 0.5f;
                }
                // bing2 reactions: grounded sets z 1 with a 40/60 Houzihit1 or Houzihit2; airborne
                // sets y -3.5 and z 1 with a 40/60 Houzihit6 or Houzihit7.
                if (UnityEngine.Random.Range(0, 10) >= 0)
                {
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        this.z = 1f;
                        if (UnityEngine.Random.Range(0, 10) > 5)
                        {
                            this.Houzihit1();
                        }
                        else
                        {
                            this.Houzihit2();
                        }
                    }
                    else
                    {
                        this.y = -3.5f;
                        this.z = 1f;
                        if (UnityEngine.Random.Range(0, 10) > 5)
                        {
                            this.Houzihit6();
                        }
                        else
                        {
                            this.Houzihit7();
                        }
                    }
                }
            }
        }
        else if (other.gameObject.name == "bing3(Clone)" && this.tmpd3)
        {
            if (this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 100f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                Time.timeScale = 0.8f;
                base.gameObject.GetComponent<TorveroAnimation>().bingdongtime = 0.4f;
                base.gameObject.GetComponent<TorveroAnimation>().huoshaotime = 1f;
                base.gameObject.GetComponent<TorveroAnimation>().huoshaopd = 0f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 8f);
                zhuangtai.nuqi_nv1 += 5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(4f, "bing3_nv1");
            }
            else
            {
                this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            this.tmpd3 = false;
            this.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.3f;
            this.y = 0f;
            this.z = 0.3f;
            // Both ground states set z 8 and call Houzihit10, so every bing3 hit gets the same
            // reaction.
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    this.z = 8f;
                    this.Houzihit10();
                }
                else
                {
                    this.z = 8f;
                    this.Houzihit10();
                }
            }
        }
        else if (other.gameObject.name == "huo1(Clone)" && this.tmpd3)
        {
            if (this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                life -= 20f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                Time.timeScale = 0.9f;
                base.gameObject.GetComponent<TorveroAnimation>().huoshaotime = 0.6f;
                base.gameObject.GetComponent<TorveroAnimation>().bingdongtime = 1f;
                base.gameObject.GetComponent<TorveroAnimation>().bingdongpd = 0f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -2f;
                zhuangtai.nuqi_nv1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "huo1_nv1");
            }
            else
            {
                this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            this.tmpd3 = false;
            this.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.5f;
            this.y = 0f;
            this.z = 0.3f;
            // huo1 ignores the ground state: y 3.5 and z 1.3 with a 40/60 split between Houzihit6
            // and Houzihit7.
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                this.y = 3.5f;
                this.z = 1.3f;
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    this.Houzihit6();
                }
                else
                {
                    this.Houzihit7();
                }
            }
        }
        else if (other.gameObject.name == "huo2(Clone)" && this.tmpd3)
        {
            this.tmpd3 = false;
            this.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.5f;
            this.y = 0f;
            this.z = 0.3f;
            if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
            {
                this.dajitexiao(this.huotexiao, 0f, 0f, -20f, 1.5f);
                life -= 60f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
            }
            else
            {
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                {
                    this.Houzifangyu();
                    this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                    if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                    }
                    return;
                }
                if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                    life -= 60f;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 2.5f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        life -= 5f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        life -= 10f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        life -= 17.5f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        life -= 25f;
                    }
                    life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                    {
                        life -= zhuangtai.buff_gongjiadd;
                    }
                    base.gameObject.GetComponent<TorveroAnimation>().huoshaotime = 0.3f;
                    base.gameObject.GetComponent<TorveroAnimation>().bingdongtime = 1f;
                    base.gameObject.GetComponent<TorveroAnimation>().bingdongpd = 0f;
                    zhuangtai.nuqi_nv1 += 1f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "huo2_nv1");
                }
                else
                {
                    this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                    life -= 0.5f;
                }
                // huo2 reactions: grounded sets z 5 with Houzihit3 on four rolls in ten and
                // Houzihit10 on six; airborne sets y -3.5 and z 7 with a 40/60 Houzihit6 or
                // Houzihit7.
                if (UnityEngine.Random.Range(0, 10) >= 0)
                {
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        this.z = 5f;
                        if (UnityEngine.Random.Range(0, 10) > 5)
                        {
                            this.Houzihit3();
                        }
                        else
                        {
                            this.Houzihit10();
                        }
                    }
                    else
                    {
                        this.y = -3.5f;
                        this.z = 7f;
                        if (UnityEngine.Random.Range(0, 10) > 5)
                        {
                            this.Houzihit6();
                        }
                        else
                        {
                            this.Houzihit7();
                        }
                    }
                }
            }
        }
        else if (other.gameObject.name == "huo3" && this.tmpd3)
        {
            this.tmpd3 = false;
            this.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.3f;
            this.y = 0f;
            this.z = 0.3f;
            if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
            {
                this.dajitexiao(this.huotexiao, 0f, 0f, -20f, 1.5f);
                life -= 20f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
            }
            else
            {
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                {
                    this.Houzifangyu();
                    this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                    if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                    }
                    return;
                }
                if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                    life -= 20f;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 2.5f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        life -= 5f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        life -= 10f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        life -= 17.5f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        life -= 25f;
                    }
                    life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                    {
                        life -= zhuangtai.buff_gongjiadd;
                    }
                    base.gameObject.GetComponent<TorveroAnimation>().huoshaotime = 0.1f;
                    base.gameObject.GetComponent<TorveroAnimation>().bingdongtime = 1f;
                    base.gameObject.GetComponent<TorveroAnimation>().bingdongpd = 0f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    Time.timeScale = 0.7f;
                    zhuangtai.nuqi_nv1 += 0.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f, "huo3_nv1");
                }
                else
                {
                    this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                    life -= 0.5f;
                }
                // huo3 reactions: grounded sets z 5 with a 40/60 Houzihit3 or Houzihit2; airborne
                // is the same as huo2.
                if (UnityEngine.Random.Range(0, 10) >= 0)
                {
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        this.z = 5f;
                        if (UnityEngine.Random.Range(0, 10) > 5)
                        {
                            this.Houzihit3();
                        }
                        else
                        {
                            this.Houzihit2();
                        }
                    }
                    else
                    {
                        this.y = -3.5f;
                        this.z = 7f;
                        if (UnityEngine.Random.Range(0, 10) > 5)
                        {
                            this.Houzihit6();
                        }
                        else
                        {
                            this.Houzihit7();
                        }
                    }
                }
            }
        }
        else if (other.gameObject.name == "dazhao1(Clone)" && this.tmpd3)
        {
            zhuangtai.nuqi_nv1 = 0f;
            if (this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 30f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                Time.timeScale = 0.9f;
                base.gameObject.GetComponent<TorveroAnimation>().bingdongtime = 0.9f;
                base.gameObject.GetComponent<TorveroAnimation>().huoshaotime = 1f;
                base.gameObject.GetComponent<TorveroAnimation>().huoshaopd = 0f;
                // The shake length is the binghuodazhao time plus 1, and layuanfx is that time
                // minus 1.5. A time of 2.0 gives 3 and 0.5.
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, this.nv1.GetComponent<Animation>()["binghuodazhao"].time + 1f);
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = this.nv1.GetComponent<Animation>()["binghuodazhao"].time - 1.5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "dazhao_nv1");
            }
            else
            {
                // The disabled path uses texiao2, not bingtexiao.
                this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            this.tmpd3 = false;
            this.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.5f;
            this.y = 0f;
            this.z = 0.05f;
            // dazhao1 reactions: grounded sets z 0 with a 40/60 Houzihit1 or 2; airborne sets y
            // -3.5 and z 1 with a 40/60 Houzihit6 or 7.
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    this.z = 0f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
                        this.Houzihit2();
                    }
                }
                else
                {
                    this.y = -3.5f;
                    this.z = 1f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.Houzihit6();
                    }
                    else
                    {
                        this.Houzihit7();
                    }
                }
            }
        }
        // Handles nv2's arrows and skill objects, gated by tmpd4 with tm4 and mintime4. A jian is
        // destroyed on contact, nuqi_nv2 gains 1 before any test, and mintime4 is 0.05. Damage is
        // 8 plus the small table, 0.2 of gongjiadd_nv2 and 0.4 of buff_gongjiadd.
        if (other.gameObject.name == "jian(Clone)" && this.tmpd4)
        {
            zhuangtai.nuqi_nv2 += 1f;
            UnityEngine.Object.Destroy(other.gameObject);
            this.tmpd4 = false;
            this.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            this.mintime4 = 0.05f;
            this.y = 0f;
            this.z = 0.3f;
            if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
            {
                this.dajitexiao(this.gongtexiao, 0f, 0f, -20f, 1.5f);
                if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    life -= 8f;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        life -= 10f;
                    }
                    life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                    {
                        life -= zhuangtai.buff_gongjiadd * 0.4f;
                    }
                }
            }
            else
            {
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                {
                    this.Houzifangyu();
                    this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                    if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                    }
                    return;
                }
                if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 2f);
                    this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    if (UnityEngine.Random.Range(0, 10) > 6)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    }
                    life -= 8f;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        life -= 10f;
                    }
                    life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                    {
                        life -= zhuangtai.buff_gongjiadd * 0.4f;
                    }
                    // jian works as a ring of 12 entries. The entry at jiannum is activated and
                    // its jianxiaoshi showtime zeroed, then jiannum advances and wraps from 11 to
                    // 0, as in 10, 11, 0. jian must hold at least 12 elements.
                    this.jian[jiannum].active = true;
                    this.jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                    if (jiannum == 11)
                    {
                        jiannum = 0;
                    }
                    else
                    {
                        jiannum++;
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                }
                else
                {
                    this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    life -= 0.5f;
                }
                // jian reactions need caozuo_nv2 enabled. Grounded sets z 1, then gives Houzihit1
                // in the landing window and otherwise a 40/60 Houzihit1 or 2; airborne sets y 1
                // and z 2.3 with a 40/60 Houzihit6 or 7.
                if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        this.z = 1f;
                        if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                        {
                            this.Houzihit1();
                        }
                        else if (UnityEngine.Random.Range(0, 10) > 5)
                        {
                            this.Houzihit1();
                        }
                        else
                        {
                            this.Houzihit2();
                        }
                    }
                    else
                    {
                        this.y = 1f;
                        this.z = 2.3f;
                        if (UnityEngine.Random.Range(0, 10) > 5)
                        {
                            this.Houzihit6();
                        }
                        else
                        {
                            this.Houzihit7();
                        }
                    }
                }
            }
        }
        else if (other.gameObject.name == "shengsuocc" && this.tmpd4 && base.gameObject.transform == this.nv2.GetComponent<PersonAnimation_nv2>().target_guai)
        {
            if (Vector3.Distance(this.nv2.transform.position, base.gameObject.transform.position) < 22f)
            {
                // A valid hit sets shengzistop and destroys the object before any block test, so a
                // blocked shengsuocc is still consumed.
                PersonAttack_nv2.shengzistop = true;
                UnityEngine.Object.Destroy(other.gameObject);
                this.tmpd4 = false;
                this.tm4 = 0f;
                PersonAttack_nv2.dazhong = true;
                this.mintime4 = 0.05f;
                this.y = 0f;
                this.z = 0.3f;
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
                {
                    this.dajitexiao(this.gongtexiao, 0f, 0f, -20f, 1.5f);
                    // Damage is 4 plus the full table, half of gongjiadd_nv2 and the full buff,
                    // taken on unguarded attacks regardless of caozuo_nv2. Counted hits add nuqi 3
                    // and rate 0.6 under the jian key.
                    life -= 4f;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 2.5f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        life -= 5f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        life -= 10f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        life -= 17.5f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        life -= 25f;
                    }
                    life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                    {
                        life -= zhuangtai.buff_gongjiadd;
                    }
                }
                else
                {
                    if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                    {
                        this.Houzifangyu();
                        this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                        if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                        }
                        return;
                    }
                    if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
                        this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                        if (UnityEngine.Random.Range(0, 10) > 6)
                        {
                            this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                            this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                        }
                        life -= 4f;
                        if (zhuangtai.pingjia == 3)
                        {
                            life -= 2.5f;
                        }
                        else if (zhuangtai.pingjia == 4)
                        {
                            life -= 5f;
                        }
                        else if (zhuangtai.pingjia == 5)
                        {
                            life -= 10f;
                        }
                        else if (zhuangtai.pingjia == 6)
                        {
                            life -= 17.5f;
                        }
                        else if (zhuangtai.pingjia == 7)
                        {
                            life -= 25f;
                        }
                        life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                        if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                        {
                            life -= zhuangtai.buff_gongjiadd;
                        }
                        zhuangtai.nuqi_nv2 += 3f;
                        this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                    }
                    else
                    {
                        this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                        life -= 0.5f;
                    }
                    // The reaction runs whatever caozuo_nv2's state. Grounded outside the landing
                    // window sets y 2; airborne sets y -1 and z 2.3.
                    if (UnityEngine.Random.Range(0, 10) >= 0)
                    {
                        if (base.GetComponent<CharacterController>().isGrounded)
                        {
                            if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                            {
                                this.Houzihit1();
                            }
                            else
                            {
                                this.y = 2f;
                                if (UnityEngine.Random.Range(0, 10) > 5)
                                {
                                    this.Houzihit1();
                                }
                                else
                                {
                                    this.Houzihit2();
                                }
                            }
                        }
                        else
                        {
                            this.y = -1f;
                            this.z = 2.3f;
                            if (UnityEngine.Random.Range(0, 10) > 5)
                            {
                                this.Houzihit6();
                            }
                            else
                            {
                                this.Houzihit7();
                            }
                        }
                    }
                }
            }
        }
        else if (other.gameObject.name == "jian_huali1(Clone)" && this.tmpd4 || other.gameObject.name == "jian_konghuali1(Clone)" && this.tmpd4)
        {
            this.tmpd4 = false;
            this.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            this.mintime4 = 0.1f;
            this.y = 0f;
            this.z = 1f;
            if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
            {
                this.dajitexiao(this.gongtexiao, 0f, 0f, -20f, 1.5f);
                life -= 10f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25f;
                }
                life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
            }
            else
            {
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                {
                    this.Houzifangyu();
                    this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                    if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2f);
                    }
                    return;
                }
                if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2f);
                    // Here, and on the disabled path, the gongtexiao effect itself only appears on
                    // three rolls in ten.
                    if (UnityEngine.Random.Range(0, 10) > 6)
                    {
                        this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    }
                    life -= 10f;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 2.5f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        life -= 5f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        life -= 10f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        life -= 17.5f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        life -= 25f;
                    }
                    life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                    {
                        life -= zhuangtai.buff_gongjiadd;
                    }
                    this.jian[jiannum].active = true;
                    this.jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                    if (jiannum == 11)
                    {
                        jiannum = 0;
                    }
                    else
                    {
                        jiannum++;
                    }
                    zhuangtai.nuqi_nv2 += 1f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f, "huali_nv2");
                }
                else
                {
                    if (UnityEngine.Random.Range(0, 10) > 6)
                    {
                        this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    }
                    life -= 0.5f;
                }
                // The reaction ignores caozuo_nv2: landing window Houzihit1, grounded a 40/60
                // Houzihit1 or 2, airborne z 4 and y -2 with a 40/60 Houzihit6 or 7.
                if (UnityEngine.Random.Range(0, 10) >= 0)
                {
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                        {
                            this.Houzihit1();
                        }
                        else if (UnityEngine.Random.Range(0, 10) > 5)
                        {
                            this.Houzihit1();
                        }
                        else
                        {
                            this.Houzihit2();
                        }
                    }
                    else
                    {
                        this.z = 4f;
                        this.y = -2f;
                        if (UnityEngine.Random.Range(0, 10) > 5)
                        {
                            this.Houzihit6();
                        }
                        else
                        {
                            this.Houzihit7();
                        }
                    }
                }
            }
        }
        else if (other.gameObject.name == "jian_zhongji(Clone)" && this.tmpd4 || other.gameObject.name == "jian_zhongji1(Clone)" && this.tmpd4)
        {
            if (this.nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    // chuxue needs a grounded target as well as the 40 percent roll.
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
                life -= 35f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25f;
                }
                life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
                zhuangtai.nuqi_nv2 += 5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
            }
            else
            {
                this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            this.tmpd4 = false;
            this.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            this.mintime4 = 0.3f;
            this.y = 0f;
            this.z = 6f;
            // The name picks the reaction. jian_zhongji uses z 6 with ground-based reactions,
            // changing to z 9 and y -2 when airborne. jian_zhongji1 launches with z 0.2 and y 1.
            if (other.gameObject.name == "jian_zhongji(Clone)")
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit1();
                    }
                    else if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
                        this.Houzihit2();
                    }
                }
                else
                {
                    this.z = 9f;
                    this.y = -2f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.Houzihit6();
                    }
                    else
                    {
                        this.Houzihit7();
                    }
                }
            }
            else if (other.gameObject.name == "jian_zhongji1(Clone)")
            {
                this.z = 0.2f;
                this.y = 1f;
                this.Houzihitfukong();
            }
        }
        else if (other.gameObject.name == "jian_huali2(Clone)" && this.tmpd4)
        {
            UnityEngine.Object.Destroy(other.gameObject);
            this.tmpd4 = false;
            this.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            this.mintime4 = 0.1f;
            this.jian_dingshen.SetActiveRecursively(true);
        }
        else if (other.gameObject.name == "jian_dingshen" && this.tmpd_nv2dingshen && life > 0f)
        {
            this.tmpd_nv2dingshen = false;
            this.tm_nv2dingshen = 0f;
            PersonAttack_nv2.dazhong = true;
            this.mintime_nv2dingshen = 0.15f;
            this.y = 0f;
            this.z = 0f;
            if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
            {
                this.dajitexiao(this.gongtexiao, 0f, 0f, -20f, 1.5f);
                life -= 4f;
            }
            else
            {
                if (base.gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && base.gameObject.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.fangyu || this.state == Torvero111Hit.Hero_Hit.fangyushouji)
                {
                    this.Houzifangyu();
                    this.dajitexiao(this.fangyu, 0f, 0f, -5f, 2f);
                    if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 6f);
                    }
                    return;
                }
                if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 1f);
                    // The effect angle is a random integer from 0 to 359. Counted hits add nuqi
                    // 0.1 and rate 0.6 under suoming_nv2.
                    this.dajitexiao(this.gongtexiao, 0f, 0f, UnityEngine.Random.Range(0, 360), 1f);
                    if (UnityEngine.Random.Range(0, 10) > 6)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    }
                    life -= 4f;
                    zhuangtai.nuqi_nv2 += 0.1f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "suoming_nv2");
                }
                else
                {
                    this.dajitexiao(this.gongtexiao, 0f, 0f, UnityEngine.Random.Range(0, 360), 1f);
                    life -= 0.1f;
                }
                // The reactions ignore caozuo_nv2: landing window Houzihit1, grounded a 40/60
                // Houzihit1 or 2, airborne a 40/60 Houzihit6 or 7, with y and z left at 0.
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit1();
                    }
                    else if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
                        this.Houzihit2();
                    }
                }
                else if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    this.Houzihit6();
                }
                else
                {
                    this.Houzihit7();
                }
            }
        }
        else if (other.gameObject.name == "dazhao1_qy(Clone)" && this.tmpd4)
        {
            if (this.nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.6f, 5f);
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                }
                life -= 10f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25f;
                }
                life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                this.jian[jiannum].active = true;
                this.jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum++;
                }
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "dazhao_nv2");
            }
            else
            {
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                }
                life -= 0.5f;
            }
            this.tmpd4 = false;
            this.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            // mintime4 0.2 and z 1, then the same reaction set as jian_huali1, with airborne z 4
            // and y -2.
            this.mintime4 = 0.2f;
            this.y = 0f;
            this.z = 1f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit1();
                    }
                    else if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
                        this.Houzihit2();
                    }
                }
                else
                {
                    this.z = 4f;
                    this.y = -2f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.Houzihit6();
                    }
                    else
                    {
                        this.Houzihit7();
                    }
                }
            }
        }
        else if (other.gameObject.name == "dazhao2(Clone)" && this.tmpd4)
        {
            if (this.nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 7f);
                if (UnityEngine.Random.Range(0, 10) > 3)
                {
                    this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                }
                life -= 160f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25f;
                }
                life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                this.jian[jiannum].active = true;
                this.jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum++;
                }
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "dazhao_nv2");
            }
            else
            {
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                }
                life -= 0.5f;
            }
            this.tmpd4 = false;
            this.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            // Every dazhao2 hit then sets mintime4 0.5 and z 5 and calls Houzihit10, whatever
            // caozuo_nv2's state.
            this.mintime4 = 0.5f;
            this.y = 0f;
            this.z = 5f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                this.Houzihit10();
            }
        }
        else if (other.gameObject.name == "qishou1cc(Clone)" && this.tmpd3)
        {
            this.tmpd3 = false;
            this.tm3 = 0f;
            this.mintime3 = 0.5f;
            this.y = 0f;
            this.z = 0.3f;
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1f;
            this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
            if (UnityEngine.Random.Range(0, 10) > 5)
            {
                this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
            }
            life -= 20f;
            if (zhuangtai.pingjia == 3)
            {
                life -= 2.5f;
            }
            else if (zhuangtai.pingjia == 4)
            {
                life -= 5f;
            }
            else if (zhuangtai.pingjia == 5)
            {
                life -= 10f;
            }
            else if (zhuangtai.pingjia == 6)
            {
                life -= 17.5f;
            }
            else if (zhuangtai.pingjia == 7)
            {
                life -= 25f;
            }
            life -= zhuangtai.gongjiadd_nv1 * 0.5f;
            if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
            {
                life -= zhuangtai.buff_gongjiadd;
            }
            Time.timeScale = 0.8f;
            zhuangtai.nuqi_nv1 += 1f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
                        this.y = 2f;
                        this.z = 5.3f;
                        this.Houzihit3();
                    }
                }
                else
                {
                    this.y = -1.5f;
                    this.z = 5.3f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.Houzihit6();
                    }
                    else
                    {
                        this.Houzihit7();
                    }
                }
            }
        }
        else if (other.gameObject.name == "Bip01 L Toe0Nub" && this.tmpd4 || other.gameObject.name == "Bip01 R Toe0Nub" && this.tmpd4)
        {
            if (this.nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25f;
                }
                life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            this.tmpd4 = false;
            this.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            // The base damage follows, with or without caozuo_nv2. Below 2.2 on
            // kongzhong_zhongjieji it is 10 with mintime4 0.25, otherwise 20 with 0.1, and both
            // launch. Example at 1.5 with pingjia 5 and no other bonus: 10 + 10 = 20.
            if (this.nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f)
            {
                this.mintime4 = 0.25f;
                this.z = 0.2f;
                this.y = 0.1f;
                this.Houzihitfukong();
                life -= 10f;
            }
            else
            {
                this.mintime4 = 0.1f;
                this.z = 1f;
                this.y = 0.22f;
                this.Houzihitfukong();
                life -= 20f;
            }
        }
        // The death check is reached only by calls that did not return early. xuegongpd decides
        // whether a death effect appears, zhuangtai.red picks the 0.5 last argument over 1.5, and
        // the ground state picks siwang or siwangkong.
        if (life <= 0f)
        {
            if (this.xuegongpd)
            {
                if (zhuangtai.red)
                {
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        this.dajitexiao(this.siwang, 0f, 195f, -5f, 0.5f);
                    }
                    else
                    {
                        this.dajitexiao(this.siwangkong, 0f, 195f, -5f, 0.5f);
                    }
                }
                else if (base.GetComponent<CharacterController>().isGrounded)
                {
                    this.dajitexiao(this.siwang, 0f, 195f, -5f, 1.5f);
                }
                else
                {
                    this.dajitexiao(this.siwangkong, 0f, 195f, -5f, 1.5f);
                }
            }
            // jingyuan's jinghua_open gets this enemy's TorveroCaozuo target before open() is
            // called, and guai.chouhen is then reset to 0.
            this.jingyuan.GetComponent<jinghua_open>().target = base.gameObject.GetComponent<TorveroCaozuo>().target.gameObject;
            this.jingyuan.GetComponent<jinghua_open>().open();
            guai.chouhen = 0;
            // The object is moved far out of the scene before Destroy, which Unity only carries
            // out after the current frame's update, so the new position holds for the rest of this
            // frame.
            base.gameObject.transform.position = new Vector3(10000f, -10000f, 100000f);
            // timeScale becomes 0.3 only when the TorveroCaozuo target is one of the four
            // characters and that character's caozuo component is enabled. The targets are tested
            // in the order nv2, nan1, nan2, nv1.
            if (base.gameObject.GetComponent<TorveroCaozuo>().target == this.nv2)
            {
                if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    Time.timeScale = 0.3f;
                }
            }
            else if (base.gameObject.GetComponent<TorveroCaozuo>().target == this.nan1)
            {
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    Time.timeScale = 0.3f;
                }
            }
            else if (base.gameObject.GetComponent<TorveroCaozuo>().target == this.nan2)
            {
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    Time.timeScale = 0.3f;
                }
            }
            else if (base.gameObject.GetComponent<TorveroCaozuo>().target == this.nv1 && this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                Time.timeScale = 0.3f;
            }
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }
}
