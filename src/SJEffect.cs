/*
 * Plays a character's visual effects in step with its animation clock, once per frame. Update
 * reads SJCaozuo.zhonglei, SJAnimation.state, SJAttack.state and the playback time of named clips
 * on the Animation component. From these it switches particle objects on and off, spawns prefabs
 * at marker transforms and asks the main camera's CameraShake to shake. One-shot spawns share the
 * chufa latch: it is set when a time window is entered and cleared only when the clip time is
 * outside every window, so each window fires once per pass. When zhonglei is 2 and SJHit.life has
 * reached zero, the die clip drives a dissolve that ends by destroying the object; Start seeds
 * that dissolve at 1.
 */
using System;
using UnityEngine;

public partial class SJEffect : MonoBehaviour
{
	/// <summary>
	/// Hand effect whose active state and ParticleSystem are switched together; the attack cases
	/// drive it alongside youshouhei, and the idle resets stop it.
	/// </summary>
	public GameObject zuoshouhei;

	public GameObject youshouhei;

	/// <summary>
	/// Stopped only in the final stage of the death sequence, after the die clip passes 5.05 s.
	/// </summary>
	public GameObject shentihuo1;

	public GameObject shentihuo2;

	public GameObject zuolizi;

	public GameObject youlizi;

	public GameObject toulizi;

	/// <summary>
	/// Normal body object; during the death sequence it is hidden and replaced by shentidie.
	/// </summary>
	public GameObject shenti;

	public GameObject shenti1;

	public GameObject shenti2;

	/// <summary>
	/// Body copy whose material carries the _DissolveAmount property; it is shown and faded out
	/// during the death sequence.
	/// </summary>
	public GameObject shentidie;

	/// <summary>
	/// Death particles that play while the dissolve is between 0.35 and its destroy point.
	/// </summary>
	public GameObject dietexiao1;

	public GameObject dietexiao2;

	/// <summary>
	/// Object shown near the start of most attacks and hidden at the end of baofa and touji; touji
	/// also fades its material _Alpha.
	/// </summary>
	public GameObject pofangcaizhi1;

	/// <summary>
	/// One-shot latch shared by every spawn window in every state. It is set when a window fires
	/// and cleared only in the gaps between windows, so a value left true by one clip can hold back
	/// the first window of the next clip until its time falls into a gap.
	/// </summary>
	private bool chufa;

	public GameObject gongji1;

	/// <summary>
	/// Marker whose position is the spawn point for gongji1 in attack1 and attack6.
	/// </summary>
	public GameObject gongji1target;

	public GameObject gongji2_1;

	public GameObject gongji2_2;

	public GameObject gongji3;

	/// <summary>
	/// Object shown whenever gongji3 is hidden, and hidden while gongji3 is shown.
	/// </summary>
	public GameObject gongji3zui;

	/// <summary>
	/// gongji3dimian1, 2 and 4 use the legacy ParticleEmitter emit flag, while gongji3dimian3 is a
	/// ParticleSystem that is played and stopped.
	/// </summary>
	public GameObject gongji3dimian1;

	public GameObject gongji3dimian2;

	public GameObject gongji3dimian3;

	public GameObject gongji3dimian4;

	/// <summary>
	/// Prefab spawned in attack4; its zhusun component is given the attack target and this object.
	/// </summary>
	public GameObject dici;

	public GameObject gongji5_1;

	public GameObject gongji5_1target;

	/// <summary>
	/// Prefab spawned with a zhusun component in attack5, and spawned again at gongji5_1target in
	/// touji.
	/// </summary>
	public GameObject gongji5_2;

	public GameObject gongji5_2target;

	/// <summary>
	/// Spawned at gongji7target1 to gongji7target4 during attack7; the fifth hit in that attack
	/// uses gongji1 instead.
	/// </summary>
	public GameObject gongji7_small;

	public GameObject gongji7target1;

	public GameObject gongji7target2;

	public GameObject gongji7target3;

	public GameObject gongji7target4;

	public GameObject gongji7target5;

	/// <summary>
	/// Footstep prefab spawned under a foot marker while the runqian state plays the zoulu clip.
	/// </summary>
	public GameObject run_walk;

	public GameObject zuojiao_target;

	public GameObject youjiao_target;

	/// <summary>
	/// Shown while the baofa clip time is between 1 and 2.1 s; baofa1 is spawned up to five times
	/// in that span.
	/// </summary>
	public GameObject baofa;

	public GameObject baofa1;

	private GameObject daqipaotishi;

	public GameObject daqipao;

	public GameObject daqipao1;
	/// <summary>
	/// Rotation reused for every spawn. Because it is a field, assigning its eulerAngles updates it
	/// in place, and it is always set just before each Instantiate call.
	/// </summary>
	Quaternion cc;

	public SJEffect()
	{
		// The zero value is never used for a spawn, because every spawn path first sets
		// cc.eulerAngles.
		this.cc = default(Quaternion);
	}

	private void Start()
	{
		// Starts the dissolve fully solid at 1 so the death fade can lerp it down toward 0.
		// Reading Renderer.material gives this renderer its own material instance, so other
		// objects that share the asset are not affected.
		this.shentidie.GetComponent<Renderer>().material.SetFloat("_DissolveAmount", 1f);
	}

