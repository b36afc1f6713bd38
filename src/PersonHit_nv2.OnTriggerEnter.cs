using UnityEngine;

public partial class PersonHit_nv2 : MonoBehaviour
{
    /// <summary>
    /// The checks run in a fixed order. The first three guards block everything. The standalone
    /// jianpengzhuang block sits between them and the state and wuditime guards of the main chain,
    /// so only the first three guards can stop a jianpengzhuang contact. Moving that block into the
    /// chain, or moving it below the later guards, would change when it lands.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // A contact is ignored only when PersonAnimation_nv2 is in attack and PersonAttack_nv2 is
        // in zhengtuo at the same moment; either state on its own does not stop it. Both
        // components are fetched from this GameObject on every call, and the same is true of
        // caozuo_nv2, CharacterController and Animation further down, so all of them must be
        // present on the character.
        if (gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack
            && gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhengtuo)
        {
            return;
        }
        // Once zhuangtai.life_nv2 has reached zero or gone negative, nothing below runs. For
        // example, life 5 hit for 36 drops to -31, and from then on no damage, reaction, effect or
        // camera shake follows any contact.
        if (zhuangtai.life_nv2 <= 0)
        {
            return;

        }
        // The class's own Hero_Hit state blocks contacts while it is zhanbai1, zhanbai2 or
        // zhanbai3, so a character already in one of those states takes no further damage or
        // reaction from this method.
        if (state == Hero_Hit.zhanbai1
            || state == Hero_Hit.zhanbai2
            || state == Hero_Hit.zhanbai3)
        {
            return;
        }

