/*
 * Hit reactions for one fighter, split into two kinds of method. The private handlers (hitfukong,
 * hit6, hit7, hitxiapi, fangyushouji, fangyuzhongshouji) read the current clip time on every call,
 * set the per-frame GarrovelAnimation.movey/movez knockback from that time, and hand control back
 * once the clip is within 0.1 s minus fps.ccyanchi of its end. The public Houzi* methods start a
 * reaction by forcing GarrovelAnimation.state to hit, rewinding or extending a clip, and setting
 * this.state. Most of them also report the three component states and (0, y, z) through NetMgr in
 * networked games. The fields y and z scale the knockback in every handler.
 */
using UnityEngine;
using ralretix;

public partial class GarrovelHit : MonoBehaviour
{
	/// <summary>
	/// Launch reaction driven by the "beiji_tiao" clip time in phases. Each phase sets upward
	/// movey, backward movez and a playback speed that slows from 0.777 to 0.6216 (0.8×) and then
	/// 0.1554 (0.2×), so the body hangs near the peak. Example for the first phase with y = 0.2, z
	/// = 1.8 and deltaTime 0.02: movez = -0.02·3.5·1.8·4 = -0.504 and movey = 0.02·18.5·0.2·3.3 ≈
	/// 0.244.
	/// </summary>
	private void hitfukong()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji_tiao");
		if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
		{
			base.GetComponent<GarrovelAnimation>().zhuan();
		}
		base.GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5f;
		// The ranges use strict comparisons, so a time of exactly 0, 0.05, 0.1, 0.15, 0.22 or 0.28
		// matches no middle branch and takes the final else, the falling case.
		if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
		{
			base.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * 3.5f * this.z * 4f;
			base.GetComponent<GarrovelAnimation>().movey = Time.deltaTime * 18.5f * this.y * 3.3f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
		{
			base.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * 2.5f * this.z * 4f;
			base.GetComponent<GarrovelAnimation>().movey = Time.deltaTime * 13.5f * this.y * 3.3f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
		{
			base.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * 1.5f * this.z * 3f;
			base.GetComponent<GarrovelAnimation>().movey = Time.deltaTime * 10.5f * this.y * 3f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.621600031f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
		{
			base.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * 1.5f * this.z * 3f;
			base.GetComponent<GarrovelAnimation>().movey = 0f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.155400008f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
		{
			base.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * 1.5f * this.z * 3f;
			base.GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 1f * this.y * 3f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.155400008f;
		}
		else
		{
			base.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * 1.5f * this.z * 3f;
			base.GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 3f * this.y * 3f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.155400008f;
		}
		// End test shared by the handlers. With a length of 1.0 and fps.ccyanchi of 0.02, this
		// fires once time exceeds 0.88. Motion is zeroed before the state switches so no leftover
		// knockback carries into jumpdaiji.
		if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > base.gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
		{
			base.GetComponent<GarrovelAnimation>().movez = 0f;
			base.GetComponent<GarrovelAnimation>().movey = 0f;
			base.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.jumpdaiji;
		}
	}

	/// <summary>
	/// Fixed-speed reaction. It pushes down and back only during the first 0.1 s, then stands still
	/// until the clip ends.
	/// </summary>
	private void hit6()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji06");
		base.gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;
		// Turning via zhuan is applied only during the first 0.2 s of the clip. The same window is
		// used by each handler here.
		if (base.gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
		{
			base.GetComponent<GarrovelAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["beiji06"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
		{
			base.GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * this.y * 3f;
			base.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * this.z * 0.8f * 3f;
		}
		else
		{
			base.GetComponent<GarrovelAnimation>().movey = 0f;
			base.GetComponent<GarrovelAnimation>().movez = 0f;
		}
		// Unlike hitfukong, this resets this.state to hit0 and leaves movey/movez at 0 from the
		// else branch.
		if (base.gameObject.GetComponent<Animation>()["beiji06"].time > base.gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
		{
			this.state = GarrovelHit.Hero_Hit.hit0;
			base.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.jumpdaiji;
		}
	}

	/// <summary>
	/// Same as hit6 but on the "beiji07" clip. The two must be kept in step when tuning.
	/// </summary>
	private void hit7()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji07");
		base.gameObject.GetComponent<Animation>()["beiji07"].speed = 1f;
		if (base.gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
		{
			base.GetComponent<GarrovelAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["beiji07"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
		{
			base.GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * this.y * 3f;
			base.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * this.z * 0.8f * 3f;
		}
		else
		{
			base.GetComponent<GarrovelAnimation>().movey = 0f;
			base.GetComponent<GarrovelAnimation>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["beiji07"].time > base.gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
		{
			this.state = GarrovelHit.Hero_Hit.hit0;
			base.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.jumpdaiji;
		}
	}

	/// <summary>
	/// Falling reaction that waits for landing. Each call crossfades to the slowed "beijidaiji"
	/// clip and drops fast while airborne.
	/// </summary>
	private void hitxiapi()
	{
		// Speed is set before CrossFade so the clip never plays a frame at its default rate.
		base.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
		base.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
		{
			base.GetComponent<GarrovelAnimation>().zhuan();
		}
		// Landing is detected through the CharacterController. On the landing call this handler
		// switches to hitfukong, so the effects below fire once per landing.
		if (base.GetComponent<CharacterController>().isGrounded)
		{
			// These y and z values are the ones hitfukong then scales its bounce with. Changing
			// them changes the whole bounce arc.
			this.y = 0.2f;
			this.z = 1.8f;
			base.GetComponent<GarrovelAnimation>().movey = 0f;
			// This one frame sets a positive, unscaled movez of 1.8, unlike the deltaTime-scaled
			// values used elsewhere.
			base.GetComponent<GarrovelAnimation>().movez = 1.8f;
			Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 7f);
			this.dajitexiao(this.texiao2, 0f, 0f, -5f, 1.5f);
			this.dajitexiao(this.xueji1, 86f, 135f, 55f, 3.5f);
			this.dajitexiao(this.xueji2, 178f, 135f, 55f, 3.5f);
			this.state = GarrovelHit.Hero_Hit.hitfukong;
		}
		else
		{
			// -deltaTime·58 per frame, for example -1.16 at deltaTime 0.02.
			base.GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 58f;
		}
	}

	/// <summary>
	/// Guarded light-hit reaction. GarrovelCaozuo.zhonglei picks which clip is used. Any value
	/// other than 1 or 2 makes this a no-op, leaving motion and state unchanged.
	/// </summary>
	private void fangyushouji()
	{
		if (base.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
		{
			base.gameObject.GetComponent<Animation>().Play("fangyu_qingshouji1");
			if (base.gameObject.GetComponent<Animation>()["fangyu_qingshouji1"].time < 0.2f)
			{
				base.GetComponent<GarrovelAnimation>().zhuan();
				base.gameObject.GetComponent<Animation>()["fangyu_qingshouji1"].speed = 1f;
			}
			else
			{
				base.gameObject.GetComponent<Animation>()["fangyu_qingshouji1"].speed = 0.7f;
			}
			// A constant small downward pull that keeps the body on the ground during the
			// reaction.
			base.GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5f;
			if (base.gameObject.GetComponent<Animation>()["fangyu_qingshouji1"].time > 0f && base.gameObject.GetComponent<Animation>()["fangyu_qingshouji1"].time < 0.1f)
			{
				// Backward push of deltaTime·z·7.2, for example -0.2592 with z = 1.8 at deltaTime
				// 0.02, applied only while time is strictly between 0 and 0.1.
				base.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * this.z * 1.2f * 6f;
			}
			else
			{
				base.GetComponent<GarrovelAnimation>().movez = 0f;
			}
			// On finish, control goes to the attack component in its fangyu state rather than back
			// to idle. this.state is not reset here.
			if (base.gameObject.GetComponent<Animation>()["fangyu_qingshouji1"].time > base.gameObject.GetComponent<Animation>()["fangyu_qingshouji1"].length - 0.1f - fps.ccyanchi)
			{
				base.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
				base.gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangyu;
			}
		}
		else if (base.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 2)
		{
			// Same sequence as the zhonglei == 1 branch on the second guard clip. Edits to one
			// branch should be mirrored in the other.
			base.gameObject.GetComponent<Animation>().Play("fangyu_qingshouji2");
			if (base.gameObject.GetComponent<Animation>()["fangyu_qingshouji2"].time < 0.2f)
			{
				base.GetComponent<GarrovelAnimation>().zhuan();
				base.gameObject.GetComponent<Animation>()["fangyu_qingshouji2"].speed = 1f;
			}
			else
			{
				base.gameObject.GetComponent<Animation>()["fangyu_qingshouji2"].speed = 0.7f;
			}
			base.GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5f;
			if (base.gameObject.GetComponent<Animation>()["fangyu_qingshouji2"].time > 0f && base.gameObject.GetComponent<Animation>()["fangyu_qingshouji2"].time < 0.1f)
			{
				base.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * this.z * 1.2f * 6f;
			}
			else
			{
				base.GetComponent<GarrovelAnimation>().movez = 0f;
			}
			if (base.gameObject.GetComponent<Animation>()["fangyu_qingshouji2"].time > base.gameObject.GetComponent<Animation>()["fangyu_qingshouji2"].length - 0.1f - fps.ccyanchi)
			{
				base.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.attack;
				base.gameObject.GetComponent<GarrovelAttack>().state = GarrovelAttack.Hero_Attack.fangyu;
			}
		}
	}

	/// <summary>
	/// Heavy hit taken while guarding, on "beiji03". The clip plays at full speed except between
	/// 0.35 and 0.53 s, where it drops to 0.2.
	/// </summary>
	private void fangyuzhongshouji()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji03");
		if (base.gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
		{
			base.GetComponent<GarrovelAnimation>().zhuan();
			base.gameObject.GetComponent<Animation>()["beiji03"].speed = 1f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji03"].time > 0.35f && base.gameObject.GetComponent<Animation>()["beiji03"].time < 0.53f)
		{
			base.gameObject.GetComponent<Animation>()["beiji03"].speed = 0.2f;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["beiji03"].speed = 1f;
		}
		base.GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["beiji03"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
		{
			base.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * this.z * 1.2f * 6f;
		}
		else
		{
			base.GetComponent<GarrovelAnimation>().movez = 0f;
		}
		// The end check runs before the death check. On a frame where both hold, siwangfangfa
		// still runs after the state was set to idle.
		if (base.gameObject.GetComponent<Animation>()["beiji03"].time > base.gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
		{
			this.state = GarrovelHit.Hero_Hit.hit0;
			base.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;
		}
		// In a networked game (lianwang) death is judged on life_host instead of life. In both
		// cases it waits until the clip has passed 0.1 s minus fps.ccyanchi.
		if (!base.gameObject.GetComponent<GarrovelCaozuo>().lianwang)
		{
			if (this.life <= 0f && base.gameObject.GetComponent<Animation>()["beiji03"].time > 0.1f - fps.ccyanchi)
			{
				this.siwangfangfa("beiji03");
			}
		}
		else if (this.life_host <= 0f && base.gameObject.GetComponent<Animation>()["beiji03"].time > 0.1f - fps.ccyanchi)
		{
			this.siwangfangfa("beiji03");
		}
	}

	/// <summary>
	/// Entry point for a light hit. If "beiji10" is still playing before 1.85 s, the hit only pulls
	/// that clip back by 0.18 s, prolonging it, and checks for death. Otherwise it starts hit1 or
	/// hit2 from 0.06 s into its clip.
	/// </summary>
	public void Houzihit1()
	{
		if (base.gameObject.GetComponent<Animation>().IsPlaying("beiji10") && base.gameObject.GetComponent<Animation>()["beiji10"].time < 1.84999990f)
		{
			if (this.life <= 0f)
			{
				this.siwangfangfa("beiji10");
			}
			// Example: a time of 1.0 becomes 0.82, so repeated hits keep the fighter in "beiji10"
			// longer.
			base.gameObject.GetComponent<Animation>()["beiji10"].time -= 0.18f;
		}
		else
		{
			base.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.hit;
			// An angle over 90° between this fighter's forward and nan1's forward selects
			// beiji01/hit1. Otherwise beiji02/hit2 is used.
			if (Vector3.Angle(base.transform.forward, this.nan1.forward) > 90f)
			{
				base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.06f;
				this.state = GarrovelHit.Hero_Hit.hit1;
			}
			else
			{
				base.gameObject.GetComponent<Animation>()["beiji02"].time = 0.06f;
				this.state = GarrovelHit.Hero_Hit.hit2;
			}
			// dazhongtime is cleared on every fresh hit. The extend-only path above leaves it
			// untouched.
			this.dazhongtime = 0f;
			// The state is reported only when a Garrovel_lianwang component exists and the game is
			// networked. The three enum values are sent as ints, so their order must match on
			// every client.
			if (base.gameObject.GetComponent<Garrovel_lianwang>() && NetMgr.isNetGame)
			{
				// hit_youhuatime is set before the states are read and sent. The sent states are
				// the ones just assigned above.
				base.gameObject.GetComponent<Garrovel_lianwang>().hit_youhuatime = 0.1f;
				int num = (int)base.gameObject.GetComponent<GarrovelAnimation>().state;
				int num2 = (int)base.gameObject.GetComponent<GarrovelAttack>().state;
				int num3 = (int)base.gameObject.GetComponent<GarrovelHit>().state;
				NetMgr.Instance.Do_HitEnemy(base.gameObject, new HeroState(num, num2, num3), new Vector3(0f, this.y, this.z));
			}
		}
	}

	/// <summary>
	/// Same as Houzihit1 with the facing test reversed. Over 90° gives beiji02/hit2 here.
	/// </summary>
	public void Houzihit2()
	{
		if (base.gameObject.GetComponent<Animation>().IsPlaying("beiji10") && base.gameObject.GetComponent<Animation>()["beiji10"].time < 1.84999990f)
		{
			if (this.life <= 0f)
			{
				this.siwangfangfa("beiji10");
			}
			base.gameObject.GetComponent<Animation>()["beiji10"].time -= 0.18f;
		}
		else
		{
			base.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.hit;
			if (Vector3.Angle(base.transform.forward, this.nan1.forward) > 90f)
			{
				base.gameObject.GetComponent<Animation>()["beiji02"].time = 0.06f;
				this.state = GarrovelHit.Hero_Hit.hit2;
			}
			else
			{
				base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.06f;
				this.state = GarrovelHit.Hero_Hit.hit1;
			}
			this.dazhongtime = 0f;
			if (base.gameObject.GetComponent<Garrovel_lianwang>() && NetMgr.isNetGame)
			{
				base.gameObject.GetComponent<Garrovel_lianwang>().hit_youhuatime = 0.1f;
				int num = (int)base.gameObject.GetComponent<GarrovelAnimation>().state;
				int num2 = (int)base.gameObject.GetComponent<GarrovelAttack>().state;
				int num3 = (int)base.gameObject.GetComponent<GarrovelHit>().state;
				NetMgr.Instance.Do_HitEnemy(base.gameObject, new HeroState(num, num2, num3), new Vector3(0f, this.y, this.z));
			}
		}
	}

	/// <summary>
	/// Same extend-or-start rule as Houzihit1, but a fresh hit always uses "beiji03"/hit3 with no
	/// facing test.
	/// </summary>
	public void Houzihit3()
	{
		if (base.gameObject.GetComponent<Animation>().IsPlaying("beiji10") && base.gameObject.GetComponent<Animation>()["beiji10"].time < 1.84999990f)
		{
			if (this.life <= 0f)
			{
				this.siwangfangfa("beiji10");
			}
			base.gameObject.GetComponent<Animation>()["beiji10"].time -= 0.18f;
		}
		else
		{
			base.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.hit;
			base.gameObject.GetComponent<Animation>()["beiji03"].time = 0.05f;
			this.state = GarrovelHit.Hero_Hit.hit3;
			this.dazhongtime = 0f;
			if (base.gameObject.GetComponent<Garrovel_lianwang>() && NetMgr.isNetGame)
			{
				base.gameObject.GetComponent<Garrovel_lianwang>().hit_youhuatime = 0.1f;
				int num = (int)base.gameObject.GetComponent<GarrovelAnimation>().state;
				int num2 = (int)base.gameObject.GetComponent<GarrovelAttack>().state;
				int num3 = (int)base.gameObject.GetComponent<GarrovelHit>().state;
				NetMgr.Instance.Do_HitEnemy(base.gameObject, new HeroState(num, num2, num3), new Vector3(0f, this.y, this.z));
			}
		}
	}

	/// <summary>
	/// Heavy hit on "beiji10". The test is the opposite of Houzihit1–3: only when the clip is
	/// already past 1.2 s is it pulled back by 0.35 s.
	/// </summary>
	public void Houzihit10()
	{
		if (base.gameObject.GetComponent<Animation>().IsPlaying("beiji10") && base.gameObject.GetComponent<Animation>()["beiji10"].time > 1.2f)
		{
			if (this.life <= 0f)
			{
				this.siwangfangfa("beiji10");
			}
			// Example: a time of 1.5 becomes 1.15, just under the 1.2 threshold, so the next hit
			// restarts the clip at 0.05 instead.
			base.gameObject.GetComponent<Animation>()["beiji10"].time -= 0.35f;
		}
		else
		{
			base.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.hit;
			base.gameObject.GetComponent<Animation>()["beiji10"].time = 0.05f;
			this.state = GarrovelHit.Hero_Hit.hit10;
			this.dazhongtime = 0f;
			if (base.gameObject.GetComponent<Garrovel_lianwang>() && NetMgr.isNetGame)
			{
				base.gameObject.GetComponent<Garrovel_lianwang>().hit_youhuatime = 0.1f;
				int num = (int)base.gameObject.GetComponent<GarrovelAnimation>().state;
				int num2 = (int)base.gameObject.GetComponent<GarrovelAttack>().state;
				int num3 = (int)base.gameObject.GetComponent<GarrovelHit>().state;
				NetMgr.Instance.Do_HitEnemy(base.gameObject, new HeroState(num, num2, num3), new Vector3(0f, this.y, this.z));
			}
		}
	}

	/// <summary>
	/// Starts the hitfukong launch. The clip is rewound to 0 only if the fighter is already
	/// launched, so a repeat hit replays the launch from its first phase.
	/// </summary>
	public void Houzihitfukong()
	{
		base.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.hit;
		if (this.state == GarrovelHit.Hero_Hit.hitfukong)
		{
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
		}
		this.state = GarrovelHit.Hero_Hit.hitfukong;
	}

	/// <summary>
	/// Always restarts "beiji06" from 0 and switches to hit6. It sends no network report.
	/// </summary>
	public void Houzihit6()
	{
		base.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.hit;
		base.gameObject.GetComponent<Animation>()["beiji06"].time = 0f;
		this.state = GarrovelHit.Hero_Hit.hit6;
	}

	public void Houzihit7()
	{
		base.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.hit;
		base.gameObject.GetComponent<Animation>()["beiji07"].time = 0f;
		this.state = GarrovelHit.Hero_Hit.hit7;
	}

	/// <summary>
	/// Starts the falling reaction. The rewind targets "beiji_tiao", the clip hitfukong uses next,
	/// and only when hitxiapi is already active.
	/// </summary>
	public void Houzihitxiapi()
	{
		base.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.hit;
		if (this.state == GarrovelHit.Hero_Hit.hitxiapi)
		{
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
		}
		this.state = GarrovelHit.Hero_Hit.hitxiapi;
	}

	/// <summary>
	/// Sets only the two states. No clip time is changed and nothing is sent over the network.
	/// </summary>
	public void Houzihitdazhao()
	{
		base.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.hit;
		this.state = GarrovelHit.Hero_Hit.hitdazhao;
	}

	/// <summary>
	/// Starts the guard reaction. The clip to rewind is chosen by the same zhonglei values 1 and 2
	/// that fangyushouji uses.
	/// </summary>
	public void Houzifangyushouji()
	{
		base.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.hit;
		if (base.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
		{
			base.gameObject.GetComponent<Animation>()["fangyu_qingshouji1"].time = 0f;
		}
		if (base.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 2)
		{
			base.gameObject.GetComponent<Animation>()["fangyu_qingshouji2"].time = 0f;
		}
		this.state = GarrovelHit.Hero_Hit.fangyushouji;
		if (base.gameObject.GetComponent<Garrovel_lianwang>() && NetMgr.isNetGame)
		{
			base.gameObject.GetComponent<Garrovel_lianwang>().hit_youhuatime = 0.1f;
			int num = (int)base.gameObject.GetComponent<GarrovelAnimation>().state;
			int num2 = (int)base.gameObject.GetComponent<GarrovelAttack>().state;
			int num3 = (int)base.gameObject.GetComponent<GarrovelHit>().state;
			NetMgr.Instance.Do_HitEnemy(base.gameObject, new HeroState(num, num2, num3), new Vector3(0f, this.y, this.z));
		}
	}

	/// <summary>
	/// Starts the guarded heavy hit by rewinding "beiji03" to 0 for fangyuzhongshouji, then reports
	/// it like the other hit entry points.
	/// </summary>
	public void Houzifangyuzhongshouji()
	{
		base.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.hit;
		base.gameObject.GetComponent<Animation>()["beiji03"].time = 0f;
		this.state = GarrovelHit.Hero_Hit.fangyuzhongshouji;
		if (base.gameObject.GetComponent<Garrovel_lianwang>() && NetMgr.isNetGame)
		{
			base.gameObject.GetComponent<Garrovel_lianwang>().hit_youhuatime = 0.1f;
			int num = (int)base.gameObject.GetComponent<GarrovelAnimation>().state;
			int num2 = (int)base.gameObject.GetComponent<GarrovelAttack>().state;
			int num3 = (int)base.gameObject.GetComponent<GarrovelHit>().state;
			NetMgr.Instance.Do_HitEnemy(base.gameObject, new HeroState(num, num2, num3), new Vector3(0f, this.y, this.z));
		}
	}
}
