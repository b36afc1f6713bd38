/*
 * Pulls each of up to four assigned characters onto this object's position when the character is
 * active, its caozuo component is disabled and it stands more than 2 units away. Start does this
 * once, and Update repeats it only until about 0.05 seconds of frame time have added up, after
 * which the script does nothing.
 */
using UnityEngine;

public class diaoduichufa : MonoBehaviour {
	public GameObject nan1;
	public GameObject nan2;
	public GameObject nv1;
	public GameObject nv2;
	/// <summary>
	/// Seconds of frame time summed over Update calls. It is never reset, so once the window closes
	/// it stays closed.
	/// </summary>
	float timecc;
	void Start () {
		if (nan1 != null) {
			if (!nan1.GetComponent<caozuo_nan1> ().enabled && Vector3.Distance (nan1.transform.position, gameObject.transform.position) > 2&&nan1.activeSelf) {
				nan1.transform.position = gameObject.transform.position;
			}
		}
		if (nan2 != null) {
			if (!nan2.GetComponent<caozuo_nan2> ().enabled && Vector3.Distance (nan2.transform.position, gameObject.transform.position) > 2&&nan2.activeSelf) {
				nan2.transform.position = gameObject.transform.position;
			}
		}
		if (nv1 != null) {
			if (!nv1.GetComponent<caozuo_nv1> ().enabled && Vector3.Distance (nv1.transform.position, gameObject.transform.position) > 2&&nv1.activeSelf) {
				nv1.transform.position = gameObject.transform.position;
			}
		}
		if (nv2 != null) {
			if (!nv2.GetComponent<caozuo_nv2> ().enabled && Vector3.Distance (nv2.transform.position, gameObject.transform.position) > 2&&nv2.activeSelf) {
				nv2.transform.position = gameObject.transform.position;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// At 60 frames per second deltaTime is about 0.0167. That gives roughly 0.017 and 0.033 on
		// the first two frames, so only two or three frames repeat the pull.
		timecc += Time.deltaTime;
		if (timecc < 0.05f) {
			if (nan1 != null) {
				// The 2-unit threshold leaves a nearby character where it stands, e.g. one 1.5
				// units away is not moved.
				if (!nan1.GetComponent<caozuo_nan1> ().enabled&&Vector3.Distance(nan1.transform.position,gameObject.transform.position)>2&&nan1.activeSelf) {
					nan1.transform.position = gameObject.transform.position;
				}
			}
			if (nan2 != null) {
				if (!nan2.GetComponent<caozuo_nan2> ().enabled&&Vector3.Distance(nan2.transform.position,gameObject.transform.position)>2&&nan2.activeSelf) {
					nan2.transform.position = gameObject.transform.position;
				}
			}
			if (nv1 != null) {
				if (!nv1.GetComponent<caozuo_nv1> ().enabled&&Vector3.Distance(nv1.transform.position,gameObject.transform.position)>2&&nv1.activeSelf) {
					nv1.transform.position = gameObject.transform.position;
				}
			}
			if (nv2 != null) {
				if (!nv2.GetComponent<caozuo_nv2> ().enabled&&Vector3.Distance(nv2.transform.position,gameObject.transform.position)>2&&nv2.activeSelf) {
					nv2.transform.position = gameObject.transform.position;
				}
			}
		}
	}
}
