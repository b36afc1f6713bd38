/*
 * Hides up to four character objects every frame; the null checks skip unassigned or destroyed
 * ones, and any that get reactivated are hidden again on the next frame.
 */
using System;
using UnityEngine;

[Serializable]
public class pingjia_zhujuedestory : MonoBehaviour
{
    public GameObject nan1;

    public GameObject nan2;

    public GameObject nv1;

    public GameObject nv2;

    private void Start()
    {
    }

    private void Update()
    {
        if (nan1 != null)
        {
            nan1.SetActive(value: false);
        }
        if (nan2 != null)
        {
            nan2.SetActive(value: false);
        }
        if (nv1 != null)
        {
            nv1.SetActive(value: false);
        }
        if (nv2 != null)
        {
            nv2.SetActive(value: false);
        }
    }
}
