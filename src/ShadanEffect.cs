/*
 * Drives a character's visual effects from the playback time of its legacy Animation clips. Each
 * frame, Update reads the states of the ShadanAnimation and ShadanAttack components on the same
 * object. When a clip's time enters a fixed window, it spawns an effect prefab, shakes the main
 * camera and sometimes calls shoubing_shake. One latch, chufa, is shared by every window and is
 * cleared whenever the clip time lies in a gap between windows. For ShadanCaozuo.zhonglei 10 and
 * 11, Update also runs a death dissolve ending in Destroy and hides leftover attack visuals;
 * jiansu is a separate entry point.
 */
using UnityEngine;


public class ShadanEffect : MonoBehaviour
{

	/// <summary>
	/// Objects shown while alive; every one is deactivated on each frame of the death dissolve.
	/// </summary>
	public GameObject[] shenti;

	/// <summary>
	/// Objects switched on and dissolved during death. Only element 0 is read to decide when
	/// particles stop and when the object is destroyed, so the array needs at least one entry.
	/// </summary>
	public GameObject[] shentidie;

	/// <summary>
	/// Only this object's isPlaying is checked before Play is called on both death particle
	/// objects, so dietexiao2 follows dietexiao1's state.
	/// </summary>
	public GameObject dietexiao1;

	public GameObject dietexiao2;

	/// <summary>
	/// Its material's _Alpha fades in during attacks. It is zeroed and deactivated whenever an
	/// attack passes its cut-off time or, for kinds 10 and 11, whenever no listed attack runs.
	/// </summary>
	public GameObject pofangcaizhi1;

	/// <summary>
	/// Latch shared by all attack and walk windows: set when a window fires, so later frames inside
	/// the same window spawn nothing more, and cleared when the clip time falls outside the
	/// windows.
	/// </summary>
	bool chufa;

	public GameObject gongji1;

	/// <summary>
	/// Active only while attack02 time is strictly between 1.2 and 1.85.
	/// </summary>
	public GameObject gongji2_chentu;

	/// <summary>
	/// Turned on once attack02 passes 1.2 and left on until attack2 ends.
	/// </summary>
	public GameObject gongji2_shitou;

	/// <summary>
	/// Prefab spawned at gongji2target by both attack2 and attack3.
	/// </summary>
	public GameObject gongji2;

	public GameObject gongji2target;

	public GameObject gongji3;

	public GameObject gongji4_1;

	public GameObject gongji4_1target;

	public GameObject gongji4_2;

	public GameObject gongji4_2target;

	/// <summary>
	/// Prefab reused by attack4's third hit, attack6, attack7 and enter001.
	/// </summary>
	public GameObject gongji4_3;

	public GameObject gongji4_3target;

	/// <summary>
	/// Spawn point for attack6, which spawns the gongji4_3 prefab.
	/// </summary>
	public GameObject gongji6target;

	public GameObject zhouyin_xj;

	public GameObject zhouyin_xjtarget;

	public GameObject zhouyin_zanting_xj;

	/// <summary>
	/// jiansu switches on this object or zhouyin_zanting_qiliu1, depending on zhuangtai.fjwuqi.
	/// </summary>
	public GameObject zhouyin_zanting_qiliu;

	public GameObject zhouyin_zanting_qiliu1;

	public GameObject nuhou;

	public GameObject nuhoutarget;

	/// <summary>
	/// Spawned only by kind 10, in attack7's last window.
	/// </summary>
	public GameObject gongji7big;

	/// <summary>
	/// Prefab spawned at a foot target twice per walk cycle.
	/// </summary>
	public GameObject run_walk;

	public GameObject zuojiao_target;

	public GameObject youjiao_target;

	// Use this for initialization
	void Start ()
	{
		// Start every shentidie material at 1. Update lerps this value toward 0 and compares it
		// with 0.35 and 0.12, so it needs this known starting value.
		for (int i = 0; i < shentidie.Length; i++) {
			shentidie [i].GetComponent<Renderer> ().material.SetFloat ("_DissolveAmount", 1f);
		}
	}

