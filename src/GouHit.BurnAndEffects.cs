/*
 * Holds three pieces of the dog enemy's hit handling. huoshao applies one point of burn damage. It
 * resets the third flag, timer and minimum-time group, which OnTriggerEnter also hands by ref to
 * guaishouji.shouji, then bumps the shared combo counter and plays one of two hit reactions at
 * random. OnTriggerEnter forwards trigger contacts, passing life and all four timer groups by ref,
 * unless the dog is in its entrance or under control. dajitexiao filters a hit effect by camera
 * distance, frame rate, the red setting and helper weapon mode, then spawns it and shakes the
 * body; at high quality it may also scatter blood decals.
 */
using UnityEngine;

public partial class GouHit : MonoBehaviour {
    //导入Hero_Hit

    public static int jiannum = 0;


    //火烧后减血方法
    public void huoshao()
    {
        // Resets the third timer group; these same three fields go by ref into guaishouji.shouji,
        // so burn ticks and trigger hits share this state.
        tmpd3 = false;
        tm3 = 0;
        // Static, so the flag is shared by everything that reads PersonAttack_nv1.dazhong, not
        // just this dog.
        PersonAttack_nv1.dazhong = true;
        mintime3 = 0.05f;
        // Life drops by one with no floor here; a tick at 0 leaves -1, and this method does not
        // check for it.
        life--;
        // Each burn tick counts as a combo hit: lianji grows by one and lianjidjs is set back to
        // 1.
        lianjicc.lianji++;
        lianjicc.lianjidjs = 1;
        z = 0;
        // Random.Range on ints excludes the maximum, so it yields 0 to 9 and 0 to 4 picks
        // Houzihit1, an even split.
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
    /// The heroes' weapons and shots (guaishouji), but not during its entrance (chuchang) nor as
    /// the hero's dog form (kongzhi), struck through the hero (PersonHit_nan1). Update ends it at
    /// no life.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // Both flags are read from sibling components on every contact, and either one drops the
        // contact. The ref arguments let shouji write life, y, z and the four timer groups
        // straight back into this object. The trailing arguments are reaction callbacks, with null
        // in the first slot.
        if (!GetComponent<GouCaozuo>().chuchang && !GetComponent<GouAnimation>().kongzhi) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
    }

