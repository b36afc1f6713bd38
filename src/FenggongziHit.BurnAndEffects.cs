/*
 * Part of the FenggongziHit component that applies burn damage and spawns hit effects. huoshao
 * takes one point from the static life and adds one to the combo counter. dajitexiao drops blood
 * effects according to the zhuangtai settings, spawns the prefab with a rotation offset, and plays
 * a block sound for the defend effect.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class FenggongziHit : MonoBehaviour
{
    /// <summary>
    /// Static, so one value is shared by every instance; it starts at 100 and huoshao lowers it
    /// with no floor.
    /// </summary>
    public static float life = 100;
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
        yunxuan
    }
    public void huoshao()//凤
    {
        tmpd3 = false;
        tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.05f ;

        
        life--;
        lianjicc.lianji = lianjicc.lianji + 1;
        lianjicc.lianjidjs = 1;
        z = 0;

    }
    void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        if (!zhuangtai.red)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }
        }
        // When shezhi is below 3 the plain blood effects are dropped even with red on, though
        // "shujingxue" still spawns.
        if (zhuangtai.shezhi < 3)
        {
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss")
            {
                return;
            }
        }
        Vector3 rotation = transform.rotation.eulerAngles;

        rotation += new Vector3(x, y, z);
        cc.eulerAngles = rotation;
        Instantiate(texiao, transform.position + new Vector3(0, posy, 0) , cc);



        if (texiao.name =="fangyutexiao")
        {
            shoujiyinxiao.GetComponent<fangyu_muisc>().shoujiyinxiao();
        }
        else
        {
        }
       


    }

}
