/*
 * Turns the object about its Y axis: holding 7 or 8 spins it at 1800°/s either way, and beyond
 * that the right stick's x past ±0.1 or a left-button mouse drag steers it, whichever
 * ralretix.DataMgr reports as the last input.
 */
using UnityEngine;

public class neiyi_xuanzhuancloth : MonoBehaviour {
	bool pdmouse;
	void Start () {
	}
	
	void Update () {
		if (Input.GetKey (KeyCode.Alpha7)) {
			gameObject.transform.Rotate (new Vector3 (0, Time.deltaTime * 1800, 0));
		}
		if (Input.GetKey (KeyCode.Alpha8)) {
			gameObject.transform.Rotate (new Vector3 (0, Time.deltaTime * -1800, 0));
		}
		if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {
			float joyx = ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.RightJoy_XY.x : 0;
			if (joyx > 0.1f || joyx < -0.1f) {
				gameObject.transform.Rotate (new Vector3 (0, -Time.deltaTime * joyx * 158, 0), Space.Self);
			}
		} else {
			if (Input.GetMouseButtonDown (0)) {
				// Only presses right of width/2.8 arm dragging, and the flag holds until the next
				// press.
				if (Input.mousePosition.x > Screen.width / 2.8f) {
					pdmouse = true;
				} else {
					pdmouse = false;
				}
			}
			if (Input.GetMouseButton (0) && pdmouse) {
				gameObject.transform.Rotate (new Vector3 (0, -Time.deltaTime * Input.GetAxis ("Mouse X") * 158, 0), Space.Self);
			}
		}
	}
}