	/// <summary>
	/// Enables CC_HueSaturationValue on the main camera and writes static values into zhuangtai and
	/// MouseLookcc. If zhouyin_xjtarget is assigned, it also spawns zhouyin_xj there with this
	/// object's rotation and activates the matching zhouyin objects.
	/// </summary>
	public void  jiansu()
	{

		Camera.main.GetComponent<CC_HueSaturationValue> ().enabled = true;
		zhuangtai.shijianzanting_shadan = 0.25f;
		zhuangtai.zantingtime_shadan = 10f;
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = -1f;

		if (zhouyin_xjtarget) {
			Vector3 newangle = transform.rotation.eulerAngles;
			newangle = transform.rotation.eulerAngles;
			newangle += new Vector3 (0, 0, 0);
			cc.eulerAngles = newangle;
			Instantiate (zhouyin_xj, zhouyin_xjtarget.transform.position + new Vector3 (0, 0, 0), cc);

			zhouyin_zanting_xj.SetActive (true);
			// A fjwuqi of 4 picks zhouyin_zanting_qiliu1; any other value picks
			// zhouyin_zanting_qiliu. The unpicked object is left as it was.
			if (zhuangtai.fjwuqi != 4) {
				zhouyin_zanting_qiliu.SetActive (true);

			} else {
				zhouyin_zanting_qiliu1.SetActive (true);
			}
		}


	}

