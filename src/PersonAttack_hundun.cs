/*
 * Plays a melee combo, a heavy attack and a ranged attack on the `hundun` object, and fades that
 * object's meshes and light in and out with each attack. Input in Update writes a queued attack
 * into `state_yushe`. Whenever `attackLockjn` is clear, that queued value moves into `state` and
 * both locks are set. Each frame, AttackUpdate then runs the handler for `state`. The handler
 * reads its clip's playback time to set `shifang`, ease the local position, toggle the `wuqi` box
 * collider and release the locks near the clip's end. hundunshow then turns `shifang` into
 * visibility.
 */
using UnityEngine;

public class PersonAttack_hundun: MonoBehaviour
{
	
	
	/// <summary>
	/// Countdown that drains at 2 per second while positive, so a value of 1 lasts 0.5 s. This file
	/// only decreases it. While it is above zero, Update can force a switch into attackzhong1.
	/// </summary>
	public static float fangfanchenggong = 0;
	/// <summary>
	/// 1 while the running attack is inside its active window, otherwise 0. hundunshow fades the
	/// visuals in on 1 and out on 0. Update also zeroes it whenever `state` is attack0 and in
	/// network games.
	/// </summary>
	public int shifang;

	/// <summary>
	/// Current mesh alpha, eased toward 0.66 when shown or 0 when hidden. hundunshow uses it for
	/// the weapon meshes and compares it against 0.2 and 0.05 to decide when to deactivate objects.
	/// </summary>
	private float meshtouming;
	private float meshwuqitouming;

	public GameObject hundun;
	public GameObject hundunmesh;
	public GameObject hundunmeshglow;
	public GameObject hundunwuqimesh;
	public GameObject hundunwuqimesh2;
	public GameObject hundunlight;
	public GameObject wuqi;

	public bool zhuizhu;

	/// <summary>
	/// The attack whose handler runs every frame. attack0 is idle and has no case in AttackUpdate.
	/// </summary>
	public Hero_Attack state;
	public enum Hero_Attack
	{
		attack0 = 0,
		attack1 = 1,
		attack2 = 2,
		attack3 = 3,
		attackzhong1 = 4,
		attackyuancheng = 5,

	}


	/// <summary>
	/// The queued attack, mapped one-to-one onto Hero_Attack. Once consumed, it is reset to
	/// attack0, so each queued value starts at most one attack.
	/// </summary>
	public Hero_Attack_yushe state_yushe;
	public enum Hero_Attack_yushe
	{
		attack0 = 0,
		attack1 = 1,
		attack2 = 2,
		attack3 = 3,
		attackzhong1 = 4,
		attackyuancheng = 5,

	}

	/// <summary>
	/// Held for the whole attack and cleared at the same point where `state` returns to attack0.
	/// </summary>
	public bool attackLock;
	/// <summary>
	/// Cleared earlier than `attackLock`, between 0.25 and 0.5 s before the clip ends. Update
	/// promotes a queued attack as soon as this is false, so the next hit can start while the
	/// current clip is still playing.
	/// </summary>
	public bool attackLockjn;
	/// <summary>
	/// While true, Update queues the next combo step every frame, as if the attack button were
	/// held. It is cleared once step three has been queued.
	/// </summary>
	public static bool sanlianjipd;

	void Start()
	{
		
		
		
	}


	/// <summary>
	/// Dispatches on `state`. attack0 matches no case, so nothing plays and no lock is touched.
	/// </summary>
	void AttackUpdate()
	{
		switch (state)
		{
			
			case Hero_Attack.attack1:
				attack1();
				break;
			
			case Hero_Attack.attack2:
				attack2();
				break;
			
			case Hero_Attack.attack3:
				attack3();
				break;
				
				
			case Hero_Attack.attackzhong1:
				attackzhong1();
				break;
			case Hero_Attack.attackyuancheng:
				
				attackyuancheng();
				break;
	
		}
	}

	
	
