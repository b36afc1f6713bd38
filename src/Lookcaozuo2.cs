/*
 * Each frame, this script sets up the head-look object lookxiangji_nan2 and two cursor components
 * based on which character MouseLookcc.person holds and what nan2 is doing. When the character
 * named "lh" is chosen and controllable, mouse or arrow input keeps CursorHit2 on this object
 * enabled. After five quiet seconds, control passes to CursorHit on the look object. The look
 * object is switched on, with nonzero limits on both HeadLookController segments, only while nan2
 * is idle in the "zhanlidaiji" clip. Otherwise its limits are zeroed and it is hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using InControl;

public class Lookcaozuo2 : MonoBehaviour
{
	public GameObject target;
	/// <summary>
	/// Because this field is static, one timer is shared by every Lookcaozuo2. Its starting value
	/// of 6 means the first frame with "lh" chosen is already past the 5-second handover.
	/// </summary>
	public static float mousemovetime=6;
	public GameObject lookxiangji_nan2;
	public GameObject lookme;
	float kaiqitime;
	public GameObject nan2;
	/// <summary>
	/// This counts seconds spent with zeroed limits and decides when the look object is hidden. It
	/// is reset to 0 whenever the rig switches on.
	/// </summary>
	float lookpdtime;
	void Start()
	{
		// Every Update path dereferences the look object, so the component disables itself
		// instead.
		if (lookxiangji_nan2 == null)
		{
			enabled = false;
		}
	}
	void Update()
	{
		// While nan2 cannot be controlled, the rig stays off every frame. The timer drops to 0, so
		// after control returns, CursorHit needs a full five quiet seconds before it takes over.
		if (nan2.GetComponent<caozuo_nan2> ().enabled == false)
		{
			lookxiangji_nan2.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 0;
			lookxiangji_nan2.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 0;
			lookxiangji_nan2.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 0;
			lookxiangji_nan2.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 0;
			mousemovetime = 0;
			lookxiangji_nan2.SetActive (false);
			return;
		}
		if (target.GetComponent<MouseLookcc> ().person.name == "lh") {
			if (target.GetComponent<MouseLookcc> ().person.GetComponent<caozuo_nan2> ().enabled == true) {
				mousemovetime += Time.deltaTime;
				// Each axis is doubled before the ±0.3 test, so any raw reading beyond 0.15 counts
				// as movement. For example, 0.2 doubles to 0.4 and resets the timer, while 0.1
				// doubles to 0.2 and does not.
				if (Input.GetAxis ("mouse x") * 2 > 0.3f || Input.GetAxis ("mouse x") * 2 < -0.3f || Input.GetAxis ("mouse y") * 2 > 0.3f || Input.GetAxis ("mouse y") * 2 < -0.3f || Input.GetKey(KeyCode.RightArrow)||Input.GetKey(KeyCode.LeftArrow)) {
					mousemovetime = 0;
					GetComponent<CursorHit2> ().enabled = true;
					lookxiangji_nan2.GetComponent<CursorHit> ().enabled = false;
				}
				if (mousemovetime > 5) {
					GetComponent<CursorHit2> ().enabled = false;
					lookxiangji_nan2.GetComponent<CursorHit> ().enabled = true;
				}
				// While the chosen character is not idle, the timer is held at 5. The next frame's
				// increment (5 + 0.016 = 5.016) then passes the check, so CursorHit stays in
				// charge unless new input arrives.
				if (target.GetComponent<MouseLookcc> ().person.GetComponent<PersonAnimation_nan2> ().state != PersonAnimation_nan2.Hero_State.idle) {
					lookxiangji_nan2.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 0;
					lookxiangji_nan2.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 0;
					lookxiangji_nan2.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 0;
					lookxiangji_nan2.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 0;
					lookpdtime += Time.deltaTime;
					if (lookpdtime > 1) {
						lookxiangji_nan2.SetActive (false);
					}
					mousemovetime = 5;
					kaiqitime = 0;
				} else {
					kaiqitime += Time.deltaTime;
					// Switching on needs more than 2 seconds of idle time and an xxdaijipd above 6
					// on the chosen character. The clip test reads nan2.
					if (kaiqitime>2&&target.GetComponent<MouseLookcc> ().person.GetComponent<PersonAnimation_nan2> ().xxdaijipd > 6) {
						if (nan2.GetComponent<PersonAnimation_nan2> ().state == PersonAnimation_nan2.Hero_State.idle&&nan2.GetComponent<Animation> ().IsPlaying ("zhanlidaiji")) {
							lookpdtime = 0;
							lookxiangji_nan2.SetActive (true);
							lookxiangji_nan2.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 80;
							lookxiangji_nan2.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 10;
							lookxiangji_nan2.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 20;
							lookxiangji_nan2.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 50;
						} else {
							lookxiangji_nan2.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 0;
							lookxiangji_nan2.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 0;
							lookxiangji_nan2.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 0;
							lookxiangji_nan2.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 0;
							lookpdtime += Time.deltaTime;
							// Any positive lookpdtime passes this test, so the object is hidden on
							// the same frame instead of after one second.
							if (lookpdtime > 0) {
								lookxiangji_nan2.SetActive (false);
							}
						}
					}
				}
			} else {
				lookxiangji_nan2.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 0;
				lookxiangji_nan2.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 0;
				lookxiangji_nan2.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 0;
				lookxiangji_nan2.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 0;
				lookpdtime += Time.deltaTime;
				if (lookpdtime > 1) {
					lookxiangji_nan2.SetActive (false);
				}
			}
			if (lookme.activeSelf == false) {
				lookme.SetActive (true);
			}
		} else {
			if (lookme.activeSelf == true) {
				lookme.SetActive (false);
			}
			// Holding the timer at 6 means CursorHit is enabled on the first frame "lh" is chosen
			// again, unless that frame has input.
			mousemovetime = 6;
			// With another character chosen, the rig follows only nan2's idle state and clip.
			// There is no 2-second wait and no xxdaijipd check.
			if (nan2.GetComponent<PersonAnimation_nan2> ().state == PersonAnimation_nan2.Hero_State.idle&&nan2.GetComponent<Animation> ().IsPlaying ("zhanlidaiji")) {
				lookpdtime = 0;
				lookxiangji_nan2.SetActive (true);
				lookxiangji_nan2.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 80;
				lookxiangji_nan2.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 10;
				lookxiangji_nan2.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 20;
				lookxiangji_nan2.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 50;
			} else {
				lookxiangji_nan2.GetComponent<HeadLookController> ().segments [0].maxAngleDifference = 0;
				lookxiangji_nan2.GetComponent<HeadLookController> ().segments [0].maxBendingAngle = 0;
				lookxiangji_nan2.GetComponent<HeadLookController> ().segments [1].maxAngleDifference = 0;
				lookxiangji_nan2.GetComponent<HeadLookController> ().segments [1].maxBendingAngle = 0;
				lookpdtime += Time.deltaTime;
				if (lookpdtime > 0) {
					lookxiangji_nan2.SetActive (false);
				}
			}
			GetComponent<CursorHit2> ().enabled = false;
			lookxiangji_nan2.GetComponent<CursorHit> ().enabled = false;
		}
		
	}
}
