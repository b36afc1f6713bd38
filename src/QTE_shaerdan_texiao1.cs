/*
 * Drives spawns by polling, each frame, the shaerdan_chenggong and shaerdan_shibai1 states on
 * shaerdan's Animation and the tou_chenggong state on bosstou's Animation. Each spawn has a time
 * window guarded by an int flag, which is set on the first frame inside the window and cleared
 * outside it. yunshi clones get a target, and this object as boss, through their yunshi1
 * component. Late in tou_chenggong it deactivates shaerdan and moves shengzi.
 */
using UnityEngine;

public class QTE_shaerdan_texiao1 : MonoBehaviour
{
	public GameObject shaerdan;
	public GameObject yunshi;
	public GameObject zadi1target;
	public GameObject huangfutarget;
	int zadi1num;
	//失败
	int shibai1num;
	public GameObject shibai1target;
	//防御
	public GameObject fangyu;
	public GameObject fangyutarget;
	int fangyunum;


	//boss头
	public GameObject bosstou;
	public GameObject shentiposui;
	public GameObject shentiposuitarget;
	int shentiposuiunum;
	//圣子
	public GameObject shengzi;
	// Use this for initialization
	void Start  () {

	}
	Quaternion cc  = new Quaternion();

	void Update () {

		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time < 1.5) {
			zadi1num = 0;
		}
		// The flag is cleared below 1.5 s and above 7 s, so one yunshi spawns per pass through
		// 5.55 to 7 s and is sent toward huangfutarget.
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 5.55 && shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time < 7f && zadi1num == 0) {
			zadi1num = 1;
			Vector3 aa = transform.rotation.eulerAngles;
			aa += new Vector3 (0f, 0f, 0f);
			cc.eulerAngles = aa;
			GameObject cd = Instantiate (this.yunshi, new Vector3 (zadi1target.transform.position.x, zadi1target.transform.position.y - 0f, zadi1target.transform.position.z), cc);
			cd.GetComponent<yunshi1> ().target = huangfutarget;
			cd.GetComponent<yunshi1> ().boss = gameObject;
		}
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 7f) {
			zadi1num = 0;
		}

		//shibai
		if (shaerdan.GetComponent<Animation> ()["shaerdan_shibai1"].time > 1.55 && shaerdan.GetComponent<Animation> ()["shaerdan_shibai1"].time < 1.7 && shibai1num == 0) {
			shibai1num = 1;
			Vector3 aa = transform.rotation.eulerAngles;
			aa += new Vector3 (0f, 0f, 0f);
			cc.eulerAngles = aa;
			GameObject ce = Instantiate (this.yunshi, new Vector3 (zadi1target.transform.position.x, zadi1target.transform.position.y - 0f, zadi1target.transform.position.z), cc);
			ce.GetComponent<yunshi1> ().target = shibai1target;
			ce.GetComponent<yunshi1> ().boss = gameObject;
		} else if (shaerdan.GetComponent<Animation> ()["shaerdan_shibai1"].time > 1.7 || shaerdan.GetComponent<Animation> ()["shaerdan_shibai1"].time < 1.55) {
			shibai1num = 0;
		}
		//防御
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 6.1 &&  shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time < 7f && fangyunum == 0) {
			fangyunum = 1;
			Vector3 aa = transform.rotation.eulerAngles;
			aa += new Vector3 (0f, 0f, 0f);
			cc.eulerAngles = aa;
			Instantiate(fangyu,new Vector3(fangyutarget.transform.position.x,fangyutarget.transform.position.y-0f,fangyutarget.transform.position.z),cc);
			Instantiate(fangyu,new Vector3(fangyutarget.transform.position.x,fangyutarget.transform.position.y-0f,fangyutarget.transform.position.z),cc);
		}
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 7f) {
			fangyunum = 0;
		}

		if (bosstou.GetComponent<Animation> ()["tou_chenggong"].time > 18.8f && bosstou.GetComponent<Animation> ()["tou_chenggong"].time < 21f && shentiposuiunum == 0) {
			shentiposuiunum = 1;
			Vector3 aa = transform.rotation.eulerAngles;
			aa += new Vector3 (0f, 0f, 0f);
			cc.eulerAngles = aa;
			Instantiate(shentiposui,new Vector3(shentiposuitarget.transform.position.x,shentiposuitarget.transform.position.y-0f,shentiposuitarget.transform.position.z),cc);
		}
		if (bosstou.GetComponent<Animation> ()["tou_chenggong"].time > 21f) {
			shentiposuiunum = 0;
		}
		// From 19 s on, shaerdan is deactivated on every frame, shortly after the shentiposui
		// spawn that starts at 18.8 s.
		if (bosstou.GetComponent<Animation> ()["tou_chenggong"].time > 19f) {
			shaerdan.SetActive (false);
		}
		// Example: at 3 s, shengzi sits 100 units below its parent's origin; at exactly 0 s, or
		// past 7.6 s, it returns to the origin.
		if (bosstou.GetComponent<Animation> ()["tou_chenggong"].time > 7.6f || bosstou.GetComponent<Animation> ()["tou_chenggong"].time ==0f) {
			shengzi.transform.localPosition = new Vector3 (0f,0f,0f);
		} else   {
			shengzi.transform.localPosition = new Vector3 (0f,-100,0f);
		}
}
}
