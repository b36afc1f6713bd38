/*
 * Start sets maincc.gamenum to 3, refills four zhuangtai life values to their maximums and sets
 * four nuqi values to 20. Update sets gamenum to 3 again each frame for the first second.
 */
using System;
using Random = UnityEngine.Random;
using UnityEngine;
using UnityEngine.Networking;
using ralretix;
// ReSharper disable All
public class xuegong_start : MonoBehaviour
{
    float timecc;
    // Use this for initialization
    void Start()
    {
        maincc.gamenum = 3;

        zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
        zhuangtai.life_nan2 = zhuangtai.lifemax_nan2;
        zhuangtai.life_nv1 = zhuangtai.lifemax_nv1;
        zhuangtai.life_nv2 = zhuangtai.lifemax_nv2;


        zhuangtai.nuqi_nan1 = 20;
        zhuangtai.nuqi_nan2 = 20;
        zhuangtai.nuqi_nv1 = 20;
        zhuangtai.nuqi_nv2 = 20;
    }

    // Update is called once per frame
    void Update()
    {
        // timecc uses scaled frame time and is never reset, so once it passes 1 the check stays
        // false.
        timecc += Time.deltaTime;
        if (timecc < 1)
        {
            maincc.gamenum = 3;
        }
    }
}
