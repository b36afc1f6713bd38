using System;
using Random = UnityEngine.Random;
using UnityEngine;
using UnityEngine.Networking;
using ralretix;
// ReSharper disable All
public class baofa : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Volume falls by 1 per second, so a full volume of 1 reaches silence after about one
        // second. AudioSource clamps it at 0.
        gameObject.GetComponent<AudioSource>().volume -= Time.deltaTime * 1;
    }
}
