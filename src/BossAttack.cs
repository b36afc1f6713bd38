/*
 * Drives the boss's attack moves one physics step at a time, for whichever move the state field
 * selects, while the BossAnimation component on the same object reports the attack state. Each
 * move cross-fades to its clip and sets the playback speed from zhuangtai.hard. It then reads the
 * clip's current time to choose that step's zhuan calls, camera shakes, movez and movey values
 * written into BossAnimation, and the size and enabled flag of the BoxCollider on wuqi. Near the
 * clip's end a move writes timers into BossCaozuo and sets BossAnimation to idle, which stops
 * further dispatch. Start must run first so the "gun" clip exists for attack6, and Update
 * deactivates touhuo whenever the boss is outside the attack state.
 */
using UnityEngine;

public class BossAttack : MonoBehaviour {
	/// <summary>
	/// Activated recursively in attack3 before clip time 6 and throughout wuxiantuhuoqiu. The other
	/// moves deactivate it at their start, and Update deactivates it outside the attack state.
	/// </summary>
	public GameObject touhuo;
	/// <summary>
	/// Selects the method AttackUpdate runs: attack6 is served by gun(), and every other value by
	/// the method of the same name.
	/// </summary>
	public enum Hero_Attack
	{
		attack1,
		attack2,
        attack2_1,
		attack3,
		attack4,
		attack5,
        attack6,
        wuxiantuhuoqiu
	}
	/// <summary>
	/// Only Start writes it in this class, setting attack1. It is read on every physics step, so
	/// changing it during a move switches to another method on the next step.
	/// </summary>
	public Hero_Attack state;
	/// <summary>
	/// Its BoxCollider is enabled and enlarged only inside a move's strike windows. Outside them it
	/// is disabled and reset to 0.12 × 0.08 × 0.08, and FixedUpdate also disables it while the boss
	/// is hit.
	/// </summary>
	public GameObject wuqi;
	/// <summary>
	/// Clip taken from the prefab at Resources path "dongzuo/boss@gun", which Start registers on
	/// this object's Animation under the name "gun".
	/// </summary>
	private AnimationClip zhongjie1_dh;
	void Start () {
		state=Hero_Attack.attack1;
		// Resources.Load returns null when nothing exists at that path. In that case this line
		// throws and the "gun" clip is never added.
		zhongjie1_dh = Resources.Load<GameObject>("dongzuo/boss@gun").GetComponent<Animation>().clip;
		// This must happen before gun() first runs, because gun() cross-fades and indexes the
		// Animation by the name "gun".
		gameObject.GetComponent<Animation>().AddClip(zhongjie1_dh, "gun");

	}
	
