/*
 * Drives this character's reactions to being hit, using the legacy Animation component and the
 * movey and movez fields of BTaldenixAnimation. The public Houzi methods start a reaction: they
 * set BTaldenixAnimation.state to hit, usually rewind the matching clip, and select a Hero_Hit
 * value in state. The private methods, which scale motion by Time.deltaTime, advance that reaction
 * one frame at a time by reading the clip's current time. Near the clip's end (length − 0.1 −
 * fps.ccyanchi) they hand control back to BTaldenixAnimation, and for some reactions to
 * BTaldenixAttack. The y and z fields set the strength of the knockback and are shared between the
 * reactions and the network hit message.
 */
using UnityEngine;

public partial class BTaldenixHit : MonoBehaviour {
	/// <summary>
	/// Advances the juggle reaction on clip beiji_tiao. The time windows step the push-back down
	/// and the lift down, then turn the lift into a fall, while slowing the clip from 0.777 to
	/// 0.6216 and then to 0.1554. Example with deltaTime 0.02, y 0.2 and z 1.8 at clip time 0.03:
	/// movez = −0.02·3.5·1.8·4 = −0.504 and movey = 0.02·18.5·0.2·3.3 ≈ 0.244.
	/// </summary>
	void hitfukong()
	{
		GetComponent<Animation> ().Play ("beiji_tiao");

		// During the first 0.2 s of the clip, zhuan is called every frame.
		if (GetComponent<Animation> () ["beiji_tiao"].time < 0.2f) {
						GetComponent<BTaldenixAnimation> ().zhuan ();
		}

		GetComponent<BTaldenixAnimation> ().movey = -Time.deltaTime * 5;

		// Each window uses strict bounds, so a time that lands exactly on 0.05, 0.1, 0.15, 0.22 or
		// 0.28 falls through to the final else branch.
		if (GetComponent<Animation> () ["beiji_tiao"].time > 0 && GetComponent<Animation> () ["beiji_tiao"].time < 0.05f) {
			GetComponent<BTaldenixAnimation> ().movez = -Time.deltaTime * 3.5f * z * 4;
			GetComponent<BTaldenixAnimation> ().movey = Time.deltaTime * 18.5f * y * 3.3f;
			GetComponent<Animation> () ["beiji_tiao"].speed = 0.777f;
		} else if (GetComponent<Animation> () ["beiji_tiao"].time > 0.05f && GetComponent<Animation> () ["beiji_tiao"].time < 0.1f) {
			GetComponent<BTaldenixAnimation> ().movez = -Time.deltaTime * 2.5f * z * 4;
			GetComponent<BTaldenixAnimation> ().movey = Time.deltaTime * 13.5f * y * 3.3f;
			GetComponent<Animation> () ["beiji_tiao"].speed = 0.777f;
		} else if (GetComponent<Animation> () ["beiji_tiao"].time > 0.1f && GetComponent<Animation> () ["beiji_tiao"].time < 0.15f) {
			GetComponent<BTaldenixAnimation> ().movez = -Time.deltaTime * 1.5f * z * 3;
			GetComponent<BTaldenixAnimation> ().movey = Time.deltaTime * 10.5f * y * 3;
			GetComponent<Animation> () ["beiji_tiao"].speed = 0.6216f;
		} else if (GetComponent<Animation> () ["beiji_tiao"].time > 0.15f && GetComponent<Animation> () ["beiji_tiao"].time < 0.22f) {
			GetComponent<BTaldenixAnimation> ().movez = -Time.deltaTime * 1.5f * z * 3;
			GetComponent<BTaldenixAnimation> ().movey = 0;
			GetComponent<Animation> () ["beiji_tiao"].speed = 0.1554f;
		} else if (GetComponent<Animation> () ["beiji_tiao"].time > 0.22f && GetComponent<Animation> () ["beiji_tiao"].time < 0.28f) {
			GetComponent<BTaldenixAnimation> ().movez = -Time.deltaTime * 1.5f * z * 3;
			GetComponent<BTaldenixAnimation> ().movey = -Time.deltaTime * 1f * y * 3;
			GetComponent<Animation> () ["beiji_tiao"].speed = 0.1554f;
		} else {		
			GetComponent<BTaldenixAnimation> ().movez = -Time.deltaTime * 1.5f * z * 3;
			GetComponent<BTaldenixAnimation> ().movey = -Time.deltaTime * 3f * y * 3;
			GetComponent<Animation> () ["beiji_tiao"].speed = 0.1554f;
		}

		// Motion is zeroed before the hand-off to jumpdaiji, so no leftover knockback carries into
		// the next state.
		if (GetComponent<Animation> () ["beiji_tiao"].time > GetComponent<Animation> () ["beiji_tiao"].length - 0.1f - fps.ccyanchi) {
						GetComponent<BTaldenixAnimation> ().movez = 0;
						GetComponent<BTaldenixAnimation> ().movey = 0;
						gameObject.GetComponent<BTaldenixAnimation> ()
			.state = BTaldenixAnimation.Hero_State.jumpdaiji;
				}
	}
	/// <summary>
	/// Advances the hit reaction on clip beiji06 at normal speed. Knockback is applied only during
	/// the first 0.1 s of clip time. At the end, state goes back to hit0 and BTaldenixAnimation
	/// goes to jumpdaiji.
	/// </summary>
	void hit6()
	{
		GetComponent<Animation> ().Play ("beiji06");
		GetComponent<Animation> () ["beiji06"].speed = 1;

		if (GetComponent<Animation> () ["beiji06"].time < 0.2f) {
						GetComponent<BTaldenixAnimation> ().zhuan ();
				}

		if (GetComponent<Animation> () ["beiji06"].time > 0 && GetComponent<Animation> () ["beiji06"].time < 0.1f) {
						GetComponent<BTaldenixAnimation> ().movey = -Time.deltaTime * y * 3;
						GetComponent<BTaldenixAnimation> ().movez = -Time.deltaTime * z * 0.8f * 3;
				} else {
						GetComponent<BTaldenixAnimation> ().movey = 0;
						GetComponent<BTaldenixAnimation> ().movez = 0;
				}

		if (GetComponent<Animation> () ["beiji06"].time > GetComponent<Animation> () ["beiji06"].length - 0.1f - fps.ccyanchi) {
			state = Hero_Hit.hit0;
			gameObject.GetComponent<BTaldenixAnimation> ()
				.state = BTaldenixAnimation.Hero_State.jumpdaiji;
				}
	}
	/// <summary>
	/// Works the same way as hit6, but on clip beiji07.
	/// </summary>
	void hit7()
	{
		GetComponent<Animation> ().Play ("beiji07");
		GetComponent<Animation> () ["beiji07"].speed = 1;

		if (GetComponent<Animation> () ["beiji07"].time < 0.2f) {
						GetComponent<BTaldenixAnimation> ().zhuan ();
				}

		if (GetComponent<Animation> () ["beiji07"].time > 0 && GetComponent<Animation> () ["beiji07"].time < 0.1f) {
						GetComponent<BTaldenixAnimation> ().movey = -Time.deltaTime * y * 3;
						GetComponent<BTaldenixAnimation> ().movez = -Time.deltaTime * z * 0.8f * 3;
				} else {
						GetComponent<BTaldenixAnimation> ().movey = 0;
						GetComponent<BTaldenixAnimation> ().movez = 0;
				}

		if (GetComponent<Animation> () ["beiji07"].time > GetComponent<Animation> () ["beiji07"].length - 0.1f - fps.ccyanchi) {
			state = Hero_Hit.hit0;
			gameObject.GetComponent<BTaldenixAnimation> ()
				.state = BTaldenixAnimation.Hero_State.jumpdaiji;
				}
	}

