/*
 * Spawns hit effect prefabs around the character, holding back blood effects according to
 * zhuangtai settings, and plays hit sounds for every effect except fangyutexiao. It also sets the
 * main camera's ScreenOverlay intensity through reflection.
 */
using UnityEngine;

/// <summary>
/// 人物受击类
/// </summary>
public partial class PersonHit_nv2 : MonoBehaviour
{

    // 枚举表示玩家的受击状态
    public enum Hero_Hit
    {
        hit0, hit1, hit2, hit2_1, hit3, hit4, die, die1, putongfangyu, zhongjifangyu,
        zhanbai1, zhanbai2, zhanbai3, idle
    }

    /// <summary>
    /// 打击特效
    /// </summary>
    void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {


        // When zhuangtai.red is false, each blood-named prefab is dropped before anything is
        // spawned, so no hit sound plays for it either.
        if (zhuangtai.red == false) { 
                 
           
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss"|| texiao.name == "shujingxue") { return; }
        }
        // With shezhi below 3, xueji and both cone splashes are skipped, while xuejiboss and
        // shujingxue still pass. The match is on the prefab's name.
        if (zhuangtai.shezhi < 3)
        {
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss") { return; }

        }
         // The offsets are added to the character's own Euler angles. For example, facing y=90
         // with y=180 gives 270.
         Vector3 a = transform.rotation.eulerAngles;
            a = a + new Vector3(x, y, z);
            cc.eulerAngles = a;
            Instantiate(texiao, transform.position + new Vector3(0, posy, 0), cc);


        if (texiao.name != "fangyutexiao")
            {
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                // The voice line only plays while caozuo_nv2 is enabled on this object.
                if (gameObject.GetComponent<caozuo_nv2>().enabled == true)
                {
                    shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
                }
            }

    }

    void setvlaue(float value)
    {
        Camera defaultCamera = Camera.main;
        var component = defaultCamera.GetComponent("ScreenOverlay");
        // The intensity field is found by name and written through reflection, so no compile-time
        // ScreenOverlay type is needed.
        var field = component.GetType().GetField("intensity");
        field.SetValue(component, value);

    }
}
