/*
 * Attaches leg and kick effects to a character. Start looks up both thighs, calves and feet by
 * their paths under the Bip01 rig root, so these bone names must match the model, and Start must
 * run before any effect method uses them. KZZJJ_leglight creates six effect instances, one on each
 * bone. Each kick method creates one effect at the character's root. Every instance is parented to
 * its bone or to the character, so it follows the animation.
 */
using UnityEngine;

public class QingYue_FX_Controller : MonoBehaviour {

	private Transform L_Thigh;
	private Transform R_Thigh;
	private Transform L_Calf;
	private Transform R_Calf;
	private Transform L_Foot;
	private Transform R_Foot;

	public GameObject Thigh_FX_01;
	public GameObject Calf_FX_01;
	public GameObject Foot_FX_01;

	public GameObject KZZJJ_Kick_FX_01;
	public GameObject KZZJJ_Kick_FX_02;
	public GameObject KZZJJ_Kick_FX_03;

	// Use this for initialization
	void Start () {
		// Each deeper path extends the one above it: foot under calf, under thigh, under spine.
		// Renaming a bone means changing every path that passes through it.
		L_Foot = GetTransformInChild.FindGameObjByPath("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 L Thigh/Bip01 L Calf/Bip01 L Foot",this.gameObject).transform;
		L_Calf = GetTransformInChild.FindGameObjByPath("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 L Thigh/Bip01 L Calf",this.gameObject).transform;
		L_Thigh = GetTransformInChild.FindGameObjByPath("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 L Thigh",this.gameObject).transform;

		R_Foot = GetTransformInChild.FindGameObjByPath("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 R Thigh/Bip01 R Calf/Bip01 R Foot",this.gameObject).transform;
		R_Calf = GetTransformInChild.FindGameObjByPath("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 R Thigh/Bip01 R Calf",this.gameObject).transform;
		R_Thigh = GetTransformInChild.FindGameObjByPath("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 R Thigh",this.gameObject).transform;

	}

	public void KZZJJ_leglight(){
		GameObject temp;
		temp = GameObject.Instantiate(Calf_FX_01,L_Calf.position,L_Calf.rotation);
		temp.transform.parent = L_Calf;
		temp = GameObject.Instantiate(Calf_FX_01,R_Calf.position,R_Calf.rotation);
		temp.transform.parent = R_Calf;
		temp = GameObject.Instantiate(Thigh_FX_01,R_Thigh.position,R_Thigh.rotation);
		temp.transform.parent = R_Thigh;
		temp = GameObject.Instantiate(Thigh_FX_01,L_Thigh.position,L_Thigh.rotation);
		temp.transform.parent = L_Thigh;
		temp = GameObject.Instantiate(Foot_FX_01,L_Foot.position,L_Foot.rotation);
		temp.transform.parent = L_Foot;
		temp = GameObject.Instantiate(Foot_FX_01,R_Foot.position,R_Foot.rotation);
		temp.transform.parent = R_Foot;
	}

	/// <summary>
	/// Kick effects are parented to this object, so they move and rotate with the character for as
	/// long as they exist.
	/// </summary>
	public void KZZJJ_Kick_01(){
		GameObject temp = GameObject.Instantiate(KZZJJ_Kick_FX_01,this.transform.position,this.transform.rotation);
		temp.transform.parent = this.transform;
	}

	public void KZZJJ_Kick_02(){
		GameObject temp = GameObject.Instantiate(KZZJJ_Kick_FX_02,this.transform.position,this.transform.rotation);
		temp.transform.parent = this.transform;
	}

	public void KZZJJ_Rot(){
		GameObject temp = GameObject.Instantiate(KZZJJ_Kick_FX_03,this.transform.position,this.transform.rotation);
		temp.transform.parent = this.transform;
	}
}
