/*
 * Spawns createThis once at this object's position and rotation, either in Start when delay is 0
 * or once Time.time passes delay seconds after Start, optionally parents it under trans, then
 * removes this component.
 */
using UnityEngine;

public class Create : MonoBehaviour {
	public float delay;
	public GameObject createThis;
	public Transform trans;
	public float destroyTime;
	void Start () {
		if (delay != 0) {
			delay += Time.time;
		} else {
			// An infinite delay keeps Update from spawning a second copy before the component is
			// gone.
			delay = Mathf.Infinity;
			CCC ();
		}
	}

	void Update () {
		if (Time.time >= delay) {
			CCC ();
		}
	}
	void CCC(){
		if (createThis) {
			GameObject able = Object.Instantiate (createThis, 
				this.transform.position, this.transform.rotation);
			able.transform.parent = null;
			if (trans) {
				able.transform.parent = trans;
				able.transform.localPosition = Vector3.zero;
				able.transform.localEulerAngles = Vector3.zero;
			}
			if (destroyTime != 0) {
				Object.Destroy (able.gameObject, destroyTime);
			}
		}
		delay = Mathf.Infinity;
		Destroy (this.gameObject.GetComponent<Create> ());
		}
}
