/*
 * Drives a character's per-frame visual effects from the state held by its sibling components
 * TufuAnimation, TufuAttack, TufuCaozuo and TufuHit. Each frame it reads the current time of a
 * named clip in the legacy Animation component. Inside fixed time windows it spawns effect
 * prefabs, shakes the main camera and switches particle or blood objects on and off. It also fades
 * the _Alpha float of the pofangcaizhi1 material. A single latch, chufa, is shared by every
 * window, so each window spawns once per pass through the clip. The reusable quaternion cc carries
 * the spawn rotation into each Instantiate call.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TufuEffect:MonoBehaviour{
	/// <summary>
	/// Scene or prefab references set in the Inspector. Update uses them without null checks,
	/// except chishi and the Start fallback for xueji3. pofangcaizhi1 must carry a Renderer whose
	/// material has an _Alpha float. The *target objects give spawn positions: zuojiao_target and
	/// youjiao_target for footsteps, and the others for attack effects.
	/// </summary>
	public GameObject pofangcaizhi1, run_walk, zuojiao_target, youjiao_target;
	public GameObject gongji1, gongji1target, gongji1_2target, zadi_big, zadi, zadi_small;
	public GameObject jianqi;
	public GameObject gongji2, gongji2target;
	public GameObject penxue, penxue1;
	public GameObject gongji8_1, gongji8_1target, gongji8_2target;
	public GameObject xueji3, chishi;
	/// <summary>
	/// One-shot latch for the spawn windows. A window fires only while this is false, and firing
	/// sets it true. It goes back to false only on a frame whose clip time lies in a gap outside
	/// every window of the active branch. Because it is shared, it carries over when the branch
	/// changes.
	/// </summary>
	bool chufa = false;
	/// <summary>
	/// Spawn rotation reused by every Instantiate. Only its eulerAngles are assigned, and that
	/// assignment replaces all four components, so nothing from an earlier spawn leaks through.
	/// </summary>
	Quaternion cc;
	// Use this for initialization
	void Start(){
		// Fallback lookup by object name. GameObject.Find returns null when no active object has
		// that name, and Update later calls GetComponent<xueji1> on this reference during the
		// jiaohu attack.
		if (xueji3 == null) {
			xueji3 = GameObject.Find ("xueji1");
		} 
	}
	
	// Update is called once per frame
	void Update(){

		// This cleanup runs only for characters whose TufuCaozuo.zhonglei is 1, and it runs before
		// the state switch further down. Outside an attack, the overlay is kept only while running
		// with runqiankuai; every other non-attack state zeroes and hides it. The blood objects
		// and the chishi particles are shut off in every non-attack state.
		if (gameObject.GetComponent<TufuCaozuo> ().zhonglei == 1) {
			if(gameObject.GetComponent<TufuAnimation>().state != TufuAnimation.Hero_State.attack){
				if(gameObject.GetComponent<TufuAnimation>().state != TufuAnimation.Hero_State.runqiankuai){
					pofangcaizhi1.SetActive (false);
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
				}
				else{
					// Exponential fade toward 0.2 with t = deltaTime * 2. At 60 fps t is about
					// 0.033, so alpha goes 0 → 0.0067 on the first frame. After one second about
					// 13% of the gap remains, giving alpha ≈ 0.174. When the static
					// zhuangtai.shijianzanting is not 1, alpha is held at 0 but the object stays
					// active.
					if (zhuangtai.shijianzanting == 1f) {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent<Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 2));
					}
					else {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
					}
					pofangcaizhi1.SetActive (true);
				}
				penxue.SetActive (false);
				penxue1.SetActive (false);
				// The Unity object bool test is false both for an unassigned reference and for a
				// destroyed one. Stop is called only while the particles are playing, so repeat
				// calls on later frames are avoided.
				if(chishi){
					if(chishi.GetComponent<ParticleSystem>().isPlaying){
						chishi.GetComponent<ParticleSystem>().Stop();
					}
				}
			}
			else{
				// During an attack, each cleanup applies only when a different attack is active.
				// This lets jiaohu and attack7 keep their own effects running.
				if (gameObject.GetComponent<TufuAttack>().state != TufuAttack.Hero_Attack.jiaohu) {
					penxue.SetActive (false);
					penxue1.SetActive (false);
				}
				// The overlay is hidden here only in attack states the switch below does not
				// drive; the attacks it drives fade it in themselves.
				TufuAttack.Hero_Attack gj = gameObject.GetComponent<TufuAttack>().state;
				if (gj != TufuAttack.Hero_Attack.attack1 && gj != TufuAttack.Hero_Attack.attack2 && gj != TufuAttack.Hero_Attack.attack3 && gj != TufuAttack.Hero_Attack.attack4 && gj != TufuAttack.Hero_Attack.attack5 && gj != TufuAttack.Hero_Attack.fangfan && gj != TufuAttack.Hero_Attack.attack7 && gj != TufuAttack.Hero_Attack.attack8 && gj != TufuAttack.Hero_Attack.jiaohu) {
					pofangcaizhi1.SetActive (false);
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
				}
				if (gameObject.GetComponent<TufuAttack>().state != TufuAttack.Hero_Attack.attack7) {
					if(chishi){
						if(chishi.GetComponent<ParticleSystem>().isPlaying){
							chishi.GetComponent<ParticleSystem>().Stop();
						}
					}
				}
			}
		}
		// Only one branch of this chain runs per frame. Attack comes first, so its clip windows
		// take precedence even while a walk clip is still playing.
		if (gameObject.GetComponent<TufuAnimation> ().state == TufuAnimation.Hero_State.attack) {
			switch (gameObject.GetComponent<TufuAttack>().state) {
			case TufuAttack.Hero_Attack.attack1:
				// The overlay fades in for the first 5 seconds of clip gongji01. After that it is
				// zeroed and hidden. Every attack case repeats this pattern with its own cutoff.
				if (gameObject.GetComponent<Animation> ()["gongji01"].time < 5f) {
					if (zhuangtai.shijianzanting == 1f) {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent<Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 2));
					}
					else {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
					}
					pofangcaizhi1.SetActive (true);
				} else {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0);
					pofangcaizhi1.SetActive (false);
				}
				// Each window is about 0.15 s wide and usually spans several frames. Traced at
				// 1.16, 1.20 and 1.31 s: the first frame spawns and latches, the second is skipped
				// because chufa is true, and the third falls in the 1.3–1.83 gap and clears the
				// latch. A time exactly on a boundary such as 1.15 matches no condition and leaves
				// chufa unchanged.
				if (gameObject.GetComponent<Animation> ()["gongji01"].time > 1.15f && gameObject.GetComponent<Animation> ()["gongji01"].time < 1.3f && !chufa) {
					chufa = true;
					// The spawn rotation is the character's own Euler angles plus a fixed offset,
					// so the slash effect turns with the character's facing.
					var qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (-124, 100, 70);
					cc.eulerAngles = qqq;
					Instantiate (gongji1, gongji1target.transform.position + new Vector3 (0, 0, 0), cc);
				} else if (gameObject.GetComponent<Animation> ()["gongji01"].time > 1.83f && gameObject.GetComponent<Animation> ()["gongji01"].time < 1.98f && !chufa) {
					chufa = true;
					var qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (60, 100, 70);
					cc.eulerAngles = qqq;
					Instantiate (gongji1, gongji1_2target.transform.position + new Vector3 (0, 0, 0), cc);
				} else if (gameObject.GetComponent<Animation> ()["gongji01"].time > 3.99f && gameObject.GetComponent<Animation> ()["gongji01"].time < 4.15f && !chufa) {
					chufa = true;
					var qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (0, 0, 0);
					cc.eulerAngles = qqq;
					// The ground impact is placed 2 units ahead of the character along its forward
					// axis, with the character's unmodified rotation.
					Instantiate (zadi, transform.position + new Vector3 (0, 0, 0) + transform.forward * 2.0f, cc);
					Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 2.58f, 8);
				} else if (gameObject.GetComponent<Animation> ()["gongji01"].time < 1.15f
					|| (gameObject.GetComponent<Animation> ()["gongji01"].time > 1.3f && gameObject.GetComponent<Animation> ()["gongji01"].time < 1.83f)
					|| (gameObject.GetComponent<Animation> ()["gongji01"].time > 1.98f && gameObject.GetComponent<Animation> ()["gongji01"].time < 3.99f)
					|| gameObject.GetComponent<Animation> ()["gongji01"].time > 4.15f) {
					// This clears the latch in the gaps between windows, so the next window can
					// fire.
					chufa = false;
				}
				break;
			case TufuAttack.Hero_Attack.attack2:
				if (gameObject.GetComponent<Animation> ()["gongji02"].time < 5.8f) {
					if (zhuangtai.shijianzanting == 1f) {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent<Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 2));
					}
					else {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
					}
					pofangcaizhi1.SetActive (true);
				}
				else {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0);
					pofangcaizhi1.SetActive (false);
				}
				// Clip gongji02 has five spawn windows, in this order: two slashes at
				// gongji1target and gongji1_2target, two zadi impacts, and a final zadi_big.
				if (gameObject.GetComponent<Animation> ()["gongji02"].time > 1.85f && gameObject.GetComponent<Animation> ()["gongji02"].time < 2f && !chufa) {
					chufa = true;
					var qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (-124, 100, 70);
					cc.eulerAngles = qqq;
					Instantiate (gongji1, gongji1target.transform.position + new Vector3 (0, 0, 0), cc);
				} else if (gameObject.GetComponent<Animation> ()["gongji02"].time > 2.5f && gameObject.GetComponent<Animation> ()["gongji02"].time < 2.7f && !chufa) {
					chufa = true;
					var qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (60, 100, 70);
					cc.eulerAngles = qqq;
					Instantiate (gongji1, gongji1_2target.transform.position + new Vector3 (0, 0, 0), cc);
				} else if (gameObject.GetComponent<Animation> ()["gongji02"].time > 3.35f && gameObject.GetComponent<Animation> ()["gongji02"].time < 3.5f && !chufa) {
					chufa = true;
					var qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (0, 0, 0);
					cc.eulerAngles = qqq;
					Instantiate (zadi, transform.position + new Vector3 (0, 0, 0) + transform.forward * 2.0f, cc);
					Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 1.8f, 6);
				} else if (gameObject.GetComponent<Animation> ()["gongji02"].time > 3.95f && gameObject.GetComponent<Animation> ()["gongji02"].time < 4.1f && !chufa) {
					chufa = true;
					var qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (0, 0, 0);
					cc.eulerAngles = qqq;
					Instantiate (zadi, transform.position + new Vector3 (0, 0, 0) + transform.forward * 2.0f, cc);
					Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 1.8f, 6);
				} else if (gameObject.GetComponent<Animation> ()["gongji02"].time > 5.1f && gameObject.GetComponent<Animation> ()["gongji02"].time < 5.25f && !chufa) {
					chufa = true;
					var qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (0, 0, 0);
					cc.eulerAngles = qqq;
					// The big impact sits slightly further ahead (2.18 units) and gets a stronger
					// shake than the two zadi hits before it.
					Instantiate (zadi_big, transform.position + new Vector3 (0, 0, 0) + transform.forward * 2.18f, cc);
					Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 2.5f, 8);
				} else if (gameObject.GetComponent<Animation> ()["gongji02"].time < 1.85f
					|| (gameObject.GetComponent<Animation> ()["gongji02"].time > 2f && gameObject.GetComponent<Animation> ()["gongji02"].time < 2.5f)
					|| (gameObject.GetComponent<Animation> ()["gongji02"].time > 2.7f && gameObject.GetComponent<Animation> ()["gongji02"].time < 3.35f)
					|| (gameObject.GetComponent<Animation> ()["gongji02"].time > 3.5f && gameObject.GetComponent<Animation> ()["gongji02"].time < 3.95f)
					|| (gameObject.GetComponent<Animation> ()["gongji02"].time > 4.1f && gameObject.GetComponent<Animation> ()["gongji02"].time < 5.1f)
					|| gameObject.GetComponent<Animation> ()["gongji02"].time > 5.25f) {
					chufa = false;
				}
				break;
			case TufuAttack.Hero_Attack.attack3:
				if (gameObject.GetComponent<Animation> ()["gongji03"].time < 2.58f) {
					if (zhuangtai.shijianzanting == 1f) {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent<Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 2));
					}
					else {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
					}
					pofangcaizhi1.SetActive (true);
				} else {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0);
					pofangcaizhi1.SetActive (false);
				}
				// In clip gongji03, a small impact spawns just in front of the character (0.18
				// units forward), then a slash spawns 0.4 units below gongji1target.
				if (gameObject.GetComponent<Animation> ()["gongji03"].time > 0.98f && gameObject.GetComponent<Animation> ()["gongji03"].time < 1.15f && !chufa) {
					chufa = true;
					var qqq = transform.rotation.eulerAngles;
					qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (0, 0, 0);
					cc.eulerAngles = qqq;
					Instantiate (zadi_small, transform.position + new Vector3 (0, 0, 0) + transform.forward * 0.18f, cc);
				} else if (gameObject.GetComponent<Animation> ()["gongji03"].time > 1.5f && gameObject.GetComponent<Animation> ()["gongji03"].time < 1.58f && !chufa) {
					chufa = true;
					var qqq = transform.rotation.eulerAngles;
					qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (0, 0, 0);
					cc.eulerAngles = qqq;
				} else if (gameObject.GetComponent<Animation> ()["gongji03"].time > 1.63f && gameObject.GetComponent<Animation> ()["gongji03"].time < 1.8f && !chufa) {
					chufa = true;
					var qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (-124, 100, 70);
					cc.eulerAngles = qqq;
					// This is the same slash rotation used in attack1, lowered by 0.4 on the world
					// y axis.
					Instantiate (gongji1, gongji1target.transform.position + new Vector3 (0, -0.4f, 0), cc);
				} else if (gameObject.GetComponent<Animation> ()["gongji03"].time < 0.98f
					|| (gameObject.GetComponent<Animation> ()["gongji03"].time > 1.15f && gameObject.GetComponent<Animation> ()["gongji03"].time < 1.5f)
					|| (gameObject.GetComponent<Animation> ()["gongji03"].time > 1.58f && gameObject.GetComponent<Animation> ()["gongji03"].time < 1.63f)
					|| gameObject.GetComponent<Animation> ()["gongji03"].time > 1.8f) {
					chufa = false;
				}
				break;
			case TufuAttack.Hero_Attack.attack4:
				if (gameObject.GetComponent<Animation> ()["gongji04"].time < 4.08f) {
					if (zhuangtai.shijianzanting == 1f) {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent<Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 2));
					}
					else {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
					}
					pofangcaizhi1.SetActive (true);
				} else {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0);
					pofangcaizhi1.SetActive (false);
				}
				// The jianqi projectile spawns 1.18 units above the character's pivot, once per
				// pass through the 2.1–2.25 s window of gongji04.
				if (gameObject.GetComponent<Animation> ()["gongji04"].time > 2.1f && gameObject.GetComponent<Animation> ()["gongji04"].time < 2.25f && !chufa) {
					chufa = true;
					var qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (0, 0, 90);
					cc.eulerAngles = qqq;
					var gj = Instantiate (jianqi, transform.position + new Vector3 (0, 1.18f, 0), cc);
					// The spawned object's HouziQuantou component receives this character as its
					// guai before any aiming happens.
					gj.GetComponent<HouziQuantou> ().guai = gameObject;
					// LookAt points the projectile at the TufuCaozuo target. The next line keeps
					// only the pitch from that result, lowered by 5 degrees. Yaw and roll are
					// replaced with the character's yaw and its roll plus 90. The net effect is
					// that the projectile aims up or down at the target but follows the
					// character's heading.
					gj.transform.LookAt (gameObject.GetComponent<TufuCaozuo> ().target);
					gj.transform.eulerAngles = new Vector3 (gj.transform.eulerAngles.x - 5, qqq.y, qqq.z);
				} else if (gameObject.GetComponent<Animation> ()["gongji04"].time < 2.1f || gameObject.GetComponent<Animation> ()["gongji04"].time > 2.25f) {
					chufa = false;
				}
				break;
			case TufuAttack.Hero_Attack.attack5:
				if (gameObject.GetComponent<Animation> ()["gongji05"].time < 3.8f) {
					if (zhuangtai.shijianzanting == 1f) {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent<Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 2));
					}
					else {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
					}
					pofangcaizhi1.SetActive (true);
				} else {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0);
					pofangcaizhi1.SetActive (false);
				}
				// Clip gongji05 spawns in this order: a small impact, a big impact 0.18 units
				// forward with a strong shake, then a zadi impact 2 units forward.
				if (gameObject.GetComponent<Animation> ()["gongji05"].time > 1f && gameObject.GetComponent<Animation> ()["gongji05"].time < 1.2f && !chufa) {
					chufa = true;
					var qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (0, 0, 0);
					cc.eulerAngles = qqq;
					Instantiate (zadi_small, transform.position + new Vector3 (0, 0, 0) + transform.forward * 0.18f, cc);
				} else if (gameObject.GetComponent<Animation> ()["gongji05"].time > 1.66f && gameObject.GetComponent<Animation> ()["gongji05"].time < 1.85f && !chufa) {
					chufa = true;
					var qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (0, 0, 0);
					cc.eulerAngles = qqq;
					Instantiate (zadi_big, transform.position + new Vector3 (0, 0, 0) + transform.forward * 0.18f, cc);
					Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 2.5f, 8);
				} else if (gameObject.GetComponent<Animation> ()["gongji05"].time > 2.88f && gameObject.GetComponent<Animation> ()["gongji05"].time < 3.05f && !chufa) {
					chufa = true;
					var qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (0, 0, 0);
					cc.eulerAngles = qqq;
					Instantiate (zadi, transform.position + new Vector3 (0, 0, 0) + transform.forward * 2.0f, cc);
					Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 1.8f, 6);
				} else if (gameObject.GetComponent<Animation> ()["gongji05"].time < 1f
					|| (gameObject.GetComponent<Animation> ()["gongji05"].time > 1.2f && gameObject.GetComponent<Animation> ()["gongji05"].time < 1.66f)
					|| (gameObject.GetComponent<Animation> ()["gongji05"].time > 1.85f && gameObject.GetComponent<Animation> ()["gongji05"].time < 2.88f)
					|| gameObject.GetComponent<Animation> ()["gongji05"].time > 3.05f) {
					chufa = false;
				}
				break;
			case TufuAttack.Hero_Attack.fangfan:
				if (gameObject.GetComponent<Animation> ()["gongji06"].time < 5f) {
					if (zhuangtai.shijianzanting == 1f) {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent<Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 2));
					}
					else {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
					}
					pofangcaizhi1.SetActive (true);
				} else {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0);
					pofangcaizhi1.SetActive (false);
				}
				// The guarding attack has a single window. It spawns the same second slash as
				// attack1 at gongji1_2target.
				if (gameObject.GetComponent<Animation> ()["gongji06"].time > 1.05f && gameObject.GetComponent<Animation> ()["gongji06"].time < 1.2f && !chufa) {
					chufa = true;
					var qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (60, 100, 70);
					cc.eulerAngles = qqq;
					Instantiate (gongji1, gongji1_2target.transform.position + new Vector3 (0, 0, 0), cc);
				} else if (gameObject.GetComponent<Animation> ()["gongji06"].time < 1.05f
					|| gameObject.GetComponent<Animation> ()["gongji06"].time > 1.2f) {
					chufa = false;
				}
				break;
			case TufuAttack.Hero_Attack.attack7:
				// The overlay stays up for the first 15.08 seconds of gongji07, the longest cutoff
				// of any attack.
				if (gameObject.GetComponent<Animation> ()["gongji07"].time < 15.08f) {
					if (zhuangtai.shijianzanting == 1f) {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent<Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 2));
					}
					else {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
					}
					pofangcaizhi1.SetActive (true);
				} else {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0);
					pofangcaizhi1.SetActive (false);
				}
				// This window has no latch: it acts on every frame between 1.2 and 4.58 s. Life
				// rises by deltaTime * 380 per frame, about 6.3 at 60 fps and about 1284 over the
				// full 3.38 s. The rise is gated by a check against 1680 made before the addition,
				// so the last frame can push life past 1680 by one increment. The chishi particles
				// play inside the window and are stopped outside it.
				if (gameObject.GetComponent<Animation> ()["gongji07"].time > 1.2f && gameObject.GetComponent<Animation> ()["gongji07"].time < 4.58f) {
						if (gameObject.GetComponent<TufuHit> ().life < 168f*10f) {
							gameObject.GetComponent<TufuHit> ().life += Time.deltaTime * 38*10;
						}
						if(chishi){
							if(!chishi.GetComponent<ParticleSystem>().isPlaying){
								chishi.GetComponent<ParticleSystem>().Play();
							}
						}
				}
				else{
					if(chishi){
						if(chishi.GetComponent<ParticleSystem>().isPlaying){
							chishi.GetComponent<ParticleSystem>().Stop();
						}
					}
				}
				break;
			case TufuAttack.Hero_Attack.attack8:
				// In this attack state only the overlay is driven, timed by clip gongji08_shibai.
				// No effects are spawned.
				if (gameObject.GetComponent<Animation> ()["gongji08_shibai"].time < 5.08f) {
					if (zhuangtai.shijianzanting == 1f) {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent<Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 2));
					}
					else {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
					}
					pofangcaizhi1.SetActive (true);
				} else {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0);
					pofangcaizhi1.SetActive (false);
				}
				break;
			case TufuAttack.Hero_Attack.jiaohu:
				if (gameObject.GetComponent<Animation> ()["gongji08"].time < 5.08f) {
					if (zhuangtai.shijianzanting == 1f) {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent<Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 2));
					}
					else {
						pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
					}
					pofangcaizhi1.SetActive (true);
				} else {
					pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0);
					pofangcaizhi1.SetActive (false);
				}
				// The two blood objects hand over one to the other. penxue1 is on from 2.18 to
				// 2.58 s and penxue from 2.58 to 4.58 s. At exactly 2.58 both conditions fail, so
				// both are off for that frame.
				if (gameObject.GetComponent<Animation> ()["gongji08"].time > 2.58f && gameObject.GetComponent<Animation> ()["gongji08"].time < 4.58f) {
					penxue.SetActive (true);
				}
				else{
					penxue.SetActive (false);
				}
				if (gameObject.GetComponent<Animation> ()["gongji08"].time > 2.18f && gameObject.GetComponent<Animation> ()["gongji08"].time < 2.58f) {
					penxue1.SetActive (true);
				}
				else{
					penxue1.SetActive (false);
				}
				// The first gongji8_1 effect spawns at gongji8_1target, rolled by -215 degrees
				// relative to the character.
				if (gameObject.GetComponent<Animation> ()["gongji08"].time > 2.05f && gameObject.GetComponent<Animation> ()["gongji08"].time < 2.25f && !chufa) {
					chufa = true;
					var qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (0, 0, -215);
					cc.eulerAngles = qqq;
					Instantiate (gongji8_1, gongji8_1target.transform.position + new Vector3 (0, 0, 0), cc);
				} else if (gameObject.GetComponent<Animation> ()["gongji08"].time > 2.65f && gameObject.GetComponent<Animation> ()["gongji08"].time < 2.85f && !chufa) {
					chufa = true;
					var qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (0, 0, 166);
					cc.eulerAngles = qqq;
					Instantiate (gongji8_1, gongji8_2target.transform.position + new Vector3 (0, 0, 0), cc);
					qqq = transform.rotation.eulerAngles;
					qqq += new Vector3 (0, 0, -166);
					cc.eulerAngles = qqq;
					xueji3.GetComponent<xueji1> ().chuxue_tufu(gongji8_2target);
				} else if (gameObject.GetComponent<Animation> ()["gongji08"].time < 2.05f
					|| (gameObject.GetComponent<Animation> ()["gongji08"].time > 2.25f && gameObject.GetComponent<Animation> ()["gongji08"].time < 2.65f)
					|| gameObject.GetComponent<Animation> ()["gongji08"].time > 2.85f) {
					chufa = false;
				}
				break;
			}
		}else if (gameObject.GetComponent<TufuAnimation> ().state == TufuAnimation.Hero_State.runqian 
			|| gameObject.GetComponent<Animation> ().IsPlaying ("zouqian")) {
			// The left-foot puff fires at 0.15–0.3 s and the right-foot puff at 1.1–1.3 s.
			// run_walk spawns 0.6 units below the foot marker, near the ground.
			if (gameObject.GetComponent<Animation> () ["zouqian"].time > 0.15f && gameObject.GetComponent<Animation> () ["zouqian"].time < 0.3f && !chufa) {
				chufa = true;
				var qqq = transform.rotation.eulerAngles;
				qqq += new Vector3 (0, 0, 0);
				cc.eulerAngles = qqq;
				Instantiate (run_walk, zuojiao_target.transform.position + new Vector3 (0, -0.6f, 0), cc);
				if(gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.runqian){
					Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 1.1f, 1.15f);
				}
			} else if (gameObject.GetComponent<Animation> () ["zouqian"].time > 1.1f && gameObject.GetComponent<Animation> () ["zouqian"].time < 1.3f && !chufa) {
				chufa = true;
				var qqq = transform.rotation.eulerAngles;
				qqq += new Vector3 (0, 0, 0);
				cc.eulerAngles = qqq;
				Instantiate (run_walk, youjiao_target.transform.position + new Vector3 (0, -0.6f, 0), cc);
				if(gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.runqian){
					Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 1.1f, 1.15f);
				}
			} else if (gameObject.GetComponent<Animation> () ["zouqian"].time < 0.15f
				|| (gameObject.GetComponent<Animation> () ["zouqian"].time > 0.3f && gameObject.GetComponent<Animation> () ["zouqian"].time < 1.1f)
				|| (gameObject.GetComponent<Animation> () ["zouqian"].time > 1.3f)) {
				chufa = false;
			}
		}else if (gameObject.GetComponent<TufuAnimation> ().state == TufuAnimation.Hero_State.runhou) {
			// Walking back uses clip zouhou. Its left step comes later (0.5–0.65 s), and its right
			// window is narrower (1.1–1.2 s). Both steps always shake the camera.
			if (gameObject.GetComponent<Animation> () ["zouhou"].time > 0.5f && gameObject.GetComponent<Animation> () ["zouhou"].time < 0.65f && !chufa) {
				chufa = true;
				var qqq = transform.rotation.eulerAngles;
				qqq += new Vector3 (0, 0, 0);
				cc.eulerAngles = qqq;
				Instantiate (run_walk, zuojiao_target.transform.position + new Vector3 (0, -0.6f, 0), cc);
				Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 1.1f, 1.15f);
			} else if (gameObject.GetComponent<Animation> () ["zouhou"].time > 1.1f && gameObject.GetComponent<Animation> () ["zouhou"].time < 1.2f && !chufa) {
				chufa = true;
				var qqq = transform.rotation.eulerAngles;
				qqq += new Vector3 (0, 0, 0);
				cc.eulerAngles = qqq;
				Instantiate (run_walk, youjiao_target.transform.position + new Vector3 (0, -0.6f, 0), cc);
				Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 1.1f, 1.15f);
			} else if (gameObject.GetComponent<Animation> () ["zouhou"].time < 0.5f
				|| (gameObject.GetComponent<Animation> () ["zouhou"].time > 0.65f && gameObject.GetComponent<Animation> () ["zouhou"].time < 1.1f)
				|| (gameObject.GetComponent<Animation> () ["zouhou"].time > 1.2f)) {
				chufa = false;
			}
		}else if (gameObject.GetComponent<TufuAnimation> ().state == TufuAnimation.Hero_State.runzuo) {
			// The side-step branches reuse the forward-walk timing on clips zouzuo and zouyou, but
			// they always shake the camera.
			if (gameObject.GetComponent<Animation> () ["zouzuo"].time > 0.15f && gameObject.GetComponent<Animation> () ["zouzuo"].time < 0.3f && !chufa) {
				chufa = true;
				var qqq = transform.rotation.eulerAngles;
				qqq += new Vector3 (0, 0, 0);
				cc.eulerAngles = qqq;
				Instantiate (run_walk, zuojiao_target.transform.position + new Vector3 (0, -0.6f, 0), cc);
				Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 1.1f, 1.15f);
			} else if (gameObject.GetComponent<Animation> () ["zouzuo"].time > 1.1f && gameObject.GetComponent<Animation> () ["zouzuo"].time < 1.3f && !chufa) {
				chufa = true;
				var qqq = transform.rotation.eulerAngles;
				qqq += new Vector3 (0, 0, 0);
				cc.eulerAngles = qqq;
				Instantiate (run_walk, youjiao_target.transform.position + new Vector3 (0, -0.6f, 0), cc);
				Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 1.1f, 1.15f);
			} else if (gameObject.GetComponent<Animation> () ["zouzuo"].time < 0.15f
				|| (gameObject.GetComponent<Animation> () ["zouzuo"].time > 0.3f && gameObject.GetComponent<Animation> () ["zouzuo"].time < 1.1f)
				|| (gameObject.GetComponent<Animation> () ["zouzuo"].time > 1.3f)) {
				chufa = false;
			}
		}else if (gameObject.GetComponent<TufuAnimation> ().state == TufuAnimation.Hero_State.runyou) {
			if (gameObject.GetComponent<Animation> () ["zouyou"].time > 0.15f && gameObject.GetComponent<Animation> () ["zouyou"].time < 0.3f && !chufa) {
				chufa = true;
				var qqq = transform.rotation.eulerAngles;
				qqq += new Vector3 (0, 0, 0);
				cc.eulerAngles = qqq;
				Instantiate (run_walk, zuojiao_target.transform.position + new Vector3 (0, -0.6f, 0), cc);
				Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 1.1f, 1.15f);
			} else if (gameObject.GetComponent<Animation> () ["zouyou"].time > 1.1f && gameObject.GetComponent<Animation> () ["zouyou"].time < 1.3f && !chufa) {
				chufa = true;
				var qqq = transform.rotation.eulerAngles;
				qqq += new Vector3 (0, 0, 0);
				cc.eulerAngles = qqq;
				Instantiate (run_walk, youjiao_target.transform.position + new Vector3 (0, -0.6f, 0), cc);
				Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 1.1f, 1.15f);
			} else if (gameObject.GetComponent<Animation> () ["zouyou"].time < 0.15f
				|| (gameObject.GetComponent<Animation> () ["zouyou"].time > 0.3f && gameObject.GetComponent<Animation> () ["zouyou"].time < 1.1f)
				|| (gameObject.GetComponent<Animation> () ["zouyou"].time > 1.3f)) {
				chufa = false;
			}
		}else if (gameObject.GetComponent<TufuAnimation> ().state == TufuAnimation.Hero_State.runqiankuai) {
			// Running uses clip runqian with a faster stride. The right foot lands first at
			// 0.05–0.2 s and the left at 0.5–0.65 s. The spawn sits 0.45 units below the foot, and
			// the shake's third argument is 1.5 instead of 1.15.
			if (gameObject.GetComponent<Animation> () ["runqian"].time > 0.05f && gameObject.GetComponent<Animation> () ["runqian"].time < 0.2f && !chufa) {
				chufa = true;
				var qqq = transform.rotation.eulerAngles;
				qqq += new Vector3 (0, 0, 0);
				cc.eulerAngles = qqq;
				Instantiate (run_walk, youjiao_target.transform.position + new Vector3 (0, -0.45f, 0), cc);
				Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 1.1f, 1.5f);
			} else if (gameObject.GetComponent<Animation> () ["runqian"].time > 0.5f && gameObject.GetComponent<Animation> () ["runqian"].time < 0.65f && !chufa) {
				chufa = true;
				var qqq = transform.rotation.eulerAngles;
				qqq += new Vector3 (0, 0, 0);
				cc.eulerAngles = qqq;
				Instantiate (run_walk, zuojiao_target.transform.position + new Vector3 (0, -0.45f, 0), cc);
				Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 1.1f, 1.5f);
			} else if (gameObject.GetComponent<Animation> () ["runqian"].time < 0.05f
				|| (gameObject.GetComponent<Animation> () ["runqian"].time > 0.2f && gameObject.GetComponent<Animation> () ["runqian"].time < 0.5f)
				|| (gameObject.GetComponent<Animation> () ["runqian"].time > 0.65f)) {
				chufa = false;
			}
		}
		// This runs last in Update, so in these two scene names it overrides any fade set earlier
		// in the same frame. While life is above 888 and attack8 is not active, _Alpha is zeroed
		// every frame. The Lerp then starts from 0 again on the next frame, so the overlay stays
		// transparent even though it may be active.
		if(zhuangtai.cjname == "sence_xu"||zhuangtai.cjname == "sence_zhulindaroubo"){
			if(gameObject.GetComponent<TufuHit>().life > 888f && gameObject.GetComponent<TufuAttack>().state != TufuAttack.Hero_Attack.attack8){
				pofangcaizhi1.GetComponent<Renderer> ().material.SetFloat ("_Alpha", 0f);
			}
		}
	}
}
