/*
 * Waits baozhatime seconds, then grows the scale at speed until x passes daxiao; from scale 1 with
 * the defaults 85 and 65, growth takes about 0.75 s.
 */
using UnityEngine;

public class Mhxhqbaozha1 : MonoBehaviour {
	
	float timecc;
	public float baozhatime = 10;
	public float daxiao=65f;
	public float speed=85f;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		timecc += Time.deltaTime;
		if (timecc > baozhatime) {
			this.gameObject.transform.localScale += new Vector3 (Time.deltaTime * speed, Time.deltaTime * speed, Time.deltaTime * speed);
			if(this.gameObject.transform.localScale.x >daxiao )
			{
				Destroy(this.gameObject);
			}
		}
	}
}
