/*
 * Drives one character's visual effects each frame from its animation clock. It covers hand and
 * body particle systems, a cape whose shader alpha fades in and out, spawned hit and footstep
 * prefabs with camera shakes, and a dissolving death body. Update reads zhonglei from
 * ShixueCaozuo, life from ShixueHit, and the states of ShixueAnimation and ShixueAttack, then
 * compares the current time of the matching Animation clip against fixed windows in seconds. The
 * first part handles death and hiding for zhonglei 5 or 6 only. The second part runs for any
 * zhonglei unless death returned early, and it plays per-attack and per-step effects. All one-shot
 * spawns share the single chufa latch.
 */
using UnityEngine;

/// <summary>
/// The effect fields are public serialized fields. The ones Update touches are dereferenced without
/// null checks, so each must be set and carry the component asked for: a ParticleSystem on the
/// hand, body and death effects, and a Renderer on the cape and death body.
/// </summary>
public class ShixueEffect : MonoBehaviour {

	[Header("动作技能特效")]
	public GameObject zuoshouhei;//左手黑色特效
	public GameObject youshouhei;//右手黑色特效
	[Space(5)]                                    
	public GameObject shentihuo1;//身体火焰特效1
	public GameObject shentihuo2;//身体火焰特效2
	[Space(5)]
	public GameObject shentilight;//身体亮光
	public GameObject shenti;//身体
	public GameObject shenti1;//身体1，装备
	public GameObject shenti2;//身体2，特效
	[Space(5)]
	public GameObject shentidie;//死亡身体
	public GameObject dietexiao1;//死亡火焰特效1
	public GameObject dietexiao2;//死亡火焰特效2
	[Space(5)]
	public GameObject pofangcaizhi1;//披风0
	/// <summary>
	/// One-shot latch shared by every timed spawn below. A spawn branch fires only while it is
	/// false and then sets it. Each state clears it only when its clip time lies outside all of
	/// that state's spawn windows. Because one flag serves all states, a true value left by one
	/// state holds back the next state's first window until that state's clip time reaches its
	/// reset region.
	/// </summary>
	bool chufa;//区分动画阶段的判断
	[Header("技能特效")]
	public GameObject gongji3;//攻击3
	public GameObject gongji3target;//攻击3特效会绑原点，作为sendmessage的对象，然后用这个物体保持原本朝向
	public GameObject gongji4;//攻击4
	public GameObject gongji4target;
	public GameObject gongji5_1;//攻击5_1，分2段
	public GameObject gongji5_1target;
	public GameObject gongji5_2;//攻击5_2
	public GameObject gongji5_2target;
	public GameObject gongji6;//攻击6
	public GameObject gongji6target;
	[Space(10)]
	public GameObject yinbo;//引爆技能引波
	public GameObject run_walk;//脚爆特效
	public GameObject zuojiao_target;
	public GameObject youjiao_target;
	[Space(5)]
	public GameObject baofa;//爆发，装备，buff
	public GameObject baofa1;//爆发地方地震条，攻击特效

	/// <summary>
	/// Loaded in Start from Resources rather than set in the Inspector, and spawned only by
	/// attack6.
	/// </summary>
	private GameObject xinzadi;//新的脚爆效果
	private GameObject daqipaotishi;//大气炮瞄准时出现的瞄准器
	public GameObject daqipao;
	public GameObject daqipao1;

	/// <summary>
	/// Reusable rotation for spawned prefabs. Each spawn copies the character's current Euler
	/// angles into it, and the added zero vector changes nothing, so effects take the character's
	/// facing at that frame.
	/// </summary>
	Quaternion cc = new Quaternion ();

	/// <summary>
	/// Sets the death body's dissolve value to 1, the starting point the death sequence decays
	/// toward 0, and loads the prefab used by attack6.
	/// </summary>
	void Start(){
		shentidie.GetComponent<Renderer>().material.SetFloat("_DissolveAmount", 1);//溶解数值
		// Yields null when nothing is found at that Resources path or the asset is not a
		// GameObject.
		xinzadi = Resources.Load ("xintexiao/shadan_caidi") as GameObject;
	}

