/*
 * Spawns a named hit effect at the character with extra rotation and a height offset, skipping
 * blood effects according to zhuangtai flags, then plays hit sounds; also sets a camera overlay's
 * intensity through reflection.
 */
using UnityEngine;
public partial class PersonHit_nv1 : MonoBehaviour
{
    private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        // With zhuangtai.red off, all five blood effect names are skipped.
        if (!zhuangtai.red) {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }
        }
        // Below shezhi 3, the plain and splash blood effects are skipped even with red on;
        // "xuejiboss" and "shujingxue" still spawn.
        if (zhuangtai.shezhi < 3)
        {
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" )
            {
                return;
            }
        }
        Vector3 v = transform.rotation.eulerAngles;
        // Offsets add in degrees, so a yaw of 90 plus y of 180 gives 270.
        v += new Vector3(x, y, z);
        cc.eulerAngles = v;
        Instantiate(texiao, transform.position + new Vector3(0, posy, 0), cc);
        if (texiao.name != "fangyutexiao") {
            shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao() ;
            // The voice line plays only while caozuo_nv1 is enabled.
            if (gameObject.GetComponent<caozuo_nv1>().enabled)
            {
                shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
            }
        }
    }
    void setvlaue(float value)
    { 
        // ScreenOverlay is found by name, and its "intensity" field is set by reflection.
        Component b = Camera.main.GetComponent("ScreenOverlay");  
        var vv = b.GetType();
        
        var aa = vv.GetField("intensity");
        aa.SetValue(b,value);  
    }
}
