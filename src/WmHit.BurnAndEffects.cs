/*
 * Applies damage and hit visuals to this character. huoshao takes one life point per call, adds
 * one to the shared combo count on lianjicc, restarts the third timer trio (tmpd3, tm3, mintime3)
 * and plays one of two hit reactions at even odds. dajitexiao filters or swaps an effect prefab,
 * places it just off this object toward nan1, shakes this object and, at quality levels 4 and 5,
 * may scatter extra blood prefabs. OnTriggerEnter passes life, y, z and the four timer trios by
 * reference to guaishouji.shouji, so that call writes straight back into this component's fields.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class WmHit : MonoBehaviour
{
    /// <summary>
    /// Members take the values 0 to 12 in declaration order, so the number in a name such as hit10
    /// is not its value (hit10 is 4); reordering changes the stored integers.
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
    }
    /// <summary>
    /// Static, so one count is shared by every WmHit instance rather than held per object.
    /// </summary>
    public static int jiannum = 0;

    /// <summary>
    /// Each call removes exactly one life point and has no lower-bound check here; it also raises
    /// the combo count by one and sets lianjidjs to 1.
    /// </summary>
    public void huoshao()
    {
        // This is the same timer trio that OnTriggerEnter hands to shouji by reference, so
        // resetting it here also affects the next trigger hit.
        tmpd3 = false;
        tm3 = 0f;
        // The flag is set through the type name, so it is one value for the whole class, not for a
        // single attacker.
        PersonAttack_nv1.dazhong = true;
        mintime3 = 0.05f;
        life--;
        lianjicc.lianji += 1;
        lianjicc.lianjidjs = 1;
        // z is also passed by reference to shouji, so the reset carries into the next trigger hit.
        z = 0;
        // Integer Range(0, 10) yields 0 to 9, so 0 to 4 (five of ten) pick Houzihit1 and 5 to 9
        // pick Houzihit2.
        if (UnityEngine.Random.Range(0, 10) < 5)
        {
            Houzihit1();
        }
        else
        {
            Houzihit2();
        }
    }

    /// <summary>
    /// The z parameter hides the field z inside this method. Once past the early returns, every
    /// call spawns one prefab, calls Shake(8, 1.18f) and sets shoujibiansetime to 0.88.
    /// </summary>
    void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        if (texiao == xueji2)
            return;
        // These checks compare prefab names, so a renamed asset is not filtered. When fps.fpscc is
        // below 28, all five listed names are skipped.
        if (fps.fpscc < 28)
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
                return;
        // With zhuangtai.red off, three of those names are skipped as well; xuejiboss and
        // shujingxue pass this check.
        if (zhuangtai.red == false)
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss")
                return;
        if (zhuangtai.fjwuqi == 4)
        {
            if (texiao.name == "gongjianshouji_qy")
            {
                texiao = bingtexiao;
            }
        }
        // During the first 1.8 seconds of beiji10, posy is replaced with 0.5 whatever the caller
        // passed. The texiao2 lift below still adds to it, for example 0.5 + 0.088 = 0.588.
        if (this.gameObject.GetComponent<Animation>().IsPlaying("beiji10") && this.gameObject.GetComponent<Animation>()["beiji10"].time < 1.8f)
        {
            posy = 0.5f;
        }

        // Example: with this object at yaw 90 and a y offset of 180, the effect spawns at yaw 270.
        Vector3 rot = this.transform.rotation.eulerAngles;
        rot += new Vector3(x, y, z);

        cc.eulerAngles = rot;
        if (zhuangtai.fjwuqi == 2)
        {
            if (texiao.name == "dajitexiao_wurou" || texiao.name == "dajitexiao")
                texiao = texiao2;
        }

        // The red swap below runs after this check, so a dajitexiao_wurou turned into texiao2
        // there does not get the extra 0.088.
        if (zhuangtai.fjwuqi == 3 && texiao == texiao2)
        {
            posy += 0.088f;
        }
        if (zhuangtai.red == false)
        {
            if (texiao.name == "dajitexiao_wurou")
                texiao = texiao2;
        }
        // Moves at most 0.58 units from this object toward nan1; if the two are 2 units apart, the
        // effect sits 0.58 from this object. Its height comes from nan1 plus posy plus 0.05.
        Vector3 v = Vector3.MoveTowards(this.transform.position, nan1.transform.position, 0.58f);
        Instantiate(texiao, new Vector3(v.x, nan1.transform.position.y + posy + 0.05f, v.z), cc);
        this.gameObject.GetComponent<Obj_shake>().Shake(8, 1.18f);
        shoujibiansetime = 0.88f;
        // The && order keeps target.name and its components from being read when guai has no
        // target.
        if (this.wupin.GetComponent<guai>().target && this.wupin.GetComponent<guai>().target.name == "fj" && this.gameObject.transform == this.wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
        {
            if ((QualitySettings.GetQualityLevel() == 4 || QualitySettings.GetQualityLevel() == 5))
            {
                if (texiao == texiao1 || texiao == texiao2)
                {
                    // Integer Range(0, 8) yields 0 to 7, so the chance is xueji_xueliang in 8; for
                    // example, a value of 3 passes on 0, 1 and 2.
                    if (UnityEngine.Random.Range(0, 8) < (zhuangtai.xueji_xueliang))
                    {
                        if (base.GetComponent<CharacterController>().isGrounded && this.GetComponent<HeroPhysical>().use == false)
                        {
                            int i = UnityEngine.Random.Range(1, 6);
                            // Tips the prefab 90 degrees on X with a random whole-degree yaw from
                            // 0 to 359.
                            rot = new Vector3(90f, UnityEngine.Random.Range(0, 360), 0f);
                            cc.eulerAngles = rot;
                            if (i == 1)
                            {
                                // Each horizontal offset is the difference of two values from 0 to
                                // 1.7 in 0.1 steps (for example 1.2 - 0.5 = 0.7), so it spans -1.7
                                // to 1.7 and leans toward zero. Prefabs 1 to 3 sit 0.18 up and the
                                // later ones 0.8 up.
                                Instantiate(zhuangtai.xuejitexiao_new1, this.transform.position + new Vector3(0, 0.18f, 0) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0, UnityEngine.Random.Range(0, 18) * 0.1f), cc);

                            }
                            else if (i == 2)
                            {
                                Instantiate(zhuangtai.xuejitexiao_new2, this.transform.position + new Vector3(0, 0.18f, 0) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0, UnityEngine.Random.Range(0, 18) * 0.1f), cc);

                            }
                            else if (i == 3)
                            {
                                Instantiate(zhuangtai.xuejitexiao_new3, this.transform.position + new Vector3(0, 0.18f, 0) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0, UnityEngine.Random.Range(0, 18) * 0.1f), cc);

                            }
                            else if (i == 4)
                            {
                                Instantiate(zhuangtai.xuejitexiao_new4, this.transform.position + new Vector3(0, 0.8f, 0) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0, UnityEngine.Random.Range(0, 18) * 0.1f), cc);

                            }
                            else if (i == 5)
                            {
                                Instantiate(zhuangtai.xuejitexiao_new5, this.transform.position + new Vector3(0, 0.8f, 0) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0, UnityEngine.Random.Range(0, 18) * 0.1f), cc);

                            }
                            else if (i == 6)
                            {
                                Instantiate(zhuangtai.xuejitexiao_new6, this.transform.position + new Vector3(0, 0.8f, 0) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0, UnityEngine.Random.Range(0, 18) * 0.1f), cc);

                            }
                        }
                    }
                    // Integer Range(0, 1) always returns 0, so this layer runs whenever
                    // xueji_xueliang is above zero.
                    if (UnityEngine.Random.Range(0, 1) < (zhuangtai.xueji_xueliang))
                    {
                        if (QualitySettings.GetQualityLevel() == 5)
                        {
                            // X is 180, and the pick sets a fixed yaw in steps of 90 degrees with
                            // a random roll.
                            int i = UnityEngine.Random.Range(1, 4);
                            if (i == 1)
                            {
                                rot = new Vector3(180f, 0f, UnityEngine.Random.Range(0, 360));
                            }
                            else if (i == 2)
                            {
                                rot = new Vector3(180f, 90f, UnityEngine.Random.Range(0, 360));
                            }
                            else if (i == 3)
                            {
                                rot = new Vector3(180f, 180f, UnityEngine.Random.Range(0, 360));
                            }
                            else if (i == 4)
                            {
                                rot = new Vector3(180f, 270f, UnityEngine.Random.Range(0, 360));
                            }
                            cc.eulerAngles = rot;
                            // A second pick chooses the prefab and its height above this object
                            // (1.28, 2.08 or 2.38), with the horizontal jitter narrowed to -0.7 to
                            // 0.7.
                            i = UnityEngine.Random.Range(1, 3);
                            if (i == 1)
                            {
                                Instantiate(zhuangtai.xuejitexiao_new4, this.transform.position + new Vector3(0, 1.28f, 0) + new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0, UnityEngine.Random.Range(0, 8) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0, UnityEngine.Random.Range(0, 8) * 0.1f), cc);

                            }
                            else if (i == 2)
                            {
                                Instantiate(zhuangtai.xuejitexiao_new5, this.transform.position + new Vector3(0, 2.08f, 0) + new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0, UnityEngine.Random.Range(0, 8) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0, UnityEngine.Random.Range(0, 8) * 0.1f), cc);

                            }
                            else if (i == 3)
                            {
                                Instantiate(zhuangtai.xuejitexiao_new6, this.transform.position + new Vector3(0, 2.38f, 0) + new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0, UnityEngine.Random.Range(0, 8) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0, UnityEngine.Random.Range(0, 8) * 0.1f), cc);

                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The heroes' weapons and shots (guaishouji), but not during its entrance (chuchang); on guard
    /// (fangyu) it takes the blow but only flinches on its guard. At no life Update turns it to
    /// die().
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // Guard is read at the moment of contact and needs both WmAnimation in attack and WmAttack
        // in fangyu.
        bool fangyu = GetComponent<WmAnimation>().state == WmAnimation.Hero_State.attack && GetComponent<WmAttack>().state == WmAttack.Hero_Attack.fangyu;
        // Without guard, null goes in place of Houzifangyushouji; the cast gives the conditional a
        // delegate type. The remaining reactions are passed as callbacks in the order the shouji
        // signature expects.
        if (!GetComponent<WmCaozuo>().chuchang) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, fangyu ? Houzifangyushouji : (System.Action)null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
    }
}
