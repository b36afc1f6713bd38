/*
 * Pulses the object's scale: timecc rises 2 per second, easing toward 0.07 below 1 and toward 0.2
 * below 2, then resets, so each phase lasts half a second.
 */
using System;
using UnityEngine;

[Serializable]
public class gantanhao : MonoBehaviour
{
    private float timecc = 1f;

    private void Start()
    {
    }

    private void Update()
    {
        timecc += Time.deltaTime * 2f;
        if (timecc < 1f)
        {
            gameObject.transform.localScale = Vector3.Lerp(gameObject.transform.localScale, new Vector3(0.07f, 0.07f, 0.07f), Time.deltaTime);
        }
        else if (timecc < 2f)
        {
            gameObject.transform.localScale = Vector3.Lerp(gameObject.transform.localScale, new Vector3(0.2f, 0.2f, 0.2f), Time.deltaTime);
        }
        else
        {
            timecc = 0f;
        }
    }
}
