/*
 * Runs a character's scripted actions once per physics step, one routine per Hero_Attack value.
 * FixedUpdate first resets the weapon collider and sideways motion when XnAnimation is not in its
 * attack state, then calls AttackUpdate, which dispatches on `state`. Each routine cross-fades to
 * a named clip, scales its speed by xn.bingdongtime and zhuangtai.shijianzanting, and writes
 * per-step movement into xn.movex, movey and movez according to windows of clip time. Once clip
 * time passes its length minus a margin and fps.ccyanchi, a routine either returns XnAnimation to
 * idle or changes `state` so the next step runs another routine. Several routines enable, resize
 * or recentre the wuqi BoxCollider during timed windows.
 */
using System;
using UnityEngine;

public partial class XnAttack : MonoBehaviour
{
	/// <summary>
	/// Selects the routine AttackUpdate runs; routines reassign it to chain actions (fangfan,
	/// duoshan_*, paqiang1, qiankongfan).
	/// </summary>
	public XnAttack.Hero_Attack state;

	public GameObject wuqi;

	/// <summary>
	/// Only reset to zero here, whenever XnAnimation is not attacking.
	/// </summary>
	private float chongfengtime;

	private int jiaxuexunhuan;

	/// <summary>
	/// Grows by Time.deltaTime for each step spent in fangyu; nothing in this class resets it.
	/// </summary>
	public float fangyutime;

	/// <summary>
	/// Counts finished passes of the paqiang clip; paqiang1 switches to paqiang2 once it reaches 5.
	/// </summary>
	public float paqiangnum;

	/// <summary>
	/// Objects whose SkinnedMeshRenderer houkongfan hides and shows; every entry must carry that
	/// component.
	/// </summary>
	public GameObject[] body;

	/// <summary>
	/// Position and facing target for qiankongfan.
	/// </summary>
	public GameObject huixuetarget;
	/// <summary>
	/// Captured in Start from the spawn position; houkongfan snaps the transform back to it.
	/// </summary>
	public Vector3 houkongfanpos;

	private void Start()
	{
		state = Hero_Attack.attack1;
		// ClampForever keeps a finished clip on its last pose instead of looping or stopping, so
		// each routine's end-of-clip test decides when the action ends.
		GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
		houkongfanpos = transform.position;
	}

	/// <summary>
	/// Must run before AttackUpdate each step: it clears collider and movex state that routines
	/// below rely on being reset.
	/// </summary>
	private void FixedUpdate()
	{
		XnAnimation xn = GetComponent<XnAnimation>();
		if (xn.state != XnAnimation.Hero_State.attack)
		{
			// Outside the attack state the weapon collider is switched off and given a default
			// size, so a hitbox enlarged by huixue or fangfan never persists into other states.
			BoxCollider weapon = wuqi.GetComponent<BoxCollider>();
			weapon.size = new Vector3(1f, 1.5f, 1f);
			weapon.enabled = false;
			chongfengtime = 0f;
			xn.movex = 0f;
		}
		else if (state != Hero_Attack.duoshan_you && state != Hero_Attack.duoshan_zuo)
		{
			xn.movex = 0f;
		}
		if (xn.state == XnAnimation.Hero_State.hit)
		{
			return;
		}
		// An exact float equality: only when bingdongtime holds precisely 0.1 are the attack
		// routines skipped for this step.
		if (xn.bingdongtime == 0.1f)
		{
			return;
		}
		AttackUpdate();
	}

	/// <summary>
	/// Every Hero_Attack member has a case; the state check repeats FixedUpdate's guard so nothing
	/// runs outside the attack state.
	/// </summary>
	private void AttackUpdate()
	{
		if (GetComponent<XnAnimation>().state != XnAnimation.Hero_State.attack)
		{
			return;
		}
		switch (state)
		{
		case Hero_Attack.attack1:
			attack1();
			break;
		case Hero_Attack.attack2:
			attack2();
			break;
		case Hero_Attack.attack3:
			attack3();
			break;
		case Hero_Attack.huixue:
			huixue();
			break;
		case Hero_Attack.attack4:
			attack4();
			break;
		case Hero_Attack.attack5:
			attack5();
			break;
		case Hero_Attack.attack6:
			attack6();
			break;
		case Hero_Attack.attack7:
			attack7();
			break;
		case Hero_Attack.attack8:
			attack8();
			break;
		case Hero_Attack.attack9:
			attack9();
			break;
		case Hero_Attack.attack10:
			attack10();
			break;
		case Hero_Attack.fangyu:
			fangyu();
			break;
		case Hero_Attack.paqiang1:
			paqiang1();
			break;
		case Hero_Attack.paqiang2:
			paqiang2();
			break;
		case Hero_Attack.tiaoyue:
			tiaoyue();
			break;
		case Hero_Attack.fangfan:
			fangfan();
			break;
		case Hero_Attack.duoshan_you:
			duoshan_you();
			break;
		case Hero_Attack.duoshan_zuo:
			duoshan_zuo();
			break;
		case Hero_Attack.zhaohuan1:
			zhaohuan1();
			break;
		case Hero_Attack.zhaohuan2:
			zhaohuan2();
			break;
		case Hero_Attack.houkongfan:
			houkongfan();
			break;
		case Hero_Attack.qiankongfan:
			qiankongfan();
			break;
		}
	}