	/// <summary>
	/// The order matters within each frame. Promotion runs before the handler, so a freshly
	/// promoted attack starts this same frame. Input is read last, so anything queued here is
	/// promoted on the next frame.
	/// </summary>
	void Update()
	{
		if(state == Hero_Attack.attack0)
		{
			shifang = 0;
		}
		
		
		// Returns before any handler or hundunshow call, so in a network game no attack plays and
		// the fade state is frozen.
		if(ralretix.NetMgr.isNetGame)
		{
			shifang = 0;
			return;
		}



		// Each case copies the queued attack into `state`, clears the queue and sets both locks
		// before the handler runs.
		if(!attackLockjn) //操作不被锁定
		{
			switch (state_yushe)
			{

				
				case Hero_Attack_yushe.attack1:
					state = Hero_Attack.attack1;
					state_yushe = Hero_Attack_yushe.attack0;
					attackLock = true;
					attackLockjn = true;

					break;

				case Hero_Attack_yushe.attack2:
					state = Hero_Attack.attack2;
					state_yushe = Hero_Attack_yushe.attack0;
					attackLock = true;
					attackLockjn = true;
					break;

				case Hero_Attack_yushe.attack3:
					state = Hero_Attack.attack3;
					state_yushe = Hero_Attack_yushe.attack0;
					attackLock = true;
					attackLockjn = true;
					break;

				case Hero_Attack_yushe.attackzhong1:
					state = Hero_Attack.attackzhong1;
					state_yushe = Hero_Attack_yushe.attack0;
					attackLock = true;
					attackLockjn = true;
					break;
				case Hero_Attack_yushe.attackyuancheng:
					state = Hero_Attack.attackyuancheng;
					state_yushe = Hero_Attack_yushe.attack0;
					attackLock = true;
					attackLockjn = true;
					break;
				
			
			}
		}




		
		
		
		// Runs before hundunshow so the `shifang` value set by the handler is used in the same
		// frame.
		AttackUpdate();
		
		hundunshow();


		// Inside this window, either the right trigger (with zhuangtai.shixue_fanji nonzero) or
		// zhuangtai.shixue_fangfanhuixue equal to 1 switches straight to the heavy attack. The
		// switch bypasses the queue and the locks. The `state != attackzhong1` test keeps the
		// switch from firing again while the heavy attack is already running.
		if(fangfanchenggong > 0)
		{
			fangfanchenggong -= Time.deltaTime * 2;
			if((ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.RightTrigger_WasPressed && state != Hero_Attack.attackzhong1 && zhuangtai.shixue_fanji != 0) || (state != Hero_Attack.attackzhong1 && zhuangtai.shixue_fangfanhuixue == 1))
			{
				state = Hero_Attack.attackzhong1;
				
				// Jumps the heavy clip past its first 0.06 s so the forced attack begins slightly
				// into its wind-up.
				if (hundun.GetComponent<Animation>()["hundun_zhonggongji"].time < 0.06f)
				{
					hundun.GetComponent<Animation>()["hundun_zhonggongji"].time = 0.06f;
				}
			}
		}

		if(ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.Down_WasPressed && zhuangtai.paoku <= 0)
		{
		}
		



		// Ladder for chaining the combo. If clip 1 is between 0.1 and 1.3 s during attack1, step
		// two is queued and clip 2 is pushed to at least 0.15 s. If clip 2 is between 0.1 and 1.8
		// s during attack2, step three is queued. Otherwise step one is queued, unless step three
		// is earlier than 1.3 s. Example: at clip 1 time 0.8 in attack1, attack2 is queued.
		if(sanlianjipd) //普通攻击衔接
		{
			if (hundun.GetComponent<Animation>()["hundun_gongji1"].time > 0.1f &&
			    hundun.GetComponent<Animation>()["hundun_gongji1"].time < 1.3f && state == Hero_Attack.attack1)
			{
				state_yushe = Hero_Attack_yushe.attack2;
				if (hundun.GetComponent<Animation>()["hundun_gongji2"].time < 0.15f)
				{
					hundun.GetComponent<Animation>()["hundun_gongji2"].time = 0.15f;
				}
			}
			else if (hundun.GetComponent<Animation>()["hundun_gongji2"].time > 0.1f &&
			         hundun.GetComponent<Animation>()["hundun_gongji2"].time < 1.8f && state == Hero_Attack.attack2)
			{
				state_yushe = Hero_Attack_yushe.attack3;
				// Stops the automatic chaining after the third step, so holding the flag produces
				// one full combo.
				sanlianjipd = false;
			}
			else if (state_yushe != Hero_Attack_yushe.attack2 && state_yushe != Hero_Attack_yushe.attack3 &&
			         state != Hero_Attack.attack2)
			{
				// The empty branches deliberately queue nothing, so a new step one cannot start
				// before 1.3 s into step three.
				if (state == Hero_Attack.attack3 && hundun.GetComponent<Animation>()["hundun_gongji3"].time < 1.3f)
				{
				}
				else if (state == Hero_Attack.attack2 && hundun.GetComponent<Animation>()["hundun_gongji2"].time < 1.3f)
				{
				}
				else
				{
					state_yushe = Hero_Attack_yushe.attack1;
				}
			}
		}
		// Input below needs both zhuangtai.paoku and zhuangtai.life_nan1 to be positive. The combo
		// chaining and the heavy-attack window above still run when they are not.
		if(zhuangtai.paoku <= 0 || zhuangtai.life_nan1 <= 0)
		{
			return;
		}




		// The same ladder as the automatic chaining, but it does not clear `sanlianjipd`.
		if(Input.GetKeyDown(KeyCode.U) || (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.X_WasPressed))
		{
			
			
			
			if (hundun.GetComponent<Animation>()["hundun_gongji1"].time > 0.1f &&
			    hundun.GetComponent<Animation>()["hundun_gongji1"].time < 1.3f && state == Hero_Attack.attack1)
			{
				state_yushe = Hero_Attack_yushe.attack2;
				if (hundun.GetComponent<Animation>()["hundun_gongji2"].time < 0.15f)
				{
					hundun.GetComponent<Animation>()["hundun_gongji2"].time = 0.15f;
				}
			}
			else if (hundun.GetComponent<Animation>()["hundun_gongji2"].time > 0.1f &&
			         hundun.GetComponent<Animation>()["hundun_gongji2"].time < 1.8f && state == Hero_Attack.attack2)
			{
				state_yushe = Hero_Attack_yushe.attack3;
			}
			else if (state_yushe != Hero_Attack_yushe.attack2 && state_yushe != Hero_Attack_yushe.attack3 &&
			         state != Hero_Attack.attack2)
			{
				if (state == Hero_Attack.attack3 && hundun.GetComponent<Animation>()["hundun_gongji3"].time < 1.3f)
				{
				}
				else if (state == Hero_Attack.attack2 && hundun.GetComponent<Animation>()["hundun_gongji2"].time < 1.3f)
				{
				}
				else
				{
					state_yushe = Hero_Attack_yushe.attack1;
				}
			}
		}

		// J or Y queues the heavy attack and O or B queues the ranged one. When several keys are
		// pressed in one frame, the later assignment wins, so O overrides both J and U.
		if (Input.GetKeyDown(KeyCode.J) || (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.Y_WasPressed))
		{
			state_yushe = Hero_Attack_yushe.attackzhong1;
		}

		if (Input.GetKeyDown(KeyCode.O) || (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.B_WasPressed))
		{
			state_yushe = Hero_Attack_yushe.attackyuancheng;
		}


	}


