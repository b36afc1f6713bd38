using UnityEngine;
public partial class TorveroHit : MonoBehaviour
{
    /// <summary>
    /// Hit reaction kinds for this character. Members are declared out of numeric-name order, so
    /// their integer values do not match the digits in their names.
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
    /// Burn hit. It clears the tmpd3/tm3 pair, takes one point of life, extends the combo counter
    /// and resets its countdown to 1, then plays one of two reactions.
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
        // Random.Range(0, 10) yields 0 to 9, so each reaction has a 50% chance.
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
    /// Spawns hit effect texiao at this character's rotation plus the x, y, z euler offset, raised
    /// by posy, then shakes the character. The x, y and z parameters hide the field z inside this
    /// method.
    /// </summary>
    void dajitexiao(GameObject texiao,float x,float y,float z,float posy)
    {
        // xueji2 is never spawned from here.
        if (texiao == xueji2)
        {
            return;
        }
        // When fps.fpscc is under 28, every blood-named effect is dropped before anything is
        // spawned.
        if (fps.fpscc < 28)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name=="shujingxue")
            {
                return;
            }
        }
        // With zhuangtai.red off, blood spray effects are dropped. shujingxue still passes this
        // check.
        if (!zhuangtai.red)
        {
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone"|| texiao.name == "Blood_Splash_Cone_Boss")
            {
                return;
            }
        }
        // Weapon 4 replaces the bow hit effect with bingtexiao. Name checks below then see the
        // replacement's name.
        if (zhuangtai.fjwuqi == 4)
        {
            if (texiao.name == "gongjianshouji_qy")
            {
                texiao = this.bingtexiao;
            }
        }
        // During the first 2.5 seconds of beiji10, the spawn height is forced to 0.5 whatever the
        // caller passed.
        if (gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 2.5f)
        {
            posy = 0.5f;
        }
        // cc is shared and reused as the spawn rotation. It must be set here, before the
        // Instantiate below.
        Vector3 euler = transform.rotation.eulerAngles;
        euler = euler + new Vector3(x, y, z);
        cc.eulerAngles = euler;
        // The swaps are matched by prefab name, so renaming these prefabs silently disables them.
        if (zhuangtai.fjwuqi == 2)
        {
            if (texiao.name == "dajitexiao_wurou" || texiao.name == "dajitexiao")
            {
                texiao = this.texiao2;
            }
        }
        // This lift of 0.118 runs before the red-off swap below. An effect that only becomes
        // texiao2 there does not get the extra height.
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
        // From here on, texiao is the possibly replaced prefab, so the shake choice and the blood
        // checks use the final effect.
        Instantiate(texiao, transform.position + new Vector3(0, posy, 0), cc);
        // The defence effect shakes at 2.5 against 1.258 for every other hit. The first argument
        // is 8 in both cases.
        if (texiao.name == "fangyutexiao")
        {
            gameObject.GetComponent<Obj_shake>().Shake(8, 2.5f);
        }
        else
        {
            gameObject.GetComponent<Obj_shake>().Shake(8, 1.258f);
        }
        shoujibiansetime = 0.88f;
        // Ground blood is only added when fj's target_guai is this transform and quality level is
        // 4 or 5. This keeps the extra decals to the enemy the player is fighting.
        if (wupin.GetComponent<guai>().target && wupin.GetComponent<guai>().target.name == "fj" && gameObject.transform == wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
        {
            if (QualitySettings.GetQualityLevel() == 4 || QualitySettings.GetQualityLevel() == 5)
            {
                if (texiao == texiao1 || texiao == texiao2)
                {
                    // Chance is xueji_xueliang out of 8. For example, a value of 3 gives 3/8. The
                    // check also requires standing on ground.
                    if (Random.Range(0, 8) < zhuangtai.xueji_xueliang && GetComponent<CharacterController>().isGrounded)
                    {
                        // n picks the blood prefab. The first three spawn 0.18 above the feet, the
                        // later ones 0.8 above. Each gets a random yaw, with x fixed at 90.
                        int n = Random.Range(1, 6);
                        euler = new Vector3(90, Random.Range(0, 360), 0);
                        cc.eulerAngles = euler;
                        if (n == 1)
                        {
                            // Two independent 0 to 1.7 offsets are subtracted per axis. Each of x
                            // and z lands between -1.7 and 1.7 in 0.1 steps, most often near 0.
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
                    if (Random.Range(0, 1) < zhuangtai.xueji_xueliang)
                    {
                        // Level 5 only: an extra splash flipped 180 degrees on x, facing one of
                        // the quarter-turn yaws and spun randomly about z.
                        if (QualitySettings.GetQualityLevel() == 5)
                        {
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
                                // Offsets here span -0.7 to 0.7. Height grows with the prefab:
                                // 1.28, 2.08, 2.38.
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
    /// The heroes' weapons and shots, told apart by the name of the collider that enters, by the
    /// rules of JsHit.OnTriggerEnter: each hero has its own gate (tmpd nan1, tmpd2 nan2, tmpd3 nv1,
    /// tmpd4 nv2) that a hit shuts and FixedUpdate reopens after mintime; a player-driven hero
    /// deals its base damage plus the bonuses (jiacheng), an AI-driven one 1 (nv1 0.5; nv2's arrows
    /// hit in full), and each hit earns its hero rage. Nothing lands while the enemy makes its
    /// entrance (chuchang), nor on the heroes' companion (TorveroCaozuoAI). Death is this kind's
    /// own: Update sends the main body (zhonglei 5, 50) into die(), which drops the loot and the
    /// essence orbs.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (GetComponent<TorveroCaozuo>().chuchang || GetComponent<TorveroCaozuoAI>())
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
    /// A landed hit of <paramref name="shanghai"/>. An enemy on guard (fangyu) keeps the damage, as
    /// a blocking Js does, but only shows the guard effect and its guarded flinch, with no combo.
    /// Otherwise the reaction (in the air hit6, a heavy move hit10, a launcher fukong, else hit2)
    /// and, from a player-driven hero, the combo, the hit effect and the sound: true then, for the
    /// rating.
    /// </summary>
    bool shouji(float shanghai, bool wanjia, bool zhong, bool tiao)
    {
        life -= shanghai;
        if (GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && GetComponent<TorveroAttack>().state == TorveroAttack.Hero_Attack.fangyu)
        {
            dajitexiao(fangyu, 0, 0, -5, 1.5f);
            Houzifangyushouji();
            return false;
        }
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
