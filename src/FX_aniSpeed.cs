using UnityEngine;

public class FX_aniSpeed : MonoBehaviour {
	public float speed = 1;
	// Use this for initialization
	void Start () {
		// Any value other than 1 needs an Animator on this object or a child.
		if (speed != 1)
			GetComponentInChildren<Animator> ().speed = speed;
	}
	// Update is called once per frame
	void Update () {
		
	}
}
