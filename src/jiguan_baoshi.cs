/*
 * Reveals baoshiobj when the fj object is within 2 units of zhongxindian and the right trigger is
 * pressed, spending one of item 10013 if zhuangtai.lingxubaoshi is above zero and otherwise
 * showing a message picked by language code. Start resolves the two model objects once, and Update
 * picks one of them each frame by zhuangtai.fjwuqi before it measures the distance.
 */
using UnityEngine;

public class jiguan_baoshi : MonoBehaviour {
	public GameObject fj;
	private GameObject fj_obj;
	private GameObject fl_obj;

	public GameObject baoshiobj;
	public GameObject zhongxindian;

	public GameObject duihuatishi;
	public GameObject tiaotai;
	public GameObject texiaotishi;
	
	private GameObject tck;
	
	void Start () {
		if (fj==null) {
			fj = GameObject.Find ("fj");
		}
		
		// Whichever of fangli_model or fangjin_model is set decides which of the pair fj itself
		// is.
		if (fj.GetComponent<PersonAttack_nan1> ().fangli_model) {
			fj_obj = fj;
			fl_obj = fj.GetComponent<PersonAttack_nan1> ().fangli_model;
		}
		else if (fj.GetComponent<PersonAttack_nan1> ().fangjin_model) {
			fl_obj = fj;
			fj_obj = fj.GetComponent<PersonAttack_nan1> ().fangjin_model;
		}
	}
	
	void Update () {
		if (zhuangtai.fjwuqi == 4) {
			if (fj != fl_obj) {
				fj = fl_obj;
			}
		}
		else {
			if (fj != fj_obj) {
				fj = fj_obj;
			}
		}

		// The distance is squared, so the limit of 4 means 2 units and the limit of 9 means 3
		// units.
		float dis = Vector3.SqrMagnitude (fj.transform.position - zhongxindian.transform.position);
		if (dis < 4f) {
			if (baoshiobj.activeSelf == false) {
				xuetiao_zhujue.shibeiui = true;
				
				if (ralretix.JoyStickMapping.Instance ? ralretix.JoyStickMapping.Instance.RightTrigger_WasPressed : false) {
					if (zhuangtai.lingxubaoshi > 0) {
						ralretix.Item.ChangeItemCount (10013, -1, true);
						
						baoshiobj.SetActive (true);
						
						if (duihuatishi) {
							duihuatishi.SetActive (true);
						}
						
						if (tiaotai) {
							tiaotai.SetActive (true);
						}
						
						if (texiaotishi) {
							texiaotishi.SetActive (false);
						}
					}
					else {
						if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN") {
							ralretix.MsgBoxMgr.ShowMsg_0Btn ("这尊雕像的手里好像缺少什么");
						}
						else {
							ralretix.MsgBoxMgr.ShowMsg_0Btn ("What seems to be missing in the hands of this statue");
						}
					}
				}
			}
			else {
				xuetiao_zhujue.shibeiui = false;
			}
		}
		else if (dis < 9f) {
			xuetiao_zhujue.shibeiui = false;
		}
	}
	
}
