/*
 * Each frame copies oldman's local position, rotation and scale onto this object, mirroring its
 * local transform.
 */
using UnityEngine;

public class Person_muou_new : MonoBehaviour {
	public GameObject oldman;
	void Update () {
		gameObject.transform.localPosition = oldman.transform.localPosition;
		gameObject.transform.localEulerAngles = oldman.transform.localEulerAngles;
		gameObject.transform.localScale = oldman.transform.localScale;
	}
}
