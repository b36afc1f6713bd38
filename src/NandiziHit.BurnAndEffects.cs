/*
 * Takes one from life, clears tmpd3, tm3 and z, sets mintime3, and adds one to the shared combo
 * counter while resetting its timer. dajitexiao spawns an effect prefab turned by the given angles
 * from the character's facing and raised by posy, then plays a hit sound.
 */
using UnityEngine;

public partial class NandiziHit : MonoBehaviour {
    public void huoshao()
    {
        tmpd3 = false;
        tm3 = 0f;
        PersonAttack_nv1.dazhong = true;
        mintime3 = 0.05f;
        life -= 1;
        lianjicc.lianji += 1;
        lianjicc.lianjidjs = 1f;
        z = 0;
    }
    
    void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        // Below setting 3, effects named like blood are dropped, and their hit sound is skipped
        // with them.
        if (zhuangtai.shezhi < 3)
        {
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss")
            {
                return;
            }
        }
        Vector3 newRotation = transform.rotation.eulerAngles;
        newRotation += new Vector3(x,y,z);
        cc.eulerAngles = newRotation;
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
    public static int jiannum = 0;
}
