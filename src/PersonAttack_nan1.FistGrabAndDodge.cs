/*
 * Per-frame handlers for several moves of PersonAttack_nan1: two chained punches, two dodges, a
 * grab and a slide. Each call sets attackLock and attackLockjn, cross-fades its clip and reads the
 * clip's playback time in seconds. That time then drives the movez/movey values written to
 * PersonAnimation_nan1, the windows where the wuqi BoxCollider is enabled and resized, and camera
 * and controller shakes. Near the end of the clip each handler clears the locks and returns to
 * attack0 / idle. The handlers accumulate Time.deltaTime into fields such as dazhongtime,
 * alt_antime and xiahuasudu, so they are built to be called once per frame while their state is
 * active.
 */
using UnityEngine;

#pragma warning disable 618

public partial class PersonAttack_nan1 : MonoBehaviour
{
	private void quan_zuhe5_2()
	{
		// Both locks are set again on every call and only cleared by the time checks further down,
		// so within one frame their final value depends on how far the clip has played.
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("quan_zuhe5_2", 0.1f);
		// Hit-freeze: while the static dazhong flag is set, the clip is held almost still at speed
		// 0.01 and the method returns early with the hitbox off and both locks still set.
		// dazhongtime grows by deltaTime*2.8*ysbs*dundao*3; with ysbs and dundao at 1 and 60 fps
		// that is about 0.14 per frame, so it passes 0.18 on the second frame and dazhong is
		// cleared on the third call.
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
		{
			if (base.gameObject.name == "fj")
			{
				if (this.dazhongtime > 0.18f)
				{
					PersonAttack_nan1.dazhong = false;
					this.dazhongtime = 0f;
				}
				if (PersonAttack_nan1.dazhong)
				{
					base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].speed = 0.01f;
					this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 3f;
					base.GetComponent<PersonAnimation_nan1>().movez = 0f;
					base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
					this.wuqi.GetComponent<BoxCollider>().enabled = false;
					this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
					// dazhong_pz keeps the collider from being re-enabled for the rest of the
					// current hit window; it is cleared only once the clip leaves that window.
					this.dazhong_pz = true;
					return;
				}
			}
		}
		// Clearing the charge flag early in the clip means a restarted punch never keeps the
		// charge from the previous one.
		if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time < 0.09f)
		{
			this.quanzuhe5_2xuli = false;
		}
		// Only objects not named fj_wanjia or fj_wanjia(Clone) read the X button; the others can
		// only become charged if something else has already slowed the clip.
		if (base.gameObject.name != "fj_wanjia(Clone)" && base.gameObject.name != "fj_wanjia")
		{
			if (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.X_IsPressed)
			{
				if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time > 0f && base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time < 0.15f)
				{
					this.alt_antime += Time.deltaTime * 0.1f;
				}
				// Holding X between 0.05 s and 0.1 s slows the clip toward 0.1. Mathf.Lerp clamps
				// its factor to 1, and at 60 fps deltaTime*158 is about 2.6, so the speed snaps to
				// 0.1*shijianzanting_shadan in one frame.
				if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time > 0.05f && base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time < 0.1f)
				{
					base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].speed = Mathf.Lerp(base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].speed, 0.1f, Time.deltaTime * 158f) * zhuangtai.shijianzanting_shadan;
				}
				else
				{
					base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].speed = 0.7f * zhuangtai.shijianzanting_shadan;
				}
				// The charge is recognised only inside the 0.095–0.1 s slice and only while the
				// speed is at the slowed value; 0.10018 gives a little float slack above 0.1.
				if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time > 0.095f && base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time < 0.1f && base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].speed < 0.10018f)
				{
					this.quanzuhe5_2xuli = true;
				}
			}
			else
			{
				// Releasing X drops alt_antime and restores the normal 0.7 playback speed at once.
				this.alt_antime = 0f;
				base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].speed = 0.7f * zhuangtai.shijianzanting_shadan;
			}
		}
		else if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time > 0.095f && base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time < 0.1f && base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].speed < 0.10018f)
		{
			this.quanzuhe5_2xuli = true;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time < 0.08f && !this.qiang_attack1suole)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// Lunge window 0.15–0.23 s. The step is scaled by the clip speed, so a slowed clip also
		// moves less. A charged punch uses 2.58 instead of 1.35, almost twice the distance, and
		// sets MouseLookcc.layuan with direction 1.
		if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time > 0.15f && base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time < 0.23f)
		{
			this.alt_antime = 0f;
			if (!this.quanzuhe5_2xuli)
			{
				base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 25.5f * base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].speed * 1.35f;
			}
			else
			{
				base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 25.5f * base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].speed * 2.58f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 1f;
			}
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// End of move. For example, with a length of 1.0 s, ccyanchi 0.05 and meimeijian 0, the
		// state returns to attack0 after 0.94 s.
		if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time > base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].length - 0.01f - fps.ccyanchi - zhuangtai.meimeijian)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		// The offsets grow 0.01, 0.3, 0.7, so attackLockjn clears first, attackLock next and the
		// state last. With length 1.0 and ccyanchi 0, that happens at 0.3 s, 0.7 s and 0.99 s.
		if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time > base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].length - 0.3f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time > base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].length - 0.7f - fps.ccyanchi)
		{
			this.attackLockjn = false;
			this.quanzuhe5_2xuli = false;
		}
		// Active hit window. The box is enlarged to 2.3×3.9×1.8, or kept at unit size when PKboss
		// is set. Both shakes are triggered on every frame inside the window.
		if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time > 0.15f && base.gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time < 0.3f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.3f, 3.9f, 1.8f);
			}
			else
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			}
			Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 0.15f, 6f);
			shoubing_shake.Shake(base.gameObject, 0.5f, 0.6f);
		}
		else
		{
			// Outside the window the collider is disabled and reset to unit size, so the next move
			// starts from a known box.
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			this.dazhong_pz = false;
		}
	}

	/// <summary>
	/// Same structure as quan_zuhe5_2, with a 0.12 s charge window, a softer slowdown factor of 88
	/// (still clamped to 1 at 60 fps) and lock offsets of 0.62 and 0.99.
	/// </summary>
	private void quan_zuhe5_3()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("quan_zuhe5_3", 0.1f);
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
		{
			if (base.gameObject.name == "fj")
			{
				if (this.dazhongtime > 0.18f)
				{
					PersonAttack_nan1.dazhong = false;
					this.dazhongtime = 0f;
				}
				// Same hit-freeze as in quan_zuhe5_2, ending once dazhongtime passes 0.18.
				if (PersonAttack_nan1.dazhong)
				{
					base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].speed = 0.01f;
					this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 3f;
					base.GetComponent<PersonAnimation_nan1>().movez = 0f;
					base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
					this.wuqi.GetComponent<BoxCollider>().enabled = false;
					this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
					this.dazhong_pz = true;
					return;
				}
			}
		}
		if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time < 0.1f)
		{
			this.quanzuhe5_3xuli = false;
		}
		if (base.gameObject.name != "fj_wanjia(Clone)" && base.gameObject.name != "fj_wanjia")
		{
			if (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.X_IsPressed)
			{
				if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time > 0f && base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time < 0.12f)
				{
					this.alt_antime += Time.deltaTime * 0.1f;
				}
				if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time > 0.05f && base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time < 0.12f)
				{
					base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].speed = Mathf.Lerp(base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].speed, 0.1f, Time.deltaTime * 88f) * zhuangtai.shijianzanting_shadan;
				}
				else
				{
					base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].speed = 0.7f * zhuangtai.shijianzanting_shadan;
				}
				if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time > 0.115f && base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time < 0.12f && base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].speed < 0.10018f)
				{
					this.quanzuhe5_3xuli = true;
				}
			}
			else
			{
				this.alt_antime = 0f;
				base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].speed = 0.7f * zhuangtai.shijianzanting_shadan;
			}
		}
		else if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time > 0.115f && base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time < 0.12f && base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].speed < 0.10018f)
		{
			this.quanzuhe5_3xuli = true;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time < 0.08f && !this.qiang_attack1suole)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// A small creep forward during the first 0.09 s, then the main lunge between 0.13 s and
		// 0.21 s.
		if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time > 0f && base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time < 0.09f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.5f * base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time > 0.13f && base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time < 0.21f)
		{
			// When quan_fangfanpd is set, the charge flag is ignored. 2.4964 is 1.58 squared, so a
			// target farther than 1.58 units gets the 35.5 step and a closer or missing target
			// gets 15.5.
			if (PersonAttack_nan1.quan_fangfanpd)
			{
				if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
				{
					if (Vector3.SqrMagnitude(base.gameObject.transform.position - base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position) > 2.4964f)
					{
						base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 35.5f * base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].speed * 1.3f;
					}
					else
					{
						base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 15.5f * base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].speed * 1.3f;
					}
				}
				else
				{
					base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 15.5f * base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].speed * 1.3f;
				}
			}
			else if (this.quanzuhe5_3xuli)
			{
				base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 29.5f * base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].speed * 2.6f;
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 1.5f;
			}
			else
			{
				base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 29.5f * base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].speed * 1.3f;
			}
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time > base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].length - 0.01f - fps.ccyanchi - zhuangtai.meimeijian)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time > base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].length - 0.62f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time > base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].length - 0.99f - fps.ccyanchi)
		{
			this.attackLockjn = false;
			this.quanzuhe5_3xuli = false;
		}
		// alt_antime is reset throughout this hit window, not in the lunge window as in
		// quan_zuhe5_2.
		if (base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time > 0.12f && base.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time < 0.28f)
		{
			this.alt_antime = 0f;
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 1.98f, 1.8f);
			}
			else
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			}
			Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 0.15f, 6.5f);
			shoubing_shake.Shake(base.gameObject, 0.5f, 0.7f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			this.dazhong_pz = false;
		}
	}

	/// <summary>
	/// Dodge with no hit-freeze and no hitbox. The speed is set to 0.9*shijianzanting_shadan on
	/// every call, overriding any earlier value.
	/// </summary>
	private void quan_shanbi()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("quan_shanbi", 0.1f);
		base.gameObject.GetComponent<Animation>()["quan_shanbi"].speed = 0.9f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["quan_shanbi"].time < 0.15f && !this.qiang_attack1suole)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// A short backward step (negative movez) in the first 0.1 s, then a small forward drift
		// from 0.33 s to 0.5 s.
		if (base.gameObject.GetComponent<Animation>()["quan_shanbi"].time > 0f && base.gameObject.GetComponent<Animation>()["quan_shanbi"].time < 0.1f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = -Time.deltaTime * 3.5f * base.gameObject.GetComponent<Animation>()["quan_shanbi"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["quan_shanbi"].time > 0.33f && base.gameObject.GetComponent<Animation>()["quan_shanbi"].time < 0.5f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.5f * base.gameObject.GetComponent<Animation>()["quan_shanbi"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// Unlike the punches, the exit offset does not subtract meimeijian.
		if (base.gameObject.GetComponent<Animation>()["quan_shanbi"].time > base.gameObject.GetComponent<Animation>()["quan_shanbi"].length - 0.01f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_shanbi"].time > base.gameObject.GetComponent<Animation>()["quan_shanbi"].length - 0.1f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_shanbi"].time > base.gameObject.GetComponent<Animation>()["quan_shanbi"].length - 0.2f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
	}

	/// <summary>
	/// Dodge that plays the "duoshan" clip in place with movez held at 0. lookat runs during the
	/// first 0.15 s whatever the value of qiang_attack1suole.
	/// </summary>
	private void fangli_shanbi()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("duoshan", 0.1f);
		base.gameObject.GetComponent<Animation>()["duoshan"].speed = 1f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.15f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		// The exit at length-0.18 comes earlier than in the other moves. The locks clear at 0.5 s
		// and 0.66 s before the end.
		if (base.gameObject.GetComponent<Animation>()["duoshan"].time > base.gameObject.GetComponent<Animation>()["duoshan"].length - 0.18f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["duoshan"].time > base.gameObject.GetComponent<Animation>()["duoshan"].length - 0.5f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["duoshan"].time > base.gameObject.GetComponent<Animation>()["duoshan"].length - 0.66f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
	}

	/// <summary>
	/// Grab. Its hit-freeze lasts until dazhongtime passes 0.25 instead of 0.18, and it has two hit
	/// windows.
	/// </summary>
	private void quan_zhua()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("quan_zhua", 0.1f);
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
		{
			if (base.gameObject.name == "fj")
			{
				if (this.dazhongtime > 0.25f)
				{
					PersonAttack_nan1.dazhong = false;
					this.dazhongtime = 0f;
				}
				if (PersonAttack_nan1.dazhong)
				{
					base.gameObject.GetComponent<Animation>()["quan_zhua"].speed = 0.01f;
					this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 3f;
					base.GetComponent<PersonAnimation_nan1>().movez = 0f;
					base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
					this.wuqi.GetComponent<BoxCollider>().enabled = false;
					this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
					this.dazhong_pz = true;
					return;
				}
			}
		}
		// The speed is set only after the freeze check, so during a freeze the 0.01 speed stays in
		// place.
		base.gameObject.GetComponent<Animation>()["quan_zhua"].speed = 0.9f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["quan_zhua"].time < 0.15f && !this.qiang_attack1suole)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["quan_zhua"].time > 0f && base.gameObject.GetComponent<Animation>()["quan_zhua"].time < 0.12f)
		{
			// Approach step in the first 0.12 s. It applies only with a target and when
			// zhuangtai.cjname is not "_GameClient_Game_pk". 1.3923999 is 1.18 squared, so
			// movement stops once within 1.18 units.
			if (base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai && !(zhuangtai.cjname == "_GameClient_Game_pk"))
			{
				if (Vector3.SqrMagnitude(base.gameObject.transform.position - base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position) > 1.3923999f)
				{
					base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.18f * base.gameObject.GetComponent<Animation>()["quan_zhua"].speed;
				}
				else
				{
					base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				}
			}
			else
			{
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			}
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// When quan_zhuazhupd is set, the grab plays out fully with end offsets 0.3, 0.6 and 0.7.
		// Otherwise it ends at a fixed time.
		if (PersonAttack_nan1.quan_zhuazhupd)
		{
			this.alt_antime += Time.deltaTime * 0.1f;
			if (base.gameObject.GetComponent<Animation>()["quan_zhua"].time > base.gameObject.GetComponent<Animation>()["quan_zhua"].length - 0.3f - fps.ccyanchi)
			{
				this.state = PersonAttack_nan1.Hero_Attack.attack0;
				base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			}
			if (base.gameObject.GetComponent<Animation>()["quan_zhua"].time > base.gameObject.GetComponent<Animation>()["quan_zhua"].length - 0.6f - fps.ccyanchi)
			{
				this.attackLock = false;
			}
			if (base.gameObject.GetComponent<Animation>()["quan_zhua"].time > base.gameObject.GetComponent<Animation>()["quan_zhua"].length - 0.7f - fps.ccyanchi)
			{
				this.attackLockjn = false;
			}
		}
		else
		{
			this.alt_antime = 0f;
			// Short version: the state returns after about 0.4 s minus ccyanchi, and attackLockjn
			// clears 0.05 s before attackLock. This comes before the second hit window at 0.66 s
			// opens.
			if (base.gameObject.GetComponent<Animation>()["quan_zhua"].time > 0.4f - fps.ccyanchi)
			{
				this.state = PersonAttack_nan1.Hero_Attack.attack0;
				base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			}
			if (base.gameObject.GetComponent<Animation>()["quan_zhua"].time > 0.4f - fps.ccyanchi)
			{
				this.attackLock = false;
			}
			if (base.gameObject.GetComponent<Animation>()["quan_zhua"].time > 0.35f - fps.ccyanchi)
			{
				this.attackLockjn = false;
			}
		}
		// Two hit windows: 0.1–0.2 s with a 1.8-unit box, and 0.66–0.8 s with a much larger
		// 4.14×3.564×3.24 box plus a MouseLookcc.layuan pull of 2.
		if (base.gameObject.GetComponent<Animation>()["quan_zhua"].time > 0.1f && base.gameObject.GetComponent<Animation>()["quan_zhua"].time < 0.2f || (base.gameObject.GetComponent<Animation>()["quan_zhua"].time > 0.66f && base.gameObject.GetComponent<Animation>()["quan_zhua"].time < 0.8f))
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (base.gameObject.GetComponent<Animation>()["quan_zhua"].time > 0.66f)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(4.14f, 3.564f, 3.2399998f);
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 2f;
			}
			else
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1.8f, 1.88f);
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
	/// Slide. Unlike the other handlers, nothing here clears the locks or changes state, so they
	/// stay set for as long as this runs. The clip speed is a fixed 0.1 and is not scaled by
	/// shijianzanting_shadan.
	/// </summary>
	private void xiahua()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("xiahua", 0.2f);
		base.gameObject.GetComponent<Animation>()["xiahua"].speed = 0.1f;
		base.gameObject.GetComponent<PersonAnimation_nan1>().xiahua_zhuan();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 25f;
		// xiahuasudu ramps up by 0.25 per second to a cap of 1.9. Starting from 0, it takes 7.6 s
		// to reach the cap, where the forward step is deltaTime*13.3. Nothing here resets it.
		if (this.xiahuasudu < 1.9f)
		{
			this.xiahuasudu += Time.deltaTime * 0.25f;
		}
		else
		{
			this.xiahuasudu = 1.9f;
		}
		base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 7f * this.xiahuasudu;
		// The camera pull, shakes and blur flags are set again on every frame of the slide.
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = -1.5f;
		Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 0.1f, 1f);
		shoubing_shake.Shake(base.gameObject, 0.1f, 0.3f);
		MouseLookcc.mohu = true;
		MouseLookcc.mohufx = 0.03f;
	}
}
