/*
 * Runs a character's reactions to being hit or to blocking a hit. Each private handler plays one
 * clip and reads its playback time to choose the movement written to ShadanAnimation.movey and
 * movez and the clip speed. When the clip is within 0.1 s plus fps.ccyanchi of its end, the
 * handler hands ShadanAnimation back to a normal state. The public Houzi entry points set
 * ShadanAnimation to hit and set this component's state field, which picks the reaction, and some
 * of them rewind the matching clip first. Several entry points roll Random.Range and, in a network
 * game, send the resulting states and the y and z values through NetMgr.Do_HitEnemy.
 */
using ralretix;
using UnityEngine;

public partial class ShadanHit : MonoBehaviour
{
	/// <summary>
	/// Launch-and-fall reaction: the y and z fields scale the rise and the backward push, and later
	/// time bands slow the clip so the arc lasts longer than its frames.
	/// </summary>
	private void hitfukong()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji_tiao");
		// zhuan is called only while the clip is in its first 0.2 s.
		if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
		{
			GetComponent<ShadanAnimation>().zhuan();
		}
		GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 5f;
		// Example for the first band: with deltaTime 0.016, z 1.8 and y 0.2, movez =
		// -0.016*3.5*1.8*4 = -0.4032 and movey = 0.016*18.5*0.2*3.3 = 0.19536. The bounds are
		// strict, so a time of exactly 0.05, 0.1, 0.15, 0.22 or 0 falls through to the final else.
		if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
		{
			GetComponent<ShadanAnimation>().movez = (0f - Time.deltaTime) * 3.5f * z * 4f;
			GetComponent<ShadanAnimation>().movey = Time.deltaTime * 18.5f * y * 3.3f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
		{
			GetComponent<ShadanAnimation>().movez = (0f - Time.deltaTime) * 2.5f * z * 4f;
			GetComponent<ShadanAnimation>().movey = Time.deltaTime * 13.5f * y * 3.3f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
		{
			GetComponent<ShadanAnimation>().movez = (0f - Time.deltaTime) * 1.5f * z * 3f;
			GetComponent<ShadanAnimation>().movey = Time.deltaTime * 10.5f * y * 3f;
			// Speed drops from 0.777 toward 0.1554 as the rise ends, so each later band takes
			// longer in real time.
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.62160003f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
		{
			GetComponent<ShadanAnimation>().movez = (0f - Time.deltaTime) * 1.5f * z * 3f;
			// Between 0.15 and 0.22 the vertical move is zero, which holds the character at the
			// top of the arc.
			GetComponent<ShadanAnimation>().movey = 0f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.15540001f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
		{
			GetComponent<ShadanAnimation>().movez = (0f - Time.deltaTime) * 1.5f * z * 3f;
			GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 1f * y * 3f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.15540001f;
		}
		else
		{
			// Past 0.28 s, and at the exact band edges, the character falls at 3*y*3 per second
			// while still pushed back.
			GetComponent<ShadanAnimation>().movez = (0f - Time.deltaTime) * 1.5f * z * 3f;
			GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 3f * y * 3f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.15540001f;
		}
		// Example: with a clip length of 1.0 and ccyanchi 0.05, the reaction ends once time passes
		// 0.85. Motion is zeroed so nothing carries into jumpdaiji. Unlike hit6 and hit7, this
		// handler leaves the state field unchanged.
		if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > base.gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
		{
			GetComponent<ShadanAnimation>().movez = 0f;
			GetComponent<ShadanAnimation>().movey = 0f;
			base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.jumpdaiji;
		}
	}

	/// <summary>
	/// Short stagger: backward push and downward move only during the first 0.1 s, with movez =
	/// -deltaTime*z*2.4. Afterwards the character stands still until the clip ends.
	/// </summary>
	private void hit6()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji06");
		base.gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;
		if (base.gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
		{
			GetComponent<ShadanAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["beiji06"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
		{
			GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * y * 3f;
			GetComponent<ShadanAnimation>().movez = (0f - Time.deltaTime) * z * 0.8f * 3f;
		}
		else
		{
			GetComponent<ShadanAnimation>().movey = 0f;
			GetComponent<ShadanAnimation>().movez = 0f;
		}
		// On finishing, the state field is reset to hit0 before ShadanAnimation returns to
		// jumpdaiji.
		if (base.gameObject.GetComponent<Animation>()["beiji06"].time > base.gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.jumpdaiji;
		}
	}

	/// <summary>
	/// Same timing and movement as hit6 but on clip beiji07.
	/// </summary>
	private void hit7()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji07");
		base.gameObject.GetComponent<Animation>()["beiji07"].speed = 1f;
		if (base.gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
		{
			GetComponent<ShadanAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["beiji07"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
		{
			GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * y * 3f;
			GetComponent<ShadanAnimation>().movez = (0f - Time.deltaTime) * z * 0.8f * 3f;
		}
		else
		{
			GetComponent<ShadanAnimation>().movey = 0f;
			GetComponent<ShadanAnimation>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["beiji07"].time > base.gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.jumpdaiji;
		}
	}

	/// <summary>
	/// Knock-down fall. The character drops fast at 58 units per second while a slow crossfade into
	/// beijidaiji plays. On the first grounded frame the reaction chains into hitfukong.
	/// </summary>
	private void hitxiapi()
	{
		// The speed is set before CrossFade on every call, so the fading clip keeps running at a
		// tenth of normal speed.
		base.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
		base.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
		{
			GetComponent<ShadanAnimation>().zhuan();
		}
		if (GetComponent<CharacterController>().isGrounded)
		{
			// These y and z values are the multipliers hitfukong's formulas read next, so landing
			// always produces the same bounce.
			y = 0.2f;
			z = 1.8f;
			GetComponent<ShadanAnimation>().movey = 0f;
			GetComponent<ShadanAnimation>().movez = 1.8f;
			// Camera shake and the three effects texiao2, xueji1 and xueji2 fire only on this
			// landing frame, because the state changes right after.
			Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 7f);
			dajitexiao(texiao2, 0f, 0f, -5f, 1.5f);
			dajitexiao(xueji1, 86f, 135f, 55f, 3.5f);
			dajitexiao(xueji2, 178f, 135f, 55f, 3.5f);
			state = Hero_Hit.hitfukong;
		}
		else
		{
			GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 58f;
		}
	}

	/// <summary>
	/// Light blocked hit: full speed for 0.2 s, then 0.7, with a backward push during the first 0.1
	/// s of movez = -deltaTime*z*7.2.
	/// </summary>
	private void fangyushouji()
	{
		base.gameObject.GetComponent<Animation>().Play("fangyu_qingshouji");
		if (base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time < 0.2f)
		{
			GetComponent<ShadanAnimation>().zhuan();
			base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed = 1f;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed = 0.7f;
		}
		GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 5f;
		if (base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time > 0f && base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time < 0.1f)
		{
			GetComponent<ShadanAnimation>().movez = (0f - Time.deltaTime) * z * 1.2f * 6f;
		}
		else
		{
			GetComponent<ShadanAnimation>().movez = 0f;
		}
		// Ends in the attack state and leaves this component's state field as it is.
		if (base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time > base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
		}
	}

	/// <summary>
	/// Heavy blocked hit: the 0.2 to 0.4 s stretch plays at speed 0.2, so that 0.2 s of clip lasts
	/// about 1 s of real time. The push lasts 0.2 s instead of 0.1.
	/// </summary>
	private void fangyuzhongshouji()
	{
		base.gameObject.GetComponent<Animation>().Play("fangyu_zhongshouji");
		if (base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
		{
			GetComponent<ShadanAnimation>().zhuan();
			base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1f;
		}
		else if (base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0.2f && base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.4f)
		{
			base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 0.2f;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1f;
		}
		GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 5f;
		if (base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0f && base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
		{
			GetComponent<ShadanAnimation>().movez = (0f - Time.deltaTime) * z * 1.2f * 6f;
		}
		else
		{
			GetComponent<ShadanAnimation>().movez = 0f;
		}
		// Resets the state field to hit0 and returns ShadanAnimation to idle, not to attack as the
		// light block does.
		if (base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Random.Range(1, 10) returns 1 to 9, so the roll passes on 1 to 4, 4 chances in 9. A
	/// xuruotime above 3 or a zhonglei of 11 forces the reaction.
	/// </summary>
	public void Houzihit1()
	{
		if (Random.Range(1, 10) < 5 || base.gameObject.GetComponent<ShadanCaozuo>().xuruotime > 3f || base.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
		{
			base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.hit;
			if (base.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
			{
				// When the angle between this forward and nan1.forward is over 100 degrees
				// (roughly facing each other), hit1 is chosen, otherwise hit2. A zhonglei other
				// than 10 or 11 sets ShadanAnimation to hit without changing this state field.
				if (Vector3.Angle(base.transform.forward, nan1.forward) > 100f)
				{
					state = Hero_Hit.hit1;
				}
				else
				{
					state = Hero_Hit.hit2;
				}
			}
			else if (base.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
			{
				state = Hero_Hit.hit1;
			}
			//  多机-判定
			if (base.gameObject.GetComponent<Shadan_lianwang>() && NetMgr.isNetGame)
			{
				// hit_youhuatime is set to 0.1 on Shadan_lianwang before sending. The three states
				// are read after the assignments above, so the message carries the reaction just
				// chosen, together with the current y and z.
				base.gameObject.GetComponent<Shadan_lianwang>().hit_youhuatime = 0.1f;
				int animType = (int)base.gameObject.GetComponent<ShadanAnimation>().state;
				int atkType = (int)base.gameObject.GetComponent<ShadanAttack>().state;
				int hitType = (int)base.gameObject.GetComponent<ShadanHit>().state;
				NetMgr.Instance.Do_HitEnemy(this.gameObject, new HeroState(animType, atkType, hitType), new Vector3(0, y, z));
			}
		}
	}

	/// <summary>
	/// Mirror of Houzihit1: the facing test and zhonglei 11 pick hit2 where Houzihit1 picks hit1.
	/// </summary>
	public void Houzihit2()
	{
		if (Random.Range(1, 10) < 5 || base.gameObject.GetComponent<ShadanCaozuo>().xuruotime > 3f || base.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
		{
			base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.hit;
			if (base.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
			{
				if (Vector3.Angle(base.transform.forward, nan1.forward) > 100f)
				{
					state = Hero_Hit.hit2;
				}
				else
				{
					state = Hero_Hit.hit1;
				}
			}
			else if (base.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
			{
				state = Hero_Hit.hit2;
			}
			//  多机-判定
			if (base.gameObject.GetComponent<Shadan_lianwang>() && NetMgr.isNetGame)
			{
				base.gameObject.GetComponent<Shadan_lianwang>().hit_youhuatime = 0.1f;
				int animType = (int)base.gameObject.GetComponent<ShadanAnimation>().state;
				int atkType = (int)base.gameObject.GetComponent<ShadanAttack>().state;
				int hitType = (int)base.gameObject.GetComponent<ShadanHit>().state;
				NetMgr.Instance.Do_HitEnemy(this.gameObject, new HeroState(animType, atkType, hitType), new Vector3(0, y, z));
			}
		}
	}

	public void Houzihit3()
	{
		// The guard is written inverted: it returns on rolls 4 to 9 unless the character is
		// weakened or zhonglei is 11, so hit3 plays on 1 to 3, 3 chances in 9.
		if (Random.Range(1, 10) >= 4 && base.gameObject.GetComponent<ShadanCaozuo>().xuruotime <= 3f && base.gameObject.GetComponent<ShadanCaozuo>().zhonglei != 11)
		{
			return;
		}
		base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.hit;
		state = Hero_Hit.hit3;
		//  多机-判定
		if (base.gameObject.GetComponent<Shadan_lianwang>() && NetMgr.isNetGame)
		{
			base.gameObject.GetComponent<Shadan_lianwang>().hit_youhuatime = 0.1f;
			int animType = (int)base.gameObject.GetComponent<ShadanAnimation>().state;
			int atkType = (int)base.gameObject.GetComponent<ShadanAttack>().state;
			int hitType = (int)base.gameObject.GetComponent<ShadanHit>().state;
			NetMgr.Instance.Do_HitEnemy(this.gameObject, new HeroState(animType, atkType, hitType), new Vector3(0, y, z));
		}
	}

	public void Houzihit10()
	{
		// If beiji10 is already playing past 1.5 s, a new hit rewinds it by 0.35 s instead of
		// restarting it. For example, time 1.6 becomes 1.25.
		if (base.gameObject.GetComponent<Animation>()["beiji10"].time > 1.5f && base.gameObject.GetComponent<Animation>().IsPlaying("beiji10"))
		{
			base.gameObject.GetComponent<Animation>()["beiji10"].time -= 0.35f;
		}
		else
		{
			if (zhuangtai.fjwuqi == 1)
			{
				if (Random.Range(1, 10) < 0)
				{
					base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.hit;
					if (state == Hero_Hit.hit10)
					{
						// A repeat hit while already in hit10 restarts beiji10 from 0.
						base.gameObject.GetComponent<Animation>()["beiji10"].time = 0f;
					}
					state = Hero_Hit.hit10;
				}
			}
			else if (zhuangtai.fjwuqi == 2)
			{
				// With fjwuqi 2 the reaction needs a roll of 1 to 4, 4 chances in 9.
				if (Random.Range(1, 10) < 5)
				{
					base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.hit;
					if (state == Hero_Hit.hit10)
					{
						base.gameObject.GetComponent<Animation>()["beiji10"].time = 0f;
					}
					state = Hero_Hit.hit10;
					//  多机-判定
					if (base.gameObject.GetComponent<Shadan_lianwang>() && NetMgr.isNetGame)
					{
						base.gameObject.GetComponent<Shadan_lianwang>().hit_youhuatime = 0.1f;
						int animType = (int)base.gameObject.GetComponent<ShadanAnimation>().state;
						int atkType = (int)base.gameObject.GetComponent<ShadanAttack>().state;
						int hitType = (int)base.gameObject.GetComponent<ShadanHit>().state;
						NetMgr.Instance.Do_HitEnemy(this.gameObject, new HeroState(animType, atkType, hitType), new Vector3(0, y, z));
					}
				}
			}
			else
			{
				// With any fjwuqi other than 1 or 2 the reaction always happens.
				base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.hit;
				if (state == Hero_Hit.hit10)
				{
					base.gameObject.GetComponent<Animation>()["beiji10"].time = 0f;
				}
				state = Hero_Hit.hit10;
				//  多机-判定
				if (base.gameObject.GetComponent<Shadan_lianwang>() && NetMgr.isNetGame)
				{
					base.gameObject.GetComponent<Shadan_lianwang>().hit_youhuatime = 0.1f;
					int animType = (int)base.gameObject.GetComponent<ShadanAnimation>().state;
					int atkType = (int)base.gameObject.GetComponent<ShadanAttack>().state;
					int hitType = (int)base.gameObject.GetComponent<ShadanHit>().state;
					NetMgr.Instance.Do_HitEnemy(this.gameObject, new HeroState(animType, atkType, hitType), new Vector3(0, y, z));
				}
			}
			// Random.Range(1, 10) never reaches 50, so this returns whenever zhonglei is not 11.
			// For zhonglei 11 the reaction below is applied again, and because state is then hit10
			// the clip restarts at 0.
			if (base.gameObject.GetComponent<ShadanCaozuo>().zhonglei != 11 || Random.Range(1, 10) >= 50)
			{
				return;
			}
			base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.hit;
			if (state == Hero_Hit.hit10)
			{
				base.gameObject.GetComponent<Animation>()["beiji10"].time = 0f;
			}
			state = Hero_Hit.hit10;
			//  多机-判定
			if (base.gameObject.GetComponent<Shadan_lianwang>() && NetMgr.isNetGame)
			{
				base.gameObject.GetComponent<Shadan_lianwang>().hit_youhuatime = 0.1f;
				int animType = (int)base.gameObject.GetComponent<ShadanAnimation>().state;
				int atkType = (int)base.gameObject.GetComponent<ShadanAttack>().state;
				int hitType = (int)base.gameObject.GetComponent<ShadanHit>().state;
				NetMgr.Instance.Do_HitEnemy(this.gameObject, new HeroState(animType, atkType, hitType), new Vector3(0, y, z));
			}
		}
	}

	public void Houzihitfukong()
	{
		base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.hit;
		// The clip is rewound only when this entry point is called while hitfukong is already the
		// state.
		if (state == Hero_Hit.hitfukong)
		{
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
		}
		state = Hero_Hit.hitfukong;
	}

	public void Houzihit6()
	{
		base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.hit;
		// hit6 and hit7 always restart their clips, even when they are not already active.
		base.gameObject.GetComponent<Animation>()["beiji06"].time = 0f;
		state = Hero_Hit.hit6;
	}

	public void Houzihit7()
	{
		base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.hit;
		base.gameObject.GetComponent<Animation>()["beiji07"].time = 0f;
		state = Hero_Hit.hit7;
	}

	public void Houzihitxiapi()
	{
		base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.hit;
		// On a repeat call this rewinds beiji_tiao, the clip hitfukong plays after landing, not
		// beijidaiji, which hitxiapi itself fades into.
		if (state == Hero_Hit.hitxiapi)
		{
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
		}
		state = Hero_Hit.hitxiapi;
	}

	public void Houzihitdazhao()
	{
		// Sets both states without touching any clip time.
		base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.hit;
		state = Hero_Hit.hitdazhao;
	}

	public void Houzifangyushouji()
	{
		base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.hit;
		// Both block entry points always restart their clip from 0.
		base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time = 0f;
		state = Hero_Hit.fangyushouji;
	}

	public void Houzifangyuzhongshouji()
	{
		base.gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.hit;
		base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time = 0f;
		state = Hero_Hit.fangyuzhongshouji;
	}
}
