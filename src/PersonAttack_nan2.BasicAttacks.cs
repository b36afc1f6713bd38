/*
 * Drives this character's attacks frame by frame. Update reads mouse or joystick input to start
 * the zhengtuo move, which spends 20 of zhuangtai.nuqi_nan2. It also puts the camera back after
 * dazhao narrowed it, and latches directional stick flags. Each attack method (zhongjie, attack1
 * to attack5) crossfades to one Animation clip and reads that clip's current time. From it, the
 * method sets movement on PersonAnimation_nan2, enables and sizes the wuqi BoxCollider as the hit
 * volume, and releases attackLock and attackLockjn. Near the clip's end it sets state back to
 * attack0 and the animation state to idle. While dazhong is true, a short slowdown builds up
 * dazhongtime until a threshold, then speed returns to normal.
 */
using UnityEngine;
using ralretix;

public partial class PersonAttack_nan2 : MonoBehaviour
{
	/// <summary>
	/// Makes the main camera draw only the "ren" layer over a solid colour. Update undoes this once
	/// dazhaopd is false and timeScale is above 0.82.
	/// </summary>
	public void dazhao()
	{
		Camera.main.cullingMask = 1 << LayerMask.NameToLayer("ren");
		Camera.main.backgroundColor = new Color(0f, 0f, 0f, 5f);
		Camera.main.clearFlags = CameraClearFlags.SolidColor;
	}

