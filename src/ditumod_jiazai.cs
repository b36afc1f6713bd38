/*
 * Refills the shared life value once it drops below 35, at 58 per second, until it reaches the
 * max. It then stops until life falls below 35 again. Pressing 9 fills nuqi to its max.
 */
using UnityEngine;

public class ditumod_jiazai : MonoBehaviour
{
    private GameObject ditu;
    private GameObject dituobj;
    private bool huixuekaishi;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(zhuangtai.life_nan1<35)
        {
            huixuekaishi = true;
        }
        if(huixuekaishi)
        {
            // Example: from 30 with a max of 100, the refill takes about 1.2 s, and the last step
            // is clamped to the max.
            if (zhuangtai.life_nan1 < zhuangtai.lifemax_nan1)
                zhuangtai.life_nan1 += Time.deltaTime * 58;
            else
            {
                zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
                huixuekaishi = false;
            }
        }
        if (Input.GetKeyDown(KeyCode.Alpha9))
        {
            zhuangtai.nuqi_nan1 = zhuangtai.nuqimax_nan1;
        }

    }
}