	/// <summary>
	/// Advances the downward strike. While the character is in the air, it pushes down at 58 units
	/// per second. On the first grounded frame it sets y to 0.2 and z to 1.8, shakes the camera,
	/// spawns three effects, and switches to hitfukong, whose knockback is scaled by these y and z
	/// values.
	/// </summary>
	void hitxiapi()
	{
		GetComponent<Animation> () ["beijidaiji"].speed = 0.1f;
		// The speed is set before the cross-fade, so the slow playback of beijidaiji already
		// applies on the frame the fade starts.
		GetComponent<Animation> ().CrossFade ("beijidaiji", 0.2f);

				if (GetComponent<Animation> () ["beijidaiji"].time < 0.2f) {
						GetComponent<BTaldenixAnimation> ().zhuan ();
				}
				if (GetComponent<CharacterController> ().isGrounded) {
						y = 0.2f;
						z = 1.8f;
						GetComponent<BTaldenixAnimation> ().movey = 0;
						GetComponent<BTaldenixAnimation> ().movez = 1.8f;
			Camera.main.GetComponent<CameraShake> ()
				.Shake (gameObject, 3.5f, 7);
			dajitexiao (texiao2, 0, 0, -5, 1.5f);
			dajitexiao (xueji1, 86, 135, 55, 3.5f);
			dajitexiao (xueji2, 178, 135, 55, 3.5f);
						state = Hero_Hit.hitfukong;
				} else {
						GetComponent<BTaldenixAnimation> ().movey = -Time.deltaTime * 58;
				}
	}

