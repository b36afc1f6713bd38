using System;
using Random = UnityEngine.Random;
using UnityEngine;
using UnityEngine.Networking;
using ralretix;
// ReSharper disable All
public class shezhiactive_texiao : MonoBehaviour
{

    public GameObject texiaoobject;
    public int pd = 4;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The destroy is permanent, so raising shezhi later does not bring the effect back.
        if (zhuangtai.shezhi < pd)
        {
            Destroy(texiaoobject);
        }
    }
}