	/// <summary>
	/// Runs every frame. The collider reset, input check, camera restore, stick flags and effect
	/// call happen in this order each frame.
	/// </summary>
	private void Update()
	{
		// In the miss and kongmiss states no attack method sets the collider, so it is switched
		// off here. Otherwise a hit volume left on by an interrupted attack would stay active.
		if (state == Hero_Attack.miss || state == Hero_Attack.kongmiss)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
		}
		// Input is read only while the caozuo_nan2 component on this object is enabled.
		if (gameObject.GetComponent<caozuo_nan2>().enabled)
		{
			// Needs both mouse buttons held, or joystick X and Y pressed together. The character
			// must not already be in zhengtuo and PersonAnimation_nan2 must be in the hit state.
			// For example, nuqi_nan2 at 25 drops to 5 and the move starts.
			if (((Input.GetMouseButton(0) && Input.GetMouseButton(1)) || (JoyStickMapping.Instance != null && JoyStickMapping.Instance.X_IsPressed && JoyStickMapping.Instance.Y_IsPressed)) && state != Hero_Attack.zhengtuo && zhuangtai.nuqi_nan2 >= 20f && gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.hit)
			{
				zhuangtai.nuqi_nan2 -= 20f;
				state_yushe = Hero_Attack_yushe.attack0;
				gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
				state = Hero_Attack.zhengtuo;
				// Starts the zhengtuo clip 0.3 s in. It also forces timeScale to 1 so an active
				// hitstop slowdown does not carry into the move.
				gameObject.GetComponent<Animation>()["zhengtuo"].time = 0.3f;
				Time.timeScale = 1f;
			}
			else if (((Input.GetMouseButton(0) && Input.GetMouseButton(1)) || (JoyStickMapping.Instance != null && JoyStickMapping.Instance.X_IsPressed && JoyStickMapping.Instance.Y_IsPressed)) && state != Hero_Attack.zhengtuo && zhuangtai.nuqi_nan2 < 20f && gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.hit)
			{
				// The same input with nuqi_nan2 below 20 only opens the tck popup and sets its
				// text. The move does not start.
				tck.GetComponent<tanchukuang>().tanchukuang_open();
				tck.GetComponent<tanchukuang>().wenzi = "怒气不足！";
			}
		}
		// dazhaopd is cleared only when game speed is near normal. A slowdown below 0.82 therefore
		// keeps the dazhao camera view.
		if (Time.timeScale > 0.82f)
		{
			dazhaopd = false;
		}
		if (!dazhaopd && Camera.main.clearFlags == CameraClearFlags.SolidColor && gameObject.GetComponent<caozuo_nan2>().enabled)
		{
			// Reverts the camera changes made by dazhao. It runs only while the camera is still on
			// SolidColor, so it acts once per switch.
			Camera.main.cullingMask = LayerMask.NameToLayer("Everything");
			Camera.main.backgroundColor = new Color(0f, 0f, 0f, 5f);
			Camera.main.clearFlags = CameraClearFlags.Skybox;
		}
		// A flag is set only at full deflection (exactly -1 or 1) and stays latched. Partial tilts
		// leave the flags unchanged until both axes read exactly 0, which clears all four flags
		// and shoubing_antime.
		if (Input.GetAxis("Vertical") == -1f)
		{
			shoubing_xia = true;
		}
		else if (Input.GetAxis("Vertical") == 1f)
		{
			shoubing_shang = true;
		}
		if (Input.GetAxis("Horizontal") == -1f)
		{
			shoubing_zuo = true;
		}
		else if (Input.GetAxis("Horizontal") == 1f)
		{
			shoubing_you = true;
		}
		if (Input.GetAxis("Vertical") == 0f && Input.GetAxis("Horizontal") == 0f)
		{
			shoubing_xia = false;
			shoubing_shang = false;
			shoubing_zuo = false;
			shoubing_you = false;
			shoubing_antime = 0f;
		}
		// texiaokai is called every frame for as long as texiaopd stays true.
		if (texiaopd)
		{
			texiaokai();
		}
	}

	/// <summary>
	/// One frame of the zhongjieji_dimian combo, which has three swings. Every window below is in
	/// clip time, which runs at 1.1× speed.
	/// </summary>
	private void zhongjie()
	{
		// In gamenum 2, nuqi_nan2 drains by 10 per second of scaled time while this combo plays.
		if (maincc.gamenum == 2)
		{
			zhuangtai.nuqi_nan2 -= Time.deltaTime * 10f;
		}
		if (state_yushe == Hero_Attack_yushe.zhongjie)
		{
			state_yushe = Hero_Attack_yushe.attack0;
		}
		// Any queued state_yushe is thrown away during the first 2.297 s of the clip. Only input
		// queued after that point survives to chain the next attack.
		if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.297f)
		{
			state_yushe = Hero_Attack_yushe.attack0;
		}
		// Both locks are set again every frame and are released only by the time checks below.
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("zhongjieji_dimian", 0.2f);
		gameObject.GetComponent<Animation>()["zhongjieji_dimian"].speed = 1.1f;
		// The character re-aims only in short windows before each swing: before about 0.797 s,
		// 1.297–1.397 s and 2.097–2.197 s.
		if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.79700005f)
		{
			lookat();
		}
		else if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.297f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.3970001f)
		{
			lookat();
		}
		else if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.0970001f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.197f)
		{
			lookat();
		}
		huanyuanjiaodu();
		// movey pushes down a little every frame. movez gives forward bursts scaled by deltaTime
		// and 1.2. At 60 fps, the 1.297–1.597 window moves 13.3 × 1.2 / 60 ≈ 0.266 per frame.
		GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.29700002f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.997f)
		{
			GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 10.3f * 1.2f;
		}
		else if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.297f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.597f)
		{
			GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 13.3f * 1.2f;
		}
		else if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.597f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.7969999f)
		{
			GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 7.3f * 1.2f;
		}
		else if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.0970001f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.497f)
		{
			GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 14.3f * 1.2f;
		}
		else
		{
			GetComponent<PersonAnimation_nan2>().movez = 0f;
		}
		// Thresholds count back from the clip's length, with fps.ccyanchi as extra margin. For
		// example, with length 3.0 and ccyanchi 0.05, the state returns at 2.85 s, attackLock
		// clears at 2.65 s and attackLockjn clears at 1.65 s.
		if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > gameObject.GetComponent<Animation>()["zhongjieji_dimian"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > gameObject.GetComponent<Animation>()["zhongjieji_dimian"].length - 0.3f - fps.ccyanchi)
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > gameObject.GetComponent<Animation>()["zhongjieji_dimian"].length - 1.3f - fps.ccyanchi)
		{
			attackLockjn = false;
		}
		// num is the hitstop threshold for the active hit window: 0.1, 0.19 or 0.27, matching box
		// sizes 1.8, 2.5 and 3. Outside the windows num stays 0, so any accumulated dazhongtime
		// ends the slowdown at once.
		float num = 0f;
		if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.697f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.997f)
		{
			num = 0.1f;
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1.8f, 1.8f);
		}
		else if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.597f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.8970001f)
		{
			num = 0.19f;
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2.5f, 2.5f);
		}
		else if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.477f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.777f)
		{
			num = 0.27f;
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
		}
		if (gameObject.GetComponent<caozuo_nan2>().enabled)
		{
			if (dazhong)
			{
				// deltaTime is scaled, so the counter grows slowly during the slowdown. At
				// timeScale 0.15 and 60 fps it adds about 0.0025 × 2.8 = 0.007 per frame, so a
				// threshold of 0.1 takes about 15 frames.
				dazhongtime += Time.deltaTime * 2.8f;
				// With no target_guai, timeScale is not lowered, but dazhongtime still grows and
				// still resets below.
				if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai != null)
				{
					// pkboss on caozuo_nan2ai together with a target not named "ls", "nvdaoshi" or
					// "xiashi" gives the stronger slowdown (0.15). Every other case uses 0.18.
					if (gameObject.GetComponent<caozuo_nan2ai>().pkboss && gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "ls" && gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "nvdaoshi" && gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "xiashi")
					{
						Time.timeScale = 0.15f;
					}
					else
					{
						Time.timeScale = 0.18f;
					}
				}
			}
			// Ends the hitstop. It clears dazhong, sets game speed back to 1 and resets the
			// counter for the next hit.
			if (dazhongtime > num)
			{
				dazhong = false;
				Time.timeScale = 1f;
				dazhongtime = 0f;
			}
		}
	}

	/// <summary>
	/// First basic attack, clip putonggongji01 at 1.35× speed. It has a single forward step and a
	/// single hit window.
	/// </summary>
	private void attack1()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("putonggongji01", 0.2f);
		gameObject.GetComponent<Animation>()["putonggongji01"].speed = 1.35f;
		// Re-aims only during the first 0.2 s of the clip, before the step begins.
		if (gameObject.GetComponent<Animation>()["putonggongji01"].time < 0.2f)
		{
			lookat();
		}
		huanyuanjiaodu();
		GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation>()["putonggongji01"].time > 0.25f && gameObject.GetComponent<Animation>()["putonggongji01"].time < 0.4f)
		{
			GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 5.3f * 1.2f;
		}
		else
		{
			GetComponent<PersonAnimation_nan2>().movez = 0f;
		}
		if (gameObject.GetComponent<Animation>()["putonggongji01"].time > gameObject.GetComponent<Animation>()["putonggongji01"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
		}
		// Unlike zhongjie, the locks clear at fixed clip times: the attack lock at 1.1 s and the
		// skill lock earlier, at 0.65 s.
		if (gameObject.GetComponent<Animation>()["putonggongji01"].time > 1.1f)
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["putonggongji01"].time > 0.65f)
		{
			attackLockjn = false;
		}
		// The 0.25–0.41 s hit window matches the 0.25–0.4 s forward step.
		if (gameObject.GetComponent<Animation>()["putonggongji01"].time > 0.25f && gameObject.GetComponent<Animation>()["putonggongji01"].time < 0.41f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1.8f, 1.8f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
		}
		if (gameObject.GetComponent<caozuo_nan2>().enabled)
		{
			if (dazhong)
			{
				dazhongtime += Time.deltaTime * 2.8f;
				if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai != null)
				{
					if (gameObject.GetComponent<caozuo_nan2ai>().pkboss && gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "ls" && gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "nvdaoshi" && gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "xiashi")
					{
						Time.timeScale = 0.15f;
					}
					else
					{
						Time.timeScale = 0.18f;
					}
				}
			}
			// Fixed threshold of 0.07. With timeScale at 0.18 and 60 fps, the counter adds about
			// 0.0084 per frame, so the slowdown lasts about 9 frames.
			if (dazhongtime > 0.07f)
			{
				dazhong = false;
				Time.timeScale = 1f;
				dazhongtime = 0f;
			}
		}
	}

	/// <summary>
	/// Second basic attack, clip putonggongji02 at 1.45× speed. It has two hit windows that also
	/// shake the camera, and two slow forward drifts.
	/// </summary>
	private void attack2()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("putonggongji02", 0.2f);
		gameObject.GetComponent<Animation>()["putonggongji02"].speed = 1.45f;
		if (gameObject.GetComponent<Animation>()["putonggongji02"].time < 0.5f)
		{
			lookat();
		}
		huanyuanjiaodu();
		GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation>()["putonggongji02"].time > 0.7f && gameObject.GetComponent<Animation>()["putonggongji02"].time < 1.25f)
		{
			GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 2.5f * 1.2f;
		}
		else if (gameObject.GetComponent<Animation>()["putonggongji02"].time > 2.1f && gameObject.GetComponent<Animation>()["putonggongji02"].time < 2.7f)
		{
			GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 2f * 1.2f;
		}
		else
		{
			GetComponent<PersonAnimation_nan2>().movez = 0f;
		}
		if (gameObject.GetComponent<Animation>()["putonggongji02"].time > gameObject.GetComponent<Animation>()["putonggongji02"].length - 0.3f - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["putonggongji02"].time > 2f)
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["putonggongji02"].time > 1.7f)
		{
			attackLockjn = false;
		}
		// CameraShake1.Shake is called on every frame inside each hit window, and only for the
		// input-controlled character.
		if (gameObject.GetComponent<Animation>()["putonggongji02"].time > 0.45f && gameObject.GetComponent<Animation>()["putonggongji02"].time < 0.75f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f);
			if (gameObject.GetComponent<caozuo_nan2>().enabled)
			{
				Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 1.2f, 3f);
			}
		}
		else if (gameObject.GetComponent<Animation>()["putonggongji02"].time > 1.16f && gameObject.GetComponent<Animation>()["putonggongji02"].time < 1.35f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			// The second window uses a deeper box (3×3×4) than the first (2×2×2).
			wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 4f);
			if (gameObject.GetComponent<caozuo_nan2>().enabled)
			{
				Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 1.2f, 3f);
			}
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
		}
		if (gameObject.GetComponent<caozuo_nan2>().enabled)
		{
			if (dazhong)
			{
				// This attack uses a smaller multiplier (1.8), stronger slowdowns (0.1 or 0.13)
				// and a 0.05 threshold. At timeScale 0.1 and 60 fps, 0.05 / 0.003 gives about 17
				// frames.
				dazhongtime += Time.deltaTime * 1.8f;
				if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai != null)
				{
					if (gameObject.GetComponent<caozuo_nan2ai>().pkboss && gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "ls" && gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "nvdaoshi" && gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "xiashi")
					{
						Time.timeScale = 0.1f;
					}
					else
					{
						Time.timeScale = 0.13f;
					}
				}
			}
			if (dazhongtime > 0.05f)
			{
				dazhong = false;
				Time.timeScale = 1f;
				dazhongtime = 0f;
			}
		}
	}

	/// <summary>
	/// Third basic attack, clip putonggongji03 at 1.38× speed. A slow forward drift is followed by
	/// a faster lunge, then one late hit.
	/// </summary>
	private void attack3()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("putonggongji03", 0.2f);
		gameObject.GetComponent<Animation>()["putonggongji03"].speed = 1.38f;
		if (gameObject.GetComponent<Animation>()["putonggongji03"].time < 0.6f)
		{
			lookat();
		}
		huanyuanjiaodu();
		GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
		// The two movement phases meet at 0.8 s. At exactly 0.8 s neither condition is true, so
		// movez is 0 for that frame.
		if (gameObject.GetComponent<Animation>()["putonggongji03"].time > 0.1f && gameObject.GetComponent<Animation>()["putonggongji03"].time < 0.8f)
		{
			GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 2.2f * 1.2f;
		}
		else if (gameObject.GetComponent<Animation>()["putonggongji03"].time > 0.8f && gameObject.GetComponent<Animation>()["putonggongji03"].time < 1.05f)
		{
			GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 6.2f * 1.2f;
		}
		else
		{
			GetComponent<PersonAnimation_nan2>().movez = 0f;
		}
		if (gameObject.GetComponent<Animation>()["putonggongji03"].time > gameObject.GetComponent<Animation>()["putonggongji03"].length - 0.15f - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["putonggongji03"].time > 2.6f)
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["putonggongji03"].time > 2.2f)
		{
			attackLockjn = false;
		}
		// The only hit window is 1.45–1.65 s, well after the lunge ends at 1.05 s. The box is
		// 2×3×3.
		if (gameObject.GetComponent<Animation>()["putonggongji03"].time > 1.45f && gameObject.GetComponent<Animation>()["putonggongji03"].time < 1.65f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 3f, 3f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
		}
		if (gameObject.GetComponent<caozuo_nan2>().enabled)
		{
			if (dazhong)
			{
				dazhongtime += Time.deltaTime * 1.8f;
				if (gameObject.GetComponent<PersonAnimation_nan2>().target_guai != null)
				{
					if (gameObject.GetComponent<caozuo_nan2ai>().pkboss && gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "ls" && gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "nvdaoshi" && gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "xiashi")
					{
						Time.timeScale = 0.15f;
					}
					else
					{
						Time.timeScale = 0.2f;
					}
				}
			}
			// The threshold is 0.1, with slowdowns of 0.15 or 0.2.
			if (dazhongtime > 0.1f)
			{
				dazhong = false;
				Time.timeScale = 1f;
				dazhongtime = 0f;
			}
		}
	}

	/// <summary>
	/// Fourth basic attack, clip putonggongji_4 at 1.4× speed. It re-aims on every frame and has
	/// four short hit windows.
	/// </summary>
	private void attack4()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("putonggongji_4", 0.2f);
		gameObject.GetComponent<Animation>()["putonggongji_4"].speed = 1.4f;
		lookat();
		huanyuanjiaodu();
		GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
		// A small backward step during 0.1–0.2 s, then a forward lunge during 1.2–1.4 s that
		// matches the last hit window.
		if (gameObject.GetComponent<Animation>()["putonggongji_4"].time > 0.1f && gameObject.GetComponent<Animation>()["putonggongji_4"].time < 0.2f)
		{
			GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * 1.2f;
		}
		else if (gameObject.GetComponent<Animation>()["putonggongji_4"].time > 1.2f && gameObject.GetComponent<Animation>()["putonggongji_4"].time < 1.4f)
		{
			GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 7.2f * 1.2f;
		}
		else
		{
			GetComponent<PersonAnimation_nan2>().movez = 0f;
		}
		if (gameObject.GetComponent<Animation>()["putonggongji_4"].time > gameObject.GetComponent<Animation>()["putonggongji_4"].length - 0.4f - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["putonggongji_4"].time > 1.8f)
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["putonggongji_4"].time > 1.6f)
		{
			attackLockjn = false;
		}
		// Four separate 0.2 s windows, each turning the collider on. All gaps between them turn it
		// off.
		if (gameObject.GetComponent<Animation>()["putonggongji_4"].time > 0.12f && gameObject.GetComponent<Animation>()["putonggongji_4"].time < 0.32f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
		}
		else if (gameObject.GetComponent<Animation>()["putonggongji_4"].time > 0.42f && gameObject.GetComponent<Animation>()["putonggongji_4"].time < 0.62f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
		}
		else if (gameObject.GetComponent<Animation>()["putonggongji_4"].time > 0.72f && gameObject.GetComponent<Animation>()["putonggongji_4"].time < 0.92f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
		}
		else if (gameObject.GetComponent<Animation>()["putonggongji_4"].time > 1.2f && gameObject.GetComponent<Animation>()["putonggongji_4"].time < 1.4f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
		}
		// The box size is chosen every frame from PKboss on this component, whether or not a
		// window is active. PKboss makes it much thinner.
		if (!PKboss)
		{
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 0.5f, 0.5f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 0.1f, 0.1f);
		}
		// This hitstop slows only the clip, not Time.timeScale, and it is not limited to the
		// input-controlled character.
		if (dazhong)
		{
			if (gameObject.GetComponent<Animation>()["putonggongji_4"].time > 1.2f && gameObject.GetComponent<Animation>()["putonggongji_4"].time < 1.4f)
			{
				gameObject.GetComponent<Animation>()["putonggongji_4"].speed = 0.1f;
			}
			dazhongtime += Time.deltaTime * 1.8f;
		}
		// At 60 fps the counter adds 1.8 / 60 = 0.03 per frame, so 0.35 is passed after about 12
		// frames and the clip speed goes back to 1.4.
		if (dazhongtime > 0.35f)
		{
			dazhong = false;
			gameObject.GetComponent<Animation>()["putonggongji_4"].speed = 1.4f;
			dazhongtime = 0f;
		}
	}

	/// <summary>
	/// Clip fanji, crossfaded over 0.1 s. It is a quick back-step followed by one wide hit, with no
	/// dazhong slowdown handling.
	/// </summary>
	private void attack5()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("fanji", 0.1f);
		lookat();
		huanyuanjiaodu();
		GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
		// The back-step during the first 0.18 s is not scaled by 1.2, unlike the forward steps in
		// the other attacks.
		if (gameObject.GetComponent<Animation>()["fanji"].time > 0f && gameObject.GetComponent<Animation>()["fanji"].time < 0.18f)
		{
			GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * 4f;
		}
		else
		{
			GetComponent<PersonAnimation_nan2>().movez = 0f;
		}
		if (gameObject.GetComponent<Animation>()["fanji"].time > gameObject.GetComponent<Animation>()["fanji"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["fanji"].time > 1.2f)
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["fanji"].time > 1f)
		{
			attackLockjn = false;
		}
		// The clip plays at 1.3× between 0.5 s and 0.8 s, and at normal speed otherwise.
		if (gameObject.GetComponent<Animation>()["fanji"].time > 0.5f && gameObject.GetComponent<Animation>()["fanji"].time < 0.8f)
		{
			gameObject.GetComponent<Animation>()["fanji"].speed = 1.3f;
		}
		else
		{
			gameObject.GetComponent<Animation>()["fanji"].speed = 1f;
		}
		// In the 0.75–0.99 s window the box is 12×12×4 unless PKboss is set, in which case it is
		// 1×1×1.
		if (gameObject.GetComponent<Animation>()["fanji"].time > 0.75f && gameObject.GetComponent<Animation>()["fanji"].time < 0.99f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			if (!PKboss)
			{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(12f, 12f, 4f);
			}
			else
			{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			}
		}
		else
		{
			// Outside the window the box is shrunk back to 1×1×1 before being disabled. A later
			// attack that only enables the collider, as attack4 does, would then start from that
			// size.
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			wuqi.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
