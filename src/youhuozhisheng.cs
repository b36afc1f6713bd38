/*
 * Replays three audio sources on separate timers, each jumping partway into its clip on play.
 * Rates of 0.35, 0.3 and 0.2 per second toward a threshold of 5 give periods of about 14.3, 16.7
 * and 25 seconds. timecc2 and timecc3 start at 2 and 4, so their first plays come after 10 and 5
 * seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class youhuozhisheng : MonoBehaviour
{
    private float timecc;

    public GameObject nvsheng1;

    public GameObject nvsheng2;

    public GameObject nvsheng3;

    private float timecc2 = 2f;

    private float timecc3 = 4f;

    private void Start()
    {
    }

    private void Update()
    {
        timecc += Time.deltaTime * 0.35f;
        if (timecc > 5f)
        {
            nvsheng1.GetComponent<AudioSource>().Play();
            nvsheng1.GetComponent<AudioSource>().time = 1.4f;
            timecc = 0f;
        }
        timecc2 += Time.deltaTime * 0.3f;
        if (timecc2 > 5f)
        {
            nvsheng2.GetComponent<AudioSource>().Play();
            nvsheng2.GetComponent<AudioSource>().time = 1.4f;
            timecc2 = 0f;
        }
        timecc3 += Time.deltaTime * 0.2f;
        if (timecc3 > 5f)
        {
            nvsheng3.GetComponent<AudioSource>().Play();
            nvsheng3.GetComponent<AudioSource>().time = 3.5f;
            timecc3 = 0f;
        }
    }
}