        // This is a separate if, not the head of the else-if chain below. A jianpengzhuang contact
        // therefore lands even during miss, kongmiss, zhongjie, shengzi_genjin, dazhao1_1,
        // dazhao1_2 or a blocking wuditime. Control then falls through to the chain, but tmpd is
        // now false and the name matches none of the branches that skip the tmpd test, so nothing
        // else fires for this contact.
        if (other.gameObject.name == "jianpengzhuang" && tmpd == true)
        {
            // Clearing tmpd shuts every tmpd-gated branch in this method until tmpd is true again.
            // A second collider entering during that time is ignored unless its name is huoqiu,
            // duci or gongjian(Clone), the only branches that do not test tmpd.
            tmpd = false;
            tm = 0;
            // dazhong is reached through the type name, so it is a static field shared by all
            // PersonAttack_nv2 instances, not a flag on this character alone.
            PersonAttack_nv2.dazhong = true;
            // mintime is set to 0.3 here and set to the same 0.3 again after the turn below, so
            // 0.3 is the value this branch leaves.
            mintime = 0.3f;
            // This block has no fangyu2 test, so blocking does not reduce jianpengzhuang damage.
            // If either buff timer is above zero, the formulas that also multiply by
            // buff_fangyuadd are used. The buffed path has no case for a disabled caozuo_nv2, so a
            // character whose caozuo_nv2 is disabled takes no damage while a buff runs.
            if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
            {
                if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                {
                    // zhuangtai.hard is the multiplier unless it equals 3, in which case 2 is
                    // used. With fangyuadd_nv2 = 1 and buff_fangyuadd = 0.5: hard 1 gives 18 × 1 ×
                    // 0.5 = 9, hard 2 gives 18, and hard 3 also gives 18.
                    if (zhuangtai.hard != 3)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 18 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                    else
                    {
                        // This is the hard == 3 case with the factor held at 2. With fangyuadd_nv2
                        // = 2 and buff_fangyuadd = 1 it subtracts 2 × 18 × 2 × 1 = 72.
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 18 * 2 * zhuangtai.buff_fangyuadd;
                    }
                }
            }
            else
            {
                // Unbuffed path. The result depends only on fangyuadd_nv2, the base 18 and the
                // capped hard factor, with no buff_fangyuadd.
                if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                {
                    if (zhuangtai.hard != 3)
                    {
                        // For example, fangyuadd_nv2 = 1 and hard = 2 subtract 36; hard = 1
                        // subtracts 18.
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 18 * zhuangtai.hard;
                    }
                    else
                    {
                        // hard 3 is capped to 2, so fangyuadd_nv2 = 1 subtracts 36 here, the same
                        // as hard 2.
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 18 * 2;
                    }
                }
                else
                {
                    // With caozuo_nv2 disabled the base falls to 1, but hard is applied without
                    // the cap. At hard 3 this subtracts 3 × fangyuadd_nv2, whereas the enabled
                    // path would use 2 for that setting.
                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1 * zhuangtai.hard;
                }
            }
            // The character turns toward the touching object itself. LookAt alone can tilt it when
            // the source is higher or lower, so the next line keeps only the yaw.
            gameObject.transform.LookAt(other.gameObject.transform);
            // Rebuilding eulerAngles with x and z at 0 leaves only the rotation about the vertical
            // axis. The character faces the source and stays upright; for instance a LookAt result
            // of (20, 90, 0) becomes (0, 90, 0).
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            // z is given 2 here, but the grounded and airborne paths below both replace it with 1,
            // so z ends at 1 either way.
            z = 2;
            // isGrounded reflects the CharacterController's last Move. A grounded character gets
            // Personhit1 and an airborne one Personhit4. z does not depend on the result here.
            if (GetComponent<CharacterController>().isGrounded)
            {
                z = 1;
                Personhit1();
            }
            else
            {
                z = 1;
                Personhit4();
            }
            // The integer overload of Random.Range never returns its upper bound, so the fourth
            // argument of this dajitexiao call is a whole number from 0 to 349 that changes with
            // each hit.
            dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1f);
            // Both xueji calls always run in this branch. Most enemy branches below make them only
            // on a random 7 in 10.
            dajitexiao(xueji1, 0, 195, -5, 1f);
            dajitexiao(xueji2, 0, 185, 0, 1f);
            // Camera.main is the first enabled camera tagged MainCamera, and it must carry a
            // CameraShake component or this line fails. This branch passes 3 and 8, more than the
            // 2.5 and 7 most enemy branches use.
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 8f);
        }



        // Start of the main chain. The first six conditions and the wuditime test only return, so
        // they act as guards in front of every name branch. The miss state protects only during
        // the first 0.2 seconds of the clip named duoshan, read from the Animation component's
        // state for that name; from 0.2 seconds on, a miss state no longer blocks hits.
        if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.miss
            && gameObject.GetComponent<Animation>()["duoshan"].time < 0.2f)
        {
            return;

        }

        else if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.kongmiss)
        {
            // kongmiss, zhongjie, shengzi_genjin, dazhao1_1 and dazhao1_2 each block every chained
            // contact for as long as PersonAttack_nv2 stays in them. There is no clip-time limit
            // like the one on miss.
            return;

        }


        else if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhongjie)
        {
            return;

        }

        else if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.shengzi_genjin)
        {
            return;
        }
        else if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dazhao1_1)
        {
            return;
        }
        else if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dazhao1_2)
        {
            return;
        }

        else if (wuditime > 0 && wuditime < 1.5f)
        {
            // Only a wuditime strictly between 0 and 1.5 blocks. A wuditime of 0.8 stops the
            // contact, while 0, a negative value, 1.5 or 2 let it through to the name branches
            // below.
            return;
        }




        else if (other.gameObject.name == "Bip001 L Hand" && tmpd == true)
        {
            // Branch for Bip001 L Hand. The touching object needs a HouziQuantou whose guai
            // carries HouziAnimation and HouziAttack. tmpd is cleared before the attack state is
            // checked, so a contact while HouziAttack is in neither attack1 nor attack2 is used up
            // with no damage and no reaction.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            // mintime starts at 0.5 and is only replaced when an attack1 reaction runs, which sets
            // 0.3. The tanfan path, attack2 (which sets 0.5 again) and an unmatched state all
            // leave 0.5.
            mintime = 0.5f;
            // If caozuo_nv2 is enabled and the attacker is itself in its hit state, the contact
            // becomes the tanfan case. No life is subtracted, dajitexiao is called three times
            // with texiao_fangyu1, time is slowed, and maincc.tanfan is set true.
            if (gameObject.GetComponent<caozuo_nv2>().enabled == true
                && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                // Time.timeScale 0.2 makes scaled game time run at a fifth of real speed, so one
                // real second moves Time.time by 0.2. Nothing in this method puts it back to 1.
                Time.timeScale = 0.2f;
                // maincc.tanfan is only ever set true in this method, never false.
                maincc.tanfan = true;
            }
            else
            {
                // attack1 uses base 6 under the same hard and buff rules as jianpengzhuang. The
                // disabled-caozuo case here subtracts fangyuadd_nv2 × 1, with no hard factor.
                if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<HouziAttack>().state == HouziAttack.Hero_Attack.attack1)
                {
                    // fangyu2 skips all damage for attack1, but the turn, mintime, z and the
                    // Personptfangyu reaction below still run.
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    // Example: fangyuadd_nv2 = 1, hard = 2, buff_fangyuadd = 0.5
                                    // subtract 6 × 2 × 0.5 = 6.
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 6 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 6 * 2 * zhuangtai.buff_fangyuadd;
                                }
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    // Unbuffed and enabled: hard 1 subtracts 6 per unit of
                                    // fangyuadd_nv2, and hard 2 subtracts 12.
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 6 * zhuangtai.hard;
                                }
                                else
                                {
                                    // hard 3 is capped to 2, so this subtracts 12 per unit of
                                    // fangyuadd_nv2.
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 6 * 2;
                                }
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    // The character turns toward guai, the object HouziQuantou points at, not
                    // toward the hand collider that entered the trigger.
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    // z is 1 for attack1 whether the character blocks, stands or is in the air.
                    z = 1;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        // While blocking, dajitexiao gets texiao_fangyu1, and Personptfangyu
                        // replaces the hit reactions. No texiao2 or xueji calls are made.
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        Personptfangyu();
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit1();
                        }
                        else
                        {
                            Personhit4();
                        }
                        // texiao2 is passed with -5 as its fourth number here, unlike the random
                        // rotation used in the jianpengzhuang block.
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        // Random.Range(0, 10) returns 0 to 9, and values 0 to 6 pass, so the two
                        // xueji calls happen on about 7 hits in 10.
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    // The shake is the same 2.5 and 7 for a block as for a hit.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7f);
                }
                else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<HouziAttack>().state == HouziAttack.Hero_Attack.attack2)
                {
                    // attack2 uses base 9. With fangyuadd_nv2 = 1 and hard = 3, the unbuffed
                    // enabled path subtracts 9 × 2 = 18.
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    // Buffed example: fangyuadd_nv2 = 1, hard = 2, buff_fangyuadd
                                    // = 0.5 subtract 9.
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 9 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 9 * 2 * zhuangtai.buff_fangyuadd;
                                }
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 9 * zhuangtai.hard;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 9 * 2;
                                }
                            }
                            else
                            {
                                // A disabled caozuo_nv2 again subtracts only fangyuadd_nv2, with
                                // no base 9 and no hard factor.
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    // As for attack1, the turn is toward the attacker's guai.
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    // attack2 sets mintime 0.5, against 0.3 for attack1.
                    mintime = 0.5f;
                    // z is 15 for a grounded hit, lowered to 12 when blocking and to 2 when
                    // airborne. The block reaction for this attack is Personzjfangyu rather than
                    // Personptfangyu.
                    z = 15;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        z = 12;
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        Personzjfangyu();
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            // A grounded attack2 hit plays Personhit2_di instead of the Personhit1
                            // used for attack1.
                            Personhit2_di();
                        }
                        else
                        {
                            z = 2;
                            // Airborne hits still use Personhit4, with z lowered to 2.
                            Personhit4();
                        }
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7f);
                }
            }
        }
        else if (other.gameObject.name == "Bip01" && tmpd == true)
        {
            // Branch for Bip01. The attacker is reached through HouziQuantou, but its guai must
            // carry BianfuAnimation and BianfuAttack. Only BianfuAttack attack3 leads to damage or
            // a reaction; any other state just uses up the contact, since tmpd is already cleared.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.4f;
            // Same tanfan test as the hand branch, checked against BianfuAnimation's hit state.
            if (GetComponent<caozuo_nv2>().enabled == true
                && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                // The slow-down to 0.2 is the same as in every other tanfan case, and it is not
                // undone here.
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
            }
            else
            {

                // attack3 uses base 5. With fangyuadd_nv2 = 1 and hard = 2, the unbuffed path
                // subtracts 10, or 10 × buff_fangyuadd while a buff timer runs.
                if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<BianfuAttack>().state == BianfuAttack.Hero_Attack.attack3)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 5 * 2 * zhuangtai.buff_fangyuadd;
                                }
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 5 * zhuangtai.hard;
                                }
                                else
                                {
                                    // hard 3 is capped to 2, so this subtracts 10 per unit of
                                    // fangyuadd_nv2.
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 5 * 2;
                                }
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    // The turn is toward guai, and only the yaw is kept.
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    // z is 15 for a grounded hit and 6 in the air. While blocking, only the
                    // texiao_fangyu1 call is made and no Person* reaction is called for this
                    // attacker.
                    z = 15;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            // A grounded hit uses Personhit2_di, the same reaction as the hand
                            // branch's attack2.
                            Personhit2_di();
                        }
                        else
                        {
                            z = 6;
                            Personhit4();
                        }
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    // The shake runs for both a block and a hit.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7f);
                }
            }
        }


        else if (other.gameObject.name == "nanyuren_qt" && tmpd == true)
        {
            // Branch for nanyuren_qt. NanyurenAnimation decides the tanfan case and NanyurenAttack
            // attack1 the damage. mintime starts at 0.5 and the attack1 path lowers it to 0.3.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.5f;
            if (GetComponent<caozuo_nv2>().enabled == true
                && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                // The tanfan case again does no damage, slows time to 0.2 and sets maincc.tanfan.
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
            }
            else
            {
                // The base here, 7.5f, is a fraction. With fangyuadd_nv2 = 1: hard 1 subtracts
                // 7.5, and hard 2 or 3 subtracts 15.
                if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NanyurenAttack>().state == NanyurenAttack.Hero_Attack.attack1)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    // Buffed example: hard = 2, buff_fangyuadd = 0.5 and
                                    // fangyuadd_nv2 = 2 subtract 2 × 7.5 × 2 × 0.5 = 15.
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 7.5f * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 7.5f * 2 * zhuangtai.buff_fangyuadd;
                                }
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 7.5f * zhuangtai.hard;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 7.5f * 2;
                                }
                            }
                            else
                            {
                                // A disabled caozuo_nv2 subtracts just fangyuadd_nv2.
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    // z is 1 for every outcome of this attack.
                    z = 1;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        // A block calls Personptfangyu, the same light block reaction as the hand
                        // branch's attack1.
                        Personptfangyu();
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit1();
                        }
                        else
                        {
                            Personhit4();
                        }
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        // The xueji pair is again left to the 7-in-10 roll.
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7f);
                }
            }
        }



        else if (other.gameObject.name == "qipao(Clone)" && tmpd == true)
        {
            // Branch for qipao(Clone). Unity appends "(Clone)" to the names of instantiated
            // copies, so only spawned copies match. There is no tanfan test and no attacker state
            // test. Setting da on the qipao component and turning off its BoxCollider stops the
            // same object from entering this trigger again.
            other.gameObject.GetComponent<qipao>().da = true;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            // Damage is applied before tmpd is cleared. Nothing between these steps reads tmpd, so
            // the order does not change the outcome. Base 12: with fangyuadd_nv2 = 1, hard 2
            // subtracts 24.
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        if (zhuangtai.hard != 3)
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                        else
                        {
                            // hard 3 with a buff: 12 × 2 × buff_fangyuadd per unit, so 12 at a
                            // buff_fangyuadd of 0.5.
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * 2 * zhuangtai.buff_fangyuadd;
                        }
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        if (zhuangtai.hard != 3)
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * 2;
                        }
                    }
                    else
                    {
                        // A disabled caozuo_nv2 subtracts fangyuadd_nv2 × 1 while unbuffed, and
                        // nothing while buffed.
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                    }
                }
            }
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            // There is no guai lookup for this object, so the character turns toward the qipao
            // object itself.
            gameObject.transform.LookAt(other.gameObject.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            // z is 2 for every outcome here: grounded, airborne or blocking.
            z = 2;
            // A block only calls dajitexiao with texiao_fangyu1 and does not call any Person*
            // reaction.
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    Personhit1();
                }
                else
                {
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, -5, 1.5f);
                // Both xueji calls run on every unblocked qipao hit; there is no random roll here.
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
            // This branch uses a shorter, stronger shake than most: 1.5 and 10.
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 10f);
        }


        else if (other.gameObject.name == "daqipao(Clone)" && tmpd == true)
        {
            // Branch for daqipao(Clone). The touching object is kept in this.daqipao and daqipaopd
            // is set true. Its BoxCollider is turned off so the same object cannot enter again.
            daqipaopd = true;
            this.daqipao = other.gameObject;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        if (zhuangtai.hard != 3)
                        {
                            // Base 15: fangyuadd_nv2 = 1, hard = 2 and buff_fangyuadd = 0.5
                            // subtract 15.
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                        else
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * 2 * zhuangtai.buff_fangyuadd;
                        }
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        if (zhuangtai.hard != 3)
                        {
                            // Unbuffed and enabled: hard 1 subtracts 15 per unit of fangyuadd_nv2,
                            // and hard 2 or 3 subtracts 30.
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * 2;
                        }
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                    }
                }
            }
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            // There is no LookAt in this branch. Only pitch and roll are cleared, so the character
            // keeps the yaw it already had.
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            // mintime is 0.7, and Personhit4 is called whether or not the character is grounded,
            // unlike most branches, which choose by ground contact. z is not assigned in this
            // branch.
            mintime = 0.7f;
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                Personhit4();
                dajitexiao(texiao2, 0, 0, -5, 1.5f);
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
            // The shake is 2.5 and 5, gentler than the enemy weapon branches.
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 5f);
        }
        else if (other.gameObject.name == "Bone07" && tmpd == true)
        {
            // Branch for Bone07. ShouweiAnimation decides the tanfan case and ShouweiAttack
            // attack1 the damage, with base 8. Unbuffed and enabled at hard 2, that is 16 ×
            // fangyuadd_nv2.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.4f;
            if (GetComponent<caozuo_nv2>().enabled == true
                && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                // Same tanfan handling as the other attackers: three texiao_fangyu1 calls, time at
                // 0.2, maincc.tanfan set, and no life change.
                maincc.tanfan = true;
            }
            else
            {

                if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ShouweiAttack>().state == ShouweiAttack.Hero_Attack.attack1)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 8 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                                }
                                else
                                {
                                    // hard 3 with a buff gives 8 × 2 × buff_fangyuadd per unit, so
                                    // 16 when buff_fangyuadd is 1.
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 8 * 2 * zhuangtai.buff_fangyuadd;
                                }
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 8 * zhuangtai.hard;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 8 * 2;
                                }
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    // attack1 here has mintime 0.3, z 1 and the light reactions: Personptfangyu,
                    // Personhit1 or Personhit4.
                    mintime = 0.3f;
                    z = 1;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        Personptfangyu();
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit1();
                        }
                        else
                        {
                            Personhit4();
                        }
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7f);
                }
            }
        }
        else if (other.gameObject.name == "Bone09" && tmpd == true)
        {
            // Branch for Bone09. ShouweilangAnimation and ShouweilangAttack attack1 apply, with
            // base 15, so hard 3 (capped to 2) subtracts 30 × fangyuadd_nv2 when unbuffed and
            // enabled.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.4f;
            if (GetComponent<caozuo_nv2>().enabled == true
                && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ShouweilangAnimation>().state == ShouweilangAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                // The tanfan case ends the branch with no damage.
                maincc.tanfan = true;
            }
            else
            {
                if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ShouweilangAttack>().state == ShouweilangAttack.Hero_Attack.attack1)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * 2 * zhuangtai.buff_fangyuadd;
                                }
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * zhuangtai.hard;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * 2;
                                }
                            }
                            else
                            {
                                // A disabled caozuo_nv2 subtracts fangyuadd_nv2 whatever the value
                                // of hard.
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    // z starts at 5 and is raised to 15 only for a grounded hit. A block or an
                    // airborne hit keeps 5.
                    z = 5;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        // A block calls no Person* reaction, only the texiao_fangyu1 call.
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            z = 15;
                            Personhit2_di();
                        }
                        else
                        {
                            Personhit4();
                        }
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    // With 4 and 12 this shake is among the strongest of the enemy-weapon
                    // branches.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 12);

                }
            }
        }
        else if (other.gameObject.name == "Point05" && tmpd == true)
        {
            // Branch for Point05. JsAnimation decides the tanfan case, and JsAttack attack1 and
            // attack2 have separate formulas and reactions. Any other JsAttack state only uses up
            // the contact.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.4f;
            if (GetComponent<caozuo_nv2>().enabled == true
                && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
            }
            else
            {

                // attack1 has base 12 with the light reactions and z 1. Unbuffed and enabled at
                // hard 1, that is 12 × fangyuadd_nv2.
                if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * 2 * zhuangtai.buff_fangyuadd;
                                }
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * zhuangtai.hard;
                                }
                                else
                                {
                                    // hard 3 is capped to 2, so this subtracts 24 per unit of
                                    // fangyuadd_nv2.
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * 2;
                                }
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    // A block here only calls dajitexiao; unlike the Houzi attack1, it does not
                    // call Personptfangyu.
                    z = 1;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit1();
                        }
                        else
                        {
                            Personhit4();
                        }
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7f);
                }
                else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2)
                {
                    // attack2 has base 22, the largest of the chained Js hits. With fangyuadd_nv2
                    // = 1, hard 3 subtracts 44 and hard 1 subtracts 22.
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 22 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 22 * 2 * zhuangtai.buff_fangyuadd;
                                }
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 22 * zhuangtai.hard;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 22 * 2;
                                }
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    // z is 16 when grounded or blocking, and 6 when airborne.
                    z = 16;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit2_di();
                        }
                        else
                        {
                            // The airborne case lowers z to 6 and plays Personhit4.
                            z = 6;
                            Personhit4();
                        }
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7f);
                }
            }
        }

        else if (other.gameObject.name == "yushou_wuqi(Clone)" && tmpd == true)
        {
            // Branch for yushou_wuqi(Clone). The spawned weapon still carries HouziQuantou, and
            // NiaorenAnimation and NiaorenAttack attack1 apply, with base 15.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.4f;
            if (GetComponent<caozuo_nv2>().enabled == true
                && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                // Even for a spawned weapon, the tanfan test reads the hit state of the Niaoren
                // attacker it points to.
                maincc.tanfan = true;
            }
            else
            {
                if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack1)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * 2 * zhuangtai.buff_fangyuadd;
                                }
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    // Unbuffed and enabled: hard 2 subtracts 30 per unit of
                                    // fangyuadd_nv2.
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * zhuangtai.hard;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * 2;
                                }
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    // z is 1 for all outcomes of this attack.
                    z = 1;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit1();
                        }
                        else
                        {
                            Personhit4();
                        }
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7f);
                }
            }
        }
        else if (other.gameObject.name == "longjuanfeng" && tmpd == true)
        {
            // Branch for longjuanfeng. It uses the same NiaorenAnimation for tanfan, but needs
            // NiaorenAttack attack2, with base 12.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.4f;
            if (GetComponent<caozuo_nv2>().enabled == true
                && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
            }
            else
            {
                // Any NiaorenAttack state other than attack2 leaves this contact used up with no
                // effect.
                if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack2)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * 2 * zhuangtai.buff_fangyuadd;
                                }
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    // Unbuffed and enabled at hard 2: 24 per unit of
                                    // fangyuadd_nv2.
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * zhuangtai.hard;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * 2;
                                }
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    // z is 3 for every outcome here: block, grounded hit or airborne hit.
                    z = 3;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit1();
                        }
                        else
                        {
                            Personhit4();
                        }
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7f);
                }
            }
        }
        else if (other.gameObject.name == "Bip01 R Foot" && tmpd == true)
        {
            // Branch for Bip01 R Foot, the same Niaoren attacker, now in attack3 with base 18. A
            // grounded hit gets Personhit2_di with z 15; an airborne one gets z 6.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.4f;
            if (GetComponent<caozuo_nv2>().enabled == true
                && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
            }
            else
            {

                // Unbuffed and enabled at hard 3, this subtracts 36 × fangyuadd_nv2.
                if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NiaorenAttack>().state == NiaorenAttack.Hero_Attack.attack3)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 18 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 18 * 2 * zhuangtai.buff_fangyuadd;
                                }
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 18 * zhuangtai.hard;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 18 * 2;
                                }
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    // z 15 also holds for a block, which only calls dajitexiao.
                    z = 15;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit2_di();
                        }
                        else
                        {
                            z = 6;
                            Personhit4();
                        }
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7f);
                }
            }
        }
        //石怪
        else if (other.gameObject.name == "wuqi_shiguai" && tmpd == true)
        {
            // Branch for wuqi_shiguai. There is no tanfan test and no attacker state test, so any
            // contact while tmpd is true hits with base 9: 18 × fangyuadd_nv2 at hard 2, unbuffed
            // and enabled.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.4f;
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        if (zhuangtai.hard != 3)
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 9 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                        else
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 9 * 2 * zhuangtai.buff_fangyuadd;
                        }
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        if (zhuangtai.hard != 3)
                        {
                            // Enabled and unbuffed: hard 1 subtracts 9 per unit of fangyuadd_nv2.
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 9 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 9 * 2;
                        }
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                    }
                }
            }
            // The turn still goes through HouziQuantou, so the weapon object needs that component
            // even though no attacker state is read.
            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            // z is 3 for every outcome.
            z = 3;
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    Personhit1();
                }
                else
                {
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, -5, 1.5f);
                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7f);
        }
        else if (other.gameObject.name == "jiguangpz(Clone)" && tmpd == true)
        {
            // Branch for jiguangpz(Clone). ShitouAnimation decides the tanfan case and
            // ShitouAttack attack2 the damage.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.4f;
            if (GetComponent<caozuo_nv2>().enabled == true
                && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
            }
            else
            {
                // The buffed formulas use base 18 and the unbuffed ones 22. With fangyuadd_nv2 =
                // 1, hard = 2 and buff_fangyuadd = 1, a buffed hit takes 36 and an unbuffed one
                // 44.
                if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ShitouAttack>().state == ShitouAttack.Hero_Attack.attack2)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 18 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 18 * 2 * zhuangtai.buff_fangyuadd;
                                }
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 22 * zhuangtai.hard;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 22 * 2;
                                }
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    // z is 12 when grounded or blocking and 6 when airborne.
                    z = 12;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit2_di();
                        }
                        else
                        {
                            z = 6;
                            Personhit4();
                        }
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7f);
                }
            }
        }
        else if (other.gameObject.name == "Bone01" && tmpd == true)
        {
            // Branch for Bone01. YsAnimation decides the tanfan case, and YsAttack attack1 and
            // attack2 both match the damage branch.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            // mintime 0.3 is set here and again after the turn.
            mintime = 0.3f;
            if (GetComponent<caozuo_nv2>().enabled == true
                && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
            }
            else
            {
                // Every enabled-caozuo formula in this branch has an extra 0.6 factor. Base 14 at
                // hard 2 gives 14 × 2 × 0.6 = 16.8 per unit of fangyuadd_nv2. The disabled case
                // has no 0.6.
                if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.attack1 || other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.attack2)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 14 * zhuangtai.hard * zhuangtai.buff_fangyuadd * 0.6f;
                                }
                                else
                                {
                                    // Buffed at hard 3: 14 × 2 × buff_fangyuadd × 0.6, which is
                                    // 8.4 when buff_fangyuadd is 0.5.
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 14 * 2 * zhuangtai.buff_fangyuadd * 0.6f;
                                }
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 14 * zhuangtai.hard * 0.6f;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 14 * 2 * 0.6f;
                                }
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    // z is 10 when grounded or blocking and 5 when airborne.
                    z = 10;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit2_di();
                        }
                        else
                        {
                            z = 5;
                            Personhit4();
                        }
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    // The shake is 3 and 8, the same as the jianpengzhuang block.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
                }
            }
        }
        else if (other.gameObject.name == "Bip01 Prop2" && tmpd == true)
        {
            // Branch for Bip01 Prop2, the same Ys attacker in attack2 only, with a small base of 3
            // × 0.6: 3.6 per unit at hard 2. mintime 0.1 and z 2.5 are the shortest values among
            // the enemy weapons.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            // mintime 0.1 is set here and again after the turn.
            mintime = 0.1f;
            if (GetComponent<caozuo_nv2>().enabled == true
                && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
            }
            else
            {
                if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.attack2)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 3 * zhuangtai.hard * zhuangtai.buff_fangyuadd * 0.6f;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 3 * 2 * zhuangtai.buff_fangyuadd * 0.6f;
                                }
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    // Unbuffed and enabled at hard 1: 3 × 1 × 0.6 = 1.8 per unit
                                    // of fangyuadd_nv2.
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 3 * zhuangtai.hard * 0.6f;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 3 * 2 * 0.6f;
                                }
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.1f;
                    z = 2.5f;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit1();
                        }
                        else
                        {
                            Personhit4();
                        }
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    // The shake is 1 and 7, the weakest among the Ys branches.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 7);
                }
            }
        }
        else if (other.gameObject.name == "dian(Clone)" && tmpd == true)
        {
            // Branch for dian(Clone), Ys attack3 with base 25 × 0.6. With fangyuadd_nv2 = 1, hard
            // 2 subtracts 30, and hard 3 also subtracts 30 because of the cap.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.1f;
            if (GetComponent<caozuo_nv2>().enabled == true
                && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
            }
            else
            {
                if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.attack3)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 25 * zhuangtai.hard * zhuangtai.buff_fangyuadd * 0.6f;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 25 * 2 * zhuangtai.buff_fangyuadd * 0.6f;
                                }
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                if (zhuangtai.hard != 3)
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 25 * zhuangtai.hard * 0.6f;
                                }
                                else
                                {
                                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 25 * 2 * 0.6f;
                                }
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.1f;
                    // z is 1.5 for every outcome. This branch makes no CameraShake call.
                    z = 1.5f;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit1();
                        }
                        else
                        {
                            Personhit4();
                        }
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                }
            }
        }
        else if (other.gameObject.name == "Bip001 Spine" && tmpd == true)
        {
            // Branch for Bip001 Spine. It goes through ZhuQuantou, not HouziQuantou, and subtracts
            // no life at all. For attack1 it only turns the character, picks a reaction and makes
            // the effect calls.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            // mintime is 0.5 before and after the attack1 test, so any ZhuAttack state leaves 0.5.
            mintime = 0.5f;
            if (other.gameObject.GetComponent<ZhuQuantou>().guai.GetComponent<ZhuAttack>().state == ZhuAttack.Hero_Attack.attack1)
            {

                gameObject.transform.LookAt(other.gameObject.GetComponent<ZhuQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.5f;
                // z is 15 for a hit and 22 for a block with Personzjfangyu. An airborne hit uses
                // Personhit2_kong instead of Personhit4.
                z = 15;
                if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                {
                    z = 22;
                    dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    Personzjfangyu();
                }
                else
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        Personhit2_di();
                    }
                    else
                    {
                        Personhit2_kong();
                    }
                    dajitexiao(texiao2, 0, 0, -5, 1.5f);
                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }
                // The shake is 2 and 12.
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 12);
            }
        }
        else if (other.gameObject.name == "zibao(Clone)" && tmpd == true)
        {
            // Branch for zibao(Clone). There is no damage and no attacker lookup; the character
            // turns toward the touching object itself. mintime is set to 1 and then to 0.5, so 0.5
            // is the value that stays.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 1;
            gameObject.transform.LookAt(other.gameObject.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.5f;
            z = 15;
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                // A block raises z from 15 to 16 and plays Personzjfangyu.
                z = 16;
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Personzjfangyu();
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    Personhit2_di();
                }
                else
                {
                    // As with Bip001 Spine, an airborne character gets Personhit2_kong.
                    Personhit2_kong();
                }
                dajitexiao(texiao2, 0, 0, -5, 1.5f);
                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 12);
        }
        //boss
        else if (other.gameObject.name == "Bip001 R Hand" && tmpd == true)
        {
            // Boss hand. This subtraction runs before the attack state is read, for any BossAttack
            // state, and is skipped only while blocking. hard has no cap here, so hard 3 subtracts
            // 15 × 3 = 45 per unit of fangyuadd_nv2 when unbuffed and enabled.
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * zhuangtai.hard;
                    }
                    else
                    {
                        // A disabled caozuo_nv2 subtracts fangyuadd_nv2 × 1.
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                    }
                }
            }
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.5f;
            // BossQuantou leads to a guai with BossAttack. attack1 adds no subtraction beyond the
            // one above.
            if (other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state == BossAttack.Hero_Attack.attack1)
            {

                gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.3f;
                // z is 18 for both a hit and a block. An airborne character also gets
                // Personhit2_di here, and its texiao2 call passes -5 as the third number instead
                // of 0.
                z = 18;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        z = 18;
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        Personzjfangyu();
                    }
                    else
                    {
                        Personhit2_di();
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                }
                else
                {
                    Personhit2_di();
                    dajitexiao(texiao2, 0, -5, -5, 1.5f);
                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }
                // The shake strength 20 is much higher than in the non-boss branches.
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 20);


            }
            else if (other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state == BossAttack.Hero_Attack.attack2
                || other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state == BossAttack.Hero_Attack.attack2_1
                || other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state == BossAttack.Hero_Attack.attack6)
            {
                // For attack2, attack2_1 and attack6, a second subtraction with base 18 follows
                // the one above. Unbuffed and enabled with hard 2 and fangyuadd_nv2 1, life drops
                // by 30 and then 36, 66 in all. These states make no block reaction and no
                // CameraShake call.
                if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 18 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                        {
                            // Unbuffed and enabled: 18 × hard, uncapped, so hard 3 adds 54 on top
                            // of the earlier 45.
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 18 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                        }
                    }
                }
                gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.3f;
                // z is 18, and both ground states call Personhit2_di.
                z = 18;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    Personhit2_di();
                    dajitexiao(texiao2, 0, 0, -5, 1.5f);
                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }
                else
                {
                    Personhit2_di();
                    dajitexiao(texiao2, 0, -5, -5, 1.5f);
                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }
            }
            else if (other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state == BossAttack.Hero_Attack.attack3)
            {
                // attack3 adds a second base 15 subtraction on top of the first: 30 per unit at
                // hard 1.
                if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                        }
                    }
                }
                gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.3f;
                z = 15;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        // A grounded block lowers z to 12 and plays Personzjfangyu. An airborne
                        // character gets Personhit2_kong even while blocking.
                        z = 12;
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        Personzjfangyu();
                    }
                    else
                    {
                        Personhit2_di();
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                }
                else
                {
                    Personhit2_kong();
                    dajitexiao(texiao2, 0, -5, -5, 1.5f);
                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }
                // The shake strength 25 is the highest in this method.
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 25);
            }
        }




        else if ((other.gameObject.name == "shujing_wuqiyou" && tmpd == true) || (other.gameObject.name == "shujing_wuqizuo" && tmpd == true))
        {
            // shujing_wuqiyou and shujing_wuqizuo share one branch, through BossQuantou to
            // ShujingAttack. There is no fangyu2 test, so damage and Personhit2_di apply even
            // while blocking, and hard has no cap.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.5f;
            // attack1 has base 18: 54 × fangyuadd_nv2 at hard 3, unbuffed and enabled.
            if (other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<ShujingAttack>().state == ShujingAttack.Hero_Attack.attack1)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 18 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 18 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                    }
                }
                gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.5f;
                // z is 18, and both ground states call Personhit2_di.
                z = 18;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    Personhit2_di();
                    dajitexiao(texiao2, 0, 0, -5, 1.5f);
                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }
                else
                {
                    Personhit2_di();
                    dajitexiao(texiao2, 0, -5, -5, 1.5f);
                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
            }
            else if (other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<ShujingAttack>().state == ShujingAttack.Hero_Attack.attack2)
            {
                // attack2 has base 13: hard 3 subtracts 39 per unit of fangyuadd_nv2.
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 13 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 13 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                    }
                }
                gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.5f;
                z = 18;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    Personhit2_di();
                    dajitexiao(texiao2, 0, 0, -5, 1.5f);
                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }
                else
                {
                    Personhit2_di();
                    dajitexiao(texiao2, 0, -5, -5, 1.5f);
                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
            }
        }

        else if (other.gameObject.name == "fengongzi_wuqi" && tmpd == true)
        {
            // Branch for fengongzi_wuqi. FenggongziAnimation decides the tanfan case, and
            // FenggongziAttack attack1 (base 11) and attack2 (base 18) decide the damage, both
            // with uncapped hard.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.3f;
            if (GetComponent<caozuo_nv2>().enabled == true
                && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                // The tanfan case leaves mintime at 0.3 and subtracts nothing.
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
            }
            else
            {

                if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack1)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                // Buffed: 11 × hard × buff_fangyuadd per unit, so hard 2 with 0.5
                                // gives 11.
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 11 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 11 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    z = 2;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            // A grounded attack1 hit sets z to 0.2 and an airborne one to 1.
                            // texiao1, not texiao2, is passed to dajitexiao here.
                            z = 0.2f;
                            Personhit1();
                        }
                        else
                        {
                            z = 1;
                            Personhit4();
                        }
                        dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
                }
                else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack2)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                // attack2 buffed example: hard 3 and buff_fangyuadd 0.5 subtract
                                // 27 per unit of fangyuadd_nv2.
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 18 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 18 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    z = 2;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            // attack2 raises z to 10 on the ground, with Personhit2_di, and to 5
                            // in the air.
                            z = 10;
                            Personhit2_di();
                        }
                        else
                        {
                            z = 5;
                            Personhit4();
                        }
                        dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
                }
            }
        }
        else if (other.gameObject.name == "fengongzi_wu" && tmpd == true)
        {
            // Branch for fengongzi_wu. There is no attacker state test, so any contact while tmpd
            // is true takes base 12 with uncapped hard. A disabled caozuo_nv2 subtracts
            // fangyuadd_nv2 × hard.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.3f;
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * zhuangtai.hard;
                    }
                    else
                    {
                        // Unbuffed and disabled at hard 3: 3 × fangyuadd_nv2.
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1 * zhuangtai.hard;
                    }
                }
            }
            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            z = 2;
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    // A grounded hit keeps z at 2 with Personhit1; an airborne one drops to 1.
                    z = 2;
                    Personhit1();
                }
                else
                {
                    z = 1;
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }
        else if (other.gameObject.name == "fenggongzi_xishou" && tmpd == true)
        {
            // Branch for fenggongzi_xishou. It works like fengongzi_wu but with base 15, and it
            // turns toward the touching object itself rather than a guai.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.3f;
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1 * zhuangtai.hard;
                    }
                }
            }
            // There is no HouziQuantou lookup here, so the object needs none.
            gameObject.transform.LookAt(other.gameObject.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            z = 2;
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    z = 2;
                    Personhit1();
                }
                else
                {
                    // An airborne hit sets z to 4 with Personhit4.
                    z = 4;
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }
        else if (other.gameObject.name == "gongji1_fenggongzi(Clone)" && tmpd == true && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<FenggongziAnimation>().target == gameObject.transform)
        {
            // gongji1_fenggongzi(Clone) counts only when the FenggongziAnimation target of its
            // guai is this transform. A projectile aimed at another character passes through
            // without clearing tmpd or doing damage.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.3f;
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        // Base 12 with uncapped hard: hard 2 subtracts 24 per unit of
                        // fangyuadd_nv2.
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1 * zhuangtai.hard;
                    }
                }
            }
            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            // Destroy takes effect at the end of the frame. The turn above has already read guai,
            // and the lines after this do not touch other.
            Destroy(other.gameObject);
            mintime = 0.3f;
            z = 2;
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    z = 10;
                    // A grounded hit sets z to 10 with Personhit2_di; an airborne one sets z to 7
                    // with Personhit4.
                    Personhit2_di();
                }
                else
                {
                    z = 7;
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }

        else if (other.gameObject.name == "Bone20" && tmpd == true)
        {
            // Branch for Bone20. JiankeAnimation decides the tanfan case, and JiankeAttack attack1
            // (base 5), attack2 (base 15) and attack3 (base 10) decide the damage, all with
            // uncapped hard.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.3f;
            if (GetComponent<caozuo_nv2>().enabled == true
                && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                // The tanfan case again slows time to 0.2.
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
            }
            else
            {
                if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.attack1)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                // attack1 buffed example: hard 2 and buff_fangyuadd 0.5 subtract 5
                                // per unit.
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 5 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    z = 2;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            // attack1 leaves z at 1, whether grounded or airborne.
                            z = 1;
                            Personhit1();
                        }
                        else
                        {
                            z = 1;
                            Personhit4();
                        }
                        dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
                }
                else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.attack2)
                {
                    // attack2 has no fangyu2 test: a blocking character still takes damage and
                    // plays Personhit2_di or Personhit4.
                    if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    z = 2;
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        // A grounded attack2 hit raises z to 15; an airborne one gets 6.
                        z = 15;
                        Personhit2_di();
                    }
                    else
                    {
                        z = 6;
                        Personhit4();
                    }
                    dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);
                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                    // attack2 uses the stronger 4 and 12 shake.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 12);
                }
                else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.attack3)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                // attack3 buffed: 10 × hard × buff_fangyuadd, so 15 at hard 3 with
                                // 0.5.
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 10 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    z = 5;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        // When attack3 is blocked, the attacker's JiankeAttack is also set to
                        // attack2 and the Animation state named gongji02 is moved to the 1 second
                        // mark.
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        //当被格挡的时候 这招没收
                        other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JiankeAttack>().state = JiankeAttack.Hero_Attack.attack2;
                        other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Animation>()["gongji02"].time = 1;
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            // An unblocked attack3 hit sets z to 13 on the ground and 6 in the
                            // air.
                            z = 13;
                            Personhit2_di();
                        }
                        else
                        {
                            z = 6;
                            Personhit4();
                        }
                        dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
                }
            }
        }
        else if (other.gameObject.name == "Bone18" && tmpd == true)
        {
            // Branch for Bone18. NandiziAnimation decides the tanfan case, and NandiziAttack
            // attack1 (base 3), attack2 (base 9) and attack3 (base 6) decide the damage. As with
            // Jianke, attack2 ignores fangyu2.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.3f;
            if (GetComponent<caozuo_nv2>().enabled == true
                && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                // The tanfan case subtracts nothing.
                maincc.tanfan = true;
            }
            else
            {
                if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.attack1)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 3 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                // attack1 unbuffed and enabled at hard 2: 6 per unit of
                                // fangyuadd_nv2.
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 3 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    z = 2;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            z = 1;
                            Personhit1();
                        }
                        else
                        {
                            z = 1;
                            Personhit4();
                        }
                        dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
                }
                else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.attack2)
                {
                    if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                        {
                            // attack2 buffed: 9 × hard × buff_fangyuadd, so 18 at hard 2 with
                            // buff_fangyuadd 1.
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 9 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 9 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    z = 2;
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        // A grounded attack2 hit sets z to 15; an airborne one 6.
                        z = 15;
                        Personhit2_di();
                    }
                    else
                    {
                        z = 6;
                        Personhit4();
                    }
                    dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);
                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 12);
                }
                else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.attack3)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 6 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                // attack3 unbuffed and enabled at hard 3: 18 per unit.
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 6 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    z = 5;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            // attack3 sets z to 13 on the ground and 6 in the air, and only when
                            // not blocking.
                            z = 13;
                            Personhit2_di();
                        }
                        else
                        {
                            z = 6;
                            Personhit4();
                        }
                        dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
                }
            }
        }
        else if (other.gameObject.name == "Bone14" && tmpd == true)
        {
            // Branch for Bone14. ChuiziAnimation decides the tanfan case. ChuiziAttack attack1
            // (base 12) has no fangyu2 test, while attack2 (base 4) has one, and blocking attack2
            // only calls dajitexiao.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.3f;
            if (GetComponent<caozuo_nv2>().enabled == true
                && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                // The tanfan case ends the branch with time slowed to 0.2.
                maincc.tanfan = true;
            }
            else
            {
                if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack1)
                {
                    if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                        {
                            // attack1 unbuffed and enabled at hard 3: 36 per unit of
                            // fangyuadd_nv2.
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    z = 2;
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        // attack1 sets z to 10 with Personhit2_di on the ground, and to 7 in the
                        // air.
                        z = 10;
                        Personhit2_di();
                    }
                    else
                    {
                        z = 7;
                        Personhit4();
                    }
                    dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
                }
                else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack2)
                {
                    if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 4 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                        {
                            // attack2 unbuffed and enabled at hard 2: 8 per unit.
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 4 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    z = 2;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            // A grounded attack2 hit sets z to 1.5 with the light Personhit1; an
                            // airborne one sets 3.
                            z = 1.5f;
                            Personhit1();
                        }
                        else
                        {
                            z = 3;
                            Personhit4();
                        }
                        dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    // attack2 has a milder shake, 2 and 7.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 7);
                }
            }
        }
        else if (other.gameObject.name == "baozhapengzhuang" && tmpd == true)
        {
            // Branch for baozhapengzhuang. There is no attacker state test and no fangyu2 test, so
            // every contact while tmpd is true takes base 10 and plays a reaction. The turn still
            // goes through HouziQuantou on the touching object.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.3f;
            if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
            {
                if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                {
                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                }
            }
            else
            {
                if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                {
                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 10 * zhuangtai.hard;
                }
                else
                {
                    // Unbuffed and disabled: fangyuadd_nv2 × hard, so 2 at hard 2 with
                    // fangyuadd_nv2 1.
                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1 * zhuangtai.hard;
                }
            }
            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            z = 2;
            if (GetComponent<CharacterController>().isGrounded)
            {
                // A grounded hit sets z to 8 with Personhit2_di; an airborne one sets 5.
                z = 8;
                Personhit2_di();
            }
            else
            {
                z = 5;
                Personhit4();
            }
            dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
            if (Random.Range(0, 10) < 7)
            {
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }
        //女道士
        else if (other.gameObject.name == "gongji1(Clone)" && tmpd == true && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NvdaoshiAnimation>().target == gameObject.transform)
        {
            // gongji1(Clone) uses the same target rule as the Fenggongzi projectile, checked
            // against NvdaoshiAnimation.target, and the object is destroyed after the character
            // turns. Base 10 with uncapped hard.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.3f;
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 10 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1 * zhuangtai.hard;
                    }
                }
            }
            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            // The turn above has already used guai, so destroying the projectile here does not
            // affect it.
            Destroy(other.gameObject);
            mintime = 0.3f;
            z = 2;
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    // A grounded hit sets z to 10; an airborne one 7.
                    z = 10;
                    Personhit2_di();
                }
                else
                {
                    z = 7;
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }
        else if (other.gameObject.name == "gongji2(Clone)" && tmpd == true)
        {
            // Branch for gongji2(Clone). There is no fangyu2 test, z is 2 in every case, and there
            // is no CameraShake call. Base 5: hard 2 subtracts 10 per unit when unbuffed and
            // enabled.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.3f;
            if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
            {
                if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                {
                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                }
            }
            else
            {
                if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                {
                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 5 * zhuangtai.hard;
                }
                else
                {
                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1 * zhuangtai.hard;
                }
            }
            // The character turns toward the projectile itself.
            gameObject.transform.LookAt(other.gameObject.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            z = 2;
            if (GetComponent<CharacterController>().isGrounded)
            {
                z = 2;
                Personhit1();
            }
            else
            {
                z = 2;
                Personhit4();
            }
            dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
            if (Random.Range(0, 10) < 7)
            {
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
        }
        else if (other.gameObject.name == "gongji3(Clone)" && tmpd == true)
        {
            // An airborne character returns before tmpd is cleared. The contact is ignored without
            // shutting the tmpd-gated branches, so a following contact can still register.
            if (GetComponent<CharacterController>().isGrounded == false)
            {
                return;
            }
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.3f;
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        // Base 10 with uncapped hard: 30 per unit at hard 3.
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 10 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1 * zhuangtai.hard;
                    }
                }
            }
            gameObject.transform.LookAt(other.gameObject.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            // z stays 20 only on the block path; a grounded hit uses 12. Only the hit path calls
            // CameraShake here.
            z = 20;
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    z = 12;
                    Personhit2_di();
                }
                else
                {
                    z = 7;
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
            }
        }

        else if (other.gameObject.name == "wuqi_Torvero" && tmpd == true)
        {
            // Branch for wuqi_Torvero. TorveroAnimation decides the tanfan case, and
            // Torvero111Attack decides the damage, with attack1, five attack2 states and
            // attack5_4.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.3f;
            if (GetComponent<caozuo_nv2>().enabled == true
                && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                // The tanfan case slows time to 0.2 and sets maincc.tanfan, with no damage.
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
            }
            else
            {
                if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack1)
                {
                    if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                // attack1 base 10, uncapped: 20 × buff_fangyuadd per unit at hard
                                // 2 while a buff runs.
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 10 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                            }
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    // attack1 sets mintime 0.2, shorter than the 0.3 most branches use.
                    mintime = 0.2f;
                    z = 2;
                    if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            // For a grounded attack1 hit, the position of the attacker's gongji01
                            // clip decides the reaction. Past 2.2 seconds it plays the heavier
                            // Personhit2_di with z 15; otherwise Personhit1 with z 1.2. A clip
                            // time of 2.5 gives the heavier reaction and 1.0 the lighter one.
                            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Animation>()["gongji01"].time > 2.2f)
                            {
                                z = 15;
                                Personhit2_di();
                            }
                            else
                            {
                                z = 1.2f;
                                Personhit1();
                            }
                        }
                        else
                        {
                            // An airborne attack1 hit sets z to 2 with Personhit4.
                            z = 2;
                            Personhit4();
                        }
                        dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);
                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
                }
                else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack2
                    || other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack2_2
                    || other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack2_3
                    || other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack2_4
                    || other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack2_5)
                {
                    // attack2 through attack2_5 share base 12 and have no fangyu2 test, so
                    // blocking still takes damage.
                    if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    z = 2;
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        z = 15;
                        // Grounded: z 15 with Personhit2_di. Airborne: z 6 with Personhit4.
                        Personhit2_di();

                    }
                    else
                    {
                        z = 6;
                        Personhit4();
                    }
                    dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);
                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 12);
                }
                else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state == Torvero111Attack.Hero_Attack.attack5_4)
                {
                    // attack5_4 has base 30, so hard 2 subtracts 60 per unit of fangyuadd_nv2. It
                    // has no turn, no fangyu2 test and no ground test: it always plays
                    // Personhit2_di and slows time to 0.2.
                    if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 30 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 30 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                        }
                    }
                    mintime = 0.3f;
                    z = 15;
                    Personhit2_di();
                    // Two texiao1 calls and three xueji pairs follow, all without a random roll,
                    // so every attack5_4 hit makes the full set.
                    dajitexiao(texiao1, 0, 0, 45, 1.5f);
                    dajitexiao(texiao1, 0, 0, -45, 1.5f);
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    dajitexiao(xueji1, 0, 195, -45, 0.5f);
                    dajitexiao(xueji2, 0, 185, 45, 0.5f);
                    dajitexiao(xueji1, 0, 195, 95, 1);
                    dajitexiao(xueji2, 0, 185, -95, 1);
                    // Unlike the tanfan cases, the slow-down here comes with damage.
                    Time.timeScale = 0.2f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 12);
                }
            }
        }
        else if (other.gameObject.name == "zhuarentarget_torvero" && tmpd == true && gameObject.GetComponent<caozuo_nv2>().enabled == true)
        {
            // zhuarentarget_torvero is handled only when caozuo_nv2 is enabled, which the branch
            // condition requires. The touching object is kept in zhuaren, zhuarenpd is set true,
            // and base 18 damage is applied unless the character is blocking.
            zhuarenpd = true;
            zhuaren = other.gameObject;
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 18 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        // Unbuffed: 18 × hard, uncapped, so 54 per unit at hard 3.
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 18 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                    }
                }
            }
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            // Unity's implicit bool for a component is used here to test that TorveroAnimation exists
            // before the grabber is forced into attack5_3.
            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<TorveroAnimation>() == true)
            {
                // The grabbing attacker is put into TorveroAnimation attack and Torvero111Attack
                // attack5_3 from here, whatever state it was in.
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state = Torvero111Attack.Hero_Attack.attack5_3;
            }
            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            // mintime is 0.7, and Personhit4 is called whatever the ground state. z is not
            // assigned in this branch.
            mintime = 0.7f;
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                Personhit4();
                dajitexiao(texiao2, 0, 0, -5, 1.5f);
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 5f);
        }

        else if (other.gameObject.name == "wuqi_Mhxhq" && tmpd == true)
        {
            // Branch for wuqi_Mhxhq. Only MhxhqAttack attack4_2 does anything beyond clearing
            // tmpd, and there is no tanfan test. It works like Torvero's attack5_4: base 30,
            // Personhit2_di, the same effect calls and time at 0.2, with no turn and no fangyu2
            // test.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.3f;
            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<MhxhqAttack>().state == MhxhqAttack.Hero_Attack.attack4_2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 30 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        // Unbuffed and enabled: 30 × hard, uncapped, so 90 per unit of
                        // fangyuadd_nv2 at hard 3.
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 30 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                    }
                }
                mintime = 0.3f;
                z = 15;
                Personhit2_di();
                dajitexiao(texiao1, 0, 0, 45, 1.5f);
                dajitexiao(texiao1, 0, 0, -45, 1.5f);
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
                dajitexiao(xueji1, 0, 195, -45, 0.5f);
                dajitexiao(xueji2, 0, 185, 45, 0.5f);
                dajitexiao(xueji1, 0, 195, 95, 1);
                dajitexiao(xueji2, 0, 185, -95, 1);
                // Time is slowed to 0.2 on every attack4_2 hit, and this method does not restore
                // it.
                Time.timeScale = 0.2f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 12);
            }
        }
        else if (other.gameObject.name == "zhuarentarget_mhxhq" && tmpd == true && gameObject.GetComponent<caozuo_nv2>().enabled == true)
        {
            // Branch for zhuarentarget_mhxhq, with base 5. Unlike the Torvero grab, the attacker
            // is moved to attack3_xunhuan only if it is in attack3 at that moment. In any other
            // state its components are left alone, but the damage and reaction still happen.
            zhuarenpd = true;
            zhuaren = other.gameObject;
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        // Unbuffed and enabled: 10 per unit of fangyuadd_nv2 at hard 2.
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 5 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                    }
                }
            }
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<MhxhqAttack>().state == MhxhqAttack.Hero_Attack.attack3)
            {
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.attack;
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<MhxhqAttack>().state = MhxhqAttack.Hero_Attack.attack3_xunhuan;
            }
            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            // mintime is 0.7 and Personhit4 is called whatever the ground state, the same as the
            // other grab branches.
            mintime = 0.7f;
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                Personhit4();
                dajitexiao(texiao2, 0, 0, -5, 1.5f);
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 5f);
        }



        //沙尔旦
        else if ((other.gameObject.name == "shaerdan_zuoshou" && tmpd == true)
            || (other.gameObject.name == "shaerdan_youshou" && tmpd == true))
        {
            // shaerdan_zuoshou or shaerdan_youshou, through BossQuantou. There is no state test
            // and no fangyu2 test, and the base is 20 with uncapped hard, so hard 3 subtracts 60 ×
            // fangyuadd_nv2.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.3f;
            if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
            {
                if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                {
                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 20 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                }
            }
            else
            {
                if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                {
                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 20 * zhuangtai.hard;
                }
                else
                {
                    // Unbuffed and disabled: fangyuadd_nv2 × hard.
                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1 * zhuangtai.hard;
                }
            }
            gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            // z starts at 20 but is replaced by 12 on the ground or 7 in the air, so it never
            // stays at 20.
            z = 20;
            if (GetComponent<CharacterController>().isGrounded)
            {
                z = 12;
                Personhit2_di();
            }
            else
            {
                z = 7;
                Personhit4();
            }
            dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
            if (Random.Range(0, 10) < 7)
            {
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }
        else if (other.gameObject.name == "jiguangpz_sha" && tmpd == true)
        {
            // Branch for jiguangpz_sha. Base 22 applies when caozuo_nv2 is enabled; a disabled
            // caozuo_nv2 takes nothing, whether or not a buff runs. The turn goes through
            // HouziQuantou.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.4f;
            if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
            {
                if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                {
                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 22 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                }
            }
            else
            {
                if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                {
                    // Unbuffed and enabled: 22 × hard, so 44 per unit at hard 2.
                    zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 22 * zhuangtai.hard;
                }
                
            }
            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            if (GetComponent<CharacterController>().isGrounded)
            {
                // A grounded hit sets z to 12 with Personhit2_di; an airborne one 4 with
                // Personhit4.
                z = 12;
                Personhit2_di();
            }
            else
            {
                z = 4;
                Personhit4();
            }
            dajitexiao(texiao2, 0, 0, -5, 1.5f);
            if (Random.Range(0, 10) < 7)
            {
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
        }

        //宣妮
        else if (other.gameObject.name == "gongji1_xuanni(Clone)" && tmpd == true && other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<XuanniAnimation>().target == gameObject.transform)
        {
            // gongji1_xuanni(Clone) uses the target rule against XuanniAnimation.target. Base 14
            // with uncapped hard, and the object is destroyed after the turn.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.3f;
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 14 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 14 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1 * zhuangtai.hard;
                    }
                }
            }
            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            // guai has already been read for the turn, so destroying the projectile here does not
            // disturb it.
            Destroy(other.gameObject);
            mintime = 0.3f;
            z = 2;
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    // A grounded hit sets z to 10; an airborne one 7.
                    z = 10;
                    Personhit2_di();
                }
                else
                {
                    z = 7;
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }
        else if (other.gameObject.name == "gongji2_xuanni" && tmpd == true)
        {
            // Branch for gongji2_xuanni. The turn, toward the object itself, comes before the
            // damage, which has base 12. A grounded hit sets z to 3 with Personhit1; an airborne
            // one 5 with Personhit4.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.3f;
            gameObject.transform.LookAt(other.gameObject.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);

            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        // Unbuffed and enabled: 36 per unit of fangyuadd_nv2 at hard 3.
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 12 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1 * zhuangtai.hard;
                    }
                }
            }
            mintime = 0.3f;
            z = 2;
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    z = 3;
                    Personhit1();
                }
                else
                {
                    z = 5;
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }
        else if (other.gameObject.name == "gongji3_xuanni" && tmpd == true)
        {
            // Branch for gongji3_xuanni. There is no turn at all. Base 16; a grounded hit sets z
            // to 8 with Personhit2_di, an airborne one 6.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            mintime = 0.3f;
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 16 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        // Unbuffed and enabled: 32 per unit at hard 2.
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 16 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1 * zhuangtai.hard;
                    }
                }
            }
            mintime = 0.3f;
            z = 2;
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    z = 8;
                    Personhit2_di();
                }
                else
                {
                    z = 6;
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }
        else if (other.gameObject.name == "daqipao_xuanni" && tmpd == true)
        {
            // Branch for daqipao_xuanni. It works like daqipao(Clone) with base 5: the object is
            // kept in daqipao, its collider is turned off, and Personhit4 is called whatever the
            // ground state.
            daqipaopd = true;
            this.daqipao = other.gameObject;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        // Unbuffed and enabled: 5 × hard, uncapped, so 15 per unit at hard 3.
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 5 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                    }
                }
            }
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            // Only the yaw is kept; the character is not turned toward the object.
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.7f;
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                Personhit4();
                dajitexiao(texiao2, 0, 0, -5, 1.5f);
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 5f);
        }
        else if (other.gameObject.name == "zhuarentarget" && tmpd == true && gameObject.GetComponent<caozuo_nv2>().enabled == true)
        {
            // Branch for zhuarentarget, the Xuanni grab, with base 15. The object is kept in
            // zhuaren, and the attacker is put into attack and xiren2 whatever state it was in.
            zhuarenpd = true;
            zhuaren = other.gameObject;
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 15 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                    }
                }
            }
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            // These two assignments run even when the character is blocking.
            other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.attack;
            other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<XuanniAttack>().state = XuanniAttack.Hero_Attack.xiren2;
            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.7f;
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                Personhit4();
                dajitexiao(texiao2, 0, 0, -5, 1.5f);
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 5f);
        }

        //龙卷风
        else if (other.gameObject.name == "zhuaren_longjuanfeng" && tmpd == true)
        {
            // Branch for zhuaren_longjuanfeng. Base 6 applies only with caozuo_nv2 enabled. There
            // is no turn, z is not assigned, and there is no CameraShake call.
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 6 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 6 * zhuangtai.hard;
                    }
                }
            }
            // The integer Random.Range(5, 10) returns 5 to 9, so mintime is 0.5 to 0.9 in steps of
            // 0.1; a roll of 7 gives 0.7.
            mintime = Random.Range(5, 10) * 0.1f;
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    // Reactions here follow the usual pattern: Personhit1 on the ground,
                    // Personhit4 in the air, and no Person* call while blocking.
                    Personhit1();
                }
                else
                {
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);
                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }
        }
        else if (other.gameObject.name == "huoqiu")
        {
            // huoqiu, duci and gongjian(Clone) do not test tmpd, so they hit even while tmpd is
            // false, and each of them still clears it. Base 6 here.
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 6 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        // Unbuffed and enabled: 6 × hard, uncapped, so 18 per unit at hard 3.
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 6 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                    }
                }
            }
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            gameObject.transform.LookAt(other.gameObject.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            // z is 3 for hits and 6 for a grounded block with Personzjfangyu. An airborne
            // character gets Personhit4 even while blocking.
            z = 3;
            if (GetComponent<CharacterController>().isGrounded)
            {
                if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
                {
                    z = 6;
                    dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    Personzjfangyu();
                }
                else
                {
                    Personhit1();
                    dajitexiao(texiao2, 0, 0, -5, 1.5f);
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }
            else
            {
                Personhit4();
                dajitexiao(texiao2, 0, 0, -5, 1.5f);
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
            // The shake is 1.5 and 15.
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 15);
        }
        else if (other.gameObject.name == "duci")
        {
            // Branch for duci, with base 6 and uncapped hard. z is 2 for every outcome and the
            // shake is 1.5 and 10.
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 6 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 6 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                    }
                }
            }
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            // The character turns toward the duci object itself.
            gameObject.transform.LookAt(other.gameObject.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            z = 2;
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    Personhit1();
                }
                else
                {
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, -5, 1.5f);
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 10);
        }
        else if (other.gameObject.name == "gongjian(Clone)")
        {
            // Branch for gongjian(Clone), with base 5. The object is destroyed after the shake.
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        // Unbuffed and enabled: 10 per unit of fangyuadd_nv2 at hard 2.
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 5 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * 1;
                    }
                }
            }
            tmpd = false;
            tm = 0;
            PersonAttack_nv2.dazhong = true;
            gameObject.transform.LookAt(other.gameObject.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            z = 2;
            if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    Personhit1();
                }
                else
                {
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, -5, 1.5f);
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 10);
            // Destroy is deferred to the end of the frame, so the LookAt above, which used this
            // object's transform, is not affected.
            Destroy(other.gameObject);
        }
    }
}
