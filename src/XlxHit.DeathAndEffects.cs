/*
 * Handles an enemy's death and its hit effects, and passes trigger hits to a shared hit handler.
 * siwangfangfa spawns the death effect through dajitexiao while the object is still where it died.
 * It then passes that position to the wupin, buwawa and jingyuan objects and clears two static
 * flags, before it moves the object far away and destroys it. dajitexiao filters an effect by
 * camera distance, frame rate, the zhuangtai.red flag and the weapon, and may swap in another
 * prefab. It then spawns the effect with the shared rotation cc, shakes the object and may scatter
 * blood decals. OnTriggerEnter works out the guard flag and passes the hit fields by ref, so
 * guaishouji.shouji can change them in place.
 */
using UnityEngine;

public partial class XlxHit : MonoBehaviour {

	public static int jiannum = 0;

	public void siwangfangfa(string dhname) {

		// wupin.open gets this transform before the object is moved away later in this method, so
		// it still sees the death position.
		wupin.GetComponent<wupin> ().open (this.gameObject.transform, 0.05f);
		if (zhuangtai.red == true) {
			if (this.GetComponent<CharacterController> ().isGrounded == true) {
				if (xuejino == false) {
					// siwang is used only for a grounded enemy with xuejino false; every other
					// case uses siwangkong. Both get a 195° yaw offset and a 0.5 height, and
					// dajitexiao may still filter them out.
					dajitexiao (siwang, 0, 195, 0, 0.5f);
				} else {	
					dajitexiao (siwangkong, 0, 195, 0, 0.5f);
				}
			} else {	
				dajitexiao (siwangkong, 0, 195, 0, 0.5f);

			}

		}

		// cc still holds the last offset dajitexiao gave it, so it is reset to the object's own
		// rotation before the buwawa copy spawns with it.
		Vector3 objPos = this.transform.rotation.eulerAngles;
		objPos += new Vector3 (0, 0, 0);
		cc.eulerAngles = objPos;

		if (buwawa) {
			// Achievement 20005 goes up by one for each death that spawns a buwawa.
			ralretix.Achievement.IncreaseCurrent (20005, 1, true);
			GameObject bu = Instantiate (buwawa, this.transform.position + new Vector3 (0, 0, 0), cc);
			bu.GetComponent<buwawanew> ().dhname = dhname;
			bu.GetComponent<buwawanew> ().fj = this.gameObject.GetComponent<XlxCaozuo> ().target.gameObject;
		}


		jingyuan.GetComponent<jinghua_open>().target=this.gameObject.GetComponent<XlxCaozuo>().target.gameObject;
		jingyuan.GetComponent<jinghua_open> ().open ();
		// guai.chouhen and xuetiao_zhujue.zhongjiejiui are static, so this reset reaches every
		// instance and not just this enemy.
		guai.chouhen = 0;
				
		xuetiao_zhujue.zhongjiejiui = false;
		
		// Destroy takes effect only after the current update loop, so the object is moved far out
		// first. Any code that checks its position later in this frame finds it there.
		this.gameObject.transform.position=new Vector3 (10000, -10000, 100000);

		if (shuaguai) {
			shuaguai.SetActive (true);
		}

		// The daoguang_xlx component is checked first, then its dg is turned off and both of its
		// child objects are hidden.
		if (daoguang && daoguang.GetComponent<daoguang_xlx> ()) {
			daoguang.GetComponent<daoguang_xlx> ().dg (false);
			daoguang.GetComponent<daoguang_xlx> ().daoguang1.SetActive (false);
			daoguang.GetComponent<daoguang_xlx> ().daoguang2.SetActive (false);
		}
		Destroy (this.gameObject);
	}
		/// <summary>
		/// Deals one point of damage outside the trigger path: it clears the third timer set
		/// (tmpd3, tm3, mintime3 = 0.05), sets the static PersonAttack_nv1.dazhong, lowers life by
		/// one, adds a combo hit and resets lianjidjs to 1.
		/// </summary>
		public void huoshao() {

		tmpd3 = false;
		tm3 = 0;
		PersonAttack_nv1.dazhong=true;
		mintime3 = 0.05f;

		life--;
		lianjicc.lianji=lianjicc.lianji+1;
		lianjicc.lianjidjs=1;
		z=0;
		// Integer Random.Range leaves out the max, so it returns 0–9. Values 0–4 pick Houzihit1,
		// which gives a 50/50 split.
		if (Random.Range (0, 10) < 5) {
			Houzihit1 ();
		} else {
			Houzihit2 ();
		}



	}

