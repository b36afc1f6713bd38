using UnityEngine;

public class huoqiuzadi_muisc : MonoBehaviour {

	// Use this for initialization
	void Start () {
// Starts the clip 1.05 seconds in.
this.gameObject.GetComponent<AudioSource>().time=1.05f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
