/*
 * Turns enemy contacts into damage and hit reactions for this character, choosing the case by the
 * exact name of the collider that entered its trigger. The method first drops the event when the
 * character is dead, in a zhanbai hit state, in a zhengtuo attack, dodging, in some special
 * attacks, or inside the wuditime window. A matching branch then clears tmpd and tm, raises
 * PersonAttack_nan2.dazhong and subtracts a scaled amount from the static zhuangtai.life_nan2. It
 * also turns the character toward the attacker, sets mintime and z, calls a Personhit routine,
 * spawns effects through dajitexiao and shakes the main camera. Many branches reach the attacking
 * enemy through the HouziQuantou, BossQuantou or ZhuQuantou component on the collider and act only
 * during specific enemy attack states. Some branches also write back into that enemy or into
 * Time.timeScale and maincc.tanfan.
 */
using UnityEngine;

public partial class PersonHit_nan2 : MonoBehaviour
{
    /// <summary>
    /// Unity calls this once when another collider starts overlapping this object's trigger. The
    /// method returns nothing and works only through side effects: on this object, on the static
    /// zhuangtai and PersonAttack_nan2.dazhong values, on Time.timeScale, on maincc, and on some
    /// attackers. The jianpengzhuang test is a separate if that runs before the evasion guards.
    /// Every other name test belongs to one long if/else-if chain, so at most one of those branches
    /// runs per call. GetComponent is called again at every use, and each component read here must
    /// exist on the object being asked.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // The character ignores every contact while its animation state is attack and
        // PersonAttack_nan2 is in zhengtuo at the same time. This covers the jianpengzhuang case
        // below as well, because this test comes first. Both components must be present on this
        // object; otherwise GetComponent returns null and reading state fails before anything else
        // runs.
        if (gameObject.GetComponent <PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack
            && gameObject.GetComponent <PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhengtuo)
        {
            return;
        }
        // The check runs before any subtraction. A living character is always hit in full, so a
        // hit that takes life from 5 to -3 still lands completely. After that, no further contact
        // is processed through this method while life stays at or below zero.
        if (zhuangtai.life_nan2 <= 0)
        {
            return;//人物死亡就不管了
        }
        // The state compared here is this class's own Hero_Hit field. While it holds any of the
        // three zhanbai values, nothing below runs, including the jianpengzhuang hit.
        if (state == Hero_Hit.zhanbai1 || state == Hero_Hit.zhanbai2 || state == Hero_Hit.zhanbai3)
        {
            return;//展败霸体
        }
        //带感电时间判断的普攻，僵尸的-----------------------------------------------------------------------------------------------------------
        if (other.gameObject.name == "jianpengzhuang" && tmpd || other.gameObject.name == "xiaoshitou2(Clone)" && tmpd)
        {
            // Clearing tmpd here closes every tmpd-gated branch for the rest of this call. This
            // method never sets tmpd back to true, so further tmpd-gated contacts stay ignored
            // until tmpd is true again. tm is zeroed together with it in every branch.
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;
            // Damage is fangyuadd_nan2 × 12 × a difficulty factor, and it is multiplied by
            // buff_fangyuadd while either buff timer is positive. The difficulty factor is hard
            // itself, except that hard 3 uses 2. Example with fangyuadd_nan2 = 2 and no buff: hard
            // 1 costs 24 life, hard 2 costs 48, and hard 3 also costs 48. With a buff running and
            // caozuo_nan2 disabled there is no else branch, so no life is lost.
            if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
            {
                if (gameObject.GetComponent<caozuo_nan2>().enabled)
                {
                    if (zhuangtai.hard != 3)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 12 * 2 * zhuangtai.buff_fangyuadd;
                    }
                }
            }
            else
            {
                if (gameObject.GetComponent<caozuo_nan2>().enabled)
                {
                    if (zhuangtai.hard != 3)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 12 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 12 * 2;
                    }
                }
                else
                {
                    // With caozuo_nan2 disabled and no buff, the factor 12 and the cap at 2 both
                    // drop out, leaving fangyuadd_nan2 × hard. For fangyuadd_nan2 = 2 and hard 3
                    // that is 6, against 48 with caozuo_nan2 enabled.
                    zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1 * zhuangtai.hard;
                }
            }
            // LookAt can tilt the character when the target sits higher or lower than it.
            // Rebuilding eulerAngles with x and z set to 0 keeps only the yaw, so the character
            // turns toward the attacker but stays upright. The same two lines follow every LookAt
            // in this method.
            gameObject.transform.LookAt(other.gameObject.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            // z is set to 2 and then overwritten with 1 on both the ground and the air path. The
            // value in place when Personhit1 or Personhit4 runs is therefore 1.
            z = 2;
            // CharacterController.isGrounded reflects the result of the controller's last Move
            // call. A grounded character gets the Personhit1 reaction and an airborne one gets
            // Personhit4.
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
            // Random.Range with int arguments excludes its upper bound, so this argument is a
            // whole number from 0 to 349 that changes on every hit.
            dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

            // Random.Range(0, 10) yields 0 to 9. Seven of those ten values are below 7, so the two
            // blood effects spawn on about 70% of hits. This pattern recurs throughout the method
            // wherever the blood effects are not unconditional.
            if (Random.Range(0, 10) < 7)
            {
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
            // Camera.main finds the camera tagged MainCamera. That camera must carry a CameraShake
            // component or this line fails. The two numbers differ per attack; this one passes 3
            // and 8.
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 8);
        }
        // During the miss dodge, only the first 0.1 s of the duoshan clip protects the character;
        // once that clip has played further, hits fall through to the checks below. The Animation
        // string indexer returns the AnimationState of that clip, which must exist on this object.
        if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.miss &&
            gameObject.GetComponent<Animation>()["duoshan"].time < 0.1f)
        {
            return;
        }
        if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongmiss
            && gameObject.GetComponent<Animation>()["kongzhongduoshan"].time < 0.1f)
        {
            return;
        }
        // kongmiss makes the character ignore hits for the full length of that state, not only
        // during the first 0.1 s of kongzhongduoshan that the previous check tests.
        if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongmiss)
        {
            return;
        }
        // daodimiss ignores hits for its whole duration, with no clip-time test.
        if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.daodimiss)
        {
            return;
        }
        // attack5 is the state that most fangyu2 blocks below switch PersonAttack_nan2 into. Right
        // after such a block, this guard makes the character ignore every further hit until
        // PersonAttack_nan2 leaves attack5.
        if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5)
        {
            return;
        }
        // Both dazhao1_3 and dazhao1_4 ignore all hits from here on; other dazhao states are not
        // listed and so are still hittable.
        if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
        {
            return;
        }
        if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
        {
            return;
        }
        // A wuditime strictly between 0 and 1.5 blocks the hit. At exactly 0, or at 1.5 and above,
        // the hit applies. For example, 0.8 returns here, while 1.6 and 0 both let the contact
        // through to the branches.
        if (wuditime > 0f && wuditime < 1.5f)
        {
            return;
        }
        //带感电时间判断的Houziquantou，虎子
        if (other.gameObject.name == "Bip001 L Hand" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.5f;
            //给主角挡了action的
            if (gameObject.GetComponent<caozuo_nan2>().enabled &&
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
                return;
            }
            //帽子男虎子出拳的动作有关
            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<HouziAttack>().state
                == HouziAttack.Hero_Attack.attack1)
            {

                // The damage, the facing, the reaction and the camera shake for this attack all
                // sit inside this test. While PersonAttack_nan2 is in fangyu2, the punch costs no
                // life, plays no reaction and does not shake the camera.
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            // Base 6 with the buff factor. With fangyuadd_nan2 = 3, hard 2 and
                            // buff_fangyuadd 0.5, the cost is 3 × 6 × 2 × 0.5 = 9. At hard 3 the
                            // same values give 3 × 6 × 2 × 0.5 = 9 again, because hard 3 is
                            // replaced by 2.
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 6 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                     * 6 * 2 * zhuangtai.buff_fangyuadd;
                            }
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 6 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 6 * 2 * zhuangtai.buff_fangyuadd;
                            }
                        }
                        else
                        {
                            // With caozuo_nan2 disabled and no buff, this punch costs
                            // fangyuadd_nan2 × 1, with no difficulty factor. With fangyuadd_nan2 =
                            // 3 that is 3 at any hard setting.
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }

                    // The character turns toward the attacking enemy's transform, not toward the
                    // fist collider. A hand bone swinging to one side of the body therefore still
                    // leaves the character facing the enemy's root.
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    // attack1 is the light case of this pair: z 1 and mintime 0.3, against z 6 and
                    // mintime 0.5 for attack2 below. Both are set before the reaction call, so
                    // anything that reads them during Personhit1 or Personhit4 sees these values.
                    z = 1;
                    //判断射手这个时候有没有使用防御技能fangyu2状态
                    if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                    {//判断射手这个时候有没有使用防御技能fangyu2状态
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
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

                        // Unlike the jianpengzhuang case, texiao2 gets the fixed value -5 instead
                        // of a random 0 to 349.
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }

                    }
                    // The shake here uses 2.5 and 7, which most of the enemy melee branches below
                    // repeat.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
                }
            }
            //帽子男虎子攻击2的动作有关
            else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<HouziAttack>().state
                == HouziAttack.Hero_Attack.attack2)
            {
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 9 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 9 * 2 * zhuangtai.buff_fangyuadd;
                            }
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 9 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 9 * 2;
                            }
                        }
                        else
                        {
                            // With caozuo_nan2 disabled and no buff, attack2 costs only
                            // fangyuadd_nan2, the same as attack1.
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }

                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    // The heavier second attack keeps mintime at 0.5 and z at 6. On the air path
                    // below, z is lowered to 2 just before Personhit4 runs.
                    mintime = 0.5f;
                    z = 6;
                    if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                    {
                        z = 12;
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
                    }
                    else
                    {
                        // On the ground this attack uses Personhit2_di, not the Personhit1 of
                        // attack1. In the air it uses Personhit4 with z overwritten to 2.
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit2_di();
                        }
                        else
                        {
                            z = 2;
                            Personhit4();
                        }
                        dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }

                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
                }
            }

        }
        //带感电时间判断的Bianfu，邪恶的变幅------------------------------------------------------------------------------------------------
        else if (other.gameObject.name == "Bip01" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.4f;
            // This is the same counter as for the Houzi fist: three block effects, a time scale of
            // 0.2 and maincc.tanfan, with no damage. It applies only while caozuo_nan2 is enabled
            // and the Bianfu attacker is in its hit state.
            if (GetComponent<caozuo_nan2>().enabled &&
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
                return;
            }
        
            // Only attack3 of this attacker hurts. Any other attack state leaves just the cleared
            // tmpd, mintime 0.4 and dazhong.
            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<BianfuAttack>().state
                == BianfuAttack.Hero_Attack.attack3)
            {
                // As in the Houzi branch, everything for attack3 is wrapped in this test, so a
                // character in fangyu2 neither loses life nor reacts to this attack.
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                // Base 5. With fangyuadd_nan2 = 4, hard 2 and buff_fangyuadd 0.5,
                                // the cost is 4 × 5 × 2 × 0.5 = 20. The same values without the
                                // buff cost 40.
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 5 * 2 * zhuangtai.buff_fangyuadd;
                            }
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 5 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 5 * 2 ;
                            }
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    // z 5 and mintime 0.3 apply whether the grounded Personhit2_di or the airborne
                    // Personhit4 runs below.
                    z = 5;
                    if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit2_di();
                        }
                        else
                        {
                            Personhit4();
                        }

                        dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
                }
            }
        }
        //带感电时间判断的nanyuren_qt------------------------------------------------------------------------------------------
        else if (other.gameObject.name == "nanyuren_qt" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.5f;
            //给主角挡了action的
            if (GetComponent<caozuo_nan2>().enabled &&
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
                return;
            }

            //击中人需要对方守卫处于攻击的某项状态下 
            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NanyurenAttack>().state
                == NanyurenAttack.Hero_Attack.attack1)
            {
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 5 * 2 * zhuangtai.buff_fangyuadd;
                            }
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 5 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 5 * 2 ;
                            }
                        }
                        else
                        {
                            // With caozuo_nan2 disabled and no buff, the cost is half of
                            // fangyuadd_nan2. This is the only fallback in the method that goes
                            // below the × 1 used elsewhere: fangyuadd_nan2 = 4 costs 2.
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 0.5f;
                        }
                    }

                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    z = 1;
                    //判断射手这个时候有没有使用防御技能fangyu2状态
                    if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                    {//判断射手这个时候有没有使用防御技能fangyu2状态
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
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

                        dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
                }
            }
            
        }
        //带感电时间判断的qipao------------------------------------------------------------------------------------------------------------
        else if (other.gameObject.name == "qipao(Clone)" && tmpd)
        {
            other.gameObject.GetComponent<qipao>().da = true;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            // The fangyu2 test here wraps only the damage. The facing, the reaction and the shake
            // below still run, so a blocking character loses no life but shows texiao_fangyu1 and
            // switches to attack5.
            if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        if (zhuangtai.hard != 3)
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                   * 8 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                * 8 * 2 * zhuangtai.buff_fangyuadd;
                        }
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        if (zhuangtai.hard != 3)
                        {
                            // Base 8. With fangyuadd_nan2 = 3 and no buff, hard 1 costs 24 and
                            // hard 2 or 3 costs 48. With caozuo_nan2 disabled, the cost falls to
                            // 3.
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 8 * zhuangtai.hard ;
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 8 * 2 ;
                        }
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                    }
                }
            }
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            // The character turns toward the bubble object itself, since this branch does not
            // reach any attacker through guai.
            gameObject.transform.LookAt(other.gameObject.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            z = 2;

            // Blocking converts the hit into the block effect and the attack5 state, which the
            // attack5 guard above then uses to ignore follow-up hits.
            if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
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

                dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                // Both blood effects spawn on every unblocked bubble hit, with no 70% roll.
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
            // This bubble uses a shorter, stronger-count shake of 1.5 and 10 compared with the
            // melee branches.
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 10);
        }
        //带感电时间判断的daqipao卡门死亡的范围攻击被动------------------------------------------------------------------------------------
        else if (other.gameObject.name == "daqipao(Clone)" && tmpd)
        {
            daqipaopd = true;
            daqipao = other.gameObject;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        if (zhuangtai.hard != 3)
                        {
                            // Base 10 while blocking is not active. With fangyuadd_nan2 = 2 and
                            // buff_fangyuadd 0.5 at hard 2, that is 2 × 10 × 2 × 0.5 = 20.
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                   * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                * 10 * 2 * zhuangtai.buff_fangyuadd;
                        }
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        if (zhuangtai.hard != 3)
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 10 * zhuangtai.hard ;
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 10 * 2 ;
                        }
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                    }
                }
            }
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            // There is no LookAt here. Only the tilt is cleared, so the character keeps its
            // current heading while caught in the bubble.
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            // mintime 0.7 is longer than for any melee hit in this method.
            mintime = 0.7f;
            if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
            }
            else
            {
                // The caught character always gets Personhit4, on the ground or in the air, and
                // the blood effects are unconditional.
                Personhit4();

                dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
            // The shake uses 2.5 and 5, and runs for blocked and unblocked catches alike.
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 5);
        }
        //守卫的左右手攻击---------------------------------------------------------------------------------------------------------------
        else if (other.gameObject.name == "Bone07" && tmpd)//上锋蚊左手
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.4f;
            //给主角挡了action的
            if (GetComponent<caozuo_nan2>().enabled &&
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
                return;
            }
            // Only attack1 lands, with base 6. The damage, the reaction and the shake all sit
            // inside the fangyu2 test below, so a blocking character is untouched.
            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ShouweiAttack>().state
                == ShouweiAttack.Hero_Attack.attack1)
            {
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                // With fangyuadd_nan2 = 2, hard 2 and buff_fangyuadd 0.5, the cost
                                // is 2 × 6 × 2 × 0.5 = 12.
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 6 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 6 * 2 * zhuangtai.buff_fangyuadd;
                            }
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 6 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 6 * 2;
                            }
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }

                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    // z 1 with mintime 0.3 is the light-hit pair, shared with the other attack1
                    // melee cases that use Personhit1 on the ground.
                    z = 1;
                    //判断射手这个时候有没有使用防御技能fangyu2状态
                    if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                    {//判断射手这个时候有没有使用防御技能fangyu2状态
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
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

                        dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
                }
            }
        }
        else if (other.gameObject.name == "Bone09" && tmpd)//上狼人哟骨棒
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.4f;
            //给主角挡了action的
            if (GetComponent<caozuo_nan2>().enabled &&
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ShouweilangAnimation>().state == ShouweilangAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
                return;
            }
            // Only attack1 counts, with base 12. With fangyuadd_nan2 = 2 and no buff, that costs
            // 24 at hard 1 and 48 at hard 2 or 3.
            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ShouweilangAttack>().state
                == ShouweilangAttack.Hero_Attack.attack1)
            {

                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 12 * 2 * zhuangtai.buff_fangyuadd;
                            }
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 12 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 12 * 2;
                            }
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }

                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);

                    mintime = 0.3f;
                    // z 5 applies to both reactions: Personhit2_di on the ground and Personhit4 in
                    // the air.
                    z = 5;
                    if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit2_di();
                        }
                        else
                        {
                            Personhit4();
                        }

                        dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    // 两个守位的攻击
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4f, 12);
                }
            }
        }
        //狼人男的左右手攻击-------------------------------------------------------------------------------------------------------------
        else if (other.gameObject.name == "Point05" && tmpd)//上狼右手的攻击
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.4f;
            //给主角挡了action的
            if (GetComponent<caozuo_nan2>().enabled &&
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
                return;
            }
            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JsAttack>().state
                == JsAttack.Hero_Attack.attack1)
            {
                //判断射手这个时候有没有使用防御技能fangyu2状态
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                // With fangyuadd_nan2 = 3 and hard 3 under buff_fangyuadd 0.5, the
                                // cost is 3 × 6 × 2 × 0.5 = 9.
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 6 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 6 * 2 * zhuangtai.buff_fangyuadd;
                            }
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 6 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 6 * 2;
                            }
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }

                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    z = 1;
                    //判断射手这个时候有没有使用防御技能fangyu2状态
                    if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                    {//判断射手这个时候有没有使用防御技能fangyu2状态
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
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

                        dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
                }
            }
            else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JsAttack>().state
                == JsAttack.Hero_Attack.attack2)
            {
                //判断射手这个时候有没有使用防御技能fangyu2状态
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 10 * 2 * zhuangtai.buff_fangyuadd;
                            }
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                // Base 10 without a buff. With fangyuadd_nan2 = 2 at hard 2, the
                                // character loses 40 life.
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 10 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 10 * 2;
                            }
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }

                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    z = 6;
                    //判断射手这个时候有没有使用防御技能fangyu2状态
                    if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                    {//判断射手这个时候有没有使用防御技能fangyu2状态
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit2_di();
                        }
                        else
                        {
                            Personhit4();
                        }

                        dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
                }
            }

        }
        //带自伤判断的yushou_wuqi -------------------------------------------------------------------------------------------------
        else if (other.gameObject.name == "yushou_wuqi(Clone)" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.4f;
            // The counter applies while caozuo_nan2 is enabled and the Niaoren attacker is in its
            // hit state. It returns before damage, leaves Time.timeScale at 0.2 and raises
            // maincc.tanfan.
            if (GetComponent<caozuo_nan2>().enabled &&
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
                return;
            }

            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NiaorenAttack>().state
                == NiaorenAttack.Hero_Attack.attack1)
            {
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                // Base 12. With fangyuadd_nan2 = 1, hard 1 and buff_fangyuadd 0.5,
                                // the cost is 6. Without the buff it is 12.
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 12 * 2 * zhuangtai.buff_fangyuadd;
                            }
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 12 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                   * 12 * 2;
                            }
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    z = 1;
                    //判断射手这个时候有没有使用防御技能fangyu2状态
                    if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                    {//判断射手这个时候有没有使用防御技能fangyu2状态
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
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

                        dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
                }
            }
        }
        //带自伤判断的longjuanfeng尖爪----------------------------------------------------------------------------------------------
        else if (other.gameObject.name == "longjuanfeng" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.4f;

            // The counter test uses the same Niaoren hit state as the previous branch, so a
            // stunned Niaoren attacker returns both weapons' swings.
            if (GetComponent<caozuo_nan2>().enabled &&
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
                return;
            }

            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NiaorenAttack>().state
                == NiaorenAttack.Hero_Attack.attack2)
            {
                //判断射手这个时候有没有使用防御技能fangyu2状态
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                // With fangyuadd_nan2 = 2, hard 3 and buff_fangyuadd 0.5, the cost
                                // is 2 × 10 × 2 × 0.5 = 20.
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 10 * 2 * zhuangtai.buff_fangyuadd;
                            }
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 10 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 10 * 2;
                            }
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    // z 3 lies between the light value 1 and the heavy 5 or 6. The ground reaction
                    // here stays Personhit1.
                    z = 3;
                    if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;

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

                        dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }

                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
                }
            }
        }
        //带自伤判断的Bip01 R Foot的魔鬼尾巴----------------------------------------------------------------------------------
        else if (other.gameObject.name == "Bip01 R Foot" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.4f;

            //给主角挡了action的
            if (GetComponent<caozuo_nan2>().enabled &&
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
                return;
            }

            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NiaorenAttack>().state
                == NiaorenAttack.Hero_Attack.attack3)
            {
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                // Base 15. With fangyuadd_nan2 = 2 and no buff, hard 1 costs 30
                                // and hard 2 or 3 costs 60.
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 15 * 2 * zhuangtai.buff_fangyuadd;
                            }
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 15 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 15 * 2;
                            }
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    // z 5 with Personhit2_di on the ground matches the heavier attacks, rather
                    // than the Personhit1 of the two lighter Niaoren weapons.
                    z = 5;
                    if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit2_di();
                        }
                        else
                        {
                            Personhit4();
                        }

                        dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }

                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
                }
            }
        }
        //shisui-------wuqi_shiguai--------------------------------------------------------------------------------------------
        else if (other.gameObject.name == "wuqi_shiguai" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;


            mintime = 0.4f;

            // Here the fangyu2 test wraps only the damage. The reaction further down checks
            // fangyu2 again, so a blocking character shows texiao_fangyu1 and enters attack5
            // instead of reacting.
            if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        if (zhuangtai.hard != 3)
                        {
                            // Base 7. With fangyuadd_nan2 = 2 and buff_fangyuadd 0.5 at hard 1,
                            // the cost is 7. Without the buff it is 14.
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                * 7 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                * 7 * 2 * zhuangtai.buff_fangyuadd;
                        }
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        if (zhuangtai.hard != 3)
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                * 7 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                * 7 * 2;
                        }
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        
                    }
                }
            }

            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            z = 3;
            if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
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

                dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
        }
        //shitou------------------------jiguangpz-------------------------------------------------------------------------------
        else if (other.gameObject.name == "jiguangpz(Clone)" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.4f;

            if (GetComponent<caozuo_nan2>().enabled &&
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
                return;
            }

            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ShitouAttack>().state
                == ShitouAttack.Hero_Attack.attack2)
            {
                //判断射手这个时候有没有使用防御技能fangyu2状态
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                // The buffed and unbuffed bases differ here: 14 with a buff, 18
                                // without. With fangyuadd_nan2 = 1, hard 2 and buff_fangyuadd 0.5,
                                // the buffed cost is 14, while the unbuffed cost is 1 × 18 × 2 =
                                // 36.
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 14 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 14 * 2 * zhuangtai.buff_fangyuadd;
                            }
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 18 * zhuangtai.hard;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 18 *2;
                            }
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    z = 5;
                    if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;

                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit2_di();
                        }
                        else
                        {
                            Personhit4();
                        }

                        dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }

                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
                }
            }
        }
        //ys尸妖两个攻击的集体判断----------------------------------------------------------------------------------
        else if (other.gameObject.name == "Bone01" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;

            if (GetComponent<caozuo_nan2>().enabled &&
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
                return;
            }

            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAttack>().state
                == YsAttack.Hero_Attack.attack1
                || other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAttack>().state
                == YsAttack.Hero_Attack.attack2)
            {
                //判断射手这个时候有没有使用防御技能fangyu2状态
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                // Every Ys damage line carries an extra factor of 0.7. With
                                // fangyuadd_nan2 = 2, hard 2 and no buff, this is 2 × 8 × 2 × 0.7
                                // = 22.4. The result is fractional, so the life value must hold
                                // non-integer amounts.
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 8 * zhuangtai.hard * zhuangtai.buff_fangyuadd * 0.7f;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 8 * 2 * zhuangtai.buff_fangyuadd * 0.7f;
                            }
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 8 * zhuangtai.hard * 0.7f;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 8 * 2 * 0.7f;
                            }
                        }
                        else
                        {
                            // The caozuo_nan2-disabled fallback does not apply 0.7 and costs
                            // fangyuadd_nan2 × 1.
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.3f;
                    z = 5;
                    if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;

                    }
                    else
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            Personhit2_di();
                        }
                        else
                        {
                            Personhit4();
                        }

                        dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }

                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 8);
                }
            }
        }
        else if (other.gameObject.name == "Bip01 Prop2" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.1f;

            if (GetComponent<caozuo_nan2>().enabled &&
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
                return;
            }

            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAttack>().state
                == YsAttack.Hero_Attack.attack2)
            {
                //判断射手这个时候有没有使用防御技能fangyu2状态
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                // With fangyuadd_nan2 = 2 at hard 1 without a buff, this costs 2 ×
                                // 2 × 1 × 0.7 = 2.8. Under buff_fangyuadd 0.5 it costs 1.4.
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 2 * zhuangtai.hard * zhuangtai.buff_fangyuadd * 0.7f;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 2 * 2 * zhuangtai.buff_fangyuadd * 0.7f;
                            }
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 2 * zhuangtai.hard * 0.7f;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 2 * 2 * 0.7f;
                            }
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.1f;
                    z = 2.5f;
                    if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;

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

                        dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }

                    // This shake, at 1.0 and 7, is the weakest among the melee cases.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.0f, 7);
                }
            }
        }
        else if (other.gameObject.name == "dian(Clone)" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.1f;

            if (GetComponent<caozuo_nan2>().enabled &&
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
                return;
            }
            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<YsAttack>().state
                == YsAttack.Hero_Attack.attack3)
            {
                //判断射手这个时候有没有使用防御技能fangyu2状态
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd * 0.7f;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 15 * 2 * zhuangtai.buff_fangyuadd * 0.7f;
                            }
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            if (zhuangtai.hard != 3)
                            {
                                // With fangyuadd_nan2 = 2 and hard 3 without a buff, the hard-3
                                // line gives 2 × 15 × 2 × 0.7 = 42.
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 15 * zhuangtai.hard * 0.7f;
                            }
                            else
                            {
                                zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                    * 15 * 2 *0.7f;
                            }
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                    gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    mintime = 0.1f;
                    // z 1.5 and mintime 0.1 are small for a base-15 hit, so the reaction stays
                    // light even though the damage is high.
                    z = 1.5f;
                    if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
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

                        dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                        if (Random.Range(0, 10) < 7)
                        {
                            dajitexiao(xueji1, 0, 195, -5, 1.5f);
                            dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                    }
                }

            }
        }
        //Boss崽大攻击
        else if (other.gameObject.name == "Bip001 Spine" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.5f;


            if (other.gameObject.GetComponent<ZhuQuantou>().guai.GetComponent<ZhuAttack>().state
                == ZhuAttack.Hero_Attack.attack1)
            {

                gameObject.transform.LookAt(other.gameObject.GetComponent<ZhuQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.5f;
                z = 15;
                // A block during this attack calls Personzjfangyu with z raised to 22, instead of
                // switching to attack5. Since the state does not become attack5 here, the attack5
                // guard does not shield the next hit.
                if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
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
                        // In the air this attack uses Personhit2_kong. Most other branches use
                        // Personhit4 for airborne characters.
                        Personhit2_kong();
                    }

                    dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }


                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 12);
            }

        }
        //带感电时间判断的zibao，卡门攻击
        else if (other.gameObject.name == "zibao(Clone)" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 1;
            gameObject.transform.LookAt(other.gameObject.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.5f;
            z = 15;
            if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                // Blocking raises z from 15 to 16 and calls Personzjfangyu instead of a hit
                // routine.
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
                    Personhit2_kong();
                }

                dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }


            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 12);
        }
        else if (other.gameObject.name == "Bip001 R Hand" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.5f;

            if (other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state
                == BossAttack.Hero_Attack.attack1)
            {
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            // Base 6, uncapped. With fangyuadd_nan2 = 2 at hard 3 without a buff,
                            // this costs 36. A regular enemy with the same base and values would
                            // cost 24.
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                * 6 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                * 6 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                }
                gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.3f;
                z = 10;
                // Ground state is tested before fangyu2 here, so the block counts only on the
                // ground. An airborne character is not checked for fangyu2, takes Personhit2_di,
                // and texiao2 gets -5 instead of 0 as its third argument.
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
                    }
                    else
                    {
                        Personhit2_di();

                        dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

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

                    dajitexiao(texiao2, 0, -5, -5, 1.5f);//打击特效

                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }


                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 10);
            }
            else if (other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state
                == BossAttack.Hero_Attack.attack2 ||
                other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state
                == BossAttack.Hero_Attack.attack2_1 ||
                other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state
                == BossAttack.Hero_Attack.attack6)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        // Base 8, uncapped. With fangyuadd_nan2 = 1, hard 3 and buff_fangyuadd
                        // 0.5, the cost is 12.
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 8 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 8 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                    }
                }
                gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.3f;
                z = 12;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    Personhit2_di();

                    dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效
                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }
                else
                {
                    Personhit2_di();

                    dajitexiao(texiao2, 0, -5, -5, 1.5f);//打击特效

                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }


                }
            }
            else if (other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<BossAttack>().state
                == BossAttack.Hero_Attack.attack3)
            {
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                * 5 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                }
                gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.3f;
                z = 8;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                    {
                        dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                        gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
                    }
                    else
                    {
                        Personhit2_di();

                        dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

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

                    dajitexiao(texiao2, 0, -5, -5, 1.5f);//打击特效

                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }


                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 15);
            }

        }
        //Boss两个攻击
        else if (other.gameObject.name == "shujing_wuqiyou" && tmpd || other.gameObject.name == "shujing_wuqizuo" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.5f;

            if (other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<ShujingAttack>().state
                == ShujingAttack.Hero_Attack.attack1)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        // Base 15, uncapped. With fangyuadd_nan2 = 2 at hard 2 and buff_fangyuadd
                        // 0.5, this costs 30. Without the buff it costs 60.
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 15 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                    }
                }

                gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.5f;
                z = 8;
                // Both ground states call Personhit2_di. Only the texiao2 argument changes between
                // them, 0 on the ground and -5 in the air.
                if (GetComponent<CharacterController>().isGrounded)
                {
                    Personhit2_di();

                    dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }
                else
                {
                    Personhit2_di();

                    dajitexiao(texiao2, 0, -5, -5, 1.5f);//打击特效

                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }


                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 8);
            }
            else if (other.gameObject.GetComponent<BossQuantou>().guai.GetComponent<ShujingAttack>().state
                == ShujingAttack.Hero_Attack.attack2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 10 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                    }
                }

                gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.5f;
                z = 8;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    Personhit2_di();

                    dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }
                else
                {
                    Personhit2_di();

                    dajitexiao(texiao2, 0, -5, -5, 1.5f);//打击特效

                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }


                }
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 8);
            }

        }
        //带自伤判断的fengongzi_wuqi---------------------------------------------------------------------------------------------------
        else if (other.gameObject.name == "fengongzi_wuqi" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;

            if (GetComponent<caozuo_nan2>().enabled &&
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
                return;
            }

            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<FenggongziAttack>().state
                == FenggongziAttack.Hero_Attack.attack1)
            {
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            // Base 8, uncapped hard, as in the boss branches. With fangyuadd_nan2
                            // = 2 and hard 3 without a buff, this costs 48.
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 8 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }

                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 8 * zhuangtai.hard;

                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                }

                gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.3f;
                z = 2;
                if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
                }
                else
                {
                    // The light attack sets z very low on the ground (0.2, with Personhit1) and 1
                    // in the air (Personhit4). These overwrite the z 2 set just above.
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        z = 0.2f;
                        Personhit1();
                    }
                    else
                    {
                        z = 1;
                        Personhit4();
                    }


                    // This hit spawns texiao1 rather than texiao2, with a random value from 0 to
                    // 349.
                    dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
            }
            else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<FenggongziAttack>().state
                == FenggongziAttack.Hero_Attack.attack2)
            {
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 15 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                }

                gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.3f;
                z = 2;
                if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
                }
                else
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        z = 6;
                        Personhit2_di();
                    }
                    else
                    {
                        z = 4;
                        Personhit4();
                    }
                    dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
            }

        }
        //自伤的fengongzi_wu----------------------------------------------------------------------------------------------------
        else if (other.gameObject.name == "fengongzi_wu" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;
            if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }

                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        // Base 10, uncapped. With fangyuadd_nan2 = 2 and hard 2, this costs 40.
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 10 * zhuangtai.hard;

                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1 * zhuangtai.hard;
                    }
                }
            }

            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            z = 2;
            if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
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
                    z = 1;
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }
        else if (other.gameObject.name == "fenggongzi_xishou" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;
            if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }

                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 12 * zhuangtai.hard;

                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1 * zhuangtai.hard;
                    }
                }
            }

            gameObject.transform.LookAt(other.gameObject.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            z = 2;
            if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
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
                    z = 4;
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }
        //带感电时间判断的gongji1_fenggongzi(Clone)---------------------------------------------------------------------------------------
        else if (other.gameObject.name == "gongji1_fenggongzi(Clone)" && tmpd &&
            other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<FenggongziAnimation>().target == gameObject.transform)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;

            if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }

                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 10 * zhuangtai.hard;

                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1 * zhuangtai.hard;
                    }
                }
            }

            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            // The projectile is destroyed only after it has dealt its hit. Destroy is deferred to
            // the end of the frame, and nothing after this line reads other.
            Destroy(other.gameObject);
            mintime = 0.3f;
            z = 2;
            if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
            }
            else
            {
                // z 8 on the ground and 7 in the air overwrite the z 2 above. The grounded
                // reaction is the heavy Personhit2_di.
                if (GetComponent<CharacterController>().isGrounded)
                {
                    z = 8;
                    Personhit2_di();
                }
                else
                {
                    z = 7;
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }
        //剑客的武器攻击--------------------------------------------------------------------------------------------------------
        else if (other.gameObject.name == "Bone20" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;

            //给主角挡了action的
            if (GetComponent<caozuo_nan2>().enabled &&
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
                return;
            }

            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JiankeAttack>().state
                == JiankeAttack.Hero_Attack.attack1)
            {
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            // Base 5, uncapped. With fangyuadd_nan2 = 2, hard 3 and buff_fangyuadd
                            // 0.5, this costs 15.
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 5 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                }

                gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.3f;
                z = 2;
                if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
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

                    dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
            }
            else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JiankeAttack>().state
                == JiankeAttack.Hero_Attack.attack2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 15 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                    }
                }

                gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.3f;
                z = 2;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    z = 6;
                    Personhit2_di();
                }
                else
                {
                    z = 6;
                    Personhit4();
                }

                dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 12);
            }
            else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JiankeAttack>().state
                == JiankeAttack.Hero_Attack.attack3)
            {
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 10 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                }

                gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.3f;
                z = 5;
                if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
                    // On a fangyu2 block, the attacker is switched into attack2 and its gongji02
                    // clip is set to 1 s, so it continues from partway into that second attack.
                    // The gongji02 state must exist on the attacker's Animation.
                    other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<JiankeAttack>().state = JiankeAttack.Hero_Attack.attack2;
                    other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Animation>()["gongji02"].time = 1f;
                }
                else
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        z = 6;
                        Personhit2_di();
                    }
                    else
                    {
                        z = 6;
                        Personhit4();
                    }

                    dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
            }
        }
        //男弟子的武器攻击------------------------------------------------------------------------------------------------------
        else if (other.gameObject.name == "Bone18" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;

            //给主角挡了action的
            if (GetComponent<caozuo_nan2>().enabled &&
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
                return;
            }

            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NandiziAttack>().state
                == NandiziAttack.Hero_Attack.attack1)
            {
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            // Base 2, uncapped. With fangyuadd_nan2 = 3 at hard 2 without a buff,
                            // this costs 12.
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 2 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 2 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                }

                gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.3f;
                z = 2;
                if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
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

                    dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
            }
            else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NandiziAttack>().state
                == NandiziAttack.Hero_Attack.attack2)
            {
                // The second Nandizi attack skips the fangyu2 test, so damage, Personhit2_di or
                // Personhit4 with z 6, and the 4 and 12 shake apply even while blocking.
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 5 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                    }
                }

                gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.3f;
                z = 2;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    z = 6;
                    Personhit2_di();
                }
                else
                {
                    z = 6;
                    Personhit4();
                }

                dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 12);
            }
            else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NandiziAttack>().state
                == NandiziAttack.Hero_Attack.attack3)
            {
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            // Base 3. With fangyuadd_nan2 = 2, hard 3 and buff_fangyuadd 0.5, this
                            // costs 9.
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 3 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 3 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                }

                gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.3f;
                z = 5;
                if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
                }
                else
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        z = 6;
                        Personhit2_di();
                    }
                    else
                    {
                        z = 6;
                        Personhit4();
                    }

                    dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
            }
        }
        //锤子的武器攻击--------------------------------------------------------------------------------------------------------
        else if (other.gameObject.name == "Bone14" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;

            //给主角挡了action的
            if (GetComponent<caozuo_nan2>().enabled &&
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
                return;
            }

            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ChuiziAttack>().state
                == ChuiziAttack.Hero_Attack.attack1)
            {
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            // Base 12, uncapped. With fangyuadd_nan2 = 2 at hard 3 without a buff,
                            // this costs 72.
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 12 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 12 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                }

                gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.3f;
                z = 2;
                if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
                }
                else
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        z = 4;
                        Personhit2_di();
                    }
                    else
                    {
                        z = 6;
                        Personhit4();
                    }

                    dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }

                    // The shake sits inside the non-blocking path here, so a blocked attack1 does
                    // not move the camera.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
                }
            }
            else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<ChuiziAttack>().state
                == ChuiziAttack.Hero_Attack.attack2)
            {
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 4 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 4 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                }

                gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.3f;
                z = 2;
                if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
                }
                else
                {
                    // On the ground, attack2 uses Personhit1 with z 1.5. In the air it uses
                    // Personhit4 with z 3.
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        z = 1.5f;
                        Personhit1();
                    }
                    else
                    {
                        z = 3;
                        Personhit4();
                    }

                    dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 7);
            }
        }
        //爆炸碰撞-------------------------------------------------------------------------------------------------------------
        else if (other.gameObject.name == "baozhapengzhuang" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;

            if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
            {
                if (gameObject.GetComponent<caozuo_nan2>().enabled)
                {
                    // Base 10, uncapped. The disabled-caozuo fallback keeps hard, so
                    // fangyuadd_nan2 = 2 at hard 3 costs 60 when caozuo_nan2 is enabled and 6 when
                    // it is disabled.
                    zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                }
            }
            else
            {
                if (gameObject.GetComponent<caozuo_nan2>().enabled)
                {
                    zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 10 * zhuangtai.hard;
                }
                else
                {
                    zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1 * zhuangtai.hard;
                }
            }

            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            z = 2;
            if (GetComponent<CharacterController>().isGrounded)
            {
                z = 4;
                Personhit2_di();
            }
            else
            {
                z = 5;
                Personhit4();
            }
            dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

            if (Random.Range(0, 10) < 7)
            {
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }
        //带感电时间判断的gongji1(Clone)---------------------------------------------------------------------------------------
        else if (other.gameObject.name == "gongji1(Clone)" && tmpd &&
            other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<NvdaoshiAnimation>().target == gameObject.transform)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;

            if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 10 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1 * zhuangtai.hard;
                    }
                }
            }

            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            // The projectile is removed after it has hit its target, in the same way as the
            // Fenggongzi projectile above.
            Destroy(other.gameObject);
            mintime = 0.3f;
            z = 2;
            if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    z = 5;
                    Personhit2_di();
                }
                else
                {
                    z = 4;
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }
        //自伤判断gongji2(Clone)
        else if (other.gameObject.name == "gongji2(Clone)" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;

            if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
            {
                if (gameObject.GetComponent<caozuo_nan2>().enabled)
                {
                    zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                }

            }
            else
            {
                if (gameObject.GetComponent<caozuo_nan2>().enabled)
                {
                    zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 5 * zhuangtai.hard;

                }
                else
                {
                    zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1 * zhuangtai.hard;
                }
            }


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
            dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

            if (Random.Range(0, 10) < 7)
            {
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
        }
        else if (other.gameObject.name == "gongji3(Clone)" && tmpd)
        {
            // An airborne character leaves the method before tmpd is cleared. This projectile
            // therefore neither hurts it nor closes the gate, and a later grounded contact can
            // still land.
            if (!GetComponent<CharacterController>().isGrounded)
            {
                return;
            }
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;

            if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
            {
                if (gameObject.GetComponent<caozuo_nan2>().enabled)
                {
                    zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                }

            }
            else
            {
                if (gameObject.GetComponent<caozuo_nan2>().enabled)
                {
                    zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 10 * zhuangtai.hard;

                }
                else
                {
                    zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1 * zhuangtai.hard;
                }
            }

            gameObject.transform.LookAt(other.gameObject.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            // z starts at 20 and is overwritten before any reaction runs.
            z = 20;
            if (GetComponent<CharacterController>().isGrounded)
            {
                z = 6;
                Personhit2_di();
            }
            else
            {
                z = 5;
                Personhit4();
            }
            dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

            if (Random.Range(0, 10) < 7)
            {
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }
        //巨人男两个武器碰撞-------wuqi_Torvero-------------------------------------------------------------------------------
        else if (other.gameObject.name == "wuqi_Torvero" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;
            if (GetComponent<caozuo_nan2>().enabled &&
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                Time.timeScale = 0.2f;
                maincc.tanfan = true;
                return;
            }
            //打击人
            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state
                == Torvero111Attack.Hero_Attack.attack1)
            {
                if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            // Base 8, uncapped. With fangyuadd_nan2 = 2 at hard 2 and
                            // buff_fangyuadd 0.5, this costs 16.
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                * 8 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                        }
                    }
                    else
                    {
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                                * 8 * zhuangtai.hard;
                        }
                        else
                        {
                            zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                        }
                    }
                }

                gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                // mintime 0.2 is shorter than the 0.3 used by most hits, and it applies to every
                // reaction of this attack.
                mintime = 0.2f;
                z = 2;
                if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
                }
                else
                {
                    //对方站在屏幕上
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        //对方攻击动作的后段
                        if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Animation>()["gongji01"].time > 2.2f)
                        {
                            z = 6;
                            Personhit2_di();
                        }
                        else
                        {
                            z = 1.2f;
                            Personhit1();
                        }

                    }
                    //对方没有站在屏幕上
                    else
                    {
                        z = 2;
                        Personhit4();
                    }

                    dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                    if (Random.Range(0, 10) < 7)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
            }
            else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state
            == Torvero111Attack.Hero_Attack.attack2 || other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state
            == Torvero111Attack.Hero_Attack.attack2_2 || other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state
            == Torvero111Attack.Hero_Attack.attack2_3 || other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state
            == Torvero111Attack.Hero_Attack.attack2_4 || other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state
            == Torvero111Attack.Hero_Attack.attack2_5)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 10 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                    }
                }
                gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                mintime = 0.3f;
                z = 2;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    z = 6;
                    Personhit2_di();
                }
                else
                {
                    z = 6;
                    Personhit4();
                }

                dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 12);
            }
            //巨人男的屏幕之王攻击-----------------------------------------------
            else if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state
            == Torvero111Attack.Hero_Attack.attack5_4)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 25 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 25 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                    }
                }
                mintime = 0.3f;
                z = 6;
                Personhit2_di();

                // Two texiao1 effects spawn with 45 and -45, and the blood pairs repeat at three
                // different values with two scales, all without a random roll.
                dajitexiao(texiao1, 0, 0, 45, 1.5f);//打击特效
                dajitexiao(texiao1, 0, 0, -45, 1.5f);//打击特效

                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
                dajitexiao(xueji1, 0, 195, -45, 0.5f);
                dajitexiao(xueji2, 0, 185, 45, 0.5f);
                dajitexiao(xueji1, 0, 195, 95, 1.0f);
                dajitexiao(xueji2, 0, 185, -95, 1.0f);


                // Time.timeScale drops to 0.2 on every attack5_4 hit, and this method does not
                // restore it.
                Time.timeScale = 0.2f;

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 12);
            }

        }
        //巨人男攻击target抓人被动----------------------5 Run-----------------------------------------------------
        else if (other.gameObject.name == "zhuarentarget_torvero" && tmpd && GetComponent<caozuo_nan2>().enabled)
        {
            zhuarenpd = true;
            zhuaren = other.gameObject;
            if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
            {
                if (gameObject.GetComponent<caozuo_nan2>().enabled)
                {
                    // Base 15, uncapped. With fangyuadd_nan2 = 2 and hard 2, this costs 60, or 30
                    // under buff_fangyuadd 0.5.
                    zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                        * 15 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                }
            }
            else
            {
                if (gameObject.GetComponent<caozuo_nan2>().enabled)
                {
                    zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                        * 15 * zhuangtai.hard;
                }
                else
                {
                    zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                }
            }
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            // The GetComponent result is tested for presence, so the state change is skipped when
            // TorveroAnimation is missing.
            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<TorveroAnimation>())
            {
                // The grab forces the attacker into its attack animation state and into attack5_3,
                // whatever it was doing. This runs only when a TorveroAnimation is present.
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<TorveroAnimation>().state =
                TorveroAnimation.Hero_State.attack;
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<Torvero111Attack>().state =
                    Torvero111Attack.Hero_Attack.attack5_3;
            }
            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.7f;
            // The grabbed character always gets Personhit4 with mintime 0.7, and both blood
            // effects spawn every time.
            Personhit4();

            dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

            dajitexiao(xueji1, 0, 195, -5, 1.5f);
            dajitexiao(xueji2, 0, 185, 0, 1.5f);

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 5);
        }

        //巨人男两个武器碰撞-------------------------例如瞬移这些东西导致击中没有自伤------------------
        else if (other.gameObject.name == "wuqi_Mhxhq" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;

            //打击人
            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<MhxhqAttack>().state
                == MhxhqAttack.Hero_Attack.attack4_2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        // Base 30, uncapped, the largest in the method. With fangyuadd_nan2 = 1 at
                        // hard 2 without a buff, this costs 60. There is no fangyu2 test.
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 30 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 30 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                    }
                }
               
                mintime = 0.3f;
                z = 6;
                Personhit2_di();

                dajitexiao(texiao1, 0, 0, 45, 1.5f);//打击特效
                dajitexiao(texiao1, 0, 0, -45, 1.5f);//打击特效

                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
                dajitexiao(xueji1, 0, 195, -45, 0.5f);
                dajitexiao(xueji2, 0, 185, 45, 0.5f);
                dajitexiao(xueji1, 0, 195, 95, 1.0f);
                dajitexiao(xueji2, 0, 185, -95, 1.0f);


                // As with attack5_4, every such hit leaves Time.timeScale at 0.2, and
                // Personhit2_di runs regardless of ground state.
                Time.timeScale = 0.2f;

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 12);
            }
        }
        //巨人男攻击target抓人被动----------------5 Run---------------------------------------------------
        else if (other.gameObject.name == "zhuarentarget_mhxhq" && tmpd && GetComponent<caozuo_nan2>().enabled)
        {
            zhuarenpd = true;
            zhuaren = other.gameObject;

            if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        // Base 5, uncapped. With fangyuadd_nan2 = 2 and hard 3, this costs 30.
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 5 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                    }
                }
            }
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            // The attacker is moved into attack3_xunhuan only if it is in attack3 at the moment of
            // contact; otherwise its state is left alone.
            if (other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<MhxhqAttack>().state
            == MhxhqAttack.Hero_Attack.attack3)
            {
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<MhxhqAnimation>().state =
                MhxhqAnimation.Hero_State.attack;
                other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<MhxhqAttack>().state =
                    MhxhqAttack.Hero_Attack.attack3_xunhuan;
            }
            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.7f;
            if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                Personhit4();

                dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 5);
        }
        //沙尔丹的两个攻击--------------------------------------------------------------------------------------
        else if (other.gameObject.name == "shaerdan_zuoshou" && tmpd || other.gameObject.name == "shaerdan_youshou" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;
            if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
            {
                if (gameObject.GetComponent<caozuo_nan2>().enabled)
                {
                    // Base 16, uncapped. The disabled-caozuo fallback keeps hard: fangyuadd_nan2 =
                    // 2 at hard 3 costs 96 when caozuo_nan2 is enabled and 6 when it is disabled.
                    zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                        * 16 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                }
            }
            else
            {
                if (gameObject.GetComponent<caozuo_nan2>().enabled)
                {
                    zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                        * 16 * zhuangtai.hard;
                }
                else
                {
                    zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1 * zhuangtai.hard;
                }
            }

            gameObject.transform.LookAt(other.gameObject.GetComponent<BossQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            z = 20;
            if (GetComponent<CharacterController>().isGrounded)
            {
                z = 6;
                Personhit2_di();
            }
            else
            {
                z = 5;
                Personhit4();
            }
            dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

            if (Random.Range(0, 10) < 7)
            {
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }
        //带自伤判断的jiguangpz_sha------------------------------------------------------------------------
        else if (other.gameObject.name == "jiguangpz_sha" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.4f;

            if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
            {
                if (gameObject.GetComponent<caozuo_nan2>().enabled)
                {
                    // With fangyuadd_nan2 = 2 at hard 2 and buff_fangyuadd 0.5, this costs 36.
                    // Without the buff it costs 72.
                    zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                        * 18 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                }
            }
            else
            {
                if (gameObject.GetComponent<caozuo_nan2>().enabled)
                {
                    zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                        * 18 * zhuangtai.hard;
                }
            }

            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            if (GetComponent<CharacterController>().isGrounded)
            {
                z = 6;
                Personhit2_di();
            }
            else
            {
                z = 4;
                Personhit4();
            }
            dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

            if (Random.Range(0, 10) < 7)
            {
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
        }
        //带感电时间判断的gongji1_xuanni(Clone)---------------------------------------------------------------------------------------
        else if (other.gameObject.name == "gongji1_xuanni(Clone)" && tmpd &&
            other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<XuanniAnimation>().target == gameObject.transform)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;

            if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }

                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 10 * zhuangtai.hard;

                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1 * zhuangtai.hard;
                    }
                }
            }

            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            Destroy(other.gameObject);
            mintime = 0.3f;
            z = 2;
            if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    z = 5;
                    Personhit2_di();
                }
                else
                {
                    z = 5;
                    Personhit4();
                }
                dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }
        //自伤判断gongji2_xuanni
        else if (other.gameObject.name == "gongji2_xuanni" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;
            gameObject.transform.LookAt(other.gameObject.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 10 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }

                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 10 * zhuangtai.hard;

                    }
                    else
                    {
                        // With caozuo_nan2 disabled and no buff, the cost is fangyuadd_nan2 ×
                        // hard. At fangyuadd_nan2 = 2 and hard 3 that is 6.
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1 * zhuangtai.hard;
                    }
                }
            }

            mintime = 0.3f;
            z = 2;
            if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
            }
            else
            {
                // On the ground this hit uses Personhit1 with z 3. In the air it uses Personhit4
                // with z 5.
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
                dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }
        //带自伤判断的gongji3_xuanni
        else if (other.gameObject.name == "gongji3_xuanni" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            mintime = 0.3f;

            if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        // With fangyuadd_nan2 = 2, hard 2 and buff_fangyuadd 0.5, this costs 26.
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 13 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }

                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 13 * zhuangtai.hard;

                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1 * zhuangtai.hard;
                    }
                }
            }
            mintime = 0.3f;
            z = 2;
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
            dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

            if (Random.Range(0, 10) < 7)
            {
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 8);
        }
        //带自伤判断daqipao_xuanni-------------------------------------------------------------------------------------------
        else if (other.gameObject.name == "daqipao_xuanni" && tmpd)
        {
            daqipaopd = true;
            daqipao = other.gameObject;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        // With fangyuadd_nan2 = 2 at hard 3 and no buff, this costs 30. With
                        // caozuo_nan2 disabled it costs 2.
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 5 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                    }
                }
            }
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.7f;
            if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                Personhit4();

                dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 5);
        }
        //玄尼主角抓人后的被动攻击-----------------------扑-------------------
        else if (other.gameObject.name == "zhuarentarget" && tmpd && GetComponent<caozuo_nan2>().enabled)
        {
            zhuarenpd = true;
            zhuaren = other.gameObject;

            if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 13 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 13 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                    }
                }
            }
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            // The attacker is forced into its attack state and xiren2 on every grab, with no test
            // of its current attack. Its XuanniAnimation and XuanniAttack must be present.
            other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<XuanniAnimation>().state =
                XuanniAnimation.Hero_State.attack;
            other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<XuanniAttack>().state =
                XuanniAttack.Hero_Attack.xiren2;
            gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.7f;
            if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            }
            else
            {
                Personhit4();

                dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 5);
        }

        //带感电时间判断的卡门主角说话的被动攻击-------------------------------------------------------------------------------------------
        else if (other.gameObject.name == "zhuaren_longjuanfeng" && tmpd)
        {
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        // Base 5. With fangyuadd_nan2 = 2, hard 2 and buff_fangyuadd 0.5, this
                        // costs 10.
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 5 * zhuangtai.hard;
                    }
                }
            }
            // The int overload of Random.Range returns 5 to 9, so mintime is one of 0.5, 0.6, 0.7,
            // 0.8 or 0.9.
            mintime = UnityEngine.Random.Range(5, 10) * 0.1f;
            if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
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

                dajitexiao(texiao2, 0, 0, Random.Range(0, 350), 1.5f);//打击特效

                if (Random.Range(0, 10) < 7)
                {
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }
        }
        //自伤判断的huoqiu----------------------------------------------------------------------------------------------------
        else if (other.gameObject.name == "huoqiu")
        {
            if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        // Base 3. With fangyuadd_nan2 = 2 at hard 3 without a buff, this costs 18.
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 3 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 3 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                    }
                }
            }
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            // The character turns toward the target_guai kept by PersonAnimation_nan2, not toward
            // the fireball.
            gameObject.transform.LookAt(gameObject.GetComponent<PersonAnimation_nan2>().target_guai);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            // mintime 0.18 and z 3 are set for both the ground and the air reaction below.
            mintime = 0.18f;
            z = 3;
            // Only a grounded character can block this hit. In the air, Personhit4 and both blood
            // effects run even in fangyu2.
            if (GetComponent<CharacterController>().isGrounded)
            {
                if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
                {
                    dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                    gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
                }
                else
                {
                    Personhit1();

                    dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }
            }
            else
            {
                Personhit4();

                dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 15);
        }
        //自伤的duci---------------------------------------------------------------------------------------------------
        else if (other.gameObject.name == "duci")
        {
            if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        // Base 3. With fangyuadd_nan2 = 3 at hard 2 under buff_fangyuadd 0.5, this
                        // costs 9.
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 3 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 3 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                    }
                }
            }
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            gameObject.transform.LookAt(other.gameObject.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            z = 2;
            if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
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

                dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 10);
        }
        //自伤的gongjian(Clone)剑-----------------------------------------------------------------------------------------
        else if (other.gameObject.name == "gongjian(Clone)")
        {
            if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                if (zhuangtai.buff_fangyutime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        // With fangyuadd_nan2 = 2 at hard 3 without a buff, this costs 30. With
                        // caozuo_nan2 disabled it costs 2.
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2
                            * 5 * zhuangtai.hard * zhuangtai.buff_fangyuadd;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<caozuo_nan2>().enabled)
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 5 * zhuangtai.hard;
                    }
                    else
                    {
                        zhuangtai.life_nan2 = zhuangtai.life_nan2 - zhuangtai.fangyuadd_nan2 * 1;
                    }
                }
            }
            tmpd = false;
            tm = 0;
            //带受击音效
            PersonAttack_nan2.dazhong = true;

            gameObject.transform.LookAt(other.gameObject.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            mintime = 0.3f;
            z = 2;
            if (gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.fangyu2)
            {
                dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
                gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack5;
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

                dajitexiao(texiao2, 0, 0, -5, 1.5f);//打击特效

                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 10);

            // The arrow is destroyed last, after its position has been used for LookAt. Destroy is
            // deferred to the end of the frame, so a second overlap in the same frame could still
            // match it.
            Destroy(other.gameObject);
        }
    }
}
