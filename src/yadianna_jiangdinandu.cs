/*
 * The first time the referenced countdown is positive, destroys the listed objects once, with pd
 * as the guard. Separately, it sets a shared life value to 0 every frame.
 */
using UnityEngine;

public class yadianna_jiangdinandu : MonoBehaviour
{
    public GameObject yadainnaguanqia;
    public GameObject fj_wanjia;
    public GameObject[] destoryobj;
    private bool pd;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (yadainnaguanqia.GetComponent<yadianna_guanqia>().time_daojishi > 0 && !pd)
        {
            pd = true;
            for(int i=0;i< destoryobj.Length;i++)
            {
                // Skips entries that are unassigned or already destroyed.
                if(destoryobj[i])
                {
                    Destroy(destoryobj[i]);
                }
            }
        }
        shouhuyadianna.life_duiyoubs = 0;
    }
}
