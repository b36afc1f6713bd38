/*
 * Runs a dual-weapon attack move by reading its animation clip's current time on each call: four
 * light-attack methods (shuangchi_attack1 to 4) and one heavy attack (shuangchi_attackzhong1).
 * From that time each method sets playback speed, facing, forward and downward movement, which
 * weapon models are visible, the weapon hit box, and when the input locks release. They share
 * instance state: attackLock and attackLockjn are set on entry and cleared at offsets before the
 * clip end, and near the end state returns to attack0 with PersonAnimation_nan1 set to idle. The
 * static dazhong flag is cleared by every light attack and read only by the heavy attack, where it
 * briefly freezes the clip; dazhong_pz then keeps the hit box off for the rest of that hit window.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour
{
	/// <summary>
	/// First light attack. It is built to be called repeatedly while its clip plays, since every
	/// decision depends on the clip's time at that call.
	/// </summary>
	private void shuangchi_attack1()
	{
		// Records weapon mode 1 (light). An object named "fj" writes the static zhuangtai field;
		// any other object writes its own Person_lianwang_wanjia field. An object with neither
		// writes nothing.
		if (base.gameObject.name == "fj")
		{
			zhuangtai.shuangchiqiehuan = 1;
		}
		else if (base.gameObject.GetComponent<Person_lianwang_wanjia>())
		{
			base.gameObject.GetComponent<Person_lianwang_wanjia>().wanjia_shuangchiqiehuan = 1;
		}
		// Both locks are raised on every call and are released only by the end-of-clip checks
		// below, so they stay raised for most of the clip.
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("shuangchi_putonggongji1", 0.158f);
		// Any pending dazhong freeze is dropped here, because only the heavy attack reads it.
		// dazhong is static, so this also clears it for every other instance.
		PersonAttack_nan1.dazhong = false;
		// Between 0.3 and 0.5 of clip time the clip plays at half speed, otherwise at 0.95. Both
		// are scaled by shijianzanting_shadan. The forward step below multiplies by this speed, so
		// movement slows down with the animation.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time > 0.3f && base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time < 0.5f)
		{
			base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].speed = 0.5f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].speed = 0.95f * zhuangtai.shijianzanting_shadan;
		}
		// The character turns toward its target only in the opening 0.15 of clip time. After that,
		// facing is kept for the rest of the swing.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time < 0.15f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		// A constant downward movey is applied on every call, whatever the clip time.
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time > 0.12f && base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time < 0.3f)
		{
			if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai && zhuangtai.cjname != "_GameClient_Game_pk")
			{
				// These are squared distances: 3.24 is 1.8² and 77.44 is 8.8². A target between
				// 1.8 and 8.8 units away gets the long 11.8 lunge. One closer or farther gets the
				// short 4.2 step. Without a target, or when cjname equals "_GameClient_Game_pk",
				// the short step is also used.
				float num = Vector3.SqrMagnitude(base.gameObject.transform.position - base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position);
				if (num > 3.2399998f && num < 77.44f)
				{
					base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 11.8f * base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].speed;
				}
				else
				{
					base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 4.2f * base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].speed;
				}
			}
			else
			{
				base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 4.2f * base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].speed;
			}
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time > 0.6f && base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time < 0.85f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.2f * base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// Three thresholds are measured back from the clip end, each moved earlier by
		// fps.ccyanchi. For example, with a 2.0 clip and ccyanchi 0, attackLockjn clears after
		// 0.8, attackLock after 1.042, and state resets after 1.62. Skills therefore unlock first,
		// then normal attacks, then the move ends.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time > base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].length - 0.38f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time > base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].length - 0.958f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time > base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].length - 1.2f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// The qing models show only between 0.13 and 0.9. At other times the qinghb models show
		// instead.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time > 0.13f && base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time < 0.9f)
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
		// The heavy-attack zhong models are hidden throughout a light attack.
		this.wuqishuangchizhong_model.SetActive(false);
		this.wuqishuangchizhonghb_model.SetActive(false);
		// Hit window. The collider turns on only if dazhong_pz is false, so after a heavy-attack
		// freeze it stays off until this window ends. The larger box is used unless PKboss is set,
		// in which case a unit box is used.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time > 0.125f && base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time < 0.3f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.8f, 3.8f);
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
	/// Second light attack. It follows shuangchi_attack1, but with a faster 0.058 cross-fade, a
	/// slow-motion span from 0.2 to 0.4, and no distance-based lunge.
	/// </summary>
	private void shuangchi_attack2()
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
		base.gameObject.GetComponent<Animation>().CrossFade("shuangchi_putonggongji2", 0.058f);
		PersonAttack_nan1.dazhong = false;
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time > 0.2f && base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time < 0.4f)
		{
			base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].speed = 0.5f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].speed = 0.95f * zhuangtai.shijianzanting_shadan;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time < 0.15f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// Only one forward step, at 5.8 between 0.03 and 0.15, with no target check. All other
		// times give zero forward movement.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time > 0.03f && base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time < 0.15f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.8f * base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time > base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].length - 0.38f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		// Lock offsets are 0.918 for attackLock and 1.218 for attackLockjn before the end, less
		// ccyanchi. As in shuangchi_attack1, skills unlock before normal attacks.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time > base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].length - 0.918f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time > base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].length - 1.218f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// The qing models show from the start until 0.75, with no lower bound, unlike the 0.13
		// start in shuangchi_attack1.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time < 0.75f)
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
		// The hit window runs from 0.05 to 0.2, and the same dazhong_pz and PKboss rules decide
		// the collider.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time > 0.05f && base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji2"].time < 0.2f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.8f, 3.8f);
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
	/// Third light attack. Its slow-motion span is 0.25 to 0.45, followed by a 5.8 step and a later
	/// 1.2 drift.
	/// </summary>
	private void shuangchi_attack3()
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
		base.gameObject.GetComponent<Animation>().CrossFade("shuangchi_putonggongji3", 0.058f);
		PersonAttack_nan1.dazhong = false;
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time > 0.25f && base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time < 0.45f)
		{
			base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].speed = 0.5f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].speed = 0.95f * zhuangtai.shijianzanting_shadan;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time < 0.15f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// Forward movement runs at 5.8 from 0.05 to 0.35, then 1.2 from 0.8 to 1.1, and zero
		// otherwise.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time > 0.05f && base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time < 0.35f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.8f * base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time > 0.8f && base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time < 1.1f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.2f * base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time > base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].length - 0.38f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		// Here attackLock clears 0.988 and attackLockjn 1.388 before the end, the earliest skill
		// unlock of the four light attacks.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time > base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].length - 0.988f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time > base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].length - 1.388f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// The qing models stay visible until 1.1, the longest of the light attacks.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time < 1.1f)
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
		// The hit box is active from 0.1 to 0.25. This falls inside the 0.05 to 0.35 forward step,
		// so the box moves with the lunge.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time > 0.1f && base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji3"].time < 0.25f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.8f, 3.8f);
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
	/// Fourth light attack. It has no slow-motion span: speed is a fixed 0.95 times
	/// shijianzanting_shadan.
	/// </summary>
	private void shuangchi_attack4()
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
		base.gameObject.GetComponent<Animation>().CrossFade("shuangchi_putonggongji4", 0.058f);
		PersonAttack_nan1.dazhong = false;
		base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].speed = 0.95f * zhuangtai.shijianzanting_shadan;
		// The turn-toward-target window is slightly longer here, at 0.18 instead of 0.15.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time < 0.18f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// An 11.8 lunge is applied from clip time 0 to 0.158 with no target or distance check.
		// Because both bounds are strict, a call at exactly time 0 falls to the zero branch.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time > 0f && base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time < 0.158f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 11.8f * base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time > 0.6f && base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time < 0.9f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.2f * base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time > base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].length - 0.38f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		// Lock offsets are 0.988 and 1.28 before the end, less ccyanchi.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time > base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].length - 0.988f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time > base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].length - 1.28f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// The qing models show until clip time 1.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time < 1f)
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
		// The hit window is the same 0.05 to 0.2 as in shuangchi_attack2.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time > 0.05f && base.gameObject.GetComponent<Animation>()["shuangchi_putonggongji4"].time < 0.2f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.8f, 3.8f);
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
	/// Heavy attack. Besides the light-attack pattern, it can freeze on impact through the static
	/// dazhong flag, and it shows the zhong weapon models instead of the qing ones.
	/// </summary>
	private void shuangchi_attackzhong1()
	{
		// While clip time is under 0.25, state_yushe is reset to attack0 on each call.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time < 0.25f)
		{
			this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		}
		// Records weapon mode 2 (heavy) through the same fj / Person_lianwang_wanjia split used by
		// the light attacks.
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
		base.gameObject.GetComponent<Animation>().CrossFade("shuangchi_zhonggongji1", 0.158f);
		// The freeze applies only to an object named "fj" whose caozuo_nan1 is enabled. It is
		// checked before the speed is set below, so the 0.01 speed is not overwritten during a
		// frozen call.
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
		{
			// Each frozen call adds deltaTime × 2.8 × ysbs × dundao × 3. With ysbs and dundao at 1
			// and a 60 fps deltaTime, that adds about 0.14 per call. The total is 0.28 after two
			// calls, so the third call clears dazhong and resets the timer.
			if (this.dazhongtime > 0.18f)
			{
				PersonAttack_nan1.dazhong = false;
				this.dazhongtime = 0f;
			}
			// While frozen, the clip nearly stops at speed 0.01. Forward motion is zeroed but the
			// downward push is kept, and the hit box is turned off. Setting dazhong_pz stops the
			// box from re-enabling until this hit window closes. The early return skips every step
			// below.
			if (PersonAttack_nan1.dazhong)
			{
				base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].speed = 0.01f;
				this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 3f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				this.dazhong_pz = true;
				return;
			}
		}
		// The slow span is 0.5 to 0.7 at 0.45 speed, with 0.8 speed otherwise. Both are lower than
		// the light attacks' 0.5 and 0.95.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time > 0.5f && base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time < 0.7f)
		{
			base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].speed = 0.45f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time < 0.15f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// Movement is a gentle 1.8 creep for the first 0.2, a pause, then an 8.2 lunge from 0.28
		// to 0.4 just ahead of the hit window. All other times give zero.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time > 0f && base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time < 0.2f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.8f * base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time > 0.28f && base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time < 0.4f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 8.2f * base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time > base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].length - 0.38f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		// Here attackLock clears 0.98 and attackLockjn 1.318 before the end, less ccyanchi.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time > base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].length - 0.98f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time > base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].length - 1.318f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// The zhong model shows between 0.15 and 1.05 and the zhonghb model at other times. The
		// light-attack qing models are all hidden during this move.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time > 0.15f && base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time < 1.05f)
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
		// The hit window runs from 0.32 to 0.46 with a larger 1.8 × 2.8 × 5.8 box unless PKboss is
		// set. If a freeze happened, dazhong_pz keeps the box disabled here, and the else branch
		// clears dazhong_pz once time leaves the window.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time > 0.32f && base.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time < 0.46f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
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
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			this.dazhong_pz = false;
		}
	}
}
