/*
 * Each frame, this script switches the head-look object lookxiangji_nv2 and a pair of cursor
 * components based on whether MouseLookcc.person is the character named "qy". While that character
 * is chosen and its caozuo_nv2 is enabled, mouse or arrow input keeps CursorHit4 enabled, and five
 * quiet seconds hand over to CursorHit on the look object. The look object runs with limits
 * 20/10/20/50 only while nv2 is idle in the "putongdaiji" clip. Otherwise its limits are zeroed,
 * and it is hidden after lookpdtime exceeds one second.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using InControl;

public class Lookcaozuo4 : MonoBehaviour
{
	public GameObject target;
	/// <summary>
	/// Because this field is static, the timer is shared by every Lookcaozuo4. Starting above 5, it
	/// lets CursorHit run on the first matched frame.
	/// </summary>
	public static float mousemovetime=6;
	public GameObject lookxiangji_nv2;
	public GameObject lookme;
	float kaiqitime;
	public GameObject nv2;
	/// <summary>
	/// This accumulates while limits are zeroed. Only a rise above one second hides the object, and
	/// activation resets it to 0.
	/// </summary>
	float lookpdtime;
	void Start()
	{
		// Update uses the look object on every path, so the component disables itself when it is
		// unassigned.
		if (lookxiangji_nv2 == null)
		{
			enabled = false;
		}
	}
	void Update()
	{
		// While nv2 is not controllable, the rig is zeroed and hidden every frame, and the timer
		// is reset to 0.
		if (nv2.GetComponent<caozuo_nv2> ().enabled == false)
		{
			lookxiangji_nv2.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 0;
			lookxiangji_nv2.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 0;
			lookxiangji_nv2.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 0;
			lookxiangji_nv2.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 0;
			mousemovetime = 0;
			lookxiangji_nv2.SetActive (false);
			return;
		}
		if (target.GetComponent<MouseLookcc> ().person.name == "qy") {
			if (target.GetComponent<MouseLookcc> ().person.GetComponent<caozuo_nv2> ().enabled == true) {
				mousemovetime += Time.deltaTime;
				// Axes are doubled before comparison, so movement means a raw value beyond ±0.15.
				// A reading of 0.2 gives 0.4 and resets the timer, while 0.1 gives 0.2 and does
				// not.
				if (Input.GetAxis ("mouse x") * 2 > 0.3f || Input.GetAxis ("mouse x") * 2 < -0.3f || Input.GetAxis ("mouse y") * 2 > 0.3f || Input.GetAxis ("mouse y") * 2 < -0.3f || Input.GetKey(KeyCode.RightArrow)||Input.GetKey(KeyCode.LeftArrow)) {
					mousemovetime = 0;
					GetComponent<CursorHit4> ().enabled = true;
					lookxiangji_nv2.GetComponent<CursorHit> ().enabled = false;
				}

				// This test follows the reset, so CursorHit4 keeps running on every frame that has
				// input.
				if (mousemovetime > 5) {
					GetComponent<CursorHit4> ().enabled = false;
					lookxiangji_nv2.GetComponent<CursorHit> ().enabled = true;
				}
				// A non-idle character holds the timer at 5 and clears kaiqitime. The next frame's
				// increment (5 + 0.016 = 5.016) therefore keeps CursorHit active, and the 2-second
				// idle count restarts from zero.
				if (target.GetComponent<MouseLookcc> ().person.GetComponent<PersonAnimation_nv2> ().state != PersonAnimation_nv2.Hero_State.idle) {
					lookxiangji_nv2.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 0;
					lookxiangji_nv2.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 0;
					lookxiangji_nv2.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 0;
					lookxiangji_nv2.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 0;
					lookpdtime += Time.deltaTime;
					if (lookpdtime > 1) {
						lookxiangji_nv2.SetActive (false);
					}
					mousemovetime = 5;
					kaiqitime = 0;
				} else {
					kaiqitime += Time.deltaTime;
					// Once more than 2 idle seconds have passed, only nv2's state and clip decide
					// whether the rig switches on.
					if (kaiqitime>2) {
						if (nv2.GetComponent<PersonAnimation_nv2> ().state == PersonAnimation_nv2.Hero_State.idle && nv2.GetComponent<Animation> ().IsPlaying ("putongdaiji")) {
							lookxiangji_nv2.SetActive (true);
							lookpdtime = 0;
							lookxiangji_nv2.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 20;
							lookxiangji_nv2.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 10;
							lookxiangji_nv2.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 20;
							lookxiangji_nv2.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 50;
						} else {
							lookxiangji_nv2.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 0;
							lookxiangji_nv2.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 0;
							lookxiangji_nv2.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 0;
							lookxiangji_nv2.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 0;
							lookpdtime += Time.deltaTime;
							if (lookpdtime > 1) {
								lookxiangji_nv2.SetActive (false);
							}
						}
					}
				}
			} else {
				lookxiangji_nv2.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 0;
				lookxiangji_nv2.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 0;
				lookxiangji_nv2.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 0;
				lookxiangji_nv2.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 0;
				lookpdtime += Time.deltaTime;
				if (lookpdtime > 1) {
					lookxiangji_nv2.SetActive (false);
				}
			}
			if (lookme.activeSelf == false) {
				lookme.SetActive (true);
			}
		} else {
			if (lookme.activeSelf == true) {
				lookme.SetActive (false);
			}
			// Setting the timer to 6 means CursorHit takes over on the first frame "qy" becomes
			// chosen again, unless that frame has input.
			mousemovetime = 6;
			// With another character chosen, the rig tracks nv2's idle clip immediately, without
			// the idle wait.
			if (nv2.GetComponent<PersonAnimation_nv2> ().state == PersonAnimation_nv2.Hero_State.idle&&nv2.GetComponent<Animation> ().IsPlaying ("putongdaiji")) {
				lookxiangji_nv2.SetActive (true);
				lookpdtime = 0;
				lookxiangji_nv2.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 20;
				lookxiangji_nv2.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 10;
				lookxiangji_nv2.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 20;
				lookxiangji_nv2.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 50;
			} else {
				lookxiangji_nv2.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 0;
				lookxiangji_nv2.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 0;
				lookxiangji_nv2.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 0;
				lookxiangji_nv2.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 0;
				lookpdtime += Time.deltaTime;
				if (lookpdtime > 1) {
					lookxiangji_nv2.SetActive (false);
				}
			}
			// Both cursor components are off whenever "qy" is not chosen.
			GetComponent<CursorHit4> ().enabled = false;
			lookxiangji_nv2.GetComponent<CursorHit> ().enabled = false;
		}
		
	}
}
