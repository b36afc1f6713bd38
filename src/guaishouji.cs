using System;
using UnityEngine;

/// <summary>The heroes' weapons and shots as the enemy kinds without an intake of their own take them, by JsHit.OnTriggerEnter's rules.</summary>
public static class guaishouji
{
    /// <summary>
    /// When <paramref name="other"/> is a hero's weapon or shot and that hero's gate is open (tmpd
    /// nan1, tmpd2 nan2, tmpd3 nv1, tmpd4 nv2), shuts the gate (the kind's FixedUpdate reopens it
    /// after mintime) and takes the blow off <paramref name="life"/>: 18 nan1's sword (5 its sword
    /// wave), 20 nan2's, 6 nv1's blast, 8 nv2's arrow, plus the bonuses of the rating, the attack
    /// and the buff (a shot 0.4 of the rating's and the buff's, 0.2 of the attack's); an AI-driven
    /// hero deals 1 (0.5 a blast). The big blast, a blast of the AI-driven nv1 and every arrow end on the enemy.
    /// The hero gets rage, and dazhong when the enemy is its target (for a wave or an arrow always).
    /// Then the reaction: on guard (<paramref name="fangyu"/> not null) that alone; else in the air
    /// <paramref name="kong"/>, a finisher <paramref name="zhong"/>, a launcher
    /// <paramref name="tiao"/>, any other <paramref name="qing"/>, and a player-driven hit (or any
    /// arrow) counts in the combo and the rating.
    /// </summary>
    public static void shouji(Collider other, Transform guai, Transform nan1, Transform nan2, Transform nv1, GameObject wupin, ref float life, ref float y, ref float z,
        ref bool tmpd, ref float tm, ref float mintime, ref bool tmpd2, ref float tm2, ref float mintime2, ref bool tmpd3, ref float tm3, ref float mintime3, ref bool tmpd4, ref float tm4, ref float mintime4,
        Action fangyu, Action kong, Action zhong, Action tiao, Action qing)
    {
        string name = other.gameObject.name;
        float jiacheng = zhuangtai.pingjia == 3 ? 2.5f : zhuangtai.pingjia == 4 ? 5 : zhuangtai.pingjia == 5 ? 10 : zhuangtai.pingjia == 6 ? 17.5f : zhuangtai.pingjia == 7 ? 25 : 0;
        bool wanjia = true;
        bool zhongji = false;
        Action fanying = qing;
        Action jifen;
        if ((name == "wuqi_nan1" || name == "jianqi1") && tmpd)
        {
            // A sword wave earns rage only from the player, and lets the next one in after 0.1 s.
            bool jianqi = name == "jianqi1";
            wanjia = nan1.GetComponent<caozuo_nan1>().enabled;
            life -= wanjia ? (jianqi ? 5 : 18) + jiacheng + zhuangtai.gongjiadd_nan1 * 0.5f + (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0 ? zhuangtai.buff_gongjiadd : 0) : 1;
            tmpd = false;
            tm = 0;
            mintime = jianqi ? 0.1f : 0.2f;
            zhuangtai.nuqi_nan1 += jianqi && !wanjia ? 0 : 1;
            PersonAttack_nan1.dazhong |= jianqi || guai == nan1.GetComponent<PersonAnimation_nan1>().target_guai;
            PersonAttack_nan1.Hero_Attack gongji = nan1.GetComponent<PersonAttack_nan1>().state;
            zhongji = gongji == PersonAttack_nan1.Hero_Attack.attackzhong3 || gongji == PersonAttack_nan1.Hero_Attack.zuhe2_3 || gongji == PersonAttack_nan1.Hero_Attack.kongzhongji || gongji == PersonAttack_nan1.Hero_Attack.dmzhongji3 || gongji == PersonAttack_nan1.Hero_Attack.luanwu2;
            fanying = zhongji ? zhong : gongji == PersonAttack_nan1.Hero_Attack.attackzhong2 || gongji == PersonAttack_nan1.Hero_Attack.zuhe3_2 || gongji == PersonAttack_nan1.Hero_Attack.zuhe4_2 || gongji == PersonAttack_nan1.Hero_Attack.kongshangtiao || gongji == PersonAttack_nan1.Hero_Attack.dmzhongji ? tiao : qing;
            jifen = () => wupin.GetComponent<lianjicc>().addpingjia_nan1(1, jianqi ? "yuancheng_nan1" : "putonggongji1_nan1");
        }
        else if (name == "wuqi_nan2" && tmpd2)
        {
            wanjia = nan2.GetComponent<caozuo_nan2>().enabled;
            life -= wanjia ? 20 + jiacheng + zhuangtai.gongjiadd_nan2 * 0.5f + (zhuangtai.buff_gongjitime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0 ? zhuangtai.buff_gongjiadd : 0) : 1;
            tmpd2 = false;
            tm2 = 0;
            mintime2 = 0.2f;
            zhuangtai.nuqi_nan2 += 1.2f;
            PersonAttack_nan2.dazhong |= guai == nan2.GetComponent<PersonAnimation_nan2>().target_guai;
            jifen = () => wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongji1_nan2");
        }
        else if ((name == "qigong(Clone)" || name == "qigong_dazhao(Clone)") && tmpd3)
        {
            wanjia = nv1.GetComponent<caozuo_nv1>().enabled;
            life -= wanjia ? 6 + (jiacheng + (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0 ? zhuangtai.buff_gongjiadd : 0)) * 0.4f + zhuangtai.gongjiadd_nv1 * 0.2f : 0.5f;
            tmpd3 = false;
            tm3 = 0;
            mintime3 = 0.3f;
            zhuangtai.nuqi_nv1 += 1;
            if (name == "qigong_dazhao(Clone)" || !wanjia)
            {
                UnityEngine.Object.Destroy(other.gameObject);
            }
            jifen = () => wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "qigong_nv1");
        }
        else if (name == "jian(Clone)" && tmpd4)
        {
            life -= 8 + (jiacheng + (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0 ? zhuangtai.buff_gongjiadd : 0)) * 0.4f + zhuangtai.gongjiadd_nv2 * 0.2f;
            tmpd4 = false;
            tm4 = 0;
            mintime4 = 0.05f;
            zhuangtai.nuqi_nv2 += 1;
            PersonAttack_nv2.dazhong = true;
            UnityEngine.Object.Destroy(other.gameObject);
            jifen = () => wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
        }
        else
        {
            return;
        }
        if (fangyu != null)
        {
            fangyu();
            return;
        }
        y = 0.2f;
        z = zhongji ? 5 : 0.5f;
        (guai.GetComponent<CharacterController>().isGrounded ? fanying : kong)();
        if (wanjia)
        {
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1;
            jifen();
        }
    }
}