	/// <summary>
	/// Pattern shared by most routines: cross-fade, optional xn.zhuan() early in the clip, speed =
	/// base × bingdongtime × shijianzanting, movement by time window, then an end test. With both
	/// multipliers at 1 the first 0.9 s of clip play at 0.7; if either multiplier is 0 the clip
	/// stops advancing and the end test never fires.
	/// </summary>
	private void attack1()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("gongji01", 0.2f);
		AnimationState clip = anim["gongji01"];
		if (clip.time < 1.1f)
		{
			xn.zhuan();
		}
		if (clip.time < 0.9f)
		{
			clip.speed = 0.7f * xn.bingdongtime * zhuangtai.shijianzanting;
		}
		else
		{
			clip.speed = 0.9f * xn.bingdongtime * zhuangtai.shijianzanting;
		}
		// Windows use strict bounds, so a time of exactly 0 or 0.8 falls to the last branch.
		// Values scale with Time.deltaTime, the fixed step inside FixedUpdate: at 0.02 s, 0.85 s
		// into the clip gives movey = −0.012.
		if (clip.time > 0f && clip.time < 0.8f)
		{
			xn.movey = Time.deltaTime * 1f;
		}
		else if (clip.time > 0.8f && clip.time < 1f)
		{
			xn.movey = -Time.deltaTime * 0.6f;
		}
		else
		{
			xn.movey = -Time.deltaTime * 1.4f;
		}
		xn.movez = 0f;
		// Example: a 2 s clip with ccyanchi 0 returns to idle once time exceeds 1.9.
		if (clip.time > clip.length - 0.1f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			xn.state = XnAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Same clip and movement windows as attack7, but turns for longer (until 3.1 s) and plays at
	/// 1.2 during that turn.
	/// </summary>
	private void attack2()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("gongji05", 0.2f);
		AnimationState clip = anim["gongji05"];
		if (clip.time < 3.1f)
		{
			xn.zhuan();
			clip.speed = 1.2f * xn.bingdongtime * zhuangtai.shijianzanting;
		}
		else
		{
			clip.speed = 1f * xn.bingdongtime * zhuangtai.shijianzanting;
		}
		xn.movez = 0f;
		if (clip.time > 0f && clip.time < 1f)
		{
			xn.movey = Time.deltaTime * 2f;
		}
		else if (clip.time > 1f && clip.time < 3.2f)
		{
			xn.movey = -Time.deltaTime * 0f;
		}
		else
		{
			xn.movey = -Time.deltaTime * 1f;
		}
		if (clip.time > clip.length - 0.1f - fps.ccyanchi)
		{
			xn.state = XnAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Identical to attack8: a steady downward movey of 5 × deltaTime with speed 0.8 before 1.8 s.
	/// </summary>
	private void attack3()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("gongji03", 0.2f);
		AnimationState clip = anim["gongji03"];
		if (clip.time < 1.8f)
		{
			xn.zhuan();
			clip.speed = 0.8f * xn.bingdongtime * zhuangtai.shijianzanting;
		}
		else
		{
			clip.speed = 1f * xn.bingdongtime * zhuangtai.shijianzanting;
		}
		xn.movez = 0f;
		xn.movey = -Time.deltaTime * 5f;
		if (clip.time > clip.length - 0.1f - fps.ccyanchi)
		{
			xn.state = XnAnimation.Hero_State.idle;
		}
	}

	private void huixue()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("huixue", 0.2f);
		AnimationState clip = anim["huixue"];
		// Past 2.3 s the clip slows to 0.3, stretching the three hit windows below in real time.
		if (clip.time > 2.3f)
		{
			clip.speed = 0.3f * xn.bingdongtime * zhuangtai.shijianzanting;
		}
		else
		{
			clip.speed = 1.2f * xn.bingdongtime * zhuangtai.shijianzanting;
		}
		xn.movez = 0f;
		xn.movey = -Time.deltaTime * 5f;
		// Instead of ending, the clip rewinds to 2.36 near its end, so huixue repeats its tail and
		// never sets idle itself; only a change of state elsewhere stops it.
		if (clip.time > clip.length - 0.06f - fps.ccyanchi)
		{
			clip.time = 2.36f;
		}
		BoxCollider weapon = wuqi.GetComponent<BoxCollider>();
		// Three 0.1 s windows (about 2.46, 2.66 and 2.86 s) enable a flat, wide hitbox offset
		// backwards by 1.4. Outside them only the size is restored; the centre stays at (0, 0,
		// −1.4) until fangfan sets it back to zero.
		if ((clip.time > 2.4599998f && clip.time < 2.56f) || (clip.time > 2.6599998f && clip.time < 2.76f) || (clip.time > 2.86f && clip.time < 2.96f))
		{
			weapon.enabled = true;
			weapon.size = new Vector3(3f, 0.5f, 3f);
			weapon.center = new Vector3(0f, 0f, -1.4f);
		}
		else
		{
			weapon.enabled = false;
			weapon.size = new Vector3(1.8f, 1f, 1f);
		}
	}

