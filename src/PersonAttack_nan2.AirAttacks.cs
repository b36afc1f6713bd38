/*
 * Drives the character's airborne attack moves, one method per move, each advanced by repeated
 * calls that read its clip's playback time. From that time a method sets
 * PersonAnimation_nan2.movey and movez as Time.deltaTime-scaled steps. In several moves it also
 * enables and resizes the wuqi BoxCollider in short windows. It clears attackLock and attackLockjn
 * after forcing them true. Most moves return state to attack0 when the clip nears its length less
 * fps.ccyanchi or the CharacterController is grounded; kongxiapi instead chains to kongxiapi_2.
 * The static dazhong flag and dazhongtime counter briefly slow the clip or Time.timeScale, then
 * restore it.
 */
using UnityEngine;

public partial class PersonAttack_nan2 : MonoBehaviour
{
	/// <summary>
	/// Aerial move with no weapon collider work: it turns via zhuan() for the first 0.3 s of clip
	/// time, then steps down and forward through timed windows. Speed 1.3 makes clip time run 1.3
	/// times game time, so the 0.4–1.45 descent window lasts about 0.81 s.
	/// </summary>
	private void konghuali3()
	{
		// Both locks are forced true on every call, and only the threshold checks further down
		// clear them. So they read false only once clip time is past 1.2 (attackLock) and 1.0
		// (attackLockjn).
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("kongzhonghualijineng_3", 0.2f);
		base.gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].speed = 1.3f;
		if (base.gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time < 0.3f)
		{
			base.GetComponent<PersonAnimation_nan2>().zhuan();
		}
		// The windows use strict comparisons. A time exactly on a boundary such as 1.45, and any
		// time from 1.45 to 1.6, falls to the final branch and zeroes both steps.
		if (base.gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 0.4f && base.gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time < 1.45f)
		{
			base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 2f;
			base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 3f;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 1.6f && base.gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time < 1.85f)
		{
			base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 25f * 0.2f;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 1.85f && base.gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time < 2.05f)
		{
			base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 10f * 0.2f;
			base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 1f;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 2.05f && base.gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time < 2.4f)
		{
			base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 5f * 0.2f;
			base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 2f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan2>().movey = 0f;
			base.GetComponent<PersonAnimation_nan2>().movez = 0f;
		}
		// Ends the move slightly before the clip does: with a clip length of 2.5 and fps.ccyanchi
		// at 0, the exit fires once time passes 2.4.
		if (base.gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time > base.gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 1.2f)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 1f)
		{
			this.attackLockjn = false;
		}
		// Checked after the end-of-clip test, so a landing on the same call overrides jumpdaiji
		// with jumpluodi; both paths return state to attack0.
		if (base.GetComponent<CharacterController>().isGrounded)
		{
			this.state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpluodi;
		}
	}

	/// <summary>
	/// Aerial move that closes in on the target while early in the clip, then switches the weapon
	/// collider on in several short windows.
	/// </summary>
	private void kongqishou1()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("kongzhongqishou_1", 0.2f);
		// Speed is reset to 1.4 on every call. The dazhong block below lowers it afterwards, so
		// while dazhong is set the last write in the call is 0.1.
		base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].speed = 1.4f;
		if (base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].time < 0.2f)
		{
			this.lookat();
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].time < 0.2f)
		{
			// Only closes in while the squared distance to PersonAnimation_nan2.target exceeds 1,
			// that is while farther than 1 unit, so the push stops at close range.
			if (Vector3.SqrMagnitude(base.gameObject.transform.position - base.GetComponent<PersonAnimation_nan2>().target.position) > 1f)
			{
				base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 30f;
				base.GetComponent<PersonAnimation_nan2>().movey = Time.deltaTime * 10f;
			}
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].time > 0.2f && base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].time < 1.45f)
		{
			base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 2f;
			base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 1f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan2>().movey = 0f;
			base.GetComponent<PersonAnimation_nan2>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].time > base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].time > 1.7f)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].time > 1.5f)
		{
			this.attackLockjn = false;
		}
		// Landing disables the collider, but the timed window chain below runs afterwards in the
		// same call and sets the collider's final enabled state from clip time.
		if (base.GetComponent<CharacterController>().isGrounded)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpluodi;
		}
		// Five separate windows enable the weapon box (0.1–0.2, 0.3–0.4, 0.6–0.7, 0.8–0.9,
		// 1.0–1.3), and it is disabled between them, so the box turns on and off five times in one
		// pass of the clip.
		if (base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].time > 0.1f && base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].time < 0.2f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].time > 0.3f && base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].time < 0.4f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].time > 0.6f && base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].time < 0.7f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].time > 0.8f && base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].time < 0.9f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].time > 1f && base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].time < 1.3f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
		}
		// Box size is rewritten on each call whether or not the box is enabled: 2×0.5×0.5
		// normally, 1×0.1×0.1 when PKboss is set.
		if (!this.PKboss)
		{
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 0.5f, 0.5f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 0.1f, 0.1f);
		}
		// While the static dazhong flag is set, the clip nearly stops (speed 0.1) and dazhongtime
		// grows by 1.8 times the frame's deltaTime; here the condition is dazhong alone.
		if (PersonAttack_nan2.dazhong)
		{
			base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].speed = 0.1f;
			this.dazhongtime += Time.deltaTime * 1.8f;
		}
		// Checked outside the dazhong block. At 60 frames per second each call adds about 0.03, so
		// after 9 calls the counter passes 0.25. Then dazhong is cleared, speed goes back to 1.4
		// and the counter restarts at 0.
		if (this.dazhongtime > 0.25f)
		{
			PersonAttack_nan2.dazhong = false;
			base.gameObject.GetComponent<Animation>()["kongzhongqishou_1"].speed = 1.4f;
			this.dazhongtime = 0f;
		}
	}

	/// <summary>
	/// Aerial rising move: it turns via zhuan() for the first 0.3 s, rises and moves forward
	/// between 0.3 and 0.7, then sinks at 4×deltaTime per call until 3.0.
	/// </summary>
	private void kongshangtiao()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("kongzhongshangtiao", 0.2f);
		base.gameObject.GetComponent<Animation>()["kongzhongshangtiao"].speed = 1.4f;
		if (base.gameObject.GetComponent<Animation>()["kongzhongshangtiao"].time < 0.3f)
		{
			base.GetComponent<PersonAnimation_nan2>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongshangtiao"].time > 0.3f && base.gameObject.GetComponent<Animation>()["kongzhongshangtiao"].time < 0.7f)
		{
			base.GetComponent<PersonAnimation_nan2>().movey = Time.deltaTime * 8f;
			base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 4f;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhongshangtiao"].time > 0.7f && base.gameObject.GetComponent<Animation>()["kongzhongshangtiao"].time < 3f)
		{
			base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 4f;
			base.GetComponent<PersonAnimation_nan2>().movez = 0f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan2>().movey = 0f;
			base.GetComponent<PersonAnimation_nan2>().movez = 0f;
		}
		// Exits with a wider margin than the other moves, 0.3 plus fps.ccyanchi before the clip's
		// length.
		if (base.gameObject.GetComponent<Animation>()["kongzhongshangtiao"].time > base.gameObject.GetComponent<Animation>()["kongzhongshangtiao"].length - 0.3f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongshangtiao"].time > 0.8f)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongshangtiao"].time > 0.6f)
		{
			this.attackLockjn = false;
		}
		if (base.GetComponent<CharacterController>().isGrounded)
		{
			this.state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpluodi;
		}
		// The weapon box is live only between 0.36 and 0.65. Outside that window it is disabled
		// and set back to 2×0.5×0.5, so its size is restored before the next window opens.
		if (base.gameObject.GetComponent<Animation>()["kongzhongshangtiao"].time > 0.36f && base.gameObject.GetComponent<Animation>()["kongzhongshangtiao"].time < 0.65f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 2f, 2f);
			}
			else
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 0.1f, 0.1f);
			}
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 0.5f, 0.5f);
		}
		// Unlike kongqishou1, this slow-down also requires the caozuo_nan2 component on this
		// object to be enabled. It lasts until dazhongtime passes 0.3.
		if (base.gameObject.GetComponent<caozuo_nan2>().enabled && PersonAttack_nan2.dazhong)
		{
			base.gameObject.GetComponent<Animation>()["kongzhongshangtiao"].speed = 0.1f;
			this.dazhongtime += Time.deltaTime * 1.8f;
		}
		if (this.dazhongtime > 0.3f)
		{
			PersonAttack_nan2.dazhong = false;
			base.gameObject.GetComponent<Animation>()["kongzhongshangtiao"].speed = 1.4f;
			this.dazhongtime = 0f;
		}
	}

	/// <summary>
	/// First stage of an aerial drop: it handles the wind-up and fast fall, then passes control to
	/// the kongxiapi_2 state instead of attack0, and it does not test for landing itself.
	/// </summary>
	private void kongxiapi()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("kongzhongxiapi_1", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].time < 0.12f)
		{
			// During the first 0.12 s the character turns by input if any of W, A, S or D is held;
			// otherwise it faces the target through lookat().
			if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
			{
				base.gameObject.GetComponent<PersonAnimation_nan2>().zhuan();
			}
			else
			{
				this.lookat();
			}
			// pdxiapi latches, so nuqi_nan2 drops by exactly 15 once per pass through the first
			// 0.12 s even though many calls fall in that window. It is cleared once clip time
			// passes 0.12, so the next use charges again. Example: 40 becomes 25 on the first call
			// and stays 25 for the rest of the window.
			if (!this.pdxiapi)
			{
				this.pdxiapi = true;
				zhuangtai.nuqi_nan2 -= 15f;
			}
		}
		else
		{
			this.pdxiapi = false;
		}
		// Time exactly 0 fails the strict test and takes the final branch, so a call with the clip
		// at its very start moves nothing and leaves speed at 1.
		if (base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].time < 0.4f)
		{
			base.GetComponent<PersonAnimation_nan2>().movey = Time.deltaTime * 4f;
			base.GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 1f;
			base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].speed = 1f;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].time > 0.4f && base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].time < 0.8f)
		{
			// The fall is fast: at 60 frames per second movey is about -2.63 per call. The clip
			// runs at 1.8 speed, so this 0.4 s window of clip time lasts about 0.22 s.
			base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 158f;
			base.GetComponent<PersonAnimation_nan2>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].speed = 1.8f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan2>().movey = 0f;
			base.GetComponent<PersonAnimation_nan2>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].speed = 1f;
		}
		// Hands over to kongxiapi_2 but leaves the PersonAnimation_nan2 state unchanged.
		if (base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].time > base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan2.Hero_Attack.kongxiapi_2;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].time > 0.8f)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].time > 0.6f)
		{
			this.attackLockjn = false;
		}
	}

	/// <summary>
	/// Second stage of the drop: repeated calls hold the clip at time 0 and push down at
	/// 118×deltaTime per call until the CharacterController reports grounded.
	/// </summary>
	private void kongxiapi2()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("kongzhongxiapi_2", 0.5f);
		// Setting time to 0 on every call keeps the clip on its first frame, so the 0.5 crossfade
		// and 0.1 speed affect only blending, not progress.
		base.gameObject.GetComponent<Animation>()["kongzhongxiapi_2"].time = 0f;
		base.gameObject.GetComponent<Animation>()["kongzhongxiapi_2"].speed = 0.1f;
		base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 118f;
		base.GetComponent<PersonAnimation_nan2>().movez = 0f;
		// Landing ends the move: locks are cleared, both state and state_yushe go back to attack0,
		// and PersonAnimation_nan2 switches to xiapiluodi.
		if (base.GetComponent<CharacterController>().isGrounded)
		{
			base.GetComponent<PersonAnimation_nan2>().movey = 0f;
			this.attackLock = false;
			this.attackLockjn = false;
			this.state = PersonAttack_nan2.Hero_Attack.attack0;
			this.state_yushe = PersonAttack_nan2.Hero_Attack_yushe.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.xiapiluodi;
		}
		// The box is enabled after the landing check, so it is also live on the call that lands:
		// 4×4×2.6 normally, 1×1×1 when PKboss is set.
		this.wuqi.GetComponent<BoxCollider>().enabled = true;
		if (!this.PKboss)
		{
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(4f, 4f, 2.6f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
		}
	}

	/// <summary>
	/// Aerial ranged move with no weapon collider work: it faces the target for the first 0.3 s and
	/// sinks slowly until 0.6. It then uses negative movez with upward, then downward, movey until
	/// 1.0.
	/// </summary>
	private void kongyuancheng1()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("kongzhongyuancheng_2", 0.2f);
		base.gameObject.GetComponent<Animation>()["kongzhongyuancheng_2"].speed = 1.5f;
		if (base.gameObject.GetComponent<Animation>()["kongzhongyuancheng_2"].time < 0.3f)
		{
			this.lookat();
		}
		// Past 1.0, and on any exact boundary value, the final branch applies a steady
		// -8×deltaTime sink.
		if (base.gameObject.GetComponent<Animation>()["kongzhongyuancheng_2"].time < 0.6f)
		{
			base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 2f;
			base.GetComponent<PersonAnimation_nan2>().movez = 0f;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhongyuancheng_2"].time > 0.6f && base.gameObject.GetComponent<Animation>()["kongzhongyuancheng_2"].time < 0.8f)
		{
			base.GetComponent<PersonAnimation_nan2>().movey = Time.deltaTime * 12f;
			base.GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * 16f;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhongyuancheng_2"].time > 0.8f && base.gameObject.GetComponent<Animation>()["kongzhongyuancheng_2"].time < 0.9f)
		{
			base.GetComponent<PersonAnimation_nan2>().movey = Time.deltaTime * 2f;
			base.GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * 10f;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhongyuancheng_2"].time > 0.9f && base.gameObject.GetComponent<Animation>()["kongzhongyuancheng_2"].time < 1f)
		{
			base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 2f;
			base.GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * 5f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 8f;
			base.GetComponent<PersonAnimation_nan2>().movez = 0f;
		}
		// Exit margin is 0.1 plus fps.ccyanchi; the landing check after it takes precedence on the
		// same call.
		if (base.gameObject.GetComponent<Animation>()["kongzhongyuancheng_2"].time > base.gameObject.GetComponent<Animation>()["kongzhongyuancheng_2"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongyuancheng_2"].time > 1.2f)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongyuancheng_2"].time > 1.1f)
		{
			this.attackLockjn = false;
		}
		if (base.GetComponent<CharacterController>().isGrounded)
		{
			this.state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpluodi;
		}
	}

	/// <summary>
	/// First aerial basic attack: it holds height for the first 0.5 s and sinks afterwards. It
	/// opens the weapon window between 0.43 and 0.58 and slows global time on dazhong.
	/// </summary>
	private void kongattack1()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		// Before 0.3 the clip blends in with CrossFade; afterwards Play is used, which in Unity
		// stops the other clips on this Animation and plays this one at full weight.
		if (base.gameObject.GetComponent<Animation>()["kongzhongputong1"].time < 0.3f)
		{
			base.gameObject.GetComponent<Animation>().CrossFade("kongzhongputong1", 0.2f);
		}
		else
		{
			base.gameObject.GetComponent<Animation>().Play("kongzhongputong1");
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongputong1"].time < 0.3f)
		{
			this.lookat();
		}
		// movez is zeroed for the whole move; only movey varies by window.
		base.GetComponent<PersonAnimation_nan2>().movez = 0f;
		if (base.gameObject.GetComponent<Animation>()["kongzhongputong1"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhongputong1"].time < 0.5f)
		{
			base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 0f;
			base.gameObject.GetComponent<Animation>()["kongzhongputong1"].speed = 1.2f;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhongputong1"].time > 0.5f && base.gameObject.GetComponent<Animation>()["kongzhongputong1"].time < 1.2f)
		{
			base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 2f;
			base.gameObject.GetComponent<Animation>()["kongzhongputong1"].speed = 1.2f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan2>().movez = 0f;
			base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 2.2f;
		}
		// Ends 0.15 plus fps.ccyanchi before the clip's length and zeroes both steps before
		// returning to attack0 and jumpdaiji.
		if (base.gameObject.GetComponent<Animation>()["kongzhongputong1"].time > base.gameObject.GetComponent<Animation>()["kongzhongputong1"].length - 0.15f - fps.ccyanchi)
		{
			base.GetComponent<PersonAnimation_nan2>().movez = 0f;
			base.GetComponent<PersonAnimation_nan2>().movey = 0f;
			this.state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongputong1"].time > 1f)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongputong1"].time > 0.8f)
		{
			this.attackLockjn = false;
		}
		// When PKboss is set, the window enables the box without resizing it, so it keeps the
		// 1×1×1 size the else branch writes outside the window.
		if (base.gameObject.GetComponent<Animation>()["kongzhongputong1"].time > 0.43f && base.gameObject.GetComponent<Animation>()["kongzhongputong1"].time < 0.58f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 1.9f);
			}
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
		}
		// Here dazhong changes the global Time.timeScale rather than the clip speed, so the whole
		// scene slows. The scale is set only when target_guai is non-null; otherwise dazhongtime
		// still grows and the flag clears past 0.04.
		if (base.gameObject.GetComponent<caozuo_nan2>().enabled && PersonAttack_nan2.dazhong)
		{
			this.dazhongtime += Time.deltaTime * 1.8f;
			if (base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai != null)
			{
				// Uses the pkboss flag of caozuo_nan2ai, not this.PKboss, and compares
				// target_guai's name with three fixed names. The scale is 0.22 when pkboss is set
				// and the name is none of them, and 0.25 otherwise.
				if (base.gameObject.GetComponent<caozuo_nan2ai>().pkboss && base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "ls" && base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "nvdaoshi" && base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "xiashi")
				{
					Time.timeScale = 0.22f;
				}
				else
				{
					Time.timeScale = 0.25f;
				}
			}
		}
		// Time.deltaTime is scaled by Time.timeScale. At 0.22 the counter needs 0.04/1.8 ≈ 0.022
		// scaled seconds, about 0.1 real seconds, before time runs at 1 again.
		if (this.dazhongtime > 0.04f)
		{
			PersonAttack_nan2.dazhong = false;
			Time.timeScale = 1f;
			this.dazhongtime = 0f;
		}
	}

	/// <summary>
	/// Second aerial basic attack, built like kongattack1 but with a stronger slow-down; it also
	/// resets state_yushe to attack0 during the first 0.3 s.
	/// </summary>
	private void kongattack2()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		if (base.gameObject.GetComponent<Animation>()["kongzhongputong2"].time < 0.3f)
		{
			this.state_yushe = PersonAttack_nan2.Hero_Attack_yushe.attack0;
			base.gameObject.GetComponent<Animation>().CrossFade("kongzhongputong2", 0.2f);
		}
		else
		{
			base.gameObject.GetComponent<Animation>().Play("kongzhongputong2");
		}
		base.gameObject.GetComponent<Animation>()["kongzhongputong2"].speed = 1.2f;
		if (base.gameObject.GetComponent<Animation>()["kongzhongputong2"].time < 0.3f)
		{
			this.lookat();
		}
		// Rises gently until 0.35, then sinks at 3×deltaTime until 1.85. movez is zeroed only in
		// the first window, so later calls keep whatever value it already had.
		if (base.gameObject.GetComponent<Animation>()["kongzhongputong2"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhongputong2"].time < 0.35f)
		{
			base.GetComponent<PersonAnimation_nan2>().movez = 0f;
			base.GetComponent<PersonAnimation_nan2>().movey = Time.deltaTime * 1f;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhongputong2"].time > 0.35f && base.gameObject.GetComponent<Animation>()["kongzhongputong2"].time < 1.85f)
		{
			base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 3f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan2>().movey = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongputong2"].time > base.gameObject.GetComponent<Animation>()["kongzhongputong2"].length - 0.15f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan2.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongputong2"].time > 1f)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongputong2"].time > 0.7f)
		{
			this.attackLockjn = false;
		}
		// PKboss leaves the box at 1×1×1, as in kongattack1; otherwise it grows to 3.5×3×3.5 for
		// 0.38–0.52.
		if (base.gameObject.GetComponent<Animation>()["kongzhongputong2"].time > 0.38f && base.gameObject.GetComponent<Animation>()["kongzhongputong2"].time < 0.52f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 3f, 3.5f);
			}
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
		}
		if (base.gameObject.GetComponent<caozuo_nan2>().enabled && PersonAttack_nan2.dazhong)
		{
			this.dazhongtime += Time.deltaTime * 1.8f;
			if (base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai != null)
			{
				if (base.gameObject.GetComponent<caozuo_nan2ai>().pkboss && base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "ls" && base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "nvdaoshi" && base.gameObject.GetComponent<PersonAnimation_nan2>().target_guai.name != "xiashi")
				{
					Time.timeScale = 0.12f;
				}
				else
				{
					Time.timeScale = 0.14f;
				}
			}
		}
		// At a scale of 0.12 the 0.05 threshold takes 0.05/1.8 ≈ 0.028 scaled seconds, about 0.23
		// real seconds, before dazhong clears and Time.timeScale returns to 1.
		if (this.dazhongtime > 0.05f)
		{
			PersonAttack_nan2.dazhong = false;
			Time.timeScale = 1f;
			this.dazhongtime = 0f;
		}
	}
}
