/*
 * Makes one hierarchy mirror the object named qy_qte. The root (zhu) copies its idle animations,
 * and every other node copies the local position, rotation and scale of the transform with the
 * same name under qy_qte. With jiagenjiedian set, Start adds this component to each descendant
 * that lacks it, so a whole skeleton follows.
 */
using UnityEngine;

public class Person_muounv2_qte : MonoBehaviour {

	public GameObject oldman;
	public bool zhu;
	public bool jiagenjiedian;
	private GameObject person;
	Transform[] trancc;
	void Start () {
		person = GameObject.Find ("qy_qte");
		// Example has to run before Update reads oldman, because it resolves oldman from person.
		Example ();
		if (jiagenjiedian==true) {

			// Components added here have zhu and jiagenjiedian false, so they only copy transforms
			// and add no further components.
			trancc = this.gameObject.GetComponentsInChildren<Transform> ();
			foreach (Transform childra in trancc) {
				if (!childra.GetComponent<Person_muounv2_qte> ()) {
					childra.gameObject.AddComponent<Person_muounv2_qte> ();
				}
			
			}
	}
}
	private string dhname;
	Transform[] hingeJoints; 
	void Update () {
		if (zhu == true) {
			if (this.gameObject.GetComponent<Animation> ()) {
				if ((oldman.GetComponent<Animation> ().IsPlaying ("xiuxiandaiji1") && oldman.GetComponent<PersonAnimation_nv2> ().state == PersonAnimation_nv2.Hero_State.idle)) {
					this.gameObject.GetComponent<Animation> ().CrossFade ("xiuxiandaiji1",0.2F);
				} 
				else if (oldman.GetComponent<Animation> ().IsPlaying ("xiuxiandaiji2") && oldman.GetComponent<PersonAnimation_nv2> ().state == PersonAnimation_nv2.Hero_State.idle) {
					this.gameObject.GetComponent<Animation> ().CrossFade ("xiuxiandaiji2",0.2F);
				}
				else {
					// Any other case, including a non-idle state, stops this animation.
					this.gameObject.GetComponent<Animation> ().Stop();
				}
			}
		}
		else if(oldman!=null){	
			this.gameObject.transform.localPosition = oldman.transform.localPosition;
			this.gameObject.transform.localEulerAngles = oldman.transform.localEulerAngles;
			this.gameObject.transform.localScale = oldman.transform.localScale;
		}
		
	}
	void Example() {
			if (zhu == false) {
			if (oldman==null) {
				hingeJoints = person.GetComponentsInChildren<Transform>();
					foreach(Transform childra in hingeJoints ){
						// The first transform in hierarchy order whose name matches wins, so with
						// duplicate names the first one is used.
						if (childra.gameObject.name == this.gameObject.name) {
							oldman = childra.gameObject;
							break;
						}
					}
				}

			} else {
			if (oldman == null) {
				oldman = person;
			}
		}
	}
}
