/*
 * Resolves one trigger contact on this enemy object. It first drops the contact during late parts
 * of two of its own clips, or while JsCaozuo.chuchang is set. It then picks a block by the
 * colliding object's name and the attacking component's current state, and ends with death
 * handling once life is zero or below. Each attacker family (nan1, nan2, nv1, nv2) has its own
 * gate flag (tmpd, tmpd2, tmpd3, tmpd4, plus tmpd_nv2dingshen) and a matching mintime field, and a
 * scoring contact clears that flag. A typical hit subtracts damage, chooses one Houzihit call from
 * ground contact and clip time, calls dajitexiao and updates the shared lianjicc, zhuangtai and
 * MouseLookcc statics. Most extras run only when the attacker's caozuo_* component is enabled;
 * otherwise the hit costs a flat 1 or 0.5.
 */
using UnityEngine;

public partial class JsHit : MonoBehaviour
{
    /// <summary>
    /// Unity calls this once for each collider that enters a trigger on this object, and all the
    /// work below is for that one contact. Several branches return early: facing rejections, the
    /// hard guard, the touji1 target mismatch and jianqi1_big. Those returns skip the life &lt;= 0
    /// check at the end. A blow that takes life to zero on such a path therefore gets no death
    /// handling in the same call.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // The late-clip filter below is skipped only when nan1's PersonAttack_nan1 state is
        // touji1, dmzhongji3, luanwu1 or luanwu2. The test reads nan1 alone, yet it gates every
        // block in the method, including the nan2, nv1 and nv2 ones. So whether a nan2 weapon or
        // an nv1 projectile can land late in beijiluodi depends on what nan1 happens to be doing.
        if (nan1.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.touji1 && nan1.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmzhongji3 && nan1.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luanwu1 && nan1.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luanwu2)
        {
            // Worked case: with beijiluodi playing at 1.3 s the contact is discarded before any
            // damage or gate change; at 1.1 s it carries on. IsPlaying and the clip time must both
            // hold, so 1.3 s on a clip that is not playing does not block.
            if (base.gameObject.GetComponent<Animation>().IsPlaying("beijiluodi") && base.gameObject.GetComponent<Animation>()["beijiluodi"].time > 1.2f)
            {
                return;
            }
            // Same cut-off for this object's beiji10 clip, here at 1.7 s. The operands are in the
            // other order, but && needs both to be true, so the order does not change the result.
            if (base.gameObject.GetComponent<Animation>()["beiji10"].time > 1.7f && base.gameObject.GetComponent<Animation>().IsPlaying("beiji10"))
            {
                return;
            }
        }
        // While JsCaozuo.chuchang is true every contact is ignored. That includes the three
        // fall-zone names just below, so they cannot zero life during that time either.
        if (base.gameObject.GetComponent<JsCaozuo>().chuchang)
        {
            return;
        }
        // These three names set life to exactly 0. None of them matches any later name test and
        // nothing returns for them, so control reaches the life <= 0 check at the end and the
        // death handling runs in this same call. No damage bonus, counter or gate flag is touched
        // on this path.
        if (other.gameObject.name == "diaoluo_hei" || other.gameObject.name == "diaoluo_hei_nan1" || other.gameObject.name == "diao_bug")
        {
            life = 0f;
        }
        // nan1 weapon block, entered only while tmpd is true. Damage is taken first from a shared
        // formula. A branch chosen by nan1's PersonAttack_nan1 state then sets timing fields,
        // picks a Houzihit call and handles rewards. Many branches can put the damage back through
        // oldlife and return.
        if (other.gameObject.name == "wuqi_nan1" && tmpd)
        {
            // With caozuo_nan1 enabled the full formula applies: base 18, the pingjia bonus, half
            // of gongjiadd_nan1 and, while either nan1 buff timer runs, buff_gongjiadd. Without it
            // the contact costs a flat 1.
            if (nan1.GetComponent<caozuo_nan1>().enabled)
            {
                // oldlife holds life from just before this deduction, and the facing rejections
                // below copy it back into life. Only the amounts taken in this block before the
                // branch are covered, since the branch extras come after the checks.
                oldlife = life;
                // Worked example: pingjia 5 and gongjiadd_nan1 4 with no buff gives 18 + 10 + 2 =
                // 30 damage. With buff_gongjitime_nan1 positive and buff_gongjiadd 6 it becomes
                // 36.
                life = life - 18f;
                // Bonus by zhuangtai.pingjia: 3 adds 2.5, 4 adds 5, 5 adds 10, 6 adds 17.5 and 7
                // adds 25. Any other value, including 0, 1, 2 or anything above 7, adds nothing,
                // because only these exact integers are tested.
                if (zhuangtai.pingjia == 3)
                {
                    life = life - 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life = life - 5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life = life - 10f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life = life - 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life = life - 25f;
                }
                // Half of gongjiadd_nan1 is taken, so a value of 6 costs 3 more life. A negative
                // value would heal by the same rule.
                life -= zhuangtai.gongjiadd_nan1 * 0.5f;
                // Either timer above zero is enough; the full buff_gongjiadd is taken once, not
                // once per timer.
                if (zhuangtai.buff_gongjitime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
            }
            else
            {
                life -= 1f;
            }
            // tmpd is cleared here, before any branch can return. The window is therefore used up
            // even when a facing or hard check below rejects the hit. This method never sets tmpd
            // back to true, and the jianqi block further down shares the same flag.
            tmpd = false;
            tm = 0f;
            // PersonAttack_nan1.dazhong is raised only when this object's transform is the one
            // nan1's PersonAnimation_nan1 holds in target_guai. A hit on any other enemy leaves
            // the static alone.
            if (base.gameObject.transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                PersonAttack_nan1.dazhong = true;
            }
            // Default mintime for nan1 contacts. Most branches below overwrite it, for example
            // 0.15 for attack1 and attack2, 0.3 for the heavy and boss states and 0.1 for several
            // sliding states. The value stays in place even when a branch later returns.
            mintime = 0.2f;
            // nuqi_nan1 grows by 1 on every weapon contact while tmpd is open. This happens before
            // any rejection, so a hit undone by the facing check still adds it.
            zhuangtai.nuqi_nan1 += 1f;
            // attack1 branch. Structure shared by most branches below: facing rejection, timing
            // values, optional hard guard, a Houzihit call chosen by ground contact, a dajitexiao
            // call, then rewards that require caozuo_nan1 enabled.
            if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1)
            {
                // Facing rejection. If this object's forward and nan1's forward are less than 100
                // degrees apart, and this object's JsAnimation state is not attack, hit or
                // jumpluodi, life is restored and the method returns. Both facing the same way
                // gives 0 degrees and rejects; facing each other gives 180 and passes. Other
                // branches use thresholds from 10 to 130 degrees.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 100f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    // Only life is put back. nuqi_nan1, tmpd, tm, mintime and dazhong keep the
                    // values set above. The return also skips the death check.
                    life = oldlife;
                    return;
                }
                // attack1 overrides the default mintime with 0.15. z and y are also assigned here
                // before the Houzihit call below.
                mintime = 0.15f;
                z = 0.5f;
                y = 0.2f;
                // Hard guard: when zhuangtai.hard is above 1 and this object is in JsAnimation
                // attack with JsAttack state attack1 or attack2, dajitexiao runs with fangyu and
                // the method returns. The damage taken above is not restored on this path, unlike
                // the facing rejection, and the death check is skipped.
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                // Houzihit choice. A grounded target in jumpluodi whose beijiluodi time is still
                // below luodilianzhao gets Houzihit6. Other grounded targets get Houzihit2 with z
                // reset to 0.5. Airborne targets get Houzihit6.
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit6();
                    }
                    else
                    {
                        z = 0.5f;
                        this.Houzihit2();
                    }
                }
                else
                {
                    this.Houzihit6();
                }
                // This dajitexiao call with texiao1 runs whether or not caozuo_nan1 is enabled.
                // The combo count, the xueji calls, the score and the shouji_muisc call below all
                // need it enabled.
                dajitexiao(this.texiao1, 0f, 0f, -22f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    // Each rewarded hit raises the static lianjicc.lianji by one and sets
                    // lianjicc.lianjidjs back to 1, the same two steps used by nearly every branch
                    // in this method.
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // UnityEngine.Random.Range with integer arguments excludes the upper bound, so
                    // it returns 0 to 9 and "< 3" passes 3 times in 10. The same reading applies
                    // to every Range(0, 10) test below.
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -22f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, -22f, 1.5f);
                        // chuxue on xueji3 runs only when xuejino is false, while the two
                        // dajitexiao calls with xueji1 and xueji2 above run whenever the draw
                        // passes.
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    // addpingjia_nan1 on wupin's lianjicc receives an amount and a key string.
                    // Most nan1 branches pass 1 and putonggongji1_nan1; others pass their own key
                    // and amounts from 0.5 to 3.
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attackzhong1)
            {
                // attackzhong1: rejects below 90 degrees and has no hard guard. mintime is 0.3.
                // For grounded targets outside the early-landing case, nan1's zhongjixulipd1
                // decides the call: false gives Houzihit3 with z 1.5, and true gives Houzihit10
                // with z 2 plus 10 more damage.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 90f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.3f;
                z = 1.5f;
                y = 0.2f;
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit6();
                    }
                    else if (!nan1.GetComponent<PersonAttack_nan1>().zhongjixulipd1)
                    {
                        z = 1.5f;
                        this.Houzihit3();
                    }
                    else
                    {
                        // Worked: at pingjia 0 with no gongjiadd or buff, a grounded target hit
                        // while zhongjixulipd1 is true loses 18 + 10 = 28. The extra 10 comes
                        // after the facing check, so no restore can remove it.
                        z = 2f;
                        life -= 10f;
                        this.Houzihit10();
                    }
                }
                else
                {
                    this.Houzihit6();
                }
                // The third dajitexiao value here is 1, and the xueji calls below use -2 for it.
                // Each branch passes its own values to dajitexiao.
                dajitexiao(this.texiao1, 0f, 0f, 1f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -2f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, -2f, 1.5f);
                        if (!xuejino)
                        {
                           this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attackzhong2)
            {
                // attackzhong2: rejects below 110 degrees and always calls Houzihitfukong with z
                // 0.1, with no ground test. zhongjixulipd1 false leaves y at 0.2. True sets y 0.4
                // and takes 10 more life.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 110f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.3f;
                z = 0.1f;
                if (!nan1.GetComponent<PersonAttack_nan1>().zhongjixulipd1)
                {
                    y = 0.2f;
                }
                else
                {
                    y = 0.4f;
                    life -= 10f;
                }
                this.Houzihitfukong();
                dajitexiao(this.texiao1, 0f, 0f, -82f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // With caozuo_nan1 enabled this branch also raises MouseLookcc.layuan with
                    // layuanfx 0.5 and calls CameraShake on the main camera with 2 and 7.
                    // Camera.main must have a CameraShake component for that call.
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 0.5f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -82f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, -82f, 1.5f);
                        if (!xuejino)
                        {
                         this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attackzhong3)
            {
                // attackzhong3: rejects below 90 degrees. It always calls Houzihit10 with z 5 and
                // takes 15 more life, with no ground or hard test. Worked: pingjia 6 gives 18 +
                // 17.5 + 15 = 50.5 before the gongjiadd term.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 90f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.3f;
                z = 5f;
                life -= 15f;
                this.Houzihit10();
                dajitexiao(this.texiao1, 0f, 0f, 1f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // layuanfx 1 here, twice the 0.5 used by attackzhong2, alongside the same
                    // camera shake values.
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -2f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, -2f, 1.5f);
                        if (!xuejino)
                        {
                            this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zuhe2_1)
            {
                // zuhe2_1: rejects below 120 degrees. A grounded target outside the early-landing
                // case gets Houzihit10 with z 2 and 10 more damage. The early-landing case and
                // airborne targets get Houzihit6 with z 1.5 and no extra damage.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 120f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.3f;
                z = 1.5f;
                y = 0.2f;
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit6();
                    }
                    else
                    {
                        z = 2f;
                        life -= 10f;
                        this.Houzihit10();
                    }
                }
                else
                {
                    this.Houzihit6();
                }
                // The third dajitexiao value is -48 here, while the xueji calls below keep -2.
                dajitexiao(this.texiao1, 0f, 0f, -48f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -2f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, -2f, 1.5f);
                        if (!xuejino)
                        {
                            this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zuhe2_2)
            {
                // zuhe2_2 has the same rules as zuhe2_1: 120-degree rejection, Houzihit10 with 10
                // extra damage on the ground, and Houzihit6 otherwise. Only the third texiao1
                // value differs, -58 instead of -48.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 120f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.3f;
                z = 1.5f;
                y = 0.2f;
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit6();
                    }
                    else
                    {
                        z = 2f;
                        life -= 10f;
                        this.Houzihit10();
                    }
                }
                else
                {
                    this.Houzihit6();
                }
                dajitexiao(this.texiao1, 0f, 0f, -58f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -2f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, -2f, 1.5f);
                        if (!xuejino)
                        {
                            this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zuhe2_3)
            {
                // zuhe2_3 rejects only below 10 degrees, the narrowest threshold in the method, so
                // nearly every angle passes. After that it matches attackzhong3: Houzihit10, z 5,
                // 15 more damage and the same shake and layuan settings.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 10f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.3f;
                z = 5f;
                life -= 15f;
                this.Houzihit10();
                dajitexiao(this.texiao1, 0f, 0f, 1f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -2f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, -2f, 1.5f);
                        if (!xuejino)
                        {
                           this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
                }
            }
            // This starts a new if rather than continuing the else-if chain above. It is therefore
            // evaluated after one of the earlier branches has already run, unless that branch
            // returned. Every later nan1 state, down to xiapiluodi and dazhao1_2, belongs to this
            // second chain.
            if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zuhe3_1)
            {
                // zuhe3_1: rejects below 120 degrees and uses the hard guard. nan1's zuhe3_1 clip
                // time, strictly between 0 and 0.15 s, selects Houzihit1 on the ground or
                // Houzihit7 in the air. Later times select Houzihit2 on the ground or Houzihit6 in
                // the air. The early-landing case keeps Houzihit6.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 120f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.2f;
                z = 1.5f;
                y = 0.2f;
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit6();
                    }
                    else if (nan1.GetComponent<Animation>()["zuhe3_1"].time > 0f && nan1.GetComponent<Animation>()["zuhe3_1"].time < 0.15f)
                    {
                        // Worked: at 0.1 s into zuhe3_1 a grounded target gets Houzihit1. At 0.2 s
                        // it gets Houzihit2. At exactly 0 s the strict test fails and Houzihit2 is
                        // used too.
                        this.Houzihit1();
                    }
                    else
                    {
                        this.Houzihit2();
                    }
                }
                else if (nan1.GetComponent<Animation>()["zuhe3_1"].time > 0f && nan1.GetComponent<Animation>()["zuhe3_1"].time < 0.15f)
                {
                    this.Houzihit7();
                }
                else
                {
                    this.Houzihit6();
                }
                // The same 0 to 0.15 s window chooses the third texiao1 value: 222 inside it and
                // -2 outside.
                if (nan1.GetComponent<Animation>()["zuhe3_1"].time > 0f && nan1.GetComponent<Animation>()["zuhe3_1"].time < 0.15f)
                {
                    dajitexiao(this.texiao1, 0f, 0f, 222f, 1.5f);
                }
                else
                {
                    dajitexiao(this.texiao1, 0f, 0f, -2f, 1.5f);
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -22f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, -22f, 1.5f);
                        if (!xuejino)
                        {
                           this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zuhe3_2)
            {
                // zuhe3_2: rejects below 100 degrees. It always calls Houzihitfukong with z 0.5
                // and y 0.4 and takes 10 more life. The rewards add layuan with layuanfx 0.5 but
                // no camera shake.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 100f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.2f;
                z = 0.5f;
                y = 0.4f;
                life -= 10f;
                this.Houzihitfukong();
                dajitexiao(this.texiao1, 0f, 0f, 82f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 0.5f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -82f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, -82f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zuhe4_1)
            {
                // zuhe4_1 has the same structure as attackzhong1, with the 90-degree rejection and
                // the zhongjixulipd1 split between Houzihit3 and Houzihit10 plus 10. Its mintime
                // is 0.2 instead of 0.3.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 90f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.2f;
                z = 1.5f;
                y = 0.2f;
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit6();
                    }
                    else if (!nan1.GetComponent<PersonAttack_nan1>().zhongjixulipd1)
                    {
                        z = 1.5f;
                        this.Houzihit3();
                    }
                    else
                    {
                        z = 2f;
                        life -= 10f;
                        this.Houzihit10();
                    }
                }
                else
                {
                    this.Houzihit6();
                }
                dajitexiao(this.texiao1, 0f, 0f, 1f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -2f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, -2f, 1.5f);
                        if (!xuejino)
                        {
                            this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zuhe4_2)
            {
                // zuhe4_2: rejects below 100 degrees. Houzihitfukong with z 0.5 and y 0.2, plus 10
                // more damage. It matches zuhe3_2 except for y and the third texiao1 value, 32.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 100f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.2f;
                z = 0.5f;
                y = 0.2f;
                life -= 10f;
                this.Houzihitfukong();
                dajitexiao(this.texiao1, 0f, 0f, 32f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 0.5f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -82f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, -82f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.bossgongji1)
            {
                // bossgongji1: no facing or hard test, so every contact in this state lands. 30
                // more damage is taken at once. Grounded targets outside the early-landing case
                // get Houzihit10 with z 4.5; the others get Houzihit6 with z 0.8. Worked: pingjia
                // 7 gives 18 + 25 + 30 = 73 before gongjiadd.
                life -= 30f;
                mintime = 0.3f;
                z = 0.8f;
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit6();
                    }
                    else
                    {
                        z = 4.5f;
                        this.Houzihit10();
                    }
                }
                else
                {
                    this.Houzihit6();
                }
                // The boss branches call dajitexiao with texiao2 where most nan1 branches use
                // texiao1.
                dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                       // In this branch chuxue is called whenever the 3-in-10 draw passes, without
                       // the xuejino test used by most other branches, and there is no
                       // addpingjia_nan1 call.
                       this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.bossgongji2)
            {
                // bossgongji2 is bossgongji1 with 50 extra damage instead of 30 and a starting z
                // of 1. Everything else, including the texiao2 and xueji values, is the same.
                life -= 50f;
                mintime = 0.3f;
                z = 1f;
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit6();
                    }
                    else
                    {
                        z = 4.5f;
                        this.Houzihit10();
                    }
                }
                else
                {
                    this.Houzihit6();
                }
                dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                       this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2)
            {
                // attack2: rejects below 100 degrees, sets mintime 0.15 and applies the hard
                // guard. The early-landing case and airborne targets get Houzihit7; other grounded
                // targets get Houzihit1. z stays 2 throughout.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 100f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.15f;
                z = 2f;
                y = 0.2f;
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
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
                dajitexiao(this.texiao1, 0f, 0f, -10f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // Here the xueji pair runs on a 5-in-10 draw (0 to 4), and this branch has no
                    // chuxue call at all.
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 85f, -10f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 95f, -10f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3)
            {
                // attack3: rejects below 100 degrees and applies the hard guard. z starts at 6,
                // but grounded hits outside the early-landing case reset it to 2 before Houzihit3.
                // The early-landing case and airborne targets keep z 6 with Houzihit6.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 100f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.2f;
                z = 6f;
                y = 0.2f;
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit6();
                    }
                    else
                    {
                        z = 2f;
                        this.Houzihit3();
                    }
                }
                else
                {
                    this.Houzihit6();
                }
                dajitexiao(this.texiao1, 0f, 0f, -45f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // attack3 also raises layuan with layuanfx 1 and calls the camera shake. Note
                    // the shake comes before the score and shouji_muisc calls here.
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, -45f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, -45f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4)
            {
                // attack4: rejects below 100 degrees, with no hard guard. z is 12 and y 0.
                // Grounded targets outside the early-landing case get Houzihit7; the others get
                // Houzihit6.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 100f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.2f;
                z = 12f;
                y = 0f;
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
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
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    // layuanfx becomes minus twice the putonggongji4 clip time. The clip is read
                    // on the object held in this enemy's JsAnimation.target, not on nan1. Worked:
                    // at 0.5 s it is -1. That target must exist and have an Animation component.
                    MouseLookcc.layuanfx = -base.gameObject.GetComponent<JsAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
                    // In attack4 the texiao1 dajitexiao call sits inside the enabled test, so with
                    // caozuo_nan1 disabled nothing is spawned for this hit.
                    dajitexiao(this.texiao1, 0f, 90f, -5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    // attack4 passes 0.5 and putonggongji4_nan1 to addpingjia_nan1, half the usual
                    // amount and its own key.
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5)
            {
                // attack5: rejects below 100 degrees and sets mintime 0.1. The Houzihit call
                // itself runs only with caozuo_nan1 enabled. Past 0.8 s of nan1's putonggongji5
                // clip it is Houzihit10 with z 6, y -0.2 and a camera shake; earlier it is a coin
                // flip between Houzihit1 and Houzihit2 with z 0.5.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 100f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.1f;
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    if (nan1.GetComponent<Animation>()["putonggongji5"].time > 0.8f)
                    {
                        z = 6f;
                        y = -0.2f;
                        this.Houzihit10();
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
                    }
                    else
                    {
                        z = 0.5f;
                        // "< 5" passes for 0 to 4, an even split between the two calls.
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            this.Houzihit1();
                        }
                        else
                        {
                            this.Houzihit2();
                        }
                    }
                }
                dajitexiao(this.texiao1, 0f, 0f, -15f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2f;
                    // Unlike most branches, the xueji pair and chuxue here are not behind a random
                    // draw; they run on every rewarded attack5 hit.
                    dajitexiao(this.xueji1, 86f, 135f, -15f, 1.5f);
                    dajitexiao(this.xueji2, 178f, 135f, -15f, 1.5f);
                    if (!xuejino)
                    {
                      this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    // nuqi_nan1 gets 8 more here on top of the 1 added before the branch, so a
                    // rewarded attack5 hit adds 9. addpingjia_nan1 receives 3.
                    zhuangtai.nuqi_nan1 += 8f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "putonggongji5_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.touji1)
            {
                // touji1: no facing or hard test. life first gets 12 back, which offsets most of
                // the base 18. Worked at pingjia 0 with no bonus: the net so far is -6.
                mintime = 0.2f;
                z = 0f;
                life += 12f;
                // If wupin's guai target is set, that target's PersonAnimation_nan1.target_guai is
                // set, and it is not this object, the method returns here. The 12 refund is kept
                // and the death check is skipped. The Bossguai test below applies the same rule
                // through wupin's Bossguai component.
                if (this.wupin.GetComponent<guai>().target && this.wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai && base.gameObject.transform != this.wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
                {
                    return;
                }
                if (this.wupin.GetComponent<Bossguai>().target && this.wupin.GetComponent<Bossguai>().target.GetComponent<PersonAnimation_nan1>().target_guai && base.gameObject.transform != this.wupin.GetComponent<Bossguai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
                {
                    return;
                }
                // Windows on nan1's touji clip. Below 0.2 s and from 0.2 to below 0.4 s each give
                // back 150 life. From 0.4 to below 1.25 s, 5000 is taken and the BleedBehavior
                // values change. From 1.25 s on, no Houzihit call runs. Worked at pingjia 0: the
                // first two windows net -18 + 12 + 150 = +144, and the third nets -5006.
                if (nan1.GetComponent<Animation>()["touji"].time < 0.2f)
                {
                    z = 0f;
                    this.Houzihit1();
                    dajitexiao(this.texiao1, 0f, 0f, -25f, 1.5f);
                    dajitexiao(this.xueji1, 86f, 135f, -25f, 1.5f);
                    life = life + 150f;
                }
                else if (nan1.GetComponent<Animation>()["touji"].time < 0.4f)
                {
                    z = 0.3f;
                    this.Houzihit2();
                    dajitexiao(this.texiao1, 0f, 0f, 55f, 1.5f);
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    life = life + 150f;
                }
                else if (nan1.GetComponent<Animation>()["touji"].time < 1.25f)
                {
                    this.Houzihit3();
                    dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
                    life -= 5000f;
                    // BloodAmount gets 0.9 added only when it is below 0.9, so afterwards it lies
                    // between 0.9 and just under 1.8 if it started at 0 or more. minBloodAmount is
                    // set to 0 either way.
                    if (BleedBehavior.BloodAmount < 0.9f)
                    {
                        BleedBehavior.BloodAmount += 0.9f;
                    }
                    BleedBehavior.minBloodAmount = 0f;
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2)
            {
                // dmhuali2: no facing test. z starts at 3.5 and y at 0.5, then the hard guard
                // runs. num is drawn once from 0 to 2, and both random tables below reuse it.
                z = 3.5f;
                y = 0.5f;
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                int num = UnityEngine.Random.Range(0, 3);
                mintime = 0.1f;
                // Strictly between 1.55 and 1.8 s of nan1's dimianhuali2 clip, this object's
                // CharacterController radius is set to 0.00011 and Houzihitfukong runs with z 0
                // and y 0.1. The camera shake there needs caozuo_nan1 enabled. Nothing in this
                // method restores the radius.
                if (nan1.GetComponent<Animation>()["dimianhuali2"].time > 1.55f && nan1.GetComponent<Animation>()["dimianhuali2"].time < 1.8f)
                {
                    z = 0f;
                    y = 0.1f;
                    base.GetComponent<CharacterController>().radius = 0.00011f;
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    }
                    this.Houzihitfukong();
                }
                else if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        z = 8.5f;
                        // With num from 0 to 2, both 0 and 2 give Houzihit7, so Houzihit7 comes
                        // two times in three and Houzihit6 one time in three. z is 8.5 on this
                        // early-landing path.
                        if (num == 0)
                        {
                            this.Houzihit7();
                        }
                        else if (num == 1)
                        {
                            this.Houzihit6();
                        }
                        else if (num == 2)
                        {
                            this.Houzihit7();
                        }
                    }
                    else
                    {
                        // Grounded targets outside the early-landing case get z 3, and num picks
                        // Houzihit1, Houzihit2 or Houzihit3 one time in three each.
                        z = 3f;
                        if (num == 0)
                        {
                            this.Houzihit1();
                        }
                        else if (num == 1)
                        {
                            this.Houzihit2();
                        }
                        else if (num == 2)
                        {
                            this.Houzihit3();
                        }
                    }
                }
                else
                {
                    // Airborne targets use the same two-to-one Houzihit7/Houzihit6 table as the
                    // early-landing case, also with z 8.5.
                    z = 8.5f;
                    if (num == 0)
                    {
                        this.Houzihit7();
                    }
                    else if (num == 1)
                    {
                        this.Houzihit6();
                    }
                    else if (num == 2)
                    {
                        this.Houzihit7();
                    }
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    // layuanfx is twice the dimianhuali2 clip time. Worked: at 1.6 s it is 3.2,
                    // and at 0.5 s it is 1.
                    MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["dimianhuali2"].time * 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1)
            {
                // zhongjie1: no facing, hard or early-landing test. mintime is 0.15. Grounded
                // targets get Houzihit3 with z 0. Airborne ones get Houzihit7 with z 0 and y
                // raised from 0.01 to 0.5.
                int num2 = UnityEngine.Random.Range(0, 3);
                mintime = 0.15f;
                z = 0f;
                y = 0.01f;
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    // The camera shake here runs before the Houzihit call and only with
                    // caozuo_nan1 enabled.
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                }
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    z = 0f;
                    this.Houzihit3();
                }
                else
                {
                    z = 0f;
                    y = 0.5f;
                    this.Houzihit7();
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    // layuanfx is twice the zhongjieji_KongZhong_1 clip time of nan1, so at 0.75 s
                    // it is 1.5.
                    MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time * 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.texiao3, 0f, 0f, 0f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                        if (!xuejino)
                        {
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    // zhongjie1 reuses the huali2_nan1 key with 0.5 and has no shouji_muisc call,
                    // unlike most branches.
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1)
            {
                // dmhuali1: z is -0.1 and mintime 0.1, then the hard guard. The early-landing case
                // gets Houzihit7, other grounded targets a 50/50 pick of Houzihit1 or Houzihit2,
                // and airborne targets Houzihit6.
                z = -0.1f;
                mintime = 0.1f;
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit7();
                    }
                    else
                    {
                        if (UnityEngine.Random.Range(0, 10) < 5)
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
                    this.Houzihit6();
                }
                // The last dajitexiao value is 2.5 in this branch, where most branches pass 1.5.
                dajitexiao(this.texiao1, 0f, 0f, -55f, 2.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    // layuanfx is the negative of nan1's dimianhualijineng1 clip time, so at 0.8 s
                    // it is -0.8. This branch has no addpingjia_nan1 call.
                    MouseLookcc.layuanfx = -nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2)
            {
                // qishou1_2: rejects below 90 degrees, reading nan1.transform.forward here. y 1, z
                // 1.5, mintime 0.2. The early-landing case gets Houzihit7, other grounded targets
                // Houzihit3, and airborne targets Houzihit6.
                if (Vector3.Angle(base.gameObject.transform.forward, nan1.transform.forward) < 90f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                y = 1f;
                z = 1.5f;
                mintime = 0.2f;
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit7();
                    }
                    else
                    {
                        this.Houzihit3();
                    }
                }
                else
                {
                    this.Houzihit6();
                }
                dajitexiao(this.texiao1, 0f, 0f, 1f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
                    // qishou1_2 scores 0.5 under the qishou_nan1 key, after a camera shake with
                    // 1.5 and 4.
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "qishou_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji)
            {
                // dmzhongji: no facing or hard test. It always calls Houzihitfukong with y 1 and z
                // 0.5. When caozuo_nan1 is enabled, the xueji pair and chuxue are not behind a
                // random draw. There is no score call in this branch.
                mintime = 0.3f;
                y = 1f;
                z = 0.5f;
                this.Houzihitfukong();
                dajitexiao(this.texiao1, 0f, 0f, -95f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    if (!xuejino)
                    {
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3)
            {
                // dmzhongji3 is one of the four states that bypass the late-clip filter at the
                // top. It still rejects below 100 degrees. mintime is 0.2.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 100f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.2f;
                // Windows on nan1's xuligongji_01 clip. Strictly between 0.2 and 1.4 s, z is 3 and
                // a 6-in-10 draw (0 to 5) picks Houzihit1, otherwise Houzihit2. Above 1.4 s,
                // Houzihit10 runs with z 6, 35 more damage and a shake of 4 and 9. At 0.2 s or
                // below, or exactly 1.4 s, no Houzihit call runs.
                if (nan1.GetComponent<Animation>()["xuligongji_01"].time > 0.2f && nan1.GetComponent<Animation>()["xuligongji_01"].time < 1.4f)
                {
                    z = 3f;
                    if (UnityEngine.Random.Range(0, 10) < 6)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
                        this.Houzihit2();
                    }
                }
                else if (nan1.GetComponent<Animation>()["xuligongji_01"].time > 1.4f)
                {
                    z = 6f;
                    this.Houzihit10();
                    life -= 35f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
                }
                dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    // nuqi_nan1 gets 9 more, 10 per rewarded hit in total. addpingjia_nan1
                    // receives 3 under the zhongji_nan1 key, the same as luanwu1 and luanwu2.
                    zhuangtai.nuqi_nan1 += 9f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "zhongji_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwu1)
            {
                // luanwu1 bypasses the top filter and rejects below 110 degrees. Seven windows on
                // nan1's luanwu_01 clip each pick a Houzihit call and a third texiao1 value. A
                // time between windows, such as 0.45 s, runs no Houzihit call, but the rewards
                // below still apply.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 110f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.2f;
                if (nan1.GetComponent<Animation>()["luanwu_01"].time > 0.25f && nan1.GetComponent<Animation>()["luanwu_01"].time < 0.4f)
                {
                    z = 0.5f;
                    this.Houzihit2();
                    dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                }
                else if (nan1.GetComponent<Animation>()["luanwu_01"].time > 0.5f && nan1.GetComponent<Animation>()["luanwu_01"].time < 0.63f)
                {
                    z = 0.5f;
                    this.Houzihit1();
                    dajitexiao(this.texiao1, 0f, 0f, 165f, 1.5f);
                }
                else if (nan1.GetComponent<Animation>()["luanwu_01"].time > 0.7f && nan1.GetComponent<Animation>()["luanwu_01"].time < 0.82f)
                {
                    z = 0.5f;
                    this.Houzihit2();
                    dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                }
                else if (nan1.GetComponent<Animation>()["luanwu_01"].time > 0.95f && nan1.GetComponent<Animation>()["luanwu_01"].time < 1.1f)
                {
                    z = 0.5f;
                    this.Houzihit1();
                    dajitexiao(this.texiao1, 0f, 0f, 25f, 1.5f);
                }
                else if (nan1.GetComponent<Animation>()["luanwu_01"].time > 1.25f && nan1.GetComponent<Animation>()["luanwu_01"].time < 1.4f)
                {
                    z = 0.5f;
                    this.Houzihit3();
                    dajitexiao(this.texiao1, 0f, 90f, 0f, 1.5f);
                }
                else if (nan1.GetComponent<Animation>()["luanwu_01"].time > 1.5f && nan1.GetComponent<Animation>()["luanwu_01"].time < 1.65f)
                {
                    z = 0.5f;
                    this.Houzihit1();
                    dajitexiao(this.texiao1, 0f, 0f, -15f, 1.5f);
                }
                else if (nan1.GetComponent<Animation>()["luanwu_01"].time > 1.75f && nan1.GetComponent<Animation>()["luanwu_01"].time < 1.9f)
                {
                    // Only the last window, from 1.75 to 1.9 s, uses z 1.5 with Houzihit3; every
                    // earlier window uses z 0.5.
                    z = 1.5f;
                    this.Houzihit3();
                    dajitexiao(this.texiao1, 0f, 0f, -15f, 1.5f);
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;
                    // The xueji draw here is "< 2", so it passes 2 times in 10.
                    if (UnityEngine.Random.Range(0, 10) < 2)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    zhuangtai.nuqi_nan1 += 9f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "zhongji_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwu2)
            {
                // luanwu2 bypasses the top filter and rejects below 130 degrees. The windows 0.2
                // to 0.35 s and 0.4 to 0.55 s on luanwu_02 give Houzihit6 with z 2.5 and y -0.1.
                // The window 0.6 to 0.75 s gives Houzihit10 with z 5 and a shake of 3 and 7. Other
                // times run no Houzihit call.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 130f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.15f;
                if ((nan1.GetComponent<Animation>()["luanwu_02"].time > 0.2f && nan1.GetComponent<Animation>()["luanwu_02"].time < 0.35f) || (nan1.GetComponent<Animation>()["luanwu_02"].time > 0.4f && nan1.GetComponent<Animation>()["luanwu_02"].time < 0.55f))
                {
                    z = 2.5f;
                    y = -0.1f;
                    this.Houzihit6();
                    dajitexiao(this.texiao1, 0f, 90f, 5f, 1.5f);
                }
                else if (nan1.GetComponent<Animation>()["luanwu_02"].time > 0.6f && nan1.GetComponent<Animation>()["luanwu_02"].time < 0.75f)
                {
                    z = 5f;
                    this.Houzihit10();
                    dajitexiao(this.texiao1, 0f, 90f, 5f, 1.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 7f);
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    zhuangtai.nuqi_nan1 += 9f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "zhongji_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao)
            {
                // kongshangtiao: no facing or hard test. It always calls Houzihitfukong with y
                // 1.5, z 0.5 and mintime 0.1. The dajitexiao calls here pass 5.5 as the last
                // value. Rewards add 2 to nuqi_nan1 and 2 to the score.
                y = 1.5f;
                z = 0.5f;
                mintime = 0.1f;
                this.Houzihitfukong();
                dajitexiao(this.texiao1, 0f, 0f, 88f, 5.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 5.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 5.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 5f);
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    zhuangtai.nuqi_nan1 += 2f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(2f, "shangtiaokong_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1)
            {
                // kongattack1: rejects below 100 degrees and applies the hard guard. Grounded
                // targets get Houzihit1 with z 1 and y 0. Airborne targets keep z 0.3 and y 0.5
                // and get Houzihit6. There is no early-landing case here.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 100f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.15f;
                z = 0.3f;
                y = 0.5f;
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    z = 1f;
                    y = 0f;
                    this.Houzihit1();
                }
                else
                {
                    this.Houzihit6();
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // In the air attacks the texiao1 dajitexiao call sits inside the enabled test,
                    // and there is no chuxue call.
                    dajitexiao(this.texiao1, 0f, 0f, -25f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2)
            {
                // kongattack2: rejects below 100 degrees and applies the hard guard. Grounded
                // targets get Houzihit2 with z 1. Airborne targets get Houzihitfukong with z 0.3
                // and y 0, since y is 0 on both paths.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 100f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.2f;
                z = 0.3f;
                y = 0f;
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    z = 1f;
                    y = 0f;
                    this.Houzihit2();
                }
                else
                {
                    this.Houzihitfukong();
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3)
            {
                // kongattack3: rejects below 100 degrees and applies the hard guard. Grounded
                // targets get Houzihit3 with z 2 and y 0. Airborne targets keep z 0.3 and y 0.5
                // and get Houzihit6.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 100f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.2f;
                z = 0.3f;
                y = 0.5f;
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    z = 2f;
                    y = 0f;
                    this.Houzihit3();
                }
                else
                {
                    this.Houzihit6();
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongzhongji)
            {
                // kongzhongji rejects only below 30 degrees. z is written as 1.5 and then 2, so 2
                // is the value left when Houzihit10 runs. 10 more damage is taken on every
                // accepted contact, with no ground test.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 30f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.3f;
                z = 1.5f;
                y = 0.2f;
                z = 2f;
                life -= 10f;
                this.Houzihit10();
                dajitexiao(this.texiao1, 0f, 0f, 1f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -2f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, -2f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongzuhe1)
            {
                // kongzuhe1: rejects below 130 degrees. Airborne targets keep z 11.3 and y 3 for
                // Houzihit6. Grounded targets reset to z 3.5 and y 0 for Houzihit1.
                if (Vector3.Angle(base.transform.forward, nan1.forward) < 130f && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.hit && base.gameObject.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.jumpluodi)
                {
                    life = oldlife;
                    return;
                }
                mintime = 0.15f;
                z = 11.3f;
                y = 3f;
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    z = 3.5f;
                    y = 0f;
                    this.Houzihit1();
                }
                else
                {
                    this.Houzihit6();
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.texiao1, 0f, 0f, -25f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2)
            {
                // konghuali2 mirrors dmhuali2 with nan1's kongzhonghuali2 clip and the window 1.65
                // to 1.85 s. The early-landing path keeps z 3 instead of 8.5, and airborne targets
                // also keep z 3. num3 is drawn before the hard guard.
                z = 3f;
                y = 0.5f;
                int num3 = UnityEngine.Random.Range(0, 3);
                mintime = 0.1f;
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                if (nan1.GetComponent<Animation>()["kongzhonghuali2"].time > 1.65f && nan1.GetComponent<Animation>()["kongzhonghuali2"].time < 1.85f)
                {
                    y = 0.2f;
                    z = 0f;
                    base.GetComponent<CharacterController>().radius = 0.00011f;
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    }
                    this.Houzihitfukong();
                }
                else if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        if (num3 == 0)
                        {
                            this.Houzihit7();
                        }
                        else if (num3 == 1)
                        {
                            this.Houzihit6();
                        }
                        else if (num3 == 2)
                        {
                            this.Houzihit7();
                        }
                    }
                    else
                    {
                        z = 3f;
                        if (num3 == 0)
                        {
                            this.Houzihit1();
                        }
                        else if (num3 == 1)
                        {
                            this.Houzihit2();
                        }
                        else if (num3 == 2)
                        {
                            this.Houzihit3();
                        }
                    }
                }
                else if (num3 == 0)
                {
                    this.Houzihit7();
                }
                else if (num3 == 1)
                {
                    this.Houzihit6();
                }
                else if (num3 == 2)
                {
                    this.Houzihit7();
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    // layuanfx is twice the kongzhonghuali2 clip time, for example 3.6 at 1.8 s.
                    MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["kongzhonghuali2"].time * 2f;
                    dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2kong_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1)
            {
                // konghuali1 sets the radius to 0.00001 on every contact in this state, before any
                // window test. num4 is drawn from 0 to 2 and num5 from 0 to 349. The first window,
                // 0.2 to 0.6 s of kongzhonghuali_1, does everything, including Houzihit6, only
                // when caozuo_nan1 is enabled.
                z = 0f;
                y = 0f;
                int num4 = UnityEngine.Random.Range(0, 3);
                int num5 = UnityEngine.Random.Range(0, 350);
                base.GetComponent<CharacterController>().radius = 0.00001f;
                if (nan1.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && nan1.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    mintime = 0.1f;
                    // In the first window y is -8 and z 3; outside it y is 2 and z 0. The same
                    // num4 two-to-one tables as dmhuali2 then apply.
                    y = -8f;
                    z = 3f;
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        this.Houzihit6();
                        dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                }
                else
                {
                    mintime = 0.1f;
                    y = 2f;
                    z = 0f;
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                        {
                            if (num4 == 0)
                            {
                                this.Houzihit7();
                            }
                            else if (num4 == 1)
                            {
                                this.Houzihit6();
                            }
                            else if (num4 == 2)
                            {
                                this.Houzihit7();
                            }
                        }
                        else
                        {
                            z = 0f;
                            if (num4 == 0)
                            {
                                this.Houzihit1();
                            }
                            else if (num4 == 1)
                            {
                                this.Houzihit2();
                            }
                            else if (num4 == 2)
                            {
                                this.Houzihit3();
                            }
                        }
                    }
                    else if (num4 == 0)
                    {
                        this.Houzihit7();
                    }
                    else if (num4 == 1)
                    {
                        this.Houzihit6();
                    }
                    else if (num4 == 2)
                    {
                        this.Houzihit7();
                    }
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        // layuanfx is the negative clip time, so at 1 s it is -1.
                        MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
                        // num5 is an int and is widened to float for dajitexiao. The same random
                        // value feeds all three calls here, so the texiao1 and xueji values line
                        // up.
                        dajitexiao(this.texiao1, 0f, 0f, num5, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            dajitexiao(this.xueji1, 0f, num5, -5f, 1.5f);
                            dajitexiao(this.xueji2, 0f, num5, 0f, 1.5f);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "hualikong_nan1");
                        this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    }
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2)
            {
                // konghuali1_2: Houzihitfukong with y 0.3 and z 0, and the radius set to 0.00001
                // after it. There is no score call and the xueji calls are not behind a draw.
                y = 0.3f;
                z = 0f;
                mintime = 0.3f;
                this.Houzihitfukong();
                base.GetComponent<CharacterController>().radius = 0.00001f;
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                    dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2)
            {
                // kongxiapi_2: tmpd and tm are written again, and PersonAttack_nan1.dazhong is
                // raised without the target_guai test used above. Inside this branch the state
                // test repeats the branch's own condition, so Houzihitxiapi runs on every contact.
                tmpd = false;
                tm = 0f;
                PersonAttack_nan1.dazhong = true;
                mintime = 0.3f;
                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
                {
                    this.Houzihitxiapi();
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    // The 35 extra damage is taken only with caozuo_nan1 enabled. Worked: pingjia
                    // 3 gives 18 + 2.5 + 35 = 55.5.
                    life -= 35f;
                }
            }
            else if (nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
            {
                tmpd = false;
                tm = 0f;
                PersonAttack_nan1.dazhong = true;
                mintime = 0.3f;
                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
                {
                    this.Houzihitxiapi();
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    life -= 35f;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
            {
                // dazhao1_1 sets nuqi_nan1 to 0 on every contact, which wipes out the +1 from
                // above. mintime is 0.15. The Houzihit call depends on nan1's dazhao3 clip time.
                zhuangtai.nuqi_nan1 = 0f;
                mintime = 0.15f;
                z = 0f;
                // Windows on dazhao3: below 1 s gives Houzihit1 with z 1; 1.25 to 1.5 s gives
                // Houzihitfukong; 1.6 to 6 s gives Houzihit6; 6.5 to 6.7 s gives Houzihitxiapi.
                // Times in the gaps, such as 1.1 s or 6.2 s, call no Houzihit method.
                if (nan1.GetComponent<Animation>()["dazhao3"].time < 1f)
                {
                    z = 1f;
                    this.Houzihit1();
                }
                else if (nan1.GetComponent<Animation>()["dazhao3"].time > 1.25f && nan1.GetComponent<Animation>()["dazhao3"].time < 1.5f)
                {
                    z = 0.5f;
                    y = 1f;
                    this.Houzihitfukong();
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
                }
                else if (nan1.GetComponent<Animation>()["dazhao3"].time > 1.6f && nan1.GetComponent<Animation>()["dazhao3"].time < 6f)
                {
                    z = 0.8f;
                    y = -0.2f;
                    this.Houzihit6();
                    MouseLookcc.layuan = true;
                    // layuanfx is minus one tenth of the clip time. Worked: at 3 s it is -0.3.
                    MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["dazhao3"].time * 0.1f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 5f);
                }
                else if (nan1.GetComponent<Animation>()["dazhao3"].time > 6.5f && nan1.GetComponent<Animation>()["dazhao3"].time < 6.7f)
                {
                    this.Houzihitxiapi();
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 8f);
                }
                // The third value is a random int from 0 to 179, widened to float.
                dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 180), 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "dazhao_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
                // The 2 extra damage runs on every dazhao1_1 contact, with or without caozuo_nan1,
                // and after the reward block.
                life -= 2f;
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi)
            {
                // dmyuancheng_yuandi: no facing, hard or ground test, and Houzihit1 always runs. z
                // is the negative distance between nan1 and this object, so 4 units apart gives z
                // -4. There is no score call here.
                mintime = 0.1f;
                z = -Vector3.Distance(nan1.transform.position, base.gameObject.transform.position) * 1f;
                this.Houzihit1();
                dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1.5f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_2 && nan1.GetComponent<Animation>()["dazhao"].time < 2f)
            {
                // dazhao1_2 while nan1's dazhao clip is below 2 s: Houzihitfukong with y 0.8 and z
                // 0.5, with texiao2 and score 2 under shangtiao_nan1.
                mintime = 0.3f;
                y = 0.8f;
                z = 0.5f;
                this.Houzihitfukong();
                dajitexiao(this.texiao2, 0f, 0f, -95f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(2f, "shangtiao_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_2 && nan1.GetComponent<Animation>()["dazhao"].time > 3f)
            {
                // dazhao1_2 past 3 s: above 4 s it is Houzihit10 with z 8, and from 3 to 4 s a
                // coin flip between Houzihit6 and Houzihit7 with z 2. From 2 to 3 s neither
                // dazhao1_2 branch matches, so only the shared damage and setup above apply.
                mintime = 0.15f;
                z = 2f;
                if (nan1.GetComponent<Animation>()["dazhao"].time > 4f)
                {
                    z = 8f;
                    this.Houzihit10();
                }
                else if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.Houzihit6();
                }
                else
                {
                    this.Houzihit7();
                }
                dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.3f, 5f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "putonggongji5_nan1");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
                // 20 more damage on every late dazhao1_2 contact, taken outside the enabled test.
                life -= 20f;
            }
        }
        // jianqi1 and jianqi1_big contacts, also gated by tmpd. Because the nan1 weapon block
        // clears the same flag, a weapon hit closes this window and a jianqi hit closes the weapon
        // one. There is no facing check for these names.
        if (other.gameObject.name == "jianqi1" && tmpd || other.gameObject.name == "jianqi1_big" && tmpd)
        {
            if (nan1.GetComponent<caozuo_nan1>().enabled)
            {
                // The layuan and lianji steps run before the hard guard here, so a blocked jianqi
                // contact still counts toward lianji and moves layuanfx to 1.5.
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 1.5f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                // "> 4" passes for 5 to 9, an even split.
                if (UnityEngine.Random.Range(0, 10) > 4)
                {
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    if (!xuejino)
                    {
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
                // Damage is 5, plus the pingjia table and half of gongjiadd_nan1, plus the buff
                // term. Worked: pingjia 4 and gongjiadd_nan1 2 with no buff gives 5 + 5 + 1 = 11.
                // Without caozuo_nan1 the cost is a flat 1.
                life -= 5f;
                zhuangtai.nuqi_nan1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "yuancheng_nan1");
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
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
                life -= 1f;
            }
            // The gate is cleared only after the enabled block, so the hard-guard return above
            // leaves tmpd true for a later contact. The weapon block clears tmpd before its guard
            // instead.
            tmpd = false;
            tm = 0f;
            PersonAttack_nan1.dazhong = true;
            mintime = 0.1f;
            y = 0.5f;
            z = 1f;
            // The Houzihit call runs for every jianqi contact: Houzihit3 on the ground and
            // Houzihit6 in the air, with y 0.5 and z 1.
            if (base.GetComponent<CharacterController>().isGrounded)
            {
                this.Houzihit3();
            }
            else
            {
                this.Houzihit6();
            }
            // jianqi1_big returns here. The colliding object stays, and the life check at the end
            // is skipped for this call.
            if (other.gameObject.name == "jianqi1_big")
            {
                return;
            }
            // For jianqi1, when this object is the target_guai of wupin's guai target, the
            // colliding object's parent is destroyed. The Bossguai test is separate, so both can
            // pass for one contact.
            if (this.wupin.GetComponent<guai>().target && base.gameObject.transform == this.wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                UnityEngine.Object.Destroy(other.gameObject.transform.parent.gameObject);
            }
            if (this.wupin.GetComponent<Bossguai>().target && base.gameObject.transform == this.wupin.GetComponent<Bossguai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                UnityEngine.Object.Destroy(other.gameObject.transform.parent.gameObject);
            }
        }
        // nan2 weapon block, gated by tmpd2. With caozuo_nan2 enabled, damage is base 20 plus the
        // pingjia table, half of gongjiadd_nan2 and the nan2 buff term; otherwise it is 1. No
        // oldlife is kept, and no branch in this block has a facing check.
        if (other.gameObject.name == "wuqi_nan2" && tmpd2)
        {
            if (nan2.GetComponent<caozuo_nan2>().enabled)
            {
                // BleedBehavior.BloodAmount gets 0.5 only when it is below 0.2 and a draw above 5
                // (6 to 9, 4 times in 10) passes. minBloodAmount is set to 0 on every enabled hit.
                if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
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
                // Worked: pingjia 6 and gongjiadd_nan2 4 with no buff gives 20 + 17.5 + 2 = 39.5.
                life -= zhuangtai.gongjiadd_nan2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nan2 > 0f || zhuangtai.buff_wuditime_nan2 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
            }
            else
            {
                life -= 1f;
            }
            // tmpd2 is cleared before any branch, so hard-guard returns below still use up the
            // window.
            tmpd2 = false;
            tm2 = 0f;
            // PersonAttack_nan2.dazhong is raised only when this object is nan2's
            // PersonAnimation_nan2 target_guai, mirroring the nan1 rule.
            if (base.gameObject.transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
            {
                PersonAttack_nan2.dazhong = true;
            }
            this.mintime2 = 0.2f;
            // nuqi_nan2 gains 1.2 per contact before any branch bonus or penalty. mintime2 starts
            // at 0.2 and most branches overwrite it.
            zhuangtai.nuqi_nan2 += 1.2f;
            // attack1 for nan2: mintime2 0.3, z 5.5, then the hard guard. When hard is below 3 the
            // Houzihit call always runs. At 3 or more it needs caozuo_nan2 enabled, so with it
            // disabled the hit still costs 1 but no Houzihit call is made.
            if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1)
            {
                mintime2 = 0.3f;
                z = 5.5f;
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                if (zhuangtai.hard < 3)
                {
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                        {
                            this.Houzihit6();
                        }
                        else
                        {
                            // Grounded targets outside the early-landing case reset z from 5.5 to
                            // 2.5 for Houzihit1. The early-landing case and airborne targets keep
                            // 5.5 for Houzihit6.
                            z = 2.5f;
                            this.Houzihit1();
                        }
                    }
                    else
                    {
                        this.Houzihit6();
                    }
                }
                else
                {
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        if (base.GetComponent<CharacterController>().isGrounded)
                        {
                            if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                            {
                                this.Houzihit6();
                            }
                            else
                            {
                                z = 2.5f;
                                this.Houzihit1();
                            }
                        }
                        else
                        {
                            this.Houzihit6();
                        }
                    }
                }
                dajitexiao(this.texiao1, 0f, 0f, 40f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        if (!xuejino)
                        {
                           this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji1_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2)
            {
                // attack2 for nan2: mintime2 0.3, z 5.5 and the hard guard, with the same hard < 3
                // rule. The early-landing case and airborne targets get Houzihit7; other grounded
                // targets get Houzihit6, with z unchanged.
                this.mintime2 = 0.3f;
                z = 5.5f;
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                if (zhuangtai.hard < 3)
                {
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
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
                else
                {
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        if (base.GetComponent<CharacterController>().isGrounded)
                        {
                            if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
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
                }
                dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    // attack2 adds a camera shake of 1.5 and 3 and scores 1 under
                    // putonggongji2_nan2; the xueji pair has a 5-in-10 chance here.
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji2_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3)
            {
                // attack3 for nan2: no hard guard. Houzihit10 runs with z 6 under the same hard
                // rule. With caozuo_nan2 enabled, the rewards also set layuan, slow time to 0.5,
                // add 6.5 nuqi_nan2 and take 30 more life.
                mintime2 = 0.3f;
                z = 6f;
                if (zhuangtai.hard < 3)
                {
                    this.Houzihit10();
                }
                else
                {
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        this.Houzihit10();
                    }
                }
                dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 8f);
                    // Time.timeScale is Unity's global time factor, so 0.5 runs the game at half
                    // speed. This method lowers it in many branches and never raises it back.
                    Time.timeScale = 0.5f;
                    zhuangtai.nuqi_nan2 += 6.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    // Worked: at pingjia 0 with no bonus, an enabled attack3 hit costs 20 + 30 =
                    // 50.
                    life -= 30f;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie)
            {
                // zhongjie for nan2: Houzihit10 with z 6 always, with no hard test or hard rule.
                // The third texiao1 value is a random int from 0 to 349. With caozuo_nan2 enabled
                // it slows time to 0.7, adds 2.5 nuqi_nan2 and takes 55 more.
                mintime2 = 0.3f;
                z = 6f;
                this.Houzihit10();
                dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 8f);
                    Time.timeScale = 0.7f;
                    zhuangtai.nuqi_nan2 += 2.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    life -= 55f;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5)
            {
                // attack5 for nan2: Houzihit3 with z 2 always. With caozuo_nan2 enabled the xueji
                // pair runs every time, and time slows to 0.4.
                mintime2 = 0.3f;
                z = 2f;
                this.Houzihit3();
                dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    // Range(1, 10) returns 1 to 9, so "< 4" passes for 1, 2 and 3: 3 times in 9.
                    // xuejino must also be false.
                    if (UnityEngine.Random.Range(1, 10) < 4 && !xuejino)
                    {
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Time.timeScale = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 8f);
                    zhuangtai.nuqi_nan2 += 2.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time > 3f)
            {
                // dazhao1_4 past 3 s of nan2's dazhao2new clip. Above 4 s it is Houzihit10 with z
                // 8 and time slowed to 0.3; from 3 to 4 s a coin flip between Houzihit6 and
                // Houzihit7. 35 more life is taken on every contact here, outside the enabled
                // test.
                mintime2 = 0.15f;
                z = 2f;
                if (nan2.GetComponent<Animation>()["dazhao2new"].time > 4f)
                {
                    z = 8f;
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
                dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.3f, 5f);
                    zhuangtai.nuqi_nan2 += 8.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
                life -= 35f;
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1)
            {
                // dmshangtiao1: Houzihitfukong with y 1 and z 1 and mintime2 0.3. The dajitexiao
                // calls pass 2.5 as the last value, and there is no score call.
                this.mintime2 = 0.3f;
                y = 1f;
                z = 1f;
                this.Houzihitfukong();
                dajitexiao(this.texiao1, 0f, 0f, 88f, 2.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                    if (!xuejino)
                    {
                       this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2)
            {
                // dmshangtiao2: Houzihitfukong with y 0.008 and z 0.3. texiao1 passes 6 as the
                // last value and the xueji pair 7, the largest values in this block.
                this.mintime2 = 0.1f;
                y = 0.008f;
                z = 0.3f;
                this.Houzihitfukong();
                dajitexiao(this.texiao1, 0f, 0f, 55f, 6f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 7f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 7f);
                        if (!xuejino)
                        {
                           this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "shangtiaozhuijia_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2)
            {
                // dmhuali2 for nan2: z 0, mintime2 0.1, then the hard guard, with no ground test.
                // Below 1.65 s of dimianhuali2, y is 1 and num6 picks Houzihit7 two times in
                // three, otherwise Houzihit6. From 1.65 s on, y is 0.4 and Houzihitfukong runs.
                z = 0f;
                int num6 = UnityEngine.Random.Range(0, 3);
                mintime2 = 0.1f;
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                if (nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time < 1.65f)
                {
                    y = 1f;
                    if (num6 == 0)
                    {
                        this.Houzihit7();
                    }
                    else if (num6 == 1)
                    {
                        this.Houzihit6();
                    }
                    else if (num6 == 2)
                    {
                        this.Houzihit7();
                    }
                }
                else
                {
                    y = 0.4f;
                    this.Houzihitfukong();
                }
                dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.8f, 6f);
                    // The slowdown to 0.5 needs the clip strictly past 1.65 s. At exactly 1.65 s
                    // the Houzihitfukong path runs, but time is not slowed.
                    if (nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.65f)
                    {
                        Time.timeScale = 0.5f;
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "huali_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    life -= 10f;
                }
                // The radius is set to 0.00011 on every accepted dmhuali2 contact, including those
                // with caozuo_nan2 disabled. The hard-guard return above skips it.
                base.GetComponent<CharacterController>().radius = 0.00011f;
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1)
            {
                // dmhuali1 for nan2: z -0.1 and the hard guard. The early-landing case gets
                // Houzihit7, other grounded targets a 50/50 Houzihit1 or Houzihit2, and airborne
                // targets Houzihit6. Enabled hits take 10 more.
                z = -0.1f;
                mintime2 = 0.1f;
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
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
                dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // "< 2" passes 2 times in 10, and the camera shake here is the lightest in the
                    // method, 0.5 and 1.
                    if (UnityEngine.Random.Range(0, 10) < 2)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 0.5f, 1f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "putonggongjibianzhao_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    life -= 10f;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2)
            {
                // qishou1_2 for nan2: y 0, z 3.5, mintime2 0.1, with no hard guard. The
                // early-landing case gets Houzihit7, other grounded targets a coin flip of
                // Houzihit1 or Houzihit2, and airborne targets Houzihit6. There is no score call.
                y = 0f;
                z = 3.5f;
                mintime2 = 0.1f;
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit7();
                    }
                    else
                    {
                        if (UnityEngine.Random.Range(0, 10) < 5)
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
                    this.Houzihit6();
                }
                dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2)
            {
                // qishou2: Houzihitfukong with y 0.5 and z 1. mintime2 is 0.8, the longest value
                // set in the nan2 block.
                y = 0.5f;
                z = 1f;
                mintime2 = 0.8f;
                this.Houzihitfukong();
                dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 4f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "qishou_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji)
            {
                // dmzhongji for nan2: Houzihitfukong with y 1 and z 0.6. Enabled hits run the
                // xueji pair and, unless xuejino, chuxue without a draw, slow time to 0.8 and add
                // 1.5 nuqi_nan2.
                this.mintime2 = 0.3f;
                y = 1f;
                z = 0.6f;
                this.Houzihitfukong();
                dajitexiao(this.texiao1, 0f, 0f, -95f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    if (!xuejino)
                    {
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan2 += 1.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time < 2f)
            {
                // dazhao1_4 while dazhao2new is below 2 s: Houzihitfukong with y 1 and z 0.5 and
                // texiao2, with the same rewards as dmzhongji except that chuxue is behind a draw.
                this.mintime2 = 0.3f;
                y = 1f;
                z = 0.5f;
                this.Houzihitfukong();
                dajitexiao(this.texiao2, 0f, 0f, -95f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    // Both the 3-in-10 draw and xuejino being false are needed for chuxue here.
                    if (UnityEngine.Random.Range(0, 10) < 3 && !xuejino)
                    {
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan2 += 1.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji3)
            {
                // dmzhongji3 for nan2: Houzihit10 with z 8 and mintime2 0.6, with no hard test.
                // Enabled hits shake the camera with 4 and 9 and slow time to 0.8.
                this.mintime2 = 0.6f;
                z = 8f;
                this.Houzihit10();
                dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
                    Time.timeScale = 0.8f;
                    // Extra damage depends on zhuangtai.rumo: above 0.1 it is 40, otherwise 70.
                    // Worked at pingjia 0 with no bonus: the total is 60 or 90.
                    if (zhuangtai.rumo > 0.1f)
                    {
                        life -= 40f;
                    }
                    else
                    {
                        life -= 70f;
                    }
                    zhuangtai.nuqi_nan2 += 3.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "zhongji_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao)
            {
                // kongshangtiao for nan2: Houzihitfukong with y 1.5 and z 3.5. The dajitexiao
                // calls pass 5.5 as the last value, and there is no score call.
                y = 1.5f;
                z = 3.5f;
                this.mintime2 = 0.3f;
                this.Houzihitfukong();
                dajitexiao(this.texiao1, 0f, 0f, 88f, 5.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 5.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 5.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack1)
            {
                // kongattack1 for nan2: z 1 and y 0.5, the hard guard, then Houzihit6 regardless
                // of ground contact, under the hard < 3 rule.
                this.mintime2 = 0.3f;
                z = 1f;
                y = 0.5f;
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                if (zhuangtai.hard < 3)
                {
                    this.Houzihit6();
                }
                else
                {
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        this.Houzihit6();
                    }
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2)
            {
                // kongattack2 for nan2: like kongattack1 but with z 0.5 and Houzihit7.
                this.mintime2 = 0.3f;
                z = 0.5f;
                y = 0.5f;
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                if (zhuangtai.hard < 3)
                {
                    this.Houzihit7();
                }
                else
                {
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        this.Houzihit7();
                    }
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3)
            {
                // kongattack3 for nan2: Houzihitfukong with z 0.5 and y 0.1 under the hard < 3
                // rule, with no hard guard. Enabled hits set layuanfx 2 and shake the camera.
                this.mintime2 = 0.15f;
                z = 0.5f;
                y = 0.1f;
                if (zhuangtai.hard < 3)
                {
                    this.Houzihitfukong();
                }
                else
                {
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        this.Houzihitfukong();
                    }
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    dajitexiao(this.texiao1, 0f, 0f, 35f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali2)
            {
                // konghuali2 for nan2: z 3 and y 0.5, with no hard guard. Strictly between 1.65
                // and 1.85 s of kongzhonghualijineng_2 it shakes the camera, slows time to 0.3 and
                // calls Houzihitfukong with y 0.8, even with caozuo_nan2 disabled. Outside that
                // window the num7 tables match konghuali2 for nan1.
                z = 3f;
                y = 0.5f;
                int num7 = UnityEngine.Random.Range(0, 3);
                mintime2 = 0.1f;
                if (nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.65f && nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.85f)
                {
                    y = 0.8f;
                    z = 0f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    Time.timeScale = 0.3f;
                    this.Houzihitfukong();
                }
                else if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        if (num7 == 0)
                        {
                            this.Houzihit7();
                        }
                        else if (num7 == 1)
                        {
                            this.Houzihit6();
                        }
                        else if (num7 == 2)
                        {
                            this.Houzihit7();
                        }
                    }
                    else
                    {
                        z = 3f;
                        if (num7 == 0)
                        {
                            this.Houzihit1();
                        }
                        else if (num7 == 1)
                        {
                            this.Houzihit2();
                        }
                        else if (num7 == 2)
                        {
                            this.Houzihit3();
                        }
                    }
                }
                else if (num7 == 0)
                {
                    this.Houzihit7();
                }
                else if (num7 == 1)
                {
                    this.Houzihit6();
                }
                else if (num7 == 2)
                {
                    this.Houzihit7();
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                    }
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1)
            {
                // konghuali1 for nan2: in the 0.2 to 0.6 s window of kongzhonghuali_1 everything
                // needs caozuo_nan2 enabled, as for nan1. Outside it the camera shake, Houzihit
                // call, shouji_muisc call, lianji and dajitexiao calls all run with no controller
                // test. Unlike nan1, this branch does not touch the radius.
                z = 0f;
                y = 0f;
                int num8 = UnityEngine.Random.Range(0, 3);
                int num9 = UnityEngine.Random.Range(0, 350);
                if (nan2.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && nan2.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    mintime2 = 0.3f;
                    y = -8f;
                    z = 3f;
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        this.Houzihit6();
                        dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                }
                else
                {
                    mintime2 = 0.1f;
                    y = 2f;
                    z = 0f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                        {
                            if (num8 == 0)
                            {
                                this.Houzihit7();
                            }
                            else if (num8 == 1)
                            {
                                this.Houzihit6();
                            }
                            else if (num8 == 2)
                            {
                                this.Houzihit7();
                            }
                        }
                        else
                        {
                            z = 0f;
                            if (num8 == 0)
                            {
                                this.Houzihit1();
                            }
                            else if (num8 == 1)
                            {
                                this.Houzihit2();
                            }
                            else if (num8 == 2)
                            {
                                this.Houzihit3();
                            }
                        }
                    }
                    else if (num8 == 0)
                    {
                        this.Houzihit7();
                    }
                    else if (num8 == 1)
                    {
                        this.Houzihit6();
                    }
                    else if (num8 == 2)
                    {
                        this.Houzihit7();
                    }
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // num9, a random int from 0 to 349, is shared by the three dajitexiao calls
                    // here, as num5 is for nan1.
                    dajitexiao(this.texiao1, 0f, 0f, num9, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, num9, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, num9, 0f, 1.5f);
                    }
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1_2)
            {
                // konghuali1_2 for nan2 has no controller test. lianji rises, Houzihitfukong runs
                // with y 0.3, and time slows to 0.4 on every contact in this state.
                y = 0.3f;
                z = 0f;
                mintime2 = 0.3f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.Houzihitfukong();
                Time.timeScale = 0.4f;
                dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongqishou_1)
            {
                // kongqishou_1 has no controller test. The camera shakes on every contact, the
                // Houzihit pick depends on ground contact and coin flips, and lianji always rises.
                y = 2f;
                z = 3.5f;
                mintime2 = 0.1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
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
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 3)
                {
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    if (!xuejino)
                    {
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2)
            {
                // kongxiapi_2 for nan2 raises PersonAttack.dazhong, a different class from the
                // PersonAttack_nan2 used elsewhere in this block. 50 more damage and a score of 4
                // apply without the caozuo_nan2 test.
                tmpd2 = false;
                tm2 = 0f;
                PersonAttack.dazhong = true;
                mintime2 = 0.3f;
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
                {
                    this.Houzihitxiapi();
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                life -= 50f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else if (nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
            {
                // Reached when nan2's attack state matched nothing above but its
                // PersonAnimation_nan2 state is xiapiluodi. Compared with kongxiapi_2, it also
                // sets layuan with layuanfx -1 and adds 3.5 nuqi_nan2.
                tmpd2 = false;
                tm2 = 0f;
                PersonAttack.dazhong = true;
                mintime2 = 0.3f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -1f;
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
                {
                    this.Houzihitxiapi();
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                life -= 50f;
                zhuangtai.nuqi_nan2 += 3.5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
            {
                // dazhao1_1 for nan2 lowers nuqi_nan2 by 1.5, so with the 1.2 added above each
                // contact nets -0.3. z starts at 5.5 and drops to 2.5 for grounded Houzihit1.
                zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.2f;
                z = 5.5f;
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit6();
                    }
                    else
                    {
                        z = 2.5f;
                        this.Houzihit1();
                    }
                }
                else
                {
                    this.Houzihit6();
                }
                dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    life -= 10f;
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
            {
                // dazhao1_2 for nan2 also nets -0.3 nuqi_nan2. z starts at 6.5 and drops to 2.5
                // for grounded Houzihit3 outside the early-landing case. Enabled hits take 15 more
                // and shake the camera.
                zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.2f;
                z = 6.5f;
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit6();
                    }
                    else
                    {
                        z = 2.5f;
                        this.Houzihit3();
                    }
                }
                else
                {
                    this.Houzihit6();
                }
                dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        if (!xuejino)
                        {
                            this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 7f);
                    life -= 15f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f, "dazhao_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
            {
                // dazhao1_3: nan2's dazhao3 clip past 0.4 s gives Houzihit10 with z 6, and
                // otherwise Houzihit6 with z 5. Past 0.4 s, enabled hits also set layuanfx -2,
                // shake with 4 and 9 and slow time to 0.3. Enabled hits take 30 more either way.
                zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.4f;
                if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                {
                    z = 6f;
                    this.Houzihit10();
                }
                else
                {
                    z = 5f;
                    this.Houzihit6();
                }
                dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -2f;
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
                    }
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        if (!xuejino)
                        {
                          this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        Time.timeScale = 0.3f;
                    }
                    life -= 30f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "dazhao_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
            {
                // Catch-all for dazhao1_4. The two earlier dazhao1_4 branches take dazhao2new
                // times below 2 s and above 3 s, so only times from 2 to 3 s inclusive reach this
                // one. Example: 2.5 s lands here, with Houzihit7, y -3 and time slowed to 0.3,
                // none of it behind a controller test.
                this.mintime2 = 0.1f;
                z = 0f;
                y = -3f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
                this.Houzihit7();
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                Time.timeScale = 0.3f;
                if (UnityEngine.Random.Range(0, 10) < 3)
                {
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    if (!xuejino)
                    {
                       this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            // A separate if after the nan2 chain. It is also tested when the xiapiluodi branch
            // above has run, since that branch checks the PersonAnimation_nan2 state rather than
            // the attack state.
            if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
            {
                this.mintime2 = 0.1f;
                // z is the negative distance between nan2 and this object, so 3.5 units apart
                // gives -3.5. Houzihit1 runs for every contact in this state, with no ground test.
                z = -Vector3.Distance(nan2.transform.position, base.gameObject.transform.position) * 1f;
                this.Houzihit1();
                dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1.5f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        if (!xuejino)
                        {
                           this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "gouzi_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
            }
        }
        // qigong and qigong_dazhao clones, gated by tmpd3. nuqi_nv1 gains 1 before any test. Only
        // the qigong_dazhao clone is destroyed at this point; plain qigong is destroyed below only
        // when caozuo_nv1 is disabled.
        if (other.gameObject.name == "qigong(Clone)" && tmpd3 || other.gameObject.name == "qigong_dazhao(Clone)" && tmpd3)
        {
            zhuangtai.nuqi_nv1 += 1f;
            if (other.gameObject.name == "qigong_dazhao(Clone)")
            {
                UnityEngine.Object.Destroy(other.gameObject);
            }
            // The gate is cleared before the hard guard, so a blocked qigong still uses the
            // window. The three lines after the enabled block assign these same values again.
            tmpd3 = false;
            tm3 = 0f;
            mintime3 = 0.3f;
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                // The hard guard here sits inside the caozuo_nv1 test, so it only applies when nv1
                // has that component enabled.
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2.5f);
                dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
                // "> 5" passes for 6 to 9, 4 times in 10. chuxue is called without the xuejino
                // test in this branch.
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
                // Damage is 6, with a smaller pingjia table (3 → 1, 4 → 2, 5 → 4, 6 → 7, 7 → 10),
                // a fifth of gongjiadd_nv1 and 0.4 of buff_gongjiadd. Worked: pingjia 6 and
                // gongjiadd_nv1 5 with no buff gives 6 + 7 + 1 = 14.
                life -= 6f;
                Time.timeScale = 0.9f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qigong_nv1");
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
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
            }
            else
            {
                // With caozuo_nv1 disabled, both qigong names are destroyed and only 0.5 life is
                // lost.
                UnityEngine.Object.Destroy(other.gameObject);
                dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            mintime3 = 0.3f;
            y = 0f;
            z = 0.3f;
            // The Houzihit call follows the hard < 3 rule. On the ground, the early-landing case
            // gets Houzihit1; otherwise y is 2 and a 4-in-10 draw gives Houzihit1, else Houzihit2.
            // In the air, y is -2.5 and z 2.3 with Houzihit6 or Houzihit7.
            if (zhuangtai.hard < 3)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
                        y = 2f;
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
                    y = -2.5f;
                    z = 2.3f;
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
            else
            {
                if (nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                        {
                            this.Houzihit1();
                        }
                        else
                        {
                            y = 2f;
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
                        y = -2.5f;
                        z = 2.3f;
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
        else if (other.gameObject.name == "qishou1(Clone)" && tmpd3)
        {
            // qishou1 clone: damage 20, then the pingjia table, half of gongjiadd_nv1 and the buff
            // term. It sets huoshaotime 0.6 and puts bingdongtime to 1 and bingdongpd to 0. Every
            // branch using huotexiao follows this pattern, and bingtexiao branches do the reverse
            // with huoshaotime and huoshaopd.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    if (!xuejino)
                    {
                       this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
                // Worked: pingjia 7 and gongjiadd_nv1 8 with no buff gives 20 + 25 + 4 = 49.
                life -= 20f;
                base.gameObject.GetComponent<JsAnimation>().huoshaotime = 0.6f;
                base.gameObject.GetComponent<JsAnimation>().bingdongtime = 1f;
                base.gameObject.GetComponent<JsAnimation>().bingdongpd = 0f;
                Time.timeScale = 0.8f;
                zhuangtai.nuqi_nv1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou1_nv1");
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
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
                dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            // PersonAttack_nv1.dazhong is raised on every qishou1 contact, with no target_guai
            // test and whether or not caozuo_nv1 is enabled.
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                // Grounded targets outside the early-landing case get Houzihit3 with y 2 and z
                // 5.3. Airborne ones get y -1.5 and z 5.3 with Houzihit6 or Houzihit7.
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
                        y = 2f;
                        z = 5.3f;
                        this.Houzihit3();
                    }
                }
                else
                {
                    y = -1.5f;
                    z = 5.3f;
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
        else if (other.gameObject.name == "qishou2" && tmpd3)
        {
            // qishou2 (no Clone suffix): damage 10 plus the usual terms. It sets bingdongtime 0.6
            // and resets huoshaotime and huoshaopd, with no time change.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 10f;
                base.gameObject.GetComponent<JsAnimation>().bingdongtime = 0.6f;
                base.gameObject.GetComponent<JsAnimation>().huoshaotime = 1f;
                base.gameObject.GetComponent<JsAnimation>().huoshaopd = 0f;
                MouseLookcc.layuan = true;
                // layuanfx is ten times nv1's bingwu clip time, so at 0.3 s it is 3.
                MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["bingwu"].time * 10f;
                zhuangtai.nuqi_nv1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou2_nv1");
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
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
                dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            // mintime3 is 0.5 while nv1 is playing bingwu and 0.15 otherwise.
            if (nv1.GetComponent<Animation>().IsPlaying("bingwu"))
            {
                this.mintime3 = 0.5f;
            }
            else
            {
                this.mintime3 = 0.15f;
            }
            y = 0f;
            z = 0.3f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                // Grounded targets outside the early-landing case get Houzihit3 with y 2 and z
                // -0.05. Airborne ones get y -1.5 and z -0.1, the only backward-signed z values in
                // the nv1 chain apart from dazhao1.
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
                        y = 2f;
                        z = -0.05f;
                        this.Houzihit3();
                    }
                }
                else
                {
                    y = -1.5f;
                    z = -0.1f;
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
        else if (other.gameObject.name == "bing1(Clone)" && tmpd3)
        {
            // bing1 clone: damage 20, time slowed to 0.9 and bingdongtime 0.6. Grounded targets
            // get Houzihitfukong with y 1.2; airborne ones get y -3.5 and z 5.3 with Houzihit6 or
            // Houzihit7.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 20f;
                Time.timeScale = 0.9f;
                base.gameObject.GetComponent<JsAnimation>().bingdongtime = 0.6f;
                base.gameObject.GetComponent<JsAnimation>().huoshaotime = 1f;
                base.gameObject.GetComponent<JsAnimation>().huoshaopd = 0f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                zhuangtai.nuqi_nv1 += 2f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "bing1_nv1");
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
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
                dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.2f;
            y = 0f;
            z = 0.3f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    y = 1.2f;
                    this.Houzihitfukong();
                }
                else
                {
                    y = -3.5f;
                    z = 5.3f;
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
        else if (other.gameObject.name == "bing2(Clone)" && tmpd3)
        {
            // bing2 clone: damage 30, bingdongtime 0.5, 0.5 nuqi_nv1 and mintime3 0.6. Grounded
            // targets get z 1 with a 4-in-10 Houzihit1, else Houzihit2. Airborne ones get y -3.5
            // and z 1.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 30f;
                Time.timeScale = 0.9f;
                base.gameObject.GetComponent<JsAnimation>().bingdongtime = 0.5f;
                base.gameObject.GetComponent<JsAnimation>().huoshaotime = 1f;
                base.gameObject.GetComponent<JsAnimation>().huoshaopd = 0f;
                zhuangtai.nuqi_nv1 += 0.5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "bing2_nv1");
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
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
                dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.6f;
            y = 0f;
            z = 0.3f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    z = 1f;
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
                    y = -3.5f;
                    z = 1f;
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
        else if (other.gameObject.name == "bing2jiansu" && tmpd3)
        {
            // bing2jiansu: no damage and no controller test. It raises lianji, calls dajitexiao
            // with bingtexiao, sets bingdongtime 0.1, resets huoshaotime and huoshaopd, and closes
            // tmpd3 with mintime3 0.7. No Houzihit call runs.
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1f;
            dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
            base.gameObject.GetComponent<JsAnimation>().bingdongtime = 0.1f;
            base.gameObject.GetComponent<JsAnimation>().huoshaotime = 1f;
            base.gameObject.GetComponent<JsAnimation>().huoshaopd = 0f;
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.7f;
            y = 0f;
            z = 0f;
        }
        else if (other.gameObject.name == "bing3(Clone)" && tmpd3)
        {
            // bing3 clone: damage 100 plus the usual terms, time slowed to 0.8, a shake of 3.5 and
            // 8, and 5 nuqi_nv1. Grounded and airborne targets are handled the same way:
            // Houzihit10 with z 8.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 100f;
                Time.timeScale = 0.8f;
                base.gameObject.GetComponent<JsAnimation>().bingdongtime = 0.4f;
                base.gameObject.GetComponent<JsAnimation>().huoshaotime = 1f;
                base.gameObject.GetComponent<JsAnimation>().huoshaopd = 0f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 8f);
                zhuangtai.nuqi_nv1 += 5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(4f, "bing3_nv1");
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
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
                dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.3f;
            y = 0f;
            z = 0.3f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    z = 8f;
                    this.Houzihit10();
                }
                else
                {
                    z = 8f;
                    this.Houzihit10();
                }
            }
        }
        else if (other.gameObject.name == "huo1(Clone)" && tmpd3)
        {
            // huo1 clone: damage 20, huoshaotime 0.6, layuanfx -2. There is no ground test: y 3.5
            // and z 1.3 always, with Houzihit6 4 times in 10 and Houzihit7 otherwise.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                life -= 20f;
                Time.timeScale = 0.9f;
                base.gameObject.GetComponent<JsAnimation>().huoshaotime = 0.6f;
                base.gameObject.GetComponent<JsAnimation>().bingdongtime = 1f;
                base.gameObject.GetComponent<JsAnimation>().bingdongpd = 0f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -2f;
                zhuangtai.nuqi_nv1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "huo1_nv1");
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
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
                dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                y = 3.5f;
                z = 1.3f;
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
        else if (other.gameObject.name == "huo2(Clone)" && tmpd3)
        {
            // huo2 clone: damage 60 and huoshaotime 0.3, with no time change. Grounded targets get
            // z 5 with Houzihit3 4 times in 10, else Houzihit10. Airborne ones get y -3.5 and z 7.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                life -= 60f;
                base.gameObject.GetComponent<JsAnimation>().huoshaotime = 0.3f;
                base.gameObject.GetComponent<JsAnimation>().bingdongtime = 1f;
                base.gameObject.GetComponent<JsAnimation>().bingdongpd = 0f;
                zhuangtai.nuqi_nv1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "huo2_nv1");
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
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
                dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    z = 5f;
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
                    y = -3.5f;
                    z = 7f;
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
        else if (other.gameObject.name == "huo3" && tmpd3)
        {
            // huo3 (no Clone suffix): damage 20, huoshaotime 0.1, a shake of 2 and 5, and time
            // slowed to 0.7. Grounded targets get z 5 with Houzihit3 or Houzihit2; airborne ones
            // get y -3.5 and z 7.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                life -= 20f;
                base.gameObject.GetComponent<JsAnimation>().huoshaotime = 0.1f;
                base.gameObject.GetComponent<JsAnimation>().bingdongtime = 1f;
                base.gameObject.GetComponent<JsAnimation>().bingdongpd = 0f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                Time.timeScale = 0.7f;
                zhuangtai.nuqi_nv1 += 0.5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f, "huo3_nv1");
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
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
                dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.3f;
            y = 0f;
            z = 0.3f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    z = 5f;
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
                    y = -3.5f;
                    z = 7f;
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
        else if (other.gameObject.name == "dazhao1(Clone)" && tmpd3)
        {
            // dazhao1 clone sets nuqi_nv1 to 0 on every contact, before the controller test.
            zhuangtai.nuqi_nv1 = 0f;
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 30f;
                Time.timeScale = 0.9f;
                base.gameObject.GetComponent<JsAnimation>().bingdongtime = 0.9f;
                base.gameObject.GetComponent<JsAnimation>().huoshaotime = 1f;
                base.gameObject.GetComponent<JsAnimation>().huoshaopd = 0f;
                // The third Shake argument is the binghuodazhao clip time plus 1, and layuanfx is
                // that time minus 1.5. Worked: at 2 s these are 3 and 0.5; at 0.5 s they are 1.5
                // and -1.
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, nv1.GetComponent<Animation>()["binghuodazhao"].time + 1f);
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["binghuodazhao"].time - 1.5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "dazhao_nv1");
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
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
                dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.5f;
            y = 0f;
            // z is set to 0.05 here, but both ground cases below replace it with -1.05 before
            // calling Houzihit.
            z = 0.05f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    z = -1.05f;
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
                    y = -3.5f;
                    z = -1.05f;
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
        // nv2 chain, gated mostly by tmpd4. jian clone contacts destroy the colliding object at
        // once and add 1 to nuqi_nv2 before any test.
        if (other.gameObject.name == "jian(Clone)" && tmpd4)
        {
            zhuangtai.nuqi_nv2 += 1f;
            UnityEngine.Object.Destroy(other.gameObject);
            tmpd4 = false;
            tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.15f;
            // The hard guard runs after the destroy and the gate clear, so a blocked jian clone is
            // still used up. mintime4 then stays at 0.15, because the second assignment of 0.05
            // below is never reached.
            if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
            {
                dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                return;
            }
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1f;
            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 2f);
            dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
            if (UnityEngine.Random.Range(0, 10) > 6)
            {
                dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
            }
            // Damage 8 applies without any controller test. This branch has no disabled-controller
            // fallback, so every jian clone contact that passes the guard deals the full formula.
            life -= 8f;
            // jian acts as a ring of 12 entries. The current one is activated with showtime 0, and
            // jiannum advances and wraps from 11 back to 0. Example: jiannum 11 uses jian[11] and
            // becomes 0. The array needs at least 12 elements.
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
            this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            // The pingjia table here is the small one (1, 2, 4, 7, 10), with gongjiadd_nv2 scaled
            // by 0.2 and the buff by 0.4. Worked: pingjia 7 and gongjiadd_nv2 10 with no buff
            // gives 8 + 10 + 2 = 20.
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
            tmpd4 = false;
            tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.05f;
            y = 0f;
            z = 0.3f;
            // Same hard < 3 rule as the other families. On the ground z is 1, and a 4-in-10 draw
            // gives Houzihit1, else Houzihit2. In the air y is 1 and z 2.3 with Houzihit6 or
            // Houzihit7.
            if (zhuangtai.hard < 3)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    z = 1f;
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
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
                    y = 1f;
                    z = 2.3f;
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
            else
            {
                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        z = 1f;
                        if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                        {
                            this.Houzihit1();
                        }
                        else
                        {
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
                        y = 1f;
                        z = 2.3f;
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
        else if (other.gameObject.name == "shengsuocc" && tmpd4 && base.gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
        {
            // shengsuocc only counts when this object is nv2's current target_guai (checked in the
            // else-if) and lies within 22 units of nv2. Outside that range nothing happens, tmpd4
            // stays true and the colliding object is kept.
            if (Vector3.Distance(nv2.transform.position, base.gameObject.transform.position) < 22f)
            {
                // PersonAttack_nv2.shengzistop is set and the colliding object is destroyed before
                // the damage and gate steps.
                PersonAttack_nv2.shengzistop = true;
                UnityEngine.Object.Destroy(other.gameObject);
                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
                    dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    if (UnityEngine.Random.Range(0, 10) > 6)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    // Damage 4 plus the full pingjia table. This branch takes no gongjiadd or buff
                    // term, and nuqi_nv2 gains 3.
                    life -= 4f;
                    zhuangtai.nuqi_nv2 += 3f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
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
                }
                else
                {
                    dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    life -= 0.5f;
                }
                tmpd4 = false;
                tm4 = 0f;
                PersonAttack_nv2.dazhong = true;
                this.mintime4 = 0.05f;
                y = 0f;
                z = 0.3f;
                if (UnityEngine.Random.Range(0, 10) >= 0)
                {
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                        {
                            this.Houzihit1();
                        }
                        else
                        {
                            y = 2f;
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
                        y = -1f;
                        z = 2.3f;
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
        else if (other.gameObject.name == "jian_huali1(Clone)" && tmpd4 || other.gameObject.name == "jian_konghuali1(Clone)" && tmpd4)
        {
            // jian_huali1 and jian_konghuali1 clones: the colliding object is not destroyed here.
            // The hard guard applies only with caozuo_nv2 enabled, and it returns before tmpd4 is
            // cleared, so a later contact can still score.
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2f);
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                }
                // Damage 8, then a table of 2, 4, 8, 14 and 20 for pingjia 3 to 7, and
                // gongjiadd_nv2 scaled by 0.5 × 0.8 = 0.4. Worked: pingjia 5 and gongjiadd_nv2 10
                // with no buff gives 8 + 8 + 4 = 20.
                life -= 8f;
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
                zhuangtai.nuqi_nv2 += 0.2f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f, "huali_nv2");
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 4f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 8f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 14f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 20f;
                }
                life -= zhuangtai.gongjiadd_nv2 * 0.5f * 0.8f;
                if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
            }
            else
            {
                // With caozuo_nv2 disabled, dajitexiao with gongtexiao runs 3 times in 10 and 0.5
                // life is lost.
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                }
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            this.mintime4 = 0.1f;
            y = 0f;
            z = 1f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                // On the ground, the early-landing case gets Houzihit1 and other targets a 4-in-10
                // Houzihit1, else Houzihit2, with z 1. In the air, z is 4 and y -2 with Houzihit6
                // or Houzihit7.
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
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
                    z = 4f;
                    y = -2f;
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
        else if (other.gameObject.name == "jian_zhongji(Clone)" && tmpd4 || other.gameObject.name == "jian_zhongji1(Clone)" && tmpd4)
        {
            // jian_zhongji and jian_zhongji1 clones: damage 35 plus the usual terms, 5 nuqi_nv2
            // and a score of 3. chuxue needs the 4-in-10 draw, a grounded target and xuejino
            // false.
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    if (base.GetComponent<CharacterController>().isGrounded && !xuejino)
                    {
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
                life -= 35f;
                // BleedBehavior.BloodAmount gets 0.5 only when it is below 0.2 and a 4-in-10 draw
                // passes; minBloodAmount is set to 0 on every enabled hit.
                if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
                zhuangtai.nuqi_nv2 += 5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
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
                dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            this.mintime4 = 0.3f;
            y = 0f;
            z = 6f;
            // The clone name picks the Houzihit call. jian_zhongji uses the ground tables with z
            // 6, or z 9 and y -2 in the air. jian_zhongji1 uses Houzihitfukong with z 0.2 and y 1.
            if (other.gameObject.name == "jian_zhongji(Clone)")
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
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
                    z = 9f;
                    y = -2f;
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
            else
            {
                if (other.gameObject.name == "jian_zhongji1(Clone)")
                {
                    z = 0.2f;
                    y = 1f;
                    this.Houzihitfukong();
                }
            }
        }
        else if (other.gameObject.name == "jian_huali2(Clone)" && tmpd4)
        {
            // jian_huali2 clone: it deals no damage. It is destroyed, closes tmpd4 and activates
            // jian_dingshen with all its children.
            UnityEngine.Object.Destroy(other.gameObject);
            tmpd4 = false;
            tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.1f;
            this.jian_dingshen.SetActiveRecursively(true);
        }
        else if (other.gameObject.name == "jian_dingshen" && tmpd_nv2dingshen && life > 0f)
        {
            // jian_dingshen has its own gate, tmpd_nv2dingshen, and needs life above 0. Its
            // contacts do not depend on tmpd4 and can land in the same period as other nv2 hits.
            // Enabled hits cost 4; disabled ones 0.1.
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                if (zhuangtai.hard > 1 && ((base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) || (base.gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && base.gameObject.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)))
                {
                    dajitexiao(this.fangyu, 0f, 0f, -5f, 1.5f);
                    return;
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 1f);
                // The third gongtexiao value is a random int from 0 to 359.
                dajitexiao(this.gongtexiao, 0f, 0f, UnityEngine.Random.Range(0, 360), 1f);
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
                life -= 4f;
                zhuangtai.nuqi_nv2 += 0.1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "suoming_nv2");
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(this.gongtexiao, 0f, 0f, UnityEngine.Random.Range(0, 360), 1f);
                life -= 0.1f;
            }
            // The dingshen fields are set after the enabled block, so the hard-guard return above
            // leaves tmpd_nv2dingshen true.
            tmpd_nv2dingshen = false;
            tm_nv2dingshen = 0f;
            PersonAttack_nv2.dazhong = true;
            mintime_nv2dingshen = 0.15f;
            y = 0f;
            z = 0f;
            // y and z are both 0 here. On the ground the Houzihit1/Houzihit2 table is used, and in
            // the air Houzihit6 or Houzihit7.
            if (base.GetComponent<CharacterController>().isGrounded)
            {
                if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                {
                    this.Houzihit1();
                }
                else
                {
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
        else if (other.gameObject.name == "dazhao1_qy(Clone)" && tmpd4)
        {
            // dazhao1_qy clone: damage 10 plus the usual terms, and it advances the jian ring like
            // the jian hits. The gongtexiao and xueji calls and chuxue share one 3-in-10 draw.
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.6f, 5f);
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
                life -= 10f;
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
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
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
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                }
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            this.mintime4 = 0.2f;
            y = 0f;
            z = 1f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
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
                    z = 4f;
                    y = -2f;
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
        else if (other.gameObject.name == "dazhao2(Clone)" && tmpd4)
        {
            // dazhao2 clone: damage 160 plus the usual terms, a shake of 3 and 7, and the jian
            // ring. The dajitexiao group runs when the draw is above 3, 6 times in 10. Houzihit10
            // with z 5 always follows.
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 7f);
                if (UnityEngine.Random.Range(0, 10) > 3)
                {
                    dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
                // Worked: pingjia 7 with gongjiadd_nv2 4 and no buff gives 160 + 25 + 2 = 187.
                life -= 160f;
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
                this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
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
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                }
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            this.mintime4 = 0.5f;
            y = 0f;
            z = 5f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                this.Houzihit10();
            }
        }
        else if (other.gameObject.name == "qishou1cc(Clone)" && tmpd3)
        {
            // qishou1cc clone sits in the nv2 chain but is gated by tmpd3. It has no controller
            // test and no score call. Damage is 20 plus the pingjia table and half of
            // gongjiadd_nv1, and time slows to 0.8.
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1f;
            dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
            if (UnityEngine.Random.Range(0, 10) > 5)
            {
                dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                if (!xuejino)
                {
                   this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
            }
            life -= 20f;
            Time.timeScale = 0.8f;
            zhuangtai.nuqi_nv1 += 1f;
            this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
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
            tmpd3 = false;
            tm3 = 0f;
            mintime3 = 0.3f;
            y = 0f;
            z = 0.3f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao && base.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
                    {
                        // Grounded targets outside the early-landing case get Houzihit3 with y 2
                        // and z 1.3. Airborne ones get y -0.5 and z 2.3 with Houzihit6 or
                        // Houzihit7.
                        this.Houzihit1();
                    }
                    else
                    {
                        y = 2f;
                        z = 1.3f;
                        this.Houzihit3();
                    }
                }
                else
                {
                    y = -0.5f;
                    z = 2.3f;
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
        else if (other.gameObject.name == "Bip01 L Toe0Nub" && tmpd4 || other.gameObject.name == "Bip01 R Toe0Nub" && tmpd4)
        {
            // The two Toe0Nub bone names score under tmpd4. With caozuo_nv2 enabled they take only
            // the pingjia, gongjiadd and buff terms, with no base here, and they update
            // BleedBehavior and the score.
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    if (base.GetComponent<CharacterController>().isGrounded && !xuejino)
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
            tmpd4 = false;
            tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            // The fixed part depends on nv2's kongzhong_zhongjieji clip and runs whether or not
            // caozuo_nv2 is enabled. Below 2.2 s: 15 damage, mintime4 0.25 and Houzihitfukong with
            // y 0.1. From 2.2 s on: 25 damage, mintime4 0.1 and y 0.22.
            if (nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f)
            {
                mintime4 = 0.25f;
                z = 0.2f;
                y = 0.1f;
                this.Houzihitfukong();
                life -= 15f;
            }
            else
            {
                mintime4 = 0.1f;
                z = 1f;
                y = 0.22f;
                this.Houzihitfukong();
                life -= 25f;
            }
        }
        else if (other.gameObject.name == "Bip001 R Hand" && tmpd3 || other.gameObject.name == "shaerdan_zuoshou" && tmpd3 || other.gameObject.name == "shaerdan_youshou" && tmpd3 || other.gameObject.name == "jiguangpz_sha" && tmpd3 || other.gameObject.name == "huoqiu" && tmpd3 || other.gameObject.name == "gongji3(Clone)" && tmpd3)
        {
            // Six names gated by tmpd3, with no controller test. The shouji_muisc call and
            // dajitexiao with texiao2 run first, and the object turns toward the colliding object.
            // Damage is 3, and the gongji3 clone takes 1000 more.
            this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
            base.gameObject.transform.LookAt(other.gameObject.transform);
            // LookAt can tilt the object toward a higher or lower point. Rebuilding the angles
            // with only the y component keeps the object upright while facing the contact.
            base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
            life -= 3f;
            if (other.gameObject.name == "gongji3(Clone)")
            {
                life -= 1000f;
            }
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    // On the ground huoqiu gets Houzihit3 and the other five names get Houzihit10.
                    // Here z is assigned after the Houzihit call, so at the moment of that call it
                    // still holds 0.3 from above.
                    if (other.gameObject.name != "huoqiu")
                    {
                        this.Houzihit10();
                        z = 5f;
                    }
                    else
                    {
                        this.Houzihit3();
                        z = 1f;
                    }
                }
                else
                {
                    // Airborne targets get y -3.5 and z 7 before a 4-in-10 Houzihit6, else
                    // Houzihit7, for all six names.
                    y = -3.5f;
                    z = 7f;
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
        // Death handling, reached by every path that did not return earlier, including the
        // fall-zone names that set life to 0. Exactly zero counts.
        if (life <= 0f)
        {
            // wupin's wupin component is opened with this transform and 0.05 before any other
            // death step.
            this.wupin.GetComponent<wupin>().open(base.gameObject.transform, 0.05f);
            // Death dajitexiao choice. With zhuangtai.red set: siwang for a grounded target with
            // xuejino false, and siwangkong otherwise, with last value 0.5. Without red: siwang on
            // the ground and siwangkong in the air, with 1.5.
            if (zhuangtai.red)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (!xuejino)
                    {
                        dajitexiao(this.siwang, 0f, 195f, -5f, 0.5f);
                    }
                    else
                    {
                        dajitexiao(this.siwangkong, 0f, 195f, -5f, 0.5f);
                    }
                }
                else
                {
                    dajitexiao(this.siwangkong, 0f, 195f, -5f, 0.5f);
                }
            }
            else
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    dajitexiao(this.siwang, 0f, 195f, -5f, 1.5f);
                }
                else
                {
                    dajitexiao(this.siwangkong, 0f, 195f, -5f, 1.5f);
                }
            }
            // jingyuan's jinghua_open receives the GameObject of JsCaozuo.target before open()
            // runs. That target must be set, since its gameObject is read here.
            this.jingyuan.GetComponent<jinghua_open>().target = base.gameObject.GetComponent<JsCaozuo>().target.gameObject;
            this.jingyuan.GetComponent<jinghua_open>().open();
            // guai.chouhen is a static field and is reset to 0 whenever any enemy running this
            // method dies.
            guai.chouhen = 0;
            // Unity defers the Destroy below until after the current update loop. Until then the
            // object stays at this far-off point instead of its death spot.
            base.gameObject.transform.position = new Vector3(10000f, -10000f, 100000f);
            // 3 times in 10, time slows to 0.3 if JsCaozuo.target is nv2, nan1, nan2 or nv1
            // (compared in that order) and that character's caozuo_* component is enabled. Any
            // other target leaves time unchanged.
            if (UnityEngine.Random.Range(0, 10) < 3)
            {
                if (base.gameObject.GetComponent<JsCaozuo>().target == this.nv2)
                {
                    if (nv2.GetComponent<caozuo_nv2>().enabled)
                    {
                        Time.timeScale = 0.3f;
                    }
                }
                else if (base.gameObject.GetComponent<JsCaozuo>().target == this.nan1)
                {
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Time.timeScale = 0.3f;
                    }
                }
                else if (base.gameObject.GetComponent<JsCaozuo>().target == this.nan2)
                {
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Time.timeScale = 0.3f;
                    }
                }
                else if (base.gameObject.GetComponent<JsCaozuo>().target == this.nv1)
                {
                    if (nv1.GetComponent<caozuo_nv1>().enabled)
                    {
                        Time.timeScale = 0.3f;
                    }
                }
            }
            // shuaguai is activated only when the reference is assigned and the object still
            // exists, using Unity's object truth test.
            if (this.shuaguai)
            {
                this.shuaguai.SetActive(true);
            }
            // Removes this enemy at the end of the frame. Every step above has already run, so
            // nothing in this method depends on the object surviving.
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }
}
