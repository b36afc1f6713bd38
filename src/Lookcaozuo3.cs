/*
 * Each frame, this script drives the head-look object lookxiangji_nv1 and the cursor components
 * from the selection held by MouseLookcc.person and the state of nv1. While the matched character
 * is controllable, mousemovetime counts seconds since the last mouse or arrow input and decides
 * whether CursorHit3 or CursorHit is enabled. The look object is switched on, with segment limits
 * 10/10/20/50, only while nv1 is idle in the "putongdaiji" clip. Otherwise the limits are zeroed,
 * and the object is hidden once lookpdtime passes one second. lookme is shown only while the match
 * holds.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using InControl;

/// <summary>
/// Same scheme as for nv1, matched on the name "welnetro" with CursorHit3. Its own static mousemovetime
/// is separate from the other classes.
/// </summary>
public class Lookcaozuo3 : MonoBehaviour
{
	public GameObject target;
	/// <summary>
	/// The timer starts at 6, so on the first matched frame CursorHit is enabled at once unless
	/// there is input.
	/// </summary>
	public static float mousemovetime=6;
	public GameObject lookxiangji_nv1;
	public GameObject lookme;
	/// <summary>
	/// This holds seconds of continuous idle time for the chosen character. Any non-idle frame
	/// resets it to 0.
	/// </summary>
	float kaiqitime;
	public GameObject nv1;
	float lookpdtime;
	void Start()
	{
		if (lookxiangji_nv1 == null)
		{
			enabled = false;
		}
	}
	void Update()
	{
		// If nv1 is unassigned, the frame is skipped entirely and the look object and cursor
		// components keep their last state.
		if (nv1 == null) {
			return;
		}
		// With nv1's control component off, the rig is zeroed and hidden, and the timer drops to
		// 0. Once control returns, CursorHit takes over only after five seconds without input.
		if (nv1.GetComponent<caozuo_nv1> ().enabled == false)
		{
			lookxiangji_nv1.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 0;
			lookxiangji_nv1.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 0;
			lookxiangji_nv1.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 0;
			lookxiangji_nv1.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 0;
			mousemovetime = 0;
			lookxiangji_nv1.SetActive (false);
			return;
		}
		// Matches the exact name "welnetro". Any other person counts as not selected.
		if (target.GetComponent<MouseLookcc> ().person.name == "welnetro") {
			if (target.GetComponent<MouseLookcc> ().person.GetComponent<caozuo_nv1> ().enabled == true) {
				mousemovetime += Time.deltaTime;
				// The doubled axis must leave ±0.3, so a raw reading of 0.2 becomes 0.4 and counts
				// as movement, while 0.1 becomes 0.2 and does not. Holding either horizontal arrow
				// also counts.
				if (Input.GetAxis ("mouse x") * 2 > 0.3f || Input.GetAxis ("mouse x") * 2 < -0.3f || Input.GetAxis ("mouse y") * 2 > 0.3f || Input.GetAxis ("mouse y") * 2 < -0.3f || Input.GetKey(KeyCode.RightArrow)||Input.GetKey(KeyCode.LeftArrow)) {
					mousemovetime = 0;
					GetComponent<CursorHit3> ().enabled = true;
					lookxiangji_nv1.GetComponent<CursorHit> ().enabled = false;
				}

				// This runs after the reset, so on any frame with input the timer is 0 and
				// CursorHit3 stays on.
				if (mousemovetime > 5) {
					GetComponent<CursorHit3> ().enabled = false;
					lookxiangji_nv1.GetComponent<CursorHit> ().enabled = true;
				}

				// Pinning the timer at 5 lets the next frame's increment (for example 5 + 0.02 =
				// 5.02) pass the 5-second check. CursorHit therefore stays in charge throughout
				// non-idle play unless new input arrives.
				if (target.GetComponent<MouseLookcc> ().person.GetComponent<PersonAnimation_nv1> ().state != PersonAnimation_nv1.Hero_State.idle) {
					lookxiangji_nv1.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 0;
					lookxiangji_nv1.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 0;
					lookxiangji_nv1.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 0;
					lookxiangji_nv1.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 0;
					lookpdtime += Time.deltaTime;
					if (lookpdtime > 1) {
						lookxiangji_nv1.SetActive (false);
					}
					mousemovetime = 5;
					kaiqitime = 0;
				} else {
					kaiqitime += Time.deltaTime;
					// After more than 2 idle seconds, the decision depends only on nv1's state and
					// clip. No further condition is read from the chosen character.
					if (kaiqitime>2) {
						if (nv1.GetComponent<PersonAnimation_nv1> ().state == PersonAnimation_nv1.Hero_State.idle && nv1.GetComponent<Animation> ().IsPlaying ("putongdaiji")) {
							lookxiangji_nv1.SetActive (true);
							lookpdtime = 0;
							lookxiangji_nv1.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 10;
							lookxiangji_nv1.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 10;
							lookxiangji_nv1.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 20;
							lookxiangji_nv1.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 50;
						} else {
							lookxiangji_nv1.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 0;
							lookxiangji_nv1.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 0;
							lookxiangji_nv1.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 0;
							lookxiangji_nv1.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 0;
							lookpdtime += Time.deltaTime;
							// The one-second grace keeps the object from being hidden by a brief
							// drop out of the clip. lookpdtime is reset on the next activation.
							if (lookpdtime > 1) {
								lookxiangji_nv1.SetActive (false);
							}
						}
					}
				}
			} else {
				lookxiangji_nv1.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 0;
				lookxiangji_nv1.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 0;
				lookxiangji_nv1.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 0;
				lookxiangji_nv1.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 0;
				lookpdtime += Time.deltaTime;
				if (lookpdtime > 1) {
					lookxiangji_nv1.SetActive (false);
				}
			}
			// lookme is turned on only after the head-look decision, on every matched frame.
			if (lookme.activeSelf == false) {
				lookme.SetActive (true);
			}
		} else {
			if (lookme.activeSelf == true) {
				lookme.SetActive (false);
			}
			// Holding the timer at 6 means CursorHit takes over on the first frame "welnetro" is
			// chosen again.
			mousemovetime = 6;
			// With another character chosen, the rig follows nv1's idle state and clip right away,
			// without the 2-second idle wait.
			if (nv1.GetComponent<PersonAnimation_nv1> ().state == PersonAnimation_nv1.Hero_State.idle&&nv1.GetComponent<Animation> ().IsPlaying ("putongdaiji")) {
				lookxiangji_nv1.SetActive (true);
				lookpdtime = 0;
				lookxiangji_nv1.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 10;
				lookxiangji_nv1.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 10;
				lookxiangji_nv1.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 20;
				lookxiangji_nv1.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 50;
			} else {
				lookxiangji_nv1.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 0;
				lookxiangji_nv1.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 0;
				lookxiangji_nv1.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 0;
				lookxiangji_nv1.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 0;
				lookpdtime += Time.deltaTime;
				if (lookpdtime > 1) {
					lookxiangji_nv1.SetActive (false);
				}
			}
			// Both cursor components stay off while another character is chosen.
			GetComponent<CursorHit3> ().enabled = false;
			lookxiangji_nv1.GetComponent<CursorHit> ().enabled = false;
		}
		
	}
}
