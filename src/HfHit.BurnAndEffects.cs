/*
 * One part of HfHit, which handles how this enemy takes damage. huoshao applies a single burn
 * tick. OnTriggerEnter passes each collision on to guaishouji.shouji, which gets life, y, z and
 * the four tmpd/tm/mintime timer sets by reference and calls back into the Houzihit reactions.
 * dajitexiao spawns a hit effect after checking frame rate, the blood setting and weapon type. It
 * then shakes the body and, for the player's own target, sometimes scatters blood decals.
 */
using UnityEngine;

public partial class HfHit : MonoBehaviour
{
    public void huoshao()
    {
        // Resets the third timer set (tmpd3, tm3, mintime3), the same fields OnTriggerEnter passes
        // by reference to shouji, so this tick starts a fresh 0.05 window.
        tmpd3 = false;
        tm3 = 0;
        PersonAttack_nv1.dazhong = true;
        mintime3 = 0.05f;
        // Each tick costs exactly one life and adds one to the shared combo counter.
        life -= 1;
        lianjicc.lianji += 1;
        lianjicc.lianjidjs = 1;
        
        z = 0;
        // Random.Range on ints excludes the upper bound, so the value is 0..9 and each reaction
        // plays half the time.
        if ((Random.Range(0, 10) < 5))
        {
            Houzihit1();
        }
        else
        {
            Houzihit2();
        }

    }