	/// <summary>
	/// The moves run from FixedUpdate, so Time.deltaTime inside them returns the fixed step and
	/// movez and movey are per physics step. For example, with a 0.02 s step, deltaTime × 1.8 gives
	/// 0.036.
	/// </summary>
	void FixedUpdate () {
        if (gameObject.GetComponent<BossAnimation>().state == BossAnimation.Hero_State.hit)
        {
            // While hit, no move runs, so its end test and idle switch wait until the boss leaves
            // the hit state.
            wuqi.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            AttackUpdate();
        }
	}
    /// <summary>
    /// Runs every rendered frame, so touhuo goes inactive promptly after a move switches to idle
    /// while touhuo is active, which happens in wuxiantuhuoqiu and in attack3 before time 6.
    /// </summary>
    void Update()
    {
        if (gameObject.GetComponent<BossAnimation>().state != BossAnimation.Hero_State.attack)
        {

            touhuo.SetActiveRecursively(false);
        }
    }
	/// <summary>
	/// Acts only in the attack state; every other state matches no case and falls through without
	/// effect.
	/// </summary>
	void AttackUpdate(){
		switch (gameObject.GetComponent<BossAnimation>().state)
        {
            case BossAnimation.Hero_State.attack:
				// Exactly one move runs per physics step. The move itself ends the attack by
				// setting BossAnimation.state to idle.
				switch(state){
				case Hero_Attack.attack1:
					attack1 ();
					break;
				case Hero_Attack.attack2:
					attack2 ();
					break;
                case Hero_Attack.attack2_1:
					attack2_1 ();
					break;
				case Hero_Attack.attack3:
					attack3 ();
					break;
				case Hero_Attack.attack4:
					attack4 ();
					break;
				case Hero_Attack.attack5:
					attack5 ();
					break;
                case Hero_Attack.wuxiantuhuoqiu:
					wuxiantuhuoqiu ();
					break;
				case Hero_Attack.attack6:
					gun ();
					break;
				}
				break;
			
			}
	}
	/// <summary>
	/// Plays gongji01, turning via zhuan during the first 0.5 s of clip time and stepping back and
	/// forth through timed movez windows. The camera shakes between 0.4 and 0.5, and the enlarged
	/// collider is on only between 1.2 and 1.42.
	/// </summary>
	void attack1(){
        touhuo.SetActiveRecursively(false);
        // CrossFade is called every step, but repeating it on the clip already playing does not
        // rewind it. Clip time therefore keeps advancing and the windows below are reached in
        // order.
        gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        // Speed follows zhuangtai.hard values 1, 2 or 3; any other value leaves the speed
        // unchanged. Windows are in clip seconds, so the 1.2–1.42 window lasts 0.22 / 0.7 ≈ 0.31 s
        // at hard 1 and 0.22 / 0.86 ≈ 0.26 s at hard 3.
        if (zhuangtai.hard==1) gameObject.GetComponent<Animation>()["gongji01"].speed = 0.7f;
		else if (zhuangtai.hard==2) gameObject.GetComponent<Animation>()["gongji01"].speed = 0.76f;
		else if (zhuangtai.hard==3)  gameObject.GetComponent<Animation>()["gongji01"].speed = 0.86f;
        if (gameObject.GetComponent<Animation>()["gongji01"].time<0.5f)
        {
            this.GetComponent<BossAnimation>().zhuan();
        }
        // movey gets -5 × deltaTime on every step of this move.
        this.GetComponent<BossAnimation>().movey = -Time.deltaTime*5;

        // Branches are tested top to bottom with exclusive bounds. Gaps such as 0.8–0.9, 1.2–1.4
        // and 1.6–2.3, and exact times like 0.2, fall to the last else and set movez to 0. The
        // 0.4–0.5 branch writes no movez, so it keeps the value from the previous step unless
        // BossAnimation changes it.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 0 &&gameObject.GetComponent<Animation>()["gongji01"].time < 0.2f)
        {
            this.GetComponent<BossAnimation>().movez = -Time.deltaTime * 1.8f;
        }
        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.3f && gameObject.GetComponent<Animation>()["gongji01"].time < 0.4f)
        {
            this.GetComponent<BossAnimation>().movez = Time.deltaTime * 1.8f;
        }
        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.4f && gameObject.GetComponent<Animation>()["gongji01"].time < 0.5f)
        {
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.1f, 4f);
        }
        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.5f && gameObject.GetComponent<Animation>()["gongji01"].time < 0.6f)
        {
            this.GetComponent<BossAnimation>().movez = Time.deltaTime * 1.8f;
        }
        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.6f && gameObject.GetComponent<Animation>()["gongji01"].time < 0.7f)
        {
            this.GetComponent<BossAnimation>().movez = Time.deltaTime * 0.8f;
        }
        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.7f && gameObject.GetComponent<Animation>()["gongji01"].time < 0.8f)
        {
            this.GetComponent<BossAnimation>().movez = Time.deltaTime*0.5f;
        }
        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.9f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.2f)
        {
            this.GetComponent<BossAnimation>().movez = Time.deltaTime * 1.8f;
        }

        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.4f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.6f)
        {
            this.GetComponent<BossAnimation>().movez = Time.deltaTime*3f;
        }
        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 2.3f && gameObject.GetComponent<Animation>()["gongji01"].time < 2.8f)
        {
            this.GetComponent<BossAnimation>().movez = -Time.deltaTime * 1f;
        }
        else
        {
            this.GetComponent<BossAnimation>().movez = 0;
        }
        // Worked example: for a 3.0 s clip with fps.ccyanchi at 0.1, the move ends once clip time
        // passes 2.6. Ending sets idletime to 3 and attack1time to 1, then switches to idle so
        // AttackUpdate stops calling this method.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length-0.3f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BossCaozuo>().idletime = 3;
            gameObject.GetComponent<BossCaozuo>().attack1time = 1f;
            gameObject.GetComponent<BossAnimation>().state = BossAnimation.Hero_State.idle;

        }
        
        // Inside the window the collider is enabled with a larger box. Outside it the collider is
        // disabled and returned to the 0.12 × 0.08 × 0.08 size that every move resets to.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.2f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.42f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.14f, 0.18f, 0.18f);
        }
        

        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.12f, 0.08f, 0.08f);
        }
        
    }
    /// <summary>
    /// Plays gongji02 fast and turning until clip time 2.2, then slows it to 0.7. The boss holds
    /// still with constant shake until 2.1, rises until 2.6 and is driven strongly down on movey
    /// until 3.2, with the collider on from 2.5 to 3.0.
    /// </summary>
    void attack2()
    {
        touhuo.SetActiveRecursively(false);
        gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji02"].time<2.2f)
        {
            if (zhuangtai.hard == 1) gameObject.GetComponent<Animation>()["gongji02"].speed = 1.6f;
            else if (zhuangtai.hard == 2) gameObject.GetComponent<Animation>()["gongji02"].speed = 1.7f;
            else if (zhuangtai.hard == 3) gameObject.GetComponent<Animation>()["gongji02"].speed = 1.8f;

            this.GetComponent<BossAnimation>().zhuan();
        }
        else
        {
            // Because of the slow-down after 2.2, the 2.5–3.0 collider window lasts 0.5 / 0.7 ≈
            // 0.71 s of real time.
            gameObject.GetComponent<Animation>()["gongji02"].speed = 0.7f;
        }
        this.GetComponent<BossAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["gongji02"].time < 2.1f)
        {
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.1f, 1.5f);
            // Zeroing movey here overrides the -5 × deltaTime written just above, so the boss is
            // held in place during the wind-up.
            this.GetComponent<BossAnimation>().movez =0;
            this.GetComponent<BossAnimation>().movey = 0;
        }
        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.1f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.6f)
        {
            this.GetComponent<BossAnimation>().movez =  Time.deltaTime * 4f;
            this.GetComponent<BossAnimation>().movey = Time.deltaTime * 4f;
        }
        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.6f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.8f)
        {
            // Between 2.6 and 3.2, movey is -120 × deltaTime, which is -2.4 per step with a 0.02 s
            // step, against the default -0.1.
            this.GetComponent<BossAnimation>().movez = Time.deltaTime * 4f;
            this.GetComponent<BossAnimation>().movey = -Time.deltaTime*120;
        }
        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.8f && gameObject.GetComponent<Animation>()["gongji02"].time < 3.2f)
        {
            this.GetComponent<BossAnimation>().movez = Time.deltaTime * 0f;
            this.GetComponent<BossAnimation>().movey = -Time.deltaTime*120;
		} else {
            this.GetComponent<BossAnimation>().movez = 0;
            this.GetComponent<BossAnimation>().movey = 0;
        }
        // Unlike attack1 and attack3, ending this move changes only attack1time and leaves
        // BossCaozuo.idletime as it was.
        if (gameObject.GetComponent<Animation>()["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length-0.3f-fps.ccyanchi)
        {
            gameObject.GetComponent<BossCaozuo>().attack1time = 1f;
            gameObject.GetComponent<BossAnimation>().state = BossAnimation.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.5f && gameObject.GetComponent<Animation>()["gongji02"].time < 3f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.22f, 0.18f, 0.18f);
        }

        
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.12f, 0.08f, 0.08f);

        }
        
    }
    /// <summary>
    /// Uses the same gongji02 clip as attack2 but keeps the fast speed and turning until 2.8
    /// instead of 2.2. Its later windows change only movey, and it uses a slightly smaller collider
    /// from 2.5 to 3.1.
    /// </summary>
    void attack2_1()
    {
        touhuo.SetActiveRecursively(false);
        gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji02"].time < 2.8f)
        {
            if (zhuangtai.hard == 1) gameObject.GetComponent<Animation>()["gongji02"].speed = 1.6f;
            else if (zhuangtai.hard == 2) gameObject.GetComponent<Animation>()["gongji02"].speed = 1.7f;
            else if (zhuangtai.hard == 3) gameObject.GetComponent<Animation>()["gongji02"].speed = 1.8f;

            this.GetComponent<BossAnimation>().zhuan();
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji02"].speed = 0.7f;
        }
        this.GetComponent<BossAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["gongji02"].time < 2.1f)
        {
            // Only this move checks that Camera.main and its CameraShake exist before calling
            // Shake; the others call it directly.
            if (Camera.main && Camera.main.GetComponent<CameraShake>())
            {
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.1f, 1.5f);
            }
            this.GetComponent<BossAnimation>().movez = 0;
            this.GetComponent<BossAnimation>().movey = 0;
        }
		else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.1f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.6f)
        {
            // movez is not written between 2.1 and 3.3, so it keeps the 0 set in the earlier
            // branch unless BossAnimation changes it.
            this.GetComponent<BossAnimation>().movey = Time.deltaTime * 5f;
        }
        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.6f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.8f)
        {
            this.GetComponent<BossAnimation>().movey = -Time.deltaTime * 20;
        }
        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.8f && gameObject.GetComponent<Animation>()["gongji02"].time < 3.3f)
        {
            this.GetComponent<BossAnimation>().movey = -Time.deltaTime * 60;
        }
        else
        {
            this.GetComponent<BossAnimation>().movez = 0;
            this.GetComponent<BossAnimation>().movey = 0;
        }
        if (gameObject.GetComponent<Animation>()["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length - 0.3f - fps.ccyanchi)
        {
            gameObject.GetComponent<BossCaozuo>().attack1time = 1f;
            gameObject.GetComponent<BossAnimation>().state = BossAnimation.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.5f && gameObject.GetComponent<Animation>()["gongji02"].time < 3.1f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.18f, 0.16f, 0.16f);
        }


        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.12f, 0.08f, 0.08f);

        }

    }
    /// <summary>
    /// Plays gongji03, keeping touhuo active and turning until clip time 6. It shakes in place at
    /// the hard speed until 3.8, then at speed 0.5 advances through three movez windows and enables
    /// the collider in four short windows between 3.8 and 6.0.
    /// </summary>
    void attack3()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji03"].time < 3.8f)
        {
            if (zhuangtai.hard == 1) gameObject.GetComponent<Animation>()["gongji03"].speed = 1.3f;
            else if (zhuangtai.hard == 2) gameObject.GetComponent<Animation>()["gongji03"].speed = 1.4f;
            else if (zhuangtai.hard == 3) gameObject.GetComponent<Animation>()["gongji03"].speed = 1.5f;

        }
        else
        {
            // Speed 0.5 doubles each window's real length, so the 0.3 s collider window 3.8–4.1
            // lasts 0.6 s.
            gameObject.GetComponent<Animation>()["gongji03"].speed = 0.5f;
        }
		if (gameObject.GetComponent<Animation>()["gongji03"].time < 6) {
			touhuo.SetActiveRecursively(true);
			this.GetComponent<BossAnimation>().zhuan();
		}
		else {
			// After time 6, touhuo stays inactive for the rest of the clip, while the 5.8–6.1
			// movez window and the end test still run.
			touhuo.SetActiveRecursively(false);
		}
        this.GetComponent<BossAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["gongji03"].time< 3.8f)
        {
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.1f, 2.5f);
            this.GetComponent<BossAnimation>().movez =0;
        }
        else if (gameObject.GetComponent<Animation>()["gongji03"].time > 3.8f && gameObject.GetComponent<Animation>()["gongji03"].time < 4.8f)
        {
            this.GetComponent<BossAnimation>().movez = Time.deltaTime * 1.1f;
        }
        else if (gameObject.GetComponent<Animation>()["gongji03"].time > 4.8f && gameObject.GetComponent<Animation>()["gongji03"].time < 5.8f)
        {
            this.GetComponent<BossAnimation>().movez = Time.deltaTime * 2.1f;
        }
        else if (gameObject.GetComponent<Animation>()["gongji03"].time > 5.8f && gameObject.GetComponent<Animation>()["gongji03"].time < 6.1f)
        {
            this.GetComponent<BossAnimation>().movez = Time.deltaTime * 0.7f;
        }
        else
        {
            this.GetComponent<BossAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["gongji03"].time > gameObject.GetComponent<Animation>()["gongji03"].length-0.3f - fps.ccyanchi)
        {  
            gameObject.GetComponent<BossCaozuo>().idletime = 3;
            // Sets attack1time to 2 where the other moves use 1, along with idletime 3.
            gameObject.GetComponent<BossCaozuo>().attack1time = 2f;
            gameObject.GetComponent<BossAnimation>().state = BossAnimation.Hero_State.idle;
        }
		// && binds tighter than ||, so this is four separate open intervals. The gaps 4.1–4.2,
		// 4.5–4.8 and 5.1–5.4 disable the collider between strikes.
		if (gameObject.GetComponent<Animation>()["gongji03"].time > 3.8f && gameObject.GetComponent<Animation>()["gongji03"].time <4.1f||
		gameObject.GetComponent<Animation>()["gongji03"].time > 4.2f && gameObject.GetComponent<Animation>()["gongji03"].time <4.5f||
		gameObject.GetComponent<Animation>()["gongji03"].time > 4.8f && gameObject.GetComponent<Animation>()["gongji03"].time <5.1f||
		gameObject.GetComponent<Animation>()["gongji03"].time > 5.4f && gameObject.GetComponent<Animation>()["gongji03"].time <6.0f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.12f, 0.14f, 0.14f);
        }
        
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.12f, 0.08f, 0.08f);

        }
    }
	/// <summary>
	/// Plays gongji04, turning and shaking until 4.8, then lurches forward on movez between 4.8 and
	/// 5.0. It never touches the wuqi collider, which keeps whatever state it already had.
	/// </summary>
	void attack4()
    {
        touhuo.SetActiveRecursively(false);
        gameObject.GetComponent<Animation>().CrossFade("gongji04",0.2f);
        // Hard 1 and hard 2 both give 1.2; only hard 3 plays faster.
        if (zhuangtai.hard == 1) gameObject.GetComponent<Animation>()["gongji04"].speed = 1.2f;
        else if (zhuangtai.hard == 2) gameObject.GetComponent<Animation>()["gongji04"].speed = 1.2f;
        else if (zhuangtai.hard == 3) gameObject.GetComponent<Animation>()["gongji04"].speed = 1.4f;
        if (gameObject.GetComponent<Animation>()["gongji04"].time < 4.8f)
        {
            this.GetComponent<BossAnimation>().zhuan();
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.1f, 2.5f);
        }
        this.GetComponent<BossAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["gongji04"].time > 4.8f && gameObject.GetComponent<Animation>()["gongji04"].time < 5f)
        {
            this.GetComponent<BossAnimation>().movez = Time.deltaTime * 3.5f;
        }
        
        else
        {
            this.GetComponent<BossAnimation>().movez = 0;
        }

        if (gameObject.GetComponent<Animation>()["gongji04"].time > gameObject.GetComponent<Animation>()["gongji04"].length - 0.3f - fps.ccyanchi)
        {
            gameObject.GetComponent<BossCaozuo>().attack1time = 1f;
            gameObject.GetComponent<BossAnimation>().state = BossAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Uses the same speeds and the same turn-and-shake phase as attack4 on gongji05, but holds
    /// movez at 0 throughout, so the boss only turns in place.
    /// </summary>
    void attack5()
    {
        touhuo.SetActiveRecursively(false);
        gameObject.GetComponent<Animation>().CrossFade("gongji05", 0.2f);
        if (zhuangtai.hard == 1) gameObject.GetComponent<Animation>()["gongji05"].speed = 1.2f;
        else if (zhuangtai.hard == 2) gameObject.GetComponent<Animation>()["gongji05"].speed = 1.2f;
        else if (zhuangtai.hard == 3) gameObject.GetComponent<Animation>()["gongji05"].speed = 1.4f;
        if (gameObject.GetComponent<Animation>()["gongji05"].time < 4.8f)
        {
            this.GetComponent<BossAnimation>().zhuan();
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.1f, 2.5f);
        }
        this.GetComponent<BossAnimation>().movey = -Time.deltaTime * 5;
        this.GetComponent<BossAnimation>().movez = 0;
        if (gameObject.GetComponent<Animation>()["gongji05"].time > gameObject.GetComponent<Animation>()["gongji05"].length - 0.3f - fps.ccyanchi)
        {
            gameObject.GetComponent<BossCaozuo>().attack1time = 1f;
            gameObject.GetComponent<BossAnimation>().state = BossAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Uses gongji05 like attack5 with movez at 0. It keeps touhuo active for the whole move and
    /// plays at speed 1 whatever zhuangtai.hard is.
    /// </summary>
    void wuxiantuhuoqiu()
    {
        // Update deactivates touhuo only after the state leaves attack, so touhuo stays active
        // until this move switches to idle.
        touhuo.SetActiveRecursively(true);
        gameObject.GetComponent<Animation>().CrossFade("gongji05", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji05"].time > 1.5f)
        {
            gameObject.GetComponent<Animation>()["gongji05"].speed = 1f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji05"].speed = 1f;
        }
        if (gameObject.GetComponent<Animation>()["gongji05"].time < 4.8f)
        {
            this.GetComponent<BossAnimation>().zhuan();
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.1f, 2.5f);
        }
        this.GetComponent<BossAnimation>().movey = -Time.deltaTime * 5;
        this.GetComponent<BossAnimation>().movez = 0;
        if (gameObject.GetComponent<Animation>()["gongji05"].time > gameObject.GetComponent<Animation>()["gongji05"].length - 0.3f - fps.ccyanchi)
        {
            gameObject.GetComponent<BossCaozuo>().attack1time = 1f;
            gameObject.GetComponent<BossAnimation>().state = BossAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Plays the "gun" clip registered in Start, turning until 1.8 and shaking afterwards. It
    /// pushes forward on movez from 1.66 to 2.9, with the collider on from 1.65 to 2.88.
    /// </summary>
    void gun()
    {
        gameObject.GetComponent<Animation>().CrossFade("gun", 0.2f);
        if (zhuangtai.hard == 1) gameObject.GetComponent<Animation>()["gun"].speed = 1f;
        else if (zhuangtai.hard == 2) gameObject.GetComponent<Animation>()["gun"].speed = 1.1f;
        else if (zhuangtai.hard == 3) gameObject.GetComponent<Animation>()["gun"].speed = 1.2f;
        if (gameObject.GetComponent<Animation>()["gun"].time < 1.8f)
        {
            this.GetComponent<BossAnimation>().zhuan();
        }
        else
        {
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.1f, 2.5f);
        }
        this.GetComponent<BossAnimation>().movey = -Time.deltaTime * 5;
        // With a 0.02 s step the push is 0.24 per step, and at hard 3 the 1.24 s window passes in
        // about 1.24 / 1.2 ≈ 1.03 s.
        if (gameObject.GetComponent<Animation>()["gun"].time >1.66f && gameObject.GetComponent<Animation>()["gun"].time < 2.9f)
        {
            this.GetComponent<BossAnimation>().movez = Time.deltaTime * 12;
        }

        else
        {
            this.GetComponent<BossAnimation>().movez = 0;
        }

        // The margin here is 0.25 rather than 0.3, so for equal clip lengths this move ends 0.05 s
        // of clip time later than the others.
        if (gameObject.GetComponent<Animation>()["gun"].time > gameObject.GetComponent<Animation>()["gun"].length - 0.25f - fps.ccyanchi)
        {
            gameObject.GetComponent<BossCaozuo>().attack1time = 1f;
            gameObject.GetComponent<BossAnimation>().state = BossAnimation.Hero_State.idle;
        }
        // The collider window opens 0.01 before the forward push and closes 0.02 before it ends.
        if (gameObject.GetComponent<Animation>()["gun"].time > 1.65f && gameObject.GetComponent<Animation>()["gun"].time < 2.88f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.12f, 0.12f, 0.12f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.12f, 0.08f, 0.08f);
        }
    }
    void Lookat_Target()
    {

    }

          
}
