/*
 * Keeps fj pointing at one of two linked player objects and, when a collider named "fj" enters
 * this trigger, turns a screen color mode on or off according to qidong. Start pairs the two
 * objects once. Update swaps fj between them each frame from zhuangtai.fjwuqi. OnTriggerEnter
 * spawns two effects from the current fj and sets zhuangtai.meimozise.
 */
using UnityEngine;

public partial class xjupdate_meimo : MonoBehaviour {

	public GameObject fj;
	private GameObject fj_obj;
	private GameObject fl_obj;
	public GameObject zisetexiao;
	public bool over;

	private bool kaiguanpd;

	public bool qidong;
	public GameObject shuadongxi;
	Quaternion cc;


	// Use this for initialization
	void Start () {
		// fj may be either form: if its PersonAttack_nan1 has fangli_model, fj becomes fj_obj;
		// otherwise, if it has fangjin_model, fj becomes fl_obj.
		if (fj.GetComponent<PersonAttack_nan1> ().fangli_model) {
			fj_obj = fj;
			fl_obj = fj.GetComponent<PersonAttack_nan1> ().fangli_model;
		} else if (fj.GetComponent<PersonAttack_nan1> ().fangjin_model) {
			fl_obj = fj;
			fj_obj = fj.GetComponent<PersonAttack_nan1> ().fangjin_model;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Weapon value 4 selects fl_obj and any other value selects fj_obj, so the effects below
		// spawn from the matching form.
		if (zhuangtai.fjwuqi == 4) {
			if (fj != fl_obj) {
				fj = fl_obj;
			}
		} else {
			if (fj != fj_obj) {
				fj = fj_obj;
			}

		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "fj" && qidong) {
			kaiguanpd = true;
			if (zisetexiao) {
				zisetexiao.SetActive (true);
			}
			// In scene sence_fenjidi5 only the channel mixer is switched on.
			if (zhuangtai.cjname != "sence_fenjidi5") {
				Camera.main.GetComponent<CC_HueSaturationValue> ().enabled = true;
				Camera.main.GetComponent<CC_Vibrance> ().enabled = true;
			}
			Camera.main.GetComponent<CC_ChannelMixer> ().enabled = true;
			//是否执行替换事件检测
			zhuangtai.meimozise = true;

			Vector3 rotation;
			rotation = fj.transform.rotation.eulerAngles;
			rotation += new Vector3 (0, 0, 0);
			cc.eulerAngles = rotation;
			// cc takes fj's rotation for the effect placed 0.5 units above fj, then this trigger's
			// rotation for the effect at zhouyin_xjtarget.
			Instantiate (fj.GetComponent<PersonEffect_nan1> ().zhouyintexiaocc, fj.transform.position + new Vector3 (0, 0.5f, 0), cc);
			rotation = transform.rotation.eulerAngles;
			rotation += new Vector3 (0, 0, 0);
			cc.eulerAngles = rotation;
			Instantiate (fj.GetComponent<PersonEffect_nan1> ().zhouyin_xj, fj.GetComponent<PersonEffect_nan1> ().zhouyin_xjtarget.transform.position + new Vector3 (0, 0, 0), cc);
			if (shuadongxi) {
				shuadongxi.SetActive (true);
			}
			// Disabling this BoxCollider stops later entries from reaching either branch.
			gameObject.GetComponent<BoxCollider> ().enabled = false;
		}
		if (other.gameObject.name == "fj" && !qidong) {
			// Only with over set does leaving also reset fog start to 58 and far clip to 88.
			if (over) {
				Camera.main.GetComponent<UnityStandardAssets.ImageEffects.GlobalFog> ().startDistance = 58;
				Camera.main.farClipPlane = 88;
			}
			kaiguanpd = false;
			if (zisetexiao) {
				zisetexiao.SetActive (false);
			}
			//是否执行替换事件检测
			zhuangtai.meimozise = false;

			Vector3 rotation;
			rotation = fj.transform.rotation.eulerAngles;
			rotation += new Vector3 (0, 0, 0);
			cc.eulerAngles = rotation;
			Instantiate (fj.GetComponent<PersonEffect_nan1> ().zhouyintexiaocc, fj.transform.position + new Vector3 (0, 0.5f, 0), cc);
			rotation = transform.rotation.eulerAngles;
			rotation += new Vector3 (0, 0, 0);
			cc.eulerAngles = rotation;
			Instantiate (fj.GetComponent<PersonEffect_nan1> ().zhouyin_xj, fj.GetComponent<PersonEffect_nan1> ().zhouyin_xjtarget.transform.position + new Vector3 (0, 0, 0), cc);
			if (shuadongxi) {
				shuadongxi.SetActive (false);
			}
			gameObject.GetComponent<BoxCollider> ().enabled = false;
		}
	}
}
