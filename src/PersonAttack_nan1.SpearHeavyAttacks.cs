/*
 * Runs one attack clip per method, one frame per call. Each call cross-fades to a named clip,
 * reads that clip's current time, and from fixed time windows sets the clip speed, the movez/movey
 * deltas on PersonAnimation_nan1, the size and enabled state of the BoxCollider on wuqi, and which
 * of two weapon models is shown. Every effect is recomputed from clip time on each call, so the
 * methods only work when called repeatedly until the clip ends. Near the end of the clip, state
 * returns to attack0 and PersonAnimation_nan1.state is set to a follow-up state. Three methods can
 * freeze their clip while the static dazhong is set. dazhongtime counts how long the freeze lasts,
 * and dazhong_pz stops the collider from being re-enabled within the same hit window.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour
{
	/// <summary>
	/// Sets both locks at the start of every call, then releases attackLockjn at clip time 0.6 and
	/// attackLock at 0.7. Landing at any point cuts the attack short.
	/// </summary>
	private void qiang_kongattack2()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_kongzhonggongji2", 0.2f);
		// The freeze applies only while caozuo_nan1 is enabled and the object is named "fj".
		// dazhongtime grows by deltaTime*2.8*ysbs*dundao per frozen frame. With deltaTime 0.02 and
		// both factors at 1, that is 0.056 per frame: 0.056, then 0.112. On the third call 0.112 >
		// 0.1, so dazhong is cleared, the counter resets and normal play resumes.
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
		{
			if (this.dazhongtime > 0.1f)
			{
				PersonAttack_nan1.dazhong = false;
				this.dazhongtime = 0f;
			}
			if (PersonAttack_nan1.dazhong)
			{
				// Speed 0.01 nearly stops the clip, so all later time windows stay where they are.
				// The early return skips the rest of the frame, including the landing check.
				base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].speed = 0.01f;
				this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 1f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0f;
				// Disabling the collider and setting dazhong_pz keeps it off for the rest of the
				// current hit window once play resumes. The hit-window branch checks dazhong_pz
				// before enabling it.
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				this.dazhong_pz = true;
				return;
			}
		}
		// Plays at 0.9 before clip time 0.5 and at 1.1 after, both scaled by
		// shijianzanting_shadan. A factor of 0 would therefore stop the clip.
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time > 0.5f)
		{
			base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].speed = 0.9f * zhuangtai.shijianzanting_shadan;
		}
		// Turns toward the target only during the first 0.2 s of clip time.
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time < 0.2f)
		{
			this.lookat();
		}
		// No forward motion. The body sinks slowly between 0.05 and 0.65, faster between 0.85 and
		// 1.5, and is held level otherwise, including the gap from 0.65 to 0.85. Outside the first
		// window movez keeps whatever value it last had.
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time > 0.05f && base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time < 0.65f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.5f;
		}
		else
		{
			if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time > 0.85f && base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time < 1.5f)
			{
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 2f;
			}
			else
			{
				base.GetComponent<PersonAnimation_nan1>().movey = 0f;
			}
		}
		// Ends early by 0.2 s plus fps.ccyanchi. For a 1.5 s clip with ccyanchi at 0, the state
		// switches once time passes 1.3.
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time > base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].length - 0.2f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time > 0.7f)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time > 0.6f)
		{
			this.attackLockjn = false;
		}
		// Between 0.35 and 0.5 the collider is enabled unless dazhong_pz is set. Its size grows to
		// 2.5x2.5x4.1 only when PKboss is false; when PKboss is true it keeps the size it last
		// had. Outside the window it is disabled, set to 2x0.5x0.5, and dazhong_pz is cleared for
		// the next window.
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time > 0.35f && base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time < 0.5f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2.5f, 4.1f);
			}
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 0.5f, 0.5f);
			this.dazhong_pz = false;
		}
		// wuqiqiang_model is shown while time is above 0 and below 1.05, and wuqiqianghb_model at
		// every other time.
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time < 1.05f)
		{
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
		}
		else
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		// Runs after the end-of-clip check, so when both apply in the same frame, jumpluodi
		// overwrites jumpdaiji.
		bool isGrounded = base.GetComponent<CharacterController>().isGrounded;
		if (isGrounded)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpluodi;
		}
	}
	/// <summary>
	/// Grounded version of the attack. Movement windows are scaled by the live clip speed, and the
	/// lock releases are measured back from the clip's length rather than from its start.
	/// </summary>
	private void qiang_attackzhong1()
	{
		// Called before the freeze branch, so it still runs on frames where the clip is frozen.
		this.dajigan(0.15f, 0.06f);
		// Rewrites state_yushe to attack0 on every call during the first 0.25 s, so any value set
		// in that span does not survive.
		if (base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < 0.25f)
		{
			this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		}
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_zhonggongji", 0.2f);
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
		{
			if (this.dazhongtime > 0.1f)
			{
				PersonAttack_nan1.dazhong = false;
				this.dazhongtime = 0f;
			}
			if (PersonAttack_nan1.dazhong)
			{
				base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].speed = 0.01f;
				// The extra 0.9 factor makes this freeze last a little longer than the others. At
				// 0.02 s frames and factors of 1, that is 0.0504 per frame, so three frames pass
				// before 0.1 is exceeded.
				this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 0.9f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				this.dazhong_pz = true;
				return;
			}
		}
		// Three speed stages: 0.318 below 0.18 s, 0.66 below 0.4 s and 1.1 after, each scaled by
		// shijianzanting_shadan.
		if (base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < 0.18f)
		{
			base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].speed = 0.318f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			if (base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < 0.4f)
			{
				base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].speed = 0.66f * zhuangtai.shijianzanting_shadan;
			}
			else
			{
				base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
			}
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < 0.138f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		// Applies a constant downward delta on every unfrozen frame, whatever the clip time.
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// Forward steps multiply by the current clip speed, so slowing the clip also shortens the
		// step. At time 0.2 with speed 0.66, movez is deltaTime*11*0.66, about 0.145 at 0.02 s
		// frames. At exactly 0.15 or 0.3, movez falls through to 0.
		if (base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < 0.15f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2f * base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].speed;
		}
		else
		{
			if (base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time > 0.15f && base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < 0.3f)
			{
				base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 11f * base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].speed;
			}
			else
			{
				if (base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time > 1.1f && base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < 1.38f)
				{
					base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.2f * base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].speed;
				}
				else
				{
					base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				}
			}
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time > base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		// Both lock releases count back from the clip length. For a 2 s clip with ccyanchi at 0,
		// attackLockjn frees at 0.34 and attackLock at 0.62.
		if (base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time > base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].length - 1.38f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time > base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].length - 1.66f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < 1.7f)
		{
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
		}
		else
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		// Camera and controller shakes are requested on every frame inside 0.22–0.33, not just
		// once. The collider size is set here even when dazhong_pz keeps it disabled.
		if (base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time > 0.22f && base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < 0.33f)
		{
			Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 2.8f, 7f);
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 2.8f, 7f);
			shoubing_shake.Shake(base.gameObject, 1.8f, 0.7f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			this.dazhong_pz = false;
		}
	}
	/// <summary>
	/// Has no freeze branch, and clears dazhong on every call after the collider logic.
	/// kongzhongjibianzhaopd chooses between a stationary start and a lunge toward target_guai.
	/// </summary>
	private void qiang_kongzhongji()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		this.huanyuanjiaodu();
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_kongzhongji", 0.2f);
		bool flag = base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time < 0.35f;
		if (flag)
		{
			base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].speed = 0.95f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].speed = 1f * zhuangtai.shijianzanting_shadan;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time < 0.5f)
		{
			this.lookat();
		}
		// During the first 0.6 s, kongzhongjibianzhaopd1 mirrors kongzhongjibianzhaopd. When the
		// flag is false, movez is deltaTime*1.5*0, which is always 0.
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time < 0.6f)
		{
			if (!this.kongzhongjibianzhaopd)
			{
				this.kongzhongjibianzhaopd1 = false;
				base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.5f * 0f;
			}
			else
			{
				this.kongzhongjibianzhaopd1 = true;
				if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
				{
					// A squared distance over 25 means the target is more than 5 units away, so
					// the lunge is fast (14). Within 5 units it is 2.5. A null or destroyed
					// target_guai takes the 8.5 branch through Unity's object-to-bool test.
					if (Vector3.SqrMagnitude(base.gameObject.transform.position - base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position) > 25f)
					{
						base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 14f;
					}
					else
					{
						base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.5f;
					}
				}
				else
				{
					base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 8.5f;
				}
			}
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.5f;
		}
		else
		{
			// Fast drop between 0.6 and 1.3. Times in the gaps 1.3–1.35 and from 1.6 on fall to
			// the last branch.
			if (base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time > 0.6f && base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time < 1.3f)
			{
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 25f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			}
			else
			{
				if (base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time > 1.35f && base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time < 1.6f)
				{
					base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
					base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.5f;
				}
				else
				{
					base.GetComponent<PersonAnimation_nan1>().movez = 0f;
					base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				}
			}
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time > base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].length - 0.15f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time > base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].length - 1.58f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		// This threshold is the earliest of the three. It also clears kongzhongjibianzhaopd, so a
		// later call of this method starts without the lunge unless the flag is set again.
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time > base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].length - 1.99f - fps.ccyanchi)
		{
			this.kongzhongjibianzhaopd = false;
			this.attackLockjn = false;
		}
		// The 0.35–0.5 window only resizes the collider and keeps it off. The damage window is
		// 0.62–0.82, where it is enabled without checking dazhong_pz. The large size is skipped
		// when PKboss is true.
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time > 0.35f && base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time < 0.5f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1.9f, 2.5f);
		}
		else
		{
			if (base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time > 0.62f && base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time < 0.82f)
			{
				Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 2.6f, 7f);
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
				if (!this.PKboss)
				{
					this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3.9f, 3.9f, 4.9f);
				}
				shoubing_shake.Shake(base.gameObject, 2.2f, 0.8f);
			}
			else
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			}
		}
		// Clearing dazhong here, rather than in a freeze branch, means a dazhong raised during
		// this clip never pauses it.
		PersonAttack_nan1.dazhong = false;
		if (base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time < 2.33f)
		{
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
		}
		else
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
	}
	/// <summary>
	/// Same freeze scheme as the others, with a short forward dash between 0.3 and 0.5 and a hit
	/// window at 0.33–0.53.
	/// </summary>
	private void qiang_tingdungongji1_1()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_tingdungongji1_1", 0.2f);
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
		{
			if (this.dazhongtime > 0.1f)
			{
				PersonAttack_nan1.dazhong = false;
				this.dazhongtime = 0f;
			}
			if (PersonAttack_nan1.dazhong)
			{
				base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].speed = 0.01f;
				this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 1f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				this.dazhong_pz = true;
				return;
			}
		}
		// Inside 0.25–0.65, tingdun1_1canying is raised from 0 to 1, while any other nonzero value
		// is left alone. Outside the window it is reset to 0, so each pass through the window
		// starts from 0.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time > 0.25f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time < 0.65f)
		{
			if (this.tingdun1_1canying == 0)
			{
				this.tingdun1_1canying = 1;
			}
		}
		else
		{
			this.tingdun1_1canying = 0;
		}
		base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].speed = 1f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time < 0.3f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time > 0.3f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time < 0.5f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 7.5f * 1f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// Returns to idle 0.1 s plus ccyanchi before the clip's end. attackLock frees 1 s before
		// that point and attackLockjn 1.66 s before.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].length - 1f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].length - 1.66f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time < 1.65f)
		{
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
		}
		else
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time > 0.33f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time < 0.53f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 4.3f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			this.dazhong_pz = false;
		}
	}
	/// <summary>
	/// Clears dazhong at once, so unlike kongattack2, attackzhong1 and tingdungongji1_1, this step
	/// has no freeze. The dash comes first (0–0.25), ahead of the hit window.
	/// </summary>
	private void qiang_tingdungongji1_2()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_tingdungongji1_2", 0.2f);
		PersonAttack_nan1.dazhong = false;
		// Same 0-to-1 rule as tingdun1_1canying, over the earlier window 0.05–0.45.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time > 0.05f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time < 0.45f)
		{
			if (this.tingdun1_2canying == 0)
			{
				this.tingdun1_2canying = 1;
			}
		}
		else
		{
			this.tingdun1_2canying = 0;
		}
		base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time < 0.2f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time < 0.25f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 8.5f * 1f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].length - 1f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].length - 1.55f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time < 1.35f)
		{
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
		}
		else
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		// The hit window 0.1–0.23 overlaps the tail of the dash. dazhong_pz, if left set by an
		// earlier step, keeps the collider off until the first frame outside the window clears it.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time > 0.1f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time < 0.23f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 4.9f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			this.dazhong_pz = false;
		}
	}
	/// <summary>
	/// Rising finisher: positive movey lifts the body, and the clip ends into jumpdaiji rather than
	/// idle.
	/// </summary>
	private void qiang_tingdungongji1_3()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_tingdungongji1_3", 0.2f);
		PersonAttack_nan1.dazhong = false;
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time > 0.25f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time < 0.65f)
		{
			if (this.tingdun1_3canying == 0)
			{
				this.tingdun1_3canying = 1;
			}
		}
		else
		{
			this.tingdun1_3canying = 0;
		}
		base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].speed = 0.85f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time < 0.15f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		// Holds state_yushe at attack0 for the first 0.75 s, which is longer than in attackzhong1.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time < 0.75f)
		{
			this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		}
		// Rises slowly from 0.15 to 0.3, then faster from 0.3 to 0.5 (5.5 forward, 5 up per second
		// of deltaTime). Otherwise the body holds still.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time > 0.15f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time < 0.3f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.5f;
			base.GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 1f;
		}
		else
		{
			if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time > 0.3f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time < 0.5f)
			{
				base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.5f;
				base.GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 5f;
			}
			else
			{
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0f;
			}
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
		}
		// attackLock frees 0.05 s of clip time before the state resets at length − 0.1.
		// attackLockjn frees at length − 0.7.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].length - 0.15f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].length - 0.7f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time < 1.1f)
		{
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
		}
		else
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		// Inside 0.35–0.48, besides enabling and enlarging the collider, this sets
		// MouseLookcc.mohu with mohufx 0.03 and requests a controller shake on every frame.
		// Nothing in this method turns mohu back off.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time > 0.35f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time < 0.48f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 5f);
			MouseLookcc.mohu = true;
			MouseLookcc.mohufx = 0.03f;
			shoubing_shake.Shake(base.gameObject, 1.2f, 0.5f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			this.dazhong_pz = false;
		}
	}
}
