/*
 * Handles hero hits on this enemy. OnTriggerEnter passes each collision to guaishouji.shouji,
 * outside the entrance phase, along with the shared life, position and timer/flag fields by ref
 * and the hit-reaction methods as callbacks. huoshao applies one hit with a combo increment and a
 * random reaction. dajitexiao spawns a hit effect between the body and nan1 and shakes the body.
 */
using UnityEngine;

/// <summary>
/// 伤害计算等处理。
/// </summary>
public partial class ShadanHit : MonoBehaviour
{
    // 火抄
    public void huoshao()
    {
        // Restarts the third hit timer with a 0.05 minimum, the same ref fields shouji receives,
        // then costs one life and extends the combo.
        tmpd3 = false;
        tm3 = 0;
        PersonAttack_nv1.dazhong = true;
        mintime3 = 0.05f;
        life--;
        lianjicc.lianji = lianjicc.lianji + 1;
        lianjicc.lianjidjs = 1;
        z = 0;

        // Random.Range with ints excludes 10, so values 0–4 of 0–9 pick Houzihit1: an even split.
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
    /// The heroes' weapons and shots (guaishouji), but not during its entrance (chuchang). At no
    /// life Update turns it to die().
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (!GetComponent<ShadanCaozuo>().chuchang) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
    }

    private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        // 优化效果
        if (fps.fpscc < 28)
        {
            // Below 28 fps blood effects are skipped; with the check further down, this only adds
            // "xuejiboss" and "shujingxue".
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone"
                || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }
        }

        // These three names are skipped at any frame rate.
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

		// The spawn rotation is this object's Euler angles plus the given offsets, stored in cc.
		Vector3 v3 = transform.rotation.eulerAngles;
		v3 = v3 + new Vector3 (x, y, z);
		cc.eulerAngles = v3;

        // 兵脸
        if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
        {
            // For zhonglei 10, the effect goes 0.8 from whichever of the two targets' parents is
            // nearer nan1, and that side's grandparent shakes.
            float j1 = Vector3.Distance(gameObject.GetComponent<ShadanEffect>().zuojiao_target.transform.parent.position, nan1.transform.position);
            float j2 = Vector3.Distance(gameObject.GetComponent<ShadanEffect>().youjiao_target.transform.parent.position, nan1.transform.position);
            Vector3 targetpos;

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

            // Only x and z come from the moved point; height is nan1's y plus posy plus 0.05.
            GameObject texiaoa = Instantiate(texiao, new Vector3(targetpos.x, nan1.transform.position.y + posy + 0.05F, targetpos.z), cc);
            gameObject.GetComponent<Obj_shake>().Shake(4, 0.58F);
        }
        else
        {
            // MoveTowards does not overshoot, so within 0.66 the effect sits at nan1's x and z.
            Vector3 targetpos = Vector3.MoveTowards(transform.position, nan1.transform.position, 0.66f);
            GameObject texiaoa = Instantiate(texiao, new Vector3(targetpos.x, nan1.transform.position.y + posy + 0.05F, targetpos.z), cc);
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
