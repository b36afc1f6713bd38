/*
 * On Start, sets wudi false on hf's HfCaozuo when zhuangtai.hard is 6.
 */
using UnityEngine;

public class Hfhard : MonoBehaviour
{
    public GameObject hf;
    void Start()
    {
        if(zhuangtai.hard == 6)
        {
            hf.GetComponent<HfCaozuo>().wudi=false;
        }
    }
}