	/// <summary>
	/// Advances a light hit taken while guarding. The clip runs at speed 1 for 0.2 s, then at 0.7.
	/// Push-back is applied only in the first 0.1 s. At the end, control goes to the attack state
	/// with BTaldenixAttack set to fangyu rather than back to idle.
	/// </summary>
	void fangyushouji()
	{
		GetComponent<Animation> ().Play ("fangyu_qingshouji");

		if (GetComponent<Animation> () ["fangyu_qingshouji"].time < 0.2f) {
			GetComponent<BTaldenixAnimation> ().zhuan ();
			GetComponent<Animation> () ["fangyu_qingshouji"].speed = 1f;
						} else {
			GetComponent<Animation> () ["fangyu_qingshouji"].speed = 0.7f;
		}
		
		GetComponent<BTaldenixAnimation> ().movey = -Time.deltaTime * 5;
		
		if (GetComponent<Animation> () ["fangyu_qingshouji"].time > 0 && GetComponent<Animation> () ["fangyu_qingshouji"].time < 0.1f) {
			GetComponent<BTaldenixAnimation> ().movez = -Time.deltaTime * z * 1.2f * 6;
		} else {
			GetComponent<BTaldenixAnimation> ().movez = 0;
		}
		
		if (GetComponent<Animation> () ["fangyu_qingshouji"].time > GetComponent<Animation> () ["fangyu_qingshouji"].length - 0.1f - fps.ccyanchi) {
			gameObject.GetComponent<BTaldenixAnimation> ()
				.state = BTaldenixAnimation.Hero_State.attack;
			gameObject.GetComponent<BTaldenixAttack> ()
				.state = BTaldenixAttack.Hero_Attack.fangyu;
		}
	}

