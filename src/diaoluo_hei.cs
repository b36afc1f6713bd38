/*
 * When the object named fj enters the trigger, it plays a sound, charges life by difficulty, hides
 * the camera collision object, stops mouse look and starts a black fade. On the frame the fade
 * reaches full opacity, Update moves the fallen character to target, rebuilds shengcheng, unlocks
 * the next diaoxiaqu marker, may pause with a skip prompt, and then either loads another scene or
 * clears the overlay. OnGUI also fades a black screen in at scene start unless beifaxian is set.
 */
using UnityEngine;

public class diaoluo_hei : MonoBehaviour {
	public GameObject xjpengzhuang;
	float xjpztime;
	public bool qiechangjing;
	public string changjingname;
	public bool noblack;
	public GameObject tiaoguotishi;
	int tiaoguonum;
	/// <summary>
	/// Shared by every instance, unlike tiaoguonum, so falls counted under genzongpd add up across
	/// zones. The prompt needs 5 of them.
	/// </summary>
	public static int tiaoguonumgenzong=0;
	public bool genzongpd;
	/// <summary>
	/// When set, the trigger reacts only if the MouseLookcc on targetxj has a person named fj, and
	/// a splash effect is spawned.
	/// </summary>
	public bool me;
	public GameObject targetxj;
	public bool beifaxian;
	public GameObject target;
	float start_colora=1;
	public Texture2D hei;
	bool heipingpd;
	/// <summary>
	/// Alpha of the fall overlay. Update treats exactly 1 as the end of the fade, which the clamp
	/// in OnGUI makes reachable.
	/// </summary>
	public float ui_colora;
	public AudioClip nan1;
	public AudioClip nan2;
	public AudioClip nv2;
	public AudioClip nv1;

	public GameObject shengcheng;
	public GameObject xiaochu;
	Vector3 oldpos;
	Quaternion oldrot;
	public GameObject water;
	public GameObject watertexiao;

	public bool yanjiang;
	float oldy;
	float timecc;

	public GameObject diaoxiaqu1;
	public GameObject diaoxiaqu2;
	public GameObject diaoxiaqu3;
	public GameObject diaoxiaqu4;
	public GameObject diaoxiaqu5;
	int diaoxiaqunum;
	GameObject ren1;
	GameObject ren2;
	GameObject ren3;
	GameObject ren4;
	public bool guiwei_jiaoxue;
	// Use this for initialization
	void Start () {
		if (targetxj == null) {
			targetxj=GameObject.Find("target");
		}
		if (xjpengzhuang == null) {
			xjpengzhuang = GameObject.Find ("Cube_xjpz");
		}
		if (beifaxian) {
			start_colora = 0;
		}
		oldy = gameObject.transform.position.y;
		if (!guiwei_jiaoxue) {
			gameObject.name = "diaoluo_hei";
		}
		// Markers whose zhuangtai flag is already set are destroyed at start, so markers that were
		// unlocked earlier do not reappear.
		if (zhuangtai.diaoxiaqu1) {
			if (diaoxiaqu1) {
				Destroy (diaoxiaqu1);
			}
		}
		if (zhuangtai.diaoxiaqu2) {
			if (diaoxiaqu2) {
				Destroy (diaoxiaqu2);
			}
		}
		if (zhuangtai.diaoxiaqu3) {
			if (diaoxiaqu3) {
				Destroy (diaoxiaqu3);
			}
		}
		if (zhuangtai.diaoxiaqu4) {
			if (diaoxiaqu4) {
				Destroy (diaoxiaqu4);
			}
		}
		if (zhuangtai.diaoxiaqu5) {
			if (diaoxiaqu5) {
				Destroy (diaoxiaqu5);
			}
		}
	}
	
