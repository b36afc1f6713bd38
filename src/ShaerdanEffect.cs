/*
 * Spawns effect prefabs and triggers camera shakes at set moments of this character's attack
 * animations. On each physics step, while the sibling ShaerdanAnimation component reports the
 * attack state, the ShaerdanAttack component's state picks which legacy Animation clip to watch.
 * The clip's playback time is compared against short time windows, and entering a window spawns
 * that window's objects. One bool latch, shared by every case, keeps each window to a single
 * spawn; the latch is cleared only while the time sits in a gap between windows.
 */
using UnityEngine;

public class ShaerdanEffect : MonoBehaviour {
	/// <summary>
	/// One-shot latch, set when any window fires and cleared by the current case's reset branch.
	/// Because every window in a case sets it, the next window can fire only after the clip time
	/// has passed through a gap that clears it.
	/// </summary>
	bool chufa;
	public GameObject gongji01;
	public GameObject gongji01huichen;
	public GameObject gongji01_1;
	/// <summary>
	/// Position anchor for the attack1 and attack2 effects; only its position is read, and rotation
	/// comes from this object.
	/// </summary>
	public GameObject gongji01target;
	public GameObject longjuanfeng;
	/// <summary>
	/// Spawn point for the attack3 objects.
	/// </summary>
	public GameObject longjuanfengtarget;
	public GameObject tengman;
	/// <summary>
	/// Handed to each attack4 spawn through its zhusun component's nvdaoshi field.
	/// </summary>
	public GameObject tengmantarget;
	// Use this for initialization
	void Start () {
	}
	
