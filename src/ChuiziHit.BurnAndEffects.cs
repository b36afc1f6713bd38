/*
 * Changes this character's state when the first method is called and spawns hit effects in the
 * second. huoshao takes one point of life, adds one to the shared combo count in lianjicc, resets
 * the local timers and flags, and sets PersonAttack_nv1.dazhong. dajitexiao skips blood prefabs
 * that the game settings turn off, then spawns the effect turned by the given offsets and plays
 * the hit sound.
 */
using UnityEngine;

public partial class ChuiziHit : MonoBehaviour
{
    static public float life_h1 = 10000, life_h2 = 10000, life_h3 = 10000;


    public void huoshao()
    {
        tmpd3 = false;
        tm3 = 0;
        PersonAttack_nv1.dazhong = true;
        mintime3 = 0.05f;
        life -= 1;
        lianjicc.lianji += 1;
        lianjicc.lianjidjs = 1;
        z = 0;
    }

    void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        // With zhuangtai.red off, all five blood-type prefabs are skipped.
        if (!zhuangtai.red)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }
        }
        // With shezhi below 3, these three are skipped even when red is on.
        if (zhuangtai.shezhi < 3)
        {
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss")
            {
                return;
            }
        }
        Vector3 ro = transform.rotation.eulerAngles;
        ro += new Vector3(x, y, z);
        cc.eulerAngles = ro;
        Instantiate(texiao, transform.position + new Vector3(0, posy, 0), cc);
        shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
}
