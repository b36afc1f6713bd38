/*
 * Spawns the gongji1 prefab at gongji1target's position and rotation and shakes the main camera
 * once during each pass of the gongji01 clip. This only happens while ShouweilangAnimation is in
 * the attack state and ShouweilangAttack has attack1 selected. The chufa flag keeps it to one
 * spawn per pass.
 */
using UnityEngine;

public class ShouweiEffect : MonoBehaviour {

	private bool chufa;
	public GameObject gongji1;
	public GameObject gongji1target;
	public GameObject gongji2;
	public GameObject gongji2target;
	private Quaternion cc = new Quaternion ();
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		if (gameObject.GetComponent<ShouweilangAnimation> ().state == ShouweilangAnimation.Hero_State.attack) {
			switch(gameObject.GetComponent<ShouweilangAttack>().state){
			case ShouweilangAttack.Hero_Attack.attack1:
				// The window is 1.8 s to 2.0 s of clip time. chufa is set here and cleared only
				// once the time is outside the window, so frames inside the window after the first
				// do nothing.
				if (gameObject.GetComponent<Animation> () ["gongji01"].time > 1.8f && gameObject.GetComponent<Animation> () ["gongji01"].time < 2.0f && !chufa) {
					chufa = true;
					Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 3.2f, 9.0f);
					// The rotation is copied through cc, so the effect takes the target's world
					// orientation with no offset.
					Vector3 oldangle = gongji1target.transform.rotation.eulerAngles;
					cc.eulerAngles = oldangle;
					Instantiate (gongji1, gongji1target.transform.position + new Vector3 (0, 0, 0), cc);
				} else if (gameObject.GetComponent<Animation> () ["gongji01"].time > 2.0f || gameObject.GetComponent<Animation> () ["gongji01"].time < 1.8f) {
					chufa = false;
				}
				break;
			case ShouweilangAttack.Hero_Attack.attack2:
				break;
			}
		} else {
		}
	}
}
