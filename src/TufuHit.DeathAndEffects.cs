/*
 * Handles a TufuHit enemy's death, burn damage and the spawning of hit effects. siwangfangfa opens
 * wupin, lets dajitexiao place a death effect, spawns buwawa, opens jingyuan, activates shuaguai
 * and destroys the object. huoshao removes one life and picks a hit reaction. dajitexiao filters
 * or swaps the requested prefab, places it next to nan1, shakes this object and, at high quality,
 * adds random blood. The shared rotation field cc is overwritten before every spawn, so callers
 * cannot rely on its earlier value.
 */
using UnityEngine;

public partial class TufuHit : MonoBehaviour{

    /// <summary>
    /// Plain enum with default numbering, so hit0 is 0 and die is 12 in declaration order;
    /// inserting a value shifts the integer of every later one, including any Unity has already
    /// serialized.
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


    public void siwangfangfa(string dhname)
    {
        wupin.GetComponent<wupin>().open(gameObject.transform, 0.05f);


        // Death effects appear only when zhuangtai.red is set. A grounded body without xuejino
        // uses siwang, and an airborne body or one with xuejino set uses siwangkong. Both go
        // through dajitexiao, so its distance and frame-rate filters can still drop them.
        if (zhuangtai.red)
        {
            if (GetComponent<CharacterController>().isGrounded)
            {
                if (xuejino == false)
                {


                    dajitexiao(siwang, 0, 195, -5, 0.5f);


                }
                else
                {
                    dajitexiao(siwangkong, 0, 195, -5, 0.5f);

                }
            }
            else
            {
                dajitexiao(siwangkong, 0, 195,  -5, 0.5f);
            }
        }



        // cc is reset to this object's own rotation because dajitexiao may have left it turned by
        // the 195 and -5 offsets or by a random blood angle.
        Vector3 newQ = transform.rotation.eulerAngles;
        newQ += new Vector3(0f, 0f, 0f);
        cc.eulerAngles = newQ;


        // The TufuCaozuo target must be non-null here and below, or the .gameObject access throws.
        if (buwawa)
        {
     GameObject    budd=  Instantiate(buwawa, transform.position + new Vector3(0, 0, 0), cc);
            budd.GetComponent<buwawanew>().dhname=   dhname;
            budd.GetComponent<buwawanew>().fj = gameObject.GetComponent<TufuCaozuo>().target.gameObject;
        }



        jingyuan.GetComponent<jinghua_open>().target = gameObject.GetComponent<TufuCaozuo>().target.gameObject;
        jingyuan.GetComponent<jinghua_open>().open();



        guai.chouhen = 0;



        // Destroy takes effect only after the current frame, so until then the object sits at this
        // far-off point rather than at the death spot.
        gameObject.transform.position = new Vector3(10000, -10000, 100000);

        if (shuaguai)
        {
            shuaguai.SetActive(true);
        }


        // daoguang1 and daoguang2 are read straight from the component, so both must be assigned
        // whenever daoguang_Bxmy exists.
        if (daoguang && daoguang.GetComponent<daoguang_Bxmy>())
        { 
            daoguang.GetComponent<daoguang_Bxmy>().dg(false);
            daoguang.GetComponent<daoguang_Bxmy>().daoguang1.SetActive(false);
            daoguang.GetComponent<daoguang_Bxmy>().daoguang2.SetActive(false);
        }


        Destroy(gameObject);



    }
		/// <summary>
		/// Static, so one counter is shared by every TufuHit instance.
		/// </summary>
		public static int jiannum=0;


