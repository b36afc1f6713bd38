/*
 * Waits baozhatime seconds, then grows the scale by 85 units per second on each axis and destroys
 * the object once its x scale exceeds 65.
 */
using UnityEngine;

public class Mhxhqbaozha : MonoBehaviour {
	float timecc;
    public float baozhatime = 10;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		timecc += Time.deltaTime;
		if (timecc > baozhatime) {
			this.gameObject.transform.localScale += new Vector3 (Time.deltaTime * 85, Time.deltaTime * 85, Time.deltaTime * 85);
			if(this.gameObject.transform.localScale.x >65f )
			{
				Destroy(this.gameObject);
			}
		}
	}
}
