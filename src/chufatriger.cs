/*
 * Turns on the shengcheng object and destroys itself once an object named "fj", "lh", "qy" or
 * "welnetro" stays inside this trigger. With buyashi set this happens on the first stay frame;
 * otherwise it needs more than two seconds of unbroken overlap, and leaving the trigger resets the
 * count.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;

public class chufatriger : MonoBehaviour
{
    public bool buyashi;

    public GameObject shengcheng;

    /// <summary>
    /// Seconds of overlap summed across OnTriggerStay calls; only the delayed path reads it.
    /// </summary>
    private float timecc;

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "fj" || other.gameObject.name == "lh" || other.gameObject.name == "qy" || other.gameObject.name == "welnetro")
        {
            // While maincc.gamenum is 2 nothing happens and the counter neither grows nor resets.
            if (maincc.gamenum != 2)
            {
                this.timecc += Time.deltaTime;
                if (!this.buyashi)
                {
                    if (this.timecc > 2f)
                    {
                        this.shengcheng.SetActive(true);
                        UnityEngine.Object.Destroy(base.gameObject);
                    }
                }
                else
                {
                    this.shengcheng.SetActive(true);
                    UnityEngine.Object.Destroy(base.gameObject);
                }
            }
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "fj" || other.gameObject.name == "lh" || other.gameObject.name == "qy" || other.gameObject.name == "welnetro")
        {
            this.timecc = 0f;
        }
    }
}
