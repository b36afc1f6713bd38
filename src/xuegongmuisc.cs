using System;
using Random = UnityEngine.Random;
using UnityEngine;
using UnityEngine.Networking;
using ralretix;
// ReSharper disable All
public class xuegongmuisc : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The volume is half of yinyue and is reapplied every frame, so changes take effect at
        // once.
        gameObject.GetComponent<AudioSource>().volume = zhuangtai.yinyue * 0.5f;
    }
}
