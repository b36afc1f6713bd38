/*
 * Reacts to this object being struck. huoshao takes one life point, bumps the shared combo counter
 * and plays one of two reactions at random. dajitexiao drops, swaps or lifts a hit-effect prefab
 * based on distance, frame rate, the red flag, weapon mode and animation state, then spawns it
 * beside the body toward nan1 and shakes the object. At quality levels 4 or 5 it may also scatter
 * extra blood prefabs. OnTriggerEnter passes each trigger contact outside chuchang to
 * guaishouji.shouji, with life and the timer fields by reference, and the field cc is scratch
 * rotation that dajitexiao rewrites before every Instantiate.
 */
using UnityEngine;

public partial class ShixueHit : MonoBehaviour
{
    /// <summary>
    /// Values take default ints 0 to 12 in declared order, so a number in a name is not its value:
    /// hit10 is 4 and die is 12.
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
    };

    /// <summary>
    /// Static, so one count is shared by every ShixueHit instance rather than kept per object.
    /// </summary>
    public static int jiannum = 0;

    /// <summary>
    /// Resets the third timer group (tmpd3, tm3, mintime3) before applying damage.
    /// </summary>
    public void huoshao()
    {
        tmpd3 = false;
        tm3 = 0;
        PersonAttack_nv1.dazhong = true;
        mintime3 = 0.05f;
        // Only one life point is taken, whatever the source.
        life = life - 1;
        lianjicc.lianji = lianjicc.lianji + 1;
        // Each call adds one to the combo count and sets lianjidjs back to 1.
        lianjicc.lianjidjs = 1;
        z = 0;
        // Random.Range(0, 10) yields 0 to 9, and 0 to 4 pass, so each reaction has 5 chances in
        // 10.
        if (Random.Range(0, 10) < 5)
        {
            Houzihit1();
        }
        else
        {
            Houzihit2();
        }
    }

    //击中特效
    //float x,float y,float z参数为粒子的方向
    //float posy参数为 粒子的pos偏移值

    private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        // In networked games and the listed scenes, hits farther than 20 units from the main
        // camera spawn nothing. The squared distance is compared with 400, so 15 units (225)
        // spawns and 25 units (625) returns.
        if (ralretix.NetMgr.isNetGame || zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" ||
            zhuangtai.cjname == "_GameClient_Game_pk" || zhuangtai.cjname == "sence_zhulindaroubo")
        {
            var dis = Vector3.SqrMagnitude(transform.position - Camera.main.transform.position);
            if (dis > 20 * 20)
            {
                return;
            }
        }

        // xueji2 is never spawned here.
        if (texiao == xueji2)
        {
            return;
        }
        // Below 28 fps, blood prefabs are matched by name and skipped, so any prefab carrying one
        // of these names is dropped.
        if (fps.fpscc < 28)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }
        }

        // The same blood names are also dropped whenever zhuangtai.red is false.
        if (!zhuangtai.red)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }
        }

        if (zhuangtai.fjwuqi == 4)
        {
            if (texiao.name == "gongjianshouji_qy")
            {
                texiao = bingtexiao;
            }
        }

        // For the first 2.7 seconds of beiji10, posy is forced to 1 and the caller's offset is
        // discarded.
        if (gameObject.GetComponent<Animation>().IsPlaying("beiji10"))
        {
            if (gameObject.GetComponent<Animation>()["beiji10"].time < 2.7f)
            {
                posy = 1;
            }
        }

        // The caller's x, y, z are added to this object's own Euler angles, so the effect turns
        // with the body.
        Vector3 angles = transform.rotation.eulerAngles;
        angles += new Vector3(x, y, z);
        cc.eulerAngles = angles;

        if (zhuangtai.fjwuqi == 2)
        {
            if (texiao.name == "dajitexiao")
            {
                texiao = texiao2;
            }
        }
        // This check runs before the !red swap below, so the 0.388 lift applies only when the
        // caller passed texiao2 directly.
        if (zhuangtai.fjwuqi == 3)
        {
            if (texiao == texiao2)
            {
                posy += 0.388f;
            }
        }
        if (!zhuangtai.red)
        {
            if (texiao.name == "dajitexiao")
            {
                texiao = texiao2;
            }
        }



        // MoveTowards stops at nan1 if it is closer than 0.88 units. Otherwise the spawn point is
        // 0.88 units from this object toward nan1, at nan1's height plus posy.
        var distance = Vector3.MoveTowards(transform.position, nan1.transform.position, 0.88f);
        Instantiate(texiao, new Vector3(distance.x, nan1.transform.position.y + posy, distance.z), cc);

        // 顿帧和震动屏幕
        gameObject.GetComponent<Obj_shake>().Shake(6.0f, 0.8f);

        //神器的变色过程
        shoujibiansetime = 0.758f;
        // Extra blood spawns only if wupin's guai targets an object named "fj" whose target_guai
        // is this transform, ShixueCaozuo's target has an enabled PersonAnimation_nan1, quality is
        // 4 or 5, and the effect is texiao1 or texiao2.
        if (wupin.GetComponent<guai>().target && wupin.GetComponent<guai>().target.name == "fj")
        {
            if (gameObject.transform == wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                if (gameObject.GetComponent<ShixueCaozuo>().target.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<ShixueCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled == true)
                {
                    if (QualitySettings.GetQualityLevel() == 4 || QualitySettings.GetQualityLevel() == 5)
                    {
                        if (texiao == texiao1 || texiao == texiao2)
                        {
                            {
                                // Random.Range(0, 8) yields 0 to 7, so xueji_xueliang of 3 lets 0,
                                // 1 and 2 pass, which is 3 chances in 8.
                                if (Random.Range(0, 8) < zhuangtai.xueji_xueliang)
                                {
                                    if (gameObject.GetComponent<CharacterController>().isGrounded)
                                    {
                                        // An X angle of 90 with a random yaw lays the prefab flat
                                        // on the ground. Prefabs 1 to 3 sit at 0.18 height and the
                                        // rest at 0.8.
                                        int a = Random.Range(1, 6);
                                        angles = new Vector3(90, Random.Range(0, 360), 0);
                                        cc.eulerAngles = angles;
                                        if (a == 1)
                                        {
                                            // Two independent draws of 0 to 1.7 are subtracted on
                                            // each axis, giving an offset from -1.7 to 1.7. For
                                            // example, 1.2 minus 0.5 gives 0.7.
                                            Instantiate(zhuangtai.xuejitexiao_new1, transform.position + new Vector3(0, 0.18f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);

                                        }
                                        else if (a == 2)
                                        {
                                            Instantiate(zhuangtai.xuejitexiao_new2, transform.position + new Vector3(0, 0.18f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);

                                        }
                                        else if (a == 3)
                                        {
                                            Instantiate(zhuangtai.xuejitexiao_new3, transform.position + new Vector3(0, 0.18f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);

                                        }
                                        else if (a == 4)
                                        {
                                            Instantiate(zhuangtai.xuejitexiao_new4, transform.position + new Vector3(0, 0.8f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);

                                        }
                                        else if (a == 5)
                                        {
                                            Instantiate(zhuangtai.xuejitexiao_new5, transform.position + new Vector3(0, 0.8f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);

                                        }
                                        else if (a == 6)
                                        {
                                            Instantiate(zhuangtai.xuejitexiao_new6, transform.position + new Vector3(0, 0.8f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);

                                        }
                                    }

                                }
                                // Random.Range(0, 1) returns 0, so this gate passes whenever
                                // xueji_xueliang is above zero.
                                if (Random.Range(0, 1) < zhuangtai.xueji_xueliang)
                                {

                                    // Only the highest quality level adds this second spray.
                                    if (QualitySettings.GetQualityLevel() == 5)
                                    {
                                        // Each pick turns the prefab 180 on X, with a random roll
                                        // and a fixed yaw.
                                        int a = Random.Range(1, 4);
                                        //第一个是180  上下   第二个是左右   第三个是 自己
                                        if (a == 1)
                                        {
                                            angles = new Vector3(180, 0, Random.Range(0, 360));
                                        }
                                        else if (a == 2)
                                        {

                                            angles = new Vector3(180, 90, Random.Range(0, 360));

                                        }
                                        else if (a == 3)
                                        {

                                            angles = new Vector3(180, 180, Random.Range(0, 360));

                                        }
                                        else if (a == 4)
                                        {

                                            angles = new Vector3(180, 270, Random.Range(0, 360));

                                        }
                                        cc.eulerAngles = angles;
                                        // Prefab new4 is placed 1.28 up and new5 is placed 2.08
                                        // up. Jitter on each axis here ranges from -0.7 to 0.7.
                                        int b = Random.Range(1, 3);
                                        if (b == 1)
                                        {
                                            Instantiate(zhuangtai.xuejitexiao_new4, transform.position + new Vector3(0, 1.28f, 0) + new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f) - new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f), cc);

                                        }
                                        else if (b == 2)
                                        {
                                            Instantiate(zhuangtai.xuejitexiao_new5, transform.position + new Vector3(0, 2.08f, 0) + new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f) - new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f), cc);

                                        }
                                        else if (b == 3)
                                        {
                                            Instantiate(zhuangtai.xuejitexiao_new6, transform.position + new Vector3(0, 2.38f, 0) + new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f) - new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f), cc);

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The heroes' weapons and shots (guaishouji), but not during its entrance (chuchang). At no
    /// life Update turns it to die().
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // life, y, z and the four timer triples are passed by ref, so shouji writes this object's
        // fields directly. The four Houzihit methods are handed over as callbacks, and one slot
        // gets null.
        if (!GetComponent<ShixueCaozuo>().chuchang) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
    }
}
