/*
 * While fj stays inside, sets three shared zhuangtai slowdown values each frame. Exit restores
 * only fjjiansu to 1 and leaves the other two as set.
 */
using UnityEngine;

public class jiansu_chufa : MonoBehaviour {

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            zhuangtai.shijianzanting_shadan = 0.66f;
            zhuangtai.zantingtime_shadan = 0.25f;
            zhuangtai.fjjiansu = 0.5f;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            zhuangtai.fjjiansu = 1f;
        }
    }
}