    //打击特效生成方法
    void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        // In network games and the listed scenes, effects more than 20 units from the main camera
        // are skipped. The squared distance is compared with 400, which avoids a square root; for
        // example, 25 units gives 625 and returns.
        if (ralretix.NetMgr.isNetGame || zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk" || zhuangtai.cjname == "sence_zhulindaroubo")//联机
        {
            float dis = Vector3.SqrMagnitude(transform.position - Camera.main.transform.position);
            if (dis > 20 * 20)
            {
                return;
            }
        }

        if (texiao == xueji2)
        {
            return;
        }
        // When fps.fpscc is below 28, the five named blood prefabs are dropped; the match is by
        // prefab name.
        if (fps.fpscc < 28)
        {
            if (texiao.name == "xueji" ||
                texiao.name == "xuejiboss" ||
                texiao.name == "Blood_Splash_Cone" ||
                texiao.name == "Blood_Splash_Cone_Boss" ||
                texiao.name == "shujingxue")
            {
                return;
            }
        }

        // With zhuangtai.red off, these three blood prefabs are dropped at any frame rate;
        // xuejiboss and shujingxue are not listed and still spawn when the frame rate allows.
        if (!zhuangtai.red)
        {
            if (texiao.name == "xueji" ||
                texiao.name == "Blood_Splash_Cone" ||
                texiao.name == "Blood_Splash_Cone_Boss")
            {
                return;
            }
        }

        // In helper weapon mode 4, the arrow hit effect is swapped for bingtexiao before any later
        // check sees it.
        if (zhuangtai.fjwuqi == 4)
        {
            if (texiao.name == "gongjianshouji_qy")
            {
                texiao = bingtexiao;
            }
        }

        // The spawn rotation is the dog's own euler angles plus the given offsets; for example, a
        // yaw of 90 with y = 30 gives 120. It is written to cc, which the decal branch below
        // rewrites before its own spawns.
        Vector3 euler = transform.rotation.eulerAngles;
        euler = euler + new Vector3(x, y, z);
        cc.eulerAngles = euler;

        if (zhuangtai.fjwuqi == 2)
        {
            if (texiao.name == "dajitexiao")
            {
                texiao = texiao2;
            }
        }
        // The 0.188 lift applies only when the effect is already texiao2 at this point. A
        // dajitexiao swapped to texiao2 by the red check below is not lifted, so reordering these
        // checks changes placement.
        if (zhuangtai.fjwuqi == 3)
        {
            if (texiao == texiao2)
            {
                posy = posy + 0.188f;
            }
        }

        if (!zhuangtai.red)
        {
            if (texiao.name == "dajitexiao")
            {
                texiao = texiao2;
            }
        }

        // posy is measured from 0.8 below the pivot; for example, posy 1.5 puts the effect 0.7
        // above the dog's position.
        Instantiate(texiao, transform.position + new Vector3(0, posy - 0.8f, 0), cc);
        gameObject.GetComponent<Obj_shake>().Shake(6, 1.38f);

        if (zhuangtai.cjname != "sence_zhulindaroubo")
        {
            shoujibiansetime = 0.88f;
        }

        // Blood decals need every guard to pass. wupin's guai target must be named fj, and that fj
        // must target this dog. This dog's own target must carry an enabled PersonAnimation_nan1,
        // the quality level must be 4 or 5, and the effect must be texiao1 or texiao2.
        if (wupin && wupin.GetComponent<guai>().target)
        {
            if (wupin.GetComponent<guai>().target.name == "fj")
            {
                if (gameObject.transform == wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
                {
                    if (gameObject.GetComponent<GouCaozuo>().target.GetComponent<PersonAnimation_nan1>())
                    {
                        if (gameObject.GetComponent<GouCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled)
                        {
                            if (QualitySettings.GetQualityLevel() == 4 || QualitySettings.GetQualityLevel() == 5)
                            {
                                if (texiao == texiao1 || texiao == texiao2)
                                {
                                    // The chance is xueji_xueliang in 10; for example, 3 gives 30
                                    // percent, 10 or more always passes and 0 or less never does.
                                    if (Random.Range(0, 10) < zhuangtai.xueji_xueliang)
                                    {
                                        if (GetComponent<CharacterController>().isGrounded)
                                        {
                                            // Int Random.Range yields 1 to 5 here, so one of five
                                            // ground decals is picked with equal odds.
                                            int nam = Random.Range(1, 6);

                                            // Ground decals lie flat, pitched 90 degrees, with a
                                            // random yaw from 0 to 359.
                                            euler = new Vector3(90, Random.Range(0, 360), 0);
                                            cc.eulerAngles = euler;

                                            if (nam == 1)
                                            {
                                                // Each horizontal axis is the difference of two
                                                // draws of 0 to 1.7 in steps of 0.1, so x and z land
                                                // within -1.7 to 1.7, clustered near 0. Decals 1 to
                                                // 3 sit 0.18 up, and the rest sit 0.8 up.
                                                Instantiate(zhuangtai.xuejitexiao_new1, transform.position + new Vector3(0,0.18f,0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                                            }
                                            else if (nam == 2)
                                            {
                                                Instantiate(zhuangtai.xuejitexiao_new2, transform.position + new Vector3(0, 0.18f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                                            }
                                            else if (nam == 3)
                                            {
                                                Instantiate(zhuangtai.xuejitexiao_new3, transform.position + new Vector3(0,0.18f,0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                                            }
                                            else if (nam == 4)
                                            {
                                                Instantiate(zhuangtai.xuejitexiao_new4, transform.position + new Vector3(0,0.8f,0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                                            }
                                            else if (nam == 5)
                                            {
                                                Instantiate(zhuangtai.xuejitexiao_new5, transform.position + new Vector3(0, 0.8f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                                            }
                                            else if (nam == 6)
                                            {
                                                Instantiate(zhuangtai.xuejitexiao_new6, transform.position + new Vector3(0, 0.8f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                                            }

                                        }
                                    }

                                        
                                    // Int Random.Range(0, 1) returns 0, so this block runs
                                    // whenever it is reached; only the quality check below gates
                                    // it.
                                    if (Random.Range(0, 1) < 1)
                                    {
                                        if (QualitySettings.GetQualityLevel() == 5)
                                        {
                                            // Yields 1 to 3: the splash is flipped 180 on x, with
                                            // yaw 0, 90 or 180 and a random roll.
                                            int nan = Random.Range(1, 4);

                                            if (nan == 1)
                                            {
                                                euler = new Vector3(180,
                                                                    0,
                                                                    Random.Range(0, 360));
                                            }
                                            else if (nan == 2)
                                            {
                                                euler = new Vector3(180,
                                                                    90,
                                                                    Random.Range(0, 360));
                                            }
                                            else if (nan == 3)
                                            {
                                                euler = new Vector3(180,
                                                                    180,
                                                                    Random.Range(0, 360));
                                            }
                                            else if (nan == 4)
                                            {
                                                euler = new Vector3(180,
                                                                    270,
                                                                    Random.Range(0, 360));
                                            }

                                            cc.eulerAngles = euler;

                                            // Yields 1 or 2, choosing a splash 1.28 or 2.08 above
                                            // the dog; scatter on each axis stays within -0.7 to
                                            // 0.7.
                                            int nb = Random.Range(1, 3);
                                            
                                            if (nb == 1)
                                            {
                                                    Instantiate(zhuangtai.xuejitexiao_new4, transform.position + new Vector3(0, 1.28f, 0) + new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f) - new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f), cc);
                                            }
                                            else if (nb == 2)
                                            {
                                                Instantiate(zhuangtai.xuejitexiao_new5, transform.position + new Vector3(0, 2.08f, 0) + new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f) - new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f), cc);
                                            }
                                            else if (nb == 3)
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
    }
}
