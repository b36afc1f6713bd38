/*
 * Runs a set of special and aerial attacks as handlers that do their work over repeated calls.
 * Each method plays or cross-fades one Animation clip and reads that clip's current time to
 * choose, window by window, the movement steps it writes into PersonAnimation_nan2.movey and
 * movez. The same clip time decides when the wuqi BoxCollider is enabled and how large it is, and
 * when attackLock and attackLockjn clear. A move ends by setting state to Hero_Attack.attack0 and
 * giving PersonAnimation_nan2 an idle or jumpdaiji state once the clip nears its length minus a
 * margin and fps.ccyanchi. The three aerial moves also end early with jumpluodi when the
 * CharacterController is grounded. Several hitbox sizes shrink when PKboss is set, and dazhao1_3
 * and dazhao1_4 also change Time.timeScale and shared static values such as dazhong, zhuangtai
 * fields and MouseLookcc.
 */
using Facepunch.Steamworks;
using Glow11;
using InControl;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.EventSystems;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public partial class PersonAttack_nan2 : MonoBehaviour
{
	// Methods
	private void dazhao1_3 ()
	{
		// dazhao1_3 sets both locks on every call and never clears them itself, unlike the later
		// methods that release them at fixed clip times.
		attackLock = true;
		attackLockjn = true;
		// Unity does not rewind a clip that is already playing, so calling Play on every call
		// keeps dazhao3 running and its time keeps advancing, which drives all the checks below.
		base.gameObject.GetComponent<Animation>().Play ("dazhao3");
		base.gameObject.GetComponent<Animation>() ["dazhao3"].speed = 1f;
		// Turning toward the target happens only in the first 0.1 clip seconds, with zhuantimepd
		// forced to 1 before lookat runs.
		if (base.gameObject.GetComponent<Animation>() ["dazhao3"].time < 0.1f) {
			zhuantimepd = 1f;
			lookat ();
		}
		huanyuanjiaodu ();
		// movey and movez are step amounts read by PersonAnimation_nan2. Scaling by Time.deltaTime
		// makes them rates, so this is a steady downward step of 5 per second of game time.
		base.GetComponent<PersonAnimation_nan2>().movey = - Time.deltaTime * 5f;
		// Forward speed has two phases: 3.2 per second until 0.4, then 7.2 per second until 0.7. A
		// time of exactly 0 or 0.4 falls through to the zero branch for that call.
		if (base.gameObject.GetComponent<Animation>() ["dazhao3"].time > 0f && base.gameObject.GetComponent<Animation>() ["dazhao3"].time < 0.4f) {
			base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 3.2f;
		} else {
			if (base.gameObject.GetComponent<Animation>() ["dazhao3"].time > 0.4f && base.gameObject.GetComponent<Animation>() ["dazhao3"].time < 0.7f) {
				base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 7.2f;
			} else {
				base.GetComponent<PersonAnimation_nan2>().movez = 0f;
			}
		}
		// The move ends 0.15 clip seconds plus fps.ccyanchi before the clip's length. For example,
		// with a 1.5 s clip and ccyanchi 0.05, it ends once time passes 1.3.
		if (base.gameObject.GetComponent<Animation>() ["dazhao3"].time > base.gameObject.GetComponent<Animation>() ["dazhao3"].length - 0.15f - fps.ccyanchi) {
			state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
		}
		// There are two hit windows, 0.1–0.4 and 0.78–1.0. Outside them the collider is disabled
		// and its size is reset to 1 on each axis.
		if ((base.gameObject.GetComponent<Animation>() ["dazhao3"].time > 0.78f && base.gameObject.GetComponent<Animation>() ["dazhao3"].time < 1f) || (base.gameObject.GetComponent<Animation>() ["dazhao3"].time > 0.1f && base.gameObject.GetComponent<Animation>() ["dazhao3"].time < 0.4f)) {
			wuqi.GetComponent<BoxCollider>().enabled = true;
			// When PKboss is set, the hitbox stays at 1 on each axis instead of 5.
			if (!(PKboss)) {
				wuqi.GetComponent<BoxCollider>().size = new Vector3 (5f, 5f, 5f);
			} else {
				wuqi.GetComponent<BoxCollider>().size = new Vector3 (1f, 1f, 1f);
			}
		} else {
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3 (1f, 1f, 1f);
		}
		// nuqi_nan2 drains by 15 per second of game time for as long as this method keeps running,
		// with no lower bound applied here.
		zhuangtai.nuqi_nan2 -= Time.deltaTime * 15f;
		// Hit-stop applies only while caozuo_nan2 is enabled and past 0.78. While dazhong is set,
		// time scale drops to 0.1 and dazhongtime grows by 1.8 times the now scaled deltaTime. At
		// 60 frames per second that is about 0.003 per frame, so 0.08 is crossed after roughly 27
		// frames.
		if (base.gameObject.GetComponent<caozuo_nan2>().enabled && base.gameObject.GetComponent<Animation>() ["dazhao3"].time > 0.78f) {
			if (PersonAttack_nan2.dazhong) {
				Time.timeScale = 0.1f;
				this.dazhongtime += Time.deltaTime * 1.8f;
			}
			// This check sits outside the dazhong test, so the reset fires whenever the timer is
			// over 0.08, even if dazhong was already cleared elsewhere.
			if (this.dazhongtime > 0.08f) {
				PersonAttack_nan2.dazhong = false;
				Time.timeScale = 1f;
				this.dazhongtime = 0f;
			}
		}
	}
	
	private void dazhao1_4 ()
	{
		attackLock = true;
		attackLockjn = true;
		base.gameObject.GetComponent<Animation>().Play ("dazhao2new");
		base.gameObject.GetComponent<Animation>() ["dazhao2new"].speed = 1f;
		// dazhao2new plays at normal speed, and lookat keeps turning toward the target for the
		// first 0.6 clip seconds.
		if (base.gameObject.GetComponent<Animation>() ["dazhao2new"].time < 0.6f) {
			zhuantimepd = 1f;
			lookat ();
		}
		huanyuanjiaodu ();
		base.GetComponent<PersonAnimation_nan2>().movey = - Time.deltaTime * 5f;
		// Forward motion is pinned to 0 for the whole clip, so only the downward step applies and
		// this move does not travel.
		base.GetComponent<PersonAnimation_nan2>().movez = 0f;
		// This is a slow-motion ramp from 0.1 to 0.69: time scale falls by 2 times deltaTime per
		// call while above 0.03. Because deltaTime shrinks with the scale, the fall slows as it
		// deepens. Starting from 1 at 60 fps, the first step lowers it by about 0.033.
		if (base.gameObject.GetComponent<Animation>() ["dazhao2new"].time > 0.1f && base.gameObject.GetComponent<Animation>() ["dazhao2new"].time < 0.69f && Time.timeScale > 0.03f) {
			Time.timeScale -= Time.deltaTime * 2f;
		}
		// The camera shakes twice: a stronger shake (2.2, 7) between 1.4 and 1.7, and a lighter
		// one (1, 4) together with time scale 0.7 between 3 and 4.5.
		if (base.gameObject.GetComponent<Animation>() ["dazhao2new"].time > 1.4f && base.gameObject.GetComponent<Animation>() ["dazhao2new"].time < 1.7f) {
			Camera.main.GetComponent<CameraShake1>().Shake (base.gameObject, 2.2f, 7f);
		}
		if (base.gameObject.GetComponent<Animation>() ["dazhao2new"].time > 3f && base.gameObject.GetComponent<Animation>() ["dazhao2new"].time < 4.5f) {
			Time.timeScale = 0.7f;
			Camera.main.GetComponent<CameraShake1>().Shake (base.gameObject, 1f, 4f);
		}
		if (base.gameObject.GetComponent<Animation>() ["dazhao2new"].time > base.gameObject.GetComponent<Animation>() ["dazhao2new"].length - 0.15f - fps.ccyanchi) {
			state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
		}
		// Any call landing between 1.8 and 2.0 jumps the clip to 2.1, skipping that stretch. The
		// checks below in the same call then read 2.1, which falls in none of their windows.
		if (base.gameObject.GetComponent<Animation>() ["dazhao2new"].time > 1.8f && base.gameObject.GetComponent<Animation>() ["dazhao2new"].time < 2f) {
			base.gameObject.GetComponent<Animation>() ["dazhao2new"].time = 2.1f;
		}
		// Time scale is set to 0.35 between 2.3 and 2.4 and to 0.7 from 3 to 4.5. This method
		// writes no other value, so whichever scale was set last stays in effect after its window.
		if (base.gameObject.GetComponent<Animation>() ["dazhao2new"].time > 2.3f && base.gameObject.GetComponent<Animation>() ["dazhao2new"].time < 2.4f) {
			Time.timeScale = 0.35f;
		}
		// There are five hit windows of 0.2 clip seconds: 1.6–1.8, then 3.0–3.2, 3.4–3.6, 3.8–4.0
		// and 4.2–4.4, inside the second shake span. Without PKboss the box grows to 26 on each
		// axis.
		if ((base.gameObject.GetComponent<Animation>() ["dazhao2new"].time > 1.6f && base.gameObject.GetComponent<Animation>() ["dazhao2new"].time < 1.8f) || (base.gameObject.GetComponent<Animation>() ["dazhao2new"].time > 3f && base.gameObject.GetComponent<Animation>() ["dazhao2new"].time < 3.2f) || (base.gameObject.GetComponent<Animation>() ["dazhao2new"].time > 3.4f && base.gameObject.GetComponent<Animation>() ["dazhao2new"].time < 3.6f) || (base.gameObject.GetComponent<Animation>() ["dazhao2new"].time > 3.8f && base.gameObject.GetComponent<Animation>() ["dazhao2new"].time < 4f) || (base.gameObject.GetComponent<Animation>() ["dazhao2new"].time > 4.2f && base.gameObject.GetComponent<Animation>() ["dazhao2new"].time < 4.4f)) {
			wuqi.GetComponent<BoxCollider>().enabled = true;
			if (!(PKboss)) {
				wuqi.GetComponent<BoxCollider>().size = new Vector3 (26f, 26f, 26f);
			} else {
				wuqi.GetComponent<BoxCollider>().size = new Vector3 (1f, 1f, 1f);
			}
			// nuqi_nan2 is zeroed on every call that falls inside a hit window.
			zhuangtai.nuqi_nan2 = 0f;
		} else {
			wuqi.GetComponent<BoxCollider>().size = new Vector3 (1f, 1f, 1f);
			wuqi.GetComponent<BoxCollider>().enabled = false;
		}
		// rumo falls by 0.4 per second of game time. MouseLookcc's static layuan and layuanfx are
		// rewritten on every call while the move runs.
		zhuangtai.rumo -= Time.deltaTime * 0.4f;
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = 2f;
	}
	
	private void dazhao1_5 ()
	{
		attackLock = true;
		attackLockjn = true;
		// dimianyuancheng cross-fades over 0.1 s at speed 1.4, so at normal time scale 1.4 clip
		// seconds take about 1 real second.
		base.gameObject.GetComponent<Animation>().CrossFade ("dimianyuancheng", 0.1f);
		base.gameObject.GetComponent<Animation>() ["dimianyuancheng"].speed = 1.4f;
		if (base.gameObject.GetComponent<Animation>() ["dimianyuancheng"].time < 0.5f) {
			lookat ();
		}
		huanyuanjiaodu ();
		base.GetComponent<PersonAnimation_nan2>().movey = - Time.deltaTime * 5f;
		// There are two forward lunges: 4 per second from 0.1 to 0.6 and 3 per second from 1.1 to
		// 1.4, with no movement between them.
		if (base.gameObject.GetComponent<Animation>() ["dimianyuancheng"].time > 0.1f && base.gameObject.GetComponent<Animation>() ["dimianyuancheng"].time < 0.6f) {
			base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 4f;
		} else {
			if (base.gameObject.GetComponent<Animation>() ["dimianyuancheng"].time >= 1.1f && base.gameObject.GetComponent<Animation>() ["dimianyuancheng"].time < 1.4f) {
				base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 3f;
			} else {
				base.GetComponent<PersonAnimation_nan2>().movez = 0f;
			}
		}
		// This move uses a 0.1 end margin rather than the 0.15 used by the ground ultimates.
		if (base.gameObject.GetComponent<Animation>() ["dimianyuancheng"].time > base.gameObject.GetComponent<Animation>() ["dimianyuancheng"].length - 0.1f - fps.ccyanchi) {
			state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
		}
		// The locks clear in stages: attackLockjn after 1.0 and attackLock after 1.4. Between
		// those times one lock is released and the other is still held.
		if (base.gameObject.GetComponent<Animation>() ["dimianyuancheng"].time > 1.4f) {
			attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>() ["dimianyuancheng"].time > 1f) {
			attackLockjn = false;
		}
	}
	
	private void dmyuancheng_yuandi ()
	{
		attackLock = true;
		attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade ("pinggou", 0.2f);
		// pinggou cross-fades over 0.2 s at speed 1.25 and tracks the target until 0.5.
		base.gameObject.GetComponent<Animation>() ["pinggou"].speed = 1.25f;
		if (base.gameObject.GetComponent<Animation>() ["pinggou"].time < 0.5f) {
			lookat ();
		}
		huanyuanjiaodu ();
		base.GetComponent<PersonAnimation_nan2>().movey = - Time.deltaTime * 5f;
		// The character steps forward at 5 per second from 0.2 to 0.4, then back at the same rate
		// from 0.7 to 0.9. Both phases last 0.2 clip seconds, so they roughly cancel out.
		if (base.gameObject.GetComponent<Animation>() ["pinggou"].time > 0.2f && base.gameObject.GetComponent<Animation>() ["pinggou"].time < 0.4f) {
			base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 5f;
		} else {
			if (base.gameObject.GetComponent<Animation>() ["pinggou"].time >= 0.7f && base.gameObject.GetComponent<Animation>() ["pinggou"].time < 0.9f) {
				base.GetComponent<PersonAnimation_nan2>().movez = - Time.deltaTime * 5f;
			} else {
				base.GetComponent<PersonAnimation_nan2>().movez = 0f;
			}
		}
		if (base.gameObject.GetComponent<Animation>() ["pinggou"].time > base.gameObject.GetComponent<Animation>() ["pinggou"].length - 0.15f - fps.ccyanchi) {
			state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
		}
		// attackLock clears at 1.0, and attackLockjn clears at 0.6, when the hit window opens.
		if (base.gameObject.GetComponent<Animation>() ["pinggou"].time > 1f) {
			attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>() ["pinggou"].time > 0.6f) {
			attackLockjn = false;
		}
		// A single hit window from 0.6 to 0.8 uses an elongated 1.8×1.8×3 box. Unlike most windows
		// here, it ignores PKboss.
		if (base.gameObject.GetComponent<Animation>() ["pinggou"].time > 0.6f && base.gameObject.GetComponent<Animation>() ["pinggou"].time < 0.8f) {
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3 (1.8f, 1.8f, 3f);
		} else {
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3 (1f, 1f, 1f);
		}
	}
	
	private void konghuali1 ()
	{
		attackLock = true;
		attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade ("kongzhonghuali_1", 0.2f);
		base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].speed = 1.1f;
		// kongzhonghuali_1 plays at speed 1.1 and tracks the target with lookat until 0.8.
		if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time < 0.8f) {
			lookat ();
		}
		// The vertical arc rises at 2 and drifts forward at 1 per second from 0.2 to 0.7. It then
		// sinks at 1 per second until 3 and holds still otherwise, including during the first 0.2.
		if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time > 0.2f && base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time < 0.7f) {
			base.GetComponent<PersonAnimation_nan2>().movey = Time.deltaTime * 2f;
			base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 1f;
		} else {
			if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time > 0.7f && base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time < 3f) {
				base.GetComponent<PersonAnimation_nan2>().movey = - Time.deltaTime * 1f;
				base.GetComponent<PersonAnimation_nan2>().movez = 0f;
			} else {
				base.GetComponent<PersonAnimation_nan2>().movey = 0f;
				base.GetComponent<PersonAnimation_nan2>().movez = 0f;
			}
		}
		// Reaching the end gives PersonAnimation_nan2 jumpdaiji rather than idle.
		if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time > base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].length - 0.1f - fps.ccyanchi) {
			state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpdaiji;
		}
		// attackLock clears after 2.0 and attackLockjn after 1.8, while the hit pulses continue
		// until 2.4.
		if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time > 2f) {
			attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time > 1.8f) {
			attackLockjn = false;
		}
		// Landing ends the move at any clip time. This check runs after the end-of-clip one, so on
		// a grounded call jumpluodi overwrites jumpdaiji. If the controller is grounded on the
		// first call, the move ends at once.
		if (base.GetComponent<CharacterController>().isGrounded) {
			state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpluodi;
		}
		// The first hit window, 0.2–0.6, uses a wide 4×2×2 box regardless of PKboss.
		if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time > 0.2f && base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time < 0.6f) {
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3 (4f, 2f, 2f);
		} else {
			// From 0.9 to 2.4 the collider pulses. It is on for 0.1 clip seconds starting at 0.9,
			// 1.1, 1.3 and so on every 0.2 through 2.3, and off in between, giving eight pulses.
			if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time > 0.9f && base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time < 2.4f) {
				if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time > 0.7f && base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time < 0.8f) {
					wuqi.GetComponent<BoxCollider>().enabled = true;
				} else {
					if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time > 0.9f && base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time < 1f) {
						wuqi.GetComponent<BoxCollider>().enabled = true;
					} else {
						if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time > 1.1f && base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time < 1.2f) {
							wuqi.GetComponent<BoxCollider>().enabled = true;
						} else {
							if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time > 1.3f && base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time < 1.4f) {
								wuqi.GetComponent<BoxCollider>().enabled = true;
							} else {
								if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time > 1.5f && base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time < 1.6f) {
									wuqi.GetComponent<BoxCollider>().enabled = true;
								} else {
									if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time > 1.7f && base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time < 1.8f) {
										wuqi.GetComponent<BoxCollider>().enabled = true;
									} else {
										if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time > 1.9f && base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time < 2f) {
											wuqi.GetComponent<BoxCollider>().enabled = true;
										} else {
											if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time > 2.1f && base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time < 2.2f) {
												wuqi.GetComponent<BoxCollider>().enabled = true;
											} else {
												if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time > 2.3f && base.gameObject.GetComponent<Animation>() ["kongzhonghuali_1"].time < 2.4f) {
													wuqi.GetComponent<BoxCollider>().enabled = true;
												} else {
													wuqi.GetComponent<BoxCollider>().enabled = false;
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// With PKboss set, the size is not written here. The pulses keep the last size
				// set, normally 2×0.5×0.5 from the 0.6–0.9 gap handled by the final else.
				if (!(PKboss)) {
					wuqi.GetComponent<BoxCollider>().size = new Vector3 (3f, 2f, 2f);
				}
			} else {
				wuqi.GetComponent<BoxCollider>().enabled = false;
				wuqi.GetComponent<BoxCollider>().size = new Vector3 (2f, 0.5f, 0.5f);
			}
		}
	}
	
	private void konghuali1_2 ()
	{
		attackLock = true;
		attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade ("kongzhonghuali_2", 0.2f);
		// kongzhonghuali_2 plays at speed 1.4.
		base.gameObject.GetComponent<Animation>() ["kongzhonghuali_2"].speed = 1.4f;
		if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_2"].time < 0.3f) {
			// Turning here uses zhuan for the first 0.3 clip-seconds instead of lookat.
			base.GetComponent<PersonAnimation_nan2>().zhuan ();
		}
		// The movement runs in phases. First comes a backward hop rising faster each step (up 3,
		// 5, 8 per second while moving back 4, 2, 1) until 0.45. Then a steep dive at 20 down and
		// 20 forward lasts until 0.7, followed by a fall at 12 per second.
		if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_2"].time > 0f && base.gameObject.GetComponent<Animation>() ["kongzhonghuali_2"].time < 0.2f) {
			base.GetComponent<PersonAnimation_nan2>().movey = Time.deltaTime * 3f;
			base.GetComponent<PersonAnimation_nan2>().movez = - Time.deltaTime * 4f;
		} else {
			if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_2"].time > 0.2f && base.gameObject.GetComponent<Animation>() ["kongzhonghuali_2"].time < 0.35f) {
				base.GetComponent<PersonAnimation_nan2>().movey = Time.deltaTime * 5f;
				base.GetComponent<PersonAnimation_nan2>().movez = - Time.deltaTime * 2f;
			} else {
				if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_2"].time > 0.35f && base.gameObject.GetComponent<Animation>() ["kongzhonghuali_2"].time < 0.45f) {
					base.GetComponent<PersonAnimation_nan2>().movey = Time.deltaTime * 8f;
					base.GetComponent<PersonAnimation_nan2>().movez = - Time.deltaTime * 1f;
				} else {
					if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_2"].time > 0.45f && base.gameObject.GetComponent<Animation>() ["kongzhonghuali_2"].time < 0.7f) {
						base.GetComponent<PersonAnimation_nan2>().movey = - Time.deltaTime * 20f;
						base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 20f;
					} else {
						// The fall stops 0.1 clip seconds before the end check at length minus 0.1
						// and ccyanchi. For example, with a 1.2 s clip and ccyanchi 0, the fall
						// stops at 1.0 and the move ends after 1.1.
						if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_2"].time < base.gameObject.GetComponent<Animation>() ["kongzhonghuali_2"].length - 0.1f - fps.ccyanchi - 0.1f) {
							base.GetComponent<PersonAnimation_nan2>().movey = - Time.deltaTime * 12f;
							base.GetComponent<PersonAnimation_nan2>().movez = 0f;
						} else {
							base.GetComponent<PersonAnimation_nan2>().movey = 0f;
							base.GetComponent<PersonAnimation_nan2>().movez = 0f;
						}
					}
				}
			}
		}
		if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_2"].time > base.gameObject.GetComponent<Animation>() ["kongzhonghuali_2"].length - 0.1f - fps.ccyanchi) {
			state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpdaiji;
		}
		// attackLock clears after 1.0 and attackLockjn after 0.8.
		if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_2"].time > 1f) {
			attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_2"].time > 0.8f) {
			attackLockjn = false;
		}
		// As in konghuali1, landing ends the move and overrides the jumpdaiji set just above.
		if (base.GetComponent<CharacterController>().isGrounded) {
			state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpluodi;
		}
		// The hit window 0.45–0.7 matches the dive phase. With PKboss set, the box shrinks to
		// 1×0.5×0.5.
		if (base.gameObject.GetComponent<Animation>() ["kongzhonghuali_2"].time > 0.45f && base.gameObject.GetComponent<Animation>() ["kongzhonghuali_2"].time < 0.7f) {
			wuqi.GetComponent<BoxCollider>().enabled = true;
			if (!(PKboss)) {
				wuqi.GetComponent<BoxCollider>().size = new Vector3 (3f, 2f, 2f);
			} else {
				wuqi.GetComponent<BoxCollider>().size = new Vector3 (1f, 0.5f, 0.5f);
			}
		} else {
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3 (2f, 0.5f, 0.5f);
		}
	}
	
	private void konghuali2 ()
	{
		attackLock = true;
		attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade ("kongzhonghualijineng_2", 0.2f);
		// kongzhonghualijineng_2 plays at speed 1.3 and tracks the target until 1.45, the end of
		// its first hit window.
		base.gameObject.GetComponent<Animation>() ["kongzhonghualijineng_2"].speed = 1.3f;
		if (base.gameObject.GetComponent<Animation>() ["kongzhonghualijineng_2"].time < 1.45f) {
			lookat ();
		}
		// A slow glide from 0.4 to 1.45 moves down 2 and forward 3 per second, followed by a pause
		// until 1.6. From 1.6 to 1.85 comes a burst at 185 × 0.2 = 37 per second forward, about
		// 0.62 per call at 60 fps. The burst then eases to 2 and then 1 per second while sinking
		// until 2.35.
		if (base.gameObject.GetComponent<Animation>() ["kongzhonghualijineng_2"].time > 0.4f && base.gameObject.GetComponent<Animation>() ["kongzhonghualijineng_2"].time < 1.45f) {
			base.GetComponent<PersonAnimation_nan2>().movey = - Time.deltaTime * 2f;
			base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 3f;
		} else {
			if (base.gameObject.GetComponent<Animation>() ["kongzhonghualijineng_2"].time > 1.6f && base.gameObject.GetComponent<Animation>() ["kongzhonghualijineng_2"].time < 1.85f) {
				base.GetComponent<PersonAnimation_nan2>().movey = Time.deltaTime * 1f;
				base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 185f * 0.2f;
			} else {
				if (base.gameObject.GetComponent<Animation>() ["kongzhonghualijineng_2"].time > 1.85f && base.gameObject.GetComponent<Animation>() ["kongzhonghualijineng_2"].time < 2.05f) {
					base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 10f * 0.2f;
					base.GetComponent<PersonAnimation_nan2>().movey = - Time.deltaTime * 1f;
				} else {
					if (base.gameObject.GetComponent<Animation>() ["kongzhonghualijineng_2"].time > 2.05f && base.gameObject.GetComponent<Animation>() ["kongzhonghualijineng_2"].time < 2.35f) {
						base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 5f * 0.2f;
						base.GetComponent<PersonAnimation_nan2>().movey = - Time.deltaTime * 2f;
					} else {
						base.GetComponent<PersonAnimation_nan2>().movey = 0f;
						base.GetComponent<PersonAnimation_nan2>().movez = 0f;
					}
				}
			}
		}
		if (base.gameObject.GetComponent<Animation>() ["kongzhonghualijineng_2"].time > base.gameObject.GetComponent<Animation>() ["kongzhonghualijineng_2"].length - 0.1f - fps.ccyanchi) {
			state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpdaiji;
		}
		// attackLock clears at 1.2 and attackLockjn at 1.0, both before the burst and while the
		// first hit window still runs until 1.45.
		if (base.gameObject.GetComponent<Animation>() ["kongzhonghualijineng_2"].time > 1.2f) {
			attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>() ["kongzhonghualijineng_2"].time > 1f) {
			attackLockjn = false;
		}
		if (base.GetComponent<CharacterController>().isGrounded) {
			state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpluodi;
		}
		// The collider hits during the glide (0.4–1.45) and most of the burst (1.65–1.85). With
		// PKboss set, it uses the same 2×0.5×0.5 size it keeps while off.
		if ((base.gameObject.GetComponent<Animation>() ["kongzhonghualijineng_2"].time > 0.4f && base.gameObject.GetComponent<Animation>() ["kongzhonghualijineng_2"].time < 1.45f) || (base.gameObject.GetComponent<Animation>() ["kongzhonghualijineng_2"].time > 1.65f && base.gameObject.GetComponent<Animation>() ["kongzhonghualijineng_2"].time < 1.85f)) {
			wuqi.GetComponent<BoxCollider>().enabled = true;
			if (!(PKboss)) {
				wuqi.GetComponent<BoxCollider>().size = new Vector3 (3f, 2f, 2f);
			} else {
				wuqi.GetComponent<BoxCollider>().size = new Vector3 (2f, 0.5f, 0.5f);
			}
		} else {
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3 (2f, 0.5f, 0.5f);
		}
	}
}