	private void attack4()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("gongji02", 0.2f);
		AnimationState clip = anim["gongji02"];
		if (clip.time < 3.4f)
		{
			xn.zhuan();
		}
		clip.speed = 1f * xn.bingdongtime * zhuangtai.shijianzanting;
		xn.movez = 0f;
		// A time between 1.2 and 1.3, or exactly on a bound, falls to the last branch and gives
		// movey = −2 × deltaTime.
		if (clip.time > 0f && clip.time < 1.2f)
		{
			xn.movey = Time.deltaTime * 1.4f;
		}
		else if (clip.time > 1.3f && clip.time < 3f)
		{
			xn.movey = -Time.deltaTime * 0f;
		}
		else
		{
			xn.movey = -Time.deltaTime * 2f;
		}
		if (clip.time > clip.length - 0.1f - fps.ccyanchi)
		{
			xn.state = XnAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Same clip and windows as attack1, with base speeds 0.9 then 0.88.
	/// </summary>
	private void attack5()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("gongji01", 0.2f);
		AnimationState clip = anim["gongji01"];
		if (clip.time < 1.1f)
		{
			xn.zhuan();
		}
		if (clip.time < 0.9f)
		{
			clip.speed = 0.9f * xn.bingdongtime * zhuangtai.shijianzanting;
		}
		else
		{
			clip.speed = 0.88f * xn.bingdongtime * zhuangtai.shijianzanting;
		}
		if (clip.time > 0f && clip.time < 0.8f)
		{
			xn.movey = Time.deltaTime * 1f;
		}
		else if (clip.time > 0.8f && clip.time < 1f)
		{
			xn.movey = -Time.deltaTime * 0.6f;
		}
		else
		{
			xn.movey = -Time.deltaTime * 1.4f;
		}
		xn.movez = 0f;
		if (clip.time > clip.length - 0.1f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			xn.state = XnAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Shares attack4's clip and movement, but stops turning at 1.6 s and plays at 1.15 until then.
	/// </summary>
	private void attack6()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("gongji02", 0.2f);
		AnimationState clip = anim["gongji02"];
		if (clip.time < 1.6f)
		{
			xn.zhuan();
			clip.speed = 1.15f * xn.bingdongtime * zhuangtai.shijianzanting;
		}
		else
		{
			clip.speed = 1f * xn.bingdongtime * zhuangtai.shijianzanting;
		}
		xn.movez = 0f;
		if (clip.time > 0f && clip.time < 1.2f)
		{
			xn.movey = Time.deltaTime * 1.4f;
		}
		else if (clip.time > 1.3f && clip.time < 3f)
		{
			xn.movey = -Time.deltaTime * 0f;
		}
		else
		{
			xn.movey = -Time.deltaTime * 2f;
		}
		if (clip.time > clip.length - 0.1f - fps.ccyanchi)
		{
			xn.state = XnAnimation.Hero_State.idle;
		}
	}

	private void attack7()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("gongji05", 0.2f);
		AnimationState clip = anim["gongji05"];
		if (clip.time < 2.2f)
		{
			xn.zhuan();
		}
		clip.speed = 1f * xn.bingdongtime * zhuangtai.shijianzanting;
		xn.movez = 0f;
		if (clip.time > 0f && clip.time < 1f)
		{
			xn.movey = Time.deltaTime * 2f;
		}
		else if (clip.time > 1f && clip.time < 3.2f)
		{
			xn.movey = -Time.deltaTime * 0f;
		}
		else
		{
			xn.movey = -Time.deltaTime * 1f;
		}
		if (clip.time > clip.length - 0.1f - fps.ccyanchi)
		{
			xn.state = XnAnimation.Hero_State.idle;
		}
	}