    /// <summary>
    /// Clears the third timer group, sets mintime3 to 0.05, raises the static
    /// PersonAttack_nv1.dazhong flag, takes one life, bumps the combo count and resets lianjidjs to
    /// 1. Life is decremented with no check in this method.
    /// </summary>
    public void huoshao()
    {
     



     
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
     
        mintime3 = 0.05f;
        life--;
        lianjicc.lianji++;
        lianjicc.lianjidjs = 1;
        z = 0;


        // Random.Range(0, 10) on ints gives 0 to 9, so 0 to 4 pick Houzihit1 and 5 to 9 pick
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
    /// The checks below run in order, and later ones test the prefab chosen by earlier ones, so
    /// moving a check changes which swaps and drops apply.
    /// </summary>
    private void dajitexiao(GameObject texiao, float x, float y, float z,float posy)
    {


        // Squared distance is compared with 20 * 20 = 400, so in these modes a camera 21 units
        // away (441) drops the effect.
        if (ralretix.NetMgr.isNetGame || zhuangtai.cjname == GameName.SenceName._GameClient_Game ||       zhuangtai.cjname == GameName.SenceName._GameClient_Game_pestilence ||       zhuangtai.cjname == GameName.SenceName._GameClient_Game_pk ||  zhuangtai.cjname == GameName.SenceName.sence_zhulindaroubo)
        {

            float juli = Vector3.SqrMagnitude(transform.position - Camera.main.transform.position);


            if (juli > 20 * 20)
            {
                return;
            }

        }



        if (texiao== xueji2)
        {
            return;
        }

        // Blood effects are matched by prefab name; renaming an asset takes it out of both name
        // filters.
        if (fps.fpscc < 28)
        {


            if (texiao.name == "xueji" ||   texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }

        }



        // With red off only three of the five blood names are dropped; xuejiboss and shujingxue
        // still spawn.
        if (zhuangtai.red == false)
        {
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss"  )
            {
                return;
            }

        }






        if (zhuangtai.fjwuqi == 4)
        {
            if (texiao.name== "gongjianshouji_qy")
            {

                texiao = bingtexiao;
            }
        }




        if (gameObject.GetComponent<Animation>().IsPlaying("beiji10"))
        {
            if (gameObject.GetComponent<Animation>()["beiji10"].time < 2.8f)
            {
                posy = 0.6f;
            }
        }



        Vector3 newQ = transform.rotation.eulerAngles;
        newQ += new Vector3(x, y, z);
        cc.eulerAngles = newQ;



        if (zhuangtai.fjwuqi == 2)
        {
            if (texiao.name == "dajitexiao")
            {
                texiao = texiao2;
            }


        }


        // The red-off swap to texiao2 comes later, so only a texiao2 passed in by the caller gets
        // the 0.388 raise.
        if (zhuangtai.fjwuqi == 3)
        {

            if (texiao == texiao2)
            {

                posy = posy + 0.388f;
            }



        }




        if (zhuangtai.red == false)
        {

            if(    texiao.name== "dajitexiao")
            {
                texiao = texiao2;
            }
         
        }




        // MoveTowards steps at most 0.58 units toward nan1 and stops on it if nearer: 2 units
        // apart puts the effect 0.58 along, 0.3 apart puts it at nan1. Height comes from nan1 plus
        // posy plus 0.05.
        Vector3 position = Vector3.MoveTowards(transform.position, nan1.transform.position, 0.58f);


        Instantiate(texiao, new Vector3(position.x, nan1.transform.position.y + posy+0.05f, position.z), cc);



        gameObject.GetComponent<Obj_shake>().Shake(8f, 0.98f);


        if (zhuangtai.cjname!= GameName.SenceName.sence_zhulindaroubo)
        {

            shoujibiansetime = 0.8f;
        }



        // Blood is added only when the guai target is named fj, its target_guai is this transform,
        // our target has an enabled PersonAnimation_nan1, quality is 4 or 5, and the final prefab
        // is texiao1 or texiao2.
        if (wupin.GetComponent<guai>().target)
        {
            if (wupin.GetComponent<guai>().target.name == "fj")
            {
                if (gameObject.transform == wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
                {
                    if (gameObject.GetComponent<TufuCaozuo>().target.GetComponent<PersonAnimation_nan1>())
                    {
                        if (gameObject.GetComponent<TufuCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled)
                        {
                            //血滴粒子
                            if (QualitySettings.GetQualityLevel() == 4 || QualitySettings.GetQualityLevel() == 5)
                            {

                                if (texiao== texiao1 || texiao== texiao2)
                                {


                                    // Random.Range(0, 8) yields 0 to 7, so xueji_xueliang sets the
                                    // chance in eighths: a value of 2 passes on 0 and 1, and 8 or
                                    // more always passes.
                                    if (Random.Range(0,8)<zhuangtai.xueji_xueliang )
                                    {

                                        if (gameObject.GetComponent<CharacterController>().isGrounded)
                                        {

                                            // Ground decals pick one of six prefabs evenly. Each
                                            // horizontal offset is the difference of two draws
                                            // from 0 to 1.7, e.g. 1.2 - 0.5 = 0.7, so it lies
                                            // between -1.7 and 1.7.
                                            int xu = Random.Range(1, 7);
                                            newQ = new Vector3(90, Random.Range(0, 360), 0);
                                            cc.eulerAngles = newQ;
                                            if (xu == 1)
                                            {


                                                Instantiate(zhuangtai.xuejitexiao_new1, transform.position + new Vector3(0, 0.18f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);

                                            }
                                            else if (xu == 2)
                                            {
                                                Instantiate(zhuangtai.xuejitexiao_new2, transform.position + new Vector3(0, 0.18f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                                            }
                                            else if (xu == 3)
                                            {
                                                Instantiate(zhuangtai.xuejitexiao_new3, transform.position + new Vector3(0, 0.18f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                                            }
                                            else if (xu == 4)
                                            {
                                                Instantiate(zhuangtai.xuejitexiao_new4, transform.position + new Vector3(0, 0.8f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                                            }
                                            else if (xu == 5)
                                            {
                                                Instantiate(zhuangtai.xuejitexiao_new5, transform.position + new Vector3(0, 0.8f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                                            }
                                            else if (xu == 6)
                                            {
                                                Instantiate(zhuangtai.xuejitexiao_new6, transform.position + new Vector3(0, 0.8f, 0) + new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f) - new Vector3(Random.Range(0, 18) * 0.1f, 0, Random.Range(0, 18) * 0.1f), cc);
                                            }

                                        }
                                      


                                    }


                                    // Random.Range(0, 1) on ints always returns 0, so at quality 5
                                    // this runs whenever xueji_xueliang is above 0, whatever the
                                    // roll above gave.
                                    if ((Random.Range(0, 1) < zhuangtai.xueji_xueliang)  && QualitySettings.GetQualityLevel() == 5)
                                    {

                                        // Pitch 180 with a random roll, at one of four yaws 90
                                        // degrees apart.
                                        int xu2 = Random.Range(1, 5);
                                        if (xu2 == 1)
                                        {
                                            newQ = new Vector3(180, 0, Random.Range(0, 360));

                                        }
                                        else if (xu2 == 2)
                                        {
                                            newQ = new Vector3(180, 90, Random.Range(0, 360));
                                        }
                                        else if (xu2 == 3)
                                        {
                                            newQ = new Vector3(180, 180, Random.Range(0, 360));
                                        }
                                        else if (xu2 == 4)
                                        {
                                            newQ = new Vector3(180, 270, Random.Range(0, 360));
                                        }

                                        cc.eulerAngles = newQ;


                                        // Prefabs 4, 5 and 6 sit at 1.28, 2.08 and 2.38; these
                                        // offsets use 0 to 0.7 draws, giving -0.7 to 0.7 per axis.
                                        int xu = Random.Range(1, 4);
                                        if (xu == 1)
                                        {
                                            Instantiate(zhuangtai.xuejitexiao_new4, transform.position + new Vector3(0, 1.28f, 0) + new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f) - new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f), cc);
                                        }
                                        else if (xu == 2)
                                        {
                                            Instantiate(zhuangtai.xuejitexiao_new5, transform.position + new Vector3(0, 2.08f, 0) + new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f) - new Vector3(Random.Range(0, 8) * 0.1f, 0, Random.Range(0, 8) * 0.1f), cc);
                                        }
                                        else if (xu == 3)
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
        // life, y, z and the four timer groups are passed by ref so guaishouji.shouji writes
        // straight into this component's fields; the Houzihit methods are the reactions it may
        // invoke.
        if (!GetComponent<TufuCaozuo>().chuchang) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
    }
}