	/// <summary>
	/// Runs every frame while `state` is attack1 and reissues CrossFade each time. Because Lerp is
	/// weighted by Time.deltaTime, each frame closes roughly deltaTime of the remaining distance to
	/// the target position. `shifang` is 1 for clip times in [0.1, 0.5).
	/// </summary>
	void attack1()
	{
		attackLock = true;
		attackLockjn = true;
		hundun.GetComponent<Animation>().CrossFade("hundun_gongji1", 0.2f);
		hundun.GetComponent<Animation>()["hundun_gongji1"].speed = 0.9f;
		
		if (hundun.GetComponent<Animation>()["hundun_gongji1"].time < 0.1f)
		{
			shifang = 0;
		}
		else if (hundun.GetComponent<Animation>()["hundun_gongji1"].time >= 0.1f && hundun.GetComponent<Animation>()["hundun_gongji1"].time < 0.5f  )
		{
			shifang = 1;
		}
		else
		{
			shifang = 0;
		}

		
		if (hundun.GetComponent<Animation>()["hundun_gongji1"].time > 0.1f && hundun.GetComponent<Animation>()["hundun_gongji1"].time <0.6f )
		{
			hundun.transform.localPosition =Vector3.Lerp(hundun.transform.localPosition, new Vector3(0.5f, -0.2f, 0.17f), Time.deltaTime);
		}
		else
		{
			hundun.transform.localPosition = Vector3.Lerp(hundun.transform.localPosition, new Vector3(0f, -0.2f, 0.17f), Time.deltaTime );
		}


		// Ends the attack 0.1 s plus fps.ccyanchi before the clip's length. Example: with a length
		// of 1.5 and ccyanchi 0, `state` returns to attack0 after 1.4 s and `attackLockjn` frees
		// after 1.15 s.
		if (hundun.GetComponent<Animation>()["hundun_gongji1"].time >
		    hundun.GetComponent<Animation>()["hundun_gongji1"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
		}


		if (hundun.GetComponent<Animation>()["hundun_gongji1"].time > hundun.GetComponent<Animation>()["hundun_gongji1"].length - 0.1f - fps.ccyanchi)
		{
			attackLock = false;
			
		}
		if (hundun.GetComponent<Animation>()["hundun_gongji1"].time > hundun.GetComponent<Animation>()["hundun_gongji1"].length - 0.35f - fps.ccyanchi)
		{
			attackLockjn = false;
			
		}
		
		
		
		

       
		// The weapon hitbox is active only between 0.23 and 0.45 s, stretched to 1.5 in depth.
		// Outside that window it is disabled and reset to a unit size.
		if (hundun.GetComponent<Animation>()["hundun_gongji1"].time >0.23f && hundun.GetComponent<Animation>()["hundun_gongji1"].time <0.45f )
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1.5f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
		}

	}



