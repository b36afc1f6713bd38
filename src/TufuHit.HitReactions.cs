/*
 * Hit reactions for one character. The public Houzi* methods start a reaction: each switches
 * TufuAnimation to its hit state, sets this component's state to a Hero_Hit value and usually
 * rewinds the matching clip. The private per-state methods then run that reaction and are written
 * to be called repeatedly. On each call they read their clip's current time to pick a playback
 * speed and the deltaTime-scaled movey and movez they write into TufuAnimation. Once the clip is
 * within 0.1 s plus fps.ccyanchi of its end, they hand control back by setting
 * TufuAnimation.state, and in some cases TufuAttack.state or state back to hit0. hitxiapi is a
 * falling phase that moves on to hitfukong on landing, using the y and z it sets there.
 */
using UnityEngine;

public partial class TufuHit : MonoBehaviour {

	/// <summary>
	/// Drives beiji_tiao in time bands. The bands below 0.05 s, 0.05–0.1 s and 0.1–0.15 s rise with
	/// shrinking movey, 0.15–0.22 s holds movey at 0, and later bands sink. A time of exactly 0, or
	/// exactly on an edge such as 0.05, matches no band and takes the final else branch.
	/// </summary>
	void hitfukong()
	{
		gameObject.GetComponent<Animation>().Play("beiji_tiao");
		if (gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.2f)
		{
			GetComponent<TufuAnimation>().zhuan();
		}


		GetComponent<TufuAnimation>().movey=-Time.deltaTime*5;
		if (gameObject.GetComponent<Animation>()["beiji_tiao"].time>0&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.05f)
		{
			// With y=0.2 and z=1.8 as set by hitxiapi, this gives movez = -14*1.8*dt = -25.2*dt
			// and movey = 61.05*0.2*dt ≈ 12.2*dt.
			GetComponent<TufuAnimation>().movez=-Time.deltaTime*3.5f*z*4;
			GetComponent<TufuAnimation>().movey = Time.deltaTime * 18.5f * y * 3.3f;
			// 0.777 slows the clip while rising. Later bands drop the speed to 0.6216 and then to
			// 0.1554 (0.8*0.777*0.25), which stretches the rest of the clip.
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.777f;
		}
		else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.05f&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.1f)
		{
			GetComponent<TufuAnimation>().movez=-Time.deltaTime*2.5f*z*4;
			GetComponent<TufuAnimation>().movey = Time.deltaTime * 13.5f * y * 3.3f;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.777f;
		}
		else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.1f&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.15f)
		{
			GetComponent<TufuAnimation>().movez=-Time.deltaTime*1.5f*z*3;
			GetComponent<TufuAnimation>().movey = Time.deltaTime * 10.5f * y * 3;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.8f*0.777f;
		}
		else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.15f&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.22f)
		{
			GetComponent<TufuAnimation>().movez=-Time.deltaTime*1.5f*z*3;
			GetComponent<TufuAnimation>().movey=0;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.8f*0.777f*0.25f;
		}
		else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.22f&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.28f)
		{
			GetComponent<TufuAnimation>().movez=-Time.deltaTime*1.5f*z*3;
			GetComponent<TufuAnimation>().movey = -Time.deltaTime * 1f * y * 3;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.8f*0.777f*0.25f;
		}
		else 
		{
			GetComponent<TufuAnimation>().movez=-Time.deltaTime*1.5f*z*3;
			GetComponent<TufuAnimation>().movey = -Time.deltaTime * 3 * y * 3;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.8f*0.777f*0.25f;
		}

		// Shared end test: with a 1.0 s clip and fps.ccyanchi at 0.05, the reaction ends once time
		// passes 0.85, and a larger fps.ccyanchi ends it earlier. Both velocities are cleared
		// before handing over to jumpdaiji.
		if (gameObject.GetComponent<Animation>()["beiji_tiao"].time>gameObject.GetComponent<Animation>()["beiji_tiao"].length-0.1f-fps.ccyanchi)
		{
			GetComponent<TufuAnimation>().movez=0;
			GetComponent<TufuAnimation>().movey=0;

			gameObject.GetComponent<TufuAnimation>().state=TufuAnimation.Hero_State.jumpdaiji;
		}

	}

	/// <summary>
	/// Plays beiji06 at normal speed with a pushback of 2.4*z*dt during its first 0.1 s, then no
	/// movement. At the end it resets state to hit0 and TufuAnimation to jumpdaiji. hit7 follows
	/// the same sequence on beiji07.
	/// </summary>
	void hit6()
	{
		gameObject.GetComponent<Animation>().Play("beiji06");
		gameObject.GetComponent<Animation>()["beiji06"].speed=1;
		
		
		if (gameObject.GetComponent<Animation>()["beiji06"].time<0.2f)
		{
			GetComponent<TufuAnimation>().zhuan();
		}
		if (gameObject.GetComponent<Animation>()["beiji06"].time>0&&gameObject.GetComponent<Animation>()["beiji06"].time<0.1f)
		{
			GetComponent<TufuAnimation>().movey=-Time.deltaTime*y*3;
			GetComponent<TufuAnimation>().movez=-Time.deltaTime*z*0.8f*3;
		}
		else 
		{
			GetComponent<TufuAnimation>().movey=0;
			GetComponent<TufuAnimation>().movez=0;
		}
		if (gameObject.GetComponent<Animation>()["beiji06"].time>gameObject.GetComponent<Animation>()["beiji06"].length-0.1f-fps.ccyanchi)
		{
			state=Hero_Hit.hit0;

			gameObject.GetComponent<TufuAnimation>().state=TufuAnimation.Hero_State.jumpdaiji;
		}
		
	}

	
	void hit7()
	{
		gameObject.GetComponent<Animation>().Play("beiji07");
		gameObject.GetComponent<Animation>()["beiji07"].speed=1;
		
		if (gameObject.GetComponent<Animation>()["beiji07"].time<0.2f)
		{
			GetComponent<TufuAnimation>().zhuan();
		}
		if (gameObject.GetComponent<Animation>()["beiji07"].time>0&&gameObject.GetComponent<Animation>()["beiji07"].time<0.1f)
		{
			GetComponent<TufuAnimation>().movey=-Time.deltaTime*y*3;
			GetComponent<TufuAnimation>().movez=-Time.deltaTime*z*0.8f*3;
		}
		else 
		{
			GetComponent<TufuAnimation>().movey=0;
			GetComponent<TufuAnimation>().movez=0;
		}
		if (gameObject.GetComponent<Animation>()["beiji07"].time>gameObject.GetComponent<Animation>()["beiji07"].length-0.1f-fps.ccyanchi)
		{
			state=Hero_Hit.hit0;
			gameObject.GetComponent<TufuAnimation>().state=TufuAnimation.Hero_State.jumpdaiji;
		}
		
	}
	/// <summary>
	/// Falling phase: beijidaiji is cross-faded in over 0.2 s at a tenth of normal speed. While the
	/// CharacterController is not grounded, movey is -58*deltaTime.
	/// </summary>
	void hitxiapi()
	{
		gameObject.GetComponent<Animation>()["beijidaiji"].speed=0.1f;
		gameObject.GetComponent<Animation>().CrossFade("beijidaiji",0.2f);
		if (gameObject.GetComponent<Animation>()["beijidaiji"].time<0.2f)
		{
			GetComponent<TufuAnimation>().zhuan();
		}
		
		// On landing, y and z are set to 0.2 and 1.8 for hitfukong to scale its bands with, and
		// movez is set to a flat 1.8 without deltaTime. The camera then shakes, three effects are
		// spawned through dajitexiao and the state moves on to hitfukong.
		if (GetComponent<CharacterController>().isGrounded)
		{
			y=0.2f;
			z=1.8f;
			
			GetComponent<TufuAnimation>().movey=0;
			GetComponent<TufuAnimation>().movez=1.8f;

			Camera.main.GetComponent<CameraShake>().Shake (this.gameObject, 3.5f, 2f * 3.5f);
			dajitexiao(texiao2,0,0,-5,1.5f);
			dajitexiao(xueji1,86,135,55,3.5f);
			dajitexiao(xueji2,178,135,55,3.5f);
			
			state=Hero_Hit.hitfukong;
		}
		else
		{
			GetComponent<TufuAnimation>().movey=-Time.deltaTime*58f;
		}

		
	}

