/*
 * Per-frame step methods for a set of attack moves on this partial MonoBehaviour, each tied to one
 * clip of the legacy Animation component. Each method cross-fades to its clip and sets the clip's
 * speed. It then reads the clip's current time to choose vertical and forward steps (movey and
 * movez, scaled by Time.deltaTime) on a PersonAnimation_nv1 or PersonAnimation component. Several
 * methods also size and toggle the BoxCollider on wuqi, and all release attackLock and
 * attackLockjn past set times. A move ends by writing state, usually back to Hero_Attack.attack0
 * with a new Hero_State on the animation component, either near the clip's end (shifted by
 * fps.ccyanchi) or when the CharacterController reports grounded. kongqishou1 and kongshangtiao
 * also share the static dazhong flag and the dazhongtime field to slow their clip briefly.
 */
using UnityEngine;
public partial class PersonAttack_nv1 : MonoBehaviour {
	/// <summary>
	/// Steps kongzhonghuali_2 at speed 1.4: a rising, backward arc for the first 0.45 s of clip
	/// time, a steep dive from 0.45 to 0.7 s while the weapon collider is live, then a slower fall
	/// until shortly before the end. Both locks are set true at the top of every call, so after a
	/// call each is false only while clip time is past its threshold (1.0 s for attackLock, 0.8 s
	/// for attackLockjn).
	/// </summary>
	private void konghuali1_2()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		// CrossFade is repeated on every call, and every check below reads the clip's time afresh,
		// so the branch taken changes as the clip advances between frames.
		base.gameObject.GetComponent<Animation> ().CrossFade ("kongzhonghuali_2", 0.2f);
		base.gameObject.GetComponent<Animation> () ["kongzhonghuali_2"].speed = 1.4f;
		// lookat runs on each call during the first 0.3 s of clip time and is no longer called
		// from here after that.
		if (base.gameObject.GetComponent<Animation> () ["kongzhonghuali_2"].time < 0.3f) {
			this.lookat ();
		}
		// Each range writes a per-frame step by multiplying a rate by Time.deltaTime; at 60 fps
		// (deltaTime about 0.0167) this first range gives movey about 0.05 and movez about -0.067
		// per frame.
		if (base.gameObject.GetComponent<Animation> () ["kongzhonghuali_2"].time > 0f && base.gameObject.GetComponent<Animation> () ["kongzhonghuali_2"].time < 0.2f) {
			base.GetComponent<PersonAnimation_nv1> ().movey = Time.deltaTime * 3f;
			base.GetComponent<PersonAnimation_nv1> ().movez = -Time.deltaTime * 4f;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhonghuali_2"].time > 0.2f && base.gameObject.GetComponent<Animation> () ["kongzhonghuali_2"].time < 0.35f) {
			base.GetComponent<PersonAnimation_nv1> ().movey = Time.deltaTime * 5f;
			base.GetComponent<PersonAnimation_nv1> ().movez = -Time.deltaTime * 2f;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhonghuali_2"].time > 0.35f && base.gameObject.GetComponent<Animation> () ["kongzhonghuali_2"].time < 0.45f) {
			base.GetComponent<PersonAnimation_nv1> ().movey = Time.deltaTime * 8f;
			base.GetComponent<PersonAnimation_nv1> ().movez = -Time.deltaTime * 1f;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhonghuali_2"].time > 0.45f && base.gameObject.GetComponent<Animation> () ["kongzhonghuali_2"].time < 0.7f) {
			// A rate of 20 on both axes is the largest in this chain; at 0.0167 s per frame it
			// gives about 0.33 down on movey and 0.33 on movez each frame.
			base.GetComponent<PersonAnimation_nv1> ().movey = -Time.deltaTime * 20f;
			base.GetComponent<PersonAnimation_nv1> ().movez = Time.deltaTime * 20f;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhonghuali_2"].time < base.gameObject.GetComponent<Animation> () ["kongzhonghuali_2"].length - 0.1f - fps.ccyanchi - 0.1f) {
			base.GetComponent<PersonAnimation_nv1> ().movey = -Time.deltaTime * 12f;
			base.GetComponent<PersonAnimation_nv1> ().movez = 0f;
		} else {
			base.GetComponent<PersonAnimation_nv1> ().movey = 0f;
			base.GetComponent<PersonAnimation_nv1> ().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhonghuali_2"].time > base.gameObject.GetComponent<Animation> () ["kongzhonghuali_2"].length - 0.1f - fps.ccyanchi) {
			this.state = PersonAttack_nv1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nv1> ().state = PersonAnimation_nv1.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhonghuali_2"].time > 1f) {
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhonghuali_2"].time > 0.8f) {
			this.attackLockjn = false;
		}
		// This check comes after the end-of-clip check, so when both hold in one call the
		// animation state ends as jumpluodi rather than jumpdaiji.
		if (base.GetComponent<CharacterController> ().isGrounded) {
			this.state = PersonAttack_nv1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nv1> ().state = PersonAnimation_nv1.Hero_State.jumpluodi;
		}
		// The box is enlarged to 2 on each axis only inside the dive window and only when PKboss
		// is false; outside the window it is disabled and set back to 1 on each axis.
		if (base.gameObject.GetComponent<Animation> () ["kongzhonghuali_2"].time > 0.45f && base.gameObject.GetComponent<Animation> () ["kongzhonghuali_2"].time < 0.7f) {
			this.wuqi.GetComponent<BoxCollider> ().enabled = true;
			if (!this.PKboss) {
				this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (2f, 2f, 2f);
			} else {
				this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
			}
		} else {
			this.wuqi.GetComponent<BoxCollider> ().enabled = false;
			this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
		}
	}
	/// <summary>
	/// Steps kongzhonghuali2 at speed 1.1 with a slow drift on movez from 0.4 to 1.45 s, a short
	/// burst from 1.6 to 1.85 s, and two easing ranges up to 2.35 s. Between 1.45 and 1.6 s, and
	/// outside all ranges, the else branch zeroes both steps.
	/// </summary>
	private void konghuali2()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation> ().CrossFade ("kongzhonghuali2", 0.2f);
		base.gameObject.GetComponent<Animation> () ["kongzhonghuali2"].speed = 1.1f;
		if (base.gameObject.GetComponent<Animation> () ["kongzhonghuali2"].time < 0.2f) {
			this.lookat ();
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhonghuali2"].time > 0.4f && base.gameObject.GetComponent<Animation> () ["kongzhonghuali2"].time < 1.45f) {
			base.GetComponent<PersonAnimation_nv1> ().movey = -Time.deltaTime * 0.5f;
			base.GetComponent<PersonAnimation_nv1> ().movez = Time.deltaTime * 3f;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhonghuali2"].time > 1.6f && base.gameObject.GetComponent<Animation> () ["kongzhonghuali2"].time < 1.85f) {
			base.GetComponent<PersonAnimation_nv1> ().movey = Time.deltaTime * 1f;
			// 175 * 0.2 is a rate of 35, so at 0.02 s per frame movez is 0.7 per frame, against
			// 0.06 during the earlier drift.
			base.GetComponent<PersonAnimation_nv1> ().movez = Time.deltaTime * 175f * 0.2f;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhonghuali2"].time > 1.85f && base.gameObject.GetComponent<Animation> () ["kongzhonghuali2"].time < 2.05f) {
			base.GetComponent<PersonAnimation_nv1> ().movez = Time.deltaTime * 10f * 0.2f;
			base.GetComponent<PersonAnimation_nv1> ().movey = -Time.deltaTime * 1f;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhonghuali2"].time > 2.05f && base.gameObject.GetComponent<Animation> () ["kongzhonghuali2"].time < 2.35f) {
			base.GetComponent<PersonAnimation_nv1> ().movez = Time.deltaTime * 5f * 0.2f;
			base.GetComponent<PersonAnimation_nv1> ().movey = -Time.deltaTime * 2f;
		} else {
			base.GetComponent<PersonAnimation_nv1> ().movey = 0f;
			base.GetComponent<PersonAnimation_nv1> ().movez = 0f;
		}
		// On the exit call movey is overwritten after the range chain with a fall of 5 per second,
		// so the handoff to jumpdaiji carries downward motion whatever the chain chose.
		if (base.gameObject.GetComponent<Animation> () ["kongzhonghuali2"].time > base.gameObject.GetComponent<Animation> () ["kongzhonghuali2"].length - 0.1f - fps.ccyanchi) {
			base.GetComponent<PersonAnimation_nv1> ().movey = -Time.deltaTime * 5f;
			this.state = PersonAttack_nv1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nv1> ().state = PersonAnimation_nv1.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhonghuali2"].time > 1.2f) {
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhonghuali2"].time > 1f) {
			this.attackLockjn = false;
		}
		if (base.GetComponent<CharacterController> ().isGrounded) {
		}
		// The hitbox has two windows, 0.4 to 1.45 s and 1.65 to 1.85 s; from 1.6 to 1.65 s the
		// burst step is applied while the collider is still off.
		if ((base.gameObject.GetComponent<Animation> () ["kongzhonghuali2"].time > 0.4f && base.gameObject.GetComponent<Animation> () ["kongzhonghuali2"].time < 1.45f) || (base.gameObject.GetComponent<Animation> () ["kongzhonghuali2"].time > 1.65f && base.gameObject.GetComponent<Animation> () ["kongzhonghuali2"].time < 1.85f)) {
			this.wuqi.GetComponent<BoxCollider> ().enabled = true;
			if (!this.PKboss) {
				this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (3f, 3f, 5f);
			} else {
				// With PKboss set the box is 2 by 0.5 by 0.5 instead of 3 by 3 by 5.
				this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (2f, 0.5f, 0.5f);
			}
		} else {
			this.wuqi.GetComponent<BoxCollider> ().enabled = false;
			this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
		}
	}
	/// <summary>
	/// Steps kongzhonghualijineng_3 at speed 1.3, but reads and writes the PersonAnimation
	/// component rather than PersonAnimation_nv1 for movement and state, and calls its zhuan method
	/// instead of lookat for the first 0.3 s. It does not touch the weapon collider, so the
	/// collider keeps whatever enabled state and size it had.
	/// </summary>
	private void konghuali3()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation> ().CrossFade ("kongzhonghualijineng_3", 0.2f);
		base.gameObject.GetComponent<Animation> () ["kongzhonghualijineng_3"].speed = 1.3f;
		if (base.gameObject.GetComponent<Animation> () ["kongzhonghualijineng_3"].time < 0.3f) {
			base.GetComponent<PersonAnimation> ().zhuan ();
			if (!Input.GetKey (KeyCode.LeftShift) && this.state == PersonAttack_nv1.Hero_Attack.attack2) {
			}
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhonghualijineng_3"].time > 0.4f && base.gameObject.GetComponent<Animation> () ["kongzhonghualijineng_3"].time < 1.45f) {
			base.GetComponent<PersonAnimation> ().movey = -Time.deltaTime * 2f;
			base.GetComponent<PersonAnimation> ().movez = Time.deltaTime * 3f;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhonghualijineng_3"].time > 1.6f && base.gameObject.GetComponent<Animation> () ["kongzhonghualijineng_3"].time < 1.85f) {
			base.GetComponent<PersonAnimation> ().movez = Time.deltaTime * 25f * 0.2f;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhonghualijineng_3"].time > 1.85f && base.gameObject.GetComponent<Animation> () ["kongzhonghualijineng_3"].time < 2.05f) {
			base.GetComponent<PersonAnimation> ().movez = Time.deltaTime * 10f * 0.2f;
			base.GetComponent<PersonAnimation> ().movey = -Time.deltaTime * 1f;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhonghualijineng_3"].time > 2.05f && base.gameObject.GetComponent<Animation> () ["kongzhonghualijineng_3"].time < 2.4f) {
			base.GetComponent<PersonAnimation> ().movez = Time.deltaTime * 5f * 0.2f;
			base.GetComponent<PersonAnimation> ().movey = -Time.deltaTime * 2f;
		} else {
			base.GetComponent<PersonAnimation> ().movey = 0f;
			base.GetComponent<PersonAnimation> ().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhonghualijineng_3"].time > base.gameObject.GetComponent<Animation> () ["kongzhonghualijineng_3"].length - 0.1f - fps.ccyanchi) {
			this.state = PersonAttack_nv1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation> ().state = PersonAnimation.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhonghualijineng_3"].time > 1.2f) {
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhonghualijineng_3"].time > 1f) {
			this.attackLockjn = false;
		}
		if (base.GetComponent<CharacterController> ().isGrounded) {
			this.state = PersonAttack_nv1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation> ().state = PersonAnimation.Hero_State.jumpluodi;
		}
	}
	/// <summary>
	/// Steps kongzhongqishou_1 at speed 1.4: a lunge toward PersonAnimation.target in the first 0.2
	/// s when the target is more than 1 unit away, a slow descent to 1.45 s, and five short hitbox
	/// windows between 0.1 and 1.3 s.
	/// </summary>
	private void kongqishou1()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation> ().CrossFade ("kongzhongqishou_1", 0.2f);
		base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].speed = 1.4f;
		if (base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].time < 0.2f) {
			this.lookat ();
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].time < 0.2f) {
			// SqrMagnitude skips the square root, and against 1 the test means a distance over 1
			// unit; within 1 unit the lunge is skipped and movey and movez keep their earlier
			// values.
			if (Vector3.SqrMagnitude (base.gameObject.transform.position - base.GetComponent<PersonAnimation> ().target.position) > 1f) {
				base.GetComponent<PersonAnimation> ().movez = Time.deltaTime * 30f;
				base.GetComponent<PersonAnimation> ().movey = Time.deltaTime * 10f;
			}
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].time > 0.2f && base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].time < 1.45f) {
			base.GetComponent<PersonAnimation> ().movey = -Time.deltaTime * 2f;
			base.GetComponent<PersonAnimation> ().movez = Time.deltaTime * 1f;
		} else {
			base.GetComponent<PersonAnimation> ().movey = 0f;
			base.GetComponent<PersonAnimation> ().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].time > base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].length - 0.1f - fps.ccyanchi) {
			this.state = PersonAttack_nv1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation> ().state = PersonAnimation.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].time > 1.7f) {
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].time > 1.5f) {
			this.attackLockjn = false;
		}
		if (base.GetComponent<CharacterController> ().isGrounded) {
			// Landing disables the collider here, but the window checks below run later in the
			// same call and enable it again if the clip time is inside a window.
			this.wuqi.GetComponent<BoxCollider> ().enabled = false;
			this.state = PersonAttack_nv1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation> ().state = PersonAnimation.Hero_State.jumpluodi;
		}
		// The windows 0.1 to 0.2, 0.3 to 0.4, 0.6 to 0.7, 0.8 to 0.9 and 1.0 to 1.3 s each switch
		// the collider on, and it is off in every gap between them.
		if (base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].time > 0.1f && base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].time < 0.2f) {
			this.wuqi.GetComponent<BoxCollider> ().enabled = true;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].time > 0.3f && base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].time < 0.4f) {
			this.wuqi.GetComponent<BoxCollider> ().enabled = true;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].time > 0.6f && base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].time < 0.7f) {
			this.wuqi.GetComponent<BoxCollider> ().enabled = true;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].time > 0.8f && base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].time < 0.9f) {
			this.wuqi.GetComponent<BoxCollider> ().enabled = true;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].time > 1f && base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].time < 1.3f) {
			this.wuqi.GetComponent<BoxCollider> ().enabled = true;
		} else {
			this.wuqi.GetComponent<BoxCollider> ().enabled = false;
		}
		// The size is written on every call, whether or not the collider is enabled.
		if (!this.PKboss) {
			this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (2f, 0.5f, 0.5f);
		} else {
			this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 0.1f, 0.1f);
		}
		// While the static dazhong flag is set, speed drops to 0.1, overriding the 1.4 set above
		// for this call, and dazhongtime grows by 1.8 times deltaTime; it passes 0.25 after about
		// 0.14 s (roughly 9 frames at 60 fps), then the flag is cleared, speed restored and the
		// timer reset.
		if (PersonAttack_nv1.dazhong) {
			base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].speed = 0.1f;
			this.dazhongtime += Time.deltaTime * 1.8f;
		}
		if (this.dazhongtime > 0.25f) {
			PersonAttack_nv1.dazhong = false;
			base.gameObject.GetComponent<Animation> () ["kongzhongqishou_1"].speed = 1.4f;
			this.dazhongtime = 0f;
		}
	}
	/// <summary>
	/// Steps kongzhongshangtiao at speed 1.2: rises with a forward step from 0.3 to 0.7 s, falls
	/// from 0.7 to 3 s, and arms the hitbox only from 0.36 to 0.52 s. Its exit comes 0.3 s plus
	/// fps.ccyanchi before the clip end, earlier than the 0.1 s margin of the other clip-based
	/// exits here.
	/// </summary>
	private void kongshangtiao()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation> ().CrossFade ("kongzhongshangtiao", 0.2f);
		base.gameObject.GetComponent<Animation> () ["kongzhongshangtiao"].speed = 1.2f;
		if (base.gameObject.GetComponent<Animation> () ["kongzhongshangtiao"].time < 0.2f) {
			this.lookat ();
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhongshangtiao"].time > 0.3f && base.gameObject.GetComponent<Animation> () ["kongzhongshangtiao"].time < 0.7f) {
			base.GetComponent<PersonAnimation_nv1> ().movey = Time.deltaTime * 8f;
			base.GetComponent<PersonAnimation_nv1> ().movez = Time.deltaTime * 4f;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhongshangtiao"].time > 0.7f && base.gameObject.GetComponent<Animation> () ["kongzhongshangtiao"].time < 3f) {
			base.GetComponent<PersonAnimation_nv1> ().movey = -Time.deltaTime * 4f;
			base.GetComponent<PersonAnimation_nv1> ().movez = 0f;
		} else {
			base.GetComponent<PersonAnimation_nv1> ().movey = 0f;
			base.GetComponent<PersonAnimation_nv1> ().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhongshangtiao"].time > base.gameObject.GetComponent<Animation> () ["kongzhongshangtiao"].length - 0.3f - fps.ccyanchi) {
			this.state = PersonAttack_nv1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nv1> ().state = PersonAnimation_nv1.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhongshangtiao"].time > 0.8f) {
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhongshangtiao"].time > 0.6f) {
			this.attackLockjn = false;
		}
		if (base.GetComponent<CharacterController> ().isGrounded) {
			this.state = PersonAttack_nv1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nv1> ().state = PersonAnimation_nv1.Hero_State.jumpluodi;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhongshangtiao"].time > 0.36f && base.gameObject.GetComponent<Animation> () ["kongzhongshangtiao"].time < 0.52f) {
			this.wuqi.GetComponent<BoxCollider> ().enabled = true;
			if (!this.PKboss) {
				this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (3f, 2f, 4f);
			} else {
				this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (3f, 0.1f, 0.1f);
			}
		} else {
			this.wuqi.GetComponent<BoxCollider> ().enabled = false;
			this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
		}
		// The slowdown applies only while this object's caozuo_nv1 component is enabled; its
		// threshold of 0.3 gives about 0.17 s (0.3 / 1.8) of speed 0.1 before speed returns to
		// 1.2.
		if (base.gameObject.GetComponent<caozuo_nv1> ().enabled) {
			if (PersonAttack_nv1.dazhong) {
				base.gameObject.GetComponent<Animation> () ["kongzhongshangtiao"].speed = 0.1f;
				this.dazhongtime += Time.deltaTime * 1.8f;
			}
			if (this.dazhongtime > 0.3f) {
				PersonAttack_nv1.dazhong = false;
				base.gameObject.GetComponent<Animation> () ["kongzhongshangtiao"].speed = 1.2f;
				this.dazhongtime = 0f;
			}
		}
	}
	/// <summary>
	/// Steps the first stage of a two-stage move on clip kongzhongxiapi_1 at speed 0.7: a small
	/// rise for 0.4 s, then a fall of 8 per second until 0.1 s plus fps.ccyanchi before the end. At
	/// that point it switches to Hero_Attack.kongxiapi_2 without changing the animation component's
	/// state, and it neither checks the ground nor touches the collider.
	/// </summary>
	private void kongxiapi()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation> ().CrossFade ("kongzhongxiapi_1", 0.2f);
		base.gameObject.GetComponent<Animation> () ["kongzhongxiapi_1"].speed = 0.7f;
		if (base.gameObject.GetComponent<Animation> () ["kongzhongxiapi_1"].time < 0.1f) {
			this.lookat ();
		}
		// The fall range ends at the same bound as the exit check, so the zeroing else branch is
		// reached only at clip time 0, at exactly 0.4, or from the exit bound on.
		if (base.gameObject.GetComponent<Animation> () ["kongzhongxiapi_1"].time > 0f && base.gameObject.GetComponent<Animation> () ["kongzhongxiapi_1"].time < 0.4f) {
			base.GetComponent<PersonAnimation_nv1> ().movey = Time.deltaTime * 4f;
			base.GetComponent<PersonAnimation_nv1> ().movez = Time.deltaTime * 1f;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhongxiapi_1"].time > 0.4f && base.gameObject.GetComponent<Animation> () ["kongzhongxiapi_1"].time < base.gameObject.GetComponent<Animation> () ["kongzhongxiapi_1"].length - 0.1f - fps.ccyanchi) {
			base.GetComponent<PersonAnimation_nv1> ().movey = -Time.deltaTime * 8f;
			base.GetComponent<PersonAnimation_nv1> ().movez = 0f;
		} else {
			base.GetComponent<PersonAnimation_nv1> ().movey = 0f;
			base.GetComponent<PersonAnimation_nv1> ().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhongxiapi_1"].time > base.gameObject.GetComponent<Animation> () ["kongzhongxiapi_1"].length - 0.1f - fps.ccyanchi) {
			this.state = PersonAttack_nv1.Hero_Attack.kongxiapi_2;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhongxiapi_1"].time > 0.8f) {
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhongxiapi_1"].time > 0.6f) {
			this.attackLockjn = false;
		}
	}
	/// <summary>
	/// Runs until the CharacterController reports grounded, with no clip-time checks at all; its
	/// 0.5 s cross-fade is longer than the 0.2 s every other move here uses.
	/// </summary>
	private void kongxiapi2()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation> ().CrossFade ("kongzhongxiapi_2", 0.5f);
		base.gameObject.GetComponent<Animation> () ["kongzhongxiapi_2"].speed = 1f;
		// A rate of 118 gives a drop of about 1.97 per frame at 60 fps, far steeper than any other
		// step here.
		base.GetComponent<PersonAnimation_nv1> ().movey = -Time.deltaTime * 118f;
		base.GetComponent<PersonAnimation_nv1> ().movez = 0f;
		// Landing is the only exit: it clears both locks directly, since no time threshold in this
		// method would, and sets the xiapiluodi animation state.
		if (base.GetComponent<CharacterController> ().isGrounded) {
			base.GetComponent<PersonAnimation_nv1> ().movey = 0f;
			this.attackLock = false;
			this.attackLockjn = false;
			this.state = PersonAttack_nv1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nv1> ().state = PersonAnimation_nv1.Hero_State.xiapiluodi;
		}
		// The collider is enabled on each call of this stage, at 6 on each axis, or 3 by 0.1 by
		// 0.1 when PKboss is set.
		this.wuqi.GetComponent<BoxCollider> ().enabled = true;
		if (!this.PKboss) {
			this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (6f, 6f, 6f);
		} else {
			this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (3f, 0.1f, 0.1f);
		}
	}
	/// <summary>
	/// Steps kongzhongyuancheng2 at speed 1.1 with a slow sink to 0.6 s, a brief rise from 0.6 to
	/// 0.9 s, another sink to 1.0 s, then a fall of 8 per second for the rest of the clip. It does
	/// not touch the weapon collider.
	/// </summary>
	private void kongyuancheng1()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation> ().CrossFade ("kongzhongyuancheng2", 0.2f);
		base.gameObject.GetComponent<Animation> () ["kongzhongyuancheng2"].speed = 1.1f;
		if (base.gameObject.GetComponent<Animation> () ["kongzhongyuancheng2"].time < 0.2f) {
			this.lookat ();
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhongyuancheng2"].time < 0.6f) {
			base.GetComponent<PersonAnimation_nv1> ().movey = -Time.deltaTime * 2f;
			base.GetComponent<PersonAnimation_nv1> ().movez = 0f;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhongyuancheng2"].time > 0.6f && base.gameObject.GetComponent<Animation> () ["kongzhongyuancheng2"].time < 0.8f) {
			// The middle ranges set only movey, so movez stays at the 0 the first range wrote on
			// earlier calls.
			base.GetComponent<PersonAnimation_nv1> ().movey = Time.deltaTime * 2f;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhongyuancheng2"].time > 0.8f && base.gameObject.GetComponent<Animation> () ["kongzhongyuancheng2"].time < 0.9f) {
			base.GetComponent<PersonAnimation_nv1> ().movey = Time.deltaTime * 2f;
		} else if (base.gameObject.GetComponent<Animation> () ["kongzhongyuancheng2"].time > 0.9f && base.gameObject.GetComponent<Animation> () ["kongzhongyuancheng2"].time < 1f) {
			base.GetComponent<PersonAnimation_nv1> ().movey = -Time.deltaTime * 2f;
		} else {
			base.GetComponent<PersonAnimation_nv1> ().movey = -Time.deltaTime * 8f;
			base.GetComponent<PersonAnimation_nv1> ().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhongyuancheng2"].time > base.gameObject.GetComponent<Animation> () ["kongzhongyuancheng2"].length - 0.1f - fps.ccyanchi) {
			this.state = PersonAttack_nv1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nv1> ().state = PersonAnimation_nv1.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhongyuancheng2"].time > 1.2f) {
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhongyuancheng2"].time > 1.1f) {
			this.attackLockjn = false;
		}
		if (base.GetComponent<CharacterController> ().isGrounded) {
		}
	}
	/// <summary>
	/// Steps kongzhongputonggongji at speed 1 with a constant sink of 2 per second and movez held
	/// at 0, calling huanyuanjiaodu on every call and keeping fazhu active only for the first 0.4 s
	/// of clip time.
	/// </summary>
	private void kongattack1()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		// The clip is cross-faded in during its first 0.2 s and then driven with Play, which in
		// the legacy Animation component stops other clips on the object rather than blending from
		// them.
		if (base.gameObject.GetComponent<Animation> () ["kongzhongputonggongji"].time < 0.2f) {
			base.gameObject.GetComponent<Animation> ().CrossFade ("kongzhongputonggongji", 0.2f);
		} else {
			base.gameObject.GetComponent<Animation> ().Play ("kongzhongputonggongji");
		}
		base.gameObject.GetComponent<Animation> () ["kongzhongputonggongji"].speed = 1f;
		if (base.gameObject.GetComponent<Animation> () ["kongzhongputonggongji"].time < 0.2f) {
			this.lookat ();
		}
		this.huanyuanjiaodu ();
		base.GetComponent<PersonAnimation_nv1> ().movey = -Time.deltaTime * 2f;
		base.GetComponent<PersonAnimation_nv1> ().movez = 0f;
		// The three end checks share one pattern with different margins; for a 1.0 s clip and
		// ccyanchi 0, attackLockjn clears past 0.75, attackLock past 0.85, and the state returns
		// to attack0 past 0.9.
		if (base.gameObject.GetComponent<Animation> () ["kongzhongputonggongji"].time > base.gameObject.GetComponent<Animation> () ["kongzhongputonggongji"].length - 0.1f - fps.ccyanchi) {
			this.state = PersonAttack_nv1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nv1> ().state = PersonAnimation_nv1.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhongputonggongji"].time > base.gameObject.GetComponent<Animation> () ["kongzhongputonggongji"].length - 0.15f - fps.ccyanchi) {
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation> () ["kongzhongputonggongji"].time > base.gameObject.GetComponent<Animation> () ["kongzhongputonggongji"].length - 0.25f - fps.ccyanchi) {
			this.attackLockjn = false;
		}
		// fazhu is set on every call, so it is active while clip time is at most 0.4 and inactive
		// after, including on the exit call.
		if (base.gameObject.GetComponent<Animation> () ["kongzhongputonggongji"].time > 0.4f) {
			this.fazhu.SetActive (false);
		} else {
			this.fazhu.SetActive (true);
		}
	}
}