	/// <summary>
	/// x, y and z are Euler offsets added to the object's own rotation, and posy is the spawn
	/// height above the pivot. Each filter below returns early with nothing spawned.
	/// </summary>
	private void dajitexiao(GameObject texiao,float x,float y,float z,float posy){


		if (ralretix.NetMgr.isNetGame || zhuangtai.cjname=="_GameClient_Game"||zhuangtai.cjname=="_GameClient_Game_pestilence"||zhuangtai.cjname=="_GameClient_Game_pk"||zhuangtai.cjname=="sence_zhulindaroubo") {

			// This is a squared distance, so 400 means 20 units. A camera 25 units away gives 625,
			// and the effect is skipped.
			float dist=Vector3.SqrMagnitude (transform.position - Camera.main.transform.position);


			if (dist > 400) {
				return;
			}
		}

		if (texiao == xueji2) {
			return;
		}


		// Below 28 fps the blood prefabs listed here by name are dropped.
		if (fps.fpscc<28) {
			if (texiao.name == "xueji"||
				texiao.name == "xuejiboss"||
				texiao.name == "Blood_Splash_Cone"||
				texiao.name == "Blood_Splash_Cone_Boss" ||
				texiao.name == "shujingxue") {
				return;
			}

		}
		// With red off only three of those names are dropped; xuejiboss and shujingxue still
		// spawn.
		if (zhuangtai.red == false) {
			if (texiao.name == "xueji"||
				texiao.name == "Blood_Splash_Cone"||
				texiao.name == "Blood_Splash_Cone_Boss" ) {
				return;
			}

		}
		if (zhuangtai.fjwuqi == 4) {
			if (texiao.name == "gongjianshouji_qy") {
				texiao = bingtexiao;
			}
		}


		// Early in beiji10 (before 2.8 s) or beijiluodi (before 2.1 s), the height is forced to
		// 0.5 whatever the caller passed.
		if ((this.gameObject.GetComponent<Animation> ().IsPlaying ("beiji10") && this.gameObject.GetComponent<Animation> () ["beiji10"].time < 2.8f) ||
			(this.gameObject.GetComponent<Animation> ().IsPlaying ("beijiluodi") && this.gameObject.GetComponent<Animation> () ["beijiluodi"].time < 2.1f)) {
		
			posy = 0.5f;

		}

		Vector3 objPos = this.transform.rotation.eulerAngles;
			objPos+=new Vector3(x,y,z);
		cc.eulerAngles = objPos;

		if (zhuangtai.fjwuqi == 2) {
			if (texiao.name == "dajitexiao") {
				texiao = texiao2;
			}
		}

		// This runs before the red == false swap below. So a dajitexiao swapped there gets no
		// 0.388 lift, even when fjwuqi is 3.
		if (zhuangtai.fjwuqi == 3) {
			if (texiao == texiao2) {
				posy = posy + 0.388f;
			}
		}

		if (zhuangtai.red == false) {
			if (texiao.name == "dajitexiao") {
				texiao = texiao2;
			}
		}

		if (texiao.name == "quantou") {
			if (zhuangtai.fjwuqi == 3) {
				posy =posy+ 0.2f;
			}
		}


		Instantiate (texiao, this.transform.position + new Vector3 (0, posy, 0), cc);

		// Every spawned effect shakes the object and sets shoujibiansetime to 0.88.
		this.gameObject.GetComponent<Obj_shake> ().Shake (8, 1.258f);
		shoujibiansetime = 0.88f;

		// Decals are made only when this enemy is the target_guai of the guai target named "fj",
		// the quality level is 4 or 5, and the effect is texiao1 or texiao2.
		if (wupin.GetComponent<guai>().target) {
			

			if (wupin.GetComponent<guai>().target.name == "fj") {

			if (this.gameObject.transform == wupin.GetComponent<guai> ().target.GetComponent<PersonAnimation_nan1> ().target_guai) {

					if (QualitySettings.GetQualityLevel () == 4 || QualitySettings.GetQualityLevel () == 5) {

						if (texiao == texiao1 || texiao == texiao2) {


							// The chance is xueji_xueliang in 10. For example, 3 passes on rolls
							// 0, 1 and 2. The enemy must also be grounded.
							if (Random.Range (0, 10) < zhuangtai.xueji_xueliang && this.GetComponent<CharacterController> ().isGrounded == true) {
								int pd = Random.Range (1, 6);

								// Each decal gets a 90° pitch and a random yaw. Its x and z jitter
								// is a·0.1 − b·0.1 with a and b in 0–17, a range of −1.7 to 1.7;
								// for example 12 and 3 give 0.9.
								objPos = new Vector3 (90, Random.Range (0, 360), 0);
								cc.eulerAngles = objPos;

								if (pd == 1) {
									Instantiate (zhuangtai.xuejitexiao_new1, this.transform.position + new Vector3 (0, 0.18f, 0) + new Vector3 (Random.Range (0, 18) * 0.1f, 0, Random.Range (0, 18) * 0.1f) - new Vector3 (Random.Range (0,18) * 0.1f,0,Random.Range (0, 18) * 0.1f), cc);
								} else if (pd == 2) {
									Instantiate (zhuangtai.xuejitexiao_new2, this.transform.position + new Vector3 (0, 0.18f, 0) + new Vector3 (Random.Range (0, 18) * 0.1f, 0, Random.Range (0, 18) * 0.1f) - new Vector3 (Random.Range (0,18) * 0.1f,0,Random.Range (0, 18) * 0.1f), cc);
								} else if (pd == 3) {
									Instantiate (zhuangtai.xuejitexiao_new3, this.transform.position + new Vector3 (0, 0.18f, 0) + new Vector3 (Random.Range (0, 18) * 0.1f, 0, Random.Range (0, 18) * 0.1f) - new Vector3 (Random.Range (0,18) * 0.1f,0,Random.Range (0, 18) * 0.1f), cc);
								} else if (pd == 4) {
									Instantiate (zhuangtai.xuejitexiao_new4, this.transform.position + new Vector3 (0, 0.8f, 0) + new Vector3 (Random.Range (0, 18) * 0.1f, 0, Random.Range (0, 18) * 0.1f) - new Vector3 (Random.Range (0,18) * 0.1f,0,Random.Range (0, 18) * 0.1f), cc);
								} else if (pd == 5) {
									Instantiate (zhuangtai.xuejitexiao_new5, this.transform.position + new Vector3 (0, 0.8f, 0) + new Vector3 (Random.Range (0, 18) * 0.1f, 0, Random.Range (0, 18) * 0.1f) - new Vector3 (Random.Range (0,18) * 0.1f,0,Random.Range (0, 18) * 0.1f), cc);
								} else if (pd == 6) {
									Instantiate (zhuangtai.xuejitexiao_new6, this.transform.position + new Vector3 (0, 0.8f, 0) + new Vector3 (Random.Range (0, 18) * 0.1f, 0, Random.Range (0, 18) * 0.1f) - new Vector3 (Random.Range (0,18) * 0.1f,0,Random.Range (0, 18) * 0.1f), cc);
								} 

							}
					
							// This second layer needs quality level 5. It uses a 180° pitch, a
							// quarter-turn yaw, a random roll, jitter of up to ±0.7 and heights of
							// 1.28, 2.08 or 2.38 by prefab.
							if (Random.Range (0, 1) < zhuangtai.xueji_xueliang && QualitySettings.GetQualityLevel () == 5) {


								int pd = Random.Range (1, 4);
								if (pd == 1) {
									objPos = new Vector3 (180, 0, Random.Range (0, 360));
								} else if (pd == 2) {
									objPos = new Vector3 (180, 90, Random.Range (0, 360));
								} else if (pd == 3) {
									objPos = new Vector3 (180,180, Random.Range (0, 360));
								} else if (pd == 4) {
									objPos = new Vector3 (180,270, Random.Range (0, 360));
								}
								cc.eulerAngles = objPos;
								int pd1 = Random.Range (1, 3);
								if (pd1 == 1) {
									Instantiate (zhuangtai.xuejitexiao_new4, this.transform.position + new Vector3 (0, 1.28f, 0) + new Vector3 (Random.Range (0, 8) * 0.1f, 0, Random.Range (0, 8) * 0.1f) - new Vector3 (Random.Range (0,8) * 0.1f,0,Random.Range (0, 8) * 0.1f), cc);
								} else if (pd1 == 2) {
									Instantiate (zhuangtai.xuejitexiao_new5, this.transform.position + new Vector3 (0, 2.08f, 0) + new Vector3 (Random.Range (0, 8) * 0.1f, 0, Random.Range (0, 8) * 0.1f) - new Vector3 (Random.Range (0,8) * 0.1f,0,Random.Range (0, 8) * 0.1f), cc);

								} else if (pd1 == 3) {
									Instantiate (zhuangtai.xuejitexiao_new6, this.transform.position + new Vector3 (0, 2.38f, 0) + new Vector3 (Random.Range (0, 8) * 0.1f, 0, Random.Range (0, 8) * 0.1f) - new Vector3 (Random.Range (0,8) * 0.1f,0,Random.Range (0, 8) * 0.1f), cc);

								}
							}
						}
				}
			}
			}
		}
	}

	/// <summary>
	/// The heroes' weapons and shots (guaishouji), but not during its entrance (chuchang); on guard
	/// (fangyu) it takes the blow but only flinches on its guard. At no life its reactions end it
	/// (siwangfangfa).
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		// True only when the animation state is attack and the attack sub-state is fangyu at the
		// same time.
		bool fangyu = GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.attack && GetComponent<XlxAttack>().state == XlxAttack.Hero_Attack.fangyu;
		// Houzifangyushouji is passed only while guarding and null otherwise. The ref fields let
		// shouji update life and all four timer sets directly.
		if (!GetComponent<XlxCaozuo>().chuchang) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, fangyu ? Houzifangyushouji : (System.Action)null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
	}
}
