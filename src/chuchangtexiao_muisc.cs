/*
 * Starts the AudioSource at 0.8 seconds and, after 1.9 seconds, lowers the volume by 2 per second.
 */
using UnityEngine;

public class chuchangtexiao_muisc : MonoBehaviour {
	void Start () {
		this.gameObject.GetComponent<AudioSource> ().time = 0.8f;
	}

	void Update () {
		if (this.gameObject.GetComponent<AudioSource> ().time > 1.9f) {
			this.gameObject.GetComponent<AudioSource> ().volume -= Time.deltaTime*2;
		}
	}
}
