/*
 * Runs a 10-second fade cycle on this object and zhongxin. For the first 5 seconds their tint
 * alpha eases toward 1 and the mesh collider turns on. For the next 5 it eases toward 0 and the
 * collider turns off. The timer and the rotation run only while zhuangtai.shijianzanting is
 * exactly 1.
 */
using UnityEngine;

public class jiguan_bolitai : MonoBehaviour {
	public float timecc;
	public GameObject zhongxin;
	private float r;
	private float g;
	private float b;
	private float touming=1f;
	
	public float speed=1f;

	void Start () {
		r = GetComponent<Renderer> ().material.GetColor ("_TintColor").r;
		g = GetComponent<Renderer> ().material.GetColor ("_TintColor").g;
		b = GetComponent<Renderer> ().material.GetColor ("_TintColor").b;
	}

	void Update () {
		if (zhuangtai.shijianzanting == 1f) {
			timecc += Time.deltaTime * speed;
			GetComponent <Xft.SimpleRotate> ().enabled = true;
			zhongxin.GetComponent <Xft.SimpleRotate> ().enabled = true;
		} 
		else {
			GetComponent <Xft.SimpleRotate> ().enabled = false;
			zhongxin.GetComponent <Xft.SimpleRotate> ().enabled = false;
		}

		// The alpha is rewritten to every material each frame, even while paused, using the RGB
		// cached in Start.
		for (int i = 0; i < GetComponent<Renderer> ().materials.Length; i++) {
			GetComponent<Renderer> ().materials [i].SetColor ("_TintColor", new Color (r, g, b, touming));
		}

		for (int i = 0; i < zhongxin.GetComponent<Renderer> ().materials.Length; i++) {
			zhongxin.GetComponent<Renderer> ().materials [i].SetColor ("_TintColor", new Color (r, g, b, touming));
		}

		if (timecc <= 5) {
			touming= Mathf.Lerp(touming,1f,Time.deltaTime* 2f);
			if(touming>0.25f){
				GetComponent<MeshCollider>().enabled=true;
			}
		}

		if (timecc > 5 && timecc <= 10) {
			if (zhuangtai.shijianzanting == 1f) {
				touming = Mathf.Lerp (touming, 0f, Time.deltaTime * 3f);
			}
			// At 60 fps the lerp factor is 0.05 per frame, so alpha falls from 1 to below 0.018 in
			// about 80 frames.
			if(touming<0.018f){
				GetComponent<MeshCollider>().enabled=false;
			}
		}

		if (timecc > 10)  {
			timecc = 0f;
		}
	}
}
