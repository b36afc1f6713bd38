using System;
using Random = UnityEngine.Random;
using UnityEngine;
using UnityEngine.Networking;
using ralretix;
// ReSharper disable All
public class shezhiactive : MonoBehaviour
{

    public GameObject texiaoobject;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // It is checked only every 660th frame, so a settings change can take that many frames to
        // show.
        if (Time.frameCount % 660 == 0)
        {
            // Effects show only at shezhi 3 or more.
            if (zhuangtai.shezhi < 3)
            {
                texiaoobject.SetActive(false);
            }
            else
            {
                texiaoobject.SetActive(true);
            }
        }
    }
}
