/*
 * Drives this character's attack visual effects each frame from its NvyaoAnimation state, its
 * NvyaoAttack state and the playback time of named clips in its Animation component. During an
 * attack, each attack kind either switches gongji2's particles, emitters and box collider on and
 * off, or spawns a prefab once per time window. The chufa flag acts as a latch so that each window
 * spawns only one prefab. Outside attacks, and during attack3 and attack4, the NvyaoCaozuo baozou
 * flag chooses between a red look and the start colors saved in Start. Start must run before
 * Update, because restoring the colors reads those saved values.
 */
using UnityEngine;

public class NvyaoEffect : MonoBehaviour
{
	public GameObject pofangcaizhi1;

	public GameObject huoyan1;

	/// <summary>
	/// Start color of huoyan1 as read in Start. The other four colorold fields work the same way
	/// for their own systems. These colors are written back whenever the red look is dropped.
	/// </summary>
	private Color huoyan1colorold;

	public GameObject huoyan2;

	private Color huoyan2colorold;

	public GameObject huoyan3;

	private Color huoyan3colorold;

	public GameObject huoyan4;

	private Color huoyan4colorold;

	public GameObject huoyan5;

	private Color huoyan5colorold;

	/// <summary>
	/// Latch shared by every attack case. A spawn window sets it true, and it goes back to false
	/// only when that case's reset branch sees the clip time outside its windows. A value left true
	/// by one case therefore blocks the next case until that case's reset branch runs.
	/// </summary>
	private bool chufa = false;

	public GameObject gongji1;

	public GameObject gongji1target;

	public GameObject gongji2;

	public GameObject gongji2_lizi1;

	public GameObject gongji2_lizi2;

	public GameObject gongji2_lizi3;

	public GameObject gongji2_lizi4;

	public GameObject gongji2_lizi5;

	public GameObject gongji2target;

	public GameObject yinbo;

	public GameObject yinbotarget;

	public GameObject shunyi;

	public GameObject guci;

	/// <summary>
	/// Seconds of frame time added up while gongji02 is inside its 1 to 1.2 second window. It sets
	/// when gongji2's collider turns on, and every branch that stops attack2's effects sets it back
	/// to 0.
	/// </summary>
	private float chongzitime = 0f;

	/// <summary>
	/// Scratch rotation reused by every Instantiate call; only its eulerAngles are set, just before
	/// each use.
	/// </summary>
	private Quaternion cc;

	private void Start()
	{
		// Start colors are saved here so that the restore branches in Update have something to
		// write back.
		huoyan1colorold = huoyan1.GetComponent<ParticleSystem>().startColor;
		huoyan2colorold = huoyan2.GetComponent<ParticleSystem>().startColor;
		huoyan3colorold = huoyan3.GetComponent<ParticleSystem>().startColor;
		huoyan4colorold = huoyan4.GetComponent<ParticleSystem>().startColor;
		huoyan5colorold = huoyan5.GetComponent<ParticleSystem>().startColor;
		// pofangcaizhi1 stays hidden until a red-look branch activates it.
		pofangcaizhi1.SetActive(false);
	}

