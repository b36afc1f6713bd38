/*
 * Drives a set of greatsword and fist attack clips on a legacy Animation component, one clip per
 * method. Each call cross-fades to the method's clip, reads its current time and, by time windows,
 * sets its playback speed (scaled by zhuangtai.shijianzanting), writes per-step displacement into
 * FjAnimation.movey and movez, and enables and resizes the BoxCollider on wuqi only inside hit
 * windows. Near a clip's end a method writes the next value into the shared state field, and some
 * also write wuqinum and FjCaozuo.zhonglei together. Checks later in a method run after earlier
 * ones and overwrite the state they set in the same call.
 */
using System;
using UnityEngine;

public partial class FjAttack : MonoBehaviour
{
	/// <summary>
	/// Runs one step of the third heavy greatsword swing: it turns via zhuan early on, slows around
	/// the impact, drifts forward and then down, and hands off either to qiang_attack3 near the
	/// clip's end or to quan_zhua when a nearby target is not in its hit state.
	/// </summary>
	private void dajian_attackzhong3()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("dajian_zhonggongji3", 0.20f);
		// zhuan is called only while the clip time is under 0.9; after that, facing is left alone
		// for the rest of the swing.
		if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 0.9f)
		{
			base.GetComponent<FjAnimation>().zhuan();
		}
		// Between 0.691 and 0.891 the speed eases toward 0.35 instead of jumping there. With t =
		// deltaTime*10 at 60 fps (about 0.167) and a multiplier of 1, a speed of 1.1 becomes 1.1 +
		// (0.35 - 1.1) * 0.167, about 0.975, on the first step. Outside the window it is reset to
		// 1.1 times the multiplier.
		if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 0.691f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 0.891f)
		{
			base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed = Mathf.Lerp(base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed, 0.35f, Time.deltaTime * 10f) * zhuangtai.shijianzanting;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed = 1.1f * zhuangtai.shijianzanting;
		}
		// These windows overlap at their edges (0.75 to 0.76, 1.05 to 1.06). Because they are an
		// else-if chain, the earlier window wins there.
		if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 0.4f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 0.76f)
		{
			base.GetComponent<FjAnimation>().movey = Time.deltaTime * 3f * base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 0.75f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1.06f)
		{
			base.GetComponent<FjAnimation>().movey = Time.deltaTime * 0f * base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 1.05f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1.76f)
		{
			// From 1.05 to 1.76 movey is negative and ten times larger than the upward step, so
			// the character drops faster than it rose. The step is scaled by the current clip
			// speed, so slowing the clip also slows the fall.
			base.GetComponent<FjAnimation>().movey = -Time.deltaTime * 30f * base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed;
		}
		else
		{
			base.GetComponent<FjAnimation>().movey = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 0.33f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1f)
		{
			base.GetComponent<FjAnimation>().movez = Time.deltaTime * 5.8f * base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed;
		}
		else
		{
			base.GetComponent<FjAnimation>().movez = 0f;
		}
		// The exit point is measured back from the clip length. For a hypothetical 3 s clip with
		// fps.ccyanchi at 0, the character goes idle and state becomes qiang_attack3 once time
		// passes 2.4; a larger ccyanchi moves the exit earlier.
		if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].length - 0.6f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.state = FjAttack.Hero_Attack.qiang_attack3;
		}
		// This check runs after the exit check, so when both hold in one step, quan_zhua replaces
		// qiang_attack3. It needs huanwuqi, a target carrying PersonAnimation_nan1 that is not in
		// its hit state, clip time past 1.35 and dis under 3. It also resets zhonglei and wuqinum
		// to 0.
		if (base.gameObject.GetComponent<FjCaozuo>().huanwuqi && (bool)base.gameObject.GetComponent<FjCaozuo>().target && (bool)base.gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && base.gameObject.GetComponent<FjAnimation>().target.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 1.35f && base.gameObject.GetComponent<FjCaozuo>().dis < 3f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			base.gameObject.GetComponent<FjCaozuo>().zhonglei = 0;
			this.wuqinum = 0;
			this.state = FjAttack.Hero_Attack.quan_zhua;
		}
		// The hit box is live only from 1.1 to 1.26. Its size is (3.58, 3.58, 8.8) scaled by
		// 0.518, about (1.85, 1.85, 4.56). Every other step disables it and restores the (1.8, 1,
		// 1) size that all methods here use as the resting size.
		if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 1.1f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1.26f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3.58f, 3.58f, 8.8f) * 0.518f;
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
		}
		// The two weapon models are always set opposite each other: wuqidajian_model is shown
		// while time is strictly between 0 and 2.85, and wuqidajianhb_model is shown otherwise,
		// including at time 0.
		if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 0f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 2.85f)
		{
			base.gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(true);
			base.gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(false);
		}
		else
		{
			base.gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
			base.gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(true);
		}
	}

	/// <summary>
	/// Runs one step of a short heavy greatsword strike with a sharp freeze before impact and a
	/// fast forward lunge. It can chain to attackzhong3 if the target is in its hit state, or to
	/// quan_zhua if a close target is not.
	/// </summary>
	private void dajian_zhongduangongji2()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("dajian_zhongduangongji2", 0.20f);
		if (base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time < 0.6f)
		{
			base.GetComponent<FjAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time <= 0.42f)
		{
			base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].speed = 0.9f * zhuangtai.shijianzanting;
		}
		else if (base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time > 0.42f && base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time < 0.5f)
		{
			// With t = deltaTime*130, Mathf.Lerp clamps t to 1 at any frame time above about 7.7
			// ms; at 60 fps t is about 2.17. The speed therefore drops straight to 0.1 times the
			// multiplier for the 0.42 to 0.5 freeze.
			base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].speed = Mathf.Lerp(base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].speed, 0.1f, Time.deltaTime * 130f) * zhuangtai.shijianzanting;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].speed = 1.28f * zhuangtai.shijianzanting;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time > 0.5f && base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time < 0.8f)
		{
			// The 28-unit lunge runs only from 0.5 to 0.8, right after the freeze ends and the
			// speed jumps to 1.28.
			base.GetComponent<FjAnimation>().movez = Time.deltaTime * 28f * base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].speed;
		}
		else
		{
			base.GetComponent<FjAnimation>().movez = 0f;
		}
		// Unlike the other displacements, this downward push is not scaled by clip speed, so it
		// holds steady through the freeze.
		base.GetComponent<FjAnimation>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time > base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].length - 0.8f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.state = FjAttack.Hero_Attack.qiang_attack3;
		}
		// The two follow-up checks split on the target's hit state, so at most one of them fires
		// in a step. The hit branch sets zhonglei and wuqinum to 1 and moves to attackzhong3 after
		// 0.8. The non-hit branch needs time past 0.9 and dis under 2, resets both to 0 and moves
		// to quan_zhua.
		if (base.gameObject.GetComponent<FjCaozuo>().huanwuqi && (bool)base.gameObject.GetComponent<FjCaozuo>().target && (bool)base.gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && base.gameObject.GetComponent<FjAnimation>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time > 0.8f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			base.gameObject.GetComponent<FjCaozuo>().zhonglei = 1;
			this.wuqinum = 1;
			this.state = FjAttack.Hero_Attack.attackzhong3;
		}
		if (base.gameObject.GetComponent<FjCaozuo>().huanwuqi && (bool)base.gameObject.GetComponent<FjCaozuo>().target && (bool)base.gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && base.gameObject.GetComponent<FjAnimation>().target.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit && base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time > 0.9f && base.gameObject.GetComponent<FjCaozuo>().dis < 2f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			base.gameObject.GetComponent<FjCaozuo>().zhonglei = 0;
			this.wuqinum = 0;
			this.state = FjAttack.Hero_Attack.quan_zhua;
		}
		// The hit window from 0.6 to 0.8 lines up with the lunge, using a (2.25, 2.25, 6.5) box.
		if (base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time > 0.6f && base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time < 0.8f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.25f, 2.25f, 6.5f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time > 0f && base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time < 2.08f)
		{
			base.gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(true);
			base.gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(false);
		}
		else
		{
			base.gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
			base.gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(true);
		}
	}

	/// <summary>
	/// Runs one step of a charged greatsword attack that turns until 2.4, moves forward at a fixed
	/// rate and opens four separate hit windows. It switches to quan_zhua only if the target is in
	/// its hit state after the last window.
	/// </summary>
	private void dajian_xuligongji1()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("dajian_xuligongji1", 0.20f);
		if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.4f)
		{
			base.GetComponent<FjAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.55f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 0.75f)
		{
			base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].speed = Mathf.Lerp(base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].speed, 0.21f, Time.deltaTime * 10f) * zhuangtai.shijianzanting;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].speed = 1f * zhuangtai.shijianzanting;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.9f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.25f)
		{
			// This movez ignores clip speed: it is always deltaTime * 9, so the slow stretch from
			// 0.55 to 0.75 does not shorten the advance.
			base.GetComponent<FjAnimation>().movez = Time.deltaTime * 5f * 1.8f;
		}
		else
		{
			base.GetComponent<FjAnimation>().movez = 0f;
		}
		base.GetComponent<FjAnimation>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].length - 0.8f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.state = FjAttack.Hero_Attack.qiang_attack3;
		}
		// Four 0.2 s hit windows are spaced 0.4 s apart (0.95, 1.35, 1.75, 2.15). The collider is
		// turned off between them, so each window can register contact separately.
		if ((base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.95f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.15f) || (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.35f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.55f) || (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.75f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.95f) || (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 2.15f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.35f))
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 6f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
		}
		// The hit-state requirement here is the opposite of the close-range checks in the other
		// greatsword methods. No dis limit applies, and time must be past 2.35, after the last hit
		// window closes.
		if (base.gameObject.GetComponent<FjCaozuo>().huanwuqi && (bool)base.gameObject.GetComponent<FjCaozuo>().target && (bool)base.gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && base.gameObject.GetComponent<FjAnimation>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 2.35f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			base.gameObject.GetComponent<FjCaozuo>().zhonglei = 0;
			this.wuqinum = 0;
			this.state = FjAttack.Hero_Attack.quan_zhua;
		}
		// The greatsword model appears only after 0.18 and stays up to 4, so the alternate model
		// shows for the first 0.18 s of this clip.
		if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.18f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 4f)
		{
			base.gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(true);
			base.gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(false);
		}
		else
		{
			base.gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
			base.gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(true);
		}
	}

	/// <summary>
	/// Runs one step of the first fist strike. Its short forward burst depends on how far the
	/// target is. Its exit threshold is a fixed time rather than one measured from the clip length,
	/// and it always advances to quan_attack2.
	/// </summary>
	private void quan_attack1()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("quan_putonggongji1", 0.1f);
		if (base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].time < 0.3f)
		{
			base.GetComponent<FjAnimation>().zhuan();
		}
		// Speed steps from 0.75 to 0.88 to 1.15. A time of exactly 0.2 matches neither of the
		// first two tests, so it takes the 1.15 branch.
		if (base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].time < 0.2f)
		{
			base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].speed = 0.75f * zhuangtai.shijianzanting;
		}
		else if (base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].time > 0.2f && base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].time < 0.5f)
		{
			base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].speed = 0.88f * zhuangtai.shijianzanting;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].speed = 1.15f * zhuangtai.shijianzanting;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].time > 0.05f && base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].time < 0.15f)
		{
			if (base.gameObject.GetComponent<FjAnimation>().target)
			{
				// The squared distance is compared with 3.24 and 116.64, which are 1.8² and 10.8².
				// So the strong 22.8 step applies only when the target is between 1.8 and 10.8
				// units away, and the weak 4.2 step applies when it is nearer, farther or absent.
				float num = Vector3.SqrMagnitude(base.gameObject.transform.position - base.gameObject.GetComponent<FjAnimation>().target.position);
				if (num > 3.2399998f && num < 116.64001f)
				{
					base.GetComponent<FjAnimation>().movez = Time.deltaTime * 22.8f * base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].speed;
				}
				else
				{
					base.GetComponent<FjAnimation>().movez = Time.deltaTime * 4.2f * base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].speed;
				}
			}
			else
			{
				base.GetComponent<FjAnimation>().movez = Time.deltaTime * 4.2f * base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].speed;
			}
		}
		else if (base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].time > 0.25f && base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].time < 0.31f)
		{
			base.GetComponent<FjAnimation>().movez = Time.deltaTime * 4f * base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].speed;
		}
		else
		{
			base.GetComponent<FjAnimation>().movez = 0f;
		}
		base.GetComponent<FjAnimation>().movey = -Time.deltaTime * 5f;
		// The handoff triggers at 0.35 minus fps.ccyanchi, which is also where the second hit
		// window ends, so the collider is switched off on the same step.
		if (base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].time > 0.35f - fps.ccyanchi)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.state = FjAttack.Hero_Attack.quan_attack2;
			// The next clip's time is raised to at least 0.01 before quan_attack2 starts reading
			// it.
			if (base.gameObject.GetComponent<Animation>()["quan_putonggongji2"].time < 0.01f)
			{
				base.gameObject.GetComponent<Animation>()["quan_putonggongji2"].time = 0.01f;
			}
		}
		// There are two hit windows, 0.08 to 0.18 and 0.24 to 0.35, with a gap in between where
		// the collider is off.
		if ((base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].time > 0.08f && base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].time < 0.18f) || (base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].time > 0.24f && base.gameObject.GetComponent<Animation>()["quan_putonggongji1"].time < 0.35f))
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.8f, 1.5f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
		}
	}

	/// <summary>
	/// Runs one step of the second fist strike at a fixed speed. It then branches to quan_zuhe2_1
	/// or quan_attack3.
	/// </summary>
	private void quan_attack2()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("quan_putonggongji2", 0.1f);
		if (base.gameObject.GetComponent<Animation>()["quan_putonggongji2"].time < 0.2f)
		{
			base.GetComponent<FjAnimation>().zhuan();
		}
		base.gameObject.GetComponent<Animation>()["quan_putonggongji2"].speed = 1f * zhuangtai.shijianzanting;
		if (base.gameObject.GetComponent<Animation>()["quan_putonggongji2"].time > 0.04f && base.gameObject.GetComponent<Animation>()["quan_putonggongji2"].time < 0.14f)
		{
			base.GetComponent<FjAnimation>().movez = Time.deltaTime * 8.2f * base.gameObject.GetComponent<Animation>()["quan_putonggongji2"].speed;
		}
		else
		{
			base.GetComponent<FjAnimation>().movez = 0f;
		}
		base.GetComponent<FjAnimation>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["quan_putonggongji2"].time > 0.22f - fps.ccyanchi)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			// Random.Range(0, 10) returns 0 to 9, so "< 5" is a five-in-ten chance. The combo
			// branch also needs dis under 5 and zhuangtai.hard not equal to 1; otherwise state
			// always becomes quan_attack3.
			if (base.gameObject.GetComponent<FjCaozuo>().dis < 5f && zhuangtai.hard != 1 && UnityEngine.Random.Range(0, 10) < 5)
			{
				this.state = FjAttack.Hero_Attack.quan_zuhe2_1;
			}
			else
			{
				this.state = FjAttack.Hero_Attack.quan_attack3;
			}
		}
		// The hit window ends at 0.22, the same time as the exit threshold when ccyanchi is 0.
		if (base.gameObject.GetComponent<Animation>()["quan_putonggongji2"].time > 0.08f && base.gameObject.GetComponent<Animation>()["quan_putonggongji2"].time < 0.22f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 2f, 2.8f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
		}
	}

	/// <summary>
	/// Runs one step of the third fist strike, with a 13.2-unit lunge from 0.12 to 0.21, and always
	/// passes to quan_attack4.
	/// </summary>
	private void quan_attack3()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("quan_putonggongji3", 0.1f);
		if (base.gameObject.GetComponent<Animation>()["quan_putonggongji3"].time < 0.2f)
		{
			base.GetComponent<FjAnimation>().zhuan();
		}
		base.gameObject.GetComponent<Animation>()["quan_putonggongji3"].speed = 1f * zhuangtai.shijianzanting;
		if (base.gameObject.GetComponent<Animation>()["quan_putonggongji3"].time > 0.12f && base.gameObject.GetComponent<Animation>()["quan_putonggongji3"].time < 0.21f)
		{
			base.GetComponent<FjAnimation>().movez = Time.deltaTime * 13.2f * base.gameObject.GetComponent<Animation>()["quan_putonggongji3"].speed;
		}
		else
		{
			base.GetComponent<FjAnimation>().movez = 0f;
		}
		base.GetComponent<FjAnimation>().movey = -Time.deltaTime * 5f;
		// The exit at 0.3 minus ccyanchi matches the end of the 0.13 to 0.3 hit window.
		if (base.gameObject.GetComponent<Animation>()["quan_putonggongji3"].time > 0.3f - fps.ccyanchi)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.state = FjAttack.Hero_Attack.quan_attack4;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_putonggongji3"].time > 0.13f && base.gameObject.GetComponent<Animation>()["quan_putonggongji3"].time < 0.3f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.8f, 1.5f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
		}
	}

	/// <summary>
	/// Runs one step of the final fist strike. It can switch back to the greatsword through
	/// attackzhong1 when the target is in its hit state.
	/// </summary>
	private void quan_attack4()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("quan_putonggongji4", 0.1f);
		if (base.gameObject.GetComponent<Animation>()["quan_putonggongji4"].time < 0.2f)
		{
			base.GetComponent<FjAnimation>().zhuan();
		}
		base.gameObject.GetComponent<Animation>()["quan_putonggongji4"].speed = 1f * zhuangtai.shijianzanting;
		if (base.gameObject.GetComponent<Animation>()["quan_putonggongji4"].time > 0.1f && base.gameObject.GetComponent<Animation>()["quan_putonggongji4"].time < 0.5f)
		{
			base.GetComponent<FjAnimation>().movez = Time.deltaTime * 5.2f * base.gameObject.GetComponent<Animation>()["quan_putonggongji4"].speed;
		}
		else
		{
			base.GetComponent<FjAnimation>().movez = 0f;
		}
		base.GetComponent<FjAnimation>().movey = -Time.deltaTime * 5f;
		// Near the clip's end, only FjAnimation.state is set to idle; this.state is left as it is
		// unless the follow-up below changes it.
		if (base.gameObject.GetComponent<Animation>()["quan_putonggongji4"].time > base.gameObject.GetComponent<Animation>()["quan_putonggongji4"].length - 0.1f - fps.ccyanchi)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			base.gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
		}
		// Once time passes 0.65, just after the hit window closes, a target in its hit state sends
		// the chain to attackzhong1, with zhonglei and wuqinum set to 1.
		if (base.gameObject.GetComponent<FjCaozuo>().huanwuqi && (bool)base.gameObject.GetComponent<FjCaozuo>().target && (bool)base.gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && base.gameObject.GetComponent<FjAnimation>().target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && base.gameObject.GetComponent<Animation>()["quan_putonggongji4"].time > 0.65f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			base.gameObject.GetComponent<FjCaozuo>().zhonglei = 1;
			this.wuqinum = 1;
			this.state = FjAttack.Hero_Attack.attackzhong1;
		}
		// The hit window from 0.5 to 0.65 comes after the forward movement from 0.1 to 0.5 ends,
		// using a (2.8, 3, 2.5) box.
		if (base.gameObject.GetComponent<Animation>()["quan_putonggongji4"].time > 0.5f && base.gameObject.GetComponent<Animation>()["quan_putonggongji4"].time < 0.65f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 3f, 2.5f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
		}
	}
}