	/// <summary>
	/// Advances a heavy hit taken while guarding, on clip beiji03. The clip is slowed to 0.2 only
	/// between 0.3 s and 0.5 s. Between 0.2 s and 0.3 s it falls to the else branch and stays at
	/// speed 1.
	/// </summary>
	void fangyuzhongshouji()
	{
		GetComponent<Animation> ().Play ("beiji03");
		
		if (GetComponent<Animation> () ["beiji03"].time < 0.2f) {
			GetComponent<BTaldenixAnimation> ().zhuan ();
			GetComponent<Animation> () ["beiji03"].speed = 1f;
		} else if (GetComponent<Animation>()["beiji03"].time > 0.3f && GetComponent<Animation>()["beiji03"].time < 0.5f) {
						GetComponent<Animation>()["beiji03"].speed = 0.2f;
				} else {
						GetComponent<Animation>()["beiji03"].speed = 1f;
				}
		
		GetComponent<BTaldenixAnimation> ().movey = -Time.deltaTime * 5;
		
		if (GetComponent<Animation> () ["beiji03"].time > 0 && GetComponent<Animation> () ["beiji03"].time < 0.2f) {
			GetComponent<BTaldenixAnimation> ().movez = -Time.deltaTime * z * 1.2f * 6;
		} else {
			GetComponent<BTaldenixAnimation> ().movez = 0;
		}
		
		if (GetComponent<Animation> () ["beiji03"].time > GetComponent<Animation> () ["beiji03"].length - 0.1f - fps.ccyanchi) {
			state = Hero_Hit.hit0;
			gameObject.GetComponent<BTaldenixAnimation> ()
				.state = BTaldenixAnimation.Hero_State.idle;
		}
		// When lianwang is set, life_host is tested instead of life. In either case, death starts
		// once the clip passes 0.1 − fps.ccyanchi, which is after the end check above has already
		// run in the same frame.
		if (!gameObject.GetComponent<BTaldenixCaozuo> ().lianwang) {
			if (life <= 0 && GetComponent<Animation> () ["beiji03"].time > 0.1f - fps.ccyanchi) {
				siwangfangfa("beiji03");
			}
		} else {
			if (life_host <= 0 && GetComponent<Animation> () ["beiji03"].time > 0.1f - fps.ccyanchi) {
				siwangfangfa("beiji03");
			}
		}
	}
	/// <summary>
	/// Starts a light hit, unless beiji10 is playing and is before 2.40 s. In that case the hit is
	/// absorbed: death is checked, beiji10 is pushed back 0.18 s so the existing reaction lasts
	/// longer, and the method returns with no sound and no network message.
	/// </summary>
	public void Houzihit1()
	{
		if (GetComponent<Animation> ().IsPlaying("beiji10")
		    && GetComponent<Animation>()["beiji10"].time < 2.40f) 
		{
			if(!gameObject.GetComponent<BTaldenixCaozuo>().lianwang){
			if(life<=0){
				siwangfangfa("beiji10");
			}
			}
			else{
				if(life_host<=0){
				siwangfangfa("beiji10");
			}
			}


			GetComponent<Animation>()["beiji10"].time -= 0.18f;
			return;
		}
		GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.hit;
						// An angle above 90° between this character's forward and nan1.forward
						// picks hit1 with beiji01. Otherwise it picks hit2 with beiji02. Each
						// starts from 0.06 s rather than 0.
						if (Vector3.Angle (transform.forward, nan1.forward) > 90) {
								GetComponent<Animation> () ["beiji01"].time = 0.06f;
								state = Hero_Hit.hit1;
						} else {
								GetComponent<Animation> () ["beiji02"].time = 0.06f;		
								state = Hero_Hit.hit2;
						}

		dazhongtime = 0f;
		// dazhongtime starts at −1 instead of 0 only when the target object is named
		// "xiaohuaiqing_ai".
		if (GetComponent<BTaldenixAnimation>().target.gameObject.name == "xiaohuaiqing_ai") {
			dazhongtime = -1f;
		}
		otherxiaoyin ((GameObject)Resources.Load ("Sound/我方命中音效"));

		#region dddd
		// The network message is sent only when this object has BTaldenix_lianwang and a network
		// game is running. It is built after state has been assigned, so it carries the new hit
		// state, the animation and attack states as ints, and the knockback (0, y, z).
		if (gameObject.GetComponent<BTaldenix_lianwang>() != null && ralretix.NetMgr.isNetGame)
		{
			gameObject.GetComponent<BTaldenix_lianwang>().hit_youhuatime = 0.1f;
			int _state1 = (int)gameObject.GetComponent<BTaldenixAnimation>().state;
			int _state2 = (int)gameObject.GetComponent<BTaldenixAttack>().state;
			int _state3 = (int)gameObject.GetComponent<BTaldenixHit>().state;
			ralretix.NetMgr.Instance.Do_HitEnemy(gameObject, new ralretix.HeroState(_state1, _state2, _state3), new Vector3(0, y, z));
		}
		#endregion
	}
	/// <summary>
	/// Same as Houzihit1, except the angle test maps the other way: above 90° gives hit2 with
	/// beiji02, and otherwise hit1 with beiji01.
	/// </summary>
	public void Houzihit2()
	{
		if (GetComponent<Animation> ().IsPlaying ("beiji10")
			&& GetComponent<Animation> () ["beiji10"].time < 2.40f) {
			if (!gameObject.GetComponent<BTaldenixCaozuo> ().lianwang) {
				if (life <= 0) {
					siwangfangfa ("beiji10");
				}
			} else {
				if (life_host <= 0) {
					siwangfangfa ("beiji10");
				}
			}
			GetComponent<Animation> () ["beiji10"].time -= 0.18f;
			return;
		}
		GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.hit;
		if (Vector3.Angle (transform.forward, nan1.forward) > 90) {
						GetComponent<Animation>()["beiji02"].time = 0.06f;
						state = Hero_Hit.hit2;
				} else {
						GetComponent<Animation>()["beiji01"].time = 0.06f;						
						state = Hero_Hit.hit1;
				}	
		
		dazhongtime = 0f;
		if (GetComponent<BTaldenixAnimation> ().target.gameObject.name == "xiaohuaiqing_ai") {
			dazhongtime = -1f;
		}
		otherxiaoyin ((GameObject)Resources.Load ("Sound/我方命中音效"));

		#region dddd
		if (gameObject.GetComponent<BTaldenix_lianwang> () != null && ralretix.NetMgr.isNetGame) {
			gameObject.GetComponent<BTaldenix_lianwang> ().hit_youhuatime = 0.1f;
			int _state1 = (int)gameObject.GetComponent<BTaldenixAnimation> ().state;
			int _state2 = (int)gameObject.GetComponent<BTaldenixAttack> ().state;
			int _state3 = (int)gameObject.GetComponent<BTaldenixHit> ().state;
			ralretix.NetMgr.Instance.Do_HitEnemy (gameObject, new ralretix.HeroState (_state1, _state2, _state3), new Vector3 (0, y, z));
		}
		#endregion
	}

