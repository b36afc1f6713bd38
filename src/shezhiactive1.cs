/*
 * Every 160th frame, hides texiaoobject when zhuangtai.shezhi is below num and shows it otherwise.
 */
using System;
using Random = UnityEngine.Random;
using UnityEngine;
using UnityEngine.Networking;
using ralretix;
// ReSharper disable All
public class shezhiactive1 : MonoBehaviour
{
    public GameObject texiaoobject;
    public int num = 3;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Time.frameCount % 160 == 0)
        {
            // SetActive is skipped when the state already matches; for example num 3 with shezhi 2
            // hides the object.
            if (zhuangtai.shezhi < num)
            {
                if (texiaoobject.activeSelf)
                    texiaoobject.SetActive(false);
            }
            else
            {
                if (!texiaoobject.activeSelf)
                    texiaoobject.SetActive(true);
            }
        }

    }
}