	private void Update()
	{
		if (base.gameObject.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.attack)
		{
			// Every attack other than attack2 stops attack2's particles, emitters, timer and
			// collider, so leaving attack2 mid-window leaves nothing emitting or hitting. gongji2
			// itself stays active; only the branch for not attacking deactivates it.
			if (base.gameObject.GetComponent<NvyaoAttack>().state != NvyaoAttack.Hero_Attack.attack2)
			{
				gongji2.GetComponent<ParticleSystem>().Stop(withChildren: true);
				gongji2_lizi1.GetComponent<ParticleEmitter>().emit = false;
				gongji2_lizi2.GetComponent<ParticleEmitter>().emit = false;
				gongji2_lizi3.GetComponent<ParticleEmitter>().emit = false;
				gongji2_lizi4.GetComponent<ParticleEmitter>().emit = false;
				gongji2_lizi5.GetComponent<ParticleEmitter>().emit = false;
				chongzitime = 0f;
				gongji2.GetComponent<BoxCollider>().enabled = false;
			}
			switch (base.gameObject.GetComponent<NvyaoAttack>().state)
			{
			case NvyaoAttack.Hero_Attack.attack2:
				// The test uses strict bounds, so a clip time of exactly 1 or 1.2 matches neither
				// this branch nor the else-if, and that frame changes nothing.
				if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.2f)
				{
					gongji2.SetActive(true);
					// The system is started only when it is not already playing, so it is not
					// restarted every frame inside the window.
					if (!gongji2.GetComponent<ParticleSystem>().isPlaying)
					{
						gongji2.GetComponent<ParticleSystem>().Play(true);
					}
					gongji2_lizi1.GetComponent<ParticleEmitter>().emit = true;
					gongji2_lizi2.GetComponent<ParticleEmitter>().emit = true;
					gongji2_lizi3.GetComponent<ParticleEmitter>().emit = true;
					gongji2_lizi4.GetComponent<ParticleEmitter>().emit = true;
					gongji2_lizi5.GetComponent<ParticleEmitter>().emit = true;
					// The timer grows by the frame time and turns the collider on in six bands of
					// 0.15 seconds each. The first band is 0.35 to 0.5, and the collider is off
					// between bands, so the hit box pulses. For example, a timer of 0.4 enables
					// the collider and a timer of 0.55 disables it.
					chongzitime += Time.deltaTime;
					if ((chongzitime > 0.35f && chongzitime < 0.5f) || (chongzitime > 0.6f && chongzitime < 0.75f) || (chongzitime > 0.9f && chongzitime < 1.05f) || (chongzitime > 1.15f && chongzitime < 1.3f) || (chongzitime > 1.4f && chongzitime < 1.55f) || (chongzitime > 1.7f && chongzitime < 1.85f))
					{
						gongji2.GetComponent<BoxCollider>().enabled = true;
					}
					else
					{
						gongji2.GetComponent<BoxCollider>().enabled = false;
					}
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji02"].time < 1f || base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.2f)
				{
					// Unlike the reset at the top, leaving the window here also clears chufa.
					gongji2.GetComponent<ParticleSystem>().Stop(withChildren: true);
					gongji2_lizi1.GetComponent<ParticleEmitter>().emit = false;
					gongji2_lizi2.GetComponent<ParticleEmitter>().emit = false;
					gongji2_lizi3.GetComponent<ParticleEmitter>().emit = false;
					gongji2_lizi4.GetComponent<ParticleEmitter>().emit = false;
					gongji2_lizi5.GetComponent<ParticleEmitter>().emit = false;
					chufa = false;
					chongzitime = 0f;
					gongji2.GetComponent<BoxCollider>().enabled = false;
				}
				break;
			case NvyaoAttack.Hero_Attack.attack3:
				// For the first 1.1 seconds of gongji03, _Alpha eases toward 0.2. Mathf.Lerp with
				// t equal to deltaTime times 3 moves it a fraction of the remaining gap each
				// frame. For example, with alpha 0 and deltaTime 0.02, t is 0.06, so alpha becomes
				// 0.012. The flame start colors are set to opaque red.
				if (base.gameObject.GetComponent<Animation>()["gongji03"].time < 1.1f)
				{
					pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
					pofangcaizhi1.SetActive(true);
					huoyan1.GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f, 1f);
					huoyan2.GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f, 1f);
					huoyan3.GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f, 1f);
					huoyan4.GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f, 1f);
					huoyan5.GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f, 1f);
				}
				else if (!base.gameObject.GetComponent<NvyaoCaozuo>().baozou)
				{
					// Past 1.1 seconds, the red look stays on while baozou is true. Otherwise
					// _Alpha drops straight to 0 with no fade, and the saved colors return.
					pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
					pofangcaizhi1.SetActive(false);
					huoyan1.GetComponent<ParticleSystem>().startColor = huoyan1colorold;
					huoyan2.GetComponent<ParticleSystem>().startColor = huoyan2colorold;
					huoyan3.GetComponent<ParticleSystem>().startColor = huoyan3colorold;
					huoyan4.GetComponent<ParticleSystem>().startColor = huoyan4colorold;
					huoyan5.GetComponent<ParticleSystem>().startColor = huoyan5colorold;
				}
				// One shake and one yinbo spawn per pass through 0.6 to 0.8 seconds. The latch
				// blocks repeats inside the window, and the else-if reopens it once the time is
				// outside the window.
				if (base.gameObject.GetComponent<Animation>()["gongji03"].time > 0.6f && base.gameObject.GetComponent<Animation>()["gongji03"].time < 0.8f && !chufa)
				{
					chufa = true;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 8f);
					Vector3 eulerAngles6 = base.transform.rotation.eulerAngles;
					// The effect is spawned with the character's rotation plus 90 degrees on X, at
					// yinbotarget's position.
					eulerAngles6 += new Vector3(90f, 0f, 0f);
					cc.eulerAngles = eulerAngles6;
					Object.Instantiate(yinbo, yinbotarget.transform.position + new Vector3(0f, 0f, 0f), cc);
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji03"].time < 0.6f || base.gameObject.GetComponent<Animation>()["gongji03"].time > 0.8f)
				{
					chufa = false;
				}
				break;
			case NvyaoAttack.Hero_Attack.shunyi:
				// There are two windows, 0.2 to 0.4 and 0.7 to 0.9, sharing one latch. The reset
				// branch covers the ranges before, between and after them, so each window spawns
				// once. For example, a time of 0.3 spawns, 0.5 resets and 0.8 spawns again.
				if ((base.gameObject.GetComponent<Animation>()["shunyi"].time > 0.2f && base.gameObject.GetComponent<Animation>()["shunyi"].time < 0.4f && !chufa) || (base.gameObject.GetComponent<Animation>()["shunyi"].time > 0.7f && base.gameObject.GetComponent<Animation>()["shunyi"].time < 0.9f && !chufa))
				{
					chufa = true;
					Vector3 eulerAngles = base.transform.rotation.eulerAngles;
					eulerAngles += new Vector3(90f, 0f, 0f);
					cc.eulerAngles = eulerAngles;
					// shunyi is spawned 1.6 units above the character's position, tilted 90
					// degrees on X like yinbo.
					Object.Instantiate(shunyi, base.gameObject.transform.position + new Vector3(0f, 1.6f, 0f), cc);
				}
				else if (base.gameObject.GetComponent<Animation>()["shunyi"].time < 0.2f || (base.gameObject.GetComponent<Animation>()["shunyi"].time > 0.4f && base.gameObject.GetComponent<Animation>()["shunyi"].time < 0.7f) || base.gameObject.GetComponent<Animation>()["shunyi"].time > 0.9f)
				{
					chufa = false;
				}
				break;
			case NvyaoAttack.Hero_Attack.jingyingchuxian:
				// This case reuses the shunyi clip and prefab, with a single 0.3 to 0.5 window and
				// a 2.3 unit height offset.
				if (base.gameObject.GetComponent<Animation>()["shunyi"].time > 0.3f && base.gameObject.GetComponent<Animation>()["shunyi"].time < 0.5f && !chufa)
				{
					chufa = true;
					Vector3 eulerAngles2 = base.transform.rotation.eulerAngles;
					eulerAngles2 += new Vector3(90f, 0f, 0f);
					cc.eulerAngles = eulerAngles2;
					Object.Instantiate(shunyi, base.gameObject.transform.position + new Vector3(0f, 2.3f, 0f), cc);
				}
				else if (base.gameObject.GetComponent<Animation>()["shunyi"].time < 0.3f || base.gameObject.GetComponent<Animation>()["shunyi"].time > 0.5f)
				{
					chufa = false;
				}
				break;
			case NvyaoAttack.Hero_Attack.jingyingxiaoshi:
				// This case is the same as the previous one, except that its window is 0.6 to 0.7.
				if (base.gameObject.GetComponent<Animation>()["shunyi"].time > 0.6f && base.gameObject.GetComponent<Animation>()["shunyi"].time < 0.7f && !chufa)
				{
					chufa = true;
					Vector3 eulerAngles3 = base.transform.rotation.eulerAngles;
					eulerAngles3 += new Vector3(90f, 0f, 0f);
					cc.eulerAngles = eulerAngles3;
					Object.Instantiate(shunyi, base.gameObject.transform.position + new Vector3(0f, 2.3f, 0f), cc);
				}
				else if (base.gameObject.GetComponent<Animation>()["shunyi"].time < 0.6f || base.gameObject.GetComponent<Animation>()["shunyi"].time > 0.7f)
				{
					chufa = false;
				}
				break;
			case NvyaoAttack.Hero_Attack.attack4:
				// The red look works as in attack3, but it lasts for the first 5.6 seconds of
				// gongji04.
				if (base.gameObject.GetComponent<Animation>()["gongji04"].time < 5.6f)
				{
					pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
					pofangcaizhi1.SetActive(true);
					huoyan1.GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f, 1f);
					huoyan2.GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f, 1f);
					huoyan3.GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f, 1f);
					huoyan4.GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f, 1f);
					huoyan5.GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f, 1f);
				}
				else if (!base.gameObject.GetComponent<NvyaoCaozuo>().baozou)
				{
					pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
					pofangcaizhi1.SetActive(false);
					huoyan1.GetComponent<ParticleSystem>().startColor = huoyan1colorold;
					huoyan2.GetComponent<ParticleSystem>().startColor = huoyan2colorold;
					huoyan3.GetComponent<ParticleSystem>().startColor = huoyan3colorold;
					huoyan4.GetComponent<ParticleSystem>().startColor = huoyan4colorold;
					huoyan5.GetComponent<ParticleSystem>().startColor = huoyan5colorold;
				}
				// There are six spawn windows between 3 and 5.3 seconds, each guarded by the
				// latch. The else-if lists the gaps between them, so each pass through the clip
				// can spawn gongji1 up to six times, each time with a small shake. For example, a
				// time of 3.1 spawns, 3.25 resets and 3.4 spawns again.
				if ((base.gameObject.GetComponent<Animation>()["gongji04"].time > 3f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 3.2f && !chufa) || (base.gameObject.GetComponent<Animation>()["gongji04"].time > 3.35f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 3.5f && !chufa) || (base.gameObject.GetComponent<Animation>()["gongji04"].time > 3.75f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 3.9f && !chufa) || (base.gameObject.GetComponent<Animation>()["gongji04"].time > 4.25f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 4.4f && !chufa) || (base.gameObject.GetComponent<Animation>()["gongji04"].time > 4.8f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 5f && !chufa) || (base.gameObject.GetComponent<Animation>()["gongji04"].time > 5.1f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 5.3f && !chufa))
				{
					chufa = true;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 3f);
					Vector3 eulerAngles4 = base.transform.rotation.eulerAngles;
					// Random.Range with int arguments returns an integer from 0 to 359. Adding it
					// to Y gives each gongji1 spawn a random yaw on top of the character's facing.
					eulerAngles4 += new Vector3(0f, Random.Range(0, 360), 0f);
					cc.eulerAngles = eulerAngles4;
					Object.Instantiate(gongji1, gongji1target.transform.position + new Vector3(0f, 0f, 0f), cc);
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji04"].time < 3f || (base.gameObject.GetComponent<Animation>()["gongji04"].time > 3.2f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 3.35f) || (base.gameObject.GetComponent<Animation>()["gongji04"].time > 3.5f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 3.75f) || (base.gameObject.GetComponent<Animation>()["gongji04"].time > 3.9f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 4.25f) || (base.gameObject.GetComponent<Animation>()["gongji04"].time > 4.4f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 4.8f) || (base.gameObject.GetComponent<Animation>()["gongji04"].time > 5f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 5.1f) || base.gameObject.GetComponent<Animation>()["gongji04"].time > 5.3f)
				{
					chufa = false;
				}
				break;
			case NvyaoAttack.Hero_Attack.jingyingattack:
				// This case uses the same gongji03 window as attack3, but it spawns guci at the
				// character's own position and rotation with a stronger shake. It does not change
				// the red look.
				if (base.gameObject.GetComponent<Animation>()["gongji03"].time > 0.6f && base.gameObject.GetComponent<Animation>()["gongji03"].time < 0.8f && !chufa)
				{
					chufa = true;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
					Vector3 eulerAngles5 = base.transform.rotation.eulerAngles;
					// Adding a zero vector leaves the angles as they are, so guci takes the
					// character's rotation.
					eulerAngles5 += new Vector3(0f, 0f, 0f);
					cc.eulerAngles = eulerAngles5;
					Object.Instantiate(guci, base.transform.position + new Vector3(0f, 0f, 0f), cc);
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji03"].time < 0.6f || base.gameObject.GetComponent<Animation>()["gongji03"].time > 0.8f)
				{
					chufa = false;
				}
				break;
			}
		}
		else
		{
			// When not attacking, the red look is re-evaluated every frame from baozou alone.
			if (base.gameObject.GetComponent<NvyaoCaozuo>().baozou)
			{
				pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
				pofangcaizhi1.SetActive(true);
				huoyan1.GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f, 1f);
				huoyan2.GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f, 1f);
				huoyan3.GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f, 1f);
				huoyan4.GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f, 1f);
				huoyan5.GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f, 1f);
			}
			else
			{
				pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
				pofangcaizhi1.SetActive(false);
				huoyan1.GetComponent<ParticleSystem>().startColor = huoyan1colorold;
				huoyan2.GetComponent<ParticleSystem>().startColor = huoyan2colorold;
				huoyan3.GetComponent<ParticleSystem>().startColor = huoyan3colorold;
				huoyan4.GetComponent<ParticleSystem>().startColor = huoyan4colorold;
				huoyan5.GetComponent<ParticleSystem>().startColor = huoyan5colorold;
			}
			// Deactivating gongji2 happens only here. Because of the activeSelf check, this
			// cleanup runs once after the attack state ends, not every frame.
			if (gongji2.activeSelf)
			{
				gongji2.GetComponent<BoxCollider>().enabled = false;
				chongzitime = 0f;
				gongji2.SetActive(false);
			}
		}
	}
}