	/// <summary>
	/// Called once per frame. Every decision is recomputed from clip times, so the only state
	/// carried between frames is chufa, the material values and the active flags of the effect
	/// objects.
	/// </summary>
	void Update () {
		// The literals 05 and 06 are the ints 5 and 6. Any other zhonglei skips the death and
		// hiding logic but still reaches the attack and walk effects further down.
		if (this.gameObject.GetComponent <ShixueCaozuo> ().zhonglei == 05) {
		//死亡
		if (this.gameObject.GetComponent <Animation> () ["die"].time > 4 && this.gameObject.GetComponent <ShixueHit> ().life <= 0) {
			// Death runs only once the die clip passes 4 s and life is at or below 0; before that
			// a dead character still gets the normal effects. Inside it the cape goes at 4.2 s and
			// the particle systems stop at 4.46 s, so on a frame at 4.3 s the cape is hidden while
			// hands and body still emit.
			if (this.gameObject.GetComponent <Animation> () ["die"].time > 4.46f) {
				zuoshouhei.GetComponent <ParticleSystem> ().Stop ();
				youshouhei.GetComponent <ParticleSystem> ().Stop ();
				shentihuo1.GetComponent <ParticleSystem> ().Stop ();
				shentihuo2.GetComponent <ParticleSystem> ().Stop ();
			}
			if (this.gameObject.GetComponent <Animation> () ["die"].time > 4.2f) {
				pofangcaizhi1.SetActive (false);
				pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", 0);
			}
			// Repeated on every frame of the sequence; the dissolve is shown on the separate death
			// body while the live body stays hidden.
			shenti.SetActive (false);
			shentidie.SetActive (true);
			// Lerp toward 0 by deltaTime*0.6 removes about 0.6 of the remaining amount per second.
			// At 60 fps the factor is about 0.01, so 1 becomes 0.99, then 0.9801, and so on. From
			// 1 the value falls below 0.35 after about 1.75 s (ln(1/0.35)/0.6) and below 0.12
			// after about 3.5 s.
			shentidie.GetComponent <Renderer> ().material.SetFloat ("_DissolveAmount",
				Mathf.Lerp (shentidie.GetComponent <Renderer> ().material.GetFloat ("_DissolveAmount"), 0f, Time.deltaTime * 0.6f));
			// Above 0.35 the death fire plays and is restarted whenever it is found stopped. Below
			// 0.35 both fires stop, so they last roughly the first 1.75 s of the dissolve.
			if (shentidie.GetComponent <Renderer> ().material.GetFloat ("_DissolveAmount") < 0.35f) {
				dietexiao1.GetComponent <ParticleSystem> ().Stop ();
				dietexiao2.GetComponent <ParticleSystem> ().Stop ();
			} else if (!dietexiao1.GetComponent <ParticleSystem> ().isPlaying) {
				dietexiao1.GetComponent <ParticleSystem> ().Play ();
				dietexiao2.GetComponent <ParticleSystem> ().Play ();
			}
			// Below 0.12 the whole character is destroyed. Unity carries out Destroy at the end of
			// the frame, so the return below still runs.
			if (shentidie.GetComponent <Renderer> ().material.GetFloat ("_DissolveAmount") < 0.12f) {
				GameObject.Destroy (this.gameObject);
			}
			// Returning skips the attack and walk effects for the rest of the death sequence.
			return;
		}

		//动作特效
		if (this.gameObject.GetComponent <ShixueAnimation> ().state != ShixueAnimation.Hero_State.attack) {
			// Outside attacks, type 5 hides the cape and resets its alpha to 0, so the next attack
			// fades it in from nothing. Hand particles stop, and the held attack4 and baofa
			// objects are switched off.
			pofangcaizhi1.SetActive (false);
			pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", 0);
			zuoshouhei.GetComponent <ParticleSystem> ().Stop ();
			youshouhei.GetComponent <ParticleSystem> ().Stop ();

			gongji4.SetActive (false);
			baofa.SetActive (false);
		} else if (this.gameObject.GetComponent <ShixueAttack> ().state != ShixueAttack.Hero_Attack.attack1 && 
			this.gameObject.GetComponent <ShixueAttack> ().state != ShixueAttack.Hero_Attack.attack2 && 
			this.gameObject.GetComponent <ShixueAttack> ().state != ShixueAttack.Hero_Attack.attack3 && 
			this.gameObject.GetComponent <ShixueAttack> ().state != ShixueAttack.Hero_Attack.attack4 && 
			this.gameObject.GetComponent <ShixueAttack> ().state != ShixueAttack.Hero_Attack.attack5 && 
			this.gameObject.GetComponent <ShixueAttack> ().state != ShixueAttack.Hero_Attack.attack6 && 
			this.gameObject.GetComponent <ShixueAttack> ().state != ShixueAttack.Hero_Attack.baofa && 
			this.gameObject.GetComponent <ShixueAttack> ().state != ShixueAttack.Hero_Attack.touji){
			// In an attack state whose kind is none of the eight listed, the cape is hidden as
			// well.
			pofangcaizhi1.SetActive (false);
			pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", 0);
		}
		// This check sits outside both branches above, so for type 5 baofa is hidden on every
		// frame the attack kind is not baofa, whatever the animation state.
		if (this.gameObject.GetComponent <ShixueAttack> ().state != ShixueAttack.Hero_Attack.baofa) {
			baofa.SetActive (false);
		}
		} else if (this.gameObject.GetComponent <ShixueCaozuo> ().zhonglei == 06) {
			//死亡
			if (this.gameObject.GetComponent <Animation> () ["die"].time > 4 && this.gameObject.GetComponent <ShixueHit> ().life <= 0) {
				// Same timings and dissolve as the type 5 death block; the two blocks must be
				// changed together to keep both types alike.
				if (this.gameObject.GetComponent <Animation> () ["die"].time > 4.46f) {
					zuoshouhei.GetComponent <ParticleSystem> ().Stop ();
					youshouhei.GetComponent <ParticleSystem> ().Stop ();
					shentihuo1.GetComponent <ParticleSystem> ().Stop ();
					shentihuo2.GetComponent <ParticleSystem> ().Stop ();
				}
				if (this.gameObject.GetComponent <Animation> () ["die"].time > 4.2f) {
					pofangcaizhi1.SetActive (false);
					pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", 0);
				}
				shenti.SetActive (false);
				shentidie.SetActive (true);
				shentidie.GetComponent <Renderer> ().material.SetFloat ("_DissolveAmount",
					Mathf.Lerp (shentidie.GetComponent <Renderer> ().material.GetFloat ("_DissolveAmount"), 0f, Time.deltaTime * 0.6f));
				if (shentidie.GetComponent <Renderer> ().material.GetFloat ("_DissolveAmount") < 0.35f) {
					dietexiao1.GetComponent <ParticleSystem> ().Stop ();
					dietexiao2.GetComponent <ParticleSystem> ().Stop ();
				} else if (!dietexiao1.GetComponent <ParticleSystem> ().isPlaying) {
					dietexiao1.GetComponent <ParticleSystem> ().Play ();
					dietexiao2.GetComponent <ParticleSystem> ().Play ();
				}
				if (shentidie.GetComponent <Renderer> ().material.GetFloat ("_DissolveAmount") < 0.12f) {
					GameObject.Destroy (this.gameObject);
				}
				return;
			}

			//动作特效
			if (this.gameObject.GetComponent <ShixueAnimation> ().state != ShixueAnimation.Hero_State.attack) {
				// Unlike type 5, type 6 keeps the cape shown outside attacks, easing its alpha
				// toward 0.2 by deltaTime*3. From 0 at 60 fps it reaches 0.01 on the first frame
				// and about 0.2*(1-e^-3), roughly 0.19, after one second.
				pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent <Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 3));
				pofangcaizhi1.SetActive (true);
				zuoshouhei.GetComponent <ParticleSystem> ().Stop ();
				youshouhei.GetComponent <ParticleSystem> ().Stop ();

				gongji4.SetActive (false);
				baofa.SetActive (false);
			} else {
				// The rule for unlisted attack kinds matches type 5. The attack switch below
				// leaves the cape alone past each clip's cutoff for type 6, so for type 6 the cape
				// is hidden only here or in death.
				if (this.gameObject.GetComponent <ShixueAttack> ().state != ShixueAttack.Hero_Attack.attack1 && 
					this.gameObject.GetComponent <ShixueAttack> ().state != ShixueAttack.Hero_Attack.attack2 && 
					this.gameObject.GetComponent <ShixueAttack> ().state != ShixueAttack.Hero_Attack.attack3 && 
					this.gameObject.GetComponent <ShixueAttack> ().state != ShixueAttack.Hero_Attack.attack4 && 
					this.gameObject.GetComponent <ShixueAttack> ().state != ShixueAttack.Hero_Attack.attack5 && 
					this.gameObject.GetComponent <ShixueAttack> ().state != ShixueAttack.Hero_Attack.attack6 && 
					this.gameObject.GetComponent <ShixueAttack> ().state != ShixueAttack.Hero_Attack.baofa && 
					this.gameObject.GetComponent <ShixueAttack> ().state != ShixueAttack.Hero_Attack.touji){
					pofangcaizhi1.SetActive (false);
					pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", 0);
				}
				//爆法单独隐藏，因为动作时间超过攻击
				if (this.gameObject.GetComponent <ShixueAttack> ().state != ShixueAttack.Hero_Attack.baofa) {
					// Here the hide sits inside the attack branch, because the non-attack branch
					// already hides baofa.
					baofa.SetActive (false);
				}
			}
		}



	//动作
	if (this.gameObject.GetComponent <ShixueAnimation> ().state == ShixueAnimation.Hero_State.attack) {

		// Each case reads its own clip's time in seconds. The windows use strict < and >, so a
		// time exactly on a bound matches neither side and leaves objects and chufa as they were
		// for that frame.
		switch (this.gameObject.GetComponent <ShixueAttack> ().state) {
		case ShixueAttack.Hero_Attack.attack1:
			// Cape pattern shared by every case. Before the clip's cutoff (0.7 s here) the alpha
			// eases toward 0.2 and the cape is shown. After it, types other than 6 snap the alpha
			// to 0 and hide the cape, while type 6 leaves it as it is.
			if (this.gameObject.GetComponent <Animation> () ["gongji01"].time < 0.7f) {
				pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent <Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 3));
				pofangcaizhi1.SetActive (true);
			} else if (this.gameObject.GetComponent <ShixueCaozuo> ().zhonglei != 06) {
				pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", 0);
				pofangcaizhi1.SetActive (false);
			}
			// Right hand only, from 0.33 to 1 s, with the left hand object forced off. After 1 s
			// both are hidden and stopped; before 0.33 s nothing changes here.
			if (this.gameObject.GetComponent <Animation> () ["gongji01"].time > 0.33f && this.gameObject.GetComponent <Animation> () ["gongji01"].time < 1) {
				zuoshouhei.SetActive (false);
				youshouhei.SetActive (true);
				if (!youshouhei.GetComponent <ParticleSystem> ().isPlaying) {
					youshouhei.GetComponent <ParticleSystem> ().Play ();
				}
			} else if (this.gameObject.GetComponent <Animation> () ["gongji01"].time > 1) {
				zuoshouhei.SetActive (false);
				youshouhei.SetActive (false);
				zuoshouhei.GetComponent <ParticleSystem> ().Stop ();
				youshouhei.GetComponent <ParticleSystem> ().Stop ();
			}
			break;
		case ShixueAttack.Hero_Attack.attack2:
			if (this.gameObject.GetComponent <Animation> () ["gongji02"].time < 1.5f) {
				pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent <Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 3));
				pofangcaizhi1.SetActive (true);
			} else if (this.gameObject.GetComponent <ShixueCaozuo> ().zhonglei != 06) {
				pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", 0);
				pofangcaizhi1.SetActive (false);
			}
			// Right hand 0.33–1.05 s, then left hand 1–1.86 s. The ranges overlap from 1 to 1.05
			// s; because of else-if the right hand wins there, so the switch to the left hand
			// happens at 1.05 s.
			if (this.gameObject.GetComponent <Animation> () ["gongji02"].time > 0.33f && this.gameObject.GetComponent <Animation> () ["gongji02"].time < 1.05f) {
				zuoshouhei.SetActive (false);
				youshouhei.SetActive (true);
				if (!youshouhei.GetComponent <ParticleSystem> ().isPlaying) {
					youshouhei.GetComponent <ParticleSystem> ().Play ();
				}
			} else if (this.gameObject.GetComponent <Animation> () ["gongji02"].time > 1 && this.gameObject.GetComponent <Animation> () ["gongji02"].time < 1.86f) {
				zuoshouhei.SetActive (true);
				youshouhei.SetActive (false);
				if (!zuoshouhei.GetComponent <ParticleSystem> ().isPlaying) {
					zuoshouhei.GetComponent <ParticleSystem> ().Play ();
				}
			} else if (this.gameObject.GetComponent <Animation> () ["gongji02"].time > 1.86f) {
				zuoshouhei.SetActive (false);
				youshouhei.SetActive (false);
				zuoshouhei.GetComponent <ParticleSystem> ().Stop ();
				youshouhei.GetComponent <ParticleSystem> ().Stop ();
			}
			// Two one-shot footstep bursts: right foot in 0.65–0.8 s (0.37 below the foot target)
			// and left foot in 1.3–1.4 s (0.45 below). For example, a frame at 0.7 s spawns and
			// sets chufa, 0.75 s is skipped, and 0.85 s clears it for the next step.
			if (this.gameObject.GetComponent <Animation> () ["gongji02"].time > 0.65f && this.gameObject.GetComponent <Animation> () ["gongji02"].time < 0.8f && !chufa) {
				chufa = true;
				cc.eulerAngles = this.transform.rotation.eulerAngles + new Vector3 (0, 0, 0);
				Instantiate (run_walk, youjiao_target.transform.position + new Vector3 (0, -0.37f, 0), cc);

				// CameraShake is looked up on Camera.main at each spawn, so the main camera must
				// carry that component.
				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 1.5f, 5f);
			} else if (this.gameObject.GetComponent <Animation> () ["gongji02"].time > 1.3f && this.gameObject.GetComponent <Animation> () ["gongji02"].time < 1.4f && !chufa) {
				chufa = true;
				cc.eulerAngles = this.transform.rotation.eulerAngles + new Vector3 (0, 0, 0);
				Instantiate (run_walk, zuojiao_target.transform.position + new Vector3 (0, -0.45f, 0), cc);

				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 1.5f, 5f);
			} else if (this.gameObject.GetComponent <Animation> () ["gongji02"].time < 0.65f ||
				(this.gameObject.GetComponent <Animation> () ["gongji02"].time > 0.8f && this.gameObject.GetComponent <Animation> () ["gongji02"].time < 1.3f) ||
				this.gameObject.GetComponent <Animation> () ["gongji02"].time > 1.4f) {
				// The reset region covers everything outside both windows, so chufa is re-armed
				// once per pass through the clip.
				chufa = false;
			}
			break;
		case ShixueAttack.Hero_Attack.attack3:
			if (this.gameObject.GetComponent <Animation> () ["gongji03"].time < 1.5f) {
				pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent <Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 3));
				pofangcaizhi1.SetActive (true);
			} else if (this.gameObject.GetComponent <ShixueCaozuo> ().zhonglei != 06) {
				pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", 0);
				pofangcaizhi1.SetActive (false);
			}
			// Single burst between 1.16 and 1.35 s, placed at the character's own origin with its
			// facing.
			if (this.gameObject.GetComponent <Animation> () ["gongji03"].time > 1.16f && this.gameObject.GetComponent <Animation> () ["gongji03"].time < 1.35f && !chufa) {
				chufa = true;
				cc.eulerAngles = this.transform.rotation.eulerAngles + new Vector3 (0, 0, 0);
				Instantiate (gongji3, this.transform.position + new Vector3 (0, 0, 0), cc);

				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 3.5f, 8f);
			} else if (this.gameObject.GetComponent <Animation> () ["gongji03"].time < 1.16f || this.gameObject.GetComponent <Animation> () ["gongji03"].time > 1.35f) {
				chufa = false;
			}
			break;
		case ShixueAttack.Hero_Attack.attack4:
			if (this.gameObject.GetComponent <Animation> () ["gongji04"].time < 4.5f) {
				pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent <Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 3));
				pofangcaizhi1.SetActive (true);
			} else if (this.gameObject.GetComponent <ShixueCaozuo> ().zhonglei != 06) {
				pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", 0);
				pofangcaizhi1.SetActive (false);
			}
			// Both hands 2–4.55 s. Play is gated only on the right hand's isPlaying, so both
			// systems restart together, and only when the right one has stopped.
			if (this.gameObject.GetComponent <Animation> () ["gongji04"].time > 2 && this.gameObject.GetComponent <Animation> () ["gongji04"].time < 4.55f) {
				zuoshouhei.SetActive (true);
				youshouhei.SetActive (true);
				if (!youshouhei.GetComponent <ParticleSystem> ().isPlaying) {
					zuoshouhei.GetComponent <ParticleSystem> ().Play ();
					youshouhei.GetComponent <ParticleSystem> ().Play ();
				}
			} else if (this.gameObject.GetComponent <Animation> () ["gongji04"].time > 4.55f) {
				zuoshouhei.SetActive (false);
				youshouhei.SetActive (false);
				zuoshouhei.GetComponent <ParticleSystem> ().Stop ();
				youshouhei.GetComponent <ParticleSystem> ().Stop ();
			}
			// gongji4 is a held object, not a spawn. It is active for 3–4.4 s and hidden on every
			// other frame of this case, and Shake is called on every frame of that window rather
			// than once.
			if (this.gameObject.GetComponent <Animation> () ["gongji04"].time > 3 && this.gameObject.GetComponent <Animation> () ["gongji04"].time < 4.4f) {
				gongji4.SetActive (true);

				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 0.9f, 6f);
			} else {
				gongji4.SetActive (false);
			}
			break;
		case ShixueAttack.Hero_Attack.attack5:
			if (this.gameObject.GetComponent <Animation> () ["gongji05"].time < 3.8f) {
				pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent <Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 3));
				pofangcaizhi1.SetActive (true);
			} else if (this.gameObject.GetComponent <ShixueCaozuo> ().zhonglei != 06) {
				pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", 0);
				pofangcaizhi1.SetActive (false);
			}
			// Both hands 1.5–3.9 s, each restarted on its own when found stopped.
			if (this.gameObject.GetComponent <Animation> () ["gongji05"].time > 1.5f && this.gameObject.GetComponent <Animation> () ["gongji05"].time < 3.9f) {
				zuoshouhei.SetActive (true);
				youshouhei.SetActive (true);
				if (!zuoshouhei.GetComponent <ParticleSystem> ().isPlaying) {
					zuoshouhei.GetComponent <ParticleSystem> ().Play ();
				}
				if (!youshouhei.GetComponent <ParticleSystem> ().isPlaying) {
					youshouhei.GetComponent <ParticleSystem> ().Play ();
				}
			} else if (this.gameObject.GetComponent <Animation> () ["gongji05"].time > 3.9f) {
				zuoshouhei.SetActive (false);
				youshouhei.SetActive (false);
				zuoshouhei.GetComponent <ParticleSystem> ().Stop ();
				youshouhei.GetComponent <ParticleSystem> ().Stop ();
			}
			// Two spawns: gongji5_1 at 2.35–2.5 s and gongji5_2 at 3.3–3.5 s, each at its own
			// target's position with the character's rotation. The gap from 2.5 to 3.3 s clears
			// chufa between them.
			if (this.gameObject.GetComponent <Animation> () ["gongji05"].time > 2.35f && this.gameObject.GetComponent <Animation> () ["gongji05"].time < 2.5f && !chufa) {
				chufa = true;
				cc.eulerAngles = this.transform.rotation.eulerAngles + new Vector3 (0, 0, 0);
				Instantiate (gongji5_1, gongji5_1target.transform.position + new Vector3 (0, 0, 0), cc);

				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 2.5f, 6f);
			} else if (this.gameObject.GetComponent <Animation> () ["gongji05"].time > 3.3f && this.gameObject.GetComponent <Animation> () ["gongji05"].time < 3.5f && !chufa) {
				chufa = true;
				cc.eulerAngles = this.transform.rotation.eulerAngles + new Vector3 (0, 0, 0);
				Instantiate (gongji5_2, gongji5_2target.transform.position + new Vector3 (0, 0, 0), cc);

				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 3.5f, 7f);
			} else if (this.gameObject.GetComponent <Animation> () ["gongji05"].time < 2.35f ||
				(this.gameObject.GetComponent <Animation> () ["gongji05"].time > 2.5f && this.gameObject.GetComponent <Animation> () ["gongji05"].time < 3.3f) ||
				this.gameObject.GetComponent <Animation> () ["gongji05"].time > 3.5f) {
				chufa = false;
			}
			break;
		case ShixueAttack.Hero_Attack.attack6:
			if (this.gameObject.GetComponent <Animation> () ["gongji06"].time < 2.5f) {
				pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent <Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 3));
				pofangcaizhi1.SetActive (true);
			} else if (this.gameObject.GetComponent <ShixueCaozuo> ().zhonglei != 06) {
				pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", 0);
				pofangcaizhi1.SetActive (false);
			}
			// One burst in 2–2.2 s. The prefab loaded in Start appears 1 unit ahead along the
			// character's forward axis and 0.2 down, then yinbo appears 0.3 below the character's
			// origin, both with the same rotation.
			if (this.gameObject.GetComponent <Animation> () ["gongji06"].time > 2 && this.gameObject.GetComponent <Animation> () ["gongji06"].time < 2.2f && !chufa) {
				chufa = true;
				cc.eulerAngles = this.transform.rotation.eulerAngles + new Vector3 (0, 0, 0);
				Instantiate (xinzadi, this.transform.position + new Vector3 (0, -0.2f, 0) + this.transform.forward * 1f, cc);

				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 6.9f, 7f);
				Instantiate (yinbo, this.transform.position + new Vector3 (0, -0.3f, 0), cc);
			} else if (this.gameObject.GetComponent <Animation> () ["gongji06"].time < 2 || this.gameObject.GetComponent <Animation> () ["gongji06"].time > 2.2f) {
				chufa = false;
			}
			break;
		case ShixueAttack.Hero_Attack.baofa://大招
			if (this.gameObject.GetComponent <Animation> () ["baofa"].time < 2.5f) {
				pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent <Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 3));
				pofangcaizhi1.SetActive (true);
			} else if (this.gameObject.GetComponent <ShixueCaozuo> ().zhonglei != 06) {
				pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", 0);
				pofangcaizhi1.SetActive (false);
			}
			// Hands start only while the clip is strictly past 0, so a frame at exactly 0 does not
			// start them.
			if (this.gameObject.GetComponent <Animation> () ["baofa"].time > 0 && this.gameObject.GetComponent <Animation> () ["baofa"].time < 2) {
				zuoshouhei.SetActive (true);
				youshouhei.SetActive (true);
				if (!youshouhei.GetComponent <ParticleSystem> ().isPlaying) {
					zuoshouhei.GetComponent <ParticleSystem> ().Play ();
					youshouhei.GetComponent <ParticleSystem> ().Play ();
				}
			} else if (this.gameObject.GetComponent <Animation> () ["baofa"].time > 2) {
				zuoshouhei.SetActive (false);
				youshouhei.SetActive (false);
				zuoshouhei.GetComponent <ParticleSystem> ().Stop ();
				youshouhei.GetComponent <ParticleSystem> ().Stop ();
			}
			// Like gongji4, baofa is a held object, active for 1–2.1 s with a shake on each frame.
			// Outside that range this case hides it, and the checks in the first part hide it
			// whenever the attack kind changes.
			if (this.gameObject.GetComponent <Animation> () ["baofa"].time > 1 && this.gameObject.GetComponent <Animation> () ["baofa"].time < 2.1f) {
				baofa.SetActive (true);

				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 2.9f, 4f);
			} else {
				baofa.SetActive (false);
			}
			if ((this.gameObject.GetComponent <Animation> () ["baofa"].time > 1 && this.gameObject.GetComponent <Animation> () ["baofa"].time < 1.2f && !chufa) ||
				(this.gameObject.GetComponent <Animation> () ["baofa"].time > 1.3f && this.gameObject.GetComponent <Animation> () ["baofa"].time < 1.4f && !chufa) ||
				(this.gameObject.GetComponent <Animation> () ["baofa"].time > 1.45f && this.gameObject.GetComponent <Animation> () ["baofa"].time < 1.55f && !chufa) ||
				(this.gameObject.GetComponent <Animation> () ["baofa"].time > 1.6f && this.gameObject.GetComponent <Animation> () ["baofa"].time < 1.7f && !chufa) ||
				(this.gameObject.GetComponent <Animation> () ["baofa"].time > 1.75f && this.gameObject.GetComponent <Animation> () ["baofa"].time < 1.85f && !chufa)) {
				// Five short windows between 1 and 1.85 s, separated by gaps of 0.05–0.1 s that
				// clear chufa, so baofa1 is spawned up to five times. Each reset relies on at
				// least one frame landing in its gap: at 60 fps a frame is about 0.017 s, so a
				// 0.05 s gap gets about three frames. If no frame lands in a gap, the next window
				// is entered with chufa still set and spawns nothing.
				chufa = true;
				cc.eulerAngles = this.transform.rotation.eulerAngles + new Vector3 (0, 0, 0);
				Instantiate (baofa1, this.transform.position + new Vector3 (0, -0.1f, 0), cc);
			} else if (this.gameObject.GetComponent <Animation> () ["baofa"].time < 1 ||
				(this.gameObject.GetComponent <Animation> () ["baofa"].time > 1.2f && this.gameObject.GetComponent <Animation> () ["baofa"].time < 1.3f) ||
				(this.gameObject.GetComponent <Animation> () ["baofa"].time > 1.4f && this.gameObject.GetComponent <Animation> () ["baofa"].time < 1.45f) ||
				(this.gameObject.GetComponent <Animation> () ["baofa"].time > 1.55f && this.gameObject.GetComponent <Animation> () ["baofa"].time < 1.6f) ||
				(this.gameObject.GetComponent <Animation> () ["baofa"].time > 1.7f && this.gameObject.GetComponent <Animation> () ["baofa"].time < 1.75f) ||
				this.gameObject.GetComponent <Animation> () ["baofa"].time > 1.85f) {
				chufa = false;
			}
			break;
		// Reads the QTE_shibai01 clip. The cape follows the usual pattern with a 2.5 s cutoff, and
		// the hands are held from just after 0 to 4.1 s.
		case ShixueAttack.Hero_Attack.touji://投掷物
			if (this.gameObject.GetComponent <Animation> () ["QTE_shibai01"].time < 2.5f) {
				pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", Mathf.Lerp (pofangcaizhi1.GetComponent <Renderer> ().material.GetFloat ("_Alpha"), 0.2f, Time.deltaTime * 3));
				pofangcaizhi1.SetActive (true);
			} else if (this.gameObject.GetComponent <ShixueCaozuo> ().zhonglei != 06) {
				pofangcaizhi1.GetComponent <Renderer> ().material.SetFloat ("_Alpha", 0);
				pofangcaizhi1.SetActive (false);
			}
			if (this.gameObject.GetComponent <Animation> () ["QTE_shibai01"].time > 0 && this.gameObject.GetComponent <Animation> () ["QTE_shibai01"].time < 4.1f) {
				zuoshouhei.SetActive (true);
				youshouhei.SetActive (true);
				if (!youshouhei.GetComponent <ParticleSystem> ().isPlaying) {
					zuoshouhei.GetComponent <ParticleSystem> ().Play ();
					youshouhei.GetComponent <ParticleSystem> ().Play ();
				}
			} else if (this.gameObject.GetComponent <Animation> () ["QTE_shibai01"].time > 4.1f) {
				zuoshouhei.SetActive (false);
				youshouhei.SetActive (false);
				zuoshouhei.GetComponent <ParticleSystem> ().Stop ();
				youshouhei.GetComponent <ParticleSystem> ().Stop ();
			}
			if (this.gameObject.GetComponent <Animation> () ["QTE_shibai01"].time > 3.8f && this.gameObject.GetComponent <Animation> () ["QTE_shibai01"].time < 3.95f && !chufa) {
				chufa = true;
				cc.eulerAngles = this.transform.rotation.eulerAngles + new Vector3 (0, 0, 0);
				// Spawns the gongji5_2 prefab at gongji5_1target, 0.2 below it, once in 3.8–3.95
				// s.
				Instantiate (gongji5_2, gongji5_1target.transform.position + new Vector3 (0, -0.2f, 0), cc);

				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 3.5f, 8f);
			} else if (this.gameObject.GetComponent <Animation> () ["QTE_shibai01"].time < 3.8f || this.gameObject.GetComponent <Animation> () ["QTE_shibai01"].time > 3.95f) {
				chufa = false;
			}
			break;
		}

		} else if (this.gameObject.GetComponent <ShixueAnimation> ().state == ShixueAnimation.Hero_State.runqian) {
			// Slow forward walk: a footstep burst at the left foot in 0.75–0.9 s and at the right
			// foot in 1.5–1.6 s, each 0.3 below the foot target. The third branch re-arms chufa
			// between steps.
			if (this.gameObject.GetComponent <Animation> () ["zouqian_walk"].time > 0.75f && this.gameObject.GetComponent <Animation> () ["zouqian_walk"].time < 0.9f && !chufa) {
				chufa = true;
				cc.eulerAngles = this.transform.rotation.eulerAngles + new Vector3(0, 0, 0);
				Instantiate (run_walk, zuojiao_target.transform.position + new Vector3 (0, -0.3f, 0), cc);

				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 1.1f, 1.5f);
			} else if (this.gameObject.GetComponent <Animation> () ["zouqian_walk"].time > 1.5f && this.gameObject.GetComponent <Animation> () ["zouqian_walk"].time < 1.6f && !chufa) {
				chufa = true;
				cc.eulerAngles = this.transform.rotation.eulerAngles + new Vector3(0, 0, 0);
				Instantiate (run_walk, youjiao_target.transform.position + new Vector3 (0, -0.3f, 0), cc);

				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 1.1f, 1.5f);
			} else if (this.gameObject.GetComponent <Animation> () ["zouqian_walk"].time < 0.75f ||
				(this.gameObject.GetComponent <Animation> () ["zouqian_walk"].time > 0.9f && this.gameObject.GetComponent <Animation> () ["zouqian_walk"].time < 1.5f) ||
				this.gameObject.GetComponent <Animation> () ["zouqian_walk"].time > 1.6f) {
				chufa = false;
			}
		} else if (this.gameObject.GetComponent <ShixueAnimation> ().state == ShixueAnimation.Hero_State.runhou) {
			// Walking back on the zouhou clip: right foot 0.66–0.8 s, then left foot 1.4–1.5 s,
			// each 0.35 below its target.
			if (this.gameObject.GetComponent <Animation> () ["zouhou"].time > 0.66f && this.gameObject.GetComponent <Animation> () ["zouhou"].time < 0.8f && !chufa) {
				chufa = true;
				cc.eulerAngles = this.transform.rotation.eulerAngles + new Vector3 (0, 0, 0);
				Instantiate (run_walk, youjiao_target.transform.position + new Vector3 (0, -0.35f, 0), cc);

				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 1.1f, 1.5f);
			} else if (this.gameObject.GetComponent <Animation> () ["zouhou"].time > 1.4f && this.gameObject.GetComponent <Animation> () ["zouhou"].time < 1.5f && !chufa) {
				chufa = true;
				cc.eulerAngles = this.transform.rotation.eulerAngles + new Vector3 (0, 0, 0);
				Instantiate (run_walk, zuojiao_target.transform.position + new Vector3 (0, -0.35f, 0), cc);

				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 1.1f, 1.5f);
			} else if (this.gameObject.GetComponent <Animation> () ["zouhou"].time < 0.66f ||
				(this.gameObject.GetComponent <Animation> () ["zouhou"].time > 0.8f && this.gameObject.GetComponent <Animation> () ["zouhou"].time < 1.4f) ||
				this.gameObject.GetComponent <Animation> () ["zouhou"].time > 1.5f) {
				chufa = false;
			}
		} else if (this.gameObject.GetComponent <ShixueAnimation> ().state == ShixueAnimation.Hero_State.runyou) {
			// Sideways walk: right foot 0.1–0.2 s, then left foot 0.75–0.9 s, each 0.35 below its
			// target.
			if (this.gameObject.GetComponent <Animation> () ["zouyou_walk"].time > 0.1f && this.gameObject.GetComponent <Animation> () ["zouyou_walk"].time < 0.2f && !chufa) {
				chufa = true;
				cc.eulerAngles = this.transform.rotation.eulerAngles + new Vector3 (0, 0, 0);
				Instantiate (run_walk, youjiao_target.transform.position + new Vector3 (0, -0.35f, 0), cc);

				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 1.1f, 1.5f);
			} else if (this.gameObject.GetComponent <Animation> () ["zouyou_walk"].time > 0.75f && this.gameObject.GetComponent <Animation> () ["zouyou_walk"].time < 0.9f && !chufa) {
				chufa = true;
				cc.eulerAngles = this.transform.rotation.eulerAngles + new Vector3 (0, 0, 0);
				Instantiate (run_walk, zuojiao_target.transform.position + new Vector3 (0, -0.35f, 0), cc);

				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 1.1f, 1.5f);
			} else if (this.gameObject.GetComponent <Animation> () ["zouyou_walk"].time < 0.1f ||
				(this.gameObject.GetComponent <Animation> () ["zouyou_walk"].time > 0.2f && this.gameObject.GetComponent <Animation> () ["zouyou_walk"].time < 0.75f) ||
				this.gameObject.GetComponent <Animation> () ["zouyou_walk"].time > 0.9f) {
				chufa = false;
			}
		} else if (this.gameObject.GetComponent <ShixueAnimation> ().state == ShixueAnimation.Hero_State.runzuo) {
			// Same windows, offsets and shake as the runyou branch, read from the zouzuo_walk
			// clip.
			if (this.gameObject.GetComponent <Animation> () ["zouzuo_walk"].time > 0.1f && this.gameObject.GetComponent <Animation> () ["zouzuo_walk"].time < 0.2f && !chufa) {
				chufa = true;
				cc.eulerAngles = this.transform.rotation.eulerAngles + new Vector3 (0, 0, 0);
				Instantiate (run_walk, youjiao_target.transform.position + new Vector3 (0, -0.35f, 0), cc);

				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 1.1f, 1.5f);
			} else if (this.gameObject.GetComponent <Animation> () ["zouzuo_walk"].time > 0.75f && this.gameObject.GetComponent <Animation> () ["zouzuo_walk"].time < 0.9f && !chufa) {
				chufa = true;
				cc.eulerAngles = this.transform.rotation.eulerAngles + new Vector3 (0, 0, 0);
				Instantiate (run_walk, zuojiao_target.transform.position + new Vector3 (0, -0.35f, 0), cc);

				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 1.1f, 1.5f);
			} else if (this.gameObject.GetComponent <Animation> () ["zouzuo_walk"].time < 0.1f ||
				(this.gameObject.GetComponent <Animation> () ["zouzuo_walk"].time > 0.2f && this.gameObject.GetComponent <Animation> () ["zouzuo_walk"].time < 0.75f) ||
				this.gameObject.GetComponent <Animation> () ["zouzuo_walk"].time > 0.9f) {
				chufa = false;
			}
		} else if (this.gameObject.GetComponent <ShixueAnimation> ().state == ShixueAnimation.Hero_State.runqiankuai) {
			// Fast forward run on the zouqian clip: right foot 0.35–0.5 s (0.37 down) and left
			// foot 0.85–0.95 s (0.45 down). Shake arguments are 1.2 and 2 here, against 1.1 and
			// 1.5 in the walks.
			if (this.gameObject.GetComponent <Animation> () ["zouqian"].time > 0.35f && this.gameObject.GetComponent <Animation> () ["zouqian"].time < 0.5f && !chufa) {
				chufa = true;
				cc.eulerAngles = this.transform.rotation.eulerAngles + new Vector3(0, 0, 0);
				Instantiate (run_walk, youjiao_target.transform.position + new Vector3 (0, -0.37f, 0), cc);

				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 1.2f, 2f);
			} else if (this.gameObject.GetComponent <Animation> () ["zouqian"].time > 0.85f && this.gameObject.GetComponent <Animation> () ["zouqian"].time < 0.95f && !chufa) {
				chufa = true;
				cc.eulerAngles = this.transform.rotation.eulerAngles + new Vector3(0, 0, 0);
				Instantiate (run_walk, zuojiao_target.transform.position + new Vector3 (0, -0.45f, 0), cc);

				Camera.main.GetComponent <CameraShake> ().Shake (this.gameObject, 1.2f, 2f);
			} else if (this.gameObject.GetComponent <Animation> () ["zouqian"].time < 0.35f ||
				(this.gameObject.GetComponent <Animation> () ["zouqian"].time > 0.5f && this.gameObject.GetComponent <Animation> () ["zouqian"].time < 0.85f) ||
				this.gameObject.GetComponent <Animation> () ["zouqian"].time > 0.95f) {
				chufa = false;
			}
		}
	}
}
