using UnityEngine;

/// <summary>
/// 伤害计算等处理。
/// </summary>
public partial class ShadanHit : MonoBehaviour
{
    // 火抄
    public void huoshao()
    {
        tmpd3 = false;
        tm3 = 0;
        PersonAttack_nv1.dazhong = true;
        mintime3 = 0.05f;
        // life is lowered by one per hit with no floor here, so repeated hits can take it below
        // zero.
        life--;
        // Each burn hit adds one to the combo count and sets lianjidjs to 1 on every hit.
        lianjicc.lianji = lianjicc.lianji + 1;
        lianjicc.lianjidjs = 1;
        z = 0;

        // Range(0, 10) returns 0..9, so values 0..4 pick Houzihit1 and 5..9 pick Houzihit2, an
        // even split.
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
    /// The heroes' weapons and shots, known by name as JsHit knows them, each behind its hero's gate
    /// (tmpd nan1, tmpd2 nan2, tmpd3 nv1, tmpd4 nv2): the blow with the rating, attack and buff
    /// bonuses (an AI-driven hero deals 1, its blast 0.5), rage, the combo, and a reaction by the
    /// hero's move (a heavy swing Houzihit3, in the air Houzihit6). At no life Update turns it to die().
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // No hit lands during the entrance (chuchang), as with Js.
        if (GetComponent<ShadanCaozuo>().chuchang)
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
        // 优化效果
        if (fps.fpscc < 28)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone"
                || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }
        }

        // These names are skipped at any frame rate, so the low-fps check above only adds
        // "xuejiboss" and "shujingxue" to the skipped set.
        if (texiao.name == "xueji"  || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss")
        {
            return;
        }

        if (zhuangtai.fjwuqi == 4 && texiao.name == "gongjianshouji_qy")
        {
            texiao = bingtexiao;
        }

        if (zhuangtai.fjwuqi == 3 && texiao == texiao2)
        {
            posy = posy + 0.088F;
        }

		// The effect rotation is this object's rotation plus the given x, y, z angle offsets,
		// written into cc before it is used as the spawn parent.
		Vector3 v3 = transform.rotation.eulerAngles;
		v3 = v3 + new Vector3 (x, y, z);
		cc.eulerAngles = v3;

        // 兵脸
        if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
        {
            float j1 = Vector3.Distance(gameObject.GetComponent<ShadanEffect>().zuojiao_target.transform.parent.position, nan1.transform.position);
            float j2 = Vector3.Distance(gameObject.GetComponent<ShadanEffect>().youjiao_target.transform.parent.position, nan1.transform.position);
            Vector3 targetpos;

            // The effect spawns at whichever of the two targets' parents is nearer the hero, moved
            // up to 0.8 units toward him; only that side's object is shaken.
            if (j1 < j2)
            {
                targetpos = Vector3.MoveTowards(gameObject.GetComponent<ShadanEffect>().zuojiao_target.transform.parent.position, nan1.transform.position, 0.8f);
                (gameObject.GetComponent<ShadanEffect>().zuojiao_target.transform.parent.parent.gameObject).GetComponent<Obj_shake1>().Shake(8, 1.58F);
            }
            else
            {
                targetpos = Vector3.MoveTowards(gameObject.GetComponent<ShadanEffect>().youjiao_target.transform.parent.position, nan1.transform.position, 0.8f);
                (gameObject.GetComponent<ShadanEffect>().youjiao_target.transform.parent.parent.gameObject).GetComponent<Obj_shake1>().Shake(8, 1.58F);
            }

            GameObject texiaoa = Instantiate(texiao, new Vector3(targetpos.x, nan1.transform.position.y + posy + 0.05F, targetpos.z), cc) as GameObject;
            gameObject.GetComponent<Obj_shake>().Shake(4, 0.58F);
        }
        else
        {
            // Other kinds spawn up to 0.66 units from this object toward the hero, at the hero's
            // height plus posy plus 0.05.
            Vector3 targetpos = Vector3.MoveTowards(transform.position, nan1.transform.position, 0.66f);
            GameObject texiaoa = Instantiate(texiao, new Vector3(targetpos.x, nan1.transform.position.y + posy + 0.05F, targetpos.z), cc) as GameObject;
            gameObject.GetComponent<Obj_shake>().Shake(8, 0.88F);
        }
    }

    public enum Hero_Hit
    {
        // 普攻
        hit0, hit1, hit2, hit3,
        // 额外打击
        hit10,
        // 浮空打击
        hitfukong,
        // 技能
        hit6, hit7,
        // 下劈
        hitxiapi,
        // 大招
        hitdazhao,
        // 格挡
        fangyushouji, fangyuzhongshouji,
        // 死亡后打击
        die,
    }

    // 命中音效总数
    public static int jiannum = 0;
}
