using System;
using Random = UnityEngine.Random;
using UnityEngine;
using UnityEngine.Networking;
using ralretix;
// ReSharper disable All
public class npcshanchu : MonoBehaviour
{
    public GameObject[] npc;

    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < npc.Length; i++)
        {
            // shezhi 0 or 1 destroys every assigned npc. Null entries are skipped.
            if (zhuangtai.shezhi == 0 || zhuangtai.shezhi == 1)
            {
                if (npc[i])
                {
                    Destroy(npc[i]);
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
       
    }
}
