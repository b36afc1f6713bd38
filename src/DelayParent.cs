/*
 * Detaches this object from its parent: at once on enable when delay is 0, otherwise delay seconds
 * after enabling.
 */
using UnityEngine;

public class DelayParent : MonoBehaviour {
	public float delay;
	private float limit=Mathf.Infinity;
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
			this.transform.parent = null;
		}
	}
}
