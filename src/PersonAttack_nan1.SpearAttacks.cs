/*
 * Runs the spear attacks: three steps of the ground combo and two air attacks. Each method does
 * one frame of its attack and adds up Time.deltaTime, so it must be called again on every frame
 * while its attack state is current. Every call cross-fades to the attack's clip and reads the
 * clip's current time. From that time it picks a playback speed and sets movez and movey on
 * PersonAnimation_nan1. It also enables and sizes the wuqi BoxCollider during hit windows and
 * swaps which spear model is shown. Near the clip's end it releases attackLock and attackLockjn
 * and returns state to attack0. The static dazhong flag, the dazhongtime accumulator and the
 * dazhong_pz flag are shared between these methods to pause the attack briefly after a hit.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour
{
	/// <summary>
	/// Second ground combo step. All later timing tests compare against this clip's own time, so
	/// the speed chosen in one call changes which window the next call lands in.
	/// </summary>
	private void qiang_attack2()
	{
		// Both locks are set again on every call and cleared only once the clip passes the end
		// thresholds further down. So they stay true from the start of the attack until those
		// points.
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_putonggongji2", 0.2f);
		// The hit pause applies only when caozuo_nan1 is enabled and this object is named "fj".
		// Other characters always go straight to the normal timeline.
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
		{
			// This test runs before the freeze branch, so the pause ends on the first call after
			// dazhongtime passes 0.1. Resetting it to 0 readies it for the next hit. Example: with
			// ysbs and dundao at 1 and deltaTime 0.0167, each frozen call adds 0.0167*2.8*1.6 ≈
			// 0.075. After two calls it is 0.149, so the third call clears dazhong.
			if (this.dazhongtime > 0.1f)
			{
				PersonAttack_nan1.dazhong = false;
				this.dazhongtime = 0f;
			}
			if (PersonAttack_nan1.dazhong)
			{
				// A speed of 0.01 nearly stops the clip, and the early return skips all movement
				// and hit-window code for this frame.
				base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].speed = 0.01f;
				this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 1.6f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				// dazhong_pz keeps the hit-window code below from re-enabling the collider once
				// the pause ends. It is cleared only when the clip time is outside every hit
				// window.
				this.dazhong_pz = true;
				return;
			}
		}
		// The bounds are strict, so a time exactly on a boundary such as 0.15 or 0.75 falls
		// through to the last branch and gets 1× speed. Every speed is scaled by
		// shijianzanting_shadan. For example, time 0.5 gives 0.8 × that factor.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 0.15f)
		{
			base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].speed = 0.3f * zhuangtai.shijianzanting_shadan;
		}
		else if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 0.15f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 0.75f)
		{
			base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		}
		else if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 0.75f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 0.85f)
		{
			base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].speed = 1.5f * zhuangtai.shijianzanting_shadan;
		}
		else if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 0.85f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 1.36f)
		{
			base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].speed = 1.35f * zhuangtai.shijianzanting_shadan;
		}
		else if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 1.36f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 1.76f)
		{
			base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].speed = 1.6f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].speed = 1f * zhuangtai.shijianzanting_shadan;
		}
		// The character turns toward its target only during 0.125–0.25, and only while
		// qiang_attack2suole is false.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 0.125f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 0.25f && !this.qiang_attack2suole)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		// A steady downward movey of 5 units per second is applied every frame of the attack.
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// The first window multiplies by 0, so it yields no forward movement. Only 0.38–0.62 and
		// 1.66–2 move the character forward, and both scale with the current clip speed. Example:
		// deltaTime 0.02 at speed 0.8 gives 0.02*7.2*0.8 ≈ 0.115 in the first of these.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 0.3f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.2f * base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].speed * 0f;
		}
		else if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 0.38f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 0.62f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 7.2f * base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 1.66f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 2f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.9f * base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// The end thresholds are measured back from the clip length and moved earlier by
		// fps.ccyanchi. The state returns to attack0/idle 0.1 before the end. attackLock opens 1.7
		// before the end and attackLockjn 2.39 before it, so the skill lock clears first. If the
		// length were 2.5 and ccyanchi 0, attackLockjn would clear past 0.11 and attackLock past
		// 0.8.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].length - 1.7f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].length - 2.39f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// Time exactly 0, as on the first frame, counts as outside the range, so the other spear
		// model is shown on that frame.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 2.45f)
		{
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
		}
		else
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		// There are two hit windows. With PKboss set, the collider can still be enabled but keeps
		// a 1×1×1 box instead of the larger 1.58×1.58×3.88 one.
		if ((base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 0.25f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 0.4f) || (base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 0.55f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 0.68f))
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.58f, 1.58f, 3.88f);
				return;
			}
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			return;
		}
		else
		{
			// Outside both windows the collider is turned off and shrunk, and dazhong_pz is
			// cleared so the next window can enable it again.
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			this.dazhong_pz = false;
			return;
		}
	}

	/// <summary>
	/// Third ground combo step. Unlike the other steps, it checks for a hit pause after the normal
	/// timeline, does not check the object's name, and slows the whole game with Time.timeScale
	/// instead of freezing its own clip.
	/// </summary>
	private void qiang_attack3()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_putonggongji3", 0.2f);
		// The clip starts fast at 1.46 before 0.13, slows to 0.85 until 0.4, then runs at 1.2 and
		// finally 1.1. Boundary times such as exactly 0.13 take the last branch.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time < 0.13f)
		{
			base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].speed = 1.46f * zhuangtai.shijianzanting_shadan;
		}
		else if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time > 0.13f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time < 0.4f)
		{
			base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].speed = 0.85f * zhuangtai.shijianzanting_shadan;
		}
		else if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time > 0.4f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time < 0.8f)
		{
			base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].speed = 1.2f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
		}
		// The character turns toward its target only before 0.2, and only while qiang_attack3suole
		// is false.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time < 0.2f && !this.qiang_attack3suole)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// The lunge during 0.13–0.3 moves 19.2 × deltaTime × speed, the largest forward step among
		// these attacks.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time > 0.13f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time < 0.3f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 19.2f * base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time > 1.2f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time < 1.5f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.58f * base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// The thresholds are 0.1 for the return to idle, 1.6 for attackLock and 2.2 for
		// attackLockjn, each counted back from the clip length and moved earlier by fps.ccyanchi.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time > base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time > base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].length - 1.6f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time > base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].length - 2.2f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time < 2.05f)
		{
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
		}
		else
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		// In this step the collider is enabled in its window whatever dazhong_pz holds, and
		// dazhong_pz is never changed here.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time > 0.2f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time < 0.4f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.58f, 2.58f, 3.18f);
			}
			else
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			}
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
		}
		// While dazhong is set, dazhongtime grows and the global time scale drops to 0.15 for
		// targets named ls, nvdaoshi or xiashi, and to 0.1 for any other target. With no
		// target_guai the time scale is left as it is. Because Time.deltaTime is scaled by
		// Time.timeScale, the pause lasts longer in real time. At 0.1 scale and 60 fps, each call
		// adds about 0.00167*2.8*2 ≈ 0.0093, so it takes 6 calls to pass 0.05.
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
		{
			if (PersonAttack_nan1.dazhong)
			{
				this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * 2f;
				if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai != null)
				{
					if (!(base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name != "ls") || !(base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name != "nvdaoshi") || !(base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name != "xiashi"))
					{
						Time.timeScale = 0.15f;
					}
					else
					{
						Time.timeScale = 0.1f;
					}
				}
			}
			// The time scale is restored to 1 here. dazhongtime only grows while dazhong is true,
			// so this reset fires once per pause.
			if (this.dazhongtime > 0.05f)
			{
				PersonAttack_nan1.dazhong = false;
				Time.timeScale = 1f;
				this.dazhongtime = 0f;
			}
		}
	}

	/// <summary>
	/// Fourth ground combo step. Its hit pause works like the second step's, with a multiplier of
	/// 1, and it plays at a single fixed speed.
	/// </summary>
	private void qiang_attack4()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_putonggongji4", 0.2f);
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
		{
			if (this.dazhongtime > 0.1f)
			{
				PersonAttack_nan1.dazhong = false;
				this.dazhongtime = 0f;
			}
			if (PersonAttack_nan1.dazhong)
			{
				base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].speed = 0.01f;
				this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 1f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				this.dazhong_pz = true;
				return;
			}
		}
		base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].speed = 1.2f * zhuangtai.shijianzanting_shadan;
		// Any time below 0.19 is jumped forward to 0.19, so the start of the clip is skipped. In
		// effect the turn window runs 0.19–0.3.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time < 0.19f)
		{
			base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time = 0.19f;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time < 0.3f && !this.qiang_attack4suole)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// Forward movement happens during 0.25–0.8 and 1.7–1.98 and scales with speed. It is zero
		// at all other times.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time > 0.25f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time < 0.8f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.2f * base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time > 1.7f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time < 1.98f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.2f * base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// The thresholds are 0.1 for the return to idle, 1.4 for attackLock and 1.8 for
		// attackLockjn, each counted back from the length and moved earlier by fps.ccyanchi.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time > base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time > base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].length - 1.4f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time > base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].length - 1.8f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time < 2.4f)
		{
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
		}
		else
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		// In the single hit window, 0.84–1.05, the box is 3.5×3.5×4.5 unless PKboss is set, and
		// shoubing_shake.Shake is called on every frame. The return skips the reset that follows.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time > 0.84f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time < 1.05f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 3.5f, 4.5f);
			}
			else
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			}
			shoubing_shake.Shake(base.gameObject, 1.7f, 0.7f);
			return;
		}
		// Outside the window the collider is turned off and shrunk, and dazhong_pz is cleared.
		this.wuqi.GetComponent<BoxCollider>().enabled = false;
		this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
		this.dazhong_pz = false;
	}

	/// <summary>
	/// First air attack. During a hit pause movey is zero, so the character stays in the air
	/// instead of sinking. The attack ends in jumpdaiji, or in jumpluodi on landing, rather than
	/// idle.
	/// </summary>
	private void qiang_kongattack1()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_kongzhonggongji1", 0.2f);
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
		{
			if (this.dazhongtime > 0.1f)
			{
				PersonAttack_nan1.dazhong = false;
				this.dazhongtime = 0f;
			}
			if (PersonAttack_nan1.dazhong)
			{
				base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].speed = 0.01f;
				this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 1.5f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0f;
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				this.dazhong_pz = true;
				return;
			}
		}
		// The speed is 1.05 before 0.35, 1.3 up to 0.8 and 1.4 after that. Exactly 0.35 or 0.8
		// falls to 1.05.
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time > 0.35f && base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time < 0.8f)
		{
			base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].speed = 1.3f * zhuangtai.shijianzanting_shadan;
		}
		else if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time > 0.8f)
		{
			base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].speed = 1.4f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].speed = 1.05f * zhuangtai.shijianzanting_shadan;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time < 0.2f)
		{
			this.lookat();
		}
		// There is never forward movement. Vertical movement is zero during 0.05–0.95, except at
		// exactly 0.65. At all other times, including before 0.05, the character falls at 2.5
		// units per second.
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time > 0.05f && base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time < 0.65f)
		{
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0f;
		}
		else if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time > 0.65f && base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time < 0.95f)
		{
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 2.5f;
		}
		// The return to jumpdaiji is counted back 0.5 from the length. The two locks, however,
		// open at fixed clip times: attackLockjn after 0.5 and attackLock after 0.7.
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time > base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].length - 0.5f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time > 0.7f)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time > 0.5f)
		{
			this.attackLockjn = false;
		}
		// With PKboss set, the size is not changed in the window, so the box keeps whatever size
		// an earlier call set. That is 2×0.5×0.5 from the branch below, or 1×1×1 right after a
		// pause.
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time > 0.33f && base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time < 0.5f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2.5f, 3.9f);
			}
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 0.5f, 0.5f);
			this.dazhong_pz = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time < 1.52f)
		{
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
		}
		else
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		// This test runs last, so once the clip is past 0.55 and the CharacterController is
		// grounded, jumpluodi replaces any jumpdaiji set earlier in the same call.
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time > 0.55f && base.GetComponent<CharacterController>().isGrounded)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpluodi;
		}
	}

	/// <summary>
	/// Second air attack. Its hit pause multiplier is 1.8, it plays at a single fixed speed of
	/// 0.75, and it ends the same way as the first air attack.
	/// </summary>
	private void qiang_kongattack1_1()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_kongzhonggongji1_1", 0.2f);
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
		{
			if (this.dazhongtime > 0.1f)
			{
				PersonAttack_nan1.dazhong = false;
				this.dazhongtime = 0f;
			}
			if (PersonAttack_nan1.dazhong)
			{
				base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].speed = 0.01f;
				this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 1.8f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0f;
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				this.dazhong_pz = true;
				return;
			}
		}
		base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].speed = 0.75f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time < 0.2f)
		{
			this.lookat();
		}
		// This movement is not scaled by clip speed. During 0.05–0.5 the character moves forward
		// 3.5 and down 3 per second. During 0.55–1.95 it moves forward 2 and down 4. In the
		// 0.5–0.55 gap and all other times both are zero.
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time > 0.05f && base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time < 0.5f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3.5f;
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 3f;
		}
		else if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time > 0.55f && base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time < 1.95f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2f;
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 4f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			base.GetComponent<PersonAnimation_nan1>().movey = 0f;
		}
		// The thresholds are 0.2 for jumpdaiji, 0.75 for attackLock and 0.9 for attackLockjn, each
		// counted back from the length and moved earlier by fps.ccyanchi.
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time > base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].length - 0.2f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time > base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].length - 0.75f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time > base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].length - 0.9f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// There are two short hit windows, 0.03–0.15 and 0.3–0.45. Unless PKboss is set, they use
		// the largest box in these attacks, 3.375×3.5×6.75.
		if ((base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time > 0.03f && base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time < 0.15f) || (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time > 0.3f && base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time < 0.45f))
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3.375f, 3.5f, 6.75f);
			}
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 0.5f, 0.5f);
			this.dazhong_pz = false;
		}
		// The spear model is shown only up to 1.05, well before the clip ends.
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time < 1.05f)
		{
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
		}
		else
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		// Landing after 0.6 switches to jumpluodi and overrides any jumpdaiji set above in the
		// same call.
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time > 0.6f && base.GetComponent<CharacterController>().isGrounded)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpluodi;
		}
	}
}
