/*
 * Every frame, moves this object to target's world position with no offset.
 */
using UnityEngine;

public class zhongjiegensui : MonoBehaviour {
	public GameObject target;
	void Start () {
		
	}
	void Update () {
		this.gameObject.transform.position = target.transform.position-new Vector3(0,0,0);
	}
}
