/*
 * Attack routines for the hero, built to be called repeatedly with Time.deltaTime-scaled steps.
 * Each one crossfades into its clip, then reads the clip's current time to decide facing, the
 * movey and movez steps handed to PersonAnimation_nan1, when the wuqi BoxCollider is live and how
 * large it is, and when attackLock, attackLockjn and both state machines are released. Thresholds
 * are in clip seconds, and those measured from the clip end are pulled earlier by fps.ccyanchi.
 * attack1_fangli to attack3_fangli share the dazhong hit-stop, where a slowed clip, an early
 * return and the dazhong_pz flag work together. PKboss replaces the per-swing weapon boxes with
 * fixed ones.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour
{
    /// <summary>
    /// Plays feibiao_kong1_1 with no hit window and no movement. Exit happens near the clip end:
    /// with a 1.0 s clip and ccyanchi 0, attackLockjn drops after 0.6 s, and attackLock and the
    /// return to attack0/jumpdaiji come after 0.7 s.
    /// </summary>
    void kongyuancheng_feibiao_fangli() 
	{
		// Both locks are set again on every call and cleared further down only once the clip time
		// passes their thresholds, so they read true exactly while the clip is early.
		attackLock = true;
		attackLockjn = true;
		transform.GetComponent<Animation>().CrossFade ("feibiao_kong1_1" ,0.2f);
		// shijianzanting_shadan scales playback, so every time threshold below is reached sooner
		// or later with it.
		transform.GetComponent<Animation>() ["feibiao_kong1_1"].speed = 1*zhuangtai.shijianzanting_shadan;//动画播放速度
		// For the first 0.25 s of the clip the hero turns through lookat(); after that it faces
		// the target directly. Targets carrying an TaldenixCaozuo are only faced while their xunluo
		// flag is false.
		if (transform.GetComponent<Animation> ()["feibiao_kong1_1"].time < 0.25f) 
		{
			lookat ();
		} 
		else 
		{
			//朝向目标
			if (gameObject.GetComponent<PersonAnimation_nan1> ().target_guai != null) 
			{
                if(gameObject.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<TaldenixCaozuo>())
                {
                    if (!gameObject.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<TaldenixCaozuo>().xunluo)
                    {
                        gameObject.transform.LookAt(gameObject.GetComponent<PersonAnimation_nan1>().target_guai);
                    }
                }
                else
                {
                    gameObject.transform.LookAt(gameObject.GetComponent<PersonAnimation_nan1>().target_guai);
                }
            }
		}

		// Zeroing both steps on every call holds the hero in place for the whole clip, with no
		// downward step.
		GetComponent<PersonAnimation_nan1>().movey = 0;
		GetComponent<PersonAnimation_nan1>().movez = 0;

		//下一个动作可以衔接
		if (transform.GetComponent<Animation> ()["feibiao_kong1_1"].time> transform.GetComponent<Animation> ()["feibiao_kong1_1"].length - 0.3f-fps.ccyanchi) 
		{
            // This move ends in jumpdaiji, not idle as the putonggongji attacks do.
            state = PersonAttack_nan1.Hero_Attack.attack0;
			transform.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
		}
		
		if (transform.GetComponent<Animation> ()["feibiao_kong1_1"].time > transform.GetComponent<Animation> ()["feibiao_kong1_1"].length - 0.3f-fps.ccyanchi) 
		{
			attackLock = false;
		}
		
		if (transform.GetComponent<Animation> ()["feibiao_kong1_1"].time > transform.GetComponent<Animation> ()["feibiao_kong1_1"].length - 0.4f-fps.ccyanchi) 
		{
			attackLockjn = false;
		}
        // The weapon box is switched off on every call, so this move never hits.
        wuqi.GetComponent<BoxCollider>().enabled = false;
    }

    #region 众界平a
    /// <summary>
    /// Plays putonggongji1 with a short forward step from 0.15 s to 0.36 s, the weapon live from
    /// 0.29 s to 0.47 s, and a release to attack0/idle 0.1 s before the clip end.
    /// </summary>
    void attack1_fangli() 
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade ("putonggongji1",0.2f);

        // Hit-stop branch, taken only for the object named fj while caozuo is enabled. dazhongtime
        // counts up while dazhong is set, and once it passes 0.1 both reset at the top of the next
        // call. With ysbs and dundao at 1 and a 1/60 s frame, each call adds 4.2/60 ≈ 0.07, so two
        // calls run frozen and the third resumes.
        if (caozuo.enabled && this.name== "fj")
        {
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong)
            {
                // Speed 0.01 nearly stops the clip, so its time, and with it every window below,
                // barely advances during the hit-stop.
                gameObject.GetComponent<Animation>()["putonggongji1"].speed = 0.01f;
                dazhongtime += Time.deltaTime * 2.8f*zhuangtai.ysbs*zhuangtai.dundao*1.5f;

                GetComponent<PersonAnimation_nan1>().movez = 0;
                GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
                // dazhong_pz records that a hit-stop happened in this swing. It keeps the weapon
                // from turning back on for the rest of the active window and is cleared only when
                // the clip time leaves that window.
                dazhong_pz = true;
                // Returning here skips movement, lock release and state checks, so both locks stay
                // true for the whole freeze.
                return;
            }
        }

		gameObject.GetComponent<Animation>() ["putonggongji1"].speed = 1.1f * zhuangtai.shijianzanting_shadan;//动画播放速度
		if (gameObject.GetComponent<Animation> ()["putonggongji1"].time < 0.35f) 
		{
			lookat();
		}
        huanyuanjiaodu();
        // A constant downward step on every call, outside the hit-stop.
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation> ()["putonggongji1"].time > 0.15f && gameObject.GetComponent<Animation> ()["putonggongji1"].time < 0.36f)
		{
            // Multiplying by clip speed ties the lunge to playback rate: at speed 1.1 and a 1/60 s
            // frame the step is 1.7 × 1.1 / 60 ≈ 0.031 units.
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.7f*gameObject.GetComponent<Animation>() ["putonggongji1"].speed;
		}
		else
		{
            GetComponent<PersonAnimation_nan1>().movez = 0f;
        }

		// The state returns 0.1 s plus ccyanchi before the clip length, so a larger ccyanchi ends
		// this and every other end-relative window earlier.
		if (gameObject.GetComponent<Animation> ()["putonggongji1"].time > gameObject.GetComponent<Animation> ()["putonggongji1"].length - 0.1f-fps.ccyanchi) 
		{
            state = PersonAttack_nan1.Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;
		}
		
		//下一个动作可以衔接
		if (gameObject.GetComponent<Animation> ()["putonggongji1"].time> gameObject.GetComponent<Animation> ()["putonggongji1"].length - 0.6f-fps.ccyanchi) 
		{
			attackLock = false;
		}
		
		// attackLockjn uses the larger offset (1 s against 0.6 s), so it is released first. With a
		// 1.5 s clip and ccyanchi 0, attackLockjn clears after 0.5 s, attackLock after 0.9 s, and
		// the state returns to idle after 1.4 s.
		if (gameObject.GetComponent<Animation> ()["putonggongji1"].time > gameObject.GetComponent<Animation> ()["putonggongji1"].length -1f-fps.ccyanchi) 
		{
			attackLockjn = false;
		}

		if ( gameObject.GetComponent<Animation> ()["putonggongji1"].time  > 0.29f && gameObject.GetComponent<Animation> ()["putonggongji1"].time < 0.47f)
		{
            // After a hit-stop the collider stays off for the rest of this window.
            if(!dazhong_pz)
            wuqi.GetComponent<BoxCollider>().enabled = true;

            // Outside PKboss the box is enlarged for the swing; with PKboss it stays 1×1×1.
            if (!PKboss) { wuqi.GetComponent<BoxCollider>().size = new Vector3(2.36f, 1.3f, 1.5339999f); }
            else { wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1); }
        }		 
		else 
		{
			// Leaving the window restores the 1×1×1 box and clears dazhong_pz, so the next window
			// can enable the collider again.
			wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            dazhong_pz = false;
        }
	}

	/// <summary>
	/// Same layout as attack1_fangli for putonggongji2. It has two forward phases, the weapon live
	/// from 0.36 s to 0.53 s, and a release 0.1 s before the end.
	/// </summary>
	void attack2_fangli() 
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade ("putonggongji2",0.2f);

        if (caozuo.enabled && this.name == "fj")
        {
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong)
            {
                gameObject.GetComponent<Animation>()["putonggongji2"].speed = 0.01f;
                // The 1.6 factor shortens the freeze slightly: at 1/60 s with ysbs and dundao at
                // 1, each call adds about 0.075, which still gives two frozen calls.
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 1.6f;

                GetComponent<PersonAnimation_nan1>().movez = 0;
                GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
                dazhong_pz = true;
                return;
            }
        }


        gameObject.GetComponent<Animation>() ["putonggongji2"].speed = 1.1f * zhuangtai.shijianzanting_shadan;//动画播放速度
		if (gameObject.GetComponent<Animation> ()["putonggongji2"].time < 0.3f) 
		{
			lookat();
		}
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        // Forward step of 1.8 from 0.05 s to 0.6 s, then a slower 0.8 from 0.66 s to 1.1 s. The
        // gap between them and the tail give no forward movement.
        if (gameObject.GetComponent<Animation> ()["putonggongji2"].time > 0.05f && gameObject.GetComponent<Animation> ()["putonggongji2"].time < 0.6f)
		{
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.8f*gameObject.GetComponent<Animation>() ["putonggongji2"].speed;
		}
		else if(gameObject.GetComponent<Animation> ()["putonggongji2"].time > 0.66f&& gameObject.GetComponent<Animation> ()["putonggongji2"].time < 1.1f)
		{
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 0.8f*gameObject.GetComponent<Animation>() ["putonggongji2"].speed;
		}
		else
		{
            GetComponent<PersonAnimation_nan1>().movez = 0f;
        }

		if (gameObject.GetComponent<Animation> ()["putonggongji2"].time > gameObject.GetComponent<Animation> ()["putonggongji2"].length-0.1f-fps.ccyanchi) 
		{
            state = PersonAttack_nan1.Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;
		}
		
		//下一个动作可以衔接
		if (gameObject.GetComponent<Animation> ()["putonggongji2"].time> gameObject.GetComponent<Animation> ()["putonggongji2"].length - 0.3f-fps.ccyanchi) 
		{
			attackLock = false;
		}
		
		// Offsets from the end are 0.55 s for attackLockjn, 0.3 s for attackLock and 0.1 s for the
		// exit, so they are released in that order.
		if (gameObject.GetComponent<Animation> ()["putonggongji2"].time > gameObject.GetComponent<Animation> ()["putonggongji2"].length - 0.55f-fps.ccyanchi) 
		{
			attackLockjn = false;
		}

		if (gameObject.GetComponent<Animation> ()["putonggongji2"].time > 0.36f && gameObject.GetComponent<Animation> ()["putonggongji2"].time < 0.53f) 
		{
            if (!dazhong_pz)
                wuqi.GetComponent<BoxCollider>().enabled = true;
            if (!PKboss) { wuqi.GetComponent<BoxCollider>().size = new Vector3(2.7139997f, 1.6f, 3.0679998f); }
            else { wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1); }
        }
        else 
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            dazhong_pz = false;
        }
	}

    /// <summary>
    /// putonggongji3 version of the same layout, with three movement phases ending in a backward
    /// step and an early weapon window.
    /// </summary>
    void attack3_fangli() 
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade ("putonggongji3",0.2f);

        if (caozuo.enabled && this.name == "fj")
        {
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong)
            {
                gameObject.GetComponent<Animation>()["putonggongji3"].speed = 0.01f;
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 1.5f;

                GetComponent<PersonAnimation_nan1>().movez = 0;
                GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
                dazhong_pz = true;
                return;
            }
        }

        gameObject.GetComponent<Animation>() ["putonggongji3"].speed = 1.1f * zhuangtai.shijianzanting_shadan;//动画播放速度
		if (gameObject.GetComponent<Animation> ()["putonggongji3"].time < 0.3f) 
		{
			lookat();
		}
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation> ()["putonggongji3"].time > 0.15f && gameObject.GetComponent<Animation> ()["putonggongji3"].time < 0.35f)
		{
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1f * gameObject.GetComponent<Animation>() ["putonggongji3"].speed;
		}
		else if (gameObject.GetComponent<Animation> ()["putonggongji3"].time > 0.5f && gameObject.GetComponent<Animation> ()["putonggongji3"].time < 0.85f)
		{
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 0.15f * gameObject.GetComponent<Animation>() ["putonggongji3"].speed;
		}
		else if(gameObject.GetComponent<Animation> ()["putonggongji3"].time > 1.4f && gameObject.GetComponent<Animation> ()["putonggongji3"].time < 1.9f)
		{
            // Between 1.4 s and 1.9 s movez is negative, moving the hero backward at 0.6 scaled by
            // clip speed.
            GetComponent<PersonAnimation_nan1>().movez = -Time.deltaTime * 0.6f *gameObject.GetComponent<Animation>() ["putonggongji3"].speed;
		}
		else
		{
            GetComponent<PersonAnimation_nan1>().movez = 0f;
        }

		// The exit comes 0.6 s before the end, while attackLock (0.8 s) and attackLockjn (1.15 s)
		// have already cleared earlier.
		if (gameObject.GetComponent<Animation> ()["putonggongji3"].time > gameObject.GetComponent<Animation> ()["putonggongji3"].length-0.6f-fps.ccyanchi) 
		{
            state = PersonAttack_nan1.Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;
		}
		
		//下一个动作可以衔接
		if (gameObject.GetComponent<Animation> ()["putonggongji3"].time> gameObject.GetComponent<Animation> ()["putonggongji3"].length - 0.8f-fps.ccyanchi) 
		{
			attackLock = false;
		}
		
		if (gameObject.GetComponent<Animation> ()["putonggongji3"].time > gameObject.GetComponent<Animation> ()["putonggongji3"].length - 1.15f-fps.ccyanchi) 
		{
			attackLockjn = false;
		}

		// The weapon is live from 0.14 s to 0.3 s, overlapping the first forward phase.
		if (gameObject.GetComponent<Animation> ()["putonggongji3"].time > 0.14f && gameObject.GetComponent<Animation> ()["putonggongji3"].time < 0.3f) 
		{
            if (!dazhong_pz)
                wuqi.GetComponent<BoxCollider>().enabled = true;
            if (!PKboss) { wuqi.GetComponent<BoxCollider>().size = new Vector3(3.304f, 1.8f, 3.1859999f); }
            else { wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1); }
        }
        else 
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            dazhong_pz = false;
        }
    }

    /// <summary>
    /// Plays putonggongji4 at 0.8 × shijianzanting_shadan with a strong forward drive and three
    /// separate weapon windows. It has no hit-stop branch.
    /// </summary>
    void attack4_fangli() 
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade ("putonggongji4",0.2f);
        // Clearing dazhong on every call means no hit-stop ever freezes this swing. dazhongtime is
        // left unchanged.
        dazhong = false;
        gameObject.GetComponent<Animation>() ["putonggongji4"].speed = 0.8f * zhuangtai.shijianzanting_shadan;//动画播放速度
		if (gameObject.GetComponent<Animation> ()["putonggongji4"].time < 0.3f) 
		{
			lookat();
		}
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation> ()["putonggongji4"].time > 0.3f && gameObject.GetComponent<Animation> ()["putonggongji4"].time < 0.7f)
		{
            // Drive of 4.5 from 0.3 s to 0.7 s, then 1.8 until 0.85 s. At exactly 0.7 s neither
            // range matches, and movez is 0 for that call.
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 4.5f *gameObject.GetComponent<Animation>() ["putonggongji4"].speed;
		}
		else if(gameObject.GetComponent<Animation> ()["putonggongji4"].time > 0.7f && gameObject.GetComponent<Animation> ()["putonggongji4"].time < 0.85f)
		{
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.8f*gameObject.GetComponent<Animation>() ["putonggongji4"].speed;
		}
		else
		{
            GetComponent<PersonAnimation_nan1>().movez = 0f;
        }

		if (gameObject.GetComponent<Animation> ()["putonggongji4"].time > gameObject.GetComponent<Animation> ()["putonggongji4"].length-0.6f-fps.ccyanchi) 
		{
            state = PersonAttack_nan1.Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;
		}
		
		//下一个动作可以衔接
		if (gameObject.GetComponent<Animation> ()["putonggongji4"].time> gameObject.GetComponent<Animation> ()["putonggongji4"].length - 0.7f-fps.ccyanchi) 
		{
			attackLock = false;
		}
		
		if (gameObject.GetComponent<Animation> ()["putonggongji4"].time > gameObject.GetComponent<Animation> ()["putonggongji4"].length - 1.05f-fps.ccyanchi) 
		{
			attackLockjn = false;
		}

		// Three 0.12 s windows start at 0.3, 0.5 and 0.7 s, with the collider off between them.
		// Unlike the first three attacks, the collider is enabled without checking dazhong_pz.
		if ((gameObject.GetComponent<Animation> ()["putonggongji4"].time > 0.3f && gameObject.GetComponent<Animation> ()["putonggongji4"].time < 0.42f) ||
			(gameObject.GetComponent<Animation> ()["putonggongji4"].time > 0.5f && gameObject.GetComponent<Animation> ()["putonggongji4"].time < 0.62f) ||
		    (gameObject.GetComponent<Animation> ()["putonggongji4"].time > 0.7f && gameObject.GetComponent<Animation> ()["putonggongji4"].time < 0.82f))
			{
				wuqi.GetComponent<BoxCollider>().enabled = true;
                if (!PKboss) { wuqi.GetComponent<BoxCollider>().size = new Vector3(3.7759998f, 4, 1.18f); }
                else { wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1); }
                // The shake runs on every call inside a window, not once per window.
                shoubing_shake.Shake(gameObject, 1.2f, 0.2f);
			}
		 
        else 
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
	}
	#endregion

    #region 众界中技1顺劈
    /// <summary>
    /// Plays shunyi_gj at a fixed speed of 1, with no shijianzanting_shadan factor. It turns to
    /// target_guai at the start, dashes while the target is far, then strikes with a box sized by
    /// target.
    /// </summary>
    void zhongjie1_fangli()
    {
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("shunyi_gj", 0.2f);
        gameObject.GetComponent<Animation>()["shunyi_gj"].speed = 1;//动画播放速度

        // During the first 0.15 s the dash-stopped flag is reset and the current target is stored
        // in oldtarget, so a later change of target_guai stops the dash.
        if (gameObject.GetComponent<Animation>()["shunyi_gj"].time < 0.15f)
        {
            zhongjie1dazhong = false;
            if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai != null)
            {
                gameObject.transform.LookAt(gameObject.GetComponent<PersonAnimation_nan1>().target_guai);
                oldtarget = gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject;
            }
        }

        if (gameObject.GetComponent<Animation>()["shunyi_gj"].time > 0.55f)
        {
            // After 0.55 s only yaw is kept, removing any pitch or roll that LookAt gave toward a
            // higher or lower target.
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
        }

        // Dash window runs from 0.22 s to 0.55 s plus ccyanchi.
        if (gameObject.GetComponent<Animation>()["shunyi_gj"].time >= 0.22f && gameObject.GetComponent<Animation>()["shunyi_gj"].time < 0.55f+fps.ccyanchi)
        {
            if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai != null)
            {
                // juli is the stop distance taken from the target: 3 for objects named hit_youshou
                // or hit_zuoshou, and 4 for targets with ShixueAnimation, ShadanAnimation or
                // BGouAnimation. Every other target uses 2.
                float juli = 2;
                if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.name == "hit_youshou" || gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.name == "hit_zuoshou")
                {
                    juli = 3;
                }
                else if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.name == "bianfu")
                {
                    juli = 2;
                }
                else if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<ShixueAnimation>())
                {
                    juli = 4;
                }
                else if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<ShadanAnimation>())
                {
                    juli = 4;
                }
                else if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<BGouAnimation>())
                {
                    juli = 4;
                }


                // Distances are compared squared against juli*juli and 4*4. The dash goes on only
                // while the target is beyond juli, the dash has not stopped yet and target_guai is
                // still oldtarget.
                if (Vector3.SqrMagnitude(gameObject.transform.position - gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position) > juli*juli 
                    && zhongjie1dazhong == false && oldtarget==gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject)
                {
                    // Beyond 4 units the hero moves 50 × deltaTime per call and MouseLookcc.mohu
                    // is set with mohufx 0.03; closer, the dash stops. For example, a target 6
                    // units away keeps the dash going, while at 3 units it stops.
                    if (Vector3.SqrMagnitude(gameObject.transform.position - gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position) > 4*4)
                    {
                        GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 50;
                        MouseLookcc.mohu = true;
                        MouseLookcc.mohufx = 0.03f;
                    }
                    else
                    {
                        GetComponent<PersonAnimation_nan1>().movez = 0;
                        // Once zhongjie1dazhong is true it stays true until the clip is back
                        // before 0.15 s, so the dash cannot resume even if the target moves away.
                        zhongjie1dazhong = true;
                    }
                }
                else
                {
                    GetComponent<PersonAnimation_nan1>().movez = 0;
                    zhongjie1dazhong = true;
                }
            }
            else
            {
                // Without a target there is no dash.
                zhongjie1dazhong = true;
                GetComponent<PersonAnimation_nan1>().movez = 0;
            }

            // No downward step before 0.4 s, then a constant -3 × deltaTime. The else branch below
            // repeats the same rule outside the dash window.
            if (gameObject.GetComponent<Animation>()["shunyi_gj"].time < 0.4f)
            {
                GetComponent<PersonAnimation_nan1>().movey = 0;
            }
            else
            {
                GetComponent<PersonAnimation_nan1>().movey = - Time.deltaTime *  3;
                
            }
        }
        else
        {
            // Outside the dash window dazhong is cleared and forward movement is zero.
            dazhong = false;
            GetComponent<PersonAnimation_nan1>().movez = 0;
            if (gameObject.GetComponent<Animation>()["shunyi_gj"].time < 0.4f)
            {
                GetComponent<PersonAnimation_nan1>().movey = 0;
            }
            else
            {
                GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 3;
              
            }
        }

        //下一个动作可以衔接
        if (gameObject.GetComponent<Animation>()["shunyi_gj"].time > gameObject.GetComponent<Animation>()["shunyi_gj"].length - (0.15f+0.008f)-fps.ccyanchi &&
            gameObject.GetComponent<Animation>()["shunyi_gj"].time < gameObject.GetComponent<Animation>()["shunyi_gj"].length - 0.008f-fps.ccyanchi)
        {
            // Transition window runs from 0.158 s to 0.008 s before the clip end, minus ccyanchi.
            // Grounded or not, the result is attack0 with the animation state jumpdaiji.
            if (!GetComponent<CharacterController>().isGrounded)
            {
                state = PersonAttack_nan1.Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
            }
            else
            {
                state = PersonAttack_nan1.Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
            }
        }

        if (gameObject.GetComponent<Animation>()["shunyi_gj"].time > gameObject.GetComponent<Animation>()["shunyi_gj"].length - (0.15f + 0.008f) - fps.ccyanchi)
        {
            attackLock = false;
        }

        // attackLockjn clears 0.4 s before the end, earlier than attackLock at 0.158 s.
        if (gameObject.GetComponent<Animation>()["shunyi_gj"].time > gameObject.GetComponent<Animation>()["shunyi_gj"].length - (0.6f-0.2f)-fps.ccyanchi)
        {
            attackLockjn=false;
        }

        // Hit window from 0.35 s to 0.55 s. The inner 0.22 to 0.58 test holds throughout, so
        // outside PKboss the box is 3×3.5×3 for bianfu and 1.5×2.5×1.5 for any other target. With
        // no target the size is not set and keeps its last value, and with PKboss it is 2×0.5×0.5.
        if (gameObject.GetComponent<Animation>()["shunyi_gj"].time > 0.35f && gameObject.GetComponent<Animation>()["shunyi_gj"].time < 0.55f)
        {
            wuqi.GetComponent<BoxCollider>().enabled=true;
            if (!PKboss) {
                if (gameObject.GetComponent<Animation>()["shunyi_gj"].time > 0.22f && gameObject.GetComponent<Animation>()["shunyi_gj"].time < 0.58f)
                {
                    if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai != null)
                    {
                        if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.name == "bianfu")
                        {
                            wuqi.GetComponent<BoxCollider>().size = new Vector3(3, 3.5f, 3);
                        }
                        else
                        {
                            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 2.5f, 1.5f);
                        }
                    }
                }
                else { wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f); }
            }
            else { wuqi.GetComponent<BoxCollider>().size = new Vector3(2, 0.5f, 0.5f); }

                   
            // Camera shake runs only when caozuo_nan1 is enabled, on each call inside the hit
            // window.
            if(gameObject.GetComponent<caozuo_nan1>().enabled) { Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 0.2f, 2.5f); }

        }
        else
        {
            // Outside the window the weapon is off and back to a 1×1×1 box.
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
    }
    #endregion

}