	/// <summary>
	/// Same structure as attack1 with different windows. `shifang` is 1 for [0.1, 0.75). The object
	/// leans toward x -1.2 between 0.33 and 0.8 s. The hitbox is 1.5×1×1.8 between 0.4 and 0.6 s.
	/// `attackLockjn` frees 0.25 s before the end.
	/// </summary>
	void attack2()
	{
		attackLock = true;
		attackLockjn = true;
		hundun.GetComponent<Animation>().CrossFade("hundun_gongji2", 0.2f);
		hundun.GetComponent<Animation>()["hundun_gongji2"].speed = 0.9f;
		

		if (hundun.GetComponent<Animation>()["hundun_gongji2"].time < 0.1f)
		{
			shifang = 0;
		}
		else if (hundun.GetComponent<Animation>()["hundun_gongji2"].time >= 0.1f && hundun.GetComponent<Animation>()["hundun_gongji2"].time < 0.75f  )
		{
			shifang = 1;
		}
		else
		{
			shifang = 0;
		}
		
		
		if (hundun.GetComponent<Animation>()["hundun_gongji2"].time > 0.33f && hundun.GetComponent<Animation>()["hundun_gongji2"].time <0.8f )
		{
			hundun.transform.localPosition = Vector3.Lerp(hundun.transform.localPosition, new Vector3(-1.2f, -0.2f, 0.17f),
				Time.deltaTime );
		}
		else
		{
			hundun.transform.localPosition = Vector3.Lerp(hundun.transform.localPosition, new Vector3(0f, -0.2f, 0.17f),
				Time.deltaTime );
		}
		
		
		if (hundun.GetComponent<Animation>()["hundun_gongji2"].time 
		    > hundun.GetComponent<Animation>()["hundun_gongji2"].length- 0.1f - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
		}
		
		if (hundun.GetComponent<Animation>()["hundun_gongji2"].time > hundun.GetComponent<Animation>()["hundun_gongji2"].length - 0.1f - fps.ccyanchi)
		{
			attackLock = false;
			
		}
		if (hundun.GetComponent<Animation>()["hundun_gongji2"].time > hundun.GetComponent<Animation>()["hundun_gongji2"].length - 0.25f - fps.ccyanchi)
		{
			attackLockjn = false;
			
		}


		if (hundun.GetComponent<Animation>()["hundun_gongji2"].time >0.4f && hundun.GetComponent<Animation>()["hundun_gongji2"].time <0.6f )
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f,1f,1.8f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
		}


	}

	/// <summary>
	/// The combo finisher plays at full speed. `shifang` is 1 for [0.1, 0.7). The object leans
	/// toward x 0.6 between 0.35 and 0.8 s. The hitbox is 1.8×1×1.9 between 0.35 and 0.55 s.
	/// `attackLockjn` frees 0.5 s before the end, giving the longest window to queue the next move.
	/// </summary>
	void attack3()
	{
		attackLock = true;
		attackLockjn = true;
		hundun.GetComponent<Animation>().CrossFade("hundun_gongji3", 0.2f);
		hundun.GetComponent<Animation>()["hundun_gongji3"].speed = 1f;
		
		
		if (hundun.GetComponent<Animation>()["hundun_gongji3"].time < 0.1f)
		{
			shifang = 0;
		}
		else if (hundun.GetComponent<Animation>()["hundun_gongji3"].time >= 0.1f && hundun.GetComponent<Animation>()["hundun_gongji3"].time < 0.7f  )
		{
			shifang = 1;
		}
		else
		{
			shifang = 0;
		}


		
		if (hundun.GetComponent<Animation>()["hundun_gongji3"].time > 0.35f && hundun.GetComponent<Animation>()["hundun_gongji3"].time <0.8f )
		{
			hundun.transform.localPosition = Vector3.Lerp(hundun.transform.localPosition, new Vector3(0.6f, -0.2f, 0.17f), Time.deltaTime );
		}
		else
		{
			hundun.transform.localPosition = Vector3.Lerp(hundun.transform.localPosition, new Vector3(0f, -0.2f, 0.17f),
				Time.deltaTime );
		}


		if (hundun.GetComponent<Animation>()["hundun_gongji3"].time 
		    > hundun.GetComponent<Animation>()["hundun_gongji3"].length- 0.1f - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
		}
		
		if (hundun.GetComponent<Animation>()["hundun_gongji3"].time > hundun.GetComponent<Animation>()["hundun_gongji3"].length - 0.1f - fps.ccyanchi)
		{
			attackLock = false;
			
		}
		if (hundun.GetComponent<Animation>()["hundun_gongji3"].time > hundun.GetComponent<Animation>()["hundun_gongji3"].length - 0.5f - fps.ccyanchi)
		{
			attackLockjn = false;
			
		}
		
		
		
		if (hundun.GetComponent<Animation>()["hundun_gongji3"].time >0.35f && hundun.GetComponent<Animation>()["hundun_gongji3"].time <0.55f )
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f,1f,1.9f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
		}


	}

		
	
	
	/// <summary>
	/// The heavy attack plays at 0.3 speed for its first 0.2 s of clip time and at 0.9 afterwards.
	/// This stretches the wind-up to about 0.67 s of real time.
	/// </summary>
	void attackzhong1()
	{
		attackLock = true;
		attackLockjn = true;
		hundun.GetComponent<Animation>().CrossFade("hundun_zhonggongji", 0.2f);
		
		
		
		if (hundun.GetComponent<Animation>()["hundun_zhonggongji"].time < 0.2f)
		{
			hundun.GetComponent<Animation>()["hundun_zhonggongji"].speed = 0.3f;
		}
		else
		{
			hundun.GetComponent<Animation>()["hundun_zhonggongji"].speed = 0.9f;
		}
		
		if (hundun.GetComponent<Animation>()["hundun_zhonggongji"].time < 0.0f)
		{
			shifang = 0;
		}
		else if (hundun.GetComponent<Animation>()["hundun_zhonggongji"].time >= 0.0f && hundun.GetComponent<Animation>()["hundun_zhonggongji"].time < 1f  )
		{
			shifang = 1;
		}
		else
		{
			shifang = 0;
		}


		
		if (hundun.GetComponent<Animation>()["hundun_zhonggongji"].time > 0.35f && hundun.GetComponent<Animation>()["hundun_zhonggongji"].time <0.8f )
		{
			hundun.transform.localPosition = Vector3.Lerp(hundun.transform.localPosition, new Vector3(0.6f, -0.2f, 0.17f), Time.deltaTime );
		}
		else
		{
			hundun.transform.localPosition = Vector3.Lerp(hundun.transform.localPosition, new Vector3(0f, -0.2f, 0.17f),
				Time.deltaTime );
		}


		if (hundun.GetComponent<Animation>()["hundun_zhonggongji"].time 
		    > hundun.GetComponent<Animation>()["hundun_zhonggongji"].length- 0.1f - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
		}
		
		if (hundun.GetComponent<Animation>()["hundun_zhonggongji"].time > hundun.GetComponent<Animation>()["hundun_zhonggongji"].length - 0.1f - fps.ccyanchi)
		{
			attackLock = false;
			
		}
		if (hundun.GetComponent<Animation>()["hundun_zhonggongji"].time > hundun.GetComponent<Animation>()["hundun_zhonggongji"].length - 0.35f - fps.ccyanchi)
		{
			attackLockjn = false;
			
		}
		
		
		
		// This attack has the widest hitbox, 3×1×3, active between 0.33 and 0.5 s.
		if (hundun.GetComponent<Animation>()["hundun_zhonggongji"].time >0.33f && hundun.GetComponent<Animation>()["hundun_zhonggongji"].time <0.5f )
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(3f,1f,3f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
		}


	}	
	
	
	/// <summary>
	/// `shifang` stays 1 for clip times below 1.2 s. The object only eases back toward x 0, and no
	/// `wuqi` hitbox is toggled here. `attackLockjn` frees 0.5 s before the clip ends.
	/// </summary>
	void attackyuancheng()
	{
		attackLock = true;
		attackLockjn = true;
		hundun.GetComponent<Animation>().CrossFade("hundun_yuancheng", 0.2f);
		
		if (hundun.GetComponent<Animation>()["hundun_zhonggongji"].time < 0.58f)
		{
			hundun.GetComponent<Animation>()["hundun_zhonggongji"].speed = 1.9f;
		}
		else
		{
			hundun.GetComponent<Animation>()["hundun_zhonggongji"].speed = 1f;
		}

		if (hundun.GetComponent<Animation>()["hundun_yuancheng"].time < 0.0f)
		{
			shifang = 0;
		}
		else if (hundun.GetComponent<Animation>()["hundun_yuancheng"].time >= 0.0f && hundun.GetComponent<Animation>()["hundun_yuancheng"].time < 1.2f  )
		{
			shifang = 1;
		}
		else
		{
			shifang = 0;
		}
		
		
		hundun.transform.localPosition = Vector3.Lerp(hundun.transform.localPosition, new Vector3(0, -0.2f, 0.17f),
				Time.deltaTime);
		

		if (hundun.GetComponent<Animation>()["hundun_yuancheng"].time 
		    > hundun.GetComponent<Animation>()["hundun_yuancheng"].length- 0.1f - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
		}
		
		if (hundun.GetComponent<Animation>()["hundun_yuancheng"].time > hundun.GetComponent<Animation>()["hundun_yuancheng"].length - 0.1f - fps.ccyanchi)
		{
			attackLock = false;
			
		}
		if (hundun.GetComponent<Animation>()["hundun_yuancheng"].time > hundun.GetComponent<Animation>()["hundun_yuancheng"].length - 0.5f - fps.ccyanchi)
		{
			attackLockjn = false;
			
		}
		
	
	}
 

	
	

	
	
	/// <summary>
	/// Fades in quickly while `shifang` is 1 and fades out more slowly otherwise. Example at 60 fps
	/// from alpha 0: the first frame gives 0.66 × 7.6/60 ≈ 0.084.
	/// </summary>
	void hundunshow()
	{


		if (shifang == 1) 
		{
			hundun.SetActive(true);
			
			
			meshtouming = Mathf.Lerp(meshtouming, 0.66f, Time.deltaTime * 7.6f);
			hundunmesh.GetComponent<Renderer>().material.color =
				new Color(hundunmesh.GetComponent<Renderer>().material.color.r,
				hundunmesh.GetComponent<Renderer>().material.color.g,
				hundunmesh.GetComponent<Renderer>().material.color.b,
					meshtouming);
			
			
			hundunmesh.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(hundunmesh.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0.35f, Time.deltaTime * 8f));

			hundunmeshglow.SetActive(true);

			
			
		
			
				// The weapon meshes reach 0.75 of the main mesh's alpha while shown, at most about
				// 0.5.
				hundunwuqimesh.GetComponent<Renderer>().material.color =
					new Color(hundunwuqimesh.GetComponent<Renderer>().material.color.r,
						hundunwuqimesh.GetComponent<Renderer>().material.color.g,
						hundunwuqimesh.GetComponent<Renderer>().material.color.b,
						meshtouming * 0.75f);
			
			
				hundunwuqimesh.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(hundunwuqimesh.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0.35f, Time.deltaTime * 8f));
				
				// The second weapon mesh takes its RGB and glow value from the first weapon mesh,
				// not from its own material.
				hundunwuqimesh2.GetComponent<Renderer>().material.color =
					new Color(hundunwuqimesh.GetComponent<Renderer>().material.color.r,
						hundunwuqimesh.GetComponent<Renderer>().material.color.g,
						hundunwuqimesh.GetComponent<Renderer>().material.color.b,
						meshtouming * 0.75f);
			
			
				hundunwuqimesh2.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(hundunwuqimesh.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0.35f, Time.deltaTime * 8f));

			
			hundunlight.GetComponent<Light>().intensity = Mathf.Lerp(hundunlight.GetComponent<Light>().intensity, 3, Time.deltaTime * 15.6f);
		}
		else
		{
			
			meshtouming = Mathf.Lerp(meshtouming, 0, Time.deltaTime * 7.5f);
			hundunmesh.GetComponent<Renderer>().material.color =
				new Color(hundunmesh.GetComponent<Renderer>().material.color.r,
					hundunmesh.GetComponent<Renderer>().material.color.g,
					hundunmesh.GetComponent<Renderer>().material.color.b,
					meshtouming);
			
			
			
			// Glow fades at rate 3, slower than the alpha at 7.5.
			hundunmesh.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(hundunmesh.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0f, Time.deltaTime * 3f));

			// The glow child switches off once alpha drops below 0.2.
			if (meshtouming < 0.2f)
			{
				hundunmeshglow.SetActive(false);
			}
			
			
			hundunwuqimesh.GetComponent<Renderer>().material.color =
				new Color(hundunwuqimesh.GetComponent<Renderer>().material.color.r,
					hundunwuqimesh.GetComponent<Renderer>().material.color.g,
					hundunwuqimesh.GetComponent<Renderer>().material.color.b,
					meshtouming);
			
			
			hundunwuqimesh.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(hundunwuqimesh.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0f, Time.deltaTime * 3f));

			
			hundunwuqimesh2.GetComponent<Renderer>().material.color =
				new Color(hundunwuqimesh.GetComponent<Renderer>().material.color.r,
					hundunwuqimesh.GetComponent<Renderer>().material.color.g,
					hundunwuqimesh.GetComponent<Renderer>().material.color.b,
					meshtouming);
			
			
			hundunwuqimesh2.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(hundunwuqimesh.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0f, Time.deltaTime * 3f));

			
			
			hundunlight.GetComponent<Light>().intensity = Mathf.Lerp(hundunlight.GetComponent<Light>().intensity, 0, Time.deltaTime * 8.6f);
			// Below alpha 0.05 the object stays active only while an attack state is running, so
			// it is hidden when idle.
			if (meshtouming < 0.05f)
			{
				hundun.SetActive(state != Hero_Attack.attack0);
			}
		}
	}

	
	
	
}
