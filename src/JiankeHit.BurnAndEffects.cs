/*
 * Handles one burn tick and hit effects. huoshao resets two timers, sets PersonAttack_nv1.dazhong,
 * takes one life and raises the combo count with its countdown set to 1. dajitexiao skips
 * blood-named effects when zhuangtai.red is false, and some of them when zhuangtai.shezhi is below
 * 3. It spawns any other effect, then plays a block or hit sound.
 */
using UnityEngine;

public partial class JiankeHit : MonoBehaviour
{
    public void huoshao()
    {tmpd3 = false;
          tm3 = 0;

            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.05f;
              life-=1;lianjicc.lianji++;
              lianjicc.lianjidjs = 1;
              z=0;
        
    }
    void dajitexiao(GameObject texiao,float x,float y,float z,float posy)
    {
        if (!zhuangtai.red)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }
        }
        if (zhuangtai.shezhi<3)
        {
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss")
            {
                return;
            }
        }
        Vector3 v3 = gameObject.transform.rotation.eulerAngles;
        // Offsets are Euler degrees added to the current facing: a facing of (0,90,0) with y=30
        // yields (0,120,0).
        v3 = v3 + new Vector3(x, y, z);
        cc.eulerAngles = v3;
        Instantiate(texiao, gameObject.transform.position + new Vector3(0, posy, 0), cc);
        if (texiao.name == "fangyutexiao")
        {
            shoujiyinxiao.GetComponent<fangyu_muisc>().shoujiyinxiao();
        }
        else
        {
            shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
        }
    }
    public  static int jiannum = 0;



}