	/// <summary>
	/// Runs two passes in order. The zhonglei pass resets idle effects or runs the death sequence,
	/// which returns early. The state pass then drives the current attack or the walk cycle from
	/// clip times. Every threshold below is in seconds of the named clip. Comparisons are strict,
	/// so a time exactly on a boundary matches neither the effect branch nor the reset branch for
	/// that frame.
	/// </summary>
	private void Update()
	{
		// attack3 and attack8 are left out of the reset because they drive the gongji3 set
		// themselves in the switch below. Any other attack, or no attack, forces that set off each
		// frame. If zhonglei is neither 1 nor 2, no reset runs at all.
		if (base.gameObject.GetComponent<SJCaozuo>().zhonglei == 1)
		{
			if (base.gameObject.GetComponent<SJAnimation>().state != SJAnimation.Hero_State.attack)
			{
				// Outside attacks the object is kept visible and both hand effects are stopped.
				// Their active state is left unchanged.
				this.pofangcaizhi1.SetActive(true);
				this.zuoshouhei.GetComponent<ParticleSystem>().Stop();
				this.youshouhei.GetComponent<ParticleSystem>().Stop();
				this.gongji3.SetActive(false);
				this.gongji3zui.SetActive(true);
				this.gongji3dimian1.GetComponent<ParticleEmitter>().emit = false;
				this.gongji3dimian2.GetComponent<ParticleEmitter>().emit = false;
				// dimian3 is a ParticleSystem, so it is stopped only while it is playing. The
				// other three emitters simply have their emit flag cleared.
				if (this.gongji3dimian3.GetComponent<ParticleSystem>().isPlaying)
				{
					this.gongji3dimian3.GetComponent<ParticleSystem>().Stop();
				}
				this.gongji3dimian4.GetComponent<ParticleEmitter>().emit = false;
			}
			else if (base.gameObject.GetComponent<SJAttack>().state != SJAttack.Hero_Attack.attack8 && base.gameObject.GetComponent<SJAttack>().state != SJAttack.Hero_Attack.attack3)
			{
				// The same gongji3 reset as above, for attacks that do not use gongji3. Hand
				// effects and pofangcaizhi1 are left to the switch.
				this.gongji3.SetActive(false);
				this.gongji3zui.SetActive(true);
				this.gongji3dimian1.GetComponent<ParticleEmitter>().emit = false;
				this.gongji3dimian2.GetComponent<ParticleEmitter>().emit = false;
				if (this.gongji3dimian3.GetComponent<ParticleSystem>().isPlaying)
				{
					this.gongji3dimian3.GetComponent<ParticleSystem>().Stop();
				}
				this.gongji3dimian4.GetComponent<ParticleEmitter>().emit = false;
			}
		}
		else if (base.gameObject.GetComponent<SJCaozuo>().zhonglei == 2)
		{
			// Stops the head particles once the die clip passes 1.8 s, whether or not SJHit.life
			// has reached zero.
			if (base.gameObject.GetComponent<Animation>()["die"].time > 1.8f)
			{
				this.toulizi.GetComponent<ParticleSystem>().Stop();
			}
			// The death sequence needs both a die time past 4.1 s and a life of zero or less.
			// While it holds, the method returns before any attack or walk effects run.
			if (base.gameObject.GetComponent<Animation>()["die"].time > 4.1f && SJHit.life <= 0f)
			{
				// Last stage: after 5.05 s every body and hand effect is stopped and pofangcaizhi1
				// is hidden.
				if (base.gameObject.GetComponent<Animation>()["die"].time > 5.05f)
				{
					this.zuoshouhei.GetComponent<ParticleSystem>().Stop();
					this.youshouhei.GetComponent<ParticleSystem>().Stop();
					this.shentihuo1.GetComponent<ParticleSystem>().Stop();
					this.shentihuo2.GetComponent<ParticleSystem>().Stop();
					this.pofangcaizhi1.SetActive(false);
					this.zuolizi.GetComponent<ParticleSystem>().Stop();
					this.youlizi.GetComponent<ParticleSystem>().Stop();
					this.toulizi.GetComponent<ParticleSystem>().Stop();
				}
				// The two extra body parts are hidden 0.3 s after the main body swap.
				if (base.gameObject.GetComponent<Animation>()["die"].time > 4.4f)
				{
					this.shenti1.SetActive(false);
					this.shenti2.SetActive(false);
				}
				// Reapplied every frame of the sequence, so the dissolving copy stays the one on
				// screen.
				this.shenti.SetActive(false);
				this.shentidie.SetActive(true);
				if (base.gameObject.GetComponent<Animation>()["die"].time > 4.6f)
				{
					// Lerp with t = deltaTime * 0.6 is an exponential decay of about e^-0.6 ≈ 0.55
					// per second, roughly independent of frame rate. Starting from 1, the value
					// passes 0.35 after about 1.75 s (ln 0.35 / -0.6) and 0.18 after about 2.9 s.
					this.shentidie.GetComponent<Renderer>().material.SetFloat("_DissolveAmount", Mathf.Lerp(this.shentidie.GetComponent<Renderer>().material.GetFloat("_DissolveAmount"), 0f, Time.deltaTime * 0.6f));
					// Death particles run only in the upper part of the fade. Only dietexiao1 is
					// checked before both are played, so dietexiao2 follows its state.
					if (this.shentidie.GetComponent<Renderer>().material.GetFloat("_DissolveAmount") < 0.35f)
					{
						this.dietexiao1.GetComponent<ParticleSystem>().Stop();
						this.dietexiao2.GetComponent<ParticleSystem>().Stop();
					}
					else if (!this.dietexiao1.GetComponent<ParticleSystem>().isPlaying)
					{
						this.dietexiao1.GetComponent<ParticleSystem>().Play();
						this.dietexiao2.GetComponent<ParticleSystem>().Play();
					}
					// The object is destroyed at 0.18 rather than 0, because the lerp only
					// approaches 0 and would take far longer to get close to it.
					if (this.shentidie.GetComponent<Renderer>().material.GetFloat("_DissolveAmount") < 0.18f)
					{
						UnityEngine.Object.Destroy(base.gameObject);
					}
				}
				// Stops the attack and walk handling from running during the death sequence.
				return;
			}
			else if (base.gameObject.GetComponent<SJAnimation>().state != SJAnimation.Hero_State.attack)
			{
				// When zhonglei is 2 and the death sequence has not started, this branch and the
				// next mirror the zhonglei 1 resets.
				this.pofangcaizhi1.SetActive(true);
				this.zuoshouhei.GetComponent<ParticleSystem>().Stop();
				this.youshouhei.GetComponent<ParticleSystem>().Stop();
				this.gongji3.SetActive(false);
				this.gongji3zui.SetActive(true);
				this.gongji3dimian1.GetComponent<ParticleEmitter>().emit = false;
				this.gongji3dimian2.GetComponent<ParticleEmitter>().emit = false;
				if (this.gongji3dimian3.GetComponent<ParticleSystem>().isPlaying)
				{
					this.gongji3dimian3.GetComponent<ParticleSystem>().Stop();
				}
				this.gongji3dimian4.GetComponent<ParticleEmitter>().emit = false;
			}
			else if (base.gameObject.GetComponent<SJAttack>().state != SJAttack.Hero_Attack.attack8 && base.gameObject.GetComponent<SJAttack>().state != SJAttack.Hero_Attack.attack3)
			{
				// The same gongji3 reset for attacks other than attack3 and attack8.
				this.gongji3.SetActive(false);
				this.gongji3zui.SetActive(true);
				this.gongji3dimian1.GetComponent<ParticleEmitter>().emit = false;
				this.gongji3dimian2.GetComponent<ParticleEmitter>().emit = false;
				if (this.gongji3dimian3.GetComponent<ParticleSystem>().isPlaying)
				{
					this.gongji3dimian3.GetComponent<ParticleSystem>().Stop();
				}
				this.gongji3dimian4.GetComponent<ParticleEmitter>().emit = false;
			}
		}
		// Each case reads the time of its own clip. Hand effects are shown in one range and
		// stopped after it, and spawns are gated by chufa.
		if (base.gameObject.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.attack)
		{
			switch (base.gameObject.GetComponent<SJAttack>().state)
			{
			// attack1 uses the right hand only. It spawns gongji1 once between 1.6 and 1.8 s.
			case SJAttack.Hero_Attack.attack1:
				if (base.gameObject.GetComponent<Animation>()["gongji01"].time < 0.7f)
				{
					this.pofangcaizhi1.SetActive(true);
				}
				// The left hand is forced inactive while the right one plays. Play is called only
				// when the system is not already playing, so the effect does not restart each
				// frame.
				if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 0.23f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.9f)
				{
					this.zuoshouhei.SetActive(false);
					this.youshouhei.SetActive(true);
					if (!this.youshouhei.GetComponent<ParticleSystem>().isPlaying)
					{
						this.youshouhei.GetComponent<ParticleSystem>().Play();
					}
				}
				// Past the end of the range both hands are deactivated and stopped, so the effect
				// does not linger when the clip holds or loops.
				if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 1.9f)
				{
					this.zuoshouhei.SetActive(false);
					this.youshouhei.SetActive(false);
					this.zuoshouhei.GetComponent<ParticleSystem>().Stop();
					this.youshouhei.GetComponent<ParticleSystem>().Stop();
				}
				// The 0.2 s window spans about 12 frames at 60 fps. chufa lets only the first of
				// them spawn; it is cleared once the time leaves 1.6–1.8.
				if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 1.6f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.8f && !this.chufa)
				{
					this.chufa = true;
					Vector3 eulerAngles = base.transform.rotation.eulerAngles;
					// Adding a zero vector leaves the angles unchanged, so the spawn takes the
					// character's own rotation.
					eulerAngles += new Vector3(0f, 0f, 0f);
					this.cc.eulerAngles = eulerAngles;
					UnityEngine.Object.Instantiate<GameObject>(this.gongji1, this.gongji1target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.6f, 8f);
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.6f || base.gameObject.GetComponent<Animation>()["gongji01"].time > 1.8f)
				{
					// Leaving the window re-arms the spawn for the next pass through the clip.
					this.chufa = false;
				}
				break;
			// attack2 switches from right hand to left hand at 1.33 s. It spawns gongji2_1 and
			// then gongji2_2, one for each hand phase.
			case SJAttack.Hero_Attack.attack2:
				if (base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.5f)
				{
					this.pofangcaizhi1.SetActive(true);
				}
				// At exactly 1.33 s neither hand branch runs, and both hands keep their state from
				// the previous frame.
				if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 0.3f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.33f)
				{
					this.zuoshouhei.SetActive(false);
					this.youshouhei.SetActive(true);
					if (!this.youshouhei.GetComponent<ParticleSystem>().isPlaying)
					{
						this.youshouhei.GetComponent<ParticleSystem>().Play();
					}
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.33f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 2.2f)
				{
					this.zuoshouhei.SetActive(true);
					this.youshouhei.SetActive(false);
					if (!this.zuoshouhei.GetComponent<ParticleSystem>().isPlaying)
					{
						this.zuoshouhei.GetComponent<ParticleSystem>().Play();
					}
				}
				if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 2.2f)
				{
					this.zuoshouhei.SetActive(false);
					this.youshouhei.SetActive(false);
					this.zuoshouhei.GetComponent<ParticleSystem>().Stop();
					this.youshouhei.GetComponent<ParticleSystem>().Stop();
				}
				// Two windows share chufa. The gap from 1 to 1.55 s clears it, so the second spawn
				// can still fire.
				if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 0.75f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1f && !this.chufa)
				{
					this.chufa = true;
					Vector3 eulerAngles2 = base.transform.rotation.eulerAngles;
					// Adds 270° to the X angle, which pitches the prefab relative to the
					// character's facing.
					eulerAngles2 += new Vector3(270f, 0f, 0f);
					this.cc.eulerAngles = eulerAngles2;
					// Spawns 1.9 units above the character root, not at a marker.
					UnityEngine.Object.Instantiate<GameObject>(this.gongji2_1, base.transform.position + new Vector3(0f, 1.9f, 0f), this.cc);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 5f);
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.55f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.8f && !this.chufa)
				{
					this.chufa = true;
					Vector3 eulerAngles3 = base.transform.rotation.eulerAngles;
					eulerAngles3 += new Vector3(270f, 0f, 0f);
					this.cc.eulerAngles = eulerAngles3;
					UnityEngine.Object.Instantiate<GameObject>(this.gongji2_2, base.transform.position + new Vector3(0f, 1.9f, 0f), this.cc);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 5f);
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji02"].time < 0.75f || (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.55f) || base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.8f)
				{
					// Cleared only outside both windows; inside either window the latch stays set.
					this.chufa = false;
				}
				break;
			// attack3 only drives the gongji3 set and pofangcaizhi1. It never touches chufa, so
			// the latch keeps whatever value the previous state left.
			case SJAttack.Hero_Attack.attack3:
				if (base.gameObject.GetComponent<Animation>()["gongji03"].time < 1.5f)
				{
					this.pofangcaizhi1.SetActive(true);
				}
				// From 1.3 to 11.3 s gongji3 replaces gongji3zui and dimian4 emits. From 1.9 s the
				// other ground emitters join in.
				if (base.gameObject.GetComponent<Animation>()["gongji03"].time > 1.3f && base.gameObject.GetComponent<Animation>()["gongji03"].time < 11.3f)
				{
					this.gongji3.SetActive(true);
					this.gongji3zui.SetActive(false);
					this.gongji3dimian4.GetComponent<ParticleEmitter>().emit = true;
					if (base.gameObject.GetComponent<Animation>()["gongji03"].time > 1.9f)
					{
						this.gongji3dimian1.GetComponent<ParticleEmitter>().emit = true;
						this.gongji3dimian2.GetComponent<ParticleEmitter>().emit = true;
						if (!this.gongji3dimian3.GetComponent<ParticleSystem>().isPlaying)
						{
							this.gongji3dimian3.GetComponent<ParticleSystem>().Play();
						}
					}
				}
				else
				{
					// Outside the range the gongji3 set is reset the same way as in the zhonglei
					// branches.
					this.gongji3.SetActive(false);
					this.gongji3zui.SetActive(true);
					this.gongji3dimian1.GetComponent<ParticleEmitter>().emit = false;
					this.gongji3dimian2.GetComponent<ParticleEmitter>().emit = false;
					if (this.gongji3dimian3.GetComponent<ParticleSystem>().isPlaying)
					{
						this.gongji3dimian3.GetComponent<ParticleSystem>().Stop();
					}
					this.gongji3dimian4.GetComponent<ParticleEmitter>().emit = false;
				}
				break;
			// attack4 keeps both hands active from 0.2 to 5 s. It spawns one dici near the current
			// target.
			case SJAttack.Hero_Attack.attack4:
				if (base.gameObject.GetComponent<Animation>()["gongji04"].time < 4.5f)
				{
					this.pofangcaizhi1.SetActive(true);
				}
				if (base.gameObject.GetComponent<Animation>()["gongji04"].time > 0.2f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 5f)
				{
					this.zuoshouhei.SetActive(true);
					this.youshouhei.SetActive(true);
					if (!this.youshouhei.GetComponent<ParticleSystem>().isPlaying)
					{
						this.youshouhei.GetComponent<ParticleSystem>().Play();
					}
					if (!this.zuoshouhei.GetComponent<ParticleSystem>().isPlaying)
					{
						this.zuoshouhei.GetComponent<ParticleSystem>().Play();
					}
				}
				if (base.gameObject.GetComponent<Animation>()["gongji04"].time > 5f)
				{
					this.zuoshouhei.SetActive(false);
					this.youshouhei.SetActive(false);
					this.zuoshouhei.GetComponent<ParticleSystem>().Stop();
					this.youshouhei.GetComponent<ParticleSystem>().Stop();
				}
				// The 3.82–4.02 s window spawns dici and applies the strongest shake in this file.
				if (base.gameObject.GetComponent<Animation>()["gongji04"].time > 3.82f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 4.02f && !this.chufa)
				{
					this.chufa = true;
					Vector3 eulerAngles4 = base.transform.rotation.eulerAngles;
					this.cc.eulerAngles = eulerAngles4;
					// The integer overload of Random.Range excludes its upper bound, so each of x
					// and z is 5 or 6. The offset from the target is therefore (5,0,5), (5,0,6),
					// (6,0,5) or (6,0,6).
					GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.dici, base.gameObject.GetComponent<SJAnimation>().target.position + new Vector3(UnityEngine.Random.Range(5, 7), 0f, UnityEngine.Random.Range(5, 7)), this.cc);
					// The spawned zhusun gets the target transform and this object, so it can
					// refer back to the attacker.
					gameObject.GetComponent<zhusun>().target = base.gameObject.GetComponent<SJAnimation>().target;
					gameObject.GetComponent<zhusun>().nvdaoshi = base.gameObject;
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 8f);
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji04"].time > 4.02f || base.gameObject.GetComponent<Animation>()["gongji04"].time < 3.82f)
				{
					this.chufa = false;
				}
				break;
			// attack5 is a two-hand cast that spawns three prefabs in one frame.
			case SJAttack.Hero_Attack.attack5:
				if (base.gameObject.GetComponent<Animation>()["gongji05"].time < 3.8f)
				{
					this.pofangcaizhi1.SetActive(true);
				}
				if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 0.1f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 1.5f)
				{
					this.zuoshouhei.SetActive(true);
					this.youshouhei.SetActive(true);
					if (!this.youshouhei.GetComponent<ParticleSystem>().isPlaying)
					{
						this.youshouhei.GetComponent<ParticleSystem>().Play();
					}
					if (!this.zuoshouhei.GetComponent<ParticleSystem>().isPlaying)
					{
						this.zuoshouhei.GetComponent<ParticleSystem>().Play();
					}
				}
				if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 1.5f)
				{
					this.zuoshouhei.SetActive(false);
					this.youshouhei.SetActive(false);
					this.zuoshouhei.GetComponent<ParticleSystem>().Stop();
					this.youshouhei.GetComponent<ParticleSystem>().Stop();
				}
				// gongji5_1 is spawned twice, at the two marker positions. gongji5_2 appears
				// directly on the target and has its zhusun linked like dici.
				if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 1.2f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 1.4f && !this.chufa)
				{
					this.chufa = true;
					Vector3 eulerAngles5 = base.transform.rotation.eulerAngles;
					eulerAngles5 += new Vector3(0f, 0f, 0f);
					this.cc.eulerAngles = eulerAngles5;
					UnityEngine.Object.Instantiate<GameObject>(this.gongji5_1, this.gongji5_1target.transform.position + new Vector3(0f, -0f, 0f), this.cc);
					UnityEngine.Object.Instantiate<GameObject>(this.gongji5_1, this.gongji5_2target.transform.position + new Vector3(0f, -0f, 0f), this.cc);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.9f, 7f);
					GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.gongji5_2, base.gameObject.GetComponent<SJAnimation>().target.position, this.cc);
					gameObject2.GetComponent<zhusun>().target = base.gameObject.GetComponent<SJAnimation>().target;
					gameObject2.GetComponent<zhusun>().nvdaoshi = base.gameObject;
					// The Unity object bool test is false for a null or destroyed ludi, so the
					// hide runs only when one exists.
					if (base.gameObject.GetComponent<SJCaozuo>().ludi)
					{
						base.gameObject.GetComponent<SJCaozuo>().ludi.SetActive(false);
					}
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji05"].time < 1.2f || base.gameObject.GetComponent<Animation>()["gongji05"].time > 1.4f)
				{
					this.chufa = false;
				}
				break;
			// attack6 uses the right hand only. Its spawn matches attack1, but in a 1.35–1.5 s
			// window.
			case SJAttack.Hero_Attack.attack6:
				if (base.gameObject.GetComponent<Animation>()["gongji06"].time < 2.5f)
				{
					this.pofangcaizhi1.SetActive(true);
				}
				if (base.gameObject.GetComponent<Animation>()["gongji06"].time > 0.1f && base.gameObject.GetComponent<Animation>()["gongji06"].time < 1.9f)
				{
					this.zuoshouhei.SetActive(false);
					this.youshouhei.SetActive(true);
					if (!this.youshouhei.GetComponent<ParticleSystem>().isPlaying)
					{
						this.youshouhei.GetComponent<ParticleSystem>().Play();
					}
				}
				if (base.gameObject.GetComponent<Animation>()["gongji06"].time > 1.9f)
				{
					this.zuoshouhei.SetActive(false);
					this.youshouhei.SetActive(false);
					this.zuoshouhei.GetComponent<ParticleSystem>().Stop();
					this.youshouhei.GetComponent<ParticleSystem>().Stop();
				}
				if (base.gameObject.GetComponent<Animation>()["gongji06"].time > 1.35f && base.gameObject.GetComponent<Animation>()["gongji06"].time < 1.5f && !this.chufa)
				{
					this.chufa = true;
					Vector3 eulerAngles6 = base.transform.rotation.eulerAngles;
					eulerAngles6 += new Vector3(0f, 0f, 0f);
					this.cc.eulerAngles = eulerAngles6;
					UnityEngine.Object.Instantiate<GameObject>(this.gongji1, this.gongji1target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.6f, 8f);
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji06"].time < 1.35f || base.gameObject.GetComponent<Animation>()["gongji06"].time > 1.5f)
				{
					this.chufa = false;
				}
				break;
			// attack7 keeps both hands active from 1 to 6 s and fires five hits in sequence.
			case SJAttack.Hero_Attack.attack7:
				if (base.gameObject.GetComponent<Animation>()["gongji07"].time < 2.5f)
				{
					this.pofangcaizhi1.SetActive(true);
				}
				if (base.gameObject.GetComponent<Animation>()["gongji07"].time > 1f && base.gameObject.GetComponent<Animation>()["gongji07"].time < 6f)
				{
					this.zuoshouhei.SetActive(true);
					this.youshouhei.SetActive(true);
					if (!this.youshouhei.GetComponent<ParticleSystem>().isPlaying)
					{
						this.youshouhei.GetComponent<ParticleSystem>().Play();
					}
					if (!this.zuoshouhei.GetComponent<ParticleSystem>().isPlaying)
					{
						this.zuoshouhei.GetComponent<ParticleSystem>().Play();
					}
				}
				if (base.gameObject.GetComponent<Animation>()["gongji07"].time > 6f)
				{
					this.zuoshouhei.SetActive(false);
					this.youshouhei.SetActive(false);
					this.zuoshouhei.GetComponent<ParticleSystem>().Stop();
					this.youshouhei.GetComponent<ParticleSystem>().Stop();
				}
				// Five windows share chufa, and each gap between them clears it, so each hit fires
				// once. The first four use gongji7_small at markers 1 to 4, and shake strength
				// drops from 3.2 to 3. The fifth at 5.4 s uses gongji1 with a 3.7 shake.
				if (base.gameObject.GetComponent<Animation>()["gongji07"].time > 1.9f && base.gameObject.GetComponent<Animation>()["gongji07"].time < 2.1f && !this.chufa)
				{
					this.chufa = true;
					Vector3 eulerAngles7 = base.transform.rotation.eulerAngles;
					eulerAngles7 += new Vector3(0f, 0f, 0f);
					this.cc.eulerAngles = eulerAngles7;
					UnityEngine.Object.Instantiate<GameObject>(this.gongji7_small, this.gongji7target1.transform.position + new Vector3(0f, 0f, 0f), this.cc);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.2f, 6f);
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji07"].time > 2.5f && base.gameObject.GetComponent<Animation>()["gongji07"].time < 2.65f && !this.chufa)
				{
					this.chufa = true;
					Vector3 eulerAngles8 = base.transform.rotation.eulerAngles;
					eulerAngles8 += new Vector3(0f, 0f, 0f);
					this.cc.eulerAngles = eulerAngles8;
					UnityEngine.Object.Instantiate<GameObject>(this.gongji7_small, this.gongji7target2.transform.position + new Vector3(0f, 0f, 0f), this.cc);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.2f, 6f);
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji07"].time > 3.35f && base.gameObject.GetComponent<Animation>()["gongji07"].time < 3.5f && !this.chufa)
				{
					this.chufa = true;
					Vector3 eulerAngles9 = base.transform.rotation.eulerAngles;
					eulerAngles9 += new Vector3(0f, 0f, 0f);
					this.cc.eulerAngles = eulerAngles9;
					UnityEngine.Object.Instantiate<GameObject>(this.gongji7_small, this.gongji7target3.transform.position + new Vector3(0f, 0f, 0f), this.cc);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 5f);
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji07"].time > 4.15f && base.gameObject.GetComponent<Animation>()["gongji07"].time < 4.3f && !this.chufa)
				{
					this.chufa = true;
					Vector3 eulerAngles10 = base.transform.rotation.eulerAngles;
					eulerAngles10 += new Vector3(0f, 0f, 0f);
					this.cc.eulerAngles = eulerAngles10;
					UnityEngine.Object.Instantiate<GameObject>(this.gongji7_small, this.gongji7target4.transform.position + new Vector3(0f, 0f, 0f), this.cc);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 5f);
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji07"].time > 5.4f && base.gameObject.GetComponent<Animation>()["gongji07"].time < 5.55f && !this.chufa)
				{
					this.chufa = true;
					Vector3 eulerAngles11 = base.transform.rotation.eulerAngles;
					eulerAngles11 += new Vector3(0f, 0f, 0f);
					this.cc.eulerAngles = eulerAngles11;
					UnityEngine.Object.Instantiate<GameObject>(this.gongji1, this.gongji7target5.transform.position + new Vector3(0f, 0f, 0f), this.cc);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.7f, 7f);
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji07"].time < 1.9f || (base.gameObject.GetComponent<Animation>()["gongji07"].time > 2.1f && base.gameObject.GetComponent<Animation>()["gongji07"].time < 2.5f) || (base.gameObject.GetComponent<Animation>()["gongji07"].time > 2.65f && base.gameObject.GetComponent<Animation>()["gongji07"].time < 3.35f) || (base.gameObject.GetComponent<Animation>()["gongji07"].time > 3.5f && base.gameObject.GetComponent<Animation>()["gongji07"].time < 4.15f) || (base.gameObject.GetComponent<Animation>()["gongji07"].time > 4.3f && base.gameObject.GetComponent<Animation>()["gongji07"].time < 5.4f) || base.gameObject.GetComponent<Animation>()["gongji07"].time > 5.55f)
				{
					// Clears the latch in every gap between windows and after the last one; the
					// gaps listed match the window edges exactly.
					this.chufa = false;
				}
				break;
			// attack8 drives the gongji3 set like attack3, but over 3 to 6.5 s with the extra
			// emitters from 3.6 s. It leaves pofangcaizhi1 and chufa alone.
			case SJAttack.Hero_Attack.attack8:
				if (base.gameObject.GetComponent<Animation>()["gongji08"].time > 3f && base.gameObject.GetComponent<Animation>()["gongji08"].time < 6.5f)
				{
					this.gongji3.SetActive(true);
					this.gongji3zui.SetActive(false);
					this.gongji3dimian4.GetComponent<ParticleEmitter>().emit = true;
					if (base.gameObject.GetComponent<Animation>()["gongji08"].time > 3.6f)
					{
						this.gongji3dimian1.GetComponent<ParticleEmitter>().emit = true;
						this.gongji3dimian2.GetComponent<ParticleEmitter>().emit = true;
						if (!this.gongji3dimian3.GetComponent<ParticleSystem>().isPlaying)
						{
							this.gongji3dimian3.GetComponent<ParticleSystem>().Play();
						}
					}
				}
				else
				{
					// The same gongji3 reset as attack3, for times outside the range.
					this.gongji3.SetActive(false);
					this.gongji3zui.SetActive(true);
					this.gongji3dimian1.GetComponent<ParticleEmitter>().emit = false;
					this.gongji3dimian2.GetComponent<ParticleEmitter>().emit = false;
					if (this.gongji3dimian3.GetComponent<ParticleSystem>().isPlaying)
					{
						this.gongji3dimian3.GetComponent<ParticleSystem>().Stop();
					}
					this.gongji3dimian4.GetComponent<ParticleEmitter>().emit = false;
				}
				break;
			// attack9 uses the left hand only, from 0.1 to 2 s. It spawns one gongji2_2.
			case SJAttack.Hero_Attack.attack9:
				if (base.gameObject.GetComponent<Animation>()["gongji09"].time < 2.5f)
				{
					this.pofangcaizhi1.SetActive(true);
				}
				if (base.gameObject.GetComponent<Animation>()["gongji09"].time > 0.1f && base.gameObject.GetComponent<Animation>()["gongji09"].time < 2f)
				{
					this.zuoshouhei.SetActive(true);
					this.youshouhei.SetActive(false);
					if (!this.zuoshouhei.GetComponent<ParticleSystem>().isPlaying)
					{
						this.zuoshouhei.GetComponent<ParticleSystem>().Play();
					}
				}
				if (base.gameObject.GetComponent<Animation>()["gongji09"].time > 2f)
				{
					this.zuoshouhei.SetActive(false);
					this.youshouhei.SetActive(false);
					this.zuoshouhei.GetComponent<ParticleSystem>().Stop();
					this.youshouhei.GetComponent<ParticleSystem>().Stop();
				}
				if (base.gameObject.GetComponent<Animation>()["gongji09"].time > 1f && base.gameObject.GetComponent<Animation>()["gongji09"].time < 1.2f && !this.chufa)
				{
					this.chufa = true;
					Vector3 eulerAngles12 = base.transform.rotation.eulerAngles;
					eulerAngles12 += new Vector3(270f, 0f, 0f);
					this.cc.eulerAngles = eulerAngles12;
					// Like attack2's spawn, but moved 5 units along the character's forward axis,
					// so it lands in front of the character.
					UnityEngine.Object.Instantiate<GameObject>(this.gongji2_2, base.transform.position + new Vector3(0f, 1.9f, 0f) + base.transform.forward * 5f, this.cc);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 5f);
				}
				else if (base.gameObject.GetComponent<Animation>()["gongji09"].time < 1f || base.gameObject.GetComponent<Animation>()["gongji09"].time > 1.2f)
				{
					this.chufa = false;
				}
				break;
			// baofa is a burst that repeatedly spawns baofa1 and keeps the camera shaking.
			case SJAttack.Hero_Attack.baofa:
				// After 2.5 s, pofangcaizhi1 is made transparent and hidden unless zhonglei is 6.
				// When zhonglei is 6 it is left as it was.
				if (base.gameObject.GetComponent<Animation>()["baofa"].time < 2.5f)
				{
					this.pofangcaizhi1.SetActive(true);
				}
				else if (base.gameObject.GetComponent<SJCaozuo>().zhonglei != 6)
				{
					this.pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
					this.pofangcaizhi1.SetActive(false);
				}
				if (base.gameObject.GetComponent<Animation>()["baofa"].time > 0f && base.gameObject.GetComponent<Animation>()["baofa"].time < 2f)
				{
					this.zuoshouhei.SetActive(true);
					this.youshouhei.SetActive(true);
					// Only youshouhei is checked, and both systems are then played together.
					if (!this.youshouhei.GetComponent<ParticleSystem>().isPlaying)
					{
						this.zuoshouhei.GetComponent<ParticleSystem>().Play();
						this.youshouhei.GetComponent<ParticleSystem>().Play();
					}
					// A light shake every frame of the first second, before the main burst.
					if (base.gameObject.GetComponent<Animation>()["baofa"].time < 1f)
					{
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2.5f);
					}
				}
				if (base.gameObject.GetComponent<Animation>()["baofa"].time > 2f)
				{
					this.zuoshouhei.SetActive(false);
					this.youshouhei.SetActive(false);
					this.zuoshouhei.GetComponent<ParticleSystem>().Stop();
					this.youshouhei.GetComponent<ParticleSystem>().Stop();
				}
				// From 1 to 2.1 s the baofa object is shown and a stronger shake is requested
				// every frame, not once.
				if (base.gameObject.GetComponent<Animation>()["baofa"].time > 1f && base.gameObject.GetComponent<Animation>()["baofa"].time < 2.1f)
				{
					this.baofa.SetActive(true);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.9f, 4f);
				}
				else
				{
					this.baofa.SetActive(false);
				}
				// Five windows spawn baofa1 at the character's feet, 0.1 units down, up to five
				// times per pass. The short gaps between them (for example 1.2–1.3 s) clear chufa
				// in the branch below.
				if ((base.gameObject.GetComponent<Animation>()["baofa"].time > 1f && base.gameObject.GetComponent<Animation>()["baofa"].time < 1.2f && !this.chufa) || (base.gameObject.GetComponent<Animation>()["baofa"].time > 1.3f && base.gameObject.GetComponent<Animation>()["baofa"].time < 1.4f && !this.chufa) || (base.gameObject.GetComponent<Animation>()["baofa"].time > 1.45f && base.gameObject.GetComponent<Animation>()["baofa"].time < 1.55f && !this.chufa) || (base.gameObject.GetComponent<Animation>()["baofa"].time > 1.6f && base.gameObject.GetComponent<Animation>()["baofa"].time < 1.7f && !this.chufa) || (base.gameObject.GetComponent<Animation>()["baofa"].time > 1.75f && base.gameObject.GetComponent<Animation>()["baofa"].time < 1.85f && !this.chufa))
				{
					this.chufa = true;
					Vector3 eulerAngles13 = base.transform.rotation.eulerAngles;
					eulerAngles13 += new Vector3(0f, 0f, 0f);
					this.cc.eulerAngles = eulerAngles13;
					UnityEngine.Object.Instantiate<GameObject>(this.baofa1, base.transform.position + new Vector3(0f, -0.1f, 0f), this.cc);
				}
				else if (base.gameObject.GetComponent<Animation>()["baofa"].time < 1f || (base.gameObject.GetComponent<Animation>()["baofa"].time > 1.2f && base.gameObject.GetComponent<Animation>()["baofa"].time < 1.3f) || (base.gameObject.GetComponent<Animation>()["baofa"].time > 1.4f && base.gameObject.GetComponent<Animation>()["baofa"].time < 1.45f) || (base.gameObject.GetComponent<Animation>()["baofa"].time > 1.55f && base.gameObject.GetComponent<Animation>()["baofa"].time < 1.6f) || (base.gameObject.GetComponent<Animation>()["baofa"].time > 1.7f && base.gameObject.GetComponent<Animation>()["baofa"].time < 1.75f) || base.gameObject.GetComponent<Animation>()["baofa"].time > 1.85f)
				{
					this.chufa = false;
				}
				break;
			// touji runs from the QTE_shibai01 clip and fades pofangcaizhi1 in rather than just
			// showing it.
			case SJAttack.Hero_Attack.touji:
				if (base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 2.5f)
				{
					// Lerp with t = deltaTime * 3 shrinks the gap to 0.2 by about e^-3 ≈ 0.05 per
					// second. From 0 the alpha reaches about 0.19 after one second.
					this.pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(this.pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
					this.pofangcaizhi1.SetActive(true);
				}
				else if (base.gameObject.GetComponent<SJCaozuo>().zhonglei != 6)
				{
					// As in baofa, after 2.5 s the object is cleared and hidden unless zhonglei is
					// 6.
					this.pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
					this.pofangcaizhi1.SetActive(false);
				}
				if (base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time > 0f && base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 4.1f)
				{
					this.zuoshouhei.SetActive(true);
					this.youshouhei.SetActive(true);
					// As in baofa, only youshouhei's playing state gates the Play of both hands.
					if (!this.youshouhei.GetComponent<ParticleSystem>().isPlaying)
					{
						this.zuoshouhei.GetComponent<ParticleSystem>().Play();
						this.youshouhei.GetComponent<ParticleSystem>().Play();
					}
				}
				if (base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time > 4.1f)
				{
					this.zuoshouhei.SetActive(false);
					this.youshouhei.SetActive(false);
					this.zuoshouhei.GetComponent<ParticleSystem>().Stop();
					this.youshouhei.GetComponent<ParticleSystem>().Stop();
				}
				// Spawns gongji5_2 once between 3.8 and 3.95 s, 0.2 units below gongji5_1target.
				// Unlike attack5, no zhusun fields are set here.
				if (base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time > 3.8f && base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 3.95f && !this.chufa)
				{
					this.chufa = true;
					Vector3 eulerAngles14 = base.transform.rotation.eulerAngles;
					eulerAngles14 += new Vector3(0f, 0f, 0f);
					this.cc.eulerAngles = eulerAngles14;
					UnityEngine.Object.Instantiate<GameObject>(this.gongji5_2, this.gongji5_1target.transform.position + new Vector3(0f, -0.2f, 0f), this.cc);
					Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 8f);
				}
				else if (base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 3.8f || base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time > 3.95f)
				{
					this.chufa = false;
				}
				break;
			}
		}
		else if (base.gameObject.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.runqian)
		{
			// In the runqian state the zoulu clip drives footsteps. The right foot lands at
			// 0.1–0.3 s and the left at 1.05–1.2 s, each spawning run_walk 0.3 units below the
			// foot marker with a shake.
			if (base.gameObject.GetComponent<Animation>()["zoulu"].time > 0.1f && base.gameObject.GetComponent<Animation>()["zoulu"].time < 0.3f && !this.chufa)
			{
				this.chufa = true;
				Vector3 eulerAngles15 = base.transform.rotation.eulerAngles;
				eulerAngles15 += new Vector3(0f, 0f, 0f);
				this.cc.eulerAngles = eulerAngles15;
				UnityEngine.Object.Instantiate<GameObject>(this.run_walk, this.youjiao_target.transform.position + new Vector3(0f, -0.3f, 0f), this.cc);
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.8f, 4f);
			}
			else if (base.gameObject.GetComponent<Animation>()["zoulu"].time > 1.05f && base.gameObject.GetComponent<Animation>()["zoulu"].time < 1.2f && !this.chufa)
			{
				this.chufa = true;
				Vector3 eulerAngles16 = base.transform.rotation.eulerAngles;
				eulerAngles16 += new Vector3(0f, 0f, 0f);
				this.cc.eulerAngles = eulerAngles16;
				UnityEngine.Object.Instantiate<GameObject>(this.run_walk, this.zuojiao_target.transform.position + new Vector3(0f, -0.3f, 0f), this.cc);
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.8f, 4f);
			}
			else if (base.gameObject.GetComponent<Animation>()["zoulu"].time < 0.1f || (base.gameObject.GetComponent<Animation>()["zoulu"].time > 0.3f && base.gameObject.GetComponent<Animation>()["zoulu"].time < 1.05f) || base.gameObject.GetComponent<Animation>()["zoulu"].time > 1.2f)
			{
				// Clears the latch between and after the two step windows, so each step fires once
				// per walk cycle.
				this.chufa = false;
			}
		}
	}
}
