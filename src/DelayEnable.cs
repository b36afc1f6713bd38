/*
 * Activates Target delay seconds after this object is enabled and, if willdestroy is set, destroys
 * This; with a zero delay, OnEnable only detaches this object from its parent.
 */
using UnityEngine;

public class DelayEnable : MonoBehaviour {
	public float delay;
	private float limit = Mathf.Infinity;
	public GameObject Target;
	public bool willdestroy;
	public GameObject This;
	void OnEnable () {
		if (delay == 0) {
			this.transform.parent = null;
		}
		if (delay != 0) {
			limit = Time.time + delay;
		}
	}

	void Update () {
		if (Time.time >= limit) {
			delay = Mathf.Infinity;
			Target.SetActive (true);
			if (willdestroy == true) {
				Destroy (This);
			}
		}
	}
}
