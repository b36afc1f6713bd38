using UnityEngine;

public class bing2_dingshen : MonoBehaviour {

	private float time;
	
	private float showtime;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Half-second cycle: collider off for the first 0.25 seconds, on for the next 0.25, then
		// reset.
		time +=Time.deltaTime*1;
		
		if(time > 0.5f)
		{
			time = 0;
		}
		else if(time >0.25f)
		{
			GetComponent<BoxCollider>().enabled=true;
			
		}
		else
		{
			GetComponent<BoxCollider>().enabled = false;
		}
	}
}
