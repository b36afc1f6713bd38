/*
 * Sets zhuangtai.hard to nandu when it starts. In scene sence_fenjidi5, an existing hard of 1 or 4
 * is kept instead.
 */
using UnityEngine;

public class boss_nandu : MonoBehaviour
{
    public int nandu = 4;
    void Start()
    {
        if (zhuangtai.cjname == "sence_fenjidi5")
        {
            if (zhuangtai.hard == 1)
            {
                return;
            }
            if (zhuangtai.hard == 4)
            {
                return;
            }
        }
        zhuangtai.hard = nandu;
    }

    void Update()
    {

    }
}
