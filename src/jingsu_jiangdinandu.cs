using UnityEngine;

/// <summary>
/// Keeps both teammate health values at zero on every frame for as long as the component is
/// enabled.
/// </summary>
public class jingsu_jiangdinandu : MonoBehaviour
{
    public GameObject fj_wanjia;
    public GameObject fj_wanjia1;
    public GameObject fj_wanjia2;
    // Use this for initialization
    void Start()
    {

    }

    bool pd;
    // Update is called once per frame
    void Update()
    {
        dilaojingsu.life_duiyoubs = 0;
        dilaojingsu.life_duiyoubs1 = 0;
    }

}
