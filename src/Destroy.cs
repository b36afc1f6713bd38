using UnityEngine;

public class Destroy : MonoBehaviour {
	public float delay;
	// Use this for initialization
	void Start () {
		// A delay of 0 destroys the object at the end of the current frame.
		Destroy (gameObject, delay);
	}
}
