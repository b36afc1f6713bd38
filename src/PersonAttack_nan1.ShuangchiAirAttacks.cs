/*
 * Drives four airborne dual-blade attacks, two light and two heavy, one step at a time. Each
 * method reads its own animation clip's current playback time and, from fixed time windows, sets
 * the clip speed, the per-frame movey and movez steps handed to PersonAnimation_nan1, the visible
 * weapon models and the wuqi hit box. The methods share attackLock, attackLockjn, dazhong_pz, the
 * static dazhong flag and the state fields. They make progress only when run again and again,
 * because every phase change depends on the clip time having moved on since the last call. When a
 * clip nears its end, or the character lands, the method sets state back to attack0 and gives
 * PersonAnimation_nan1 a new Hero_State.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour
{
	/// <summary>
	/// Second light air attack. It pushes the character forward early, then makes it fall faster
	/// and faster, with a short hit window near the start.
	/// </summary>
	private void shuangchi_kongattack2()
	{
		// The switch value is 1 for both light methods and 2 for both heavy ones. The "fj" object
		// writes the static zhuangtai field. Any other object writes the field only if it has a
		// Person_lianwang_wanjia component, and otherwise writes nothing.
		if (base.gameObject.name == "fj")
		{
			zhuangtai.shuangchiqiehuan = 1;
		}
		else if (base.gameObject.GetComponent<Person_lianwang_wanjia>())
		{
			base.gameObject.GetComponent<Person_lianwang_wanjia>().wanjia_shuangchiqiehuan = 1;
		}
		// Both locks are set on every call and stay set until the end-of-clip checks below clear
		// them, so they hold for the whole swing.
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("shuangchi_kongputonggongji2", 0.158f);
		// Clearing the shared static flag on every call means this attack never takes the hitstop
		// branch that kongattackzhong1 has.
		PersonAttack_nan1.dazhong = false;
		// The clip slows to 0.58 inside the 0.2–0.38 window and plays at 0.9 elsewhere, both
		// scaled by zhuangtai.shijianzanting_shadan. The bounds are strict, so a time of exactly
		// 0.2 gets 0.9.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time > 0.2f && base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time < 0.38f)
		{
			base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].speed = 0.58f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].speed = 0.9f * zhuangtai.shijianzanting_shadan;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time < 0.15f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		// The downward step grows with time: 0.58 per second before 0.45, 2 up to 0.55, and 5
		// after that. A time of exactly 0.55 falls to the 0.58 branch.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time > 0.45f && base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time < 0.55f)
		{
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 2f;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time > 0.55f)
		{
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.58f;
		}
		// movez is multiplied by the speed set above, so slowing the clip also shortens the lunge.
		// A time of exactly 0.28 matches neither window and gives a forward step of 0.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time > 0.1f && base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time < 0.28f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3.2f * base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time > 0.28f && base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time < 0.4f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.2f * base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// The attack ends a little before the clip does. For a 1.0 s clip with fps.ccyanchi at 0,
		// state resets once the time passes 0.82.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time > base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].length - 0.18f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
		}
		// The offset is 0.188 rather than 0.18, so attackLock clears 0.008 s before the state
		// resets. In the 1.0 s example that happens after 0.812.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time > base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].length - 0.188f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		// attackLockjn clears much earlier, after 0.2 in the 1.0 s example, while the swing is
		// still playing.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time > base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].length - 0.8f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// The light-blade models stay visible until 0.7, and then the hb model takes their place.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time < 0.7f)
		{
			this.wuqishuangchiqing_model1.SetActive(true);
			this.wuqishuangchiqing_model2.SetActive(true);
			this.wuqishuangchiqinghb_model.SetActive(false);
		}
		else
		{
			this.wuqishuangchiqing_model1.SetActive(false);
			this.wuqishuangchiqing_model2.SetActive(false);
			this.wuqishuangchiqinghb_model.SetActive(true);
		}
		// The heavy-blade models are forced off here, so switching between light and heavy attacks
		// leaves only one set showing.
		this.wuqishuangchizhong_model.SetActive(false);
		this.wuqishuangchizhonghb_model.SetActive(false);
		// The hit box is enabled only between 0.05 and 0.2, and never while dazhong_pz is set.
		// With PKboss it stays at the unit size instead of growing.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time > 0.05f && base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time < 0.2f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 2.58f, 3.8f);
			}
			else
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			}
		}
		else
		{
			// Outside the window the box is turned off and shrunk, and dazhong_pz is cleared so
			// that the next window can turn it on again.
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			this.dazhong_pz = false;
		}
		// This check runs last, so landing after 0.35 overrides the jumpdaiji set above in the
		// same call with jumpluodi.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji2"].time > 0.35f && base.GetComponent<CharacterController>().isGrounded)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpluodi;
		}
	}

	/// <summary>
	/// Third light air attack. It lunges harder, holds its height through the middle of the swing,
	/// and then drops.
	/// </summary>
	private void shuangchi_kongattack3()
	{
		if (base.gameObject.name == "fj")
		{
			zhuangtai.shuangchiqiehuan = 1;
		}
		else if (base.gameObject.GetComponent<Person_lianwang_wanjia>())
		{
			base.gameObject.GetComponent<Person_lianwang_wanjia>().wanjia_shuangchiqiehuan = 1;
		}
		this.attackLock = true;
		this.attackLockjn = true;
		// A pending shuangchi_kongattack1 request is cleared. Any other pending value is kept.
		if (this.state_yushe == PersonAttack_nan1.Hero_Attack_yushe.shuangchi_kongattack1)
		{
			this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		}
		base.gameObject.GetComponent<Animation>().CrossFade("shuangchi_kongputonggongji3", 0.158f);
		PersonAttack_nan1.dazhong = false;
		base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].speed = 0.85f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time < 0.15f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = 0f;
		// Before 0.3 the character sinks slowly. From 0.3 to 0.6 the vertical step is zero, so it
		// holds its height. From 0.6 to 0.66 it falls at 2 per second, and after 0.66 at 5.8 per
		// second. Exact boundary times such as 0.3 fall to the final 0.58 branch.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time < 0.3f)
		{
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 1f;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time > 0.3f && base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time < 0.45f)
		{
			base.GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 0f;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time > 0.45f && base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time < 0.55f)
		{
			base.GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 0f;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time > 0.55f && base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time < 0.6f)
		{
			base.GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 0f;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time > 0.6f && base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time < 0.66f)
		{
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 2f;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time > 0.66f)
		{
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5.8f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.58f;
		}
		// The lunge is 5.2 per second up to 0.3 and 2.2 up to 0.4, each scaled by the fixed 0.85
		// clip speed.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time > 0f && base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time < 0.3f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.2f * base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time > 0.3f && base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time < 0.4f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.2f * base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// The end margin is small here. For a 1.0 s clip with no delay, the state resets after
		// 0.942, and attackLock clears just before that, after 0.9412.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time > base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].length - 0.058f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time > base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].length - 0.0588f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time > base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].length - 0.7f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// Same model swap as the second attack, but the light models are held longer, until 0.8.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time < 0.8f)
		{
			this.wuqishuangchiqing_model1.SetActive(true);
			this.wuqishuangchiqing_model2.SetActive(true);
			this.wuqishuangchiqinghb_model.SetActive(false);
		}
		else
		{
			this.wuqishuangchiqing_model1.SetActive(false);
			this.wuqishuangchiqing_model2.SetActive(false);
			this.wuqishuangchiqinghb_model.SetActive(true);
		}
		this.wuqishuangchizhong_model.SetActive(false);
		this.wuqishuangchizhonghb_model.SetActive(false);
		// The hit window is later than in the second attack, 0.1 to 0.25, and uses the same box
		// sizes.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time > 0.1f && base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time < 0.25f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 2.58f, 3.8f);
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
			this.dazhong_pz = false;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji3"].time > 0.35f && base.GetComponent<CharacterController>().isGrounded)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpluodi;
		}
	}

	/// <summary>
	/// First heavy air attack. It can freeze briefly on a hit, and it lunges far when a target is
	/// within a middle range.
	/// </summary>
	private void shuangchi_kongattackzhong1()
	{
		if (base.gameObject.name == "fj")
		{
			zhuangtai.shuangchiqiehuan = 2;
		}
		else if (base.gameObject.GetComponent<Person_lianwang_wanjia>())
		{
			base.gameObject.GetComponent<Person_lianwang_wanjia>().wanjia_shuangchiqiehuan = 2;
		}
		this.attackLock = true;
		this.attackLockjn = true;
		// A pending request is cleared only during the first 0.15 of the clip, so a request made
		// later in the swing survives.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time < 0.15f)
		{
			this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		}
		base.gameObject.GetComponent<Animation>().CrossFade("shuangchi_kongzhonggongji1", 0.158f);
		// Hitstop applies only to the "fj" object while its caozuo_nan1 component is enabled.
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
		{
			// Worked trace with zhuangtai.ysbs and zhuangtai.dundao both 1 and a frame time of
			// 1/60 s: each frozen call adds 0.14. The first call reaches 0.14, the second 0.28,
			// and the third sees a value above 0.18, clears dazhong and carries on normally.
			if (this.dazhongtime > 0.18f)
			{
				PersonAttack_nan1.dazhong = false;
				this.dazhongtime = 0f;
			}
			if (PersonAttack_nan1.dazhong)
			{
				// While frozen, the clip nearly stops and all movement is zeroed. The hit box is
				// turned off, and dazhong_pz is set so it cannot turn back on until the hit window
				// has passed.
				base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].speed = 0.01f;
				this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 3f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = 0f;
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				this.dazhong_pz = true;
				// The early return skips the speed, facing, model and end-of-clip checks, so the
				// attack cannot end or land while frozen.
				return;
			}
		}
		// The clip slows to 0.5 between 0.4 and 0.55, around the impact, and plays at 0.8
		// otherwise.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time > 0.4f && base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time < 0.55f)
		{
			base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].speed = 0.5f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time < 0.2f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time > 0.6f && base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time < 0.8f)
		{
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 2f;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time > 0.8f)
		{
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.058f;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time > 0.05f && base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time < 0.3f)
		{
			if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
			{
				// The squared distances 7.84 and 77.44 are 2.8² and 8.8². A target between 2.8 and
				// 8.8 units away triggers the 25.8 dash, while a closer target, a farther one or
				// no target gives the 3.8 step.
				if (Vector3.SqrMagnitude(this.gameObject.transform.position - base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position) > 7.84f && Vector3.SqrMagnitude(this.gameObject.transform.position - base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position) < 77.44f)
				{
					base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 25.8f * base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].speed;
				}
				else
				{
					base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3.8f * base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].speed;
				}
			}
			else
			{
				base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3.8f * base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].speed;
			}
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time > 0.3f && base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time < 0.55f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 0.8f * base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time > 0.55f && base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time < 0.88f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 0.18f * base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// End and lock timing follow the same pattern as the second light attack: the state resets
		// at length minus 0.18, attackLock clears at length minus 0.188, and attackLockjn at
		// length minus 0.75.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time > base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].length - 0.18f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time > base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].length - 0.188f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time > base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].length - 0.75f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// The heavy model shows only between 0.1 and 0.75. Outside that range the hb model shows,
		// and the light models are always off.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time > 0.1f && base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time < 0.75f)
		{
			this.wuqishuangchizhong_model.SetActive(true);
			this.wuqishuangchizhonghb_model.SetActive(false);
		}
		else
		{
			this.wuqishuangchizhong_model.SetActive(false);
			this.wuqishuangchizhonghb_model.SetActive(true);
		}
		this.wuqishuangchiqing_model1.SetActive(false);
		this.wuqishuangchiqing_model2.SetActive(false);
		this.wuqishuangchiqinghb_model.SetActive(false);
		// The heavy box is much larger, 3.8 by 5.8 by 7.58, and is active between 0.2 and 0.358.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time > 0.2f && base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time < 0.358f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3.8f, 5.8f, 7.58f);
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
			this.dazhong_pz = false;
		}
		// The landing check needs 0.5 of clip time here, later than the 0.35 used by the light
		// attacks.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time > 0.5f && base.GetComponent<CharacterController>().isGrounded)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpluodi;
		}
	}

	/// <summary>
	/// Second heavy air attack, a downward slam. It stalls the clip in midair until the character
	/// reaches the ground and ends in idle.
	/// </summary>
	private void shuangchi_kongattackzhong2()
	{
		if (base.gameObject.name == "fj")
		{
			zhuangtai.shuangchiqiehuan = 2;
		}
		else if (base.gameObject.GetComponent<Person_lianwang_wanjia>())
		{
			base.gameObject.GetComponent<Person_lianwang_wanjia>().wanjia_shuangchiqiehuan = 2;
		}
		this.attackLock = true;
		this.attackLockjn = true;
		// dazhong is cleared on every call, so the hitstop freeze never happens here.
		PersonAttack_nan1.dazhong = false;
		base.gameObject.GetComponent<Animation>().CrossFade("shuangchi_kongzhonggongji2", 0.158f);
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].time < 0.1f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = 0f;
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].time < 0.18f)
		{
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.58f;
			base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].time > 0.25f && base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].time < 0.5f)
		{
			// Between 0.25 and 0.5, while airborne, the character drops at 38 per second with the
			// clip at 0.1. The animation waits for touchdown and then returns to 0.8 speed.
			if (!base.GetComponent<CharacterController>().isGrounded)
			{
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 38f;
				base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].speed = 0.1f * zhuangtai.shijianzanting_shadan;
			}
			else
			{
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
			}
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
			base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		}
		// The only forward movement is a short 2.2 step during the first 0.15.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].time > 0f && base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].time < 0.15f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.2f * base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// Unlike the other three methods, this one hands over to idle and has no separate landing
		// check.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].time > base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		// Both locks clear long before the clip ends: attackLock at length minus 1.08, and
		// attackLockjn at length minus 1.58.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].time > base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].length - 1.08f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].time > base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].length - 1.58f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// The heavy model stays on until 1.38 and is then replaced by the hb model.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].time < 1.38f)
		{
			this.wuqishuangchizhong_model.SetActive(true);
			this.wuqishuangchizhonghb_model.SetActive(false);
		}
		else
		{
			this.wuqishuangchizhong_model.SetActive(false);
			this.wuqishuangchizhonghb_model.SetActive(true);
		}
		this.wuqishuangchiqing_model1.SetActive(false);
		this.wuqishuangchiqing_model2.SetActive(false);
		this.wuqishuangchiqinghb_model.SetActive(false);
		// The slam box is 2.8 by 5.8 by 6.8 between 0.22 and 0.45. Because the slam stalls until
		// landing, this window spans the whole descent.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].time > 0.22f && base.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].time < 0.45f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 5.8f, 6.8f);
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
			this.dazhong_pz = false;
		}
	}
}
