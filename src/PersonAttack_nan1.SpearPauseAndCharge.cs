/*
 * Drives five spear clips, one method per clip: each cross-fades to its clip, sets its speed from
 * zhuangtai, then reads the clip's current time to choose the PersonAnimation_nan1 motion, the
 * size and on/off state of the wuqi BoxCollider, which weapon model is shown, and when
 * attackLockjn, attackLock and state are released. Each call adds Time.deltaTime-scaled amounts,
 * so a method expects one call per frame while its state is current. All share attackLock,
 * attackLockjn, state, state_yushe, the dazhong flags and the wuqi collider, so one method's
 * leftovers reach the next. qiang_xuli hands over to another attack by rewriting state.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour {
	
	/// <summary>
	/// Both locks are set on every call and are released only by the end-of-clip checks further
	/// down. If the clip stops being driven early, the locks stay set.
	/// </summary>
	private void qiang_tingdungongji2_1() {
		attackLock = true;
		attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_tingdungongji2_1", 0.2f);
		// The hit-freeze only applies while caozuo_nan1 is enabled and the object is named "fj".
		// Every other object always plays the clip at normal speed.
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj") {
			// The freeze counter is checked before dazhong is read, so the call that finds it
			// above 0.1 clears dazhong and plays the clip normally in that same frame.
			if (dazhongtime > 0.1f) {
				dazhong = false;
				dazhongtime = 0f;
			}
			// While dazhong holds, the clip runs at 0.01 speed, so it stands almost still. Forward
			// motion stops, the downward push continues and the collider is switched off.
			// dazhong_pz is set so the collider stays off for the rest of the current hit window.
			if (dazhong) {
				base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].speed = 0.01f;
				// With ysbs and dundao at 1 and deltaTime 0.02, the counter grows by 0.056 per
				// frame: 0.056, then 0.112. On the third call it is above 0.1, so the freeze ends
				// after two frozen frames.
				dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 1f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				wuqi.GetComponent<BoxCollider>().enabled = false;
				wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				dazhong_pz = true;
				return;
			}
		}
		// The speed is rewritten on every normal frame, which undoes the 0.01 freeze speed as soon
		// as dazhong is cleared.
		base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		// lookat is called only in the opening 0.158 s of clip time, before the 0.18 s forward
		// step begins, so facing is fixed for the rest of the thrust.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time < 0.158f) {
			lookat();
		}
		huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// Inside 0.15–0.65 s, the 0 value is raised to 1 and any non-zero value is kept. Outside
		// that window the value is forced back to 0.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time > 0.15f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time < 0.65f) {
			if (tingdun2_1canying == 0) {
				tingdun2_1canying = 1;
			}
		} else {
			tingdun2_1canying = 0;
		}
		// movez is a per-frame step scaled by deltaTime, so the distance covered depends on time,
		// not on frame rate. For example, 5.5 units/s over the 0.2 s window is about 1.1 units of
		// clip time.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time > 0.18f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time < 0.38f) {
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.5f * 1f;
		} else if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time > 1f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time < 1.15f) {
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.5f * 1f;
		} else {
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// The release points are counted back from the clip end, and fps.ccyanchi moves each one
		// earlier. If the length were 2 s and ccyanchi 0, attackLockjn frees at 0.4 s, attackLock
		// at 0.7 s and state returns to attack0/idle at 1.9 s.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].length - 0.1f - fps.ccyanchi) {
			state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].length - 1.3f - fps.ccyanchi) {
			attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].length - 1.6f - fps.ccyanchi) {
			attackLockjn = false;
		}
		// The test uses a strict "> 0f", so on a frame where the clip time is exactly 0 the other
		// model is shown.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time < 1.45f) {
			wuqiqiang_model.SetActive(true);
			wuqiqianghb_model.SetActive(false);
		} else {
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}
		// Outside the hit window, the collider is disabled and shrunk back to 1×1×1, and
		// dazhong_pz is cleared. A freeze therefore blocks the collider only until the current
		// window ends.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time > 0.23f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time < 0.43f) {
			if (!dazhong_pz) {
				wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2.2f, 2.2f, 5.3f);
		} else {
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			dazhong_pz = false;
		}
	}

	/// <summary>
	/// Same flow as qiang_tingdungongji2_1, with different timings. The freeze counter grows at 0.7
	/// of the rate, so at deltaTime 0.02 it rises by 0.0392 per frame and needs three frozen frames
	/// (0.1176) before the fourth call clears it.
	/// </summary>
	private void qiang_tingdungongji2_2() {
		attackLock = true;
		attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_tingdungongji2_2", 0.2f);
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj") {
			if (dazhongtime > 0.1f) {
				dazhong = false;
				dazhongtime = 0f;
			}
			if (dazhong) {
				base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].speed = 0.01f;
				dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 0.7f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				wuqi.GetComponent<BoxCollider>().enabled = false;
				wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				dazhong_pz = true;
				return;
			}
		}
		base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 0.158f) {
			lookat();
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time > 0.15f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 0.65f) {
			if (tingdun2_2canying == 0) {
				tingdun2_2canying = 1;
			}
		} else {
			tingdun2_2canying = 0;
		}
		// For the first 0.8 s of clip time, state_yushe is reset to attack0 on every frame, so
		// anything stored there during that stretch is discarded.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 0.8f) {
			state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		}
		huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time > 0.1f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 0.6f) {
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 7.5f * 1f;
		} else if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time > 1.25f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 1.35f) {
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.5f * 1f;
		} else {
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].length - 0.1f - fps.ccyanchi) {
			state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].length - 1.25f - fps.ccyanchi) {
			attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].length - 1.95f - fps.ccyanchi) {
			attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 2.05f) {
			wuqiqiang_model.SetActive(true);
			wuqiqianghb_model.SetActive(false);
		} else {
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}
		// This clip has two separate hit windows, 0.12–0.26 s and 0.4–0.56 s. In both windows the
		// box is longer (6.3) than in qiang_tingdungongji2_1, and the MouseLookcc flags and handle
		// shake are set on every frame inside them.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time > 0.12f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 0.26f || base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time > 0.4f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 0.56f) {
			if (!dazhong_pz) {
				wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2.2f, 2.2f, 6.3f);
			MouseLookcc.mohu = true;
			MouseLookcc.mohufx = 0.03f;
			shoubing_shake.Shake(base.gameObject, 1.8f, 0.6f);
		} else {
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			dazhong_pz = false;
		}
	}

	/// <summary>
	/// This clip has no freeze branch: dazhong is cleared at once, and the collider is switched on
	/// in its windows without checking dazhong_pz.
	/// </summary>
	private void qiang_tingdungongji3_1() {
		attackLock = true;
		attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_tingdungongji3_1", 0.2f);
		dazhong = false;
		base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 0.3f) {
			lookat();
		}
		// state_yushe is forced to attack0 for the first 2 s of clip time, which covers all of the
		// hit windows below.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 2f) {
			state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0.2f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 0.65f) {
			if (tingdun3_1canying == 0) {
				tingdun3_1canying = 1;
			}
		} else {
			tingdun3_1canying = 0;
		}
		huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0.25f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 0.7f) {
			// Here the step is also scaled by the clip speed. If shijianzanting_shadan is 1, the
			// speed is 0.8 and the step is deltaTime × 4.2 × 0.8 = deltaTime × 3.36.
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 4.2f * base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].speed;
		} else if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0.8f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 1.1f) {
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.2f * base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].speed;
		} else if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 1.8f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 2.1f) {
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.5f * base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].speed;
		} else {
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].length - 0.1f - fps.ccyanchi) {
			state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].length - 1.9f - fps.ccyanchi) {
			attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].length - 2.05f - fps.ccyanchi) {
			attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 2.95f) {
			wuqiqiang_model.SetActive(true);
			wuqiqianghb_model.SetActive(false);
		} else {
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}
		// Three short windows (0.3–0.45, 0.55–0.7 and 0.85–1.0 s) share one long 3.9×3.9×11.5 box
		// and a camera shake. A later, separate window at 1.22–1.35 s uses a different box.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0.3f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 0.45f || (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0.55f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 0.7f || base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0.85f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 1f)) {
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(3.9f, 3.9f, 11.5f);
			Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 1.2f, 6f);
		} else if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 1.22f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 1.35f) {
			wuqi.GetComponent<BoxCollider>().enabled = true;
			// When PKboss is set, the collider in this window is still enabled but kept at 1×1×1
			// instead of 9 deep.
			if (!PKboss) {
				wuqi.GetComponent<BoxCollider>().size = new Vector3(3.9f, 3.9f, 9f);
			} else {
				wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			}
			Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 2.2f, 7f);
			MouseLookcc.mohu = true;
			MouseLookcc.mohufx = 0.03f;
			shoubing_shake.Shake(base.gameObject, 2.2f, 0.8f);
		} else {
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			dazhong_pz = false;
		}
	}

	/// <summary>
	/// This method never sets attackLock or attackLockjn to true itself. It only releases them once
	/// the clip time passes 10.9 s and 10 s.
	/// </summary>
	private void qiang_xuli() {
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_xuli", 0.2f);
		base.gameObject.GetComponent<Animation>()["qiang_xuli"].speed = 1f * zhuangtai.shijianzanting_shadan;
		huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		// The charge counter and the handover to another state run only when the object's name is
		// neither "fj_wanjia" nor "fj_wanjia(Clone)". For those two names the method only loops
		// the charge clip.
		if (base.gameObject.name != "fj_wanjia(Clone)" && base.gameObject.name != "fj_wanjia") {
			// At 2 × 0.9 = 1.8 per second, the counter passes 3 after about 1.67 s of charging,
			// and then state moves to qiang_xuligongji.
			qiang_xulishijian += Time.deltaTime * 2f * 0.9f;
			if (qiang_xulishijian > 3f) {
				state = PersonAttack_nan1.Hero_Attack.qiang_xuligongji;
			} else if (!(ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.Y_IsPressed : false) && qiang_xulishijian <= 3f) {
				state = PersonAttack_nan1.Hero_Attack.qiang_attackzhong1;
				// The qiang_zhonggongji clip is moved forward to at least 0.05 s, so a 0 time
				// there is never left in place on this handover.
				if (base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < 0.05f) {
					base.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time = 0.05f;
				}
			}
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_xuli"].time > 10.9f) {
			attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_xuli"].time > 10f) {
			attackLockjn = false;
		}
		wuqi.GetComponent<BoxCollider>().enabled = false;
		wuqiqiang_model.SetActive(true);
		wuqiqianghb_model.SetActive(false);
		// The clip is looped by hand: when its time passes its length, it is set back to 0.
		if (base.gameObject.GetComponent<Animation>()["qiang_xuli"].time > base.gameObject.GetComponent<Animation>()["qiang_xuli"].length) {
			base.gameObject.GetComponent<Animation>()["qiang_xuli"].time = 0f;
		}
	}

	/// <summary>
	/// This is the charged attack reached from qiang_xuli once the charge counter passes 3.
	/// </summary>
	private void qiang_xuligongji() {
		dazhong = false;
		// alt_antime grows by 0.1 × deltaTime during the first 1.3 s of clip time and is zeroed on
		// every frame after that.
		if (base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 1.3f) {
			alt_antime += Time.deltaTime * 0.1f;
		} else {
			alt_antime = 0f;
		}
		attackLock = true;
		attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_xuligongji", 0.2f);
		base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].speed = 0.68f * zhuangtai.shijianzanting_shadan;
		// zhuan is called only during the first 1 s of clip time, which is before the final
		// 1.0–1.12 s hit window.
		if (base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 1f) {
			base.gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
		}
		huanyuanjiaodu();
		// The downward push is 15 × deltaTime here, three times the 5 × deltaTime used by the
		// other spear clips.
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 15f;
		if (base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0.1f && base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 0.9f) {
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3f;
		} else if (base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0.95f && base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 1.13f) {
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 8f;
		} else {
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].length - 0.1f - fps.ccyanchi) {
			state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].length - 1.05f - fps.ccyanchi) {
			attackLock = false;
		}
		// Until attackLockjn is released, state_yushe is reset to attack0 on every frame. Only
		// what is stored there after that point survives.
		if (base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].length - 1.35f - fps.ccyanchi) {
			attackLockjn = false;
		} else {
			state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0.12f && base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 0.25f || (base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0.35f && base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 0.49f || base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0.6f && base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 0.75f)) {
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 5f);
			// The camera shake runs only when caozuo_nan1 is enabled. The MouseLookcc flags, and
			// the handle shake in the final window, are set whatever its state.
			if (base.gameObject.GetComponent<caozuo_nan1>().enabled) {
				Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 0.5f, 3f);
			}
			MouseLookcc.mohu = true;
			MouseLookcc.mohufx = 0.03f;
		} else if (base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 1f && base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 1.12f) {
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2.9f, 2.9f, 6.8f);
			if (base.gameObject.GetComponent<caozuo_nan1>().enabled) {
				Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 2f, 6f);
			}
			MouseLookcc.mohu = true;
			MouseLookcc.mohufx = 0.03f;
			shoubing_shake.Shake(base.gameObject, 1.9f, 0.8f);
		} else {
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
		}
		// From 1.1 s of clip time onward, dajigan(0.12f, 0.08f) is called on every frame while
		// caozuo_nan1 is enabled.
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 1.1f) {
			dajigan(0.12f, 0.08f);
		}
		// The charged model stays shown until 2.55 s of clip time. After that the other model is
		// shown, as in the other spear clips.
		if (base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 2.55f) {
			wuqiqiang_model.SetActive(true);
			wuqiqianghb_model.SetActive(false);
		} else {
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}
	}
}
