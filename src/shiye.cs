/*
 * Builds an alert value while qy, fj, lh or welnetro stays in this trigger, and sets faxian once
 * the value passes 10. Leaving the trigger resets the value, as does shexian's shouweilook
 * reporting zhangai in any frame; faxian itself is not cleared here.
 */
using System;
using UnityEngine;

[Serializable]
public class shiye : MonoBehaviour
{
    public bool faxian;

    public float jingtitime;

    public GameObject targetxj;

    public GameObject shouwei;

    public GameObject shexian;

    private GameObject welnetro;

    private void Start()
    {
    }

    private void Update()
    {
        if (jingtitime > 10f)
        {
            faxian = true;
        }
        if (shexian.GetComponent<shouweilook>().zhangai)
        {
            jingtitime = 0f;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "qy" || other.gameObject.name == "fj" || other.gameObject.name == "lh" || other.gameObject.name == "welnetro")
        {
            // The rate is 0.7 times (25 minus the targetxj to shouwei distance) per second: 10
            // units apart gives 10.5 per second, passing 10 in about a second.
            jingtitime += Time.deltaTime * (25f - Vector3.Distance(targetxj.transform.position, shouwei.transform.position)) * 0.7f;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "qy" || other.gameObject.name == "fj" || other.gameObject.name == "lh" || other.gameObject.name == "welnetro")
        {
            jingtitime = 0f;
        }
    }
}