	private void attack8()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("gongji03", 0.2f);
		AnimationState clip = anim["gongji03"];
		if (clip.time < 1.8f)
		{
			xn.zhuan();
			clip.speed = 0.8f * xn.bingdongtime * zhuangtai.shijianzanting;
		}
		else
		{
			clip.speed = 1f * xn.bingdongtime * zhuangtai.shijianzanting;
		}
		xn.movez = 0f;
		xn.movey = -Time.deltaTime * 5f;
		if (clip.time > clip.length - 0.1f - fps.ccyanchi)
		{
			xn.state = XnAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// attack9 and attack10 share this clip and lift window; attack9 alone plays at 1.3 for the
	/// first 2 s.
	/// </summary>
	private void attack9()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("gongji04", 0.2f);
		AnimationState clip = anim["gongji04"];
		if (clip.time < 2.5f)
		{
			xn.zhuan();
		}
		if (clip.time < 2f)
		{
			clip.speed = 1.3f * xn.bingdongtime * zhuangtai.shijianzanting;
		}
		else
		{
			clip.speed = 1f * xn.bingdongtime * zhuangtai.shijianzanting;
		}
		if (clip.time > 2.1f && clip.time < 2.8f)
		{
			xn.movey = Time.deltaTime * 2f;
		}
		else
		{
			xn.movey = -Time.deltaTime * 1.4f;
		}
		xn.movez = 0f;
		if (clip.time > clip.length - 0.1f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			xn.state = XnAnimation.Hero_State.idle;
		}
	}

