/*
 * Sets the static zhuanshen_zuo to true on every physics step in which fj, lh, qy or welnetro
 * stays inside this trigger with its matching component enabled (caozuo_nan1, caozuo_nan2,
 * caozuo_nv2 or caozuo_nv1). Nothing in this class sets it back to false, and being static it is
 * one value shared by all instances.
 */
using UnityEngine;

public class Shujingzhuanshen_zuo : MonoBehaviour
{

    public static bool zhuanshen_zuo = false;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            if (other.gameObject.GetComponent<caozuo_nan1>().enabled == true)
            {
                zhuanshen_zuo = true;
            }
        }

        if (other.gameObject.name == "lh")
        {
            if (other.gameObject.GetComponent<caozuo_nan2>().enabled == true)
            {
                zhuanshen_zuo = true;
            }
        }

        if (other.gameObject.name == "qy")
        {
            if (other.gameObject.GetComponent<caozuo_nv2>().enabled == true)
            {
                zhuanshen_zuo = true;
            }
        }

        if (other.gameObject.name == "welnetro")
        {
            if (other.gameObject.GetComponent<caozuo_nv1>().enabled == true)
            {
                zhuanshen_zuo = true;
            }
        }

    }
}
