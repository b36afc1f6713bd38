/*
 * Reacts to hits on this character. huoshao takes one point of life, credits the combo counter and
 * plays one of two hit reactions. dajitexiao picks, places and spawns an impact effect, shakes the
 * body and may scatter blood decals. OnTriggerEnter passes trigger contacts to the shared
 * guaishouji.shouji handler along with this object's health, timers and reaction callbacks. All
 * three work on the same instance fields (life, z, cc and the timer trios). The blood pass in
 * dajitexiao runs after the main effect spawns and reuses cc for its own rotations.
 */
using UnityEngine;
public partial class TorveroHit : MonoBehaviour
{
    /// <summary>
    /// Values follow declaration order, not the digits in the names: hit0 to hit3 are 0 to 3, hit10
    /// is 4, hitfukong 5, hit6 6 and die 12, so inserting or reordering members changes any stored
    /// or cast integer.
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
        die
    }
    /// <summary>
    /// Static, so one counter is shared by every TorveroHit, starting at 0.
    /// </summary>
    public static int jiannum = 0;
    /// <summary>
    /// Each call takes one point of life with no floor at zero and feeds the combo counter.
    /// Random.Range(0, 10) returns 0 to 9, and 0 to 4 choose Houzihit1, so each reaction has an
    /// even chance.
    /// </summary>
    public void huoshao()
    {
        // Resets the third timer trio (flag, elapsed time, minimum 0.05) before the reaction
        // plays.
        tmpd3 = false;
        tm3 = 0;
        PersonAttack_nv1.dazhong = true;
        mintime3 = 0.05f;
        life--;
        lianjicc.lianji++;
        // lianjidjs goes back to 1 on every hit while lianji keeps counting up.
        lianjicc.lianjidjs = 1;
        z = 0;
        if (Random.Range(0, 10) < 5)
        {
            Houzihit1();
        }
        else
        {
            Houzihit2();
        }
    }
    /// <summary>
    /// Spawns one impact effect at this body, raised by posy and rotated by the body's rotation
    /// plus (x, y, z) in degrees; the z parameter hides the field of the same name. The effect may
    /// be dropped or swapped first, and the swaps run in order, so a later check sees the result of
    /// an earlier swap.
    /// </summary>
    void dajitexiao(GameObject texiao,float x,float y,float z,float posy)
    {
        if (texiao == xueji2)
        {
            return;
        }
        // Below 28 on fpscc, the listed blood effects return here, before the spawn, the shake and
        // the blood decals.
        if (fps.fpscc < 28)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name=="shujingxue")
            {
                return;
            }
        }
        // Without red, these three blood effects are dropped, while xuejiboss and shujingxue still
        // spawn.
        if (!zhuangtai.red)
        {
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone"|| texiao.name == "Blood_Splash_Cone_Boss")
            {
                return;
            }
        }
        if (zhuangtai.fjwuqi == 4)
        {
            if (texiao.name == "gongjianshouji_qy")
            {
                texiao = this.bingtexiao;
            }
        }
        // In the first 2.5 seconds of beiji10, posy is replaced by a fixed 0.5, whatever the
        // caller passed; the fjwuqi 3 lift below can still add to it.
        if (gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 2.5f)
        {
            posy = 0.5f;
        }
        Vector3 euler = transform.rotation.eulerAngles;
        euler = euler + new Vector3(x, y, z);
        cc.eulerAngles = euler;
        if (zhuangtai.fjwuqi == 2)
        {
            if (texiao.name == "dajitexiao_wurou" || texiao.name == "dajitexiao")
            {
                texiao = this.texiao2;
            }
        }
        // Runs before the red check below, so a dajitexiao_wurou turned into texiao2 there gets no
        // lift. An effect that was already texiao2 does get it, so posy 1.0 becomes 1.118.
        if (zhuangtai.fjwuqi == 3)
        {
            if (texiao == this.texiao2)
            {
                posy = posy + 0.118f;
            }
        }
        if (zhuangtai.red == false)
        {
            if (texiao.name == "dajitexiao_wurou")
            {
                texiao = this.texiao2;
            }
        }
        // Spawns the final texiao at the final posy; cc carries the rotation.
        Instantiate(texiao, transform.position + new Vector3(0, posy, 0), cc);
        // Guard effects shake harder, 2.5 against 1.258, both with 8 as the first argument.
        if (texiao.name == "fangyutexiao")
        {
            gameObject.GetComponent<Obj_shake>().Shake(8, 2.5f);
        }
        else
        {
            gameObject.GetComponent<Obj_shake>().Shake(8, 1.258f);
        }
        shoujibiansetime = 0.88f;
        // Blood decals need three things: the fj player's target_guai must be this body, the
        // quality level must be 4 or 5, and the effect, after swaps, must be texiao1 or texiao2.
        if (wupin.GetComponent<guai>().target && wupin.GetComponent<guai>().target.name == "fj" && gameObject.transform == wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
        {
            if (QualitySettings.GetQualityLevel() == 4 || QualitySettings.GetQualityLevel() == 5)
            {
                if (texiao == texiao1 || texiao == texiao2)
                {
                    // The chance is xueji_xueliang out of 8: with xueji_xueliang 4, the roll of 0
                    // to 7 passes half the time. The body must also be grounded.
                    if (Random.Range(0, 8) < zhuangtai.xueji_xueliang && GetComponent<CharacterController>().isGrounded)
                    {
                        // Each spawn adds one 0 to 1.7 offset and subtracts another on x and z,
                        // scattering the decal within 1.7 units of the body. It sits at height
                        // 0.18 for the first prefabs and 0.8 for the later ones, with x rotation
                        // 90 and a random yaw.
                        int n = Random.Range(1, 6);
                        euler = new Vector3(90, Random.Range(0, 360), 0);
                        cc.eulerAngles = euler;
                        if (n == 1)
                        {
                            Instantiate(zhuangtai.xuejitexiao_new1, transform.position + new Vector3(0, 0.18f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                        }
                        else if (n == 2)
                        {
                            Instantiate(zhuangtai.xuejitexiao_new2, transform.position + new Vector3(0, 0.18f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                        }
                        else if (n == 3)
                        {
                            Instantiate(zhuangtai.xuejitexiao_new3, transform.position + new Vector3(0, 0.18f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                        }
                        else if (n == 4)
                        {
                            Instantiate(zhuangtai.xuejitexiao_new4, transform.position + new Vector3(0, 0.8f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                        }
                        else if (n == 5)
                        {
                            Instantiate(zhuangtai.xuejitexiao_new5, transform.position + new Vector3(0, 0.8f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                        }
                        else if (n == 6)
                        {
                            Instantiate(zhuangtai.xuejitexiao_new6, transform.position + new Vector3(0, 0.8f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                        }
                    }
                    // Random.Range(0, 1) with ints returns 0, so this passes whenever
                    // xueji_xueliang is above zero; the splash then also needs quality level 5.
                    if (Random.Range(0, 1) < zhuangtai.xueji_xueliang)
                    {
                        if (QualitySettings.GetQualityLevel() == 5)
                        {
                            // The splash is flipped with x 180, turned on y in 90 degree steps and
                            // rolled on z at random. Its position scatters within 0.7 units
                            // horizontally, at a height that depends on the prefab.
                            int dir = Random.Range(1, 4);
                            if (dir == 1)
                            {
                                euler = new Vector3(180, 0, Random.Range(0, 360));
                            }
                            else if (dir == 2)
                            {
                                euler = new Vector3(180, 90, Random.Range(0, 360));
                            }
                            else if (dir == 3)
                            {
                                euler = new Vector3(180, 180, Random.Range(0, 360));
                            }
                            else if (dir == 4)
                            {
                                euler = new Vector3(180, 270, Random.Range(0, 360));
                            }
                            cc.eulerAngles = euler;
                            int k = Random.Range(1, 3);
                            if (k == 1)
                            {
                                Instantiate(zhuangtai.xuejitexiao_new4, transform.position + new Vector3(0, 1.28f, 0) + new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f) - new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f), cc);
                            }
                            else if (k == 2)
                            {
                                Instantiate(zhuangtai.xuejitexiao_new5, transform.position + new Vector3(0, 2.08f, 0) + new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f) - new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f), cc);
                            }
                            else if (k == 3)
                            {
                                Instantiate(zhuangtai.xuejitexiao_new6, transform.position + new Vector3(0, 2.38f, 0) + new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f) - new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f), cc);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The heroes' weapons and shots (guaishouji), but not during its entrance (chuchang) nor as
    /// the heroes' companion (TorveroCaozuoAI); on guard (fangyu) it takes the blow but only
    /// flinches on its guard. At no life Update turns the main body (zhonglei 5, 50) to die().
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // Guard counts only while the animation state is attack and the attack state is fangyu.
        // Only then is Houzifangyushouji passed below; otherwise the callback is null.
        bool fangyu = GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && GetComponent<TorveroAttack>().state == TorveroAttack.Hero_Attack.fangyu;
        // life, y, z and the four timer trios go by ref, so the shared handler works directly on
        // this instance's fields; the other reaction callbacks are passed on every call.
        if (!GetComponent<TorveroCaozuo>().chuchang && !GetComponent<TorveroCaozuoAI>()) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, fangyu ? Houzifangyushouji : (System.Action)null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
    }
}