    /// <summary>
    /// The heroes' weapons and shots (guaishouji), but not during its entrance (chuchang); on guard
    /// (fangyu) it takes the blow but only flinches on its guard. At no life Update turns it to
    /// die().
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // Counts as guarding only when both components agree: the animation state is attack and
        // the attack state is fangyu.
        bool fangyu = GetComponent<HfAnimation>().state == HfAnimation.Hero_State.attack && GetComponent<HfAttack>().state == HfAttack.Hero_Attack.fangyu;
        // Fields go by reference so shouji can change life, position and timers in place. The
        // guard callback is null unless guarding.
        if (!GetComponent<HfCaozuo>().chuchang) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, fangyu ? Houzifangyushouji : (System.Action)null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
    }

    void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        
        // xueji2 is never spawned here.
        if (texiao == xueji2) return;
        // Below 28 on fps.fpscc, all five blood effects are dropped to save frames.
        if (fps.fpscc < 28)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone"
                || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
                return;
        }
        // With the red option off, the plain blood effects are skipped. xuejiboss and shujingxue
        // still pass.
        if (zhuangtai.red == false)
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss")
                return;
        // Weapon type 4 swaps the arrow-hit effect for bingtexiao.
        if (zhuangtai.fjwuqi == 4 && texiao.name == "gongjianshouji_qy") texiao = bingtexiao;
        // During the first 1.8 s of beiji10 the effect height is forced to 0.5, whatever the
        // caller passed.
        if (gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 1.8f)
            posy = 0.5f;
        // The spawn rotation is this object's Euler angles plus the caller's x, y, z offsets.
        Vector3 eulerAngles = transform.rotation.eulerAngles;
        eulerAngles += new Vector3(x, y, z);
        cc.eulerAngles = eulerAngles;
        if (zhuangtai.fjwuqi == 2)
        {
            if (texiao.name == "dajitexiao_wurou" || texiao.name == "dajitexiao")
                texiao = texiao2;
        }
        // The check comes before the red-off swap below, so a dajitexiao_wurou turned into texiao2
        // there is not raised by 0.088.
        if ((zhuangtai.fjwuqi == 3 && texiao == texiao2))
        {
            posy += 0.088f;
        }
        if (zhuangtai.red == false)
            if (texiao.name == "dajitexiao_wurou")
                texiao = texiao2;
        Instantiate(texiao, transform.position + new Vector3(0, posy, 0), cc);

        //震动
        gameObject.GetComponent<Obj_shake>().Shake(6f, 1.18f); ;
        shoujibiansetime = 0.88f;
        // Decals only when danji is 0, the weapon's guai target is named fj, and that target's
        // target_guai is this enemy.
        if (FPSControl.danji == 0 && this.wupin.GetComponent<guai>().target != null && this.wupin.GetComponent<guai>().target.name == "fj" && gameObject.transform == this.wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
        {
            if (QualitySettings.GetQualityLevel() == 4 || QualitySettings.GetQualityLevel() == 5)
            {
                // Compares the effect after the swaps, so a dajitexiao that became texiao2 still
                // qualifies.
                if (texiao == texiao1 || texiao == texiao2)
                {
                    // The draw gives 0..7, so the chance is xueji_xueliang in 8. With 3, values 0,
                    // 1 and 2 pass: 3 of 8.
                    if ((Random.Range(0, 8) < zhuangtai.xueji_xueliang))
                    {
                        if (gameObject.GetComponent<CharacterController>().isGrounded)
                        {  //附近必须有地面
                            int k = Random.Range(1, 6);
                            // X at 90 lays the decal flat on the ground, turned to a random yaw.
                            eulerAngles = new Vector3(90, Random.Range(0, 360), 0);
                            cc.eulerAngles = eulerAngles;
                            if (k == 1)
                            {
                                // Each horizontal axis is one 0..1.7 draw minus another, so the
                                // spread is -1.7..1.7 in steps of 0.1, lifted 0.18.
                                Instantiate(zhuangtai.xuejitexiao_new1, transform.position + new Vector3(0, 0.18f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f)
                                -new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                            }
                            else if (k == 2)
                            {
                                Instantiate(zhuangtai.xuejitexiao_new2, transform.position + new Vector3(0, 0.18f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f)
                               - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                            }
                            else if (k == 3)
                            {
                                Instantiate(zhuangtai.xuejitexiao_new3, transform.position + new Vector3(0, 0.18f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f)
                               - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                            }
                            else if (k == 4)
                            {
                                // Decals 4 and 5 are lifted 0.8 instead of 0.18.
                                Instantiate(zhuangtai.xuejitexiao_new4, transform.position + new Vector3(0, 0.8f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f)
                               - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                            }
                            else if (k == 5)
                            {
                                Instantiate(zhuangtai.xuejitexiao_new5, transform.position + new Vector3(0, 0.8f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f)
                              - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                            }
                            else if (k == 6)
                            {
                                Instantiate(zhuangtai.xuejitexiao_new6, transform.position + new Vector3(0, 0.8f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f)
                                 - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                            }
                        }
                    }
                    // Random.Range(0, 1) on ints always returns 0, so at quality 5 this runs
                    // whenever xueji_xueliang is above 0.
                    if ((Random.Range(0, 1) < zhuangtai.xueji_xueliang) && QualitySettings.GetQualityLevel() == 5)
                    {
                        //有几率墙壁和岩石上出现
                        int k = Random.Range(1, 4);
                        // X at 180 flips the decal. Y turns it to a quarter heading, and Z spins
                        // it at random.
                        if (k == 1)
                            eulerAngles = new Vector3(180, 0, Random.Range(0, 360));
                        else if (k == 2)
                            eulerAngles = new Vector3(180, 90, Random.Range(0, 360));
                        else if (k == 3)
                            eulerAngles = new Vector3(180, 180, Random.Range(0, 360));
                        else if (k == 4)
                            eulerAngles = new Vector3(180, 270, Random.Range(0, 360));
                        cc.eulerAngles = eulerAngles;
                        int k1 = Random.Range(1, 3);
                        if (k1 == 1)
                        {
                            // Wall decals sit higher, at 1.28 or 2.08, with a tighter spread of
                            // -0.7..0.7 on each axis.
                            Instantiate(zhuangtai.xuejitexiao_new4, transform.position + new Vector3(0, 1.28f, 0) + new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f)
                                - new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f), cc);
                        }
                        else if (k1 == 2)
                        {
                            Instantiate(zhuangtai.xuejitexiao_new5, transform.position + new Vector3(0, 2.08f, 0) + new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f)
                              - new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f), cc);
                        }
                        else if (k1 == 3)
                        {
                            Instantiate(zhuangtai.xuejitexiao_new6, transform.position + new Vector3(0, 2.38f, 0) + new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f)
                               - new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f), cc);
                        }
                    }
                }
            }

        }

    }
    /// <summary>
    /// Static, so a single count is shared by every HfHit.
    /// </summary>
    public static int jiannum = 0;
    /// <summary>
    /// Names the hit reactions, the guarded variants and death.
    /// </summary>
    public enum Hero_Hit
    {
        hit0,
        hit1,
        hit2,
        hit3,
        hit10,
        hitfukong,
        hit6,
        hit7,
        hitxiapi,
        hitdazhao,
        fangyushouji,
        fangyuzhongshouji,
        die,
    };
}