	private void attack10()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("gongji04", 0.2f);
		AnimationState clip = anim["gongji04"];
		if (clip.time < 2.5f)
		{
			xn.zhuan();
		}
		clip.speed = 1f * xn.bingdongtime * zhuangtai.shijianzanting;
		if (clip.time > 2.1f && clip.time < 2.8f)
		{
			xn.movey = Time.deltaTime * 2f;
		}
		else
		{
			xn.movey = -Time.deltaTime * 1.4f;
		}
		xn.movez = 0f;
		if (clip.time > clip.length - 0.1f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			xn.state = XnAnimation.Hero_State.idle;
		}
	}

	private void fangyu()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		// The clip is read before the cross-fade so that any time between 0.5 and 0.9 jumps
		// straight to 0.9, skipping that stretch.
		AnimationState clip = anim["fangyu"];
		if (clip.time > 0.5f && clip.time < 0.9f)
		{
			clip.time = 0.9f;
		}
		anim.CrossFade("fangyu", 0.2f);
		xn.zhuan();
		clip.speed = 1f * xn.bingdongtime * zhuangtai.shijianzanting;
		xn.movez = 0f;
		xn.movey = -Time.deltaTime * 5f;
		fangyutime += Time.deltaTime;
		BoxCollider weapon = wuqi.GetComponent<BoxCollider>();
		// Ends 0.5 s before the clip end rather than the usual 0.1.
		if (clip.time > clip.length - 0.5f - fps.ccyanchi)
		{
			weapon.enabled = false;
			xn.state = XnAnimation.Hero_State.idle;
		}
		// Runs every step regardless of the end test, so fangyu never leaves the weapon collider
		// on.
		weapon.enabled = false;
		weapon.size = new Vector3(1.8f, 1f, 1f);
	}

	private void paqiang1()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("paqiang", 0.2f);
		AnimationState clip = anim["paqiang"];
		// No speed is set here, so the clip keeps whatever speed it already had.
		xn.movey = Time.deltaTime * 2.5f;
		xn.movez = 0f;
		if (clip.time > clip.length - 0.1f - fps.ccyanchi)
		{
			paqiangnum++;
			// Starting from 0, the first four passes rewind the clip; on the fifth, paqiangnum
			// reaches 5, kaichangover is set and the next step runs paqiang2 without going idle.
			if (paqiangnum < 5f)
			{
				clip.time = 0f;
			}
			else
			{
				GetComponent<XnCaozuo>().kaichangover = true;
				state = Hero_Attack.paqiang2;
			}
		}
	}

	private void paqiang2()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("pajinqu", 0.1f);
		AnimationState clip = anim["pajinqu"];
		// Fixed at 1, unaffected by bingdongtime or shijianzanting.
		clip.speed = 1f;
		if (clip.time > 0f && clip.time < 0.5f)
		{
			xn.movez = 0f;
			xn.movey = Time.deltaTime * 1f;
		}
		else if (clip.time > 0.5f && clip.time < 0.7f)
		{
			xn.movez = Time.deltaTime * 10f;
			xn.movey = Time.deltaTime * 15f;
		}
		else if (clip.time > 0.7f && clip.time < 0.8f)
		{
			xn.movez = Time.deltaTime * 5f;
			xn.movey = Time.deltaTime * 8f;
		}
		else if (!GetComponent<CharacterController>().isGrounded)
		{
			xn.movey = -Time.deltaTime * 15f;
			xn.movez = Time.deltaTime * 3f;
		}
		else
		{
			xn.movey = 0f;
			xn.movez = 0f;
		}
		if (clip.time > clip.length - 0.1f - fps.ccyanchi)
		{
			GetComponent<XnCaozuo>().kaichangover = true;
			xn.state = XnAnimation.Hero_State.idle;
		}
	}

	private void tiaoyue()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("tiaoyue", 0.2f);
		AnimationState clip = anim["tiaoyue"];
		// The first 0.1 s of clip plays at speed 0.1, so this motionless wind-up lasts about 1 s
		// of real time before the jump.
		if (clip.time < 0.1f)
		{
			clip.speed = 0.1f;
		}
		else
		{
			clip.speed = 1f;
		}
		if (clip.time > 0f && clip.time < 0.1f)
		{
			xn.movez = 0f;
			xn.movey = 0f;
		}
		else if (clip.time > 0.1f && clip.time < 0.2f)
		{
			xn.movez = Time.deltaTime * 12f;
			xn.movey = Time.deltaTime * 8f;
		}
		else if (clip.time > 0.2f && clip.time < 0.3f)
		{
			xn.movez = Time.deltaTime * 8f;
			xn.movey = Time.deltaTime * 6f;
		}
		else if (clip.time > 0.3f && clip.time < 0.4f)
		{
			xn.movez = Time.deltaTime * 6f;
			xn.movey = Time.deltaTime * 3f;
		}
		else if (clip.time > 0.4f && clip.time < 0.5f)
		{
			xn.movez = Time.deltaTime * 4f;
			xn.movey = Time.deltaTime * 2f;
		}
		else if (clip.time > 0.5f && clip.time < 0.6f)
		{
			xn.movez = Time.deltaTime * 4f;
			xn.movey = -Time.deltaTime * 6f;
		}
		else if (clip.time > 0.6f && clip.time < 0.7f)
		{
			xn.movez = Time.deltaTime * 4f;
			xn.movey = -Time.deltaTime * 12f;
		}
		else if (!GetComponent<CharacterController>().isGrounded)
		{
			xn.movey = -Time.deltaTime * 32f;
			xn.movez = Time.deltaTime * 2f;
		}
		else
		{
			xn.movey = 0f;
			xn.movez = 0f;
		}
		if (clip.time > clip.length - 0.1f - fps.ccyanchi)
		{
			GetComponent<XnCaozuo>().kaichangover = true;
			xn.state = XnAnimation.Hero_State.idle;
		}
	}

	private void fangfan()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("fangfan", 0.2f);
		AnimationState clip = anim["fangfan"];
		if (clip.time < 0.5f)
		{
			Lookat_Target();
		}
		clip.speed = 1.1f * xn.bingdongtime * zhuangtai.shijianzanting;
		xn.movez = 0f;
		xn.movey = -Time.deltaTime * 5f;
		BoxCollider weapon = wuqi.GetComponent<BoxCollider>();
		// Chains 1.25 s before the clip end. Random.Range(0, 10) with ints yields 0–9, so values
		// 0–5 (60%) switch to attack2 with gongji05 pre-set to 0.5 s; otherwise attack1 starts
		// gongji01 at 0.1 s. Setting the time before the next routine cross-fades makes that clip
		// begin mid-way.
		if (clip.time > clip.length - 1.25f - fps.ccyanchi)
		{
			weapon.enabled = false;
			if (UnityEngine.Random.Range(0, 10) < 6)
			{
				state = Hero_Attack.attack2;
				anim["gongji05"].time = 0.5f;
			}
			else
			{
				state = Hero_Attack.attack1;
				anim["gongji01"].time = 0.1f;
			}
		}
		// This block still runs after chaining, using fangfan's clip time for this step.
		if (clip.time > 0.65f && clip.time < 0.85f)
		{
			weapon.enabled = true;
			weapon.size = new Vector3(2.5f, 1.5f, 2.5f);
			weapon.center = new Vector3(0f, 0f, 0f);
		}
		else
		{
			weapon.enabled = false;
			weapon.size = new Vector3(1.8f, 1f, 1f);
		}
	}

	private void duoshan_zuo()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("duoshan_zuo", 0.2f);
		AnimationState clip = anim["duoshan_zuo"];
		xn.zhuan();
		clip.speed = 1f * xn.bingdongtime * zhuangtai.shijianzanting;
		if (clip.time > 0.15f && clip.time < 0.4f)
		{
			// FixedUpdate leaves movex alone for the dodge states, so this sideways push holds
			// from 0.15 to 0.4 s; it also scales with shijianzanting, in addition to the slowed
			// clip.
			xn.movex = Time.deltaTime * 18f * zhuangtai.shijianzanting;
		}
		else
		{
			xn.movex = 0f;
		}
		xn.movey = -Time.deltaTime * 5f;
		xn.movez = 0f;
		if (clip.time > clip.length - 0.26f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			// Only when zhonglei is 5 does the dodge chain into an attack: 0–2 of 0–9 (30%) starts
			// attack1 at 0.05 s, the rest start attack3 at 0.9 s. Any other zhonglei returns to
			// idle.
			if (GetComponent<XnCaozuo>().zhonglei == 5)
			{
				if (UnityEngine.Random.Range(0, 10) < 3)
				{
					state = Hero_Attack.attack1;
					anim["gongji01"].time = 0.05f;
				}
				else
				{
					state = Hero_Attack.attack3;
					anim["gongji03"].time = 0.9f;
				}
			}
			else
			{
				xn.state = XnAnimation.Hero_State.idle;
			}
		}
	}

	private void duoshan_you()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("duoshan_you", 0.2f);
		AnimationState clip = anim["duoshan_you"];
		xn.zhuan();
		clip.speed = 1f * xn.bingdongtime * zhuangtai.shijianzanting;
		// Mirrors duoshan_zuo with a push of −15 instead of 18, an end margin of 0.25 and only a
		// 20% chance (0–1) of chaining to attack1.
		if (clip.time > 0.15f && clip.time < 0.4f)
		{
			xn.movex = Time.deltaTime * -15f * zhuangtai.shijianzanting;
		}
		else
		{
			xn.movex = 0f;
		}
		xn.movey = -Time.deltaTime * 5f;
		xn.movez = 0f;
		if (clip.time > clip.length - 0.25f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			if (GetComponent<XnCaozuo>().zhonglei == 5)
			{
				if (UnityEngine.Random.Range(0, 10) < 2)
				{
					state = Hero_Attack.attack1;
					anim["gongji01"].time = 0.05f;
				}
				else
				{
					state = Hero_Attack.attack3;
					anim["gongji03"].time = 0.9f;
				}
			}
			else
			{
				xn.state = XnAnimation.Hero_State.idle;
			}
		}
	}

	/// <summary>
	/// zhaohuan1 and zhaohuan2 differ only in clip and base speed; both hold the character still
	/// and end in idle.
	/// </summary>
	private void zhaohuan1()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("zhaohuan", 0.2f);
		AnimationState clip = anim["zhaohuan"];
		xn.zhuan();
		clip.speed = 0.65f * xn.bingdongtime * zhuangtai.shijianzanting;
		xn.movex = 0f;
		xn.movey = -Time.deltaTime * 5f;
		xn.movez = 0f;
		if (clip.time > clip.length - 0.1f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			xn.state = XnAnimation.Hero_State.idle;
		}
	}

	private void zhaohuan2()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("mubei", 0.2f);
		AnimationState clip = anim["mubei"];
		xn.zhuan();
		clip.speed = 0.7f * xn.bingdongtime * zhuangtai.shijianzanting;
		xn.movex = 0f;
		xn.movey = -Time.deltaTime * 5f;
		xn.movez = 0f;
		if (clip.time > clip.length - 0.1f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			xn.state = XnAnimation.Hero_State.idle;
		}
	}

	private void houkongfan()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("kongzhongzhengtuo", 0.2f);
		AnimationState clip = anim["kongzhongzhengtuo"];
		if (clip.time < 0.2f)
		{
			xn.zhuan();
		}
		clip.speed = 1f * xn.bingdongtime * zhuangtai.shijianzanting;
		xn.movey = -Time.deltaTime * 5f;
		xn.movez = 0f;
		// On finishing, every body renderer is shown again in case the clip ended inside the
		// hidden window.
		if (clip.time > clip.length - 0.1f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			xn.state = XnAnimation.Hero_State.idle;
			for (int i = 0; i < body.Length; i++)
			{
				body[i].GetComponent<SkinnedMeshRenderer>().enabled = true;
			}
		}
		// Between 0.3 and 0.7 s the body is hidden, the character is pinned to houkongfanpos and
		// XnCaozuo.fytime is zeroed on every step; outside that window the renderers are
		// re-enabled each step.
		if (clip.time > 0.3f && clip.time < 0.7f)
		{
			for (int i = 0; i < body.Length; i++)
			{
				body[i].GetComponent<SkinnedMeshRenderer>().enabled = false;
			}
			transform.position = houkongfanpos;
			GetComponent<XnCaozuo>().fytime = 0f;
		}
		else
		{
			for (int i = 0; i < body.Length; i++)
			{
				body[i].GetComponent<SkinnedMeshRenderer>().enabled = true;
			}
		}
	}

	private void qiankongfan()
	{
		Animation anim = GetComponent<Animation>();
		XnAnimation xn = GetComponent<XnAnimation>();
		anim.CrossFade("qiankongfan", 0.2f);
		AnimationState clip = anim["qiankongfan"];
		// For the first 0.35 s the character faces huixuetarget, keeping only yaw so it stays
		// upright.
		if (clip.time < 0.35f)
		{
			transform.LookAt(huixuetarget.transform);
			transform.eulerAngles = new Vector3(0f, transform.eulerAngles.y, 0f);
		}
		clip.speed = 1.15f * xn.bingdongtime * zhuangtai.shijianzanting;
		if (clip.time > 0f && clip.time < 0.8f)
		{
			xn.movey = -Time.deltaTime * 1f;
		}
		else
		{
			xn.movey = -Time.deltaTime * 5f;
		}
		// Each step moves 2 × deltaTime of the remaining distance toward the target: with a 0.02 s
		// step, 4% per step, so it approaches without overshooting.
		if (clip.time > 0f && clip.time < 0.55f)
		{
			transform.position = Vector3.Lerp(transform.position, huixuetarget.transform.position, Time.deltaTime * 2f);
		}
		else
		{
			xn.movez = 0f;
		}
		// Hands over to huixue without going idle; huixue then loops until state is changed
		// elsewhere.
		if (clip.time > clip.length - 0.3f - fps.ccyanchi)
		{
			state = Hero_Attack.huixue;
		}
	}

	/// <summary>
	/// LookAt may tilt the transform; rebuilding the Euler angles from yaw alone keeps the
	/// character upright.
	/// </summary>
	private void Lookat_Target()
	{
		transform.LookAt(GetComponent<XnAnimation>().target);
		transform.eulerAngles = new Vector3(0f, transform.eulerAngles.y, 0f);
	}

	/// <summary>
	/// Members are matched to routines by name in AttackUpdate, not by order; a serialized `state`
	/// is stored by its numeric value, so reordering members changes what saved values mean.
	/// </summary>
	public enum Hero_Attack
	{
		attack1,
		attack2,
		attack3,
		attack4,
		attack5,
		attack6,
		attack7,
		attack8,
		attack9,
		attack10,
		fangyu,
		paqiang1,
		paqiang2,
		tiaoyue,
		fangfan,
		duoshan_zuo,
		duoshan_you,
		zhaohuan1,
		zhaohuan2,
		houkongfan,
		qiankongfan,
		huixue
	}
}
