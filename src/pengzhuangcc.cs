using UnityEngine;

/// <summary>
/// Pulses the box collider. With the 1.5 factor a cycle lasts about 0.33 s, and the collider is on
/// for the second half of it.
/// </summary>
public class pengzhuangcc : MonoBehaviour {
    private float time;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // Because time is reset to 0 once it passes 0.5, the collider is off for the first frame
        // after each wrap.
        time += Time.deltaTime * 1.5f;
        if (time>0.5f)
        {
            time = 0;
        }
       else if (time > 0.25f)
        {
            gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
        }
     }
}
