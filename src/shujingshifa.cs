/*
 * Plays a timed sequence on shujing: from 3 to 5 seconds the head-look effect eases toward 1, from
 * 5 to 7.7 seconds it cross-fades to gongji04 and plays its audio, and after that head-look is
 * switched off.
 */
using UnityEngine;

public class shujingshifa : MonoBehaviour {
    public GameObject shujing;
    private float timecc = 0f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        timecc += Time.deltaTime;
        if (timecc> 7.7f)
        {
            shujing.GetComponent<HeadLookController>().effect = 0f;
            shujing.GetComponent<HeadLookController>().enabled = false;
        }
        else if (timecc > 5f)
        {
            shujing.GetComponent<Animation>().CrossFade("gongji04", 0.2f);
            if (!shujing.GetComponent<AudioSource>().isPlaying)
            {
                shujing.GetComponent<AudioSource>().Play();
            }
        }
        else if (timecc > 3f)
        {
            shujing.GetComponent<HeadLookController>().effect = Mathf.Lerp(shujing.GetComponent<HeadLookController>().effect, 1, Time.deltaTime);
        }
	}
}
