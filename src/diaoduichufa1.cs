/*
 * Moves each of up to four assigned characters onto this object's position when the character is
 * active, its caozuo component is enabled and it is more than 2 units away. Start does this once,
 * and Update repeats it only while less than 0.05 seconds of frame time have built up, so the pull
 * lasts a few frames at most.
 */
using UnityEngine;

public class diaoduichufa1 : MonoBehaviour {
	public GameObject nan1;
	public GameObject nan2;
	public GameObject nv1;
	public GameObject nv2;
	/// <summary>
	/// Frame time summed across Update calls and never reset, so once it reaches 0.05 the checks
	/// stop for good.
	/// </summary>
	float timecc;
	void Start () {
		if (nan1 != null) {
			// The 2-unit threshold keeps a character that is already close in place, e.g. one 1.5
			// units away is not moved.
			if (nan1.GetComponent<caozuo_nan1> ().enabled && Vector3.Distance (nan1.transform.position, gameObject.transform.position) > 2 && nan1.activeSelf) {
				nan1.transform.position = gameObject.transform.position;
			}
		}
		if (nan2 != null) {
			if (nan2.GetComponent<caozuo_nan2> ().enabled && Vector3.Distance (nan2.transform.position, gameObject.transform.position) > 2 && nan2.activeSelf) {
				nan2.transform.position = gameObject.transform.position;
			}
		}
		if (nv1 != null) {
			if (nv1.GetComponent<caozuo_nv1> ().enabled && Vector3.Distance (nv1.transform.position, gameObject.transform.position) > 2 && nv1.activeSelf) {
				nv1.transform.position = gameObject.transform.position;
			}
		}
		if (nv2 != null) {
			if (nv2.GetComponent<caozuo_nv2> ().enabled && Vector3.Distance (nv2.transform.position, gameObject.transform.position) > 2 && nv2.activeSelf) {
				nv2.transform.position = gameObject.transform.position;
			}
		}
	}

	// Update is called once per frame
	void Update () {
		// If the first frame alone lasts 0.05 seconds or longer, the block is skipped entirely and
		// only the pull in Start happens.
		timecc += Time.deltaTime;
		if (timecc < 0.05f) {
			if (nan1 != null) {
				if (nan1.GetComponent<caozuo_nan1> ().enabled && Vector3.Distance (nan1.transform.position, gameObject.transform.position) > 2 && nan1.activeSelf) {
					nan1.transform.position = gameObject.transform.position;
				}
			}
			if (nan2 != null) {
				if (nan2.GetComponent<caozuo_nan2> ().enabled && Vector3.Distance (nan2.transform.position, gameObject.transform.position) > 2 && nan2.activeSelf) {
					nan2.transform.position = gameObject.transform.position;
				}
			}
			if (nv1 != null) {
				if (nv1.GetComponent<caozuo_nv1> ().enabled && Vector3.Distance (nv1.transform.position, gameObject.transform.position) > 2 && nv1.activeSelf) {
					nv1.transform.position = gameObject.transform.position;
				}
			}
			if (nv2 != null) {
				if (nv2.GetComponent<caozuo_nv2> ().enabled && Vector3.Distance (nv2.transform.position, gameObject.transform.position) > 2 && nv2.activeSelf) {
					nv2.transform.position = gameObject.transform.position;
				}
			}
		}
	}
}
