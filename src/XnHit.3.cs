using UnityEngine;

public partial class XnHit : MonoBehaviour
{
    /// <summary>
    /// Hit reaction states for this component. The order fixes each member's integer value, so new
    /// members go at the end if anything stores or compares these as numbers.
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
    public static int jiannum = 0;

    /// <summary>
    /// Applies one tick of burn damage. It takes exactly one point of life and does not check
    /// whether life has reached zero.
    /// </summary>
    public void huoshao()
    {
        
        tmpd3 =false;
        tm3=0;
        PersonAttack_nv1.dazhong=true;
        mintime3=0.05f;
        life--;

        // Each burn tick counts toward the player's combo, and lianjidjs is reset to 1 on every
        // tick.
        lianjicc.lianji++;
        lianjicc.lianjidjs =1;
        z = 0;
        // Random.Range with int bounds excludes the upper bound, so 0 to 4 (five of ten values)
        // picks Houzihit1 and 5 to 9 picks Houzihit2, an even split.
        if (Random.Range(0, 10) < 5)
        {
            Houzihit1();
        }
        else
        {
            Houzihit2();
        }
    

        
    }
    void dajitexiao(GameObject texiao, float x, float y, float z,float posy)
    {

        // Below 28 on fps.fpscc, every blood effect including the boss and shujingxue variants is
        // skipped before anything is spawned.
        if(fps.fpscc<28)
		{
			if(texiao.name=="xueji"||texiao.name=="xuejiboss"||texiao.name== "Blood_Splash_Cone"||texiao.name== "Blood_Splash_Cone_Boss"||texiao.name== "shujingxue")
			{
				return;
			}
		}
        // At a shezhi value below -3 only the basic and cone blood effects are skipped. The boss
        // splash "xuejiboss" and "shujingxue" still spawn.
        if (zhuangtai.shezhi < -3)
        {
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" )
            {
                return;
            }
        }
        // The substitutions compare prefab names, so renaming these prefabs silently turns the
        // swap off.
        if (zhuangtai.fjwuqi == 4&&texiao.name=="gongjianshouji_qy")
        {
            texiao=bingtexiao;
        }

        // The offsets are added to this object's Euler angles, so the effect turns with the enemy.
        // They are stored in cc rather than the enemy's own rotation.
        Vector3 elur = transform.rotation.eulerAngles;
        elur += new Vector3(x, y, z);
        cc.eulerAngles = elur;
        if (zhuangtai.fjwuqi == 2 && texiao.name == "dajitexiao")
        {
            texiao = texiao2;
        }
        Instantiate(texiao,transform.position+new Vector3(0,posy,0), cc);
        // The check runs on texiao after both substitutions, so a swapped prefab is compared by
        // its own name.
        if (texiao.name == "Xn_fangyutexiao")
        {
             gameObject.GetComponent<Obj_shake>().Shake(4, 3.2f);
        }
    }

