/*
 * Handles this monster being hit: huoshao applies one burn hit, OnTriggerEnter hands hero hits to
 * guaishouji.shouji together with the hit-state fields by reference, and dajitexiao spawns a hit
 * effect after filtering it by camera distance, frame rate, the red setting and weapon, then
 * shakes the body and sets shoujibiansetime to 0.88.
 */
using UnityEngine;

public partial class NvyaoHit : MonoBehaviour {
    public static int jiannum = 0;
    /// <summary>
    /// Removes one life and adds one combo hit, resetting the third hit-state set that shouji also
    /// updates by reference; Random.Range(0, 10) gives 0 to 9, so 0 to 4 pick Houzihit1 and 5 to 9
    /// pick Houzihit2, an even split.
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
        if (Random.Range(0, 10) < 5)
            Houzihit1();
        else
            Houzihit2();
    }

    /// <summary>
    /// The heroes' weapons and shots (guaishouji), but not during its entrance (chuchang). Update
    /// ends it at no life.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (!GetComponent<NvyaoCaozuo>().chuchang) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
    }

    private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        if (ralretix.NetMgr.isNetGame || zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk" || zhuangtai.cjname == "sence_zhulindaroubo")
        {
            float distance=Vector3.SqrMagnitude(transform.position-Camera.main.transform.position);
            // Squared distance, so 400 means 20 units; only these network modes and scenes drop
            // effects farther than that.
            if(distance>400)
                return;
        }

        if(texiao== xueji2 || texiao == xueji1)
        {
            return;
        }

        if (fps.fpscc < 28)
        {
            if(texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }
        }
        if (zhuangtai.red == false)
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

        // For the first 1.3 s of beiji10 the effect spawns 0.5 up, whatever posy was passed.
        if(gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time<1.3f)
        {
            posy =0.5f;
        }

        Vector3 angle = transform.rotation.eulerAngles;
        angle += new Vector3(x, y, z);
        cc.eulerAngles = angle;
        if (zhuangtai.fjwuqi == 2 && texiao.name == "dajitexiao") {
            texiao = texiao2;
        }
        // Runs before the not-red swap below, so an effect swapped there spawns without the 0.388
        // lift.
        if (zhuangtai.fjwuqi == 3 && texiao == texiao2) {
            posy += 0.388f;
        }
        if (!zhuangtai.red&& texiao.name=="dajitexiao") {	
            texiao = texiao2;
        }
        Instantiate(texiao, transform.position + new Vector3(0, posy, 0), cc);
        gameObject.GetComponent<Obj_shake>().Shake(8, 1.28f);
        shoujibiansetime = 0.88f;
    }
}