	/// <summary>
	/// Same absorb test as Houzihit1, but it always starts hit3, with beiji03 rewound to 0.05 s.
	/// </summary>
	public void Houzihit3()
	{
		if (GetComponent<Animation> ().IsPlaying ("beiji10")
		    && GetComponent<Animation> () ["beiji10"].time < 2.40f) {
			if (!gameObject.GetComponent<BTaldenixCaozuo> ().lianwang) {
				if (life <= 0) {
					siwangfangfa ("beiji10");
				}
			} else {
				if (life_host <= 0) {
					siwangfangfa ("beiji10");
				}
			}
			GetComponent<Animation> () ["beiji10"].time -= 0.18f;
			return;
		}

		GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.hit;
		
		GetComponent<Animation>()["beiji03"].time = 0.05f;		
		
		state = Hero_Hit.hit3;

		dazhongtime = 0f;
		if (GetComponent<BTaldenixAnimation> ().target.gameObject.name == "xiaohuaiqing_ai") {
			dazhongtime = -1f;
		}
		otherxiaoyin ((GameObject)Resources.Load ("Sound/我方命中音效"));

		#region dddd
		if (gameObject.GetComponent<BTaldenix_lianwang>() != null && ralretix.NetMgr.isNetGame)
		{
			gameObject.GetComponent<BTaldenix_lianwang>().hit_youhuatime = 0.1f;
			int _state1 = (int)gameObject.GetComponent<BTaldenixAnimation>().state;
			int _state2 = (int)gameObject.GetComponent<BTaldenixAttack>().state;
			int _state3 = (int)gameObject.GetComponent<BTaldenixHit>().state;
			ralretix.NetMgr.Instance.Do_HitEnemy(gameObject, new ralretix.HeroState(_state1, _state2, _state3), new Vector3(0, y, z));
		}
		#endregion
	}

	/// <summary>
	/// Unlike the others, a hit is absorbed only when beiji10 is already past 1.20 s, and it then
	/// rewinds the clip 0.35 s. Earlier in the clip, a new hit restarts beiji10 at 0.05 s.
	/// </summary>
	public void Houzihit10()
	{
		if (GetComponent<Animation> ().IsPlaying ("beiji10")
		    && GetComponent<Animation> () ["beiji10"].time > 1.20f) 
		{
			if(!gameObject.GetComponent<BTaldenixCaozuo>().lianwang){
			if(life<=0){
			siwangfangfa("beiji10");
				}
			}
			else{
				if(life_host<=0){
				siwangfangfa("beiji10");
			}
			}
			GetComponent<Animation>()["beiji10"].time -= 0.35f;
			return;
		}
		GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.hit;
		
		GetComponent<Animation>()["beiji10"].time = 0.05f;		
		
		state = Hero_Hit.hit10;
		
		dazhongtime = 0f;
		if (GetComponent<BTaldenixAnimation> ().target.gameObject.name == "xiaohuaiqing_ai") {
			dazhongtime = -1f;
		}
		otherxiaoyin ((GameObject)Resources.Load ("Sound/我方命中音效"));

		#region dddd
		if (gameObject.GetComponent<BTaldenix_lianwang>() != null && ralretix.NetMgr.isNetGame)
		{
			gameObject.GetComponent<BTaldenix_lianwang>().hit_youhuatime = 0.1f;
			int _state1 = (int)gameObject.GetComponent<BTaldenixAnimation>().state;
			int _state2 = (int)gameObject.GetComponent<BTaldenixAttack>().state;
			int _state3 = (int)gameObject.GetComponent<BTaldenixHit>().state;
			ralretix.NetMgr.Instance.Do_HitEnemy(gameObject, new ralretix.HeroState(_state1, _state2, _state3), new Vector3(0, y, z));
		}
		#endregion
	}