	/// <summary>
	/// Time accumulated toward the 6 threshold of the first death path. It is never reset, so once
	/// past 6 it stays past.
	/// </summary>
	float dietime;
		/// <summary>
		/// Scratch rotation rewritten before each Instantiate. Quaternion is a struct, so each
		/// spawn receives its own copy, and later writes do not turn earlier spawns.
		/// </summary>
		public Quaternion cc = new Quaternion();
	void Update ()
	{




		// Death handling and cleanup apply to kinds 10 and 11 only; any other kind goes straight
		// to the attack effects below.
		if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 10 || this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 11) {

			// When lianwang is false, death waits for life <= 0 and the die clip past 4 s.
			// Otherwise, life_host <= 0 starts the dissolve at once.
			if (!this.gameObject.GetComponent<ShadanCaozuo> ().lianwang) {
				// Until both conditions hold, control falls through to the attack effects. Once
				// they do, every frame returns before reaching them.
				if (this.gameObject.GetComponent<Animation> () ["die"].time > 4f && this.gameObject.GetComponent<ShadanHit> ().life <= 0f) {

					if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 10) {
						// Kind 10 counts real seconds, so the dissolve starts 6 s later; kind 11
						// counts ten times faster, so 6 is reached after 0.6 s.
						dietime += Time.deltaTime;
					} else if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 11) {
						dietime += Time.deltaTime * 10f;
					}
					if (dietime > 6f) {
						// The glow is hidden only after the die clip passes 4.2 s, even though the
						// dissolve may already be running.
						if (this.gameObject.GetComponent<Animation> () ["die"].time > 4.2f) {
							pofangcaizhi1.SetActive (false);
							pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
						}


						// Hide the shenti objects and show the shentidie ones each frame, so that
						// the swap holds while the dissolve runs.
						for (int i = 0; i < shenti.Length; i++) {
							shenti [i].SetActive (false);
						}
						for (int i = 0; i < shentidie.Length; i++) {
							shentidie [i].SetActive (true);
							// Lerping by deltaTime*0.6 each frame decays the value roughly as
							// e^(-0.6t) at any frame rate. From 1 it falls below 0.35 after about
							// 1.75 s and below 0.12 after about 3.5 s.
							shentidie [i].GetComponent<Renderer> ().material.SetFloat ("_DissolveAmount", Mathf.Lerp (shentidie [i].GetComponent<Renderer> ().material.GetFloat ("_DissolveAmount"), 0f, Time.deltaTime * 0.6f));
						}

						// Above 0.35 the particles are restarted whenever dietexiao1 has stopped;
						// below it, both are stopped.
						if (shentidie [0].GetComponent<Renderer> ().material.GetFloat ("_DissolveAmount") < 0.35f) {
							dietexiao1.GetComponent<ParticleSystem> ().Stop ();
							dietexiao2.GetComponent<ParticleSystem> ().Stop ();

						} else if (!dietexiao1.GetComponent<ParticleSystem> ().isPlaying) {
							dietexiao1.GetComponent<ParticleSystem> ().Play ();
							dietexiao2.GetComponent<ParticleSystem> ().Play ();
						}

						// Destroy lands about 1.8 s after the particles stop, using the decay
						// figures above.
						if (shentidie [0].GetComponent<Renderer> ().material.GetFloat ("_DissolveAmount") < 0.12f) {
							
							Destroy (this.gameObject);
						}

					}

					// Skips the attack effects so that no spawns or camera shakes happen while
					// dying.
					return;
				}


			} else if (this.gameObject.GetComponent<ShadanHit> ().life_host <= 0f) {

				// Runs every frame while life_host <= 0. The steps are the same as above, but
				// there is no dietime delay, so the dissolve begins immediately.
				if (this.gameObject.GetComponent<Animation> () ["die"].time > 4.2f) {
					pofangcaizhi1.SetActive (false);
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
				}


				for (int i = 0; i < shenti.Length; i++) {
					shenti [i].SetActive (false);
				}
				for (int i = 0; i < shentidie.Length; i++) {
					shentidie [i].SetActive (true);
					shentidie [i].GetComponent<Renderer> ().material.SetFloat ("_DissolveAmount", Mathf.Lerp (shentidie [i].GetComponent<Renderer> ().material.GetFloat ("_DissolveAmount"), 0f, Time.deltaTime * 0.6f));
				}

				if (shentidie [0].GetComponent<Renderer> ().material.GetFloat ("_DissolveAmount") < 0.35f) {
					dietexiao1.GetComponent<ParticleSystem> ().Stop ();
					dietexiao2.GetComponent<ParticleSystem> ().Stop ();

				} else if (!dietexiao1.GetComponent<ParticleSystem> ().isPlaying) {
					dietexiao1.GetComponent<ParticleSystem> ().Play ();
					dietexiao2.GetComponent<ParticleSystem> ().Play ();
				}

				if (shentidie [0].GetComponent<Renderer> ().material.GetFloat ("_DissolveAmount") < 0.12f) {
					Destroy (this.gameObject);
				}

				// Return here as well, so that attack effects stop once this death path begins.
				return;
			}





			// Outside the attack state, clear the glow and both attack2 debris objects, so nothing
			// lingers after an attack ends or is interrupted.
			if (this.gameObject.GetComponent<ShadanAnimation> ().state != ShadanAnimation.Hero_State.attack) {

				pofangcaizhi1.SetActive (false);
				pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
				gongji2_chentu.SetActive (false);
				gongji2_shitou.SetActive (false);
			
			} else {

				// Attacks 7 and enter001 are listed too, so this block leaves their glow alone and
				// their own case below manages it.
				if (this.gameObject.GetComponent<ShadanAttack> ().state != ShadanAttack.Hero_Attack.attack1
				    && this.gameObject.GetComponent<ShadanAttack> ().state != ShadanAttack.Hero_Attack.attack2
				    && this.gameObject.GetComponent<ShadanAttack> ().state != ShadanAttack.Hero_Attack.attack3
				    && this.gameObject.GetComponent<ShadanAttack> ().state != ShadanAttack.Hero_Attack.attack4
				    && this.gameObject.GetComponent<ShadanAttack> ().state != ShadanAttack.Hero_Attack.attack5
				    && this.gameObject.GetComponent<ShadanAttack> ().state != ShadanAttack.Hero_Attack.attack6
				    && this.gameObject.GetComponent<ShadanAttack> ().state != ShadanAttack.Hero_Attack.attack7
				    && this.gameObject.GetComponent<ShadanAttack> ().state != ShadanAttack.Hero_Attack.enter001) {

					pofangcaizhi1.SetActive (false);
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
				}

				// The attack2 debris objects stay on only during attack2; its case below switches
				// them frame by frame.
				if (this.gameObject.GetComponent<ShadanAttack> ().state != ShadanAttack.Hero_Attack.attack2) {
					gongji2_chentu.SetActive (false);
					gongji2_shitou.SetActive (false);

				}



			}

		}

		// Each case fades the glow in before a cut-off time and fires spawns in latched windows.
		// For example, at 60 fps the _Alpha lerp toward 0.2 with factor deltaTime*3 gives 0.01 on
		// the first frame and about 0.19 after one second.
		if (this.gameObject.GetComponent<ShadanAnimation> ().state == ShadanAnimation.Hero_State.attack) {
			switch (this.gameObject.GetComponent<ShadanAttack> ().state) {
			case ShadanAttack.Hero_Attack.attack1:

				if (this.gameObject.GetComponent<Animation> () ["attack01"].time < 0.7f) {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent<Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 3f));
					pofangcaizhi1.SetActive (true);
				} else {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
					pofangcaizhi1.SetActive (false);
				}


				// Exact boundary times (0.55 or 0.7) match neither this branch nor the reset
				// branch, so the latch keeps its value there.
				if (this.gameObject.GetComponent<Animation> () ["attack01"].time > 0.55f && this.gameObject.GetComponent<Animation> () ["attack01"].time < 0.7f
				    && !chufa) {
					chufa = true;
					Vector3 newangle = transform.rotation.eulerAngles;
					newangle += new Vector3 (-0, -0, -0);
					cc.eulerAngles = newangle;
					// The spawn sits 0.18 below youjiao_target, with the same rotation as this
					// object.
					Instantiate (gongji1, youjiao_target.transform.position + new Vector3 (0, -0.18f, 0), cc);

					Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 3.5f, 8f);

					shoubing_shake.Shake (this.gameObject, 2.2f, 0.95f);
				
				} else if (this.gameObject.GetComponent<Animation> () ["attack01"].time < 0.55f || this.gameObject.GetComponent<Animation> () ["attack01"].time > 0.7f) {
					chufa = false;
				}
				break;
			case ShadanAttack.Hero_Attack.attack2:

				if (this.gameObject.GetComponent<Animation> () ["attack02"].time < 2f) {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent<Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 3f));
					pofangcaizhi1.SetActive (true);
				} else {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
					pofangcaizhi1.SetActive (false);
				}


				if (this.gameObject.GetComponent<Animation> () ["attack02"].time > 1.2f && this.gameObject.GetComponent<Animation> () ["attack02"].time < 1.85f) {
					gongji2_chentu.SetActive (true);

				} else {

					gongji2_chentu.SetActive (false);
				}
				if (this.gameObject.GetComponent<Animation> () ["attack02"].time > 1.2f) {
					gongji2_shitou.SetActive (true);

				} else {

					gongji2_shitou.SetActive (false);
				}

				// Not latched: the camera shake is requested on every frame between 1.2 and 1.7.
				if (this.gameObject.GetComponent<Animation> () ["attack02"].time > 1.2f && this.gameObject.GetComponent<Animation> () ["attack02"].time < 1.7f) {
					Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 0.5f, 3f);
				
				}
			if (this.gameObject.GetComponent<Animation> () ["attack02"].time > 1.86f &&
				    this.gameObject.GetComponent<Animation> () ["attack02"].time < 2f
				    && !chufa) {
					chufa = true;
					Vector3 newangle = transform.rotation.eulerAngles;
					// The offset is added to the current Euler angles. For example, a facing of
					// (0,90,0) gives a spawn rotation of (38,116,132).
					newangle += new Vector3 (38, 26, 132);
					cc.eulerAngles = newangle;
					Instantiate (gongji2, gongji2target.transform.position + new Vector3 (0, 0, 0), cc);


					Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 3.5f, 8f);

					shoubing_shake.Shake (this.gameObject, 2.2f, 0.65f);
				
				} else if (this.gameObject.GetComponent<Animation> () ["attack02"].time < 1.86f || this.gameObject.GetComponent<Animation> () ["attack02"].time > 2f) {
					chufa = false;
				}
				break;
			case ShadanAttack.Hero_Attack.attack3:
				if (this.gameObject.GetComponent<Animation> () ["attack03"].time < 1.7f) {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent<Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 3f));
					pofangcaizhi1.SetActive (true);
				} else {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
					pofangcaizhi1.SetActive (false);
				}

				// One latched window fires two spawns: gongji2 at gongji2target and gongji3 in
				// front of this object.
				if (this.gameObject.GetComponent<Animation> () ["attack03"].time > 1.25f && this.gameObject.GetComponent<Animation> () ["attack03"].time < 1.4f
				    && !chufa) {
					chufa = true;
					Vector3 newangle = transform.rotation.eulerAngles;
					newangle += new Vector3 (38, 26, 132);
					cc.eulerAngles = newangle;
					Instantiate (gongji2, gongji2target.transform.position + new Vector3 (0, 0, 0), cc);


					Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 3.5f, 8f);

					newangle = transform.rotation.eulerAngles;
					newangle += new Vector3 (0, 0, 0);
					cc.eulerAngles = newangle;
					// The spawn point is 0.58 up and 4 units along transform.forward. For example,
					// at the origin facing +z it is (0,0.58,4).
					GameObject hzqt = Instantiate (gongji3, transform.position + new Vector3 (0, 0.58f, 0) + transform.forward * 4f, cc);
					// The spawned gongji3 must carry HouziQuantou whose guai refers to an object
					// that also carries HouziQuantou, because that second component's guai is set
					// to this object.
					hzqt.GetComponent<HouziQuantou> ().guai.GetComponent<HouziQuantou> ().guai = this.gameObject;

				
				} else if (this.gameObject.GetComponent<Animation> () ["attack03"].time < 1.25f || this.gameObject.GetComponent<Animation> () ["attack03"].time > 1.4f) {
					chufa = false;
				}
				break;






				// Three hits share one latch, which works because the gaps between the windows
				// clear it before the next window opens.
				case ShadanAttack.Hero_Attack.attack4:
				if (this.gameObject.GetComponent<Animation> () ["attack04"].time < 5f) {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent<Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 3f));
					pofangcaizhi1.SetActive (true);
				} else {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
					pofangcaizhi1.SetActive (false);
				}

				if (this.gameObject.GetComponent<Animation> () ["attack04"].time > 1.2f && this.gameObject.GetComponent<Animation> () ["attack04"].time < 1.4f
				    && !chufa) {
					chufa = true;
					Vector3 newangle = transform.rotation.eulerAngles;
					newangle += new Vector3 (8, 90, 188);
					cc.eulerAngles = newangle;
					Instantiate (gongji4_1, gongji4_1target.transform.position + new Vector3 (0, 0, 0), cc);

					// Shake strength depends on kind; a kind other than 10 or 11 spawns the effect
					// with no shake.
					if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 10) {
						Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 2.5f, 7f);
					} else if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 11) {
						Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 2f, 5f);
					}
				} else if (this.gameObject.GetComponent<Animation> () ["attack04"].time > 2.1f && this.gameObject.GetComponent<Animation> () ["attack04"].time < 2.3f
				    && !chufa) {
					chufa = true;
					Vector3 newangle = transform.rotation.eulerAngles;
					newangle += new Vector3 (9, -40, 0);
					cc.eulerAngles = newangle;
					Instantiate (gongji4_2, gongji4_2target.transform.position + new Vector3 (0, 0, 0), cc);
					if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 10) {
						Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 2.5f, 7f);
					} else if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 11) {
						Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 2f, 5f);
					}
				} else if (this.gameObject.GetComponent<Animation> () ["attack04"].time > 3.15f && this.gameObject.GetComponent<Animation> () ["attack04"].time < 3.3f
				    && !chufa) {
					chufa = true;
					Vector3 newangle = transform.rotation.eulerAngles;
					newangle = transform.rotation.eulerAngles;
					newangle += new Vector3 (0, 0, 0);
					cc.eulerAngles = newangle;
					Instantiate (gongji4_3, gongji4_3target.transform.position + new Vector3 (0, 0, 0), cc);
					if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 10) {
						Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 3.5f, 9f);
						// Only kind 10 also calls shoubing_shake on the third hit.
						shoubing_shake.Shake (this.gameObject, 2.9f, 0.95f);

					} else if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 11) {
						Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 2.5f, 7f);
					}
				} else if (this.gameObject.GetComponent<Animation> () ["attack04"].time < 1.2f || (this.gameObject.GetComponent<Animation> () ["attack04"].time > 1.4f && this.gameObject.GetComponent<Animation> () ["attack04"].time < 2.1f)
				           || (this.gameObject.GetComponent<Animation> () ["attack04"].time > 2.3f && this.gameObject.GetComponent<Animation> () ["attack04"].time < 3.15f) || this.gameObject.GetComponent<Animation> () ["attack04"].time > 3.3f) {
					// Any time in a gap clears the latch, and exact boundary values leave it
					// unchanged.
					chufa = false;
				}
				break;







				case ShadanAttack.Hero_Attack.attack5:
				if (this.gameObject.GetComponent<Animation> () ["attack05"].time < 5f) {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent<Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 3f));
					pofangcaizhi1.SetActive (true);
				} else {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
					pofangcaizhi1.SetActive (false);
				}
				// A single hit between 3 and 3.2 spawns nuhou at nuhoutarget.
				if (this.gameObject.GetComponent<Animation> () ["attack05"].time > 3f && this.gameObject.GetComponent<Animation> () ["attack05"].time < 3.2f
				    && !chufa) {
					chufa = true;
					Vector3 newangle = transform.rotation.eulerAngles;
					newangle = transform.rotation.eulerAngles;
					newangle += new Vector3 (-0, -0, -0);
					cc.eulerAngles = newangle;
					Instantiate (nuhou, nuhoutarget.transform.position + new Vector3 (0, 0, 0), cc);

					Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 4.3f, 6f);
				
				
				
					shoubing_shake.Shake (this.gameObject, 4.5f, 0.95f);
				} else if (this.gameObject.GetComponent<Animation> () ["attack05"].time < 3f || this.gameObject.GetComponent<Animation> () ["attack05"].time > 3.2f) {
					chufa = false;
				}
				break;







				case ShadanAttack.Hero_Attack.attack6:
				if (this.gameObject.GetComponent<Animation> () ["attack06"].time < 4f) {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent<Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 3f));
					pofangcaizhi1.SetActive (true);
				} else {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
					pofangcaizhi1.SetActive (false);
				}
				if (this.gameObject.GetComponent<Animation> () ["attack06"].time > 1.58f && this.gameObject.GetComponent<Animation> () ["attack06"].time < 1.8f
				    && !chufa) {
					chufa = true;
					Vector3 newangle = transform.rotation.eulerAngles;
					newangle = transform.rotation.eulerAngles;
					newangle += new Vector3 (-0, -0, -0);
					cc.eulerAngles = newangle;
					// Uses the gongji4_3 prefab but spawns it at gongji6target.
					Instantiate (gongji4_3, gongji6target.transform.position + new Vector3 (0, 0, 0), cc);

					Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 3.5f, 9f);
				
				
				
					shoubing_shake.Shake (this.gameObject, 2.9f, 0.95f);
				
				
				
				} else if (this.gameObject.GetComponent<Animation> () ["attack06"].time < 1.58f || this.gameObject.GetComponent<Animation> () ["attack06"].time > 1.8f) {
					chufa = false;
				}
				break;





				case ShadanAttack.Hero_Attack.attack7:
				// The glow cut-off reads the attack07_1 clip, not a clip named after the state.
				if (this.gameObject.GetComponent<Animation> () ["attack07_1"].time < 6.8f) {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent<Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 3f));
					pofangcaizhi1.SetActive (true);
				} else {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
					pofangcaizhi1.SetActive (false);
				}

				if (this.gameObject.GetComponent<Animation> () ["attack07_1"].time > 0.7f && this.gameObject.GetComponent<Animation> () ["attack07_1"].time < 0.85f
				    && !chufa) {
					chufa = true;
					Vector3 newangle = transform.rotation.eulerAngles;
					newangle = transform.rotation.eulerAngles;
					newangle += new Vector3 (-0, -0, -0);
					cc.eulerAngles = newangle;
					Instantiate (gongji4_3, gongji4_3target.transform.position + new Vector3 (0, 0, 0), cc);
					
					if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 10) {
						Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 2.5f, 8f);
					} else if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 11) {
						Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 1.8f, 5f);
					}
				} else if (this.gameObject.GetComponent<Animation> () ["attack07_1"].time > 1.55f && this.gameObject.GetComponent<Animation> () ["attack07_1"].time < 1.7f
				           && !chufa) {
					chufa = true;
					Vector3 newangle = transform.rotation.eulerAngles;
					// The second hit turns the spawn 90 degrees in yaw. Kind 10 spawns gongji1 and
					// kind 11 spawns gongji4_3; any other kind sets the latch and spawns nothing.
					newangle += new Vector3 (0, 90, 0);
					cc.eulerAngles = newangle;
					if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 10) {
						Instantiate (gongji1, gongji4_3target.transform.position + new Vector3 (0, 0, 0), cc);
					} else if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 11) {
						Instantiate (gongji4_3, gongji4_3target.transform.position + new Vector3 (0, 0, 0), cc);
						
					}
					
					if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 10) {
						Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 2.5f, 8f);
					} else if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 11) {
						Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 1.8f, 5f);
					}
				} else if (this.gameObject.GetComponent<Animation> () ["attack07_1"].time > 3.45f && this.gameObject.GetComponent<Animation> () ["attack07_1"].time < 3.55f
				           && !chufa) {
					chufa = true;
					Vector3 newangle = transform.rotation.eulerAngles;
					// The third hit turns the spawn 180 degrees in yaw.
					newangle += new Vector3 (0, 180, 0);
					cc.eulerAngles = newangle;
					
					Instantiate (gongji4_3, gongji4_3target.transform.position + new Vector3 (0, 0, 0), cc);
					if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 10) {
						Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 3.5f, 9f);
						shoubing_shake.Shake (this.gameObject, 2.9f, 0.95f);
						
					} else if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 11) {
						Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 2.5f, 6f);
					}
				} else if (this.gameObject.GetComponent<Animation> () ["attack07_1"].time > 3.75f && this.gameObject.GetComponent<Animation> () ["attack07_1"].time < 3.85f
				           && !chufa && this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 10) {
					// This window exists for kind 10 only. For kind 11, no branch matches between
					// 3.75 and 3.85, so the latch stays false from the preceding gap.
					chufa = true;
					Vector3 newangle = transform.rotation.eulerAngles;
					newangle = transform.rotation.eulerAngles;
					newangle += new Vector3 (-0, -0, -0);
					cc.eulerAngles = newangle;
					Instantiate (gongji7big, gongji4_3target.transform.position + new Vector3 (0, 0, 0), cc);
					
					Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 2.5f, 8f);
				} else if (this.gameObject.GetComponent<Animation> () ["attack07_1"].time < 0.7f || (this.gameObject.GetComponent<Animation> () ["attack07_1"].time > 0.85f && this.gameObject.GetComponent<Animation> () ["attack07_1"].time < 1.55f)
				           || (this.gameObject.GetComponent<Animation> () ["attack07_1"].time > 1.7f && this.gameObject.GetComponent<Animation> () ["attack07_1"].time < 3.45f) || (this.gameObject.GetComponent<Animation> () ["attack07_1"].time > 3.55f && this.gameObject.GetComponent<Animation> () ["attack07_1"].time < 3.75f) || this.gameObject.GetComponent<Animation> () ["attack07_1"].time > 3.85f) {
					chufa = false;
				}
				break;



				case ShadanAttack.Hero_Attack.enter001:
				if (this.gameObject.GetComponent<Animation> () ["enter001"].time < 5f) {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent<Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 3f));
					pofangcaizhi1.SetActive (true);
				} else {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
					pofangcaizhi1.SetActive (false);
				}
				if (this.gameObject.GetComponent<Animation> () ["enter001"].time > 1.5f && this.gameObject.GetComponent<Animation> () ["enter001"].time < 1.69f
				    && !chufa) {
					chufa = true;
					Vector3 newangle = transform.rotation.eulerAngles;
					newangle = transform.rotation.eulerAngles;
					newangle += new Vector3 (-0, -0, -0);
					cc.eulerAngles = newangle;
					// The spawn is moved 2 units back along this object's forward direction from
					// gongji4_3target.
					Instantiate (gongji4_3, gongji4_3target.transform.position + new Vector3 (0, 0, 0) - transform.forward * 2f, cc);
					
					Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 2.5f, 7f);
				} else if (this.gameObject.GetComponent<Animation> () ["enter001"].time < 1.5f || this.gameObject.GetComponent<Animation> () ["enter001"].time > 1.69f) {
					chufa = false;
				}
				break;
			}
		} else if (this.gameObject.GetComponent<ShadanAnimation> ().state == ShadanAnimation.Hero_State.runqian) {
		

			// Two footfall windows per walk clip: the first spawns run_walk 0.3 below
			// youjiao_target, the second 0.3 below zuojiao_target.
			if (this.gameObject.GetComponent<Animation> () ["walk"].time > 0.05f 
				&& this.gameObject.GetComponent<Animation> () ["walk"].time < 0.25f
				    && !chufa) {
				chufa = true;
				Vector3 newangle = transform.rotation.eulerAngles;
				newangle += new Vector3 (-0, -0, -0);
				cc.eulerAngles = newangle;
				Instantiate (run_walk, youjiao_target.transform.position + new Vector3 (0, -0.3f, 0), cc);
				if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 10) {
					// Only kind 10 shakes the camera on footfalls.
					Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 1.5f, 2.5f);
				
				}
			
				
				
				
			} else if (this.gameObject.GetComponent<Animation> () ["walk"].time > 1.05f 
				&& this.gameObject.GetComponent<Animation> () ["walk"].time < 1.25f
				           && !chufa) {
				chufa = true;
				Vector3 newangle = transform.rotation.eulerAngles;
				newangle += new Vector3 (-0, -0, -0);
				cc.eulerAngles = newangle;
				Instantiate (run_walk, zuojiao_target.transform.position + new Vector3 (0, -0.3f, 0), cc);
				if (this.gameObject.GetComponent<ShadanCaozuo> ().zhonglei == 10) {
					Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject, 1.5f, 2.5f);
				}
					
				
			} else if (this.gameObject.GetComponent<Animation> () ["walk"].time < 0.05f || (this.gameObject.GetComponent<Animation> () ["walk"].time > 0.25f 
				&& this.gameObject.GetComponent<Animation> () ["walk"].time < 1.05f) || this.gameObject.GetComponent<Animation> () ["walk"].time > 1.25f) {
				// Clears the latch in the gaps so each footfall window fires once per pass.
				chufa = false;
			}
		
		
		
		
		
		}


	}
}
