/*
 * Runs an ambush for a cike enemy. The enemy is held idle until an object named fj or
 * fj_wanjia(Clone) enters the trigger; then its control is switched on and it rushes its target
 * and strikes with attack2. After that, or once cike is hit, the trigger object turns itself off.
 * Start finds both fj forms and sets up a silent 2D AudioSource, and Update drives cike's states
 * from the time since the trigger fired.
 */
using UnityEngine;

public class Xlxmaifu : MonoBehaviour {
	public GameObject fj;
	GameObject fj_obj;
	GameObject fl_obj;
	public GameObject cike;
	bool pdcc;
	float timecc;
	float timecaozuo;
	public int anshazhonglei=1;
	public AudioClip peiyin;

	void Start() {
		if (fj == null) {
			fj = GameObject.Find ("fj");
		}
		// Whichever of fangli_model or fangjin_model is set decides which form fj itself is.
		// fl_obj is the form chosen when fjwuqi is 4.
		if (fj.GetComponent<PersonAttack_nan1> ().fangli_model) {
			fj_obj = fj;
			fl_obj = fj.GetComponent<PersonAttack_nan1> ().fangli_model;
		} else if (fj.GetComponent<PersonAttack_nan1> ().fangjin_model) {
			fl_obj = fj;
			fj_obj = fj.GetComponent<PersonAttack_nan1> ().fangjin_model;
		}


		if (peiyin == null) {
			peiyin = (Resources.Load ("xinyinxiao/lingxu3") as AudioClip);
		}
		if (this.gameObject.GetComponent<AudioSource> ()) {

		} else {
			this.gameObject.AddComponent<AudioSource> ();
		}
		// The source stays silent and stopped until the ambush starts, and spatialBlend 0 makes it
		// 2D.
		this.gameObject.GetComponent<AudioSource> ().volume = 0;
		this.gameObject.GetComponent<AudioSource> ().Stop ();
		this.gameObject.GetComponent<AudioSource> ().clip = peiyin;
		this.gameObject.GetComponent<AudioSource> ().spatialBlend = 0;
	}

	void Update() {


		if (cike) {

			if (zhuangtai.fjwuqi == 4) {
				if (fj != fl_obj) {
					fj = fl_obj;
				}
			} else {
				if (fj != fj_obj) {
					fj = fj_obj;
				}
			}
			
			// A hit on cike ends the ambush: XlxCaozuo takes over and this object turns off.
			if (cike.GetComponent<XlxAnimation> ().state == XlxAnimation.Hero_State.hit) {
				cike.GetComponent<XlxCaozuo> ().enabled = true;

				this.gameObject.SetActive (false);
				return;
			}

			if (pdcc == true) {

				timecc += Time.deltaTime;


				// 15.0544 is 3.88², so cike runs while it is farther than 3.88 units during the
				// first 2 s, unless it is already attacking.
				float dist = Vector3.SqrMagnitude (cike.transform.position - cike.GetComponent<XlxCaozuo> ().target.position);

				if (anshazhonglei == 1) {

					// The isPlaying check starts the clip once, within the 0.1–1 s window.
					if (this.gameObject.GetComponent<AudioSource> ().isPlaying == false && timecc > 0.1f && timecc < 1f) {
						this.gameObject.GetComponent<AudioSource> ().volume =1;
						this.gameObject.GetComponent<AudioSource> ().Play ();
					}

					if (dist > 15.0544f && timecc < 2f && cike.GetComponent<XlxAnimation> ().state != XlxAnimation.Hero_State.attack) {		
						cike.GetComponent<XlxAnimation> ().state = XlxAnimation.Hero_State.runqiankuai;
					} else {
						
						// After 2 s of attack2 the trigger turns off; before that, attack2 is
						// forced each frame and gongji02 is skipped ahead to 0.35 s.
						if (cike.GetComponent<XlxAttack> ().state == XlxAttack.Hero_Attack.attack2 && timecc > 2f) {
							this.gameObject.SetActive (false);
							return;
						} else {
							cike.GetComponent<XlxAnimation> ().state = XlxAnimation.Hero_State.attack;
							cike.GetComponent<XlxAttack> ().state = XlxAttack.Hero_Attack.attack2;

							if (cike.GetComponent<Animation> () ["gongji02"].time < 0.35f) {
								cike.GetComponent<Animation> () ["gongji02"].time = 0.35f;		
							}
						}



				

					}
				}
			} else {
				// Until the trigger fires, cike is forced back to idle every frame.
				cike.GetComponent<XlxAnimation> ().state = XlxAnimation.Hero_State.idle;
			}
		}
	}

	void OnTriggerEnter(Collider other) {


		if (cike) {

			if (other.gameObject.name == "fj"||other.gameObject.name == "fj_wanjia(Clone)") {

				pdcc = true;
				cike.GetComponent<XlxCaozuo> ().enabled = true;
				cike.GetComponent<XlxAnimation> ().enabled = true;
				cike.GetComponent<XlxCaozuo> ().xunluo = false;

				if (cike.GetComponent<Xlxxunluo> ()) {
					cike.GetComponent<Xlxxunluo> ().enabled = false;
				}


			}
		} else {
			// Without a cike there is nothing to ambush, so the first contact turns this object
			// off.
			this.gameObject.SetActive (false);
		}

	}

}