/// <summary>
/// Plays fangyu_qingshouji at speed 1 for its first 0.2 s and at 0.7 afterwards. It applies a
/// constant movey of -5*deltaTime and a pushback of 7.2*z*deltaTime (1.2*6) during the first 0.1 s.
/// At the end it hands over to TufuAnimation attack and TufuAttack fangyu and leaves this
/// component's state as it is.
/// </summary>
void fangyushouji()
	{
		gameObject.GetComponent<Animation>().Play("fangyu_qingshouji");
		if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time<0.2f)
		{
			GetComponent<TufuAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed=1;
		}else {
			gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed=0.7f;
		}
		GetComponent<TufuAnimation>().movey=-Time.deltaTime*5;
		if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time>0&&gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time<0.1f)
		{
			GetComponent<TufuAnimation>().movez=-Time.deltaTime*z*1.2f*6;
		}
		else 
		{
			GetComponent<TufuAnimation>().movez=0;
		}			
		if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time>gameObject.GetComponent<Animation>()["fangyu_qingshouji"].length-0.1f-fps.ccyanchi)
		{
			gameObject.GetComponent<TufuAnimation>().state=TufuAnimation.Hero_State.attack;
			gameObject.GetComponent<TufuAttack>().state=TufuAttack.Hero_Attack.fangyu;
		}
	}
