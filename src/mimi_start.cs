/*
 * In the four listed scenes, Start refills four zhuangtai life values to their maximums. In every
 * scene it sets maincc.gamenum to 3, and Update sets it again each frame for the first second.
 */
using System;
using Random = UnityEngine.Random;
using UnityEngine;
using UnityEngine.Networking;
using ralretix;
// ReSharper disable All
public class mimi_start : MonoBehaviour
{

    float timecc;
    // Use this for initialization
    void Start()
    {

        if (Application.loadedLevelName == "sence_finish6_renwu1" || Application.loadedLevelName == "sence_finish6_renwu2" || Application.loadedLevelName == "sence_finish6_renwu3" || Application.loadedLevelName == "sence_finish6_renwu4")
        {
            zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
            zhuangtai.life_nan2 = zhuangtai.lifemax_nan2;
            zhuangtai.life_nv1 = zhuangtai.lifemax_nv1;
            zhuangtai.life_nv2 = zhuangtai.lifemax_nv2;
        }

        maincc.gamenum = 3;


    }

    // Update is called once per frame
    void Update()
    {
        timecc += Time.deltaTime;
        // timecc keeps growing after one second, so from then on gamenum is left to other code.
        if (timecc < 1)
        {
            maincc.gamenum = 3;
        }
    }
}
