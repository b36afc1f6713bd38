/*
 * Runs the death and hit effects for this enemy. siwangfangfa spawns a death effect through
 * dajitexiao, passes its ZlxCaozuo target on to the objects it spawns, moves the enemy far away
 * and destroys it. dajitexiao may drop or swap the requested effect based on scene, camera
 * distance, frame rate, zhuangtai flags, fjwuqi and the current animation. It spawns the effect
 * with the shared rotation cc, shakes the object and, on the top quality levels, adds random blood
 * when this enemy is the target_guai of the object named fj. OnTriggerEnter hands each collider to
 * guaishouji.shouji, and huoshao takes one life per call.
 */
using UnityEngine;
using ralretix;

public partial class ZlxHit : MonoBehaviour {

    /// <summary>
    /// Static, so one value is shared by every ZlxHit.
    /// </summary>
    static public int jiannum = 0;

    /// <summary>
    /// The death effect is spawned before the object is moved away, because dajitexiao places it at
    /// transform.position. dhname reaches only the spawned buwawa.
    /// </summary>
    public void siwangfangfa(string dhname)
    {
        wupin.GetComponent<wupin>().open(gameObject.transform,0.05f,false,-160,-60);

        // With zhuangtai.red off, no death effect is spawned. On the ground xuejino chooses
        // between siwang and siwangkong, and in the air siwangkong is used.
        if (zhuangtai.red)
        {
            if (GetComponent<CharacterController>().isGrounded)
            {
                if (xuejino == false)
                {
                    dajitexiao(siwang, 0, 195, 0, 0.5f);
                }
                else
                {
                    dajitexiao(siwangkong, 0, 195, 0, 0.5f);
                }
            }

            else
            {
                dajitexiao(siwangkong, 0, 195, 0, 0.5f);
            }
        }
        Vector3 target = transform.rotation.eulerAngles;
        target += new Vector3(0f, 0f, 0f);
        // cc is the shared spawn rotation, set here to match this enemy's rotation so the buwawa
        // below uses it.
        cc.eulerAngles = target;
        if (buwawa)
        {
            Achievement.IncreaseCurrent(20006, 1);
            // The buwawa is placed relative to the object tagged zlxPlayer, 15 units below it and
            // 1.6 along z, not at this enemy.
            GameObject n = Instantiate(buwawa, GameObject.FindGameObjectWithTag("zlxPlayer").gameObject.transform.position + new Vector3(0f, -15f, 1.6f) , cc);
            n.GetComponent<buwawanew>().dhname = dhname;
            n.GetComponent<buwawanew>().fj = gameObject.GetComponent<ZlxCaozuo>().target.gameObject;
        }
        // jingyuan gets the same ZlxCaozuo target as the buwawa, set before open() is called.
        jingyuan.GetComponent<jinghua_open>().target = gameObject.GetComponent<ZlxCaozuo>().target.gameObject;
        jingyuan.GetComponent<jinghua_open>().open();
        guai.chouhen = 0;
        xuetiao_zhujue.zhongjiejiui = false;
            // Unity's Destroy takes effect only after the current frame's update, so the object is
            // parked far from the scene until then.
            transform.position = new Vector3(10000, -10000, 100000);
        if (shuaguai)
        {
            shuaguai.SetActive(true);
        }
        // Only when daoguang has a daoguang_zlx are dg(false), daoguang1 and daoguang2 turned off.
        if (daoguang)
        {
            if (daoguang.GetComponent<daoguang_zlx>())
            {
                daoguang.GetComponent<daoguang_zlx>().dg(false);
                daoguang.GetComponent<daoguang_zlx>().daoguang1.SetActive(false);
                daoguang.GetComponent<daoguang_zlx>().daoguang2.SetActive(false);
            }
        }
        Destroy(gameObject);
    }
    //伤
    public void huoshao ()
    {
        // Each call counts as one hit. It restarts the third timer set (tmpd3, tm3, mintime3 at
        // 0.05), takes one life, and adds one to the lianjicc combo with its countdown reset to 1.
        tmpd3 = false;
        tm3 = 0f;
        PersonAttack_nv1.dazhong = true;
        mintime3 = 0.05f;
        life--;

        lianjicc.lianji = lianjicc.lianji + 1;
        lianjicc.lianjidjs = 1f;
        z = 0;
        // Random.Range(0, 10) on ints yields 0 to 9, so 0–4 choose Houzihit1 and 5–9 choose
        // Houzihit2, an even split.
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
    /// Spawns one hit effect at this object, rotated by (x, y, z) from its own rotation and raised
    /// by posy. Several checks before the spawn can drop or swap the prefab. Once the effect is
    /// spawned, it shakes the object and sets shoujibiansetime to 0.88.
    /// </summary>
    void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {

        // In network games and the listed scenes, effects more than 20 units from the main camera
        // are skipped; 400 is the squared distance, 20 × 20.
        if (ralretix.NetMgr.isNetGame || zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk"
                    || zhuangtai.cjname == "sence_zhulindaroubo")
        {
            float distancesqr = Vector3.SqrMagnitude(transform.position - Camera.main.transform.position);
            if (distancesqr > 400)
            {
                return;
            }
        }

        if (texiao == xueji2)
        {
            return;
        }

        // When fps.fpscc is below 28, the blood prefabs listed by name are dropped.
        if (fps.fpscc < 28)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            { return; }
        }
        // Without zhuangtai.red the red blood prefabs are dropped; xuejiboss and shujingxue are
        // not in this list.
        if (!zhuangtai.red)
        {
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss")
            {
                return;
            }
        }
        if (zhuangtai.fjwuqi == 4 && texiao.name == "gongjianshouji_qy")
        {
            texiao = bingtexiao;
        }
        // Early in beiji10 (before 2.8 s) or beijiluodi (before 2.1 s), the caller's posy is
        // replaced by 0.58.
        if ((GetComponent<Animation>().IsPlaying("beiji10") && GetComponent<Animation>()["beiji10"].time < 2.8f) || (GetComponent<Animation>().IsPlaying("beijiluodi") && GetComponent<Animation>()["beijiluodi"].time < 2.1f))
        {
            posy = 0.58f;
        }
        Vector3 target = transform.rotation.eulerAngles;
        target += new Vector3(x, y, z);
        cc.eulerAngles = target;


        if (zhuangtai.fjwuqi == 2 && texiao.name == "dajitexiao")
        {
            texiao = texiao2;
        }

        // This lift runs before the !red swap below, so a dajitexiao replaced by texiao2 there
        // keeps its posy. For example, posy 0.5 becomes 0.888 only for a texiao2 already chosen
        // here with fjwuqi 3.
        if (zhuangtai.fjwuqi == 3 && texiao == texiao2)
        {
            posy = posy + 0.388f;
        }

        if (!zhuangtai.red && texiao.name == "dajitexiao")
        {
            texiao = texiao2;
        }

        // cc already carries the rotation built above, and t holds the spawned effect.
        GameObject t = Instantiate(texiao, transform.position + new Vector3(0, posy, 0), cc);

        gameObject.GetComponent<Obj_shake>().Shake(8f, 1.18f);

        shoujibiansetime = 0.88f;
        // Extra blood is added only when wupin's guai target is named fj and that object's
        // PersonAnimation_nan1.target_guai is this transform.
        if (wupin.GetComponent<guai>().target != null && wupin.GetComponent<guai>().target.name == "fj"
            && gameObject.transform == wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
        {
            // Graphics Quality Level
			if (QualitySettings.GetQualityLevel() == (int)GraphicsQualityMgr.GraphicsQualityLevel.Ultra ||
				QualitySettings.GetQualityLevel() == (int)GraphicsQualityMgr.GraphicsQualityLevel.SUPERB)
            {
                if (texiao == texiao1 || texiao == texiao2)
                {
                    // Random.Range(0, 10) gives 0–9, so xueji_xueliang works as a chance in
                    // tenths. A value of 3 passes on 0, 1 or 2, which is 30%.
                    if (Random.Range(0, 10) < zhuangtai.xueji_xueliang)
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            // The int range gives neirong from 1 to 5. The decal lies flat (x 90)
                            // with a random yaw; prefabs 1–3 sit 0.18 up and the others 0.8 up.
                            // Each horizontal axis jitters by the difference of two values from 0
                            // to 1.7, for example 1.2 − 0.4 = 0.8, so the range is ±1.7.
                            int neirong = Random.Range(1, 6);
                            target = new Vector3(90, Random.Range(0, 360), 0);
                            cc.eulerAngles = target;
                            if (neirong == 1)
                                t = Instantiate(zhuangtai.xuejitexiao_new1, transform.position + new Vector3(0, 0.18f, 0f) +
                                    new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) -
                                    new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                            else if (neirong == 2)
                                t = Instantiate(zhuangtai.xuejitexiao_new2, transform.position + new Vector3(0, 0.18f, 0f) +
                                    new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) -
                                    new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                            else if (neirong == 3)
                                t = Instantiate(zhuangtai.xuejitexiao_new3, transform.position + new Vector3(0, 0.18f, 0f) +
                                       new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) -
                                       new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                            else if (neirong == 4)
                                t = Instantiate(zhuangtai.xuejitexiao_new4, transform.position + new Vector3(0, 0.8f, 0f) +
                                      new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) -
                                      new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                            else if (neirong == 5)
                                t = Instantiate(zhuangtai.xuejitexiao_new5, transform.position + new Vector3(0, 0.8f, 0f) +
                                      new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) -
                                      new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                            else if (neirong == 6)
                                t = Instantiate(zhuangtai.xuejitexiao_new6, transform.position + new Vector3(0, 0.8f, 0f) +
                                      new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) -
                                      new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                        }
                    }
					// Random.Range(0, 1) on ints returns 0, so this passes whenever xueji_xueliang
					// is above 0 and the level is SUPERB. It does not depend on the grounded roll
					// above.
					if (Random.Range (0, 1) < zhuangtai.xueji_xueliang && QualitySettings.GetQualityLevel() == (int)GraphicsQualityMgr.GraphicsQualityLevel.SUPERB)
                    {
                        // neirong from 1 to 3 picks a yaw in 90-degree steps, with x at 180 and a
                        // random roll. neirong1 from 1 to 2 picks a prefab 1.28 or 2.08 up, with
                        // ±0.7 jitter on each horizontal axis.
                        int neirong = Random.Range(1, 4);

                        if (neirong == 1)
                            target = new Vector3(180, 0, Random.Range(0, 360));
                        else if (neirong == 2)
                            target = new Vector3(180, 90, Random.Range(0, 360));
                        else if (neirong == 3)
                            target = new Vector3(180, 180, Random.Range(0, 360));
                        else if (neirong == 4)
                            target = new Vector3(180, 270, Random.Range(0, 360));

                        cc.eulerAngles = target;
                        int neirong1 = Random.Range(1, 3);
                        if (neirong1 == 1)
                            t = Instantiate(zhuangtai.xuejitexiao_new4, transform.position + new Vector3(0, 1.28f, 0f) +
                                   new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f) -
                                   new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f), cc);
                        else if (neirong1 == 2)
                            t = Instantiate(zhuangtai.xuejitexiao_new5, transform.position + new Vector3(0, 2.08f, 0f) +
                                   new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f) -
                                   new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f), cc);
                        else if (neirong1 == 3)
                            t = Instantiate(zhuangtai.xuejitexiao_new6, transform.position + new Vector3(0, 2.38f, 0f) +
                                  new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f) -
                                  new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f), cc);
                    }

                }
            }
        }
    }

    /// <summary>
    /// The heroes' weapons and shots (guaishouji), but not during its entrance (chuchang); on guard
    /// (fangyu) it takes the blow but only flinches on its guard. At no life its reactions end it
    /// (siwangfangfa).
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // The enemy counts as guarding only while ZlxAnimation is in attack and ZlxAttack is in
        // fangyu at the same time.
        bool fangyu = GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.attack && GetComponent<ZlxAttack>().state == ZlxAttack.Hero_Attack.fangyu;
        // The ref arguments let shouji change life, y, z and the four timer sets in place. The
        // guard reaction is passed only while guarding, otherwise null.
        if (!GetComponent<ZlxCaozuo>().chuchang) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, fangyu ? Houzifangyushouji : (System.Action)null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
    }
}