	/// <summary>
	/// OnGUI can run several times per frame, and each call adds deltaTime again, so both fades
	/// move faster than their rates suggest. The fall overlay gains 0.9 per second, which is about
	/// 1.1 seconds to reach 1 at one call per frame.
	/// </summary>
	void OnGUI() {
		GUI.depth = -100;
		GUI.color = new Color (1f, 1f, 1f, ui_colora);
		if (!noblack) {
			GUI.DrawTexture (new Rect (0, 0, Screen.width * 2, Screen.height), hei);
		}
		if (heipingpd) {
			ui_colora += Time.deltaTime * 0.9f;
		}
		if (ui_colora > 1) {
			ui_colora = 1;
		}
		if (start_colora > 0) {
			start_colora -= Time.deltaTime * 0.2f;
		}
		GUI.color = new Color (1f, 1f, 1f, start_colora);
		if (!noblack) {
			GUI.DrawTexture (new Rect (0, 0, Screen.width * 2, Screen.height), hei);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Each fall resets this timer to 0. Until it passes 2.3 seconds, the collision object
		// stays off and the camera's local position is held.
		xjpztime += Time.deltaTime;
		if (xjpztime > 2.3f) {
			if(xjpengzhuang){
			xjpengzhuang.SetActive (true);
			}
		} else {
			if(xjpengzhuang){
			xjpengzhuang.GetComponent<xiangjipz> ().camcc.transform.localPosition = new Vector3 (-0.05f, 1.58f, -5.5f);
			}
		}
		// The timer runs at four units per second. With yanjiang, the object sits 0.001 above its
		// start height for 0.25 seconds, then 0.001 below for 0.25 seconds, then starts over.
		timecc += Time.deltaTime*4;
		if (yanjiang) {
			if (timecc < 1) {
				gameObject.transform.position = new Vector3(gameObject.transform.position.x,oldy+0.001f,gameObject.transform.position.z);
			}else if(timecc>1&&timecc<2){
				gameObject.transform.position = new Vector3(gameObject.transform.position.x,oldy-0.001f,gameObject.transform.position.z);
			}else{
				timecc=0;
			}
		}
		// Runs on the frame the fade completes. shengcheng is re-created at the pose of the
		// destroyed xiaochu, and the new copy becomes xiaochu for the next fall.
		if (ui_colora == 1) {
			if (targetxj != null) {
				targetxj.GetComponent<MouseLookcc> ().enabled = true;
			}
			if (xiaochu != null) {
				oldpos = xiaochu.transform.position;
				oldrot = xiaochu.transform.rotation;
				Destroy (xiaochu);
			}
			if (shengcheng != null) {
				xiaochu = Instantiate (shengcheng, oldpos, oldrot);
			}
			heipingpd = false;
			if (ren1 != null) {
				ren1.transform.position = target.transform.position;
				ren1.transform.eulerAngles = target.transform.eulerAngles;
				ren1.GetComponent<PersonAnimation_nan1> ().luodipd = 0;
				targetxj.transform.eulerAngles=new Vector3(0,target.transform.eulerAngles.y,0);
				if(xjpengzhuang){
				xjpengzhuang.GetComponent<xiangjipz> ().camcc.transform.localPosition = new Vector3 (-0.05f, 1.58f, -5.5f);
				xjpengzhuang.GetComponent<xiangjipz> ().camcc.GetComponent<Lookcaozuo> ().target.transform.position = ren1.transform.position;
				}
				// Only one marker unlocks per fall. Starting from clear flags, fall 1 sets
				// diaoxiaqu2, fall 3 sets diaoxiaqu3, fall 6 sets diaoxiaqu4 and fall 9 sets
				// diaoxiaqu5.
				diaoxiaqunum++;
				if (!zhuangtai.diaoxiaqu2) {
					zhuangtai.diaoxiaqu2 = true;
					if (diaoxiaqu2) {
						diaoxiaqu2.SetActive(true);
					}
				} else if (!zhuangtai.diaoxiaqu3 && diaoxiaqunum > 2) {
					zhuangtai.diaoxiaqu3 = true;
					if (diaoxiaqu3) {
						diaoxiaqu3.SetActive(true);
					}
				} else if (!zhuangtai.diaoxiaqu4 && diaoxiaqunum > 5) {
					zhuangtai.diaoxiaqu4 = true;
					if (diaoxiaqu4) {
						diaoxiaqu4.SetActive(true);
					}
				} else if (!zhuangtai.diaoxiaqu5 && diaoxiaqunum > 8) {
					zhuangtai.diaoxiaqu5 = true;
					if (diaoxiaqu5) {
						diaoxiaqu5.SetActive(true);
					}
				}
			}
			if (ren2 != null) {
				ren2.transform.position = target.transform.position;
			}
			if (ren4 != null) {
				ren4.transform.position = target.transform.position;
			}
			if (ren3 != null) {
				ren3.transform.position = target.transform.position;
			}
			// Setting Time.timeScale to 0 stops time-scaled updates while the popup is shown. The
			// per-instance count needs 3 falls and only grows while maincc.gamenum is 3.
			if (!genzongpd) {
				if (tiaoguotishi&&tiaoguonum >= 3&&maincc.gamenum==3) {
					tiaoguonum=0;
					Time.timeScale=0f;
					tiaoguotishi.SetActive(true);
					tiaoguotishi.GetComponent<tanchukuang_tiaoguo>().num=1;
					tiaoguotishi.GetComponent<tanchukuang_tiaoguo>().tanchukuang_open();
				}
			}
			else{
				if (tiaoguotishi&&tiaoguonumgenzong >= 5) {
					tiaoguonumgenzong=0;
					Time.timeScale=0f;
					tiaoguotishi.SetActive(true);
					tiaoguotishi.GetComponent<tanchukuang_tiaoguo>().num=1;
					tiaoguotishi.GetComponent<tanchukuang_tiaoguo>().tanchukuang_open();
				}
			}
			ren1 = null;
			ren2 = null;
			ren3 = null;
			ren4 = null;
			if (qiechangjing) {
				Application.LoadLevel (changjingname);
			} else {
				ui_colora = 0;
			}
		}
	}

	void OnTriggerEnter(Collider other){
		// Only the object named fj is handled. Outside the tutorial, the achievement counts every
		// entry, even when the later checks fail.
		if (other.gameObject.name == "fj") {
			if (!guiwei_jiaoxue) {
				ralretix.Achievement.IncreaseCurrent(10005, 1, true);
			}
			other.gameObject.GetComponent<PersonAnimation_nan1> ().luodipd = 0;
			if (!me) {
				if (other.gameObject.name == "fj" && nan1 != null) {
					if(xjpengzhuang){
					xjpengzhuang.SetActive (false);
					xjpengzhuang.GetComponent<xiangjipz> ().camcc.transform.localPosition = new Vector3 (-0.05f, 1.58f, -5.5f);
					}
					xjpztime = 0;
					if (targetxj != null) {
						targetxj.GetComponent<MouseLookcc> ().enabled = false;
					}
					heipingpd = true;
					if (!beifaxian) {
						gameObject.GetComponent<AudioSource> ().Stop ();
						gameObject.GetComponent<AudioSource> ().clip = nan1;
						gameObject.GetComponent<AudioSource> ().Play ();
						if (water != null) {
							water.GetComponent<AudioSource> ().Play ();
						}
					}
					ren1 = other.gameObject;
					// Life is charged only when zhuangtai.shipin2 is 0: 8 on difficulty 1–2, 12 on
					// 3–4, 16 on 5–6, and nothing otherwise. It is then floored at 1, e.g. 10 on
					// difficulty 3 gives -2, which becomes 1.
					if(zhuangtai.shipin2==0){
						if(zhuangtai.hard==1||zhuangtai.hard==2){
							zhuangtai.life_nan1 -= 8;
						}else if(zhuangtai.hard==3||zhuangtai.hard==4){
							zhuangtai.life_nan1 -= 12;
						}else if(zhuangtai.hard==5||zhuangtai.hard==6){
							zhuangtai.life_nan1 -= 16;
						}
					}
					if(zhuangtai.life_nan1 <= 0){
						zhuangtai.life_nan1 = 1;
					}
					if (genzongpd) {
						tiaoguonumgenzong++;
					}
					if(maincc.gamenum==3){
						tiaoguonum++;
					}
					if (guiwei_jiaoxue) {
						ren1.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.jumpdaiji;
					}
				}
			} else {
				// Same handling as the other branch, plus a splash 1.2 units above the character.
				// This branch raises neither tiaoguonumgenzong nor the tutorial state.
				if (targetxj.GetComponent<MouseLookcc> ().person.name == "fj" && other.gameObject.name == "fj" && nan1 != null) {
					if(xjpengzhuang){
					xjpengzhuang.SetActive (false);
					xjpengzhuang.GetComponent<xiangjipz> ().camcc.transform.localPosition = new Vector3 (-0.05f, 1.58f, -5.5f);
					}
					xjpztime = 0;
					if (targetxj != null) {
						targetxj.GetComponent<MouseLookcc> ().enabled = false;
					}
					heipingpd = true;
					if (!beifaxian) {
						gameObject.GetComponent<AudioSource> ().Stop ();
						gameObject.GetComponent<AudioSource> ().clip = nan1;
						gameObject.GetComponent<AudioSource> ().Play ();
						if (water != null) {
							water.GetComponent<AudioSource> ().Play ();
							Instantiate(watertexiao,other.gameObject.transform.position+new Vector3(0,1.2f,0),other.gameObject.transform.rotation);
						}
					}
					ren1 = other.gameObject;
					if(zhuangtai.shipin2==0){
						if(zhuangtai.hard==1||zhuangtai.hard==2){
							zhuangtai.life_nan1 -= 8;
						}else if(zhuangtai.hard==3||zhuangtai.hard==4){
							zhuangtai.life_nan1 -= 12;
						}else if(zhuangtai.hard==5||zhuangtai.hard==6){
							zhuangtai.life_nan1 -= 16;
						}
					}
					if(zhuangtai.life_nan1 <= 0){
						zhuangtai.life_nan1 = 1;
					}
					if(maincc.gamenum==3){
						tiaoguonum++;
					}
				}
			}
		} 
	}
}
