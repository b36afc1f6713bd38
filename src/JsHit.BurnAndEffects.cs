/*
 * Part of JsHit that applies one burn tick and spawns hit effects with an angle and height offset.
 */
using UnityEngine;

public partial class JsHit : MonoBehaviour
{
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
        hitdazhao ,
    }
    public static int jiannum = 0;
    /// <summary>
    /// Removes 1 life and adds 1 to lianjicc.lianji. The integer Random.Range(0, 10) gives 0 to 9,
    /// so Houzihit1 and Houzihit2 are equally likely.
    /// </summary>
    public void huoshao()
    {
        tmpd3 = false;
        tm3 = 0;
        PersonAttack_nv1.dazhong = true;
        mintime3 = 0.05f;
        life -= 1f;
        lianjicc.lianji += 1;
        lianjicc.lianjidjs = 1;
        z = 0;
        if (Random.Range(0, 10) < 5)
        {
            Houzihit1();
        }
        else
        {
            Houzihit2();
        }

    }
    private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        // Blood effects are skipped by name below 28 on fps.fpscc, and a smaller set is skipped
        // when zhuangtai.shezhi is below -3. All other effects always spawn.
        if (fps.fpscc < 28)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }
        }
        if (zhuangtai.shezhi < -3)
        {
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss")
            {
                return;
            }
        }
        Vector3 dd = this.transform.rotation.eulerAngles;
        dd = dd + new Vector3(x,y,z);
        cc.eulerAngles = dd;
        GameObject a = Instantiate(texiao, this.transform.position + new Vector3(0, posy, 0), cc);


    }
}