	/// <summary>
	/// Runs at the fixed physics rate, so a 0.2-second window spans several steps; the latch stops
	/// repeated spawns inside one window.
	/// </summary>
	void FixedUpdate () {
		if(this.gameObject.GetComponent<ShaerdanAnimation> ().state == ShaerdanAnimation.Hero_State.attack) {
			// The switch has no default, so any other attack state does nothing and leaves the
			// latch unchanged.
			switch(this.gameObject.GetComponent<ShaerdanAttack> ().state) {
			case ShaerdanAttack.Hero_Attack.attack1:
				// First attack1 window, 1.3 to 1.5 seconds. It spawns gongji01_1 0.8 units above
				// the anchor, pitched 90 degrees on X relative to this object; for example, facing
				// yaw 45 gives Euler (90, 45, 0).
				if (this.gameObject.GetComponent<Animation> () ["gongji01"].time > 1.3f && this.gameObject.GetComponent<Animation> () ["gongji01"].time < 1.5f && !chufa) {
					chufa = true;
					Vector3 _rotation = this.transform.rotation.eulerAngles;
					_rotation += new Vector3 (90f, 0, 0);
					Instantiate (gongji01_1, gongji01target.transform.position + new Vector3 (0, 0.8f, 0), Quaternion.Euler (_rotation));
				} else if (this.gameObject.GetComponent<Animation> () ["gongji01"].time > 1.7f && this.gameObject.GetComponent<Animation> () ["gongji01"].time < 1.9f && !chufa) {
					chufa = true;
					Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 3f, 15f);
					Vector3 _rotation = this.transform.rotation.eulerAngles;
					Instantiate (gongji01, gongji01target.transform.position + new Vector3 (0, 0, 0), Quaternion.Euler (_rotation));
					Instantiate (gongji01huichen, gongji01target.transform.position + new Vector3 (0, -0.3f, 0), Quaternion.Euler (_rotation));
				} else if (this.gameObject.GetComponent<Animation> () ["gongji01"].time < 1.3f || (this.gameObject.GetComponent<Animation> () ["gongji01"].time > 1.5f && this.gameObject.GetComponent<Animation> () ["gongji01"].time < 1.7f) || (this.gameObject.GetComponent<Animation> () ["gongji01"].time > 1.9f)) {
					chufa = false;
				}
				break;
			case ShaerdanAttack.Hero_Attack.attack2:
				// attack2 plays the attack1 pair twice, two seconds apart: windows at 1.3 and 1.7
				// seconds, then again at 3.3 and 3.7 seconds on the gongji02 clip.
				if (this.gameObject.GetComponent<Animation> () ["gongji02"].time > 1.3f && this.gameObject.GetComponent<Animation> () ["gongji02"].time < 1.5f && !chufa) {
					chufa = true;
					Vector3 _rotation = this.transform.rotation.eulerAngles;
					_rotation += new Vector3 (90f, 0, 0);
					Instantiate (gongji01_1, gongji01target.transform.position + new Vector3 (0, 0.8f, 0), Quaternion.Euler (_rotation));
				} else if (this.gameObject.GetComponent<Animation> () ["gongji02"].time > 1.7f && this.gameObject.GetComponent<Animation> () ["gongji02"].time < 1.9f && !chufa) {
					chufa = true;
					Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 3f, 15f);
					Vector3 _rotation = this.transform.rotation.eulerAngles;
					Instantiate (gongji01, gongji01target.transform.position + new Vector3 (0, 0, 0), Quaternion.Euler (_rotation));
					Instantiate (gongji01huichen, gongji01target.transform.position + new Vector3 (0, -0.3f, 0), Quaternion.Euler (_rotation));
				} else if (this.gameObject.GetComponent<Animation> () ["gongji02"].time > 3.3f && this.gameObject.GetComponent<Animation> () ["gongji02"].time < 3.5f && !chufa) {
					chufa = true;
					Vector3 _rotation = this.transform.rotation.eulerAngles;
					_rotation += new Vector3 (90f, 0, 0);
					Instantiate (gongji01_1, gongji01target.transform.position + new Vector3 (0, 0.8f, 0), Quaternion.Euler (_rotation));
				} else if (this.gameObject.GetComponent<Animation> () ["gongji02"].time > 3.7f && this.gameObject.GetComponent<Animation> () ["gongji02"].time < 3.9f && !chufa) {
					chufa = true;
					Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 3f, 15f);
					Vector3 _rotation = this.transform.rotation.eulerAngles;
					Instantiate (gongji01, gongji01target.transform.position + new Vector3 (0, 0, 0), Quaternion.Euler (_rotation));
					Instantiate (gongji01huichen, gongji01target.transform.position + new Vector3 (0, -0.3f, 0), Quaternion.Euler (_rotation));
				} else if (this.gameObject.GetComponent<Animation> () ["gongji02"].time < 1.3f || (this.gameObject.GetComponent<Animation> () ["gongji02"].time > 1.5f && this.gameObject.GetComponent<Animation> () ["gongji02"].time < 1.7f) || (this.gameObject.GetComponent<Animation> () ["gongji02"].time > 1.9f && this.gameObject.GetComponent<Animation> () ["gongji02"].time < 3.3f) || (this.gameObject.GetComponent<Animation> () ["gongji02"].time > 3.5f && this.gameObject.GetComponent<Animation> () ["gongji02"].time < 3.7f) || (this.gameObject.GetComponent<Animation> () ["gongji02"].time > 3.9f)) {
					chufa = false;
				}
				break;
			case ShaerdanAttack.Hero_Attack.attack3:
				// attack3 has seven 0.2-second windows starting every 2 seconds, at 1.82, 3.82 and
				// so on up to 13.82. Each one spawns longjuanfeng at its spawn point and copies
				// ShaerdanAnimation's target into the spawn's fengguisui component, so the prefab
				// needs that component or the assignment throws.
				if (this.gameObject.GetComponent<Animation> () ["gongji03"].time > 1.82f && this.gameObject.GetComponent<Animation> () ["gongji03"].time < 2.02f && !chufa) {
					chufa = true;
					Vector3 _rotation = this.transform.rotation.eulerAngles;
					GameObject feng=Instantiate (longjuanfeng, longjuanfengtarget.transform.position + new Vector3 (0, 0, 0), Quaternion.Euler (_rotation));
					feng.GetComponent<fengguisui> ().target = this.gameObject.GetComponent<ShaerdanAnimation> ().target;
				} else if (this.gameObject.GetComponent<Animation> () ["gongji03"].time > 3.82f && this.gameObject.GetComponent<Animation> () ["gongji03"].time < 4.02f && !chufa) {
					chufa = true;
					Vector3 _rotation = this.transform.rotation.eulerAngles;
					GameObject feng=Instantiate (longjuanfeng, longjuanfengtarget.transform.position + new Vector3 (0, 0, 0), Quaternion.Euler (_rotation));
					feng.GetComponent<fengguisui> ().target = this.gameObject.GetComponent<ShaerdanAnimation> ().target;
				} else if (this.gameObject.GetComponent<Animation> () ["gongji03"].time > 5.82f && this.gameObject.GetComponent<Animation> () ["gongji03"].time < 6.02f && !chufa) {
					chufa = true;
					Vector3 _rotation = this.transform.rotation.eulerAngles;
					GameObject feng=Instantiate (longjuanfeng, longjuanfengtarget.transform.position + new Vector3 (0, 0, 0), Quaternion.Euler (_rotation));
					feng.GetComponent<fengguisui> ().target = this.gameObject.GetComponent<ShaerdanAnimation> ().target;
				} else if (this.gameObject.GetComponent<Animation> () ["gongji03"].time > 7.82f && this.gameObject.GetComponent<Animation> () ["gongji03"].time < 8.02f && !chufa) {
					chufa = true;
					Vector3 _rotation = this.transform.rotation.eulerAngles;
					GameObject feng=Instantiate (longjuanfeng, longjuanfengtarget.transform.position + new Vector3 (0, 0, 0), Quaternion.Euler (_rotation));
					feng.GetComponent<fengguisui> ().target = this.gameObject.GetComponent<ShaerdanAnimation> ().target;
				} else if (this.gameObject.GetComponent<Animation> () ["gongji03"].time > 9.82f && this.gameObject.GetComponent<Animation> () ["gongji03"].time < 10.02f && !chufa) {
					chufa = true;
					Vector3 _rotation = this.transform.rotation.eulerAngles;
					GameObject feng=Instantiate (longjuanfeng, longjuanfengtarget.transform.position + new Vector3 (0, 0, 0), Quaternion.Euler (_rotation));
					feng.GetComponent<fengguisui> ().target = this.gameObject.GetComponent<ShaerdanAnimation> ().target;
				} else if (this.gameObject.GetComponent<Animation> () ["gongji03"].time > 11.82f && this.gameObject.GetComponent<Animation> () ["gongji03"].time < 12.02f && !chufa) {
					chufa = true;
					Vector3 _rotation = this.transform.rotation.eulerAngles;
					GameObject feng=Instantiate (longjuanfeng, longjuanfengtarget.transform.position + new Vector3 (0, 0, 0), Quaternion.Euler (_rotation));
					feng.GetComponent<fengguisui> ().target = this.gameObject.GetComponent<ShaerdanAnimation> ().target;
				} else if (this.gameObject.GetComponent<Animation> () ["gongji03"].time > 13.82f && this.gameObject.GetComponent<Animation> () ["gongji03"].time < 14.02f && !chufa) {
					chufa = true;
					Vector3 _rotation = this.transform.rotation.eulerAngles;
					GameObject feng=Instantiate (longjuanfeng, longjuanfengtarget.transform.position + new Vector3 (0, 0, 0), Quaternion.Euler (_rotation));
					feng.GetComponent<fengguisui> ().target = this.gameObject.GetComponent<ShaerdanAnimation> ().target;
				} else if (this.gameObject.GetComponent<Animation> () ["gongji03"].time < 1.82f || (this.gameObject.GetComponent<Animation> () ["gongji03"].time > 2.02f && this.gameObject.GetComponent<Animation> () ["gongji03"].time < 3.82f) || (this.gameObject.GetComponent<Animation> () ["gongji03"].time > 4.02f && this.gameObject.GetComponent<Animation> () ["gongji03"].time < 5.82f) || (this.gameObject.GetComponent<Animation> () ["gongji03"].time > 6.02f && this.gameObject.GetComponent<Animation> () ["gongji03"].time < 7.82f) || (this.gameObject.GetComponent<Animation> () ["gongji03"].time > 8.02f && this.gameObject.GetComponent<Animation> () ["gongji03"].time < 9.82f) || (this.gameObject.GetComponent<Animation> () ["gongji03"].time > 10.02f && this.gameObject.GetComponent<Animation> () ["gongji03"].time < 11.82f) || (this.gameObject.GetComponent<Animation> () ["gongji03"].time > 12.02f && this.gameObject.GetComponent<Animation> () ["gongji03"].time < 13.82f) || (this.gameObject.GetComponent<Animation> () ["gongji03"].time > 14.02f)) {
					chufa = false;
				}
				break;
			case ShaerdanAttack.Hero_Attack.attack4:
				// attack4 has one window, 1.82 to 2.02 seconds. It spawns tengman near the target,
				// offset on X and Z by the integer Random.Range(3,6), which yields 3, 4 or 5
				// because the upper bound is excluded. For example, a target at (10,0,10) gives a
				// spawn between (13,0,13) and (15,0,15).
				if (this.gameObject.GetComponent<Animation> () ["gongji04"].time > 1.82f && this.gameObject.GetComponent<Animation> () ["gongji04"].time < 2.02f && !chufa) {
					chufa = true;
					Vector3 _rotation = this.transform.rotation.eulerAngles;
					GameObject tengmanTemp=Instantiate (tengman, this.gameObject.GetComponent<ShaerdanAnimation> ().target.position + new Vector3 (Random.Range(3,6), 0, Random.Range(3,6)), Quaternion.Euler (_rotation));
					// The spawn receives both the target and the nvdaoshi object, then the camera
					// shakes with arguments 4 and 8.
					tengmanTemp.GetComponent<zhusun>().target= this.gameObject.GetComponent<ShaerdanAnimation> ().target;
					tengmanTemp.GetComponent<zhusun> ().nvdaoshi = tengmantarget;
					Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 4f, 8f);
				} else if (this.gameObject.GetComponent<Animation> () ["gongji04"].time > 2.02f || this.gameObject.GetComponent<Animation> () ["gongji04"].time < 1.82f) {
					chufa = false;
				}
				break;
			}
		}
	}
}
