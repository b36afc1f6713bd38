using UnityEngine;

public partial class NvyaoHit : MonoBehaviour {
    public static int jiannum = 0;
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
        // Even split between the two hit reactions.
        if (Random.Range(0, 10) < 5)
            Houzihit1();
        else
            Houzihit2();
    }

    /// <summary>
    /// The heroes' weapons and shots, known by name as JsHit knows them, each behind its hero's gate
    /// (tmpd nan1, tmpd2 nan2, tmpd3 nv1, tmpd4 nv2): the blow with the rating, attack and buff
    /// bonuses (an AI-driven hero deals 1, its blast 0.5), rage, the combo, and a reaction by the
    /// hero's move (a heavy swing Houzihit3, in the air Houzihit6). Update ends it at no life.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // No hit lands during the entrance (chuchang), as with Js.
        if (GetComponent<NvyaoCaozuo>().chuchang)
        {
            return;
        }
        // The rating's bonus to a blow; a shot takes 0.4 of it and of the buff.
        float jiacheng = zhuangtai.pingjia == 3 ? 2.5f : zhuangtai.pingjia == 4 ? 5f : zhuangtai.pingjia == 5 ? 10f : zhuangtai.pingjia == 6 ? 17.5f : zhuangtai.pingjia == 7 ? 25f : 0f;
        bool wanjia = true;
        z = 0.5f;
        if (other.gameObject.name == "wuqi_nan1" && tmpd)
        {
            wanjia = nan1.GetComponent<caozuo_nan1>().enabled;
            life -= wanjia ? 18f + jiacheng + zhuangtai.gongjiadd_nan1 * 0.5f + (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0 ? zhuangtai.buff_gongjiadd : 0f) : 1f;
            tmpd = false;
            tm = 0;
            mintime = 0.2f;
            zhuangtai.nuqi_nan1 += 1f;
            if (transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                PersonAttack_nan1.dazhong = true;
            }
            PersonAttack_nan1.Hero_Attack move = nan1.GetComponent<PersonAttack_nan1>().state;
            if (move == PersonAttack_nan1.Hero_Attack.attackzhong1 || move == PersonAttack_nan1.Hero_Attack.attackzhong2 || move == PersonAttack_nan1.Hero_Attack.attackzhong3)
            {
                z = 1.5f;
            }
        }
        else if (other.gameObject.name == "wuqi_nan2" && tmpd2)
        {
            wanjia = nan2.GetComponent<caozuo_nan2>().enabled;
            life -= wanjia ? 20f + jiacheng + zhuangtai.gongjiadd_nan2 * 0.5f + (zhuangtai.buff_gongjitime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0 ? zhuangtai.buff_gongjiadd : 0f) : 1f;
            tmpd2 = false;
            tm2 = 0;
            mintime2 = 0.2f;
            zhuangtai.nuqi_nan2 += 1.2f;
            if (transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
            {
                PersonAttack_nan2.dazhong = true;
            }
        }
        else if (other.gameObject.name == "qigong(Clone)" && tmpd3)
        {
            wanjia = nv1.GetComponent<caozuo_nv1>().enabled;
            life -= wanjia ? 6f + (jiacheng + (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0 ? zhuangtai.buff_gongjiadd : 0f)) * 0.4f + zhuangtai.gongjiadd_nv1 * 0.2f : 0.5f;
            tmpd3 = false;
            tm3 = 0;
            mintime3 = 0.3f;
            zhuangtai.nuqi_nv1 += 1f;
        }
        else if (other.gameObject.name == "jian(Clone)" && tmpd4)
        {
            // The arrow is used up, and deals its full damage whoever drives nv2.
            Destroy(other.gameObject);
            life -= 8f + (jiacheng + (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0 ? zhuangtai.buff_gongjiadd : 0f)) * 0.4f + zhuangtai.gongjiadd_nv2 * 0.2f;
            tmpd4 = false;
            tm4 = 0;
            mintime4 = 0.05f;
            zhuangtai.nuqi_nv2 += 1f;
            PersonAttack_nv2.dazhong = true;
        }
        else
        {
            return;
        }
        if (wanjia)
        {
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1;
        }
        if (!GetComponent<CharacterController>().isGrounded)
        {
            Houzihit6();
        }
        else if (z > 1f)
        {
            Houzihit3();
        }
        else if (other.gameObject.name == "wuqi_nan1")
        {
            Houzihit2();
        }
        else
        {
            Houzihit1();
        }
    }

    private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        if (ralretix.NetMgr.isNetGame || zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk" || zhuangtai.cjname == "sence_zhulindaroubo")
        {
            // In network scenes and the listed client scenes, effects farther than 20 units from
            // the camera are skipped; 400 is the squared distance, so 20 * 20 = 400.
            float distance=Vector3.SqrMagnitude(transform.position-Camera.main.transform.position);
            if(distance>400)
                return;
        }

        if(texiao== xueji2 || texiao == xueji1)
        {
            return;
        }

        // Below 28 on fps.fpscc the blood splash effects are dropped before any other
        // substitution.
        if (fps.fpscc < 28)
        {
            if(texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }
        }
        // With zhuangtai.red off, these blood effects never spawn, but "xuejiboss" and
        // "shujingxue" still can.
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

        // During the first 1.3 seconds of "beiji10" the effect height is forced to 0.5, overriding
        // the caller's posy.
        if(gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time<1.3f)
        {
            posy =0.5f;
        }

        // The caller's x, y, z are added as Euler offsets to this object's rotation, not as world
        // angles.
        Vector3 angle = transform.rotation.eulerAngles;
        angle += new Vector3(x, y, z);
        cc.eulerAngles = angle;
        if (zhuangtai.fjwuqi == 2 && texiao.name == "dajitexiao") {
            texiao = texiao2;
        }
        // This runs before the red check below, so a texiao2 swapped in only by that check gets no
        // 0.388 lift.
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