	/// <summary>
	/// beiji_tiao is rewound only when a juggle reaction is already running. A first juggle hit
	/// keeps whatever time the clip last had. This method sends no sound and no network message.
	/// </summary>
	public void Houzihitfukong()
	{
		GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.hit;
		if (state == Hero_Hit.hitfukong) {
			GetComponent<Animation>()["beiji_tiao"].time = 0;
		}
		state = Hero_Hit.hitfukong;
	}
	
	/// <summary>
	/// Restarts beiji06 from 0 on every call, even if it is already playing.
	/// </summary>
	public void Houzihit6()
	{
		GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.hit;
		
		GetComponent<Animation>()["beiji06"].time = 0;

		state = Hero_Hit.hit6;
	}

	public void Houzihit7()
	{
		GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.hit;
		
		GetComponent<Animation>()["beiji07"].time = 0;
		
		state = Hero_Hit.hit7;
	}

	/// <summary>
	/// A repeated downward strike rewinds beiji_tiao, the clip that hitxiapi later hands off to
	/// through hitfukong, not beijidaiji.
	/// </summary>
	public void Houzihitxiapi()
	{
		GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.hit;
		if (state == Hero_Hit.hitxiapi) {
						GetComponent<Animation>()["beiji_tiao"].time = 0;
				}
		state = Hero_Hit.hitxiapi;
	}
	
	/// <summary>
	/// Only switches states. No clip time is reset here.
	/// </summary>
	public void Houzihitdazhao()
	{
		GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.hit;
		
		state = Hero_Hit.hitdazhao;
	}

	/// <summary>
	/// Rewinds fangyu_qingshouji and sends the same network hit message as the other starters, but
	/// plays no hit sound.
	/// </summary>
	public void Houzifangyushouji()
	{
		GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.hit;
		
		GetComponent<Animation>()["fangyu_qingshouji"].time = 0;
		
		state = Hero_Hit.fangyushouji;

		#region dddd
		if (gameObject.GetComponent<BTaldenix_lianwang>() != null && ralretix.NetMgr.isNetGame)
		{
			gameObject.GetComponent<BTaldenix_lianwang>().hit_youhuatime = 0.1f;
			int _state1 = (int)gameObject.GetComponent<BTaldenixAnimation>().state;
			int _state2 = (int)gameObject.GetComponent<BTaldenixAttack>().state;
			int _state3 = (int)gameObject.GetComponent<BTaldenixHit>().state;
			ralretix.NetMgr.Instance.Do_HitEnemy(gameObject, new ralretix.HeroState(_state1, _state2, _state3), new Vector3(0, y, z));
		}
		#endregion
	}

	/// <summary>
	/// Rewinds beiji03 for the guarded heavy hit. It shares that clip with hit3, so either one
	/// restarts the other's animation.
	/// </summary>
	public void Houzifangyuzhongshouji()
	{
		GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.hit;
		
		GetComponent<Animation>()["beiji03"].time = 0;
		
		state = Hero_Hit.fangyuzhongshouji;

		#region dddd
		if (gameObject.GetComponent<BTaldenix_lianwang>() != null && ralretix.NetMgr.isNetGame)
		{
			gameObject.GetComponent<BTaldenix_lianwang>().hit_youhuatime = 0.1f;
			int _state1 = (int)gameObject.GetComponent<BTaldenixAnimation>().state;
			int _state2 = (int)gameObject.GetComponent<BTaldenixAttack>().state;
			int _state3 = (int)gameObject.GetComponent<BTaldenixHit>().state;
			ralretix.NetMgr.Instance.Do_HitEnemy(gameObject, new ralretix.HeroState(_state1, _state2, _state3), new Vector3(0, y, z));
		}
		#endregion
	}

	// The hit sound prefab is spawned at this enemy.
	void otherxiaoyin(GameObject yinxiao)
	{
		// The instance takes this object's position and rotation at spawn time and is not
		// parented, so it does not follow the character afterwards.
		Instantiate(yinxiao, transform.position, transform.rotation);
	}
}
