/*
 * Applies one burn tick to this target and spawns hit effects. A tick lowers the shared static
 * life by one, raises the combo count, resets its combo timer to 1 and plays one of two hit
 * reactions. Effect spawning skips blood prefabs at low frame rate or low settings, swaps some
 * prefabs by weapon value, and offsets them from the target.
 */
using System;
using DG.Tweening;
using UnityEngine;

public partial class SJHit : MonoBehaviour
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
        hitdazhao,
        fangyushouji,
        fangyuzhongshouji,
        die,
        hit_xuanyun,
    }

    public static float life = 4000f;

    public void huoshao()
    {
        this.tmpd3 = false;
        this.tm3 = 0f;
        PersonAttack_nv1.dazhong = true;
        this.mintime3 = 0.05f;
        life -= 1f;
        lianjicc.lianji++;
        lianjicc.lianjidjs = 1f;
        z = 0f;
        // Range(0, 10) yields 0 to 9, so 0–4 pick Houzihit1: an even split.
        if (UnityEngine.Random.Range(0, 10) < 5)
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
        // Blood filtering runs before any prefab swap, so names are checked as passed in.
        if (fps.fpscc < 28)
        {
            if (texiao.name == "xueji" || texiao.name== "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss"|| texiao.name=="shujingxue")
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
        if (zhuangtai.fjwuqi == 4&&texiao.name=="gongjianshouji_qy")
        {
            texiao = bingtexiao;
        }
        // cc becomes the spawn rotation: this rotation plus the x, y, z offset.
        Vector3 eulerAngles = this.transform.rotation.eulerAngles;
        eulerAngles += new Vector3(x, y, z);
        cc.eulerAngles = eulerAngles;

        if (zhuangtai.fjwuqi == 2 && texiao.name == "dajitexiao")
        {
            texiao= texiao2;
        }
        // Spawned 0.7 forward and posy*0.2 up; posy 5 lifts it one unit.
        UnityEngine.Object.Instantiate(texiao, new Vector3(this.transform.position.x, this.transform.position.y + posy * 0.2f, this.transform.position.z) + this.transform.forward * 0.7f, cc);
    }
}
