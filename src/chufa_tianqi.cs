/*
 * While an object named "fj" stays inside this trigger, copies bianliang onto shangutianqi's
 * roguelike_shangutianqi component on every physics step.
 */
using UnityEngine;

public class chufa_tianqi : MonoBehaviour {

	void Start () {
		
	}
	public bool bianliang;
    public GameObject shangutianqi;

	void OnTriggerStay(Collider other){
		if (other.gameObject.name=="fj") {
			if (bianliang) {
				shangutianqi.GetComponent<roguelike_shangutianqi> ().bianliang = true;
			}else{
				shangutianqi.GetComponent<roguelike_shangutianqi> ().bianliang = false;
			}
		}
	}
}