    /// <summary>
    /// The heroes' weapons and shots, told apart by the name of the collider that enters, by the
    /// rules of JsHit.OnTriggerEnter: each hero has its own gate (tmpd nan1, tmpd2 nan2, tmpd3 nv1,
    /// tmpd4 nv2) that a hit shuts and FixedUpdate reopens after mintime; a player-driven hero
    /// deals its base damage plus the bonuses (jiacheng), an AI-driven one 1 (nv1 0.5; nv2's arrows
    /// hit in full), and each hit earns its hero rage. Nothing lands while the enemy makes its
    /// entrance (chuchang). Death is this kind's own: Update sends it (zhonglei 1, 2) into die(),
    /// which drops the loot and the essence orbs.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (GetComponent<XnCaozuo>().chuchang)
        {
            return;
        }
        if ((other.gameObject.name == "wuqi_nan1" || other.gameObject.name == "jianqi1") && tmpd)
        {
            tmpd = false;
            tm = 0;
            mintime = 0.2f;
            zhuangtai.nuqi_nan1 += 1;
            if (transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                PersonAttack_nan1.dazhong = true;
            }
            bool wanjia = nan1.GetComponent<caozuo_nan1>().enabled;
            PersonAttack_nan1.Hero_Attack gongji = nan1.GetComponent<PersonAttack_nan1>().state;
            // Sword waves (jianqi1) deal 5 instead of 18; the finishers knock down, the launchers lift.
            if (shouji(wanjia ? (other.gameObject.name == "jianqi1" ? 5 : 18) + jiacheng(zhuangtai.gongjiadd_nan1, zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0) : 1, wanjia,
                gongji == PersonAttack_nan1.Hero_Attack.attackzhong3 || gongji == PersonAttack_nan1.Hero_Attack.zuhe2_3 || gongji == PersonAttack_nan1.Hero_Attack.kongzhongji || gongji == PersonAttack_nan1.Hero_Attack.dmzhongji3 || gongji == PersonAttack_nan1.Hero_Attack.luanwu2,
                gongji == PersonAttack_nan1.Hero_Attack.attackzhong2 || gongji == PersonAttack_nan1.Hero_Attack.zuhe3_2 || gongji == PersonAttack_nan1.Hero_Attack.zuhe4_2 || gongji == PersonAttack_nan1.Hero_Attack.kongshangtiao || gongji == PersonAttack_nan1.Hero_Attack.dmzhongji))
            {
                wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongji1_nan1");
            }
        }
        else if (other.gameObject.name == "wuqi_nan2" && tmpd2)
        {
            tmpd2 = false;
            tm2 = 0;
            mintime2 = 0.2f;
            zhuangtai.nuqi_nan2 += 1.2f;
            if (transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
            {
                PersonAttack_nan2.dazhong = true;
            }
            bool wanjia = nan2.GetComponent<caozuo_nan2>().enabled;
            if (shouji(wanjia ? 20 + jiacheng(zhuangtai.gongjiadd_nan2, zhuangtai.buff_gongjitime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0) : 1, wanjia, false, false))
            {
                wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongji1_nan2");
            }
        }
        else if ((other.gameObject.name == "qigong(Clone)" || other.gameObject.name == "qigong_dazhao(Clone)") && tmpd3)
        {
            tmpd3 = false;
            tm3 = 0;
            mintime3 = 0.3f;
            zhuangtai.nuqi_nv1 += 1;
            bool wanjia = nv1.GetComponent<caozuo_nv1>().enabled;
            // The big blast, and any blast of the AI-driven nv1, ends on the enemy it strikes.
            if (other.gameObject.name == "qigong_dazhao(Clone)" || !wanjia)
            {
                Destroy(other.gameObject);
            }
            // nv1's and nv2's shots take 0.4 of the bonuses.
            if (shouji(wanjia ? 6 + 0.4f * jiacheng(zhuangtai.gongjiadd_nv1, zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) : 0.5f, wanjia, false, false))
            {
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "qigong_nv1");
            }
        }
        else if (other.gameObject.name == "jian(Clone)" && tmpd4)
        {
            tmpd4 = false;
            tm4 = 0;
            mintime4 = 0.05f;
            zhuangtai.nuqi_nv2 += 1;
            PersonAttack_nv2.dazhong = true;
            Destroy(other.gameObject);
            if (shouji(8 + 0.4f * jiacheng(zhuangtai.gongjiadd_nv2, zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0), true, false, false))
            {
                wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
            }
        }
    }

    /// <summary>
    /// The bonuses of a player-driven hero's hit: the rating's (pingjia 3 to 7 add 2.5, 5, 10,
    /// 17.5, 25), half the hero's attack bonus, and the buff's while an attack or invincibility
    /// buff runs.
    /// </summary>
    float jiacheng(float gongjiadd, bool buff)
    {
        return (zhuangtai.pingjia == 3 ? 2.5f : zhuangtai.pingjia == 4 ? 5 : zhuangtai.pingjia == 5 ? 10 : zhuangtai.pingjia == 6 ? 17.5f : zhuangtai.pingjia == 7 ? 25 : 0) + gongjiadd * 0.5f + (buff ? zhuangtai.buff_gongjiadd : 0);
    }

    /// <summary>
    /// A landed hit of <paramref name="shanghai"/>. On guard (fangyu) Xn takes it on its wings
    /// (life_dunpai, whose end Update turns into a stun), with the guard effect and flinch and no
    /// combo. Otherwise the reaction (in the air hit6, a heavy move hit10, a launcher fukong, else
    /// hit2) and, from a player-driven hero, the combo, the hit effect and the sound: true then,
    /// for the rating.
    /// </summary>
    bool shouji(float shanghai, bool wanjia, bool zhong, bool tiao)
    {
        if (GetComponent<XnAnimation>().state == XnAnimation.Hero_State.attack && GetComponent<XnAttack>().state == XnAttack.Hero_Attack.fangyu)
        {
            life_dunpai -= shanghai;
            dajitexiao(fangyu, 0, 0, -5, 1.5f);
            Houzifangyushouji();
            return false;
        }
        life -= shanghai;
        y = 0.2f;
        z = zhong ? 5 : 0.5f;
        if (!GetComponent<CharacterController>().isGrounded)
        {
            Houzihit6();
        }
        else if (zhong)
        {
            Houzihit10();
        }
        else if (tiao)
        {
            Houzihitfukong();
        }
        else
        {
            Houzihit2();
        }
        if (!wanjia)
        {
            return false;
        }
        lianjicc.lianji++;
        lianjicc.lianjidjs = 1;
        dajitexiao(texiao1, 0, 0, -22, 1.5f);
        shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
        return true;
    }
}
