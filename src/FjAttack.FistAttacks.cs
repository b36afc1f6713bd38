/*
 * Drives the fist attack states of FjAttack, one method per state. Each method reads the current
 * time of its own Animation clip and acts on fixed time windows within it. It cross-fades to its
 * clip, scales the clip speed by zhuangtai.shijianzanting, and writes per-frame forward and
 * downward movement into FjAnimation.movez and movey. It enables and resizes the wuqi BoxCollider
 * only inside its hit windows. At a clip-time threshold, lowered by fps.ccyanchi, a method either
 * sets the shared state field to the next fist attack or sets FjAnimation.state to idle. The
 * chains run quan_attackzhong1 to quan_attackzhong2 or quan_zuhe4, zhong2 to zhong3, quan_zuhe2_1
 * to 2_2 to 2_3, and quan_zuhe4 to quan_zuhe5_3, and several steps can instead switch to the
 * weapon attack attackzhong1.
 */
using UnityEngine;

public partial class FjAttack: MonoBehaviour {

	/// <summary>
	/// First step of the middle-attack chain: a distance-dependent lunge early in the clip, one hit
	/// window, then a 50/50 branch into quan_zuhe4 or quan_attackzhong2.
	/// </summary>
	private void quan_attackzhong1 () {
		// CrossFade runs on every call, but it does not rewind a clip that is already playing, so
		// the clip time read below keeps advancing.
		base.gameObject.GetComponent<Animation> ().CrossFade ("quan_zhonggongji1", 0.1f);
		// zhuan is called only during the first 0.3 seconds of clip time. After that it is no
		// longer called for this clip.
		if (base.gameObject.GetComponent<Animation> () ["quan_zhonggongji1"].time < 0.3f) {
			base.GetComponent<FjAnimation> ().zhuan ();
		}
		// Clip speed is rescaled on every call from zhuangtai.shijianzanting. The movement below
		// multiplies by this speed, so a factor of 0 stops both the animation and the forward
		// motion.
		base.gameObject.GetComponent<Animation> () ["quan_zhonggongji1"].speed = 1f * zhuangtai.shijianzanting;
		// Forward movement happens only between 0.06 and 0.15 seconds of clip time. Outside that
		// window movez is set to 0.
		if (base.gameObject.GetComponent<Animation> () ["quan_zhonggongji1"].time > 0.06f && base.gameObject.GetComponent<Animation> () ["quan_zhonggongji1"].time < 0.15f) {
			if (base.gameObject.GetComponent<FjAnimation> ().target) {
				// 3.24 and 116.64 are 1.8² and 10.8², so the fast lunge applies when the target is
				// between 1.8 and 10.8 units away. For example, a target 5 units away gives 25,
				// which is inside the range, so at 60 frames per second and speed 1 movez is about
				// 15.8/60 ≈ 0.26 per frame. Closer or farther targets use 2.5 instead, about 0.04
				// per frame.
				float sqrMagnitude = (base.gameObject.transform.position - base.gameObject.GetComponent<FjAnimation> ().target.position).sqrMagnitude;
				if (sqrMagnitude > 3.2399998f && sqrMagnitude < 116.64001f) {
					base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 15.8f * base.gameObject.GetComponent<Animation> () ["quan_zhonggongji1"].speed;
				} else {
					base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 2.5f * base.gameObject.GetComponent<Animation> () ["quan_zhonggongji1"].speed;
				}
			} else {
				base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 2.5f * base.gameObject.GetComponent<Animation> () ["quan_zhonggongji1"].speed;
			}
		} else {
			base.GetComponent<FjAnimation> ().movez = 0f;
		}
		// This is a constant downward push of 5 units per second, applied in every state here
		// regardless of clip time.
		base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
		// The exit threshold is lowered by fps.ccyanchi. With ccyanchi at 0.05, the chain moves on
		// once clip time passes 0.25 instead of 0.3.
		if (base.gameObject.GetComponent<Animation> () ["quan_zhonggongji1"].time > 0.3f - fps.ccyanchi) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			// Random.Range with int arguments excludes 10 and returns 0 to 9, so < 5 is a 50%
			// chance. The branch also needs FjCaozuo.dis under 5 and zhuangtai.hard not equal to
			// 1.
			if (base.gameObject.GetComponent<FjCaozuo> ().dis < 5f && zhuangtai.hard != 1 && Random.Range (0, 10) < 5) {
				state = FjAttack.Hero_Attack.quan_zuhe4;
				// Resets the repeat counter that quan_zuhe4 uses to loop its opening section.
				quan_zuhe4num = 0;
			} else {
				state = FjAttack.Hero_Attack.quan_attackzhong2;
				// Raises the next clip's time to at least 0.02 so quan_attackzhong2 starts
				// slightly into its clip. A time already past 0.02 is left unchanged.
				if (base.gameObject.GetComponent<Animation> () ["quan_zhonggongji2"].time < 0.02f) {
					base.gameObject.GetComponent<Animation> () ["quan_zhonggongji2"].time = 0.02f;
				}
			}
		}
		// This block runs after the exit check, so in a frame inside this window it re-enables the
		// collider even if the exit block just disabled it. Outside the window the collider
		// returns to the 1.8×1×1 resting size.
		if (base.gameObject.GetComponent<Animation> () ["quan_zhonggongji1"].time > 0.12f && base.gameObject.GetComponent<Animation> () ["quan_zhonggongji1"].time < 0.28f) {
			wuqi.GetComponent<BoxCollider> ().enabled = true;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (3.8f, 1.5f, 2f);
        } else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 1f, 1f);
        }
	}

	/// <summary>
	/// Second step of the chain: a short forward move from 0.15 to 0.33, one large hit box, and a
	/// hand-off to quan_attackzhong3 after 0.31.
	/// </summary>
	private void quan_attackzhong2 () {
		base.gameObject.GetComponent<Animation> ().CrossFade ("quan_zhonggongji2", 0.1f);
		if (base.gameObject.GetComponent<Animation> () ["quan_zhonggongji2"].time < 0.3f) {
			base.GetComponent<FjAnimation> ().zhuan ();
		}
		// The factor 0.9 plays this clip at 90% of the shared time factor, and movez below scales
		// with it.
		base.gameObject.GetComponent<Animation> () ["quan_zhonggongji2"].speed = 0.9f * zhuangtai.shijianzanting;
		if (base.gameObject.GetComponent<Animation> () ["quan_zhonggongji2"].time > 0.15f && base.gameObject.GetComponent<Animation> () ["quan_zhonggongji2"].time < 0.33f) {
			base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 2.88f * base.gameObject.GetComponent<Animation> () ["quan_zhonggongji2"].speed;
		} else {
			base.GetComponent<FjAnimation> ().movez = 0f;
		}
		base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
		// The exit comes at 0.31 minus ccyanchi, the same time the hit window ends.
		if (base.gameObject.GetComponent<Animation> () ["quan_zhonggongji2"].time > 0.31f - fps.ccyanchi) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			state = FjAttack.Hero_Attack.quan_attackzhong3;
			// Seeds quan_zhonggongji3 at 0.06 so that its first call already lies inside the 0–0.3
			// movement window. That window's lower bound is strict (> 0f).
			if (base.gameObject.GetComponent<Animation> () ["quan_zhonggongji3"].time < 0.06f) {
				base.gameObject.GetComponent<Animation> () ["quan_zhonggongji3"].time = 0.06f;
			}
		}
		if (base.gameObject.GetComponent<Animation> () ["quan_zhonggongji2"].time > 0.19f && base.gameObject.GetComponent<Animation> () ["quan_zhonggongji2"].time < 0.31f) {
			wuqi.GetComponent<BoxCollider> ().enabled = true;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (3.2f, 3.2f, 2.8f);
        } else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 1f, 1f);
        }
	}

	/// <summary>
	/// Final step of the chain: two movement phases and two hit windows, then either idle near the
	/// clip's end or an early switch to the weapon attack.
	/// </summary>
	private void quan_attackzhong3 () {
		base.gameObject.GetComponent<Animation> ().CrossFade ("quan_zhonggongji3", 0.1f);
		if (base.gameObject.GetComponent<Animation> () ["quan_zhonggongji3"].time < 0.3f) {
			base.GetComponent<FjAnimation> ().zhuan ();
		}
		base.gameObject.GetComponent<Animation> () ["quan_zhonggongji3"].speed = 1f * zhuangtai.shijianzanting;
		// A slow advance runs during 0–0.3, nothing moves between 0.3 and 0.35, and a faster
		// advance runs from 0.35 to 0.75.
		if (base.gameObject.GetComponent<Animation> () ["quan_zhonggongji3"].time > 0f && base.gameObject.GetComponent<Animation> () ["quan_zhonggongji3"].time < 0.3f) {
			base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 1.18f * base.gameObject.GetComponent<Animation> () ["quan_zhonggongji3"].speed;
		} else if (base.gameObject.GetComponent<Animation> () ["quan_zhonggongji3"].time > 0.35f && base.gameObject.GetComponent<Animation> () ["quan_zhonggongji3"].time < 0.75f) {
			base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 2.88f * base.gameObject.GetComponent<Animation> () ["quan_zhonggongji3"].speed;
		} else {
			base.GetComponent<FjAnimation> ().movez = 0f;
		}
		base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
		// The end is measured from the clip length. For a clip of 1.2 seconds with ccyanchi at 0,
		// FjAnimation.state becomes idle once time passes 1.1.
		if (base.gameObject.GetComponent<Animation> () ["quan_zhonggongji3"].time > base.gameObject.GetComponent<Animation> () ["quan_zhonggongji3"].length - 0.1f - fps.ccyanchi) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			base.gameObject.GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.idle;
		}
		// Switches to the weapon attack when FjCaozuo.huanwuqi is set, FjCaozuo.target has a
		// PersonAnimation_nan1, FjAnimation.target's PersonAnimation_nan1 is in its hit state, and
		// clip time is past 0.9, after both hit windows. It then sets FjCaozuo.zhonglei and
		// wuqinum to 1 and the state to attackzhong1.
		if (base.gameObject.GetComponent<FjCaozuo> ().huanwuqi && base.gameObject.GetComponent<FjCaozuo> ().target && base.gameObject.GetComponent<FjCaozuo> ().target.GetComponent<PersonAnimation_nan1> () && base.gameObject.GetComponent<FjAnimation> ().target.GetComponent<PersonAnimation_nan1> ().state == PersonAnimation_nan1.Hero_State.hit && base.gameObject.GetComponent<Animation> () ["quan_zhonggongji3"].time > 0.9f) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			base.gameObject.GetComponent<FjCaozuo> ().zhonglei = 1;
			wuqinum = 1;
			state = FjAttack.Hero_Attack.attackzhong1;
		}
		// Two separate hit windows, 0.48–0.63 and 0.75–0.9, share one 2×2×3 box. Because && binds
		// tighter than ||, the first pair needs no extra parentheses.
		if (base.gameObject.GetComponent<Animation> () ["quan_zhonggongji3"].time > 0.48f && base.gameObject.GetComponent<Animation> () ["quan_zhonggongji3"].time < 0.63f || (base.gameObject.GetComponent<Animation> () ["quan_zhonggongji3"].time > 0.75f && base.gameObject.GetComponent<Animation> () ["quan_zhonggongji3"].time < 0.9f)) {
			wuqi.GetComponent<BoxCollider> ().enabled = true;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (2f, 2f, 3f);
        } else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 1f, 1f);
        }
	}

	/// <summary>
	/// First step of the second combo: it turns during the first 0.15 seconds, moves forward from
	/// 0.2 to 0.6, and opens three short hit windows before handing off to quan_zuhe2_2.
	/// </summary>
	private void quan_zuhe2_1 () {
		base.gameObject.GetComponent<Animation> ().CrossFade ("quan_zuhe2_1", 0.1f);
		if (base.gameObject.GetComponent<Animation> () ["quan_zuhe2_1"].time < 0.15f) {
			base.GetComponent<FjAnimation> ().zhuan ();
		}
		// The clip plays at 0.8 of the time factor, so 0.55 seconds of clip time takes about 0.69
		// real seconds when shijianzanting is 1.
		base.gameObject.GetComponent<Animation> () ["quan_zuhe2_1"].speed = 0.8f * zhuangtai.shijianzanting;
		if (base.gameObject.GetComponent<Animation> () ["quan_zuhe2_1"].time > 0.2f && base.gameObject.GetComponent<Animation> () ["quan_zuhe2_1"].time < 0.6f) {
			base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 1.58f * base.gameObject.GetComponent<Animation> () ["quan_zuhe2_1"].speed;
		} else {
			base.GetComponent<FjAnimation> ().movez = 0f;
		}
		base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
		// The hand-off comes at 0.55, as the third hit window closes.
		if (base.gameObject.GetComponent<Animation> () ["quan_zuhe2_1"].time > 0.55f - fps.ccyanchi) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			state = FjAttack.Hero_Attack.quan_zuhe2_2;
			if (base.gameObject.GetComponent<Animation> () ["quan_zuhe2_2"].time < 0.02f) {
				base.gameObject.GetComponent<Animation> () ["quan_zuhe2_2"].time = 0.02f;
			}
		}
		// Three 0.1-second windows each scale the base box of 2.98×1.8×1.5 by 1.18, giving about
		// 3.52×2.12×1.77.
		if ((base.gameObject.GetComponent<Animation> () ["quan_zuhe2_1"].time > 0.15f && base.gameObject.GetComponent<Animation> () ["quan_zuhe2_1"].time < 0.25f) || (base.gameObject.GetComponent<Animation> () ["quan_zuhe2_1"].time > 0.3f && base.gameObject.GetComponent<Animation> () ["quan_zuhe2_1"].time < 0.4f) || (base.gameObject.GetComponent<Animation> () ["quan_zuhe2_1"].time > 0.45f && base.gameObject.GetComponent<Animation> () ["quan_zuhe2_1"].time < 0.55f)) {
			wuqi.GetComponent<BoxCollider> ().enabled = true;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (2.98f, 1.8f, 1.5f) * 1.18f;
        } else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 1f, 1f);
        }
	}

	/// <summary>
	/// Middle step of the second combo. It mirrors quan_zuhe2_1 with slightly faster movement and
	/// hit windows shifted to 0.18, 0.35 and 0.55.
	/// </summary>
	private void quan_zuhe2_2 () {
		base.gameObject.GetComponent<Animation> ().CrossFade ("quan_zuhe2_2", 0.1f);
		if (base.gameObject.GetComponent<Animation> () ["quan_zuhe2_2"].time < 0.15f) {
			base.GetComponent<FjAnimation> ().zhuan ();
		}
		base.gameObject.GetComponent<Animation> () ["quan_zuhe2_2"].speed = 0.8f * zhuangtai.shijianzanting;
		if (base.gameObject.GetComponent<Animation> () ["quan_zuhe2_2"].time > 0.2f && base.gameObject.GetComponent<Animation> () ["quan_zuhe2_2"].time < 0.6f) {
			base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 1.68f * base.gameObject.GetComponent<Animation> () ["quan_zuhe2_2"].speed;
		} else {
			base.GetComponent<FjAnimation> ().movez = 0f;
		}
		base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
		// This exit and the weapon-switch check below both use 0.65. When the switch conditions
		// hold, the check runs later in the same call and overrides the state with attackzhong1.
		if (base.gameObject.GetComponent<Animation> () ["quan_zuhe2_2"].time > 0.65f - fps.ccyanchi) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			state = FjAttack.Hero_Attack.quan_zuhe2_3;
			if (base.gameObject.GetComponent<Animation> () ["quan_zuhe2_3"].time < 0.02f) {
				base.gameObject.GetComponent<Animation> () ["quan_zuhe2_3"].time = 0.02f;
			}
		}
		if (base.gameObject.GetComponent<FjCaozuo> ().huanwuqi && base.gameObject.GetComponent<FjCaozuo> ().target && base.gameObject.GetComponent<FjCaozuo> ().target.GetComponent<PersonAnimation_nan1> () && base.gameObject.GetComponent<FjAnimation> ().target.GetComponent<PersonAnimation_nan1> ().state == PersonAnimation_nan1.Hero_State.hit && base.gameObject.GetComponent<Animation> () ["quan_zuhe2_2"].time > 0.65f) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			base.gameObject.GetComponent<FjCaozuo> ().zhonglei = 1;
			wuqinum = 1;
			state = FjAttack.Hero_Attack.attackzhong1;
		}
		if ((base.gameObject.GetComponent<Animation> () ["quan_zuhe2_2"].time > 0.18f && base.gameObject.GetComponent<Animation> () ["quan_zuhe2_2"].time < 0.28f) || (base.gameObject.GetComponent<Animation> () ["quan_zuhe2_2"].time > 0.35f && base.gameObject.GetComponent<Animation> () ["quan_zuhe2_2"].time < 0.45f) || (base.gameObject.GetComponent<Animation> () ["quan_zuhe2_2"].time > 0.55f && base.gameObject.GetComponent<Animation> () ["quan_zuhe2_2"].time < 0.65f)) {
			wuqi.GetComponent<BoxCollider> ().enabled = true;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (2.98f, 1.8f, 1.5f) * 1.18f;
        } else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 1f, 1f);
        }
	}

	/// <summary>
	/// Last step of the second combo: a fast forward burst paired with a tall hit box, then a slow
	/// drift and a return to idle.
	/// </summary>
	private void quan_zuhe2_3 () {
		base.gameObject.GetComponent<Animation> ().CrossFade ("quan_zuhe2_3", 0.1f);
		if (base.gameObject.GetComponent<Animation> () ["quan_zuhe2_3"].time < 0.15f) {
			base.GetComponent<FjAnimation> ().zhuan ();
		}
		base.gameObject.GetComponent<Animation> () ["quan_zuhe2_3"].speed = 0.8f * zhuangtai.shijianzanting;
		if (base.gameObject.GetComponent<Animation> () ["quan_zuhe2_3"].time > 0.25f && base.gameObject.GetComponent<Animation> () ["quan_zuhe2_3"].time < 0.5f) {
			// Between 0.25 and 0.5, movez is 9.5 × speed × 1.5, which at speed 0.8 and 60 frames
			// per second is about 0.19 per frame. From 0.75 to 1.15 it drops to 1.5 × speed.
			base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 9.5f * base.gameObject.GetComponent<Animation> () ["quan_zuhe2_3"].speed * 1.5f;
		} else if (base.gameObject.GetComponent<Animation> () ["quan_zuhe2_3"].time > 0.75f && base.gameObject.GetComponent<Animation> () ["quan_zuhe2_3"].time < 1.15f) {
			base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 1.5f * base.gameObject.GetComponent<Animation> () ["quan_zuhe2_3"].speed;
		} else {
			base.GetComponent<FjAnimation> ().movez = 0f;
		}
		base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation> () ["quan_zuhe2_3"].time > base.gameObject.GetComponent<Animation> () ["quan_zuhe2_3"].length - 0.1f - fps.ccyanchi) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			base.gameObject.GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.idle;
		}
		// The 2×5×2 box is the tallest in these states. It is enabled only from 0.25 to 0.4,
		// inside the fast movement phase.
		if (base.gameObject.GetComponent<Animation> () ["quan_zuhe2_3"].time > 0.25f && base.gameObject.GetComponent<Animation> () ["quan_zuhe2_3"].time < 0.4f) {
			wuqi.GetComponent<BoxCollider> ().enabled = true;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (2f, 5f, 2f);
        } else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 1f, 1f);
        }
	}

	/// <summary>
	/// Repeats the opening 0.5 seconds of its clip three times before letting it play out, then
	/// hands off to quan_zuhe5_3.
	/// </summary>
	private void quan_zuhe4 () {
		base.gameObject.GetComponent<Animation> ().CrossFade ("quan_zuhe4", 0.1f);
		if (base.gameObject.GetComponent<Animation> () ["quan_zuhe4"].time < 0.15f) {
			base.GetComponent<FjAnimation> ().zhuan ();
		}
		base.gameObject.GetComponent<Animation> () ["quan_zuhe4"].speed = 0.75f * zhuangtai.shijianzanting;
		// The 0–1.8 movement window covers every repeated pass, so movement continues through the
		// rewinds.
		if (base.gameObject.GetComponent<Animation> () ["quan_zuhe4"].time > 0f && base.gameObject.GetComponent<Animation> () ["quan_zuhe4"].time < 1.8f) {
			base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 1.5f * base.gameObject.GetComponent<Animation> () ["quan_zuhe4"].speed * 0.88f;
		} else {
			base.GetComponent<FjAnimation> ().movez = 0f;
		}
		base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
		// When entered from quan_attackzhong1, the counter starts at 0. Each time clip time passes
		// 0.5, the clip is rewound and the counter rises, first to 1 and then to 2. On the third
		// pass no rewind happens, and the clip runs until length − 0.1 − ccyanchi.
		if (base.gameObject.GetComponent<Animation> () ["quan_zuhe4"].time > 0.5f && quan_zuhe4num < 2) {
			base.gameObject.GetComponent<Animation> () ["quan_zuhe4"].time = 0f;
			quan_zuhe4num++;
		} else if (quan_zuhe4num >= 2 && base.gameObject.GetComponent<Animation> () ["quan_zuhe4"].time > base.gameObject.GetComponent<Animation> () ["quan_zuhe4"].length - 0.1f - fps.ccyanchi) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			state = FjAttack.Hero_Attack.quan_zuhe5_3;
		}
		// The weapon switch is possible only from the second pass on (counter at least 1) and only
		// after 0.4 seconds of clip time.
		if (base.gameObject.GetComponent<FjCaozuo> ().huanwuqi && base.gameObject.GetComponent<FjCaozuo> ().target && base.gameObject.GetComponent<FjCaozuo> ().target.GetComponent<PersonAnimation_nan1> () && base.gameObject.GetComponent<FjAnimation> ().target.GetComponent<PersonAnimation_nan1> ().state == PersonAnimation_nan1.Hero_State.hit && base.gameObject.GetComponent<Animation> () ["quan_zuhe4"].time > 0.4f && quan_zuhe4num >= 1) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			base.gameObject.GetComponent<FjCaozuo> ().zhonglei = 1;
			wuqinum = 1;
			state = FjAttack.Hero_Attack.attackzhong1;
		}
		// All three windows fall within the first 0.52 seconds, so each pass can hit up to three
		// times. On the first two passes, the rewind at 0.5 cuts the last window short.
		if ((base.gameObject.GetComponent<Animation> () ["quan_zuhe4"].time > 0.08f && base.gameObject.GetComponent<Animation> () ["quan_zuhe4"].time < 0.18f) || (base.gameObject.GetComponent<Animation> () ["quan_zuhe4"].time > 0.25f && base.gameObject.GetComponent<Animation> () ["quan_zuhe4"].time < 0.35f) || (base.gameObject.GetComponent<Animation> () ["quan_zuhe4"].time > 0.42f && base.gameObject.GetComponent<Animation> () ["quan_zuhe4"].time < 0.52f)) {
			wuqi.GetComponent<BoxCollider> ().enabled = true;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (2.5f, 1.8f, 1.5f);
        } else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 1f, 1f);
        }
	}

	/// <summary>
	/// Finisher after quan_zuhe4: a short step, then a distance-dependent dash with a hit window.
	/// Afterwards it restarts at quan_attack1 when zhuangtai.hard is 6 and goes idle otherwise.
	/// </summary>
	private void quan_zuhe5_3 () {
		base.gameObject.GetComponent<Animation> ().CrossFade ("quan_zuhe5_3", 0.1f);
		if (base.gameObject.GetComponent<Animation> () ["quan_zuhe5_3"].time < 0.15f) {
			base.GetComponent<FjAnimation> ().zhuan ();
		}
		base.gameObject.GetComponent<Animation> () ["quan_zuhe5_3"].speed = 0.7f * zhuangtai.shijianzanting;
		// Movement has three phases: 5.5 × speed from 0 to 0.09, a dash from 0.13 to 0.21, and no
		// movement otherwise, including the 0.09–0.13 gap.
		if (base.gameObject.GetComponent<Animation> () ["quan_zuhe5_3"].time > 0f && base.gameObject.GetComponent<Animation> () ["quan_zuhe5_3"].time < 0.09f) {
			base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 5.5f * base.gameObject.GetComponent<Animation> () ["quan_zuhe5_3"].speed;
		}else if (base.gameObject.GetComponent<Animation> () ["quan_zuhe5_3"].time > 0.13f && base.gameObject.GetComponent<Animation> () ["quan_zuhe5_3"].time < 0.21f) {
			if (base.gameObject.GetComponent<FjAnimation> ().target) {
				// 2.4964 is 1.58 squared, so a target farther than 1.58 units gets the 35.5 × 1.3
				// dash and a nearer or missing target gets the 15.5 × 1.3 one. At speed 0.7 and 60
				// frames per second, that is about 0.54 versus 0.24 per frame.
				if ((base.gameObject.transform.position - base.gameObject.GetComponent<FjAnimation> ().target.position).sqrMagnitude > 2.4964f) {
					base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 35.5f * base.gameObject.GetComponent<Animation> () ["quan_zuhe5_3"].speed * 1.3f;
				} else {
					base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 15.5f * base.gameObject.GetComponent<Animation> () ["quan_zuhe5_3"].speed * 1.3f;
				}
			} else {
				base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 15.5f * base.gameObject.GetComponent<Animation> () ["quan_zuhe5_3"].speed * 1.3f;
			}
		} else {
			base.GetComponent<FjAnimation> ().movez = 0f;
		}
		base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
		// This state leaves 0.5 seconds before the clip ends, earlier than the 0.1 margin used by
		// the other finishers.
		if (base.gameObject.GetComponent<Animation> () ["quan_zuhe5_3"].time > base.gameObject.GetComponent<Animation> () ["quan_zuhe5_3"].length - 0.5f - fps.ccyanchi) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			if (zhuangtai.hard == 6) {
				state = FjAttack.Hero_Attack.quan_attack1;
			} else {
				base.gameObject.GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.idle;
			}
		}
		if (base.gameObject.GetComponent<Animation> () ["quan_zuhe5_3"].time > 0.12f && base.gameObject.GetComponent<Animation> () ["quan_zuhe5_3"].time < 0.28f) {
			wuqi.GetComponent<BoxCollider> ().enabled = true;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (2.8f, 1.98f, 1.8f);
        } else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 1f, 1f);
        }
	}

	/// <summary>
	/// Dodge state: it steps backward for the first 0.1 seconds (negative movez), pauses, moves
	/// forward from 0.33 to 0.5, and returns to idle 0.35 seconds before the clip ends. It never
	/// enables the wuqi collider and only disables it on exit.
	/// </summary>
	private void quan_shanbi () {
		base.gameObject.GetComponent<Animation> ().CrossFade ("quan_shanbi", 0.1f);
		if (base.gameObject.GetComponent<Animation> () ["quan_shanbi"].time < 0.15f) {
			base.GetComponent<FjAnimation> ().zhuan ();
		}
		base.gameObject.GetComponent<Animation> () ["quan_shanbi"].speed = 0.9f * zhuangtai.shijianzanting;
		if (base.gameObject.GetComponent<Animation> () ["quan_shanbi"].time > 0f && base.gameObject.GetComponent<Animation> () ["quan_shanbi"].time < 0.1f) {
			base.GetComponent<FjAnimation> ().movez = -Time.deltaTime * 3.5f * base.gameObject.GetComponent<Animation> () ["quan_shanbi"].speed;
		} else if (base.gameObject.GetComponent<Animation> () ["quan_shanbi"].time > 0.33f && base.gameObject.GetComponent<Animation> () ["quan_shanbi"].time < 0.5f) {
			base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 2.5f * base.gameObject.GetComponent<Animation> () ["quan_shanbi"].speed;
		} else {
			base.GetComponent<FjAnimation> ().movez = 0f;
		}
		base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation> () ["quan_shanbi"].time > base.gameObject.GetComponent<Animation> () ["quan_shanbi"].length - 0.35f - fps.ccyanchi) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			base.gameObject.GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.idle;
		}
	}
}
