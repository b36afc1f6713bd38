/*
 * Turns each trigger contact into a hit on this character. The entering collider's name selects
 * the attacker and move, and a per-attacker open flag lets one contact through before it is
 * cleared: tmpd for nan1, tmpd2 for nan2, tmpd3 for nv1's projectiles and qishou1cc, and tmpd4 or
 * tmpd_nv2dingshen for nv2. A typical branch reads the attacker's attack state or animation time,
 * tests this character's own state for a guard, calls a Houzihit method and subtracts life. When
 * the attacker's caozuo component is enabled it also updates the shared lianjicc, MouseLookcc,
 * zhuangtai and Time.timeScale state. A block returns early; otherwise life at or below zero runs
 * the death sequence at the end.
 */
using UnityEngine;

public partial class FenggongziHit : MonoBehaviour
{
    /// <summary>
    /// Runs once per collider entry. Two states make this character ignore the contact before any
    /// section runs: attack5 while its FenggongziAnimation state is attack, and houkongfan under
    /// the same state when zhuangtai.hard is above 2. Those returns come before any open flag is
    /// cleared, so the attacker's flag stays set. The sections follow in the order nan1, jianqi1,
    /// nan2, nv1, nv2, and their name tests all differ, so a collider matches at most one of them.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        //无敌状态
        if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack5)
            return;
        // With zhuangtai.hard at 3 a houkongfan attack ignores the contact; at 2 or below the same
        // attack is hit as usual.
        if (zhuangtai.hard > 2 && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.houkongfan)
            return;
        //南刀普通攻击1
        if (other.gameObject.name == "wuqi_nan1" && tmpd)
        {
            //近身攻击刀枪剑盾弓
            if (nan1.GetComponent<caozuo_nan1>().enabled == true)
            {
                // Random.Range(0, 10) returns 0 to 9, so > 5 passes on 6 to 9, a 40% chance. With
                // BloodAmount at 0.1 a passing roll raises it to 0.6; at 0.2 or above it is left
                // alone.
                if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
                    BleedBehavior.BloodAmount += 0.5f;
                // minBloodAmount is zeroed on every wuqi_nan1 hit that reaches this block, whether
                // or not the roll above passed.
                BleedBehavior.minBloodAmount = 0f;
                // The hit sound plays before the attack state is looked at, so it also plays for
                // hits that a guard later blocks.
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                // Bonus damage by zhuangtai.pingjia: 3 adds 2.5, 4 adds 5, 5 adds 10, 6 adds 17.5,
                // 7 adds 25, and any other value adds nothing. This whole bonus is taken before
                // the move's own damage, so it also lands on hits that a later branch blocks.
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nan1 * 0.5f;
                // A positive attack-buff timer or a positive wudi-buff timer adds the flat
                // buff_gongjiadd. Example: pingjia 5, gongjiadd_nan1 20 and an active buff with
                // buff_gongjiadd 8 give 10 + 10 + 8 = 28 before the move's base damage.
                if (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0)
                    life -= zhuangtai.buff_gongjiadd;
            }

            // Clearing tmpd makes every later wuqi_nan1 or jianqi1 contact skip its section until
            // tmpd is true again, so one swing registers once. This runs whether or not
            // caozuo_nan1 is enabled.
            tmpd = false;
            tm = 0;
            // The static PersonAttack_nan1.dazhong is set on every accepted nan1 hit, including
            // blocked ones, because each block return comes after it.
            PersonAttack_nan1.dazhong = true;
            // 0.2 is the default. An attack branch that assigns mintime replaces it, but a state
            // with no branch keeps 0.2, and so does a blocked qishou1_2 hit, which only assigns
            // mintime after its guard test.
            mintime = 0.2f;
            // nuqi_nan1 gains 1 on every accepted hit, blocked or not. attack5 adds 8 more for 9
            // in total, and dazhao1_1 sets it back to 0 right after this increment.
            zhuangtai.nuqi_nan1++;
            // The branches below form one else-if chain on nan1's PersonAttack_nan1 state, so the
            // first match wins. The last link tests PersonAnimation_nan1 for xiapiluodi instead. A
            // state with none of these gets only the shared steps above.
            if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1)
            {

                // attack1 uses mintime 0.3 and z 1.5.
                mintime = 0.3f;
                z = 1.5f;
                // && binds tighter than ||, so this reads (attacking and not in fangyu) or state
                // is yunxuan. In that case only the hit effect plays here and no Houzihit method
                // is called, but the damage below still applies.
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    // A block is (attacking in fangyu) or state fangyushouji. It plays Houzifangyu
                    // and the guard effect at -5 with scale 2, and then returns.
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    // The block's camera shake, Shake(gameObject, 3, 6), happens only when
                    // caozuo_nan1 is enabled.
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    // Returning here skips the combo, score and base damage below, and also the
                    // death check at the end of the method. Life already taken by the pingjia and
                    // gongjiadd bonus above is therefore only tested on a later call.
                    return;
                }

                else
                if (Random.Range(0, 100) < 30 && nan1.GetComponent<caozuo_nan1>().enabled == true)
                    if (GetComponent<CharacterController>().isGrounded)
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                            Houzihit6();
                        else
                        {
                            // z is assigned again just before Houzihit1, to the same 1.5 set
                            // above.
                            z = 1.5f;
                            // The reaction is reached only on a 30% roll (Random.Range(0, 100) <
                            // 30 passes on 0 to 29) with caozuo_nan1 enabled. A grounded hit while
                            // beijiluodi time is under luodilianzhao in jumpluodi gives Houzihit6,
                            // any other grounded hit gives this Houzihit1, and an airborne hit
                            // gives Houzihit6. A failed roll leaves the hit with damage but no
                            // reaction call.
                            Houzihit1();
                        }
                    else
                        Houzihit6();
                // This runs after the whole guard chain for every hit that was not blocked. In the
                // attacking-or-yunxuan case, texiao1 is therefore spawned here a second time at
                // the same -55 angle.
                dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);

                //特效
                //判定
                //特效坐标更改
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    // Everything from here to the end of the branch needs caozuo_nan1 enabled.
                    // With it disabled, the hit has still closed tmpd and set mintime and z, but
                    // lianji, the score and the 15 base damage are skipped.
                    lianjicc.lianji++;
                    // Each counted hit in this method increments lianjicc.lianji and sets
                    // lianjidjs back to 1; the same pair is repeated in nearly every branch.
                    lianjicc.lianjidjs = 1f;
                    // Random.Range(0, 10) < 5 passes on 0 to 4, a 50% chance, for the two blood
                    // effects and the chuxue call.
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                        // chuxue on xueji3's xueji1 component receives this character's
                        // GameObject.
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    // addpingjia_nan1 takes a weight and a move key. attack1 and attack2 both pass
                    // 1 under the key putonggongji1_nan1.
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    // Base damage for attack1. With pingjia 5, gongjiadd_nan1 20 and no buff, one
                    // hit takes 15 + 10 + 10 = 35.
                    life -= 15f;//伤血
                }
            }
            else
                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2)
            {
                // attack2 follows the attack1 flow with mintime 0.3, z 2.5 and effect angle -10.
                mintime = 0.3f;
                z = 2.5f;
                // These are the same two guard tests as attack1. Each attack branch repeats them
                // and differs only in the effect angle.
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, -10f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    // The block returns with the attack2 bonus already taken, as for attack1.
                    return;
                }

                else
                if (Random.Range(0, 100) < 30 && nan1.GetComponent<caozuo_nan1>().enabled == true)
                    if (GetComponent<CharacterController>().isGrounded)
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                            Houzihit7();
                        else
                            Houzihit2();
                    else
                        Houzihit7();
                // This is the second texiao1 spawn for unblocked hits, at -10. On the 30% reaction
                // roll, landing or airborne hits call Houzihit7 and other grounded hits call
                // Houzihit2, with z kept at 2.5.
                dajitexiao(texiao1, 0f, 0f, -10f, 1.5f);

                //特效
                //判定
                //特效坐标更改
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // These are the 50% blood effects; unlike attack1, attack2 makes no chuxue
                    // call.
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    // Scored with the same weight and key as attack1.
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    // attack2 takes the same 15 base damage as attack1.
                    life -= 15f;//伤血
                }
            }
            else
                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3)
            {
                mintime = 0.3f;
                // attack3 starts z at 10. Only the grounded, non-landing reaction lowers it to 3;
                // landing and airborne reactions call Houzihit6 with z still 10.
                z = 10f;
                // Effects for attack3 are angled +55 instead of the negative angles of attack1 and
                // attack2.
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, 55f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    return;
                }

                else
                if (Random.Range(0, 100) < 30 && nan1.GetComponent<caozuo_nan1>().enabled == true)
                    if (GetComponent<CharacterController>().isGrounded)
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                            Houzihit6();
                        else
                        {
                            // Lowered from 10 to 3 so that Houzihit3 sees 3 on this path.
                            z = 3f;
                            Houzihit3();
                        }
                    else
                        Houzihit6();
                // This is the second texiao1 spawn at +55 for any unblocked attack3 hit.
                dajitexiao(texiao1, 0f, 0f, 55f, 1.5f);

                //特效
                //判定
                //特效坐标更改
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // Among the first three states, only attack3 sets MouseLookcc.layuan, here
                    // with layuanfx 1.
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        // attack3's 50% blood roll includes the chuxue call, like attack1.
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    // attack3 is also the only one of the first three states to shake the camera
                    // on a counted hit, with Shake(gameObject, 2, 7).
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 7f);
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    // Base damage is 15, the same as attack1 and attack2; attack3 differs in z,
                    // camera and effects, not in damage.
                    life -= 15f;//伤血
                }
            }
            else
                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4)
            {
                // attack4 has no single hit. Damage depends on the time of nan1's putonggongji4
                // animation, split into four open windows: 0.2 to 0.4, 0.5 to 0.7, 0.8 to 1.0 and
                // 1.6 to 1.9. A contact at 0.45, at 1.2 or at exactly 0.4 falls in none, so only
                // the shared steps above apply and tmpd is still closed. mintime stays 0.2 in the
                // first three windows.
                mintime = 0.2f;

                // The bounds are strict: a time of exactly 0.2 or 0.4 does not enter this first
                // window.
                if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.2f && nan1.GetComponent<Animation>()["putonggongji4"].time < 0.4f)
                {
                    // Every window sets z to 0.01 except the last, which uses 18.
                    z = 0.01f;

                    // Each window repeats the guard pair. The attacking-or-yunxuan case spawns
                    // texiao1 at -5 and makes no reaction call.
                    if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                        dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                    else
                    if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                    {
                        Houzifangyu();
                        dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                        if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                        // A blocked attack4 contact returns from inside the window, so no later
                        // window is tested on this call.
                        return;
                    }
                    else
                    if (Random.Range(0, 100) < 30 && nan1.GetComponent<caozuo_nan1>().enabled == true)
                        if (GetComponent<CharacterController>().isGrounded)
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                                Houzihit7();
                            else
                                Houzihit1();
                        else
                            Houzihit7();

                    // In the first window a 30% roll gives Houzihit7 for landing or airborne hits
                    // and Houzihit1 otherwise. The counted-hit block places texiao1 and both blood
                    // effects with no 50% roll in this window.
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        // layuanfx is read through FenggongziAnimation.target rather than nan1,
                        // and negated. At putonggongji4 time 0.3 it becomes -0.3.
                        MouseLookcc.layuanfx = -gameObject.GetComponent<FenggongziAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
                        // texiao1 is spawned at +25 only on a counted hit; the
                        // attacking-or-yunxuan case above uses -5.
                        dajitexiao(texiao1, 0f, 0f, 25f, 1.5f);
                        // The blood effects in this window are not behind a roll, and there is no
                        // chuxue call.
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                        // Each window scores 0.5 under putonggongji4_nan1. Hits landed in all four
                        // windows add 2 to the score and 60 base damage.
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        // Base damage is 15 per window hit, on top of the bonus taken once per
                        // accepted contact at the top.
                        life -= 15f;//伤血
                    }
                }
                else
                if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.5f && nan1.GetComponent<Animation>()["putonggongji4"].time < 0.7f)
                {
                    // In the second window, z and mintime are the same as the first. Its 30%
                    // reaction gives Houzihit6 for landing or airborne hits and Houzihit2
                    // otherwise.
                    z = 0.01f;

                    if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                        dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                    else
                    if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                    {
                        Houzifangyu();
                        dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                        if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                        return;
                    }
                    else
                    if (Random.Range(0, 100) < 30 && nan1.GetComponent<caozuo_nan1>().enabled == true)
                        if (GetComponent<CharacterController>().isGrounded)
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                                Houzihit6();
                            else
                                Houzihit2();
                        else
                            Houzihit6();

                    // A counted second-window hit places texiao1 at -15, then rolls 50% for the
                    // blood effects and chuxue.
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        // This is the same negated animation time as the first window; at 0.6 it
                        // gives -0.6.
                        MouseLookcc.layuanfx = -gameObject.GetComponent<FenggongziAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
                        dajitexiao(texiao1, 0f, 0f, -15f, 1.5f);
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
                            dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
                            xueji3.GetComponent<xueji1>().chuxue(gameObject);
                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        // The second window also takes 15 base damage.
                        life -= 15f;//伤血
                    }
                }
                else
                if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.8f && nan1.GetComponent<Animation>()["putonggongji4"].time < 1f)
                {
                    // The third window uses the same z, mintime and reaction choices as the first
                    // window.
                    z = 0.01f;

                    if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                        dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                    else
                    if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                    {
                        Houzifangyu();
                        dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                        if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                        return;
                    }
                    else
                    if (Random.Range(0, 100) < 30 && nan1.GetComponent<caozuo_nan1>().enabled == true)
                        if (GetComponent<CharacterController>().isGrounded)
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                                Houzihit7();
                            else
                                Houzihit1();
                        else
                            Houzihit7();

                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        // Here the time is doubled as well as negated, so at 0.9 layuanfx becomes
                        // -1.8.
                        MouseLookcc.layuanfx = -gameObject.GetComponent<FenggongziAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2;
                        // As in the first window, texiao1 goes to +25 and both blood effects play
                        // without a roll.
                        dajitexiao(texiao1, 0f, 0f, 25f, 1.5f);
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        // Base damage is 15 in the third window.
                        life -= 15f;//伤血
                    }
                }
                else
                if (nan1.GetComponent<Animation>()["putonggongji4"].time > 1.6f && nan1.GetComponent<Animation>()["putonggongji4"].time < 1.9f)
                {
                    // The last window raises mintime to 0.35 and z to 18, the largest z in
                    // attack4. Its 30% reaction calls only Houzihit6 or Houzihit7: Houzihit6 for
                    // landing or airborne hits and Houzihit7 for other grounded hits.
                    mintime = 0.35f;
                    z = 18f;

                    if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                        dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                    else
                    if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                    {
                        Houzifangyu();
                        dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                        if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                        return;
                    }
                    else
                    if (Random.Range(0, 100) < 30 && nan1.GetComponent<caozuo_nan1>().enabled == true)
                        if (GetComponent<CharacterController>().isGrounded)
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                                Houzihit6();
                            else
                                Houzihit7();
                        else
                            Houzihit6();

                    // In this window a counted hit adds a camera shake, Shake(gameObject, 1.5, 6),
                    // which the earlier windows lack.
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        // Doubled and negated again; at time 1.7 layuanfx is -3.4.
                        MouseLookcc.layuanfx = -gameObject.GetComponent<FenggongziAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6f);
                        dajitexiao(texiao1, 0f, 0f, -35f, 1.5f);
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
                            dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
                            xueji3.GetComponent<xueji1>().chuxue(gameObject);
                            // Time.timeScale drops to 0.8 only when the 50% blood roll passes.
                            Time.timeScale = 0.8f;
                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        // Base damage is 15 in the last window.
                        life -= 15f;//伤血
                    }
                }
            }
            else
                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5)
            {
                // attack5 has no guard test. texiao2 plays at -55 for any hit, and a disabled
                // caozuo_nan1 leaves only this effect and the shared steps.
                mintime = 0.3f;
                // z is 6 for attack5 and is not changed later in the branch.
                z = 6f;
                dajitexiao(texiao2, 0f, 0f, -55f, 1.5f);
                //受击特效
                //受击触发
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    // Houzihit10 is skipped while state is yunxuan; the damage below still
                    // applies.
                    if (state != Hero_Hit.yunxuan)
                        Houzihit10();

                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    // layuanfx is fixed at -2 here rather than read from an animation.
                    MouseLookcc.layuanfx = -2f;
                    dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    // Time.timeScale 0.4 is the strongest slow-down in the nan1 melee branches
                    // apart from the 0.3 used in dmhuali2, konghuali2 and dazhao1_1.
                    Time.timeScale = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 7f);
                    // Adding 8 to the 1 from the top gives nuqi_nan1 a total of 9 for one attack5
                    // hit.
                    zhuangtai.nuqi_nan1 += 8f;
                    // Scored at weight 3, the highest weight nan1 passes, shared with the xiapi
                    // hits.
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "putonggongji5_nan1");
                    // 35 base damage. With pingjia 7 and gongjiadd_nan1 0 a single attack5 hit
                    // takes 35 + 25 = 60.
                    life -= 35f;//伤血
                }
            }
            else
                                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2)
            {
                // dmhuali2 starts with z 3.5 and y 0.5, and mintime is lowered to 0.1.
                z = 3.5f;
                y = 0.5f;
                // hitIndex is rolled once, before the guard test; Random.Range(0, 3) gives 0, 1 or
                // 2.
                int hitIndex = Random.Range(0, 3);
                mintime = 0.1f;
                // A dimianhuali2 time strictly between 1.55 and 1.8 marks the launching part of
                // the move. Only this window can call Houzihitfukong for dmhuali2.
                if (nan1.GetComponent<Animation>()["dimianhuali2"].time > 1.55f && nan1.GetComponent<Animation>()["dimianhuali2"].time < 1.8f)
                {

                    // Inside the launch window z is 0 and y is 0.1.
                    z = 0f;
                    y = 0.1f;
                    if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                        dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                    else
                    if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                    {
                        Houzifangyu();
                        dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                        if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                        return;
                    }
                    else
                    {
                        // The CharacterController radius is set to 0.00011 before the launch, and
                        // nothing in this method restores it.
                        GetComponent<CharacterController>().radius = 0.00011f;
                        if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                        {
                            // The shake and Time.timeScale 0.3 need caozuo_nan1 enabled; the
                            // launch itself does not.
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                            Time.timeScale = 0.3f;
                        }
                        // After this launch the else chain below is not evaluated, so the guard
                        // tests there apply only outside the window.
                        Houzihitfukong();
                    }
                }
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    return;
                }
                else
                    {
                    // Outside the window, an unblocked grounded hit reacts by landing state. There
                    // is no 30% roll here, unlike attack1 to attack4.
                    if (GetComponent<CharacterController>().isGrounded)
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                        {
                            // While landing, z becomes 8.5 and hitIndex 0 or 2 gives Houzihit7 and
                            // 1 gives Houzihit6, so Houzihit7 comes up two times in three.
                            z = 8.5f;
                            if (hitIndex == 0) Houzihit7();
                            else if (hitIndex == 1) Houzihit6();
                            else if (hitIndex == 2) Houzihit7();
                        }
                        else
                        {
                            // On other grounded hits z is 3, and hitIndex picks Houzihit1,
                            // Houzihit2 or Houzihit3 with equal chance.
                            z = 3f;
                            if (hitIndex == 0) Houzihit1();
                            else if (hitIndex == 1) Houzihit2();
                            else if (hitIndex == 2) Houzihit3();
                        }
                    else
                    {
                        // An airborne hit uses the same z 8.5 and the same two-in-three Houzihit7
                        // mapping as the landing case.
                        z = 8.5f;
                        if (hitIndex == 0) Houzihit7();
                        else if (hitIndex == 1) Houzihit6();
                        else if (hitIndex == 2) Houzihit7();
                    }
                }
                //特效
                //判定
                //特效坐标更改
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    MouseLookcc.layuan = true;
                    // layuanfx is twice the dimianhuali2 time, positive: at 1.6 it is 3.2.
                    MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["dimianhuali2"].time * 2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // texiao1 is placed at +5 only on a counted hit; the guard case already
                    // spawned one at -5.
                    dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    // dmhuali2 scores 0.5 under huali2_nan1, the same key zhongjie1 uses.
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                    // Base damage is 15 per contact.
                    life -= 15f;//伤血
                }
            }
            else
                                    if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1)
            {
                // zhongjie1 starts like dmhuali2 with z 3.5, y 0.5, mintime 0.1 and a rolled
                // hitIndex, but it has no guard test at all.
                z = 3.5f;
                y = 0.5f;
                // hitIndex is rolled for zhongjie1 but is not read anywhere in this branch.
                int hitIndex = Random.Range(0, 3);
                mintime = 0.1f;
                // Only a zhongjieji_KongZhong_1 time strictly between 0.25 and 0.5 launches.
                // Outside that window no Houzihit method is called for zhongjie1.
                if (nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.25f && nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.5f)
                {

                    // In the window z is 0 and y is 0.01.
                    z = 0f;
                    y = 0.01f;
                    // The radius is set to 0.00011 as in dmhuali2's launch window.
                    GetComponent<CharacterController>().radius = 0.00011f;
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                    }
                    // The launch happens even with caozuo_nan1 disabled and even in yunxuan, since
                    // neither is tested here.
                    Houzihitfukong();
                }

                //特效
                //判定
                //特效坐标更改
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    MouseLookcc.layuan = true;
                    // At zhongjieji_KongZhong_1 time 0.4, layuanfx becomes 0.8.
                    MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time * 2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // zhongjie1 is the only nan1 branch that spawns texiao3.
                    dajitexiao(texiao3, 0f, 0f, 5f, 1.5f);
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    // Scored under huali2_nan1 at weight 0.5, like dmhuali2.
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                    // zhongjie1 takes 10 base damage, the lowest among nan1's counted melee hits.
                    life -= 10f;//伤血
                }
            }
            else
                                        if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1)
            {

                // dmhuali1 uses a negative z of -0.1 with mintime 0.1.
                z = -0.1f;
                mintime = 0.1f;
                // The guard pair is the same as in the other branches; only the block returns.
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    return;
                }
                else
                {
                    // An unblocked dmhuali1 always reacts, with no roll. Landing gives Houzihit7,
                    // other grounded hits split 50/50 between Houzihit1 and Houzihit2, and
                    // airborne hits give Houzihit6.
                    if (GetComponent<CharacterController>().isGrounded)
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                            Houzihit7();
                        else
                        if (Random.Range(0, 10) < 5)
                            Houzihit1();
                        else
                            Houzihit2();
                    else
                        Houzihit6();
                    // The reacting path spawns texiao1 at -55 with scale 2.5, larger than the
                    // usual 1.5.
                    dajitexiao(texiao1, 0f, 0f, -55f, 2.5f);
                }
                //特效
                //判定
                //特效坐标更改
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    // layuanfx is the negated time of nan1's dimianhualijineng1 animation.
                    MouseLookcc.layuanfx = -nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 2.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 2.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    // dmhuali1 takes 15 base damage and makes no addpingjia_nan1 call, so it adds
                    // nothing to the score.
                    life -= 15f;//伤血
                }
            }
            else
                                            if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2)
            {

                // qishou1_2 sets y 0 and z 3.5 but leaves mintime at the 0.2 default until after
                // the guard test.
                y = 0f;
                z = 3.5f;
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    // A blocked qishou1_2 returns with mintime still 0.2.
                    return;
                }
                else
                {
                    // A dimianqishou1_2 time strictly between 1.4 and 1.6 forces Houzihit3 with
                    // blood effects and chuxue; other times react by ground state.
                    if (nan1.GetComponent<Animation>()["dimianqishou1_2"].time > 1.4f && nan1.GetComponent<Animation>()["dimianqishou1_2"].time < 1.6f)
                    {
                        // z is assigned again, to the same 3.5, before Houzihit3.
                        z = 3.5f;
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                        // In this window Houzihit3 is called even when caozuo_nan1 is disabled.
                        Houzihit3();
                        // Both paths end with mintime 0.3.
                        mintime = 0.3f;
                    }
                    else
                    {
                        mintime = 0.3f;
                        // Outside the window, landing gives Houzihit7, other grounded hits split
                        // 50/50 between Houzihit1 and Houzihit2, and airborne hits give Houzihit6.
                        if (GetComponent<CharacterController>().isGrounded)
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                                Houzihit7();
                            else
                            if (Random.Range(0, 10) < 5)
                                Houzihit1();
                            else
                                Houzihit2();
                        else
                            Houzihit6();
                    }

                    //特效
                    //判定
                    //特效坐标更改
                    dajitexiao(texiao1, 0f, 0f, Random.Range(1, 350), 1.5f);
                }
                // Random.Range(1, 350) gives an integer angle from 1 to 349 for the texiao1
                // spawned just above. The counted-hit block below also rolls its own 50% blood
                // effects, so a window hit can spawn them twice.
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    // Every counted qishou1_2 hit shakes with Shake(gameObject, 1.5, 4) and sets
                    // Time.timeScale to 0.8.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4f);
                    Time.timeScale = 0.8f;
                    // Scored at 0.5 under qishou_nan1.
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "qishou_nan1");
                    // Base damage is 15.
                    life -= 15f;//伤血
                }
            }
            else
            if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji)
            {
                // dmzhongji has no guard test: y 1, z 0.5, mintime 0.3, and a launch for any state
                // but yunxuan.
                mintime = 0.3f;
                y = 1f;
                z = 0.5f;
                if (state != Hero_Hit.yunxuan)
                    Houzihitfukong();
                // texiao1 at -95 is spawned once for every dmzhongji contact, whatever caozuo_nan1
                // says.
                dajitexiao(texiao1, 0f, 0f, -95f, 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    MouseLookcc.layuan = true;
                    // The camera pull is fixed at layuanfx 2.
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // Both blood effects and chuxue play on every counted dmzhongji hit, with no
                    // roll.
                    dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                    dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6f);
                    //特效
                    Time.timeScale = 0.8f;
                    // With the 1 from the top, a dmzhongji hit adds 2.5 to nuqi_nan1.
                    zhuangtai.nuqi_nan1 += 1.5f;
                    //受击
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(2f, "putonggongji3_nan1");
                    // Base damage is 35, the same as attack5.
                    life -= 35f;//伤血

                }
            }
            else
                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3)
            {
                // dmzhongji3 sets mintime 0.6, the longest among the nan1 melee branches, and z 8.
                mintime = 0.6f;
                z = 8f;
                // Only fangyu or fangyushouji blocks dmzhongji3. An attacking or yunxuan character
                // is not spared, so no attack-state guard applies.
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    // The block return again keeps the bonus taken at the top.
                    return;
                }
                // texiao1 plays at +5 for every unblocked contact.
                dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    // Houzihit10 is called only on a counted hit, and here even in yunxuan, since
                    // state is not tested.
                    Houzihit10();
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    // Shake(gameObject, 4, 9) is the strongest shake in the nan1 section.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4f, 9f);
                    // With the 1 from the top, a dmzhongji3 hit adds 10 to nuqi_nan1.
                    zhuangtai.nuqi_nan1 += 9f;
                    //受击
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "zhongji_nan1");
                    // Base damage is 35, scored at weight 3 under zhongji_nan1.
                    life -= 35f;//伤血

                }
            }
            else
                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao)
            {
                // kongshangtiao uses y 1.5, z 0.2 and mintime 0.1, with no guard test.
                y = 1.5f;
                z = 0.2f;
                mintime = 0.1f;
                // The launch is skipped only for yunxuan; caozuo_nan1 is not tested here.
                if (state != Hero_Hit.yunxuan)
                    Houzihitfukong();
                // texiao1 is drawn at +88 with scale 5.5, and the blood effects below use the same
                // 5.5.
                dajitexiao(texiao1, 0f, 0f, 88f, 5.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 86f, 135f, 55f, 5.5f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 5.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 5f);
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    Time.timeScale = 0.8f;
                    // With the 1 from the top, a kongshangtiao hit adds 3 to nuqi_nan1.
                    zhuangtai.nuqi_nan1 += 2f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(2f, "shangtiaokong_nan1");
                    // Base damage is 22, scored at weight 2 under shangtiaokong_nan1.
                    life -= 22f;//伤血
                }
            }
            else
                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1)
            {
                // kongattack1 sets mintime 0.3, z 1 and y 2; its effect angle is -25.
                mintime = 0.3f;
                z = 1f;
                y = 2f;
                // The guard pair is as elsewhere. An unblocked hit reacts only on the 30% roll
                // with caozuo_nan1 enabled, and then always with Houzihit6, whatever the ground
                // state.
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, -25f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    return;
                }
                else
                if (Random.Range(0, 100) < 30 && nan1.GetComponent<caozuo_nan1>().enabled == true)
                    Houzihit6();
                // This is the second texiao1 spawn at -25 for any unblocked hit.
                dajitexiao(texiao1, 0f, 0f, -25f, 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                    // Base damage is 15, scored at 1 under putonggongjikong_nan1, the key shared
                    // by all three kongattack states.
                    life -= 15f;//伤血
                }
            }
            else
                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2)
            {
                // kongattack2 matches kongattack1 except for the effect angle of -20 and a
                // Houzihit7 reaction on the 30% roll.
                mintime = 0.3f;
                z = 1f;
                y = 2f;
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    return;
                }
                else
                if (Random.Range(0, 100) < 30 && nan1.GetComponent<caozuo_nan1>().enabled == true)
                    Houzihit7();
                // This is the second texiao1 spawn at -20 for unblocked hits.
                dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                    // Base damage is 15, the same as kongattack1.
                    life -= 15f;//伤血
                }
            }
            else
                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3)
            {
                // kongattack3 lowers z and y to 0.5 and angles effects at +15. Its 30% reaction is
                // Houzihit6.
                mintime = 0.3f;
                z = 0.5f;
                y = 0.5f;
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, 15f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    return;
                }
                else
                if (Random.Range(0, 100) < 30 && nan1.GetComponent<caozuo_nan1>().enabled == true)
                    Houzihit6();
                // This is the second texiao1 spawn at +15.
                dajitexiao(texiao1, 0f, 0f, 15f, 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                    // kongattack3 takes 25 base damage, more than the 15 of kongattack1 and
                    // kongattack2.
                    life -= 25f;//伤血
                }
            }
            else
                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2)
            {

                // konghuali2 sets z 3, y 0.5 and mintime 0.1, and rolls hitIndex before the guard
                // test.
                z = 3f;
                y = 0.5f;
                int hitIndex = Random.Range(0, 3);
                mintime = 0.1f;
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    return;
                }
                else
                {
                    // Only a kongzhonghuali2 time strictly between 1.65 and 1.85 launches. This
                    // check sits inside the unblocked path, so a block takes priority.
                    if (nan1.GetComponent<Animation>()["kongzhonghuali2"].time > 1.65f && nan1.GetComponent<Animation>()["kongzhonghuali2"].time < 1.85f)
                    {
                        // The launch uses y 0.4 and z 0.
                        y = 0.4f;
                        z = 0f;
                        // The radius is set to 0.00011 here as in the dmhuali2 launch.
                        GetComponent<CharacterController>().radius = 0.00011f;
                        if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                            Time.timeScale = 0.3f;
                        }

                        // The launch runs even with caozuo_nan1 disabled; only the shake and the
                        // slow-down need it.
                        Houzihitfukong();
                    }
                    else
                        if (GetComponent<CharacterController>().isGrounded)
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                        {
                            // Landing uses the two-in-three Houzihit7 mapping with z left at 3.
                            if (hitIndex == 0) Houzihit7();
                            else if (hitIndex == 1) Houzihit6();
                            else if (hitIndex == 2) Houzihit7();
                        }
                        else
                        {
                            // Other grounded hits pick Houzihit1, Houzihit2 or Houzihit3 with
                            // equal chance. An airborne hit goes through the dangling else to the
                            // same Houzihit7, Houzihit6, Houzihit7 mapping as landing.
                            z = 3f;
                            if (hitIndex == 0) Houzihit1();
                            else if (hitIndex == 1) Houzihit2();
                            else if (hitIndex == 2) Houzihit3();
                        }
                    else
                        if (hitIndex == 0) Houzihit7();
                    else if (hitIndex == 1) Houzihit6();
                    else if (hitIndex == 2) Houzihit7();
                    // texiao1 at +5 is spawned for every unblocked konghuali2 hit, launched or
                    // not.
                    dajitexiao(texiao1, 0f, 0f, 5, 1.5f);
                }
                //特效
                //判定
                //特效坐标更改
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    // At kongzhonghuali2 time 1.7, layuanfx becomes 3.4.
                    MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["kongzhonghuali2"].time * 2;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
                    }
                    // Scored at 0.5 under huali2kong_nan1.
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2kong_nan1");
                    // Base damage is 15.
                    life -= 15f;//伤血
                }
            }
            else
                                                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1)
            {
                // konghuali1 resets z and y to 0 and has no guard test.
                z = 0f;
                y = 0f;
                int hitIndex = Random.Range(0, 3);
                // jiaodu is an integer from 0 to 349, used below as the rotation for texiao1 and
                // the blood effects.
                int jiaodu = Random.Range(0, 350);
                // The radius is set to 0.00001 on every konghuali1 contact, before the window test
                // and without a caozuo check.
                GetComponent<CharacterController>().radius = 0.00001f;
                // A kongzhonghuali_1 time strictly between 0.2 and 0.6 pulls with y -8 and z 3. In
                // that window everything, reaction included, needs caozuo_nan1 enabled.
                if (nan1.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && nan1.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    mintime = 0.3f;
                    y = -8f;
                    z = 3f;
                    // Inside the window a disabled caozuo_nan1 leaves only the mintime, y and z
                    // assignments.
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        // Houzihit6 is skipped for yunxuan, but the 15 damage below still applies.
                        if (state != Hero_Hit.yunxuan)
                            Houzihit6();
                        dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);

                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                        // The window hit makes no addpingjia_nan1 call, so it scores nothing.
                        life -= 15f;//伤血
                    }
                }
                else
                {
                    // Outside the window, mintime is 0.1, y 2 and z 0.
                    mintime = 0.1f;
                    y = 2f;
                    z = 0;
                    // The reaction outside the window needs only state other than yunxuan, not
                    // caozuo_nan1.
                    if (state != Hero_Hit.yunxuan)
                        if (GetComponent<CharacterController>().isGrounded)
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                            {
                                // Landing uses the two-in-three Houzihit7 mapping.
                                if (hitIndex == 0) Houzihit7();
                                else if (hitIndex == 1) Houzihit6();
                                else if (hitIndex == 2) Houzihit7();
                            }
                            else
                            {
                                // z is already 0 here; this assignment keeps it at 0 for
                                // Houzihit1, Houzihit2 or Houzihit3. Airborne hits use the
                                // Houzihit7, Houzihit6, Houzihit7 mapping through the dangling
                                // else.
                                z = 0f;
                                if (hitIndex == 0) Houzihit1();
                                else if (hitIndex == 1) Houzihit2();
                                else if (hitIndex == 2) Houzihit3();
                            }
                        else
                            if (hitIndex == 0) Houzihit7();
                        else if (hitIndex == 1) Houzihit6();
                        else if (hitIndex == 2) Houzihit7();
                    //特效
                    //判定
                    //特效坐标更改
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        // At kongzhonghuali_1 time 0.8, layuanfx becomes -0.8.
                        MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
                        // jiaodu is used as the third argument for texiao1 and as the second for
                        // both blood effects.
                        dajitexiao(texiao1, 0f, 0f, jiaodu, 1.5f);
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0f, jiaodu, -5f, 1.5f);
                            dajitexiao(xueji2, 0f, jiaodu, 0f, 1.5f);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 5f);
                        // Scored at 0.5 under hualikong_nan1.
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "hualikong_nan1");
                        // Base damage is 15 outside the window too.
                        life -= 15f;//伤血
                    }
                }
            }
            else
                                                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2)
            {
                // konghuali1_2 uses y 0.3, z 0, mintime 0.3 and no guard test.
                y = 0.3f;
                z = 0f;
                mintime = 0.3f;
                // The launch is skipped only for yunxuan.
                if (state != Hero_Hit.yunxuan)
                    Houzihitfukong();
                // The radius is set to 0.00001, as in konghuali1.
                GetComponent<CharacterController>().radius = 0.00001f;
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // A counted hit slows Time.timeScale to 0.4.
                    Time.timeScale = 0.4f;
                    dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                    dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                    dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                    // Base damage is 15, with no score call.
                    life -= 15f;//伤血
                }
            }
            else
                                                    if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2)
            {
                // The flag, tm and the dazhong static are assigned again here with the same values
                // as at the top of the section, so the result matches a single assignment.
                tmpd = false;
                tm = 0;
                PersonAttack_nan1.dazhong = true;
                // mintime 0.3 for the xiapi hits.
                mintime = 0.3f;
                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
                {
                    // Outside yunxuan this calls Houzihitxiapi. In yunxuan it only draws texiao2
                    // with scale 0 instead.
                    if (state != Hero_Hit.yunxuan)
                        Houzihitxiapi();
                    else
                        dajitexiao(texiao2, 0f, 0f, -5f, 0f);
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1f;
                    // Time.timeScale 0.5 is used for kongxiapi_2 only; the animation-based
                    // xiapiluodi branch below leaves the time scale alone.
                    Time.timeScale = 0.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
                    // Base damage is 35, scored at weight 3 under xiapi_nan1.
                    life -= 35f;//伤血
                }
            }
            else
                if (nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
            {
                // This is reached only when the attack state matched none of the branches above
                // and nan1's PersonAnimation_nan1 state is xiapiluodi.
                tmpd = false;
                tm = 0;
                PersonAttack_nan1.dazhong = true;
                mintime = 0.3f;
                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
                {
                    if (state != Hero_Hit.yunxuan)
                        Houzihitxiapi();
                    else
                        dajitexiao(texiao2, 0f, 0f, -5f, 0f);
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // The camera pull matches kongxiapi_2 at layuanfx -1.
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
                    // Damage and score are the same as kongxiapi_2: 35 base and weight 3.
                    life -= 35f;//伤血
                }
            }
            else
                                                      if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
            {
                // dazhao1_1 sets nuqi_nan1 to 0 right after the +1 at the top, so the meter ends
                // every such hit at 0.
                zhuangtai.nuqi_nan1 = 0;
                // mintime 0.15; z starts at 0 and each time window below sets its own.
                mintime = 0.15f;
                z = 0f;
                // Windows on nan1's dazhao3 time: under 1, 1.25 to 1.5, 1.6 to 6, and 6.5 to 6.7,
                // all strict. A contact at 1.1, 1.55 or 6.2 gets no reaction, but the effect,
                // combo and damage below still apply.
                if (nan1.GetComponent<Animation>()["dazhao3"].time < 1f)
                {
                    // In the first window z is 0.7 and the reaction is Houzihit1.
                    z = 0.7f;
                    Houzihit1();
                }
                else
                if (nan1.GetComponent<Animation>()["dazhao3"].time > 1.25f && nan1.GetComponent<Animation>()["dazhao3"].time < 1.5f)
                {
                    // The second window launches with z 1 and y 1.43, slows to 0.3 and pulls the
                    // camera with layuanfx 2.
                    z = 1f;
                    y = 1.43f;
                    Houzihitfukong();
                    // These shake, pull and slow-down calls in the windows do not test
                    // caozuo_nan1.
                    Time.timeScale = 0.4f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 5f);
                }
                else
                if (nan1.GetComponent<Animation>()["dazhao3"].time > 1.6f && nan1.GetComponent<Animation>()["dazhao3"].time < 6f)
                {
                    // The long third window uses z 0.8, y -0.2 and Houzihit6.
                    z = 0.8f;
                    y = -0.2f;
                    Houzihit6();
                    MouseLookcc.layuan = true;
                    // layuanfx is a tenth of the negated dazhao3 time: at 4 it is -0.4.
                    MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["dazhao3"].time * 0.1f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 5f);
                    // Inside the third window, times from 3.3 to 3.8 and from 4.9 to 5.2 (strict)
                    // also slow to 0.3.
                    if ((nan1.GetComponent<Animation>()["dazhao3"].time > 3.3f && nan1.GetComponent<Animation>()["dazhao3"].time < 3.8f) || (nan1.GetComponent<Animation>()["dazhao3"].time > 4.9f && nan1.GetComponent<Animation>()["dazhao3"].time < 5.2f))
                        Time.timeScale = 0.3f;
                }
                else
                if (nan1.GetComponent<Animation>()["dazhao3"].time > 6.5f && nan1.GetComponent<Animation>()["dazhao3"].time < 6.7f)
                {
                    // The last window ends with Houzihitxiapi, a shake of (4, 8) and a slow-down
                    // to 0.3.
                    Houzihitxiapi();
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4f, 8f);
                    Time.timeScale = 0.3f;
                }
                // The texiao1 angle is an integer from 0 to 179.
                dajitexiao(texiao1, 0f, 0f, Random.Range(0, 180), 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;

                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    // Scored at 0.5 under dazhao_nan1.
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "dazhao_nan1");
                    // Random.Range(15, 20) with integers gives 15 to 19, so each dazhao1_1 contact
                    // takes 15 to 19 base damage.
                    life -= Random.Range(15, 20);//伤血
                }
            }
        }
        //南刀伤害测试
        if (other.gameObject.name == "jianqi1" && tmpd)
        {
            // jianqi1 shares the tmpd flag with wuqi_nan1, so a hit from either blocks the other
            // until tmpd is set again.
            tmpd = false;
            tm = 0;
            PersonAttack_nan1.dazhong = true;
            mintime = 0.3f;
            // jianqi1 uses y 0.5 and z 1, set before the caozuo test.
            y = 0.5f;
            z = 1f;
            // Everything for jianqi1 sits behind caozuo_nan1. When it is disabled the else below
            // takes exactly 1 life, with tmpd already cleared.
            if (nan1.GetComponent<caozuo_nan1>().enabled == true)
            {
                // The camera pull and the lianji increment come before the guard test, so a
                // blocked jianqi1 hit still counts in lianjicc.
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 1.5f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                // In the attacking-or-yunxuan case jianqi1 still deals full damage and effects,
                // only without a reaction call.
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                    // Random.Range(0, 10) > 4 passes on 5 to 9, a 50% chance.
                    if (Random.Range(0, 10) > 4)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    // Base damage is 10, then the same pingjia ladder and gongjiadd_nan1 * 0.5 as
                    // the wuqi_nan1 prelude. With pingjia 7 and gongjiadd 10 the total is 10 + 25
                    // + 5 = 40.
                    life -= 10f;//伤血
                    if (zhuangtai.pingjia == 3)
                        life -= 2.5f;
                    else if (zhuangtai.pingjia == 4)
                        life -= 5f;
                    else if (zhuangtai.pingjia == 5)
                        life -= 10f;
                    else if (zhuangtai.pingjia == 6)
                        life -= 17.5f;
                    else if (zhuangtai.pingjia == 7)
                        life -= 25f;
                    //服饰购买和激活
                    life -= zhuangtai.gongjiadd_nan1 * 0.5f;
                    // The buff bonus is added in full, as in the melee prelude.
                    if (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0)
                        life -= zhuangtai.buff_gongjiadd;
                }

                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    // The block return skips the nuqi, score and hit sound that follow the guard
                    // chain.
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    // A blocked jianqi1 takes no life, because unlike wuqi_nan1 the bonus here is
                    // applied after the guard test.
                    return;
                }

                else
                {
                    // A 30% roll launches with Houzihitfukong; on the other 70% there is no
                    // reaction call.
                    if (Random.Range(0, 100) < 30)
                        Houzihitfukong();
                    // An unblocked, non-attacking hit always shakes with (1.5, 8) and uses scale
                    // 3.5 for its effects.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 8f);
                    dajitexiao(texiao1, 0f, 0f, -55f, 3.5f);
                    if (Random.Range(0, 10) > 4)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 3.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 3.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    // The damage is the same 10 plus bonuses as the attacking case above.
                    life -= 10f;//伤血
                    if (zhuangtai.pingjia == 3)
                        life -= 2.5f;
                    else if (zhuangtai.pingjia == 4)
                        life -= 5f;
                    else if (zhuangtai.pingjia == 5)
                        life -= 10f;
                    else if (zhuangtai.pingjia == 6)
                        life -= 17.5f;
                    else if (zhuangtai.pingjia == 7)
                        life -= 25f;
                    //服饰购买和激活
                    life -= zhuangtai.gongjiadd_nan1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0)
                        life -= zhuangtai.buff_gongjiadd;
                }
                // This is reached after either unblocked case: nuqi_nan1 +1, a score of 1 under
                // yuancheng_nan1, and the hit sound.
                zhuangtai.nuqi_nan1++;
                wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "yuancheng_nan1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
                life--;
        }
        //南杖攻击
        if (other.gameObject.name == "wuqi_nan2" && tmpd2)
        {
            //近身攻击刀枪剑盾弓
            if (nan2.GetComponent<caozuo_nan2>().enabled == true)
            {
                // The nan2 prelude mirrors nan1's: a 40% bleed top-up below 0.2, minBloodAmount
                // zeroed, the hit sound, and the pingjia ladder with gongjiadd_nan2 and nan2's
                // buff timers.
                if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
                    BleedBehavior.BloodAmount += 0.5f;
                BleedBehavior.minBloodAmount = 0f;
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                // The same ladder as nan1: pingjia 3 to 7 add 2.5, 5, 10, 17.5 or 25.
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nan2 * 0.5f;
                // Either nan2 buff timer being positive adds buff_gongjiadd. Example: pingjia 4,
                // gongjiadd_nan2 6 and no buff give 5 + 3 = 8 before the base damage.
                if (zhuangtai.buff_gongjitime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    life -= zhuangtai.buff_gongjiadd;
            }

            // Clearing tmpd2 closes the wuqi_nan2 section for later contacts, including the ranged
            // test at its end.
            tmpd2 = false;
            tm2 = 0;
            // Sets the static dazhong on PersonAttack_nan2 for every accepted nan2 hit, blocked or
            // not.
            PersonAttack_nan2.dazhong = true;
            // mintime2 defaults to 0.2 for states with no branch below.
            mintime2 = 0.2f;
            // nuqi_nan2 gains 1.5 per accepted hit, against 1 for nan1. dazhao1_1, dazhao1_2 and
            // dazhao1_3 subtract 1.5 again, so those hits leave the meter unchanged.
            zhuangtai.nuqi_nan2 += 1.5f;
            // This is the nan2 attack-state chain. dazhao1_4 appears three times: a dazhao2new
            // time above 3 is caught first, below 2 next, and 2 to 3 inclusive falls to the plain
            // dazhao1_4 link near the end. A time of 2.5 therefore reaches the last one.
            if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1)
            {
                mintime2 = 0.3f;
                // attack1 for nan2 starts at z 5.5. The grounded, non-landing reaction lowers it
                // to 2.5 before Houzihit1.
                z = 5.5f;
                // Effects for nan2's attack1 are angled +40.
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, 40f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    // The block return leaves the nan2 bonus and the 1.5 meter gain in place.
                    return;
                }

                else
                if (Random.Range(0, 100) < 30 && nan2.GetComponent<caozuo_nan2>().enabled == true)
                    if (GetComponent<CharacterController>().isGrounded)
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                            Houzihit6();
                        else
                        {
                            // Only this path changes z; landing and airborne reactions call
                            // Houzihit6 with z 5.5.
                            z = 2.5f;
                            Houzihit1();
                        }
                    else
                        Houzihit6();
                // This is the second texiao1 spawn at +40 for any unblocked hit.
                dajitexiao(texiao1, 0f, 0f, 40f, 1.5f);

                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    // Scored at 1 under putonggongji1_nan2.
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji1_nan2");
                    // nan2's melee branches mostly take 20 base damage, compared with nan1's 15.
                    life -= 20f;//伤血
                }
            }
            else
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2)
            {
                // attack2 for nan2 uses mintime2 0.3, z 5.5 and the angle +15.
                mintime2 = 0.3f;
                z = 5.5f;
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, 15f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    return;
                }

                else
                if (Random.Range(0, 100) < 30 && nan2.GetComponent<caozuo_nan2>().enabled == true)
                    if (GetComponent<CharacterController>().isGrounded)
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                            Houzihit7();
                        else
                            Houzihit6();
                    else
                        Houzihit7();
                // On the 30% roll, landing or airborne hits call Houzihit7 and other grounded hits
                // call Houzihit6, so attack2 never calls Houzihit1 to Houzihit3.
                dajitexiao(texiao1, 0f, 0f, 15f, 1.5f);

                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    // A counted attack2 hit shakes with (1.5, 3).
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3f);
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji2_nan2");
                    // Base damage is 20.
                    life -= 20f;//伤血
                }
            }
            else
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3)
            {
                // attack3 for nan2 has no guard test; texiao1 at -55 plays for any contact.
                mintime2 = 0.3f;
                z = 6f;
                dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    // Houzihit10 needs caozuo_nan2 enabled and a state other than yunxuan.
                    if (state != Hero_Hit.yunxuan)
                        Houzihit10();
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 8f);
                    // Time.timeScale 0.7 on every counted attack3 hit.
                    Time.timeScale = 0.7f;
                    // With the 1.5 at the top, nuqi_nan2 gains 8 per attack3 hit.
                    zhuangtai.nuqi_nan2 += 6.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
                    // Base damage is 20, scored at weight 3 under putonggongji3_nan2.
                    life -= 20f;//伤血

                }
            }
            else
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie)
            {
                // zhongjie for nan2 calls Houzihit10 before any test, so it reacts even in yunxuan
                // and with caozuo_nan2 disabled.
                mintime2 = 0.3f;
                z = 6f;
                Houzihit10();
                // The texiao1 angle is an integer from 0 to 349.
                dajitexiao(texiao1, 0f, 0f, Random.Range(0, 350), 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 8f);
                    Time.timeScale = 0.7f;
                    // With the 1.5 at the top, nuqi_nan2 gains 4 per zhongjie hit.
                    zhuangtai.nuqi_nan2 += 2.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
                    // Base damage is 35, scored under the same key as attack3.
                    life -= 35f;//伤血
                }
            }
            else
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5)
            {
                // attack5 for nan2 uses z 2 and texiao2 at -55 in both the attacking and the plain
                // case.
                mintime2 = 0.3f;
                z = 2f;
                // The guard pair is as elsewhere; only the block case returns.
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao2, 0f, 0f, -55f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    return;
                }
                else
                {
                    // A plain, unblocked attack5 hit always calls Houzihit3, with no roll or
                    // ground test.
                    Houzihit3();
                    dajitexiao(texiao2, 0f, 0f, -55f, 1.5f);
                }
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                    // Random.Range(1, 10) gives 1 to 9, so < 5 passes on 1 to 4, a chance of 4 in
                    // 9 for chuxue.
                    if (Random.Range(1, 10) < 5)
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    // Time.timeScale 0.4 on every counted attack5 hit.
                    Time.timeScale = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 8f);
                    // With the 1.5 at the top, nuqi_nan2 gains 10 per attack5 hit.
                    zhuangtai.nuqi_nan2 += 8.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
                    // Base damage is 20, scored at weight 3 under putonggongji5_nan2.
                    life -= 20f;//伤血
                }
            }
            else
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time > 3f)
            {
                // dazhao1_4 past dazhao2new time 3 starts with z 2 and mintime2 0.3, and has no
                // guard test.
                mintime2 = 0.3f;
                z = 2f;
                // After time 4, z becomes 8 with Houzihit10 and a 0.3 slow-down. Between 3 and 4
                // it is a 50/50 split of Houzihit6 and Houzihit7 with z 2.
                if (nan2.GetComponent<Animation>()["dazhao2new"].time > 4f)
                {
                    // z is raised from 2 to 8 only in this late part.
                    z = 8f;
                    Houzihit10();
                    // This slow-down runs without a caozuo_nan2 test.
                    Time.timeScale = 0.3f;
                }
                else
                    if (Random.Range(0, 10) < 5)
                    Houzihit6();
                else
                    Houzihit7();
                // texiao2 at -55 is spawned for every contact in this part.
                dajitexiao(texiao2, 0f, 0f, -55f, 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.3f, 5f);
                    zhuangtai.nuqi_nan2 += 8.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
                }
                // The 35 damage sits outside the caozuo_nan2 block, so it applies even when
                // caozuo_nan2 is disabled.
                life -= 35f;//伤血
            }
            else
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1)
            {
                // dmshangtiao1 uses y 1, z 1 and mintime2 0.3.
                mintime2 = 0.3f;
                y = 1f;
                z = 1f;
                // The attacking-or-yunxuan case draws texiao1 at +88 with scale 1.5; a plain hit
                // draws it with 2.5 instead.
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, 88f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    return;
                }
                else
                    dajitexiao(texiao1, 0f, 0f, 88f, 2.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    // Houzihitfukong sits in the counted block, not the guard chain, so an
                    // attacking or yunxuan character is launched too when caozuo_nan2 is enabled.
                    Houzihitfukong();
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 86f, 135f, 55f, 2.5f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 2.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                    // Base damage is 20, with no score call.
                    life -= 20f;//伤血
                }
            }
            else
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2)
            {
                // dmshangtiao2 uses mintime2 0.1, y 0.008 and z 1.
                mintime2 = 0.1f;
                y = 0.008f;
                z = 1f;
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, 55f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    return;
                }
                else
                {
                    // A plain, unblocked hit launches whatever caozuo_nan2 says; the
                    // attacking-or-yunxuan case only shows the effect.
                    Houzihitfukong();
                    // The effect scale is 6, and the blood effects below use 7.
                    dajitexiao(texiao1, 0f, 0f, 55f, 6f);
                }
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // Random.Range(0, 10) < 8 passes on 0 to 7, an 80% chance.
                    if (Random.Range(0, 10) < 8)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 7f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 7f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                    // Scored at 1 under shangtiaozhuijia_nan2.
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "shangtiaozhuijia_nan2");
                    // Base damage is 20.
                    life -= 20f;//伤血
                }
            }
            else
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2)
            {
                // dmhuali2 for nan2 sets z 0 and mintime2 0.1 and rolls hitIndex.
                z = 0f;
                int hitIndex = Random.Range(0, 3);
                mintime2 = 0.1f;
                // In the attacking case texiao1 takes a random angle from 0 to 349.
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, Random.Range(0, 350), 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    return;
                }
                else
                {
                    // A dimianhuali2 time below 1.65 reacts with y 1 through the two-in-three
                    // Houzihit7 mapping; 1.65 or later launches with y 0.4. There is no ground
                    // test in either case.
                    if (nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time < 1.65f)
                    {
                        // y 1 comes before the non-launch reaction.
                        y = 1f;
                        if (hitIndex == 0) Houzihit7();
                        else if (hitIndex == 1) Houzihit6();
                        else if (hitIndex == 2) Houzihit7();
                    }
                    else
                    {
                        // y 0.4 comes before the launch.
                        y = 0.4f;
                        Houzihitfukong();
                    }
                    dajitexiao(texiao1, 0f, 0f, Random.Range(0, 350), 1.5f);
                }
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.8f, 6f);
                    // The slow-down to 0.5 needs a time strictly above 1.65, so a time of exactly
                    // 1.65 launches without it.
                    if (nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.65f)
                        Time.timeScale = 0.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "huali_nan2");
                    life -= 20f;//伤血
                }
                // The radius 0.00011 is set after everything, for every unblocked dmhuali2
                // contact, even with caozuo_nan2 disabled.
                GetComponent<CharacterController>().radius = 0.00011f;
            }
            else
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1)
            {
                // dmhuali1 for nan2 uses z -0.1 and mintime2 0.1, as nan1's does.
                z = -0.1f;
                mintime2 = 0.1f;
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, Random.Range(0, 350), 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    // The block shake here is a light (1, 1), against the usual (3, 6).
                    if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 1f);
                    // A blocked dmhuali1 returns after the prelude bonus, as in other branches.
                    return;
                }
                else
                {
                    if (GetComponent<CharacterController>().isGrounded)
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                            Houzihit7();
                        else
                        if (Random.Range(0, 10) < 5)
                            Houzihit1();
                        else
                            Houzihit2();
                    else
                        Houzihit6();
                    // A plain hit reacts without a roll: landing Houzihit7, other grounded hits
                    // 50/50 Houzihit1 or Houzihit2, airborne Houzihit6. texiao1 takes a random
                    // angle from 0 to 349.
                    dajitexiao(texiao1, 0f, 0f, Random.Range(0, 350), 1.5f);
                }
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // Random.Range(0, 10) < 4 passes on 0 to 3, a 40% chance.
                    if (Random.Range(0, 10) < 4)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    // A counted hit shakes with (0.5, 1).
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.5f, 1f);
                    // Scored at 0.5 under putonggongjibianzhao_nan2.
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "putonggongjibianzhao_nan2");
                    life -= 20f;//伤血
                }
            }
            else
                                    if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2)
            {
                // qishou1_2 for nan2 sets y 0, z 3.5 and mintime2 0.1 before the guard test.
                y = 0f;
                z = 3.5f;
                mintime2 = 0.1f;
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    return;
                }
                else
                {
                    // This is the same reaction split as dmhuali1: landing Houzihit7, other
                    // grounded hits 50/50 Houzihit1 or Houzihit2, airborne Houzihit6.
                    if (GetComponent<CharacterController>().isGrounded)
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                            Houzihit7();
                        else
                        if (Random.Range(0, 10) < 5)
                            Houzihit1();
                        else
                            Houzihit2();
                    else
                        Houzihit6();
                    // texiao1 at -55 for every plain, unblocked hit.
                    dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
                }
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    // A counted hit shakes with (1.5, 4).
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4f);
                    // Base damage is 20, with no score call.
                    life -= 20f;//伤血
                }
            }
            else
                                    if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2)
            {
                // qishou2 uses y 0.5, z 1 and the long mintime2 of 0.8, and has no guard test.
                y = 0.5f;
                z = 1f;
                mintime2 = 0.8f;
                // Launches for any state but yunxuan, with no caozuo test.
                if (state != Hero_Hit.yunxuan)
                    Houzihitfukong();
                dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 4f);
                    // Scored at 1 under qishou_nan2.
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "qishou_nan2");
                    // Base damage is 20.
                    life -= 20f;//伤血
                }
            }
            else
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji)
            {
                // dmzhongji for nan2 uses y 1, z 0.5 and mintime2 0.3, and has no guard test.
                mintime2 = 0.3f;
                y = 1f;
                z = 0.5f;
                // texiao1 at -95 for every contact.
                dajitexiao(texiao1, 0f, 0f, -95f, 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    // Unlike nan1's dmzhongji, the launch here also needs caozuo_nan2 enabled.
                    if (state != Hero_Hit.yunxuan)
                        Houzihitfukong();
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                    dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6f);
                    //特效
                    Time.timeScale = 0.8f;
                    // With the 1.5 at the top, nuqi_nan2 gains 3 per hit.
                    zhuangtai.nuqi_nan2 += 1.5f;
                    //受击
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
                    // Base damage is 20, scored at weight 2 under shangtiao_nan2.
                    life -= 20f;//伤血

                }
            }
            else
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time < 2f)
            {
                // dazhao1_4 before dazhao2new time 2 launches with y 1 and z 0.5 unconditionally,
                // even in yunxuan.
                mintime2 = 0.3f;
                y = 1f;
                z = 0.5f;
                Houzihitfukong();
                // texiao2 at -95 for every contact in this early part.
                dajitexiao(texiao2, 0f, 0f, -95f, 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                    dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                    // Random.Range(0, 10) < 3 passes on 0 to 2, a 30% chance for chuxue.
                    if (Random.Range(0, 10) < 3)
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6f);
                    //特效
                    Time.timeScale = 0.8f;
                    // This early part takes no base damage; life only drops by the prelude bonus.
                    zhuangtai.nuqi_nan2 += 1.5f;
                    //受击
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
                }
            }
            else
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji3)
            {
                // dmzhongji3 for nan2 uses mintime2 0.6 and z 8 and has no guard test.
                mintime2 = 0.6f;
                z = 8f;
                // texiao1 at +5 for every contact.
                dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    // Houzihit10 needs caozuo_nan2 enabled and state other than yunxuan.
                    if (state != Hero_Hit.yunxuan)
                        Houzihit10();
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4f, 9f);
                    Time.timeScale = 0.8f;
                    // The extra damage depends on zhuangtai.rumo: above 0.1 it adds 40, otherwise
                    // 70. With the 20 below, one hit takes 60 or 90 plus the prelude bonus.
                    if (zhuangtai.rumo > 0.1f)
                        life -= 40f;
                    else
                        life -= 70f;
                    // With the 1.5 at the top, nuqi_nan2 gains 12 per hit.
                    zhuangtai.nuqi_nan2 += 10.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "zhongji_nan2");
                    // Scored at weight 4 under zhongji_nan2, then the 20 base.
                    life -= 20f;//伤血

                }
            }
            else
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao)
            {
                // kongshangtiao for nan2 uses y 1.5, z 3.5 and mintime2 0.3, and has no guard
                // test.
                y = 1.5f;
                z = 3.5f;
                mintime2 = 0.3f;
                // Launches unless yunxuan; caozuo_nan2 is not tested for the launch.
                if (state != Hero_Hit.yunxuan)
                    Houzihitfukong();
                dajitexiao(texiao1, 0f, 0f, 88f, 5.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 86f, 135f, 55f, 5.5f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 5.5f);
                    // This branch takes no base damage and makes no score call; life only drops by
                    // the prelude bonus.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                }
            }
            else
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack1)
            {
                // kongattack1 for nan2 uses mintime2 0.3, z 1 and y 0.5; its 30% reaction is
                // Houzihit6.
                mintime2 = 0.3f;
                z = 1f;
                y = 0.5f;
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    return;
                }
                else
                if (Random.Range(0, 100) < 30 && nan2.GetComponent<caozuo_nan2>().enabled == true)
                    Houzihit6();
                // This is the second texiao1 spawn at -5 for unblocked hits.
                dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                    // Base damage is 20, scored at 1 under putonggongjikong_nan2.
                    life -= 20f;//伤血
                }
            }
            else
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2)
            {
                // kongattack2 lowers z to 0.5; its 30% reaction is Houzihit7.
                mintime2 = 0.3f;
                z = 0.5f;
                y = 0.5f;
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    return;
                }
                else
                if (Random.Range(0, 100) < 30 && nan2.GetComponent<caozuo_nan2>().enabled == true)
                    Houzihit7();
                // This is the second texiao1 spawn at -20.
                dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                    // Base damage is 20.
                    life -= 20f;//伤血
                }
            }
            else
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3)
            {
                // kongattack3 uses z 0.5 and y 0.1; its 30% reaction is a launch through
                // Houzihitfukong.
                mintime2 = 0.3f;
                z = 0.5f;
                y = 0.1f;
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    return;
                }
                else
                if (Random.Range(0, 100) < 30 && nan2.GetComponent<caozuo_nan2>().enabled == true)
                    Houzihitfukong();
                // This is the second texiao1 spawn at -20.
                dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                    // Base damage is 20, scored under the same key as the other kongattack states.
                    life -= 20f;//伤血
                }
            }
            else
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali2)
            {

                // konghuali2 for nan2 sets z 3, y 0.5 and mintime2 0.1, rolls hitIndex, and has no
                // guard test.
                z = 3f;
                y = 0.5f;
                int hitIndex = Random.Range(0, 3);
                mintime2 = 0.1f;
                // The launch window is a kongzhonghualijineng_2 time strictly between 1.65 and
                // 1.85.
                if (nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.65f && nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.85f)
                {
                    // The launch uses y 0.8 and z 0.
                    y = 0.8f;
                    z = 0f;
                    // The shake and the 0.3 slow-down in the window run without a caozuo_nan2
                    // test.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                    Time.timeScale = 0.3f;
                    // Inside the window, yunxuan blocks only the launch call.
                    if (state != Hero_Hit.yunxuan)
                        Houzihitfukong();
                }
                else
                if (state != Hero_Hit.yunxuan)
                    if (GetComponent<CharacterController>().isGrounded)
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                        {
                            // Outside the window, with state other than yunxuan, landing uses the
                            // two-in-three Houzihit7 mapping.
                            if (hitIndex == 0) Houzihit7();
                            else if (hitIndex == 1) Houzihit6();
                            else if (hitIndex == 2) Houzihit7();
                        }
                        else
                        {
                            // Other grounded hits keep z 3 and pick Houzihit1, Houzihit2 or
                            // Houzihit3. Airborne hits go through the dangling else to the
                            // Houzihit7 mapping.
                            z = 3f;
                            if (hitIndex == 0) Houzihit1();
                            else if (hitIndex == 1) Houzihit2();
                            else if (hitIndex == 2) Houzihit3();
                        }
                    else
                        if (hitIndex == 0) Houzihit7();
                    else if (hitIndex == 1) Houzihit6();
                    else if (hitIndex == 2) Houzihit7();
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    // The counted block has no damage or score call, so konghuali2 only takes the
                    // prelude bonus from life.
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // texiao1 at +5 appears only on a counted hit.
                    dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
                    }
                }
            }
            else
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1)
            {
                // konghuali1 for nan2 resets z and y and rolls hitIndex and jiaodu, like nan1's,
                // but does not change the radius.
                z = 0f;
                y = 0f;
                int hitIndex = Random.Range(0, 3);
                int jiaodu = Random.Range(0, 350);
                // A kongzhonghuali_1 time strictly between 0.2 and 0.6 is the pull window.
                if (nan2.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && nan2.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    // The window uses mintime2 0.3, y -8 and z 3.
                    mintime2 = 0.3f;
                    y = -8f;
                    z = 3f;
                    // Everything in the window needs caozuo_nan2 enabled.
                    if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        // Houzihit6 is skipped for yunxuan.
                        if (state != Hero_Hit.yunxuan)
                            Houzihit6();
                        dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);

                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        // The window hit has no damage line, so it only takes the prelude bonus.
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                    }
                }
                else
                {
                    // Outside the window, mintime2 is 0.1, y 2 and z 0.
                    mintime2 = 0.1f;
                    y = 2f;
                    z = 0;
                    // This shake runs for every contact outside the window, with no caozuo test.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3f);
                    // The reaction needs only state other than yunxuan; the mapping is the same as
                    // nan1's konghuali1.
                    if (state != Hero_Hit.yunxuan)
                        if (GetComponent<CharacterController>().isGrounded)
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                            {
                                // Landing uses the two-in-three Houzihit7 mapping.
                                if (hitIndex == 0) Houzihit7();
                                else if (hitIndex == 1) Houzihit6();
                                else if (hitIndex == 2) Houzihit7();
                            }
                            else
                            {
                                // Keeps z at 0 before Houzihit1, Houzihit2 or Houzihit3; airborne
                                // hits go to the Houzihit7 mapping.
                                z = 0f;
                                if (hitIndex == 0) Houzihit1();
                                else if (hitIndex == 1) Houzihit2();
                                else if (hitIndex == 2) Houzihit3();
                            }
                        else
                            if (hitIndex == 0) Houzihit7();
                        else if (hitIndex == 1) Houzihit6();
                        else if (hitIndex == 2) Houzihit7();
                    //特效
                    //判定
                    //特效坐标更改
                    lianjicc.lianji++;
                    // lianji is incremented without a caozuo_nan2 test in this part.
                    lianjicc.lianjidjs = 1f;
                    // jiaodu sets the texiao1 rotation and the blood effect angles, as in nan1's
                    // konghuali1.
                    dajitexiao(texiao1, 0f, 0f, jiaodu, 1.5f);
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, jiaodu, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, jiaodu, 0f, 1.5f);
                    }
                }
            }
            else
                                                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1_2)
            {
                // konghuali1_2 for nan2 has no caozuo test at all: y 0.3, z 0, mintime2 0.3.
                y = 0.3f;
                z = 0f;
                mintime2 = 0.3f;
                // The combo counts even when caozuo_nan2 is disabled.
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                // The launch is skipped only for yunxuan.
                if (state != Hero_Hit.yunxuan)
                    Houzihitfukong();
                // Time.timeScale 0.4 on every konghuali1_2 contact; there is no damage line.
                Time.timeScale = 0.4f;
                dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
            }
            else
                                                    if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongqishou_1)
            {
                // kongqishou_1 uses y 2, z 3.5 and mintime2 0.1, and has no guard test.
                y = 2f;
                z = 3.5f;
                mintime2 = 0.1f;
                // Shakes on every contact, with no caozuo test.
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4f);
                // Outside yunxuan: grounded landing gives Houzihit7, other grounded hits 50/50
                // Houzihit1 or Houzihit2, and airborne hits 50/50 Houzihit6 or Houzihit7.
                if (state != Hero_Hit.yunxuan)
                    if (GetComponent<CharacterController>().isGrounded)
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                            Houzihit7();
                        else if (Random.Range(0, 10) < 5)
                            Houzihit1();
                        else
                            Houzihit2();
                    else
                    if (Random.Range(0, 10) < 5)
                        Houzihit6();
                    else
                        Houzihit7();
                //特效
                //判定
                //特效坐标更改
                lianjicc.lianji++;
                // The combo update is not behind a caozuo_nan2 test here either.
                lianjicc.lianjidjs = 1f;
                // texiao1 at -55 on every contact; the branch has no damage line.
                dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
                if (Random.Range(0, 10) < 5)
                {
                    dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
            }
            else
                                                    if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2)
            {
                // The flag, tm and mintime2 are assigned again with the same values as the
                // prelude.
                tmpd2 = false;
                tm2 = 0;
                PersonAttack.dazhong = true;
                mintime2 = 0.3f;
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
                {
                    // Outside yunxuan this calls Houzihitxiapi; in yunxuan it draws texiao2 with
                    // scale 0.
                    if (state != Hero_Hit.yunxuan)
                        Houzihitxiapi();
                    else
                        dajitexiao(texiao2, 0f, 0f, -55f, 0f);
                }
                // The combo, damage and score here are not behind a caozuo_nan2 test.
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                // The two lines together take 50 base damage.
                life -= 30;//伤血
                life -= 20;//伤血
                // Scored at weight 4 under xiapi_nan2.
                wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
            }
            else
                        if (nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
            {
                // This is reached only when nan2's attack state matched none of the branches above
                // and its PersonAnimation_nan2 state is xiapiluodi.
                tmpd2 = false;
                tm2 = 0;
                PersonAttack.dazhong = true;
                mintime2 = 0.3f;
                // Unlike kongxiapi_2, this animation-based hit also pulls the camera with layuanfx
                // -1.
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -1f;
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
                {
                    if (state != Hero_Hit.yunxuan)
                        Houzihitxiapi();
                    else
                        dajitexiao(texiao2, 0f, 0f, -55f, 0f);
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                // Again 30 + 20 = 50 base damage, with no caozuo test.
                life -= 30;//伤血
                life -= 20;//伤血
                // With the 1.5 at the top, nuqi_nan2 gains 10 here.
                zhuangtai.nuqi_nan2 += 8.5f;
                wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
            }
            else
                                                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
            {
                // Subtracting 1.5 cancels the prelude gain, so dazhao1_1 leaves nuqi_nan2
                // unchanged.
                zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.2f;
                // z starts at 5.5; only the grounded, non-landing reaction lowers it to 2.5.
                z = 5.5f;
                // There is no roll or guard test: landing or airborne gives Houzihit6, and other
                // grounded hits give Houzihit1.
                if (GetComponent<CharacterController>().isGrounded)
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                        Houzihit6();
                    else
                    {
                        // z 2.5 applies only to this Houzihit1 path.
                        z = 2.5f;
                        Houzihit1();
                    }
                else
                    Houzihit6();
                dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    // The two lines together take 30 base damage, with no score call.
                    life -= 10;//伤血
                    life -= 20;//伤血
                }
            }
            else
                                                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
            {
                // dazhao1_2 also cancels the prelude meter gain.
                zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.2f;
                // z starts at 6.5; the grounded, non-landing path lowers it to 2.5 before
                // Houzihit3.
                z = 6.5f;
                if (GetComponent<CharacterController>().isGrounded)
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                        Houzihit6();
                    else
                    {
                        // Landing and airborne paths call Houzihit6 with z 6.5.
                        z = 2.5f;
                        Houzihit3();
                    }
                else
                    Houzihit6();
                dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    // A counted hit shakes with (2.5, 7).
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7f);
                    // The two damage lines total 35 base, with a score of 0.4 under dazhao_nan2
                    // between them.
                    life -= 15f;//伤血
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f, "dazhao_nan2");
                    life -= 20f;//伤血
                }
            }
            else
                                                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
            {
                // dazhao1_3 cancels the prelude meter gain and uses mintime2 0.4.
                zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.4f;
                // A dazhao3 time above 0.4 gives z 6 with Houzihit10; 0.4 or below gives z 5 with
                // Houzihit6. There is no guard test.
                if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                {
                    z = 6f;
                    Houzihit10();
                }
                else
                {
                    z = 5f;
                    Houzihit6();
                }
                dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // The same time test decides the camera pull of -2 and the (4, 9) shake.
                    if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -2f;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4f, 9f);
                    }
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    // Time.timeScale 0.3 only after dazhao3 time 0.4.
                    if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                        Time.timeScale = 0.3f;
                    // 30 + 20 = 50 base damage, scored at 1 under dazhao_nan2.
                    life -= 30f;//伤血
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "dazhao_nan2");
                    life -= 20f;//伤血
                }
            }
            else
                                                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
            {
                // This plain dazhao1_4 link catches dazhao2new times from 2 to 3 inclusive:
                // mintime2 0.1, z 0, y -3.
                mintime2 = 0.1f;
                z = 0f;
                y = -3f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3f);
                // Houzihit7, the combo, the effects and the 0.3 slow-down all run without any
                // caozuo or guard test.
                Houzihit7();
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
                // This part has no damage line, so only the prelude bonus is taken.
                Time.timeScale = 0.3f;
                if (Random.Range(0, 10) < 5)
                {
                    dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
            }
            //远程攻击
            if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
            {
                // The ranged test is a separate if after the chain, so it runs on every accepted
                // wuqi_nan2 hit whose attack state is dmyuancheng_yuandi.
                mintime2 = 0.1f;
                // z becomes the negated distance between nan2 and this character: 6 units apart
                // gives -6.
                z = -Vector3.Distance(nan2.transform.position, gameObject.transform.position) * 1f;
                // The usual guard pair; a block returns with the prelude bonus kept.
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                    dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    return;
                }
                else
                {
                    // A plain, unblocked ranged hit always calls Houzihit1.
                    Houzihit1();
                    dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                }
                //特效
                //判定
                //特效坐标更改
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1.5f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    // Scored at 1 under gouzi_nan2.
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "gouzi_nan2");
                    // Base damage is 20.
                    life -= 20f;//伤血
                }
            }
        }
        //女刀
        if (other.gameObject.name == "qigong(Clone)" && tmpd3 || other.gameObject.name == "qigong_dazhao(Clone)" && tmpd3)
        {
            // nuqi_nv1 gains 1 for qigong or qigong_dazhao before the guard test, so a blocked hit
            // still adds to it.
            zhuangtai.nuqi_nv1++;
            // Only qigong_dazhao is destroyed on entry; a plain qigong stays in the scene on this
            // path.
            if (other.gameObject.name == "qigong_dazhao(Clone)")
                Destroy(other.gameObject);
            // tmpd3 is the nv1 flag; it is cleared here for both qigong names.
            tmpd3 = false;
            tm3 = 0;
            // mintime3 0.3, y 0 and z 0.3 are set before the guard test and the reactions below.
            mintime3 = 0.3f;
            y = 0;
            z = 0.3f;
            // The usual guard pair. Unlike the nan1 and nan2 melee branches, the qigong reaction
            // further down also runs after this first case.
            if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
            {
                dajitexiao(texiao2, 0f, 0f, -20f, 1.5f);
                // In the first guard case the effect always plays, but the damage needs caozuo_nv1
                // enabled.
                if (nv1.GetComponent<caozuo_nv1>().enabled == true)
                {
                    // The qigong ladder is lighter: base 6, pingjia 3 to 7 add 1, 2, 4, 7 or 10,
                    // plus gongjiadd_nv1 * 0.2 and buff_gongjiadd * 0.4. Example: pingjia 6,
                    // gongjiadd_nv1 15 and an active buff of 10 give 6 + 7 + 3 + 4 = 20.
                    life -= 6f;
                    if (zhuangtai.pingjia == 3)
                        life -= 1;
                    else if (zhuangtai.pingjia == 4)
                        life -= 2;
                    else if (zhuangtai.pingjia == 5)
                        life -= 4;
                    else if (zhuangtai.pingjia == 6)
                        life -= 7;
                    else if (zhuangtai.pingjia == 7)
                        life -= 10;
                    //服饰购买和激活
                    life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                    // Either nv1 buff timer being positive adds four tenths of buff_gongjiadd.
                    if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                        life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
            }

            else
            if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
            {
                // The block here uses a lighter shake of (1, 2.5). The return skips the reaction
                // and the death check.
                Houzifangyu();
                dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                if (nv1.GetComponent<caozuo_nv1>().enabled == true)
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2.5f);
                return;
            }

            else
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                // A plain hit with caozuo_nv1 enabled counts in the combo and shakes with (1,
                // 2.5).
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2.5f);
                dajitexiao(texiao2, 0f, 0f, -55f, 1f);
                // Random.Range(0, 10) > 6 passes on 7 to 9, a 30% chance.
                if (Random.Range(0, 10) > 6)
                {
                    dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                }
                // This is the same reduced ladder as the first case.
                life -= 6f;
                if (zhuangtai.pingjia == 3)
                    life -= 1;
                else if (zhuangtai.pingjia == 4)
                    life -= 2f;
                else if (zhuangtai.pingjia == 5)
                    life -= 4f;
                else if (zhuangtai.pingjia == 6)
                    life -= 7f;
                else if (zhuangtai.pingjia == 7)
                    life -= 10f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    life -= zhuangtai.buff_gongjiadd * 0.4f;
                // Time.timeScale 0.9 on a plain, counted qigong hit.
                Time.timeScale = 0.9f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qigong_nv1");
            }
            else
            {
                // With caozuo_nv1 disabled, the entering object is destroyed for either name and
                // only 0.5 life is taken.
                Destroy(other.gameObject);
                dajitexiao(texiao2, 0f, 0f, -55f, 1f);
                // The disabled path has no reaction, because the block that follows also tests
                // caozuo_nv1.
                life -= 0.5f;
            }
            //特效
            //判定
            //特效坐标更改
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                //判定
                //特效坐标更改
                if (GetComponent<CharacterController>().isGrounded)
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                        Houzihit1();
                    else
                    {
                        // Grounded, non-landing: y 2, then Random.Range(0, 10) > 5 (6 to 9, 40%)
                        // gives Houzihit1 and the rest Houzihit2. Grounded landing gives
                        // Houzihit1.
                        y = 2f;
                        // The 40/60 split uses the > 5 test, so Houzihit2 is the more likely call.
                        if (Random.Range(0, 10) > 5)
                            Houzihit1();
                        else
                            Houzihit2();
                    }
                else
                {
                    // Airborne: y -2.5 and z 2.3, then a 40% Houzihit6 or 60% Houzihit7.
                    y = -2.5f;
                    z = 2.3f;
                    if (Random.Range(0, 10) > 5)
                        Houzihit6();
                    else
                        Houzihit7();
                }

                // The qigong hit sound plays only here, so a disabled caozuo_nv1 gives a silent
                // hit.
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
        }
        else
        //女杖1
        if (other.gameObject.name == "qishou1(Clone)" && tmpd3)
        {
            // qishou1 follows the qigong pattern with a full-size ladder and fire effects.
            tmpd3 = false;
            tm3 = 0;
            // PersonAttack_nv1.dazhong is set for qishou1, while the qigong branch above does not
            // touch it.
            PersonAttack_nv1.dazhong = true;
            // mintime3 0.5.
            mintime3 = 0.5f;
            y = 0;
            z = 0.3f;
            // The usual guard pair. The reaction at the end runs after this case as well.
            if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
            {
                // huotexiao and the hit sound play in the first case even with caozuo_nv1
                // disabled.
                dajitexiao(huotexiao, 0f, 0f, -20f, 1.5f);
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                if (nv1.GetComponent<caozuo_nv1>().enabled == true)
                {
                    // Base 20 with the full ladder (2.5 to 25) and gongjiadd_nv1 * 0.5. Example:
                    // pingjia 4 and gongjiadd_nv1 8 give 20 + 5 + 4 = 29.
                    life -= 20f;
                    if (zhuangtai.pingjia == 3)
                        life -= 2.5f;
                    else if (zhuangtai.pingjia == 4)
                        life -= 5f;
                    else if (zhuangtai.pingjia == 5)
                        life -= 10f;
                    else if (zhuangtai.pingjia == 6)
                        life -= 17.5f;
                    else if (zhuangtai.pingjia == 7)
                        life -= 25f;
                    //服饰购买和激活
                    life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                        life -= zhuangtai.buff_gongjiadd;
                }
            }

            else
            if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
            {
                Houzifangyu();
                dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                if (nv1.GetComponent<caozuo_nv1>().enabled == true)
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                return;
            }

            else
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
                if (Random.Range(0, 10) > 5)
                {
                    dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
                life -= 20f;
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    life -= zhuangtai.buff_gongjiadd;
                // A plain, counted qishou1 hit sets FenggongziAnimation.huoshaotime to 0.6 and
                // bingdongtime to 1 with bingdongpd 0. The ice branches below set the mirror
                // fields.
                gameObject.GetComponent<FenggongziAnimation>().huoshaotime = 0.6f;
                gameObject.GetComponent<FenggongziAnimation>().bingdongtime = 1f;
                gameObject.GetComponent<FenggongziAnimation>().bingdongpd = 0f;
                // Time.timeScale 0.8 on this path.
                Time.timeScale = 0.8f;
                zhuangtai.nuqi_nv1++;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou1_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                // With caozuo_nv1 disabled only huotexiao and 0.5 life apply.
                dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            //特效
            //判定
            //特效坐标更改
            if (Random.Range(0, 10) >= 0 )
                if (GetComponent<CharacterController>().isGrounded)
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                        Houzihit1();
                    else
                    {
                        // Every unblocked qishou1 contact reacts, whatever caozuo_nv1 says.
                        // Grounded landing gives Houzihit1; other grounded hits set y 2 and z 5.3
                        // and call Houzihit3.
                        y = 2f;
                        z = 5.3f;
                        Houzihit3();
                    }
                else
                {
                    // Airborne: y -1.5, z 5.3, then 40% Houzihit6 or 60% Houzihit7.
                    y = -1.5f;
                    z = 5.3f;
                    if (Random.Range(0, 10) > 5)
                        Houzihit6();
                    else
                        Houzihit7();
                }
        }
        else
        //女杖2
        if (other.gameObject.name == "qishou2" && tmpd3)
        {
            // qishou2 has no (Clone) suffix in its name test, unlike qishou1.
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            // mintime3 is 0.5 while nv1's bingwu animation is playing and 0.15 otherwise.
            if (nv1.GetComponent<Animation>().IsPlaying("bingwu"))
                mintime3 = 0.5f;
            else
                mintime3 = 0.15f;
            y = 0;
            z = 0.3f;
            // The usual guard pair; the reaction at the end also runs after this first case.
            if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
            {
                // bingtexiao plays in the first case even when caozuo_nv1 is disabled.
                dajitexiao(bingtexiao, 0f, 0f, -20f, 1.5f);
                if (nv1.GetComponent<caozuo_nv1>().enabled == true)
                {
                    // Base 10 with the full ladder and gongjiadd_nv1 * 0.5.
                    life -= 10f;
                    if (zhuangtai.pingjia == 3)
                        life -= 2.5f;
                    else if (zhuangtai.pingjia == 4)
                        life -= 5f;
                    else if (zhuangtai.pingjia == 5)
                        life -= 10f;
                    else if (zhuangtai.pingjia == 6)
                        life -= 17.5f;
                    else if (zhuangtai.pingjia == 7)
                        life -= 25f;
                    //服饰购买和激活
                    life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                        life -= zhuangtai.buff_gongjiadd;
                }
                // In the first case the hit sound plays whatever caozuo_nv1 says.
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }

            else
            if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
            {
                Houzifangyu();
                dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                if (nv1.GetComponent<caozuo_nv1>().enabled == true)
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                return;
            }

            else
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                life -= 10f;
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    life -= zhuangtai.buff_gongjiadd;
                // A counted ice hit sets bingdongtime 0.6 and resets the fire fields: huoshaotime
                // 1, huoshaopd 0.
                gameObject.GetComponent<FenggongziAnimation>().bingdongtime = 0.6f;
                gameObject.GetComponent<FenggongziAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<FenggongziAnimation>().huoshaopd = 0f;
                MouseLookcc.layuan = true;
                // layuanfx is ten times bingwu's time: at 0.25 it is 2.5.
                MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["bingwu"].time * 10;
                zhuangtai.nuqi_nv1++;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou2_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                // The disabled path takes 0.5 life.
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            //特效
            //判定
            //特效坐标更改
            if (Random.Range(0, 10) >= 0)
                if (GetComponent<CharacterController>().isGrounded)
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                        Houzihit1();
                    else
                    {
                        // Grounded, non-landing: y 2 and a slightly negative z of -0.05 before
                        // Houzihit3.
                        y = 2f;
                        z = -0.05f;
                        Houzihit3();
                    }
                else
                {
                    // Airborne: y -1.5, z -0.05, then 40% Houzihit6 or 60% Houzihit7.
                    y = -1.5f;
                    z = -0.05f;
                    if (Random.Range(0, 10) > 5)
                        Houzihit6();
                    else
                        Houzihit7();
                }
        }
        else
        //女杖大招
        if (other.gameObject.name == "bing1(Clone)" && tmpd3)
        {
            // bing1 has no guard test. Damage depends only on caozuo_nv1, and tmpd3 is cleared
            // after the damage, further down.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                // Base 20 with the full ladder and gongjiadd_nv1 * 0.5.
                life -= 20f;
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    life -= zhuangtai.buff_gongjiadd;
                Time.timeScale = 0.9f;
                // These are the same ice fields as qishou2: bingdongtime 0.6, huoshaotime 1,
                // huoshaopd 0.
                gameObject.GetComponent<FenggongziAnimation>().bingdongtime = 0.6f;
                gameObject.GetComponent<FenggongziAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<FenggongziAnimation>().huoshaopd = 0f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                // nuqi_nv1 gains 2 on a counted bing1 hit.
                zhuangtai.nuqi_nv1 += 2f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "bing1_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                // The disabled path shows bingtexiao and takes 0.5 life.
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }

            // The gate is cleared after the damage; mintime3 is 0.5.
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0;
            z = 0.3f;
            //特效
            //判定
            //特效坐标更改
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                // The bing1 reaction needs caozuo_nv1 enabled and state other than yunxuan.
                if (Random.Range(0, 10) >= 0)
                    if (state != Hero_Hit.yunxuan)
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            // Grounded: y 1.2 and a launch.
                            y = 1.2f;
                            Houzihitfukong();
                        }
                        else
                        {
                            // Airborne: y -3.5, z 5.3, then 40% Houzihit6 or 60% Houzihit7.
                            y = -3.5f;
                            z = 5.3f;
                            if (Random.Range(0, 10) > 5)
                                Houzihit6();
                            else
                                Houzihit7();
                        }
            }
        }
        else
        //女杖大招冻结
        if (other.gameObject.name == "bing2(Clone)" && tmpd3)
        {
            // bing2 has a full guard pair and mintime3 0.6.
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.6f;
            y = 0;
            z = 0.3f;
            if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
            {
                dajitexiao(bingtexiao, 0f, 0f, -20f, 1.5f);
                if (nv1.GetComponent<caozuo_nv1>().enabled == true)
                {
                    // Base 30 with the full ladder in the first case, needing caozuo_nv1 enabled.
                    life -= 30f;
                    if (zhuangtai.pingjia == 3)
                        life -= 2.5f;
                    else if (zhuangtai.pingjia == 4)
                        life -= 5f;
                    else if (zhuangtai.pingjia == 5)
                        life -= 10f;
                    else if (zhuangtai.pingjia == 6)
                        life -= 17.5f;
                    else if (zhuangtai.pingjia == 7)
                        life -= 25f;
                    //服饰购买和激活
                    life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                        life -= zhuangtai.buff_gongjiadd;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }

            else
            if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
            {
                Houzifangyu();
                dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                if (nv1.GetComponent<caozuo_nv1>().enabled == true)
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                return;
            }

            else
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                life -= 30f;
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    life -= zhuangtai.buff_gongjiadd;
                Time.timeScale = 0.9f;
                // A counted bing2 hit sets bingdongtime 0.5 with the fire fields reset.
                gameObject.GetComponent<FenggongziAnimation>().bingdongtime = 0.5f;
                gameObject.GetComponent<FenggongziAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<FenggongziAnimation>().huoshaopd = 0f;
                // nuqi_nv1 gains 0.5 on this path.
                zhuangtai.nuqi_nv1 += .5f;
                // Scored at 0.5 under bing2_nv1.
                wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "bing2_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }

            //特效
            //判定
            //特效坐标更改
            if (Random.Range(0, 10) >= 0)
                if (GetComponent<CharacterController>().isGrounded)
                {
                    // Grounded: z 1, then 40% Houzihit1 or 60% Houzihit2, with no landing test.
                    z = 1f;
                    if (Random.Range(0, 10) > 5)
                        Houzihit1();
                    else
                        Houzihit2();
                }
                else
                {
                    // Airborne: y -3.5, z 1, then 40% Houzihit6 or 60% Houzihit7.
                    y = -3.5f;
                    z = 1f;
                    if (Random.Range(0, 10) > 5)
                        Houzihit6();
                    else
                        Houzihit7();
                }
        }
        else
        //减速
        if (other.gameObject.name == "bing2jiansu" && tmpd3)
        {
            // bing2jiansu does no damage and has no guard test. It increments lianji even when
            // caozuo_nv1 is disabled.
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1f;
            dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
            // bingdongtime 0.1 with the fire fields reset, on every accepted contact.
            gameObject.GetComponent<FenggongziAnimation>().bingdongtime = 0.1f;
            gameObject.GetComponent<FenggongziAnimation>().huoshaotime = 1f;
            gameObject.GetComponent<FenggongziAnimation>().huoshaopd = 0f;
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            // mintime3 0.7 is the longest in the nv1 chain.
            mintime3 = 0.7f;
            y = 0;
            // z 0 and y 0; no reaction method is called.
            z = 0f;
        }
        else
                        //女杖3
        if (other.gameObject.name == "bing3(Clone)" && tmpd3)
        {
            // bing3 has no guard test; its damage needs caozuo_nv1 enabled.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                // Base 100, the largest in the nv1 chain, plus the full ladder. With pingjia 7 and
                // gongjiadd_nv1 0 one hit takes 125.
                life -= 100f;
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    life -= zhuangtai.buff_gongjiadd;
                Time.timeScale = 0.8f;
                gameObject.GetComponent<FenggongziAnimation>().bingdongtime = 0.4f;
                gameObject.GetComponent<FenggongziAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<FenggongziAnimation>().huoshaopd = 0f;
                // A strong shake of (3.5, 8) on a counted bing3 hit.
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 8f);
                // nuqi_nv1 gains 5, scored at weight 4 under bing3_nv1.
                zhuangtai.nuqi_nv1 += 5;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(4f, "bing3_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }

            // The gate is cleared after the damage; mintime3 is 0.3.
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.3f;
            y = 0;
            z = 0.3f;
            // The reaction needs only state other than yunxuan; caozuo_nv1 is not tested here.
            if(state != Hero_Hit.yunxuan&&Random.Range(0, 10) >= 0)
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        // Grounded and airborne both set z to 8 and call Houzihit10, so the ground
                        // test does not change the result.
                        z = 8f;
                        Houzihit10();
                    }
                    else
                    {
                        z = 8f;
                        Houzihit10();
                    }
        }
        else
        //女杖火焰1
        if (other.gameObject.name == "huo1(Clone)" && tmpd3)
        {
            // huo1 has no guard test; the counted path needs caozuo_nv1 enabled.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
                life -= 20;
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    life -= zhuangtai.buff_gongjiadd;
                Time.timeScale = 0.9f;
                // A counted huo1 hit sets huoshaotime 0.6 and resets the ice fields: bingdongtime
                // 1, bingdongpd 0.
                gameObject.GetComponent<FenggongziAnimation>().huoshaotime = 0.6f;
                gameObject.GetComponent<FenggongziAnimation>().bingdongtime = 1f;
                gameObject.GetComponent<FenggongziAnimation>().bingdongpd = 0f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -2f;
                // nuqi_nv1 gains 1, scored at weight 2 under huo1_nv1.
                zhuangtai.nuqi_nv1++;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "huo1_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }

            // The gate is cleared after the damage; mintime3 is 0.5.
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0;
            z = 0.3f;
            // The reaction needs state other than yunxuan and caozuo_nv1 enabled.
            if (state != Hero_Hit.yunxuan&&nv1.GetComponent<caozuo_nv1>().enabled == true)
                if (Random.Range(0, 10) >= 0)
                {
                    // y 3.5 and z 1.3, then 40% Houzihit6 or 60% Houzihit7, whatever the ground
                    // state.
                    y = 3.5f;
                    z = 1.3f;
                    if (Random.Range(0, 10) > 5)
                        Houzihit6();
                    else
                        Houzihit7();
                }
        }
        else
        //女杖火焰2
        if (other.gameObject.name == "huo2(Clone)" && tmpd3)
        {
            // huo2 clears tmpd3 but does not set PersonAttack_nv1.dazhong.
            tmpd3 = false;
            tm3 = 0;
            mintime3 = 0.5f;
            y = 0;
            z = 0.3f;
            // In the attacking-or-yunxuan case huo2 takes 60 plus the full ladder without testing
            // caozuo_nv1. huo3 does the same; qishou1, qishou2 and bing2 test it.
            if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
            {
                dajitexiao(huotexiao, 0f, 0f, -20f, 1.5f);
                // Base 60 in the first case. With pingjia 5 and gongjiadd_nv1 4 the total is 60 +
                // 10 + 2 = 72.
                life -= 60;
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    life -= zhuangtai.buff_gongjiadd;
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }

            else
            if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
            {
                Houzifangyu();
                dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                if (nv1.GetComponent<caozuo_nv1>().enabled == true)
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                return;
            }

            else
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
                life -= 60;
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    life -= zhuangtai.buff_gongjiadd;
                // A counted plain hit sets huoshaotime 0.3 with the ice fields reset.
                gameObject.GetComponent<FenggongziAnimation>().huoshaotime = 0.3f;
                gameObject.GetComponent<FenggongziAnimation>().bingdongtime = 1f;
                gameObject.GetComponent<FenggongziAnimation>().bingdongpd = 0f;
                zhuangtai.nuqi_nv1++;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "huo2_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }

            //特效
            //判定
            //特效坐标更改
            if (Random.Range(0, 10) >= 0)
                if (GetComponent<CharacterController>().isGrounded)
                {
                    // Every unblocked huo2 contact reacts. Grounded: z 5 and 40% Houzihit3 or 60%
                    // Houzihit10.
                    z = 5f;
                    // The split uses Random.Range(0, 10) > 5, 6 to 9, so Houzihit10 is the more
                    // likely call.
                    if (Random.Range(0, 10) > 5)
                        Houzihit3();
                    else
                        Houzihit10();
                }
                else
                {
                    // Airborne: y -3.5, z 7, then 40% Houzihit6 or 60% Houzihit7.
                    y = -3.5f;
                    z = 7f;
                    if (Random.Range(0, 10) > 5)
                        Houzihit6();
                    else
                        Houzihit7();
                }
        }
        else
        //女杖火焰3
        if (other.gameObject.name == "huo3" && tmpd3)
        {
            // huo3 has no (Clone) suffix in its name test. It sets the dazhong static and mintime3
            // 0.3.
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.3f;
            y = 0;
            z = 0.3f;
            if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
            {
                dajitexiao(huotexiao, 0f, 0f, -20f, 1.5f);
                // Base 20 in the first case, without a caozuo_nv1 test.
                life -= 20;
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    life -= zhuangtai.buff_gongjiadd;
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }

            else
            if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
            {
                Houzifangyu();
                dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                if (nv1.GetComponent<caozuo_nv1>().enabled == true)
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                return;
            }

            else
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
                life -= 20;
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    life -= zhuangtai.buff_gongjiadd;
                // A counted huo3 hit sets the short huoshaotime of 0.1 with the ice fields reset.
                gameObject.GetComponent<FenggongziAnimation>().huoshaotime = 0.1f;
                gameObject.GetComponent<FenggongziAnimation>().bingdongtime = 1f;
                gameObject.GetComponent<FenggongziAnimation>().bingdongpd = 0f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 5f);
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                // Shake (2, 5), a camera pull of 2, and Time.timeScale 0.7 on this path.
                Time.timeScale = 0.7f;
                zhuangtai.nuqi_nv1 += .5f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f, "huo3_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }

            //特效
            //判定
            //特效坐标更改
            if (Random.Range(0, 10) >= 0)
                if (GetComponent<CharacterController>().isGrounded)
                {
                    // Every unblocked huo3 contact reacts. Grounded: z 5 and 40% Houzihit3 or 60%
                    // Houzihit2.
                    z = 5f;
                    if (Random.Range(0, 10) > 5)
                        Houzihit3();
                    else
                        Houzihit2();
                }
                else
                {
                    // Airborne: y -3.5, z 7, then 40% Houzihit6 or 60% Houzihit7.
                    y = -3.5f;
                    z = 7f;
                    if (Random.Range(0, 10) > 5)
                        Houzihit6();
                    else
                        Houzihit7();
                }
        }
        else
        //女杖火焰大招
        if (other.gameObject.name == "dazhao1(Clone)" && tmpd3)
        {
            // nuqi_nv1 is set to 0 on contact, before the caozuo_nv1 test, so it also happens on
            // the disabled path.
            zhuangtai.nuqi_nv1 = 0;
            // dazhao1 has no guard test; the damage needs caozuo_nv1 enabled.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                // This fire-named hit draws bingtexiao and sets the ice fields: bingdongtime 0.9,
                // huoshaotime 1, huoshaopd 0.
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                life -= 30f;
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    life -= zhuangtai.buff_gongjiadd;
                Time.timeScale = 0.9f;
                gameObject.GetComponent<FenggongziAnimation>().bingdongtime = 0.9f;
                gameObject.GetComponent<FenggongziAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<FenggongziAnimation>().huoshaopd = 0f;
                // The third Shake argument follows binghuodazhao's time plus 1: at time 2 it is 3.
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, nv1.GetComponent<Animation>()["binghuodazhao"].time + 1);
                MouseLookcc.layuan = true;
                // layuanfx is binghuodazhao's time minus 1.5: at time 2 it is 0.5, and before 1.5
                // it is negative.
                MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["binghuodazhao"].time - 1.5f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "dazhao_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            // The gate is cleared after the damage; mintime3 is 0.5.
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0;
            // z starts at 0.05; each reaction path below sets its own.
            z = 0.05f;
            //特效
            //判定
            //特效坐标更改
            if (Random.Range(0, 10) >= 0)
                if (GetComponent<CharacterController>().isGrounded)
                {
                    // Every dazhao1 contact reacts, whatever caozuo_nv1 says. Grounded: z 0, then
                    // 40% Houzihit1 or 60% Houzihit2.
                    z = 0f;
                    if (Random.Range(0, 10) > 5)
                        Houzihit1();
                    else
                        Houzihit2();
                }
                else
                {
                    // Airborne: y -3.5, z 1, then 40% Houzihit6 or 60% Houzihit7.
                    y = -3.5f;
                    z = 1f;
                    if (Random.Range(0, 10) > 5)
                        Houzihit6();
                    else
                        Houzihit7();
                }
        }
        //女剑
        if (other.gameObject.name == "jian(Clone)" && tmpd4)
        {
            // nuqi_nv2 gains 1 and the jian object is destroyed before the guard test, so a
            // blocked jian still adds to the meter and is removed.
            zhuangtai.nuqi_nv2++;
            // Removing the entering object here means a given jian object is handled once.
            Destroy(other.gameObject);
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            // mintime4 0.05 is the shortest gate time in this method, shared with shengsuocc.
            mintime4 = 0.05f;
            y = 0;
            z = 0.3f;
            // The usual guard pair; the reaction at the end also runs after this first case.
            if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
            {
                dajitexiao(gongtexiao, 0f, 0f, -20f, 1.5f);
                if (nv2.GetComponent<caozuo_nv2>().enabled == true)
                {
                    // jian uses the reduced ladder: base 8, pingjia 3 to 7 add 1, 2, 4, 7 or 10,
                    // plus gongjiadd_nv2 * 0.2 and buff_gongjiadd * 0.4.
                    life -= 8f;
                    // Example: pingjia 7, gongjiadd_nv2 10 and no buff give 8 + 10 + 2 = 20.
                    if (zhuangtai.pingjia == 3)
                        life -= 1;
                    else if (zhuangtai.pingjia == 4)
                        life -= 2;
                    else if (zhuangtai.pingjia == 5)
                        life -= 4;
                    else if (zhuangtai.pingjia == 6)
                        life -= 7;
                    else if (zhuangtai.pingjia == 7)
                        life -= 10;
                    //服饰购买和激活
                    life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                    // Either nv2 buff timer being positive adds four tenths of buff_gongjiadd.
                    if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }

            else
            if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
            {
                Houzifangyu();
                dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                if (nv2.GetComponent<caozuo_nv2>().enabled == true)
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                return;
            }

            else
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                // A plain, counted jian hit shakes with (1.5, 2).
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 2f);
                dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                // Random.Range(0, 10) > 6 passes on 7 to 9, a 30% chance for the blood effects.
                if (Random.Range(0, 10) > 6)
                {
                    dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                }
                life -= 8f;
                if (zhuangtai.pingjia == 3)
                    life -= 1;
                else if (zhuangtai.pingjia == 4)
                    life -= 2;
                else if (zhuangtai.pingjia == 5)
                    life -= 4;
                else if (zhuangtai.pingjia == 6)
                    life -= 7;
                else if (zhuangtai.pingjia == 7)
                    life -= 10;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    life -= zhuangtai.buff_gongjiadd * 0.4f;
                // jian works as a ring: the current slot is activated with its jianxiaoshi
                // showtime reset to 0, and jiannum advances.
                jian[jiannum].active = true;
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                // jiannum wraps from 11 back to 0, so the ring cycles through twelve slots and the
                // jian array needs at least 12 entries.
                if (jiannum == 11)
                    jiannum = 0;
                else
                    jiannum += 1;
                // Scored at 0.6 under jian_nv2.
                wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                // The disabled path shows gongtexiao and takes 0.5 life.
                dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            //特效
            //判定
            //特效坐标更改
            if (Random.Range(0, 100) < 100 && nv2.GetComponent<caozuo_nv2>().enabled == true)
                if (GetComponent<CharacterController>().isGrounded)
                {
                    // The jian reaction needs caozuo_nv2 enabled. Grounded: z 1, then landing
                    // gives Houzihit1, otherwise 40% Houzihit1 or 60% Houzihit2.
                    z = 1f;
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                        Houzihit1();
                    else if (Random.Range(0, 10) > 5)
                        Houzihit1();
                    else
                        Houzihit2();
                }
                else
                {
                    // Airborne: y 1, z 2.3, then 40% Houzihit6 or 60% Houzihit7.
                    y = 1f;
                    z = 2.3f;
                    if (Random.Range(0, 10) > 5)
                        Houzihit6();
                    else
                        Houzihit7();
                }
        }
        else
        //女剑shengsuocc
        if (other.gameObject.name == "shengsuocc" && tmpd4 && transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
        {
            // shengsuocc counts only when this character is nv2's target_guai and is within 22
            // units of nv2. If the distance test fails, nothing runs: the object is not destroyed
            // and tmpd4 stays open.
            if (Vector3.Distance(nv2.transform.position, gameObject.transform.position) < 22)
            {
                // The static PersonAttack_nv2.shengzistop is set on a valid shengsuocc hit,
                // blocked or not.
                PersonAttack_nv2.shengzistop = true;
                // The entering object is destroyed before the guard test.
                Destroy(other.gameObject);
                tmpd4 = false;
                tm4 = 0;
                PersonAttack_nv2.dazhong = true;
                // mintime4 0.05, as for jian.
                mintime4 = 0.05f;
                y = 0;
                z = 0.3f;
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(gongtexiao, 0f, 0f, -20f, 1.5f);
                    // Base 4 with the full ladder (2.5 to 25) and gongjiadd_nv2 * 0.5, unlike
                    // jian's reduced ladder. In this first case no caozuo_nv2 test is made.
                    life -= 4f;
                    if (zhuangtai.pingjia == 3)
                        life -= 2.5f;
                    else if (zhuangtai.pingjia == 4)
                        life -= 5f;
                    else if (zhuangtai.pingjia == 5)
                        life -= 10f;
                    else if (zhuangtai.pingjia == 6)
                        life -= 17.5f;
                    else if (zhuangtai.pingjia == 7)
                        life -= 25f;
                    //服饰购买和激活
                    life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                    // The buff bonus is added in full here.
                    if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        life -= zhuangtai.buff_gongjiadd;
                    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }

                else
                if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                    if (nv2.GetComponent<caozuo_nv2>().enabled == true)
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    return;
                }

                else
                if (nv2.GetComponent<caozuo_nv2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // A plain, counted hit shakes with (1.5, 4).
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4f);
                    dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                    if (Random.Range(0, 10) > 6)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                    }
                    life -= 4f;
                    if (zhuangtai.pingjia == 3)
                        life -= 2.5f;
                    else if (zhuangtai.pingjia == 4)
                        life -= 5f;
                    else if (zhuangtai.pingjia == 5)
                        life -= 10f;
                    else if (zhuangtai.pingjia == 6)
                        life -= 17.5f;
                    else if (zhuangtai.pingjia == 7)
                        life -= 25f;
                    //服饰购买和激活
                    life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        life -= zhuangtai.buff_gongjiadd;
                    // nuqi_nv2 gains 3 on this path, scored at 0.6 under jian_nv2.
                    zhuangtai.nuqi_nv2 += 3f;
                    wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
                else
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                    life -= 0.5f;
                }
                //特效
                //判定
                //特效坐标更改
                if (Random.Range(0, 10) >= 0)
                    if (GetComponent<CharacterController>().isGrounded)
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                            Houzihit1();
                        else
                        {
                            // Grounded, non-landing: y 2, then 40% Houzihit1 or 60% Houzihit2.
                            // Landing gives Houzihit1. These reactions run whatever caozuo_nv2
                            // says.
                            y = 2f;
                            if (Random.Range(0, 10) > 5)
                                Houzihit1();
                            else
                                Houzihit2();
                        }
                    else
                    {
                        // Airborne: y -1, z 2.3, then 40% Houzihit6 or 60% Houzihit7.
                        y = -1f;
                        z = 2.3f;
                        if (Random.Range(0, 10) > 5)
                            Houzihit6();
                        else
                            Houzihit7();
                    }
            }
        }
        else
        //女剑2
        if ((other.gameObject.name == "jian_huali1(Clone)" && tmpd4) || (other.gameObject.name == "jian_konghuali1(Clone)" && tmpd4))
        {
            // Either jian_huali1 or jian_konghuali1 runs this branch; neither is destroyed here.
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            // mintime4 0.1 with z 1.
            mintime4 = 0.1f;
            y = 0;
            z = 1f;
            // The usual guard pair. The block shake here is (1, 2).
            if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
            {
                dajitexiao(gongtexiao, 0f, 0f, -20f, 1.5f);
                // Base 10 with the full ladder in the first case, without a caozuo_nv2 test.
                life -= 10f;
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    life -= zhuangtai.buff_gongjiadd;
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }

            else
            if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
            {
                Houzifangyu();
                dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                if (nv2.GetComponent<caozuo_nv2>().enabled == true)
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2f);
                return;
            }

            else
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2f);
                // On a counted plain hit, gongtexiao and both blood effects appear together only
                // on a 30% roll.
                if (Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                    dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                }
                life -= 10f;
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    life -= zhuangtai.buff_gongjiadd;
                // The twelve-slot jian ring advances here too.
                jian[jiannum].active = true;
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                if (jiannum == 11)
                    jiannum = 0;
                else
                    jiannum += 1;
                // nuqi_nv2 gains 1, scored at 0.5 under huali_nv2.
                zhuangtai.nuqi_nv2++;
                wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f, "huali_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                // The disabled path shows gongtexiao on 30% of hits and takes 0.5 life.
                if (Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                }
                life -= 0.5f;
            }
            //特效
            //判定
            //特效坐标更改
            if (Random.Range(0, 100) < 10 && Random.Range(0, 10) >= 0)
                if (GetComponent<CharacterController>().isGrounded)
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                        Houzihit1();
                    else if (Random.Range(0, 10) > 5)
                        Houzihit1();
                    else
                        Houzihit2();
                else
                {
                    // Airborne reaction: z 4 and y -2. The whole reaction block runs only on a 10%
                    // roll (Random.Range(0, 100) < 10), whatever caozuo_nv2 says.
                    z = 4f;
                    y = -2f;
                    if (Random.Range(0, 10) > 5)
                        Houzihit6();
                    else
                        Houzihit7();
                }
        }
        else
        //女剑3
        if ((other.gameObject.name == "jian_zhongji(Clone)" && tmpd4) || (other.gameObject.name == "jian_zhongji1(Clone)" && tmpd4))
        {
            // jian_zhongji and jian_zhongji1 have no guard test. Their damage depends only on
            // caozuo_nv2, and tmpd4 is cleared after it.
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MouseLookcc.layuan = true;
                // A fixed camera pull of 2.
                MouseLookcc.layuanfx = 2;
                dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                if (Random.Range(0, 10) > 5)
                {
                    dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                    // chuxue is called only when this character is grounded.
                    if (GetComponent<CharacterController>().isGrounded)
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
                // Base 35 with the full ladder and gongjiadd_nv2 * 0.5.
                life -= 35f;
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    life -= zhuangtai.buff_gongjiadd;
                // This is the same 40% bleed top-up as the melee preludes, applied after the
                // damage.
                if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
                    BleedBehavior.BloodAmount += 0.5f;
                BleedBehavior.minBloodAmount = 0f;
                // nuqi_nv2 gains 5.
                zhuangtai.nuqi_nv2 += 5f;
                // Scored at weight 3 under zhongji_nv2.
                wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            // The gate is cleared after the damage; mintime4 is 0.3.
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.3f;
            y = 0;
            // z starts at 6 for the reactions below.
            z = 6f;
            // Reactions need caozuo_nv2 enabled, state other than yunxuan and a 30% roll, and then
            // split by name: jian_zhongji reacts by ground state, while jian_zhongji1 always
            // launches.
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
                if (state != Hero_Hit.yunxuan)
                    //特效
                    //判定
                    //特效坐标更改
                    if (Random.Range(0, 100) < 30)
                        if (other.gameObject.name == "jian_zhongji(Clone)")
                            if (GetComponent<CharacterController>().isGrounded)
                                if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                                    Houzihit1();
                                else if (Random.Range(0, 10) > 5)
                                    Houzihit1();
                                else
                                    Houzihit2();
                            else
                            {
                                // Airborne jian_zhongji raises z from 6 to 9 with y -2.
                                z = 9f;
                                y = -2f;
                                if (Random.Range(0, 10) > 5)
                                    Houzihit6();
                                else
                                    Houzihit7();
                            }
                        else
                        if (other.gameObject.name == "jian_zhongji1(Clone)")
                        {
                            // jian_zhongji1 sets z to 0.2 and y to 1 before Houzihitfukong.
                            z = 0.2f;
                            y = 1f;
                            Houzihitfukong();
                        }
        }
        else
        //女剑4
        if (other.gameObject.name == "jian_huali2(Clone)" && tmpd4)
        {
            // jian_huali2 deals no damage. It removes the entering object, clears tmpd4 with
            // mintime4 0.1, and activates jian_dingshen, whose contacts are handled by the branch
            // below.
            Destroy(other.gameObject);
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.1f;
            // SetActiveRecursively(true) activates jian_dingshen together with all of its
            // children.
            jian_dingshen.SetActiveRecursively(true);
        }
        else
        //女剑5
        if (other.gameObject.name == "jian_dingshen" && tmpd_nv2dingshen && life > 0)
        {
            // jian_dingshen has its own flag tmpd_nv2dingshen and mintime_nv2dingshen, so it can
            // hit while tmpd4 is closed. It only counts while life is above 0.
            tmpd_nv2dingshen = false;
            tm_nv2dingshen = 0;
            PersonAttack_nv2.dazhong = true;
            // mintime_nv2dingshen is 0.15.
            mintime_nv2dingshen = 0.15f;
            y = 0;
            z = 0f;
            // The usual guard pair; the reaction at the end also runs after this first case.
            if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.yunxuan)
            {
                dajitexiao(gongtexiao, 0f, 0f, -20f, 1.5f);
                // A flat 4 damage, with no pingjia ladder or gongjiadd bonus in any case.
                life -= 4f;
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }

            else
            if (gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && gameObject.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.fangyu || state == Hero_Hit.fangyushouji)
            {
                Houzifangyu();
                dajitexiao(fangyu, 0f, 0f, -5f, 2f);//防御
                if (nv2.GetComponent<caozuo_nv2>().enabled == true)
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                return;
            }

            else
            //特效
            //判定
            //特效坐标更改
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 1f);
                // The effect rotation is an integer from 0 to 359.
                dajitexiao(gongtexiao, 0f, 0f, Random.Range(0, 360), 1f);
                if (Random.Range(0, 10) > 6)
                {
                    dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                }
                // A counted plain hit also takes a flat 4.
                life -= 4f;
                // nuqi_nv2 gains only 0.1 per hit, scored at 0.6 under suoming_nv2.
                zhuangtai.nuqi_nv2 += 0.1f;
                wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "suoming_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(gongtexiao, 0f, 0f, Random.Range(0, 360), 1f);
                // The disabled path takes 0.1 life.
                life -= 0.1f;
            }

            // This reaction has no roll or caozuo test: every unblocked jian_dingshen hit calls
            // Houzihit1, Houzihit2, Houzihit6 or Houzihit7.
            if (GetComponent<CharacterController>().isGrounded)
                if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                    Houzihit1();
                else if (Random.Range(0, 10) > 5)
                    Houzihit1();
                else
                    Houzihit2();
            else
            if (Random.Range(0, 10) > 5)
                Houzihit6();
            else
                Houzihit7();
        }
        else
        //女剑大招
        if (other.gameObject.name == "dazhao1_qy(Clone)" && tmpd4)
        {
            // dazhao1_qy has no guard test; its damage needs caozuo_nv2 enabled.
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.6f, 5f);
                // gongtexiao and the blood effects appear together on a 30% roll.
                if (Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                    dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                }
                // Base 10 with the full ladder.
                life -= 10f;
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    life -= zhuangtai.buff_gongjiadd;
                // Each counted dazhao1_qy hit advances the twelve-slot jian ring.
                jian[jiannum].active = true;
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                if (jiannum == 11)
                    jiannum = 0;
                else
                    jiannum += 1;
                wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "dazhao_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                if (Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                }
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            // The gate is cleared after the damage; mintime4 is 0.2.
            mintime4 = 0.2f;
            y = 0;
            // z 1 and y 0 are set before the reaction, which runs whatever caozuo_nv2 says.
            z = 1f;
            //特效
            //判定
            //特效坐标更改
            if (Random.Range(0, 10) >= 0)
                if (GetComponent<CharacterController>().isGrounded)
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                        Houzihit1();
                    else if (Random.Range(0, 10) > 5)
                        Houzihit1();
                    else
                        Houzihit2();
                else
                {
                    // Airborne: z 4, y -2, then 40% Houzihit6 or 60% Houzihit7.
                    z = 4f;
                    y = -2f;
                    if (Random.Range(0, 10) > 5)
                        Houzihit6();
                    else
                        Houzihit7();
                }
        }
        else
        //女剑大招2
        if (other.gameObject.name == "dazhao2(Clone)" && tmpd4)
        {
            // dazhao2 has no guard test; its damage needs caozuo_nv2 enabled.
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 7f);
                // Random.Range(0, 10) > 3 passes on 4 to 9, a 60% chance.
                if (Random.Range(0, 10) > 3)
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                    dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                }
                // Base 160 plus bonuses. With pingjia 7 and gongjiadd_nv2 0 a single hit takes
                // 185.
                life -= 160f;
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    life -= zhuangtai.buff_gongjiadd;
                jian[jiannum].active = true;
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                if (jiannum == 11)
                    jiannum = 0;
                else
                    jiannum += 1;
                wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "dazhao_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                if (Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                }
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            // The gate is cleared after the damage; mintime4 is 0.5.
            mintime4 = 0.5f;
            y = 0;
            // z 5 is set before Houzihit10, which is called on every dazhao2 contact.
            z = 5f;
            //特效
            //判定
            //特效坐标更改
            if (Random.Range(0, 10) >= 0)
                Houzihit10();
        }
        else
        //女剑草方块攻击
        if (other.gameObject.name == "qishou1cc(Clone)" && tmpd3)
        {
            // qishou1cc uses nv1's flag tmpd3 and nv1's gongjiadd and buff fields. There is no
            // guard test and no caozuo check, so every accepted hit is counted.
            tmpd3 = false;
            tm3 = 0;
            mintime3 = 0.5f;
            y = 0;
            z = 0.3f;
            // lianji is incremented on every qishou1cc contact.
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1f;
            dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
            if (Random.Range(0, 10) > 5)
            {
                dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                xueji3.GetComponent<xueji1>().chuxue(gameObject);
            }
            // Base 20 with the full ladder and gongjiadd_nv1 * 0.5.
            life -= 20f;
            if (zhuangtai.pingjia == 3)
                life -= 2.5f;
            else if (zhuangtai.pingjia == 4)
                life -= 5f;
            else if (zhuangtai.pingjia == 5)
                life -= 10f;
            else if (zhuangtai.pingjia == 6)
                life -= 17.5f;
            else if (zhuangtai.pingjia == 7)
                life -= 25f;
            //服饰购买和激活
            life -= zhuangtai.gongjiadd_nv1 * 0.5f;
            // Either nv1 buff timer being positive adds buff_gongjiadd.
            if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                life -= zhuangtai.buff_gongjiadd;
            // Time.timeScale 0.8 and +1 nuqi_nv1 on every contact, with no score call.
            Time.timeScale = 0.8f;
            zhuangtai.nuqi_nv1++;
            shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            //特效
            //判定
            //特效坐标更改
            if (Random.Range(0, 10) >= 0)
                if (GetComponent<CharacterController>().isGrounded)
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.jumpluodi)
                        Houzihit1();
                    else
                    {
                        // Grounded, non-landing: y 2, z 5.3 and Houzihit3. Landing gives
                        // Houzihit1.
                        y = 2f;
                        z = 5.3f;
                        Houzihit3();
                    }
                else
                {
                    // Airborne: y -1.5, z 5.3, then 40% Houzihit6 or 60% Houzihit7.
                    y = -1.5f;
                    z = 5.3f;
                    if (Random.Range(0, 10) > 5)
                        Houzihit6();
                    else
                        Houzihit7();
                }
        }
        //balloon攻击
        else
        if ((other.gameObject.name == "Bip01 L Toe0Nub" && tmpd4) || (other.gameObject.name == "Bip01 R Toe0Nub" && tmpd4))
        {
            // The two Toe0Nub names use tmpd4. With caozuo_nv2 enabled this block adds only the
            // ladder and gongjiadd bonus, with no base of its own; the base damage comes after it,
            // chosen by animation time.
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                dajitexiao(texiao2, 0f, 0f, -55f, 1f);
                if (Random.Range(0, 10) > 5)
                {
                    dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                    if (GetComponent<CharacterController>().isGrounded)
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
                // This is the full ladder, 2.5 to 25.
                if (zhuangtai.pingjia == 3)
                    life -= 2.5f;
                else if (zhuangtai.pingjia == 4)
                    life -= 5f;
                else if (zhuangtai.pingjia == 5)
                    life -= 10f;
                else if (zhuangtai.pingjia == 6)
                    life -= 17.5f;
                else if (zhuangtai.pingjia == 7)
                    life -= 25f;
                //服饰购买和激活
                life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                // Either nv2 buff timer adds the full buff_gongjiadd.
                if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    life -= zhuangtai.buff_gongjiadd;
                // This is the 40% bleed top-up, as in the melee preludes.
                if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
                    BleedBehavior.BloodAmount += 0.5f;
                BleedBehavior.minBloodAmount = 0f;
                // Scored at weight 3 under zhongji_nv2, the same key as jian_zhongji.
                wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }

            // The gate is cleared after the bonus; there is no guard test for these names.
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            // A kongzhong_zhongjieji time below 2.2 gives mintime4 0.25 and 15 damage; from 2.2 on
            // it gives mintime4 0.1 and 25. Example: pingjia 6 at time 2.5 takes 17.5 + 25 = 42.5
            // plus gongjiadd_nv2 * 0.5.
            if (nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f)
            {
                // The early part launches with z 0.2 and y 0.1.
                mintime4 = 0.25f;
                z = 0.2f;
                y = 0.1f;
                Houzihitfukong();
                // This damage and the launch apply even when caozuo_nv2 is disabled.
                life -= 15f;
            }
            else
            {
                // The later part launches with z 1 and y 0.22.
                mintime4 = 0.1f;
                z = 1f;
                y = 0.22f;
                Houzihitfukong();
                // 25 base damage in the later part, again without a caozuo test.
                life -= 25f;
            }
        }
        //人物死亡
        if (life <= 0 && gameObject.GetComponent<FenggongziCaozuo>().xuegongpd)
        {
            // Death needs life at or below 0 and FenggongziCaozuo.xuegongpd; with xuegongpd false
            // this call leaves the character alive. The effect scale is 0.5 when zhuangtai.red is
            // set and 1.5 otherwise, using siwang on the ground and siwangkong in the air.
            if (zhuangtai.red)
                if (GetComponent<CharacterController>().isGrounded)
                    dajitexiao(siwang, 0f, 195f, -5f, 0.5f);
                else
                    dajitexiao(siwangkong, 0f, 195f, -5f, 0.5f);
            else
            if (GetComponent<CharacterController>().isGrounded)
                dajitexiao(siwang, 0f, 195f, -5f, 1.5f);
            else
                dajitexiao(siwangkong, 0f, 195f, -5f, 1.5f);
            // jingyuan's jinghua_open target is set to the GameObject of FenggongziCaozuo.target
            // before open() is called.
            jingyuan.GetComponent<jinghua_open>().target = gameObject.GetComponent<FenggongziCaozuo>().target.gameObject;
            jingyuan.GetComponent<jinghua_open>().open();
            // guai.chouhen is reset to 0 on death.
            guai.chouhen = 0;
            // Destroy takes effect after the current update, so the object is first moved out to
            // (10000, -10000, 100000) and stays there until it is removed.
            gameObject.transform.position = new Vector3(10000f, -10000f, 100000f);
            // The 0.3 slow-down needs FenggongziCaozuo.target to be nv2, nan1, nan2 or nv1, tested
            // in that order, and that character's caozuo component to be enabled. Any other target
            // keeps the current time scale.
            if (gameObject.GetComponent<FenggongziCaozuo>().target == nv2)
            {
                if (nv2.GetComponent<caozuo_nv2>().enabled == true)
                    Time.timeScale = 0.3f;
            }
            else
            if (gameObject.GetComponent<FenggongziCaozuo>().target == nan1)
            {
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    Time.timeScale = 0.3f;
            }
            else
            if (gameObject.GetComponent<FenggongziCaozuo>().target == nan2)
            {
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                    Time.timeScale = 0.3f;
            }
            else
            if (gameObject.GetComponent<FenggongziCaozuo>().target == nv1)
            {
                if (nv1.GetComponent<caozuo_nv1>().enabled == true)
                    Time.timeScale = 0.3f;
            }
            // Destroys this character's GameObject, and this component with it.
            Destroy(gameObject);
        }
    }
}
