using System;
using UnityEngine;
using UnityEngine.UI;

public class FenggongziAttack : MonoBehaviour
{
	/// <summary>
	/// Starts the sequence at attack1. Nothing else in this class resets state, so each later
	/// attack phase begins at whatever step was stored last.
	/// </summary>
	private void Start()
	{
		this.state = FenggongziAttack.Hero_Attack.attack1;
	}

	/// <summary>
	/// Runs every physics step and is the only path into the attack logic. While
	/// FenggongziAnimation reports hit, it restores the body shader, stops the gongji04 particles
	/// and skips AttackUpdate. Otherwise it runs only when bingdongtime differs from 0.1. At
	/// exactly 0.1 nothing in this component runs that step, so the collider, effects and clip
	/// speeds keep their previous values.
	/// </summary>
	private void FixedUpdate()
	{
		if (base.gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.hit)
		{
			this.bodycaizhi.GetComponent<SkinnedMeshRenderer>().material.shader = Shader.Find("Transparent/Cutout/Bumped Specular_cull");
			this.gongji04shifa.GetComponent<ParticleSystem>().Stop();
		}
		else if (base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime != 0.1f)
		{
			// Whenever the character is not attacking, effects an attack may have switched on are
			// put back. The weapon collider is disabled at unit size, wu is hidden with its z
			// scale back to 0.01 (the value attack5 grows from), and the shader and particles are
			// reset. Because this runs each step, an attack ended early by a state change still
			// has its effects cleared.
			if (base.gameObject.GetComponent<FenggongziAnimation>().state != FenggongziAnimation.Hero_State.attack)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wu.transform.localScale = new Vector3(1f, 1f, 0.01f);
				this.wu.SetActive(false);
				this.bodycaizhi.GetComponent<SkinnedMeshRenderer>().material.shader = Shader.Find("Transparent/Cutout/Bumped Specular_cull");
				this.gongji04shifa.GetComponent<ParticleSystem>().Stop();
				this.miwupen.GetComponent<ParticleEmitter>().emit = false;
			}
			// This comes before AttackUpdate, so while the step is fangyu the shader is set back
			// on every physics step, even during the attack.
			if (this.state == FenggongziAttack.Hero_Attack.fangyu)
			{
				this.bodycaizhi.GetComponent<SkinnedMeshRenderer>().material.shader = Shader.Find("Transparent/Cutout/Bumped Specular_cull");
			}
			// AttackUpdate does nothing unless the animation state is attack, so calling it
			// outside attacks has no effect.
			this.AttackUpdate();
		}
	}

	/// <summary>
	/// Dispatches to one step method per Hero_Attack value, only while FenggongziAnimation reports
	/// attack. Each step method crossfades its clip and sets movez, movey and the clip speed from
	/// the clip's current time. Near the clip end it hands control back by setting the animation
	/// state to idle.
	/// </summary>
	private void AttackUpdate()
	{
		if (base.gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack)
		{
			switch (this.state)
			{
			case FenggongziAttack.Hero_Attack.attack1:
				this.attack1();
				break;
			case FenggongziAttack.Hero_Attack.attack2:
				this.attack2();
				break;
			case FenggongziAttack.Hero_Attack.attack3:
				this.attack3();
				break;
			case FenggongziAttack.Hero_Attack.attack4:
				this.attack4();
				break;
			case FenggongziAttack.Hero_Attack.attack5:
				this.attack5();
				break;
			case FenggongziAttack.Hero_Attack.fangyu:
				this.fangyu();
				break;
			case FenggongziAttack.Hero_Attack.houkongfan:
				this.houkongfan();
				break;
			}
		}
	}

	private void attack1()
	{
		// CrossFade is called on every step. The time checks below read this clip's position as it
		// advances.
		base.gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
		// zhuan is called for every clip time below 5, so the character keeps turning through most
		// of the clip.
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time < 5f)
		{
			base.GetComponent<FenggongziAnimation>().zhuan();
		}
		// movey and movez are per-step amounts. Time.deltaTime inside FixedUpdate is the fixed
		// timestep, so at 0.02 a factor of 5 gives 0.1 per step.
		base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 5f;
		// Before 2.1 the clip runs at 2.55 times bingdongtime, so with bingdongtime 1 the first
		// 2.1 clip seconds take about 0.82 real seconds. From 2.1 to 2.7 the clip slows to 0.9 and
		// the character moves forward 3.8 per second. Times from 2.7 to 3.6, from 3.8 to 4.1,
		// after 4.3, and exact boundaries such as 2.1 all fall to the last branch: no forward move
		// and speed 1.
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 2.1f)
		{
			base.GetComponent<FenggongziAnimation>().movez = Time.deltaTime * 0f;
			base.gameObject.GetComponent<Animation>()["gongji01"].speed = 2.55f * base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 2.1f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 2.7f)
		{
			base.GetComponent<FenggongziAnimation>().movez = Time.deltaTime * 3.8f;
			base.gameObject.GetComponent<Animation>()["gongji01"].speed = 0.9f * base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 3.6f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 3.8f)
		{
			base.GetComponent<FenggongziAnimation>().movez = Time.deltaTime * 1f;
			base.gameObject.GetComponent<Animation>()["gongji01"].speed = 0.9f * base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 4.1f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 4.3f)
		{
			base.GetComponent<FenggongziAnimation>().movez = Time.deltaTime * 1f;
			base.gameObject.GetComponent<Animation>()["gongji01"].speed = 0.9f * base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime;
		}
		else
		{
			base.GetComponent<FenggongziAnimation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime;
		}
		// Between 3.1 and 3.3 the step switches to attack2 with gongji02 rewound to 0. This
		// happens only if the target's name is one of the four listed and that target's own
		// animation state is not hit. Any other name leaves state unchanged. Each name reads a
		// different animation component, so the named object must carry that type.
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 3.1f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 3.3f)
		{
			if (base.gameObject.GetComponent<FenggongziCaozuo>().target.name == "fj")
			{
				if (base.gameObject.GetComponent<FenggongziCaozuo>().target.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit)
				{
					base.gameObject.GetComponent<Animation>()["gongji02"].time = 0f;
					this.state = FenggongziAttack.Hero_Attack.attack2;
				}
			}
			else if (base.gameObject.GetComponent<FenggongziCaozuo>().target.name == "lh")
			{
				if (base.gameObject.GetComponent<FenggongziCaozuo>().target.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.hit)
				{
					base.gameObject.GetComponent<Animation>()["gongji02"].time = 0f;
					this.state = FenggongziAttack.Hero_Attack.attack2;
				}
			}
			else if (base.gameObject.GetComponent<FenggongziCaozuo>().target.name == "welnetro")
			{
				if (base.gameObject.GetComponent<FenggongziCaozuo>().target.GetComponent<PersonAnimation_nv1>().state != PersonAnimation_nv1.Hero_State.hit)
				{
					base.gameObject.GetComponent<Animation>()["gongji02"].time = 0f;
					this.state = FenggongziAttack.Hero_Attack.attack2;
				}
			}
			else if (base.gameObject.GetComponent<FenggongziCaozuo>().target.name == "qy" && base.gameObject.GetComponent<FenggongziCaozuo>().target.GetComponent<PersonAnimation_nv2>().state != PersonAnimation_nv2.Hero_State.hit)
			{
				base.gameObject.GetComponent<Animation>()["gongji02"].time = 0f;
				this.state = FenggongziAttack.Hero_Attack.attack2;
			}
		}
		// Ends the attack 0.15 plus fps.ccyanchi before the clip end. For example, a length of 5
		// with ccyanchi 0 means idle from time 4.85. Setting idle sends the next FixedUpdate down
		// the reset path.
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time > base.gameObject.GetComponent<Animation>()["gongji01"].length - 0.15f - fps.ccyanchi)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.idle;
		}
		// The weapon collider is live only in four 0.2-second windows (2.7–2.9, 3.1–3.3, 3.6–3.8,
		// 4.1–4.3) and disabled at all other times. Its size is reset to 1 in both branches.
		if ((base.gameObject.GetComponent<Animation>()["gongji01"].time > 2.7f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 2.9f) || (base.gameObject.GetComponent<Animation>()["gongji01"].time > 3.1f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 3.3f) || (base.gameObject.GetComponent<Animation>()["gongji01"].time > 3.6f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 3.8f) || (base.gameObject.GetComponent<Animation>()["gongji01"].time > 4.1f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 4.3f))
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
		}
	}

	private void attack2()
	{
		// In the first 0.9 seconds and in the untimed stretches, the character turns to face the
		// target with pitch and roll zeroed, so only yaw changes. The dashes at 0.9–1.3 (7 per
		// second) and 1.5–1.9 (10 per second) keep the heading taken at their start.
		base.gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 0.9f)
		{
			base.GetComponent<FenggongziAnimation>().movez = Time.deltaTime * 0f;
			base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 5f;
			base.gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime;
			base.gameObject.transform.LookAt(base.gameObject.GetComponent<FenggongziCaozuo>().target);
			base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 0.9f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.3f)
		{
			base.GetComponent<FenggongziAnimation>().movez = Time.deltaTime * 7f;
			base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 5f;
			base.gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.5f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.9f)
		{
			base.GetComponent<FenggongziAnimation>().movez = Time.deltaTime * 10f;
			base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 5f;
			base.gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime;
		}
		else
		{
			base.gameObject.transform.LookAt(base.gameObject.GetComponent<FenggongziCaozuo>().target);
			base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
			base.GetComponent<FenggongziAnimation>().movez = 0f;
			base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 5f;
			base.gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime;
		}
		// Ends 0.15 plus ccyanchi before the clip end, like attack1. attack2 never writes state,
		// so the next attack phase starts in attack2 again unless the state is changed elsewhere.
		if (base.gameObject.GetComponent<Animation>()["gongji02"].time > base.gameObject.GetComponent<Animation>()["gongji02"].length - 0.15f - fps.ccyanchi)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.idle;
		}
		// Two hit windows, 1.0–1.2 and 1.6–1.8, each falling inside one of the dashes above.
		if ((base.gameObject.GetComponent<Animation>()["gongji02"].time > 1f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.2f) || (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.6f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.8f))
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
		}
	}

	/// <summary>
	/// Turns via zhuan until 2.1, then stands still at speed 1 times bingdongtime in both branches,
	/// with no weapon collider. It ends 0.1 plus ccyanchi before the clip end. When houkongfan
	/// chooses this step the clip starts at 1.2, leaving about 0.9 clip seconds of turning.
	/// </summary>
	private void attack3()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji03"].time < 2.1f)
		{
			base.GetComponent<FenggongziAnimation>().zhuan();
		}
		base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["gongji03"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji03"].time < 2f)
		{
			base.GetComponent<FenggongziAnimation>().movez = Time.deltaTime * 0f;
			base.gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime;
		}
		else
		{
			base.GetComponent<FenggongziAnimation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji03"].time > base.gameObject.GetComponent<Animation>()["gongji03"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Calls zhuan on every step and uses the isPlaying check so Play runs only once rather than
	/// every step. Both speed branches use 1.3. The particles stop at the clip end here, on hit, or
	/// whenever FixedUpdate sees no attack. houkongfan starts this clip at 3.8, skipping the 0–2
	/// window.
	/// </summary>
	private void attack4()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji04", 0.2f);
		base.GetComponent<FenggongziAnimation>().zhuan();
		if (!this.gongji04shifa.GetComponent<ParticleSystem>().isPlaying)
		{
			this.gongji04shifa.GetComponent<ParticleSystem>().Play();
		}
		base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["gongji04"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 2f)
		{
			base.GetComponent<FenggongziAnimation>().movez = Time.deltaTime * 0f;
			base.gameObject.GetComponent<Animation>()["gongji04"].speed = 1.3f * base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime;
		}
		else
		{
			base.GetComponent<FenggongziAnimation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji04"].speed = 1.3f * base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji04"].time > base.gameObject.GetComponent<Animation>()["gongji04"].length - 0.1f - fps.ccyanchi)
		{
			this.gongji04shifa.GetComponent<ParticleSystem>().Stop();
			base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Stands still and turns via zhuan until 2.1. At the clip end only wu and the emitter are
	/// reset. miwu and miwudi are activated below but never deactivated in this class.
	/// </summary>
	private void attack5()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji05", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji05"].time < 2.1f)
		{
			base.GetComponent<FenggongziAnimation>().zhuan();
		}
		base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 2f)
		{
			base.GetComponent<FenggongziAnimation>().movez = Time.deltaTime * 0f;
			base.gameObject.GetComponent<Animation>()["gongji05"].speed = 1f * base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime;
		}
		else
		{
			base.GetComponent<FenggongziAnimation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji05"].speed = 1f * base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji05"].time > base.gameObject.GetComponent<Animation>()["gongji05"].length - 0.1f - fps.ccyanchi)
		{
			this.wu.SetActive(false);
			this.wu.transform.localScale = new Vector3(1f, 1f, 0.01f);
			this.miwupen.GetComponent<ParticleEmitter>().emit = false;
			base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 1.5f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 4f)
		{
			this.wu.SetActive(true);
			// Between 1.5 and 4, wu's z scale grows 0.9 per second from 0.01 while below 0.5. The
			// check comes before the add, so growth stops after about 0.55 seconds, possibly just
			// above 0.5.
			if (this.wu.transform.localScale.z < 0.5f)
			{
				this.wu.transform.localScale += new Vector3(0f, 0f, Time.deltaTime * 0.9f);
			}
			this.miwu.SetActive(true);
			this.miwudi.SetActive(true);
			if (!this.miwupen.GetComponent<ParticleEmitter>().emit)
			{
				this.miwupen.GetComponent<ParticleEmitter>().emit = true;
			}
		}
	}

	/// <summary>
	/// Moves backward at 6 per second for the first 0.9 clip seconds and falls at 1 instead of 5
	/// for the first 0.8. The turn via zhuan lasts only 0.2 clip seconds.
	/// </summary>
	private void houkongfan()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("kongzhongzhengtuo", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.2f)
		{
			base.GetComponent<FenggongziAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.8f)
		{
			base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 1f;
		}
		else
		{
			base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 5f;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.9f)
		{
			base.GetComponent<FenggongziAnimation>().movez = Time.deltaTime * -6f;
			base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].speed = 1.1f * base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime;
		}
		else
		{
			base.GetComponent<FenggongziAnimation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].speed = 1.1f * base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime;
		}
		// From 0.7 plus ccyanchi before the end, the next step is chosen on every physics step. On
		// hard 2, a Random.Range(0,100) roll above 96 (97–99, 3 in 100) switches to attack5. On
		// hard 3 the roll must exceed 92 (7 in 100). Either roll is made only while miwu is
		// inactive. Since this class never hides miwu, the roll cannot pass here again after one
		// attack5.
		if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].length - 0.7f - fps.ccyanchi)
		{
			if (zhuangtai.hard == 2)
			{
				if (!this.miwu.activeSelf && UnityEngine.Random.Range(0, 100) > 96)
				{
					this.state = FenggongziAttack.Hero_Attack.attack5;
					return;
				}
			}
			else if (zhuangtai.hard == 3 && !this.miwu.activeSelf && UnityEngine.Random.Range(0, 100) > 92)
			{
				this.state = FenggongziAttack.Hero_Attack.attack5;
				return;
			}
			// Below 4 the step becomes attack1, without rewinding gongji01. From 4 to 15 there is
			// an even split between attack2 from 0 and attack4 from 3.8. From 15 to 28 it is
			// attack3 from 1.2 or attack2 from 0. Distances of exactly 4 or 15, or 28 and above,
			// match no branch, so the state stays houkongfan and the check repeats next step. For
			// example, distance 10 with a roll of 7 gives attack4.
			float num = Vector3.Distance(base.gameObject.transform.position, base.gameObject.GetComponent<FenggongziCaozuo>().target.position);
			if (num < 4f)
			{
				this.state = FenggongziAttack.Hero_Attack.attack1;
			}
			else if (num > 4f && num < 15f)
			{
				if (UnityEngine.Random.Range(0, 10) < 5)
				{
					this.state = FenggongziAttack.Hero_Attack.attack2;
					base.gameObject.GetComponent<Animation>()["gongji02"].time = 0f;
				}
				else
				{
					this.state = FenggongziAttack.Hero_Attack.attack4;
					base.gameObject.GetComponent<Animation>()["gongji04"].time = 3.8f;
				}
			}
			else if (num > 15f && num < 28f)
			{
				if (UnityEngine.Random.Range(0, 10) < 5)
				{
					this.state = FenggongziAttack.Hero_Attack.attack3;
					base.gameObject.GetComponent<Animation>()["gongji03"].time = 1.2f;
				}
				else
				{
					this.state = FenggongziAttack.Hero_Attack.attack2;
					base.gameObject.GetComponent<Animation>()["gongji02"].time = 0f;
				}
			}
		}
	}

	/// <summary>
	/// Holds still, turns via zhuan for the first 0.2 clip seconds, and returns to idle 0.1 plus
	/// ccyanchi before the end. FixedUpdate also resets the shader on each physics step while this
	/// step is active.
	/// </summary>
	private void fangyu()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("fangyu", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["fangyu"].time < 0.2f)
		{
			base.GetComponent<FenggongziAnimation>().zhuan();
		}
		base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 5f;
		base.GetComponent<FenggongziAnimation>().movez = 0f;
		base.gameObject.GetComponent<Animation>()["fangyu"].speed = 1f * base.gameObject.GetComponent<FenggongziAnimation>().bingdongtime;
		if (base.gameObject.GetComponent<Animation>()["fangyu"].time > base.gameObject.GetComponent<Animation>()["fangyu"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.idle;
		}
	}

	private void Lookat_Target()
	{
	}

	/// <summary>
	/// The current step read by AttackUpdate. Within this class only attack1's chain and
	/// houkongfan's choice write it.
	/// </summary>
	public FenggongziAttack.Hero_Attack state;

	/// <summary>
	/// Must carry a BoxCollider, which attack1 and attack2 enable only inside their hit windows.
	/// </summary>
	public GameObject wuqi;

	/// <summary>
	/// Its transform's z scale is the value attack5 grows; 0.01 is its resting value.
	/// </summary>
	public GameObject wu;

	public GameObject miwu;

	public GameObject miwudi;

	/// <summary>
	/// Must carry the legacy ParticleEmitter component, since its emit flag is toggled here.
	/// </summary>
	public GameObject miwupen;

	/// <summary>
	/// Must carry a SkinnedMeshRenderer. Reading .material gives this renderer its own material
	/// instance, so shader swaps do not affect other objects sharing the asset.
	/// </summary>
	public GameObject bodycaizhi;

	/// <summary>
	/// Must carry a ParticleSystem, played by attack4 and stopped on hit, at attack4's end, and
	/// whenever the character is not attacking.
	/// </summary>
	public GameObject gongji04shifa;

	/// <summary>
	/// Each value maps to one step method in AttackUpdate. fangyu and houkongfan are attack steps
	/// too, run only while the animation state is attack.
	/// </summary>
	public enum Hero_Attack
	{
		attack1,
		attack2,
		attack3,
		attack4,
		attack5,
		fangyu,
		houkongfan
	}
}
