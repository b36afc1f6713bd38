/*
 * Per-frame handlers for a set of attack moves on one character; each is meant to run on every
 * frame while its move is the current attack state. Each handler cross-fades to one Animation clip
 * and reads that clip's own time to decide how far PersonAnimation_nan1 moves the body through
 * movez and movey, and when to hand control back by setting state to attack0 and the movement
 * state to idle or jumpdaiji. All but zuhe1_fangli also turn the weapon's BoxCollider on or off
 * and resize it by clip time. attackLock and attackLockjn are forced true at the start of every
 * call and cleared only once the clip nears its end, so after each call their value follows the
 * clip time. Static flags (dazhong, fanglixiazashiting) and fields such as dazhong_pz, anle_fangli
 * and hundunpd carry state across frames and between handlers.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour
{
	/// <summary>
	/// Air strike on clip kongzhong_gj2 with two hit windows; the second window's timing and box
	/// size depend on the static fanglixiazashiting. It can also hold the clip almost still for a
	/// few frames while the static dazhong flag is set.
	/// </summary>
	private void kongattackzhong1_fangli()
	{
		// Both locks are set on every call and cleared further down by time. With a clip length of
		// 2.0 and ccyanchi 0, attackLockjn clears after 0.95, attackLock after 1.5, and the state
		// returns to attack0 after 1.9.
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("kongzhong_gj2", 0.2f);
		// The pause path runs only when caozuo_nan1 is enabled, the object is named "fj" and
		// Time.timeScale is exactly 1. Otherwise the clip always plays at the normal scaled speed.
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj" && Time.timeScale == 1f)
		{
			// dazhongtime ends the pause on the call after it passes 0.1. At deltaTime 1/60 with
			// ysbs and dundao both 1, each frame adds about 0.042. The sum reaches 0.126 on the
			// third frame, so on the fourth call dazhong is cleared and the clip runs again.
			if (this.dazhongtime > 0.1f)
			{
				PersonAttack_nan1.dazhong = false;
				this.dazhongtime = 0f;
			}
			if (PersonAttack_nan1.dazhong)
			{
				// Speed 0.01 all but stops the clip, and movez is zeroed. The weapon box is
				// switched off and shrunk for as long as the pause lasts.
				base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].speed = 0.01f;
				this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 0.9f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0f;
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				// dazhong_pz stops the collider from being switched back on in the rest of the
				// current hit window once the pause ends. It is cleared only when the clip time
				// lies outside every hit window.
				this.dazhong_pz = true;
				return;
			}
		}
		// Clip speed follows zhuangtai.shijianzanting_shadan, but the movement rates below are not
		// scaled by it.
		base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].speed = 1f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].time < 0.45f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		// Movement phases: forward at 3 units per second up to 0.55, then a drop at 45 per second
		// until 1.0, then a slow downward drift. Times of exactly 0 or 0.55 fall through to the
		// last branch.
		if (base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].time < 0.55f)
		{
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0f;
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3f;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].time > 0.55f && base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].time < 1f)
		{
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 45f;
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 0f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		}
		// All three thresholds count back from the clip end and move earlier by fps.ccyanchi, so a
		// larger ccyanchi ends the move and frees both locks sooner.
		if (base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].time > base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].time > base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].length - 0.5f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].time > base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].length - 1.05f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// The first hit window (0.18–0.35, box 2×1.2×1.2) is the same in both branches; only the
		// second window changes.
		if (!PersonAttack_nan1.fanglixiazashiting)
		{
			if (base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].time > 0.18f && base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].time < 0.35f)
			{
				if (!this.dazhong_pz)
				{
					this.wuqi.GetComponent<BoxCollider>().enabled = true;
				}
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 1.2f, 1.2f);
				// Returning here keeps the box enabled and sized for the window. It skips the
				// reset at the bottom, which runs only on frames outside both windows.
				return;
			}
			if (base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].time > 0.55f && base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].time < 0.75f)
			{
				if (!this.dazhong_pz)
				{
					this.wuqi.GetComponent<BoxCollider>().enabled = true;
				}
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 2f, 3.5f);
				return;
			}
			// Outside the windows the box is disabled and set back to a unit cube. dazhong_pz is
			// cleared so the next window can switch the box on again.
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			this.dazhong_pz = false;
			return;
		}
		else
		{
			if (base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].time > 0.18f && base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].time < 0.35f)
			{
				if (!this.dazhong_pz)
				{
					this.wuqi.GetComponent<BoxCollider>().enabled = true;
				}
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 1.2f, 1.2f);
				return;
			}
			// With fanglixiazashiting set, the second window moves 0.1 later (0.65–0.85) and the
			// box grows to 5×5×8 instead of 3×2×3.5.
			if (base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].time > 0.65f && base.gameObject.GetComponent<Animation>()["kongzhong_gj2"].time < 0.85f)
			{
				if (!this.dazhong_pz)
				{
					this.wuqi.GetComponent<BoxCollider>().enabled = true;
				}
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(5f, 5f, 8f);
				return;
			}
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			this.dazhong_pz = false;
			return;
		}
	}

	/// <summary>
	/// Plays zhouyin_xueyong in place, with a steady downward movey and no forward motion. It never
	/// touches the weapon collider.
	/// </summary>
	private void zuhe1_fangli()
	{
		// This reads the clip time before the CrossFade below. The buffered follow-up state_yushe
		// is wiped on every frame while the time is under 0.6, so only a value set later than that
		// outlasts this move.
		if (base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time < 0.6f)
		{
			this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		}
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("zhouyin_xueyong", 0.2f);
		base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].speed = 1f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time < 0.45f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		if (base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.4f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.65f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
	}

	/// <summary>
	/// Multi-hit move on zhongjie_qian1 that can be extended by repeated presses. anle_fangli
	/// records how many 0.4 s bands have been earned, and the clip jumps to 3.0 once the earned
	/// band runs out. It finishes with one large hit at 3.43–3.6.
	/// </summary>
	private void zuhe2_fangli()
	{
		PersonAttack_nan1.dazhong = false;
		// While the time is under 0.3, the earned level from any earlier run of this move is reset
		// to 0.
		if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 0.3f)
		{
			this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
			this.anle_fangli = 0;
		}
		// Since this condition includes the one above, state_yushe is cleared on every frame until
		// 4.1.
		if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 4.1f)
		{
			this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		}
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("zhongjie_qian1", 0.2f);
		base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].speed = 1f * zhuangtai.shijianzanting_shadan;
		// zhuan on PersonAnimation_nan1 is called on every frame until 3.2, the same point where
		// forward movement stops.
		if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 3.2f)
		{
			base.gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 0.2f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 3.2f)
		{
			// Forward speed is multiplied by the clip speed, so movement slows along with the
			// animation when shijianzanting_shadan is below 1.
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 4.5f * base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// This first check reads only the joystick Y button. A press before 0.8 earns level 1, and
		// each further 0.4 s band up to 2.4 earns the next level. A press at or after 2.4 changes
		// nothing.
		if (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.Y_WasPressed)
		{
			if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 0.8f)
			{
				this.anle_fangli = 1;
			}
			else if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 1.2f)
			{
				this.anle_fangli = 2;
			}
			else if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 1.6f)
			{
				this.anle_fangli = 3;
			}
			else if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2f)
			{
				this.anle_fangli = 4;
			}
			else if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.4f)
			{
				this.anle_fangli = 5;
			}
		}
		// Level n keeps the clip running until 0.8 + 0.4·n, then jumps the time to 3.0. With no
		// press, the time goes from just past 0.8 to 3.0. A press at 0.5 (level 1) lets it run to
		// 1.2, and a further press at 1.0 (level 2) lets it run to 1.6. Each press must therefore
		// land inside the band before the current cutoff.
		if (this.anle_fangli == 0)
		{
			if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 0.8f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 3f)
			{
				base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time = 3f;
			}
		}
		else if (this.anle_fangli == 1)
		{
			if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 1.2f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 3f)
			{
				base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time = 3f;
			}
		}
		else if (this.anle_fangli == 2)
		{
			if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 1.6f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 3f)
			{
				base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time = 3f;
			}
		}
		else if (this.anle_fangli == 3)
		{
			if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 3f)
			{
				base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time = 3f;
			}
		}
		else if (this.anle_fangli == 4)
		{
			if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.4f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 3f)
			{
				base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time = 3f;
			}
		}
		else if (this.anle_fangli == 5 && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.8f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 3f)
		{
			base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time = 3f;
		}
		// Once past 3.0 the level is cleared, so presses during the finisher do not carry into the
		// next run.
		if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 3f)
		{
			this.anle_fangli = 0;
		}
		if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].length - 0.2f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].length - 0.6f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// Repeated hit windows from 0.3 to 2.9, each 0.1–0.2 s long with short gaps between them,
		// plus the finisher window at 3.43–3.6. How many of the early windows are reached depends
		// on the skip to 3.0 above.
		if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 0.3f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 0.5f || (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 0.6f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 0.8f || (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 0.9f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 1.1f || (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 1.2f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 1.4f || (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 1.5f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 1.7f || (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 1.8f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2f || (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.1f || (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.2f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.3f || (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.4f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.5f || (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.6f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.7f || (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.8f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.9f || base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 3.43f && base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 3.6f)))))))))))
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			// Against a boss (PKboss) every hit window uses a unit box. Otherwise the multi-hits
			// use a 3.776×4×1.18 box and the finisher a 7×17×16 box.
			if (!this.PKboss)
			{
				if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 3.43f)
				{
					this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3.7759998f, 4f, 1.18f);
				}
				else
				{
					this.wuqi.GetComponent<BoxCollider>().size = new Vector3(7f, 17f, 16f);
				}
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
		}
		// The second check also accepts the keyboard Up key. It runs after the skip logic, so a
		// level set here takes effect on the next frame. The returns only end this final if-chain.
		if ((ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.Y_WasPressed) || Input.GetKeyDown(ralretix.KeyMapping.Instance.Up))
		{
			if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 0.8f)
			{
				this.anle_fangli = 1;
				return;
			}
			if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 1.2f)
			{
				this.anle_fangli = 2;
				return;
			}
			if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 1.6f)
			{
				this.anle_fangli = 3;
				return;
			}
			if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2f)
			{
				this.anle_fangli = 4;
				return;
			}
			if (base.gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.4f)
			{
				this.anle_fangli = 5;
			}
		}
	}

	/// <summary>
	/// Heavy strike on clip zuhe3 with one hit window at 0.72–0.85. The window also turns on camera
	/// blur and a shake.
	/// </summary>
	private void zuhe3_fangli()
	{
		PersonAttack_nan1.dazhong = false;
		if (base.gameObject.GetComponent<Animation>()["zuhe3"].time < 0.55f)
		{
			this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		}
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("zuhe3", 0.2f);
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
		{
			if (this.dazhongtime > 0.1f)
			{
				PersonAttack_nan1.dazhong = false;
				this.dazhongtime = 0f;
			}
			if (PersonAttack_nan1.dazhong)
			{
				base.gameObject.GetComponent<Animation>()["zuhe3"].speed = 0.01f;
				this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 0.9f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				this.dazhong_pz = true;
				return;
			}
		}
		// Clip speed is scaled by shijianzanting_shadan, and the forward movez values below are
		// multiplied by that speed.
		base.gameObject.GetComponent<Animation>()["zuhe3"].speed = 1f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["zuhe3"].time < 0.4f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// Two forward pushes: 3.8 units per second from 0.2 to 0.7, then a slow 0.4 per second
		// creep from 1.33 to 1.8.
		if (base.gameObject.GetComponent<Animation>()["zuhe3"].time > 0.2f && base.gameObject.GetComponent<Animation>()["zuhe3"].time < 0.7f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3.8f * base.gameObject.GetComponent<Animation>()["zuhe3"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["zuhe3"].time > 1.33f && base.gameObject.GetComponent<Animation>()["zuhe3"].time < 1.8f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 0.4f * base.gameObject.GetComponent<Animation>()["zuhe3"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["zuhe3"].time > base.gameObject.GetComponent<Animation>()["zuhe3"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["zuhe3"].time > base.gameObject.GetComponent<Animation>()["zuhe3"].length - 0.4f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		// attackLockjn clears 0.95 before the end (plus ccyanchi) and attackLock 0.4 before it, so
		// these frees happen well before the hand-back at 0.1.
		if (base.gameObject.GetComponent<Animation>()["zuhe3"].time > base.gameObject.GetComponent<Animation>()["zuhe3"].length - 0.95f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// On every frame inside the window, the box is resized to 3.5×2.5×3.9 and the MouseLookcc
		// blur flag and strength are set. shoubing_shake.Shake is also called again each frame.
		if (base.gameObject.GetComponent<Animation>()["zuhe3"].time > 0.72f && base.gameObject.GetComponent<Animation>()["zuhe3"].time < 0.85f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 2.5f, 3.9f);
			MouseLookcc.mohu = true;
			MouseLookcc.mohufx = 0.03f;
			shoubing_shake.Shake(base.gameObject, 1.8f, 0.6f);
			return;
		}
		// Outside the window the box is disabled and shrunk, and dazhong_pz is cleared.
		this.wuqi.GetComponent<BoxCollider>().enabled = false;
		this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
		this.dazhong_pz = false;
	}

	/// <summary>
	/// Rising combo on clip zuhe4_1 with three short hit windows. It ends in the jumpdaiji movement
	/// state instead of idle.
	/// </summary>
	private void zuhe4_fangli()
	{
		PersonAttack_nan1.dazhong = false;
		if (base.gameObject.GetComponent<Animation>()["zuhe4_1"].time < 0.2f)
		{
			this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		}
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("zuhe4_1", 0.2f);
		base.gameObject.GetComponent<Animation>()["zuhe4_1"].speed = 1f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["zuhe4_1"].time < 0.4f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		// movey is positive here, so the body climbs at 3 units per second from 0.35 to 0.6 and at
		// 1.5 from 0.6 to 0.8.
		if (base.gameObject.GetComponent<Animation>()["zuhe4_1"].time > 0.35f && base.gameObject.GetComponent<Animation>()["zuhe4_1"].time < 0.6f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3f * base.gameObject.GetComponent<Animation>()["zuhe4_1"].speed;
			base.GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 3f;
		}
		else if (base.gameObject.GetComponent<Animation>()["zuhe4_1"].time > 0.6f && base.gameObject.GetComponent<Animation>()["zuhe4_1"].time < 0.8f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1f * base.gameObject.GetComponent<Animation>()["zuhe4_1"].speed;
			base.GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 1.5f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0f;
		}
		// The hand-back and the attackLock release share one threshold, 0.1 before the end.
		// attackLockjn frees slightly earlier, at 0.2.
		if (base.gameObject.GetComponent<Animation>()["zuhe4_1"].time > base.gameObject.GetComponent<Animation>()["zuhe4_1"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation>()["zuhe4_1"].time > base.gameObject.GetComponent<Animation>()["zuhe4_1"].length - 0.1f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["zuhe4_1"].time > base.gameObject.GetComponent<Animation>()["zuhe4_1"].length - 0.2f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// Hit windows at 0.3–0.4, 0.5–0.6 and 0.7–0.8. Unlike the other moves, these enable the
		// box without checking dazhong_pz.
		if (base.gameObject.GetComponent<Animation>()["zuhe4_1"].time > 0.3f && base.gameObject.GetComponent<Animation>()["zuhe4_1"].time < 0.4f || (base.gameObject.GetComponent<Animation>()["zuhe4_1"].time > 0.5f && base.gameObject.GetComponent<Animation>()["zuhe4_1"].time < 0.6f || base.gameObject.GetComponent<Animation>()["zuhe4_1"].time > 0.7f && base.gameObject.GetComponent<Animation>()["zuhe4_1"].time < 0.8f))
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 2.5f);
			MouseLookcc.mohu = true;
			MouseLookcc.mohufx = 0.03f;
			shoubing_shake.Shake(base.gameObject, 1.3f, 0.3f);
			return;
		}
		this.wuqi.GetComponent<BoxCollider>().enabled = false;
		this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
	}

	/// <summary>
	/// Plays zhouyin_xueyong with no hit box. Past 0.75 of the clip it switches on the hundun
	/// object, its light and two particle effects.
	/// </summary>
	private void zhouyin_baozou_fangli()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("zhouyin_xueyong", 0.2f);
		// Speed is fixed at 1, not scaled by shijianzanting_shadan, unlike zuhe1_fangli on the
		// same clip.
		base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].speed = 1f;
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		// At the very end both locks are cleared here along with the state change. The later
		// checks at 0.15 and 0.5 before the end then clear them again on earlier frames.
		if (base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			this.attackLock = false;
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.15f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.5f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > 0.75f)
		{
			// hundunpd acts as a one-shot guard. Activation and the opacity and start-time resets
			// run only while it is 0, and it is set to 1 straight away.
			if (this.hundunpd == 0)
			{
				this.hundun.SetActive(true);
				this.hundunpd = 1;
				this.hundunstarttime = -0.1f;
				this.hunduntouming = 0f;
				this.hunduntouming1 = 0f;
				this.hunduntexiao1.GetComponent<ParticleSystem>().Play();
				this.hunduntexiao2.GetComponent<ParticleSystem>().Play();
				this.hundunlight.SetActive(true);
			}
			// While the clip is past 0.75, a hundunstarttime above 1 is pulled back to 0.9.
			if (this.hundunstarttime > 1f)
			{
				this.hundunstarttime = 0.9f;
			}
		}
		// The weapon box is disabled on every frame of this move.
		this.wuqi.GetComponent<BoxCollider>().enabled = false;
	}

	/// <summary>
	/// Same layout as zhouyin_baozou_fangli, but on clip zhouyin_gaosu. The hundun effects start
	/// earlier, at 0.65, and attackLockjn frees 0.3 before the end instead of 0.5.
	/// </summary>
	private void zhouyin_zanting_fangli()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("zhouyin_gaosu", 0.2f);
		base.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].speed = 1f;
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		if (base.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time > base.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			this.attackLock = false;
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time > base.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].length - 0.15f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time > base.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].length - 0.3f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time > 0.65f)
		{
			if (this.hundunpd == 0)
			{
				this.hundun.SetActive(true);
				this.hundunpd = 1;
				this.hundunstarttime = -0.1f;
				this.hunduntouming = 0f;
				this.hunduntouming1 = 0f;
				this.hunduntexiao1.GetComponent<ParticleSystem>().Play();
				this.hunduntexiao2.GetComponent<ParticleSystem>().Play();
				this.hundunlight.SetActive(true);
			}
			// Here the start time is pulled back to 0.5 rather than 0.9 once it passes 1.
			if (this.hundunstarttime > 1f)
			{
				this.hundunstarttime = 0.5f;
			}
		}
		this.wuqi.GetComponent<BoxCollider>().enabled = false;
	}
}
