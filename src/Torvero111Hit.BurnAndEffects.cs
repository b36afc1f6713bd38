/*
 * Part of the hit handling. The life field and the three life_h fields are static, so every
 * instance and every other script share one value. huoshao takes one point of life and bumps the
 * combo counter. dajitexiao spawns a hit effect rotated relative to this object and plays a block
 * or hit sound.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
//人物受击
public partial class Torvero111Hit : MonoBehaviour
{
    public static float life_h1 = 10000f;
    public static float life_h2 = 10000f;
    public static float life_h3 = 10000f;
    public static float life = 100f;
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
    }
    void dajitexiao(GameObject texiao, float x,float y1,float z1, float posy)
    {
        // Blood-named effects are dropped entirely when zhuangtai.red is false. Three of them are
        // also dropped when zhuangtai.shezhi is below 3.
        if (!zhuangtai.red)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {

                return;
            }
        }
        if (zhuangtai.shezhi < 3)
        {
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss")
            {

                return;
            }
        }
        Vector3 m = transform.rotation.eulerAngles;
        // Example: an object facing yaw 90 with y1 = 180 spawns the effect at yaw 270.
        m = m + new Vector3(x, y1, z1);
        cc.eulerAngles = m;
        Instantiate(texiao, transform.position + new Vector3(0, posy, 0), cc);
        if (texiao.name == "fangyutexiao")
        {
            shoujiyinxiao.GetComponent<fangyu_muisc>().shoujiyinxiao();
        }
        else
        {
            shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
        }
    }
}
