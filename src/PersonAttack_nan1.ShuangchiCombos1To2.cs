/*
 * Runs four steps of a dual-weapon combo, each in its own method that reads its own clip's
 * playback time and scales movement by Time.deltaTime, so each is meant to run once per frame.
 * Every step follows the same path. It sets the switch value to 2, raises both attack locks and
 * cross-fades its clip. Then it either holds a near-freeze while the static dazhong flag is set
 * for the "fj" object, or it drives forward movement, lock release, weapon model visibility and
 * the wuqi box collider from clip-time windows. All steps share dazhongtime, dazhong_pz, the lock
 * flags and the wuqi collider, so a freeze begun in one step carries into whichever step runs
 * next.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour
{
	/// <summary>
	/// Step with two forward bursts (0.02–0.1 s and 0.1–0.2 s, the second depending on target
	/// distance) and a hit window from 0.1 s to 0.25 s of clip time.
	/// </summary>
	private void shuangchi_zuhe1_2()
	{
		// The "fj" object writes the value into zhuangtai's static field. Any other object writes
		// it into its own Person_lianwang_wanjia component if it has one. An object with neither
		// writes nothing.
		if (base.gameObject.name == "fj")
		{
			zhuangtai.shuangchiqiehuan = 2;
		}
		else if (base.gameObject.GetComponent<Person_lianwang_wanjia>())
		{
			base.gameObject.GetComponent<Person_lianwang_wanjia>().wanjia_shuangchiqiehuan = 2;
		}
		// Both locks are raised on every call, and the end-of-clip checks below clear them again
		// on the same call once clip time passes their thresholds. So each frame's lock value
		// depends only on the current clip time, not on an earlier clear.
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("shuangchi_zuhe1_2", 0.158f);
		// The freeze applies only to an object named "fj" whose caozuo_nan1 is enabled; every
		// other object runs the clip normally. The object must carry a caozuo_nan1 component for
		// this check to run.
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
		{
			// Each frozen call adds deltaTime * 8.4 * ysbs * dundao. With deltaTime 0.02 and both
			// factors 1, that is 0.168 after the first frozen call and 0.336 after the second, so
			// the third call clears dazhong and the clip resumes.
			if (this.dazhongtime > 0.18f)
			{
				PersonAttack_nan1.dazhong = false;
				this.dazhongtime = 0f;
			}
			// While frozen, the clip crawls at speed 0.01, forward movement stops and the collider
			// is switched off and shrunk. dazhong_pz keeps the collider off for the rest of the
			// current hit window. The return skips every step below, so both locks stay raised
			// during the freeze.
			if (PersonAttack_nan1.dazhong)
			{
				base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].speed = 0.01f;
				this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 3f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				this.dazhong_pz = true;
				return;
			}
		}
		// Movement below is multiplied by this speed, so a change to shijianzanting_shadan slows
		// travel and playback together.
		base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		// The character turns toward its target only during the first 0.15 s of the clip;
		// huanyuanjiaodu runs on every call that is not frozen.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time < 0.15f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// All windows use strict bounds, so a clip time of exactly 0.1 or 0.2 falls through to the
		// final branch and gives movez 0 for that frame.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time > 0.02f && base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time < 0.1f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.8f * base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time > 0.1f && base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time < 0.2f)
		{
			if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
			{
				// 3.24 and 116.64 are 1.8 squared and 10.8 squared. A target between 1.8 and 10.8
				// units away gets the 58.8 lunge, while a closer or farther target, or no target
				// at all, gets 28.8.
				float sqrMagnitude = Vector3.SqrMagnitude(base.gameObject.transform.position - base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position);
				if (sqrMagnitude > 3.23999977f && sqrMagnitude < 116.64001f)
				{
					base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 58.8f * base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].speed;
				}
				else
				{
					base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 28.8f * base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].speed;
				}
			}
			else
			{
				base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 28.8f * base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].speed;
			}
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time > 0.7f && base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time < 0.9f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.2f * base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// Because 1.66 > 0.958 > 0.38, the skill lock clears first, then attackLock, then the
		// state returns to idle. For a 2.0 s clip with ccyanchi 0, these happen after 0.34 s,
		// 1.042 s and 1.62 s of clip time.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time > base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].length - 0.38f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time > base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].length - 0.958f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time > base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].length - 1.66f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// Up to 1.15 s the zhong model is shown and the qing models are hidden; after that the
		// zhonghb model replaces the zhong model.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time < 1.15f)
		{
			if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time < -0.15f)
			{
				this.wuqishuangchiqing_model1.SetActive(true);
				this.wuqishuangchiqing_model2.SetActive(true);
				this.wuqishuangchiqinghb_model.SetActive(false);
				this.wuqishuangchizhong_model.SetActive(false);
				this.wuqishuangchizhonghb_model.SetActive(false);
			}
			else
			{
				this.wuqishuangchizhong_model.SetActive(true);
				this.wuqishuangchizhonghb_model.SetActive(false);
				this.wuqishuangchiqing_model1.SetActive(false);
				this.wuqishuangchiqing_model2.SetActive(false);
				this.wuqishuangchiqinghb_model.SetActive(false);
			}
		}
		else
		{
			this.wuqishuangchizhong_model.SetActive(false);
			this.wuqishuangchizhonghb_model.SetActive(true);
		}
		// The weapon collider is live only in this window, and only if no freeze has happened in
		// it.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time > 0.1f && base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time < 0.25f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			// With PKboss set, the collider stays at the 1×1×1 size even while enabled.
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 2.8f, 5.8f);
			}
			else
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			}
		}
		else
		{
			// Leaving the window clears dazhong_pz, so the next window can enable the collider
			// again.
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			this.dazhong_pz = false;
		}
	}

	/// <summary>
	/// Step that resets state_yushe early and plays at 0.98 rather than 0.8. It lunges from 0.1 s
	/// to 0.4 s and uses a larger hit box from 0.35 s to 0.5 s.
	/// </summary>
	private void shuangchi_zuhe1_3()
	{
		// This reset happens before the freeze check, so it also runs while the clip is frozen.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time < 0.5f)
		{
			this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		}
		if (base.gameObject.name == "fj")
		{
			zhuangtai.shuangchiqiehuan = 2;
		}
		else if (base.gameObject.GetComponent<Person_lianwang_wanjia>())
		{
			base.gameObject.GetComponent<Person_lianwang_wanjia>().wanjia_shuangchiqiehuan = 2;
		}
		// The locks are re-raised here on every call and cleared below by time, as in the first
		// step.
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("shuangchi_zuhe1_3", 0.158f);
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
		{
			if (this.dazhongtime > 0.18f)
			{
				PersonAttack_nan1.dazhong = false;
				this.dazhongtime = 0f;
			}
			if (PersonAttack_nan1.dazhong)
			{
				base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].speed = 0.01f;
				this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 3f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				this.dazhong_pz = true;
				return;
			}
		}
		// At 0.98 the clip advances faster, so the later time thresholds arrive sooner in real
		// time than in the 0.8 steps.
		base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].speed = 0.98f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time < 0.15f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// A clip time of exactly 0 is not > 0, so the very first frame gives movez 0.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time > 0f && base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time < 0.1f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.8f * base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time > 0.1f && base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time < 0.4f)
		{
			// A 15.8 multiplier over 0.3 s of clip time makes this the main forward lunge of the
			// step.
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 15.8f * base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time > 0.9f && base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time < 1.1f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.2f * base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// attackLock clears at length minus 0.918 here, slightly later than the 0.958 used by the
		// other steps.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time > base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].length - 0.38f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time > base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].length - 0.918f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time > base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].length - 1.66f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// The model switch comes at 1.518 s, later than in the first step.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time < 1.518f)
		{
			if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time < -0.15f)
			{
				this.wuqishuangchiqing_model1.SetActive(true);
				this.wuqishuangchiqing_model2.SetActive(true);
				this.wuqishuangchiqinghb_model.SetActive(false);
				this.wuqishuangchizhong_model.SetActive(false);
				this.wuqishuangchizhonghb_model.SetActive(false);
			}
			else
			{
				this.wuqishuangchizhong_model.SetActive(true);
				this.wuqishuangchizhonghb_model.SetActive(false);
				this.wuqishuangchiqing_model1.SetActive(false);
				this.wuqishuangchiqing_model2.SetActive(false);
				this.wuqishuangchiqinghb_model.SetActive(false);
			}
		}
		else
		{
			this.wuqishuangchizhong_model.SetActive(false);
			this.wuqishuangchizhonghb_model.SetActive(true);
		}
		// The hit window starts at 0.35 s, overlapping the end of the 0.1–0.4 s lunge.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time > 0.35f && base.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time < 0.5f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				// This step's box is wider and taller than the first step's 1.8×2.8×5.8.
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3.8f, 3.8f, 6.8f);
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

	/// <summary>
	/// Step with four movement windows and a hit window from 0.22 s to 0.38 s. It is the only step
	/// whose model check shows the qing models during the opening 0.15 s.
	/// </summary>
	private void shuangchi_zuhe2_1()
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
		// The cross-fade starts every call, before the freeze check.
		base.gameObject.GetComponent<Animation>().CrossFade("shuangchi_zuhe2_1", 0.158f);
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
		{
			if (this.dazhongtime > 0.18f)
			{
				PersonAttack_nan1.dazhong = false;
				this.dazhongtime = 0f;
			}
			if (PersonAttack_nan1.dazhong)
			{
				base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].speed = 0.01f;
				this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 3f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				this.dazhong_pz = true;
				return;
			}
		}
		base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time < 0.15f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// The four windows are a slow start, a 15.8 lunge, a 5.8 taper and a late 1.8 drift.
		// Between 0.35 s and 0.58 s, and after 0.82 s, movez is 0.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time > 0f && base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time < 0.15f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.8f * base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time > 0.15f && base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time < 0.3f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 15.8f * base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time > 0.3f && base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time < 0.35f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.8f * base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time > 0.58f && base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time < 0.82f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.8f * base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time > base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].length - 0.38f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time > base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].length - 0.958f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		// The skill lock clears at length minus 1.38, later in the clip than the 1.66 used by the
		// first two steps.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time > base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].length - 1.38f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// Until 0.15 s both qing models show. From then until 1.05 s the zhong model shows, and
		// after that the zhonghb model.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time < 1.05f)
		{
			if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time < 0.15f)
			{
				this.wuqishuangchiqing_model1.SetActive(true);
				this.wuqishuangchiqing_model2.SetActive(true);
				this.wuqishuangchiqinghb_model.SetActive(false);
				this.wuqishuangchizhong_model.SetActive(false);
				this.wuqishuangchizhonghb_model.SetActive(false);
			}
			else
			{
				this.wuqishuangchizhong_model.SetActive(true);
				this.wuqishuangchizhonghb_model.SetActive(false);
				this.wuqishuangchiqing_model1.SetActive(false);
				this.wuqishuangchiqing_model2.SetActive(false);
				this.wuqishuangchiqinghb_model.SetActive(false);
			}
		}
		else
		{
			this.wuqishuangchizhong_model.SetActive(false);
			this.wuqishuangchizhonghb_model.SetActive(true);
		}
		// The hit window lies inside the 0.15–0.35 s movement, so the box is active while the
		// character is still moving forward.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time > 0.22f && base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time < 0.38f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 3.58f, 7.8f);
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

	/// <summary>
	/// Step that resets state_yushe during its first 0.5 s. It lunges from 0.22 s to 0.35 s and
	/// reuses the third step's 2.8×3.58×7.8 hit box from 0.25 s to 0.4 s.
	/// </summary>
	private void shuangchi_zuhe2_2()
	{
		// As in the second step, this runs before the freeze check and therefore also during a
		// freeze.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].time < 0.5f)
		{
			this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		}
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
		base.gameObject.GetComponent<Animation>().CrossFade("shuangchi_zuhe2_2", 0.158f);
		// The freeze logic matches the other steps and shares the same static flag and counter.
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
		{
			if (this.dazhongtime > 0.18f)
			{
				PersonAttack_nan1.dazhong = false;
				this.dazhongtime = 0f;
			}
			if (PersonAttack_nan1.dazhong)
			{
				base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].speed = 0.01f;
				this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 3f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				this.dazhong_pz = true;
				return;
			}
		}
		// The speed is set only when not frozen, so the first unfrozen call after a freeze
		// restores normal playback from 0.01.
		base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].time < 0.15f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// There is no movement before 0.22 s; the two windows are the lunge and a late drift from
		// 0.85 s to 1.2 s.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].time > 0.22f && base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].time < 0.35f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 15.8f * base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].time > 0.85f && base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].time < 1.2f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.8f * base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// The state resets at length minus 0.38, the same offset used by every step.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].time > base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].length - 0.38f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].time > base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].length - 0.958f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		// The skill lock clears at length minus 1.6, between the 1.38 and 1.66 offsets used by the
		// other steps.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].time > base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].length - 1.6f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// The switch to the zhonghb model happens at 1.4 s.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].time < 1.4f)
		{
			if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].time < -0.15f)
			{
				this.wuqishuangchiqing_model1.SetActive(true);
				this.wuqishuangchiqing_model2.SetActive(true);
				this.wuqishuangchiqinghb_model.SetActive(false);
				this.wuqishuangchizhong_model.SetActive(false);
				this.wuqishuangchizhonghb_model.SetActive(false);
			}
			else
			{
				this.wuqishuangchizhong_model.SetActive(true);
				this.wuqishuangchizhonghb_model.SetActive(false);
				this.wuqishuangchiqing_model1.SetActive(false);
				this.wuqishuangchiqing_model2.SetActive(false);
				this.wuqishuangchiqinghb_model.SetActive(false);
			}
		}
		else
		{
			this.wuqishuangchizhong_model.SetActive(false);
			this.wuqishuangchizhonghb_model.SetActive(true);
		}
		// The box opens at 0.25 s, 0.03 s after the lunge starts, and stays open until 0.4 s, past
		// the lunge's end at 0.35 s.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].time > 0.25f && base.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].time < 0.4f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 3.58f, 7.8f);
			}
			else
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			}
		}
		else
		{
			// Closing the window shrinks the box and clears dazhong_pz, ready for whichever step
			// runs next.
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			this.dazhong_pz = false;
		}
	}
}
