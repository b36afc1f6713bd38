/*
 * Pulses the BoxCollider on a 0.5 s cycle: it is disabled for the first 0.25 s and enabled for the
 * rest, and left unchanged on the reset frame.
 */
using UnityEngine;

public class penwu : MonoBehaviour {
    float time;
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        time += Time.deltaTime;
        if (time>0.5f)
        {
            time = 0;
        }
        else if (time>0.25f)
        {
            gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
        }


    }
}