/// <summary>
/// beiji03 runs at speed 1 before 0.2 s, at 0.2 between 0.3 and 0.5 s, and at 1 otherwise,
/// including the 0.2–0.3 s gap. The pushback lasts for the first 0.2 s, twice as long as in
/// fangyushouji. The reaction ends with state hit0 and TufuAnimation idle.
/// </summary>
void fangyuzhongshouji()
	{
		gameObject.GetComponent<Animation>().Play("beiji03");
		if (gameObject.GetComponent<Animation>()["beiji03"].time<0.2f)
		{
			GetComponent<TufuAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["beiji03"].speed=1;
		}else if (gameObject.GetComponent<Animation>()["beiji03"].time>0.3f&&gameObject.GetComponent<Animation>()["beiji03"].time<0.5f) {
			gameObject.GetComponent<Animation>()["beiji03"].speed=0.2f;
		}
		else
		{
			gameObject.GetComponent<Animation>()["beiji03"].speed = 1;
		}
		GetComponent<TufuAnimation>().movey=-Time.deltaTime*5;
		if (gameObject.GetComponent<Animation>()["beiji03"].time>0&&gameObject.GetComponent<Animation>()["beiji03"].time<0.2f)
		{
			GetComponent<TufuAnimation>().movez=-Time.deltaTime*z*1.2f*6;
		}
		else 
		{
			GetComponent<TufuAnimation>().movez=0;
		}			
		if (gameObject.GetComponent<Animation>()["beiji03"].time>gameObject.GetComponent<Animation>()["beiji03"].length-0.1f-fps.ccyanchi)
		{
			state=Hero_Hit.hit0;
			gameObject.GetComponent<TufuAnimation>().state=TufuAnimation.Hero_State.idle;
		}
	}
	/// <summary>
	/// Guards run in order. Any listed g0 flag being true, or TufuAnimation being in touporoll,
	/// drops the hit. A true g0.atk6 plays beiji60 once and clears that flag, so the next call
	/// passes this check.
	/// </summary>
	public void Houzihit1()
	{
		if (g0.atk1==true||g0.atk2==true||g0.atk3==true||g0.atk4==true||g0.atk5==true||g0.atk019==true||g0.atk536==true||g0.atk010==true||gameObject.GetComponent<TufuAnimation>().state==TufuAnimation.Hero_State.touporoll)
		{
			return;
		}

		if (g0.atk6==true)
		{
			gameObject.GetComponent<Animation>().Play("beiji60");
			g0.atk6=false;
			return;
		}

		
		// && binds tighter than ||, so this reads (beiji10 playing with time < 2.4) or either
		// runqiankuai state. In those cases beiji10 is set back by 0.18 s instead of a new
		// reaction starting. In the run states this happens even when beiji10 is not playing.
		if (gameObject.GetComponent<Animation>().IsPlaying("beiji10")&&(gameObject.GetComponent<Animation>()["beiji10"].time<2.4f)||
		    gameObject.GetComponent<TufuAnimation>().state==TufuAnimation.Hero_State.runqiankuai||
		    gameObject.GetComponent<TufuAnimation>().state==TufuAnimation.Hero_State.runqiankuai_chishi)
		{
			gameObject.GetComponent<Animation>()["beiji10"].time-=0.18f;
			return;
		}
		// Drops hits that arrive within 1 s of the time stored in g0.yunyinglz65: with a stamp of
		// 10.0 and a call at 10.6, the difference is 0.6 and the method returns.
		if (Time.time-g0.yunyinglz65<1f)
		{
			return;
		}
		// Random.Range(int,int) excludes its maximum, giving 0–9. Values 0–4 return, so with
		// fjwuqi at 0 or 1 half of the calls are dropped.
		if (zhuangtai.fjwuqi==1||zhuangtai.fjwuqi==0)
		{
			if (Random.Range(0,10)<5)
			{
				return;
			}
		}


		gameObject.GetComponent<TufuAnimation>().state=TufuAnimation.Hero_State.hit;
		// An angle over 90 degrees between this object's forward and nan1's forward picks hit1
		// (beiji01); otherwise it picks hit2 (beiji02). Either clip starts at 0.06 s.
		if (Vector3.Angle(transform.forward,nan1.forward)>90)
		{
			gameObject.GetComponent<Animation>()["beiji01"].time=0.06f;
			state=TufuHit.Hero_Hit.hit1;
		}
		else 
		{
			gameObject.GetComponent<Animation>()["beiji02"].time=0.06f;
			state=TufuHit.Hero_Hit.hit2;
		}

		// dazhongtime is reset on each accepted hit, and set to -1 instead when the TufuAnimation
		// target object is named xiaohuaiqing_ai.
		dazhongtime=0;
		if (gameObject.GetComponent<TufuAnimation>().target.gameObject.name=="xiaohuaiqing_ai")
		{
			dazhongtime=-1f;
		}
	}
	/// <summary>
	/// Uses the same guards as Houzihit1, with the angle-to-reaction mapping swapped.
	/// </summary>
	public void Houzihit2()
	{
		if (g0.atk1==true||g0.atk2==true||g0.atk3==true||g0.atk4==true||g0.atk5==true||g0.atk019==true||g0.atk536==true||g0.atk010==true||gameObject.GetComponent<TufuAnimation>().state==TufuAnimation.Hero_State.touporoll)
		{
			return;
		}



		if (g0.atk6==true)
		{
			gameObject.GetComponent<Animation>().Play("beiji60");
			g0.atk6=false;
			return;
		}

		
		if (gameObject.GetComponent<Animation>().IsPlaying("beiji10")&&(gameObject.GetComponent<Animation>()["beiji10"].time<2.4f)||
		    gameObject.GetComponent<TufuAnimation>().state==TufuAnimation.Hero_State.runqiankuai||
		    gameObject.GetComponent<TufuAnimation>().state==TufuAnimation.Hero_State.runqiankuai_chishi)
		{
			gameObject.GetComponent<Animation>()["beiji10"].time-=0.18f;
			return;
		}
		if (Time.time-g0.yunyinglz65<1f)
		{
			return;
		}
		if (zhuangtai.fjwuqi==1||zhuangtai.fjwuqi==0)
		{
			if (Random.Range(0,10)<5)
			{
				return;
			}
		}

		gameObject.GetComponent<TufuAnimation>().state=TufuAnimation.Hero_State.hit;
		if (Vector3.Angle(transform.forward,nan1.forward)>90)
		{
			gameObject.GetComponent<Animation>()["beiji02"].time=0.06f;
			state=TufuHit.Hero_Hit.hit2;
		}
		else 
		{
			gameObject.GetComponent<Animation>()["beiji01"].time=0.06f;
			state=TufuHit.Hero_Hit.hit1;
		}

		dazhongtime=0;
		if (gameObject.GetComponent<TufuAnimation>().target.gameObject.name=="xiaohuaiqing_ai")
		{
			dazhongtime=-1f;
		}
	}

	/// <summary>
	/// Keeps only the beiji10 check and skips the flag, cooldown and random checks of Houzihit1 and
	/// Houzihit2. beiji03 starts at 0.1 s.
	/// </summary>
	public void Houzihit3()
	{
		if (gameObject.GetComponent<Animation>().IsPlaying("beiji10")&&(gameObject.GetComponent<Animation>()["beiji10"].time<2.4f)||
		    gameObject.GetComponent<TufuAnimation>().state==TufuAnimation.Hero_State.runqiankuai||
		    gameObject.GetComponent<TufuAnimation>().state==TufuAnimation.Hero_State.runqiankuai_chishi)
		{
			gameObject.GetComponent<Animation>()["beiji10"].time-=0.18f;
			return;
		}
		gameObject.GetComponent<TufuAnimation>().state=TufuAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation>()["beiji03"].time=0.1f;
		state=TufuHit.Hero_Hit.hit3;

		dazhongtime=0;
		if (gameObject.GetComponent<TufuAnimation>().target.gameObject.name=="xiaohuaiqing_ai")
		{
			dazhongtime=-1f;
		}
	}
	public void Houzihit10()
	{
		// Here the beiji10 condition is time > 10.2 and the set-back is 0.35 s. Otherwise beiji10
		// restarts at 0.05 s.
		if (gameObject.GetComponent<Animation>().IsPlaying("beiji10")&&(gameObject.GetComponent<Animation>()["beiji10"].time>10.2f)||
		    gameObject.GetComponent<TufuAnimation>().state==TufuAnimation.Hero_State.runqiankuai||
		    gameObject.GetComponent<TufuAnimation>().state==TufuAnimation.Hero_State.runqiankuai_chishi)
		{
			gameObject.GetComponent<Animation>()["beiji10"].time-=0.35f;
			return;
		}
		gameObject.GetComponent<TufuAnimation>().state=TufuAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation>()["beiji10"].time=0.05f;

		state=TufuHit.Hero_Hit.hit10;

		dazhongtime=0;
		if (gameObject.GetComponent<TufuAnimation>().target.gameObject.name=="xiaohuaiqing_ai")
		{
			dazhongtime=-1f;
		}
	}
	/// <summary>
	/// beiji_tiao is rewound only when a hitfukong reaction is already running, so a repeated hit
	/// restarts it. Coming from another state, the clip keeps its current time.
	/// </summary>
	public void Houzihitfukong()
	{
		gameObject.GetComponent<TufuAnimation>().state=TufuAnimation.Hero_State.hit;
		if (state==TufuHit.Hero_Hit.hitfukong)
		{
			gameObject.GetComponent<Animation>()["beiji_tiao"].time=0;
		}
		
		state=TufuHit.Hero_Hit.hitfukong;
	}
	/// <summary>
	/// hit6 and hit7 reactions always restart their clip from 0.
	/// </summary>
	public void Houzihit6()
	{
		gameObject.GetComponent<TufuAnimation>().state=TufuAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation>()["beiji06"].time=0;
		state=TufuHit.Hero_Hit.hit6;
	}
	public void Houzihit7()
	{
		gameObject.GetComponent<TufuAnimation>().state=TufuAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation>()["beiji07"].time=0;
		state=TufuHit.Hero_Hit.hit7;
	}
	/// <summary>
	/// Rewinds beiji_tiao, the clip hitfukong plays after landing, and only when the state is
	/// already hitxiapi.
	/// </summary>
	public void Houzihitxiapi()
	{
		{
			gameObject.GetComponent<TufuAnimation>().state=TufuAnimation.Hero_State.hit;
			if (state==TufuHit.Hero_Hit.hitxiapi)
			{
				gameObject.GetComponent<Animation>()["beiji_tiao"].time=0;
			}
			state=TufuHit.Hero_Hit.hitxiapi;
		}
	}

	/// <summary>
	/// Sets hitdazhao without touching any clip time.
	/// </summary>
	public void Houzihitdazhao()
	{
		gameObject.GetComponent<TufuAnimation>().state=TufuAnimation.Hero_State.hit;
		
		state=TufuHit.Hero_Hit.hitdazhao;
	}

	/// <summary>
	/// Both defended-hit entries rewind their clip to 0 before switching state, so the per-state
	/// method's time bands start from the beginning.
	/// </summary>
	public void Houzifangyushouji()
	{
		gameObject.GetComponent<TufuAnimation>().state=TufuAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time=0;
		state=TufuHit.Hero_Hit.fangyushouji;
	}

	public void Houzifangyuzhongshouji()
	{
		gameObject.GetComponent<TufuAnimation>().state=TufuAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation>()["beiji03"].time=0;
		state=TufuHit.Hero_Hit.fangyuzhongshouji;
	}

}
