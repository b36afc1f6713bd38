/*
 * Moves this object on a fixed vertical path over time, keeping its box collider off for the first
 * 0.3 s.
 */
using UnityEngine;
using ralretix;

public class daqipao : MonoBehaviour {
    float time = 0;
	// Use this for initialization
	void Start () {
        gameObject.GetComponent<BoxCollider>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
        // It rises 6 units over the first second, sinks 2 over the next, then drifts up 0.4 units
        // per second; at exactly 1 or 2 s it does not move that frame.
        time += Time.deltaTime;
        if (time < 1)
        {
            gameObject.transform.position += new Vector3(0, Time.deltaTime * 6, 0);
        }
        else if (time > 1 && time < 2)
        {
            gameObject.transform.position += new Vector3(0, -Time.deltaTime*2, 0);
        }
        else if (time > 2)
        {
            gameObject.transform.position += new Vector3(0, Time.deltaTime*0.4f, 0);
        }
        if (time > 0.3f)
        {
            gameObject.GetComponent<BoxCollider>().enabled = true;
        }
    }
}
