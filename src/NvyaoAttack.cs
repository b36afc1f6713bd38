/*
 * Runs a character's moves from the fixed physics step. Each FixedUpdate picks the method that
 * matches the Hero_Attack value, but only while the sibling NvyaoAnimation component reports its
 * attack state. That method cross-fades to a named clip, sets the clip's speed from its current
 * time, and writes per-tick motion into NvyaoAnimation.movez and movey. Hit windows come from
 * enabling and resizing the BoxCollider on wuqi inside chosen clip-time ranges. Most moves set
 * NvyaoAnimation back to idle as the clip nears its length minus fps.ccyanchi, while shunyi and
 * paqiang1 instead switch to another Hero_Attack value.
 */
using UnityEngine;

public class NvyaoAttack : MonoBehaviour
{
    /// <summary>
    /// Selected move. It has an effect only while NvyaoAnimation.state is attack, and shunyi and
    /// paqiang1 overwrite it themselves to chain into a follow-up move without leaving the attack
    /// state.
    /// </summary>
    public Hero_Attack state;
    /// <summary>
    /// Every value has exactly one case in AttackUpdate, so a new value needs its own case there or
    /// it does nothing.
    /// </summary>
    public enum Hero_Attack
    {
        attack1, attack2, attack3, attack4, fangyu, paqiang1, paqiang2, tiaoyue, shunyi,enter001,jingyingchuxian, jingyingxiaoshi, jingyingattack
    }

    /// <summary>
    /// Weapon object whose BoxCollider is the hitbox. Moves enable it at size (1,1,1) inside hit
    /// windows and otherwise disable it and widen x to 1.8. FixedUpdate resets it to (1,1.5,1) and
    /// disables it whenever the character is not attacking.
    /// </summary>
    public GameObject wuqi;
    /// <summary>
    /// Sets the shunyi direction: false slides backward at 10 per second and true slides forward at
    /// 9. It also swaps which distance test picks the follow-up attack.
    /// </summary>
    public bool shunyiqian;
	/// <summary>
	/// Counts completed plays of the paqiang clip. As a float field it starts at 0, and nothing in
	/// this class resets it.
	/// </summary>
	public float paqiangnum;
	/// <summary>
	/// Activated at the end of jingyingchuxian and deactivated during and at the end of
	/// jingyingxiaoshi.
	/// </summary>
	public GameObject jingyingwuqi;
	void Start()
	{
        state = Hero_Attack.attack1;
        // ClampForever makes a clip hold its last frame instead of restarting, so its time does
        // not wrap back to zero before the end thresholds are tested. This is why paqiang1 rewinds
        // time by hand to replay its clip.
        gameObject.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
    }
    void FixedUpdate()
    {
        // Outside the attack state the hitbox is switched off and reset every step, so a move that
        // ended while its collider was enabled leaves no live collider behind.
        if (gameObject.GetComponent<NvyaoAnimation>().state != NvyaoAnimation.Hero_State.attack)
        {
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.5f, 1f);
            wuqi.GetComponent<BoxCollider>().enabled = false;
        }
        else if (state != Hero_Attack.shunyi)
        {
            // The body is not forced visible during shunyi because that move hides it on purpose.
            // jingyingchuxian and jingyingxiaoshi hide it later in this same step, and the last
            // write wins before rendering.
            GetComponent<NvyaoAnimation>().body.GetComponent<SkinnedMeshRenderer>().enabled = true;
        }
      
        // A hit state skips the move entirely, leaving movez and movey as the last move wrote
        // them.
        if (gameObject.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.hit)
        {
            return;
        }

        // This is an exact float comparison. The move is skipped only when bingdongtime holds
        // precisely 0.1f; nearby values still reach AttackUpdate.
        if (gameObject.GetComponent<NvyaoAnimation>().bingdongtime == 0.1f)
        {
            return;
        }
        AttackUpdate();
    }
	void  AttackUpdate()
    {
 
        // Each move method runs once per physics step and decides what to do from the clip's
        // current time, so the time thresholds below are in clip seconds, not real seconds.
        if (gameObject.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.attack)
		{
			switch(state)
			{
			case Hero_Attack.attack1: 
				attack1 ();
                break;
			case Hero_Attack.attack2: 
				attack2 ();
                break;
			case Hero_Attack.attack3: 
				attack3 ();
                break;
			case Hero_Attack.attack4: 
				attack4 ();
                break;
			case Hero_Attack.fangyu: 
				fangyu ();
                break;
			case Hero_Attack.paqiang1: 
				paqiang1 ();
                break;
            case Hero_Attack.paqiang2:
                paqiang2();
                break;
            case Hero_Attack.tiaoyue:
				tiaoyue ();
                break;
            case Hero_Attack.shunyi:
                shunyi();
                break;
            case Hero_Attack.enter001:
                enter001();
                break;
			case Hero_Attack.jingyingchuxian:
				jingyingchuxian ();
				break;
			case Hero_Attack.jingyingxiaoshi:
				jingyingxiaoshi ();
				break;
			case Hero_Attack.jingyingattack:
				jingyingattack ();
				break;

            }
		}
    }
    /// <summary>
    /// Single thrust. The character turns via zhuan and plays at 1.1x until 0.6s, lunges forward
    /// from 0.58 to 0.8s, and has a live hitbox from 0.62 to 0.82s. With a deltaTime of 0.02, movez
    /// is 0.24 per step during the lunge.
    /// </summary>
    void attack1()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji01"].time < 0.6f)
        {
            GetComponent<NvyaoAnimation>().zhuan();
			// Speed is the move's factor times bingdongtime and zhuangtai.shijianzanting. If
			// either multiplier is 0 the clip time stops, and the move never reaches its end test.
			gameObject.GetComponent<Animation>()["gongji01"].speed = 1.1f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		else
		{
			gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime*zhuangtai.shijianzanting;

		}
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.58f && gameObject.GetComponent<Animation>()["gongji01"].time < 0.8f)
        {
            GetComponent<NvyaoAnimation>().movez = Time.deltaTime * 12f;
        }
		else
		{
			GetComponent<NvyaoAnimation>().movez = 0;
		}
		GetComponent<NvyaoAnimation> ().movey = -Time.deltaTime * 5f;
		// End test: the move finishes 0.1s of clip time before the length, and earlier by
		// fps.ccyanchi. For example, a 1.5s clip with ccyanchi 0.05 returns to idle once time
		// passes 1.35.
		if (gameObject.GetComponent<Animation> ()["gongji01"].time > gameObject.GetComponent<Animation> () ["gongji01"].length - 0.1f-fps.ccyanchi) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<NvyaoAnimation> ().state = NvyaoAnimation.Hero_State.idle;
		}
        // This runs after the end test, so the hitbox is still written on the step the move ends.
        // FixedUpdate turns it off on the next step because the state is then idle.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.62f && gameObject.GetComponent<Animation>()["gongji01"].time < 0.82f)
        {
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3 (1f, 1f, 1f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
		}
	}
	/// <summary>
	/// Slow wind-up at 0.75x to 1.05s, a near-freeze at 0.1x until 1.25s, then 0.8x to the end,
	/// turning via zhuan until 1.22s. At exactly 1.05 neither of the first two ranges match, so the
	/// 0.8x branch applies. This move never touches the hitbox.
	/// </summary>
	void attack2()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
		if (gameObject.GetComponent<Animation> ()["gongji02"].time < 1.22f) {
			GetComponent<NvyaoAnimation>().zhuan();
		}
        if (gameObject.GetComponent<Animation>()["gongji02"].time < 1.05f)
        {
			gameObject.GetComponent<Animation>()["gongji02"].speed = 0.75f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime*zhuangtai.shijianzanting;
        }
        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 1.05f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.25f)
        {
            // With both multipliers at 1, these 0.2s of clip at 0.1x take about 2s of real time.
            gameObject.GetComponent<Animation>()["gongji02"].speed = 0.1f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
		else
		{
            gameObject.GetComponent<Animation>()["gongji02"].speed = 0.8f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
		GetComponent<NvyaoAnimation> ().movey = -Time.deltaTime * 5f;
		GetComponent<NvyaoAnimation> ().movez = 0;
		if (gameObject.GetComponent<Animation> ()["gongji02"].time > gameObject.GetComponent<Animation> () ["gongji02"].length - 0.1f-fps.ccyanchi) {
			gameObject.GetComponent<NvyaoAnimation> ().state = NvyaoAnimation.Hero_State.idle;
		}

	}
	/// <summary>
	/// Turns toward the target only inside the slowed window and then returns to idle. It never
	/// enables the hitbox, only disabling it at the end.
	/// </summary>
	void attack3()
    {

        gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);
		if (gameObject.GetComponent<Animation>()["gongji03"].time < 0.5f && gameObject.GetComponent<Animation>()["gongji03"].time>0.23f)
        {
			GetComponent<NvyaoAnimation>().zhuan();
            // Between 0.23 and 0.5s the speed eases toward 0.1 instead of jumping there. With
            // deltaTime 0.02 the factor is 0.13, so a speed of 1 becomes 0.883 after one step. The
            // eased value ignores both multipliers until time leaves the window.
            gameObject.GetComponent<Animation>()["gongji03"].speed = Mathf.Lerp(gameObject.GetComponent<Animation>()["gongji03"].speed, 0.1f, Time.deltaTime * 6.5f);
        }
        else 
		{
            gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
		GetComponent<NvyaoAnimation> ().movez = 0;
		GetComponent<NvyaoAnimation> ().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation>()["gongji03"].time > gameObject.GetComponent<Animation>()["gongji03"].length - 0.1f-fps.ccyanchi)
        {
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
		}
	}
 /// <summary>
 /// Long combo. It plays at 2x up to 3s, 1x to 6s, then 0.35x. It turns until 5.5s and advances at
 /// 7.5 per second between 2.6 and 5.6s.
 /// </summary>
 void attack4()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji04", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji04"].time < 5.5f)
        {
			
			GetComponent<NvyaoAnimation>().zhuan();

		}
		if(gameObject.GetComponent<Animation>()["gongji04"].time <6f)
		{
			if(gameObject.GetComponent<Animation>()["gongji04"].time <3f)
			{
				gameObject.GetComponent<Animation>()["gongji04"].speed = 2f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime*zhuangtai.shijianzanting;
			}
			else
			{
            gameObject.GetComponent<Animation>()["gongji04"].speed = 1f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime * zhuangtai.shijianzanting;

			}
		}
		else
		{
           
            gameObject.GetComponent<Animation>()["gongji04"].speed = 0.35f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime * zhuangtai.shijianzanting;

        }

        if (gameObject.GetComponent<Animation>()["gongji04"].time > 2.6f && gameObject.GetComponent<Animation>()["gongji04"].time < 5.6f)
        {
            GetComponent<NvyaoAnimation>().movez = Time.deltaTime * 7.5f;
        }
        else
        {
            GetComponent<NvyaoAnimation>().movez = 0f;
        }
		GetComponent<NvyaoAnimation> ().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation>()["gongji04"].time > gameObject.GetComponent<Animation>()["gongji04"].length - 0.1f-fps.ccyanchi)
        {
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
		}

		// Six separate hit windows lie between 3 and 5.3s, each 0.15 to 0.2s of clip time. Between
		// them the collider is off and widened, so the hitbox switches on and off six times during
		// the combo.
		if ((gameObject.GetComponent<Animation> ()["gongji04"].time > 3f && gameObject.GetComponent<Animation> ()["gongji04"].time < 3.2f)||
			(gameObject.GetComponent<Animation> ()["gongji04"].time > 3.35f && gameObject.GetComponent<Animation> ()["gongji04"].time < 3.5f)||
			(gameObject.GetComponent<Animation> ()["gongji04"].time > 3.75f && gameObject.GetComponent<Animation> ()["gongji04"].time < 3.9f)||
			(gameObject.GetComponent<Animation> ()["gongji04"].time > 4.25f && gameObject.GetComponent<Animation> ()["gongji04"].time < 4.4f)||
			(gameObject.GetComponent<Animation> ()["gongji04"].time > 4.8f && gameObject.GetComponent<Animation> ()["gongji04"].time < 5.0f)||
			(gameObject.GetComponent<Animation> ()["gongji04"].time > 5.1f && gameObject.GetComponent<Animation> ()["gongji04"].time < 5.3f))
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3 (1f, 1f, 1f);
        }
        else
        {
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }
    /// <summary>
    /// Blink. The character turns until 0.2s, then is hidden and slides from 0.2 to 0.7s, then
    /// becomes visible and stays still. Instead of returning to idle it chains into attack2 or
    /// attack3, so NvyaoAnimation stays in attack and the next step plays the chosen move.
    /// </summary>
    void shunyi()
    {

		gameObject.GetComponent<Animation>().CrossFade("shunyi", 0.2f);

        if (gameObject.GetComponent<Animation>()["shunyi"].time < 0.2f)
        {
			GetComponent<NvyaoAnimation>().zhuan();
         
        }
		else if (gameObject.GetComponent<Animation>()["shunyi"].time > 0.2f && gameObject.GetComponent<Animation>()["shunyi"].time < 0.7f)
        {
			// In the sliding window the speed omits zhuangtai.shijianzanting. Before 0.2s the
			// speed is not set at all, so the clip keeps whatever speed it last had.
			gameObject.GetComponent<Animation>()["shunyi"].speed = 1.0f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime ;
			GetComponent<NvyaoAnimation>().body.GetComponent<SkinnedMeshRenderer>().enabled = false;

			if(!shunyiqian)
			{
				GetComponent<NvyaoAnimation>().movez = -Time.deltaTime * 10f;
			}
			else
			{
				GetComponent<NvyaoAnimation>().movez = Time.deltaTime * 9f;
			}
        }
		else
		{
			// Reached only at exactly 0.2s, since earlier times take the first branch; from 0.7s
			// on, the second speed applies.
			if(gameObject.GetComponent<Animation>()["shunyi"].time <=0.2f)
			{
				gameObject.GetComponent<Animation>()["shunyi"].speed = 1f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime * zhuangtai.shijianzanting;

			}
			else
			{
				gameObject.GetComponent<Animation>()["shunyi"].speed = 1f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime ;

			}
			GetComponent<NvyaoAnimation>().body.GetComponent<SkinnedMeshRenderer>().enabled = true;
			GetComponent<NvyaoAnimation> ().movez = -Time.deltaTime * 0f;
		}
		GetComponent<NvyaoAnimation> ().movey = -Time.deltaTime * 5f;
		// Ends 0.35s before the clip length, earlier than the usual 0.1s. NvyaoCaozuo.target must
		// be assigned, because its position is read below.
		if (gameObject.GetComponent<Animation> ()["shunyi"].time > gameObject.GetComponent<Animation> () ["shunyi"].length - 0.35f - fps.ccyanchi) 
        {
			wuqi.GetComponent<BoxCollider>().enabled = false;
			if (shunyiqian)
            {
				// Squared distance avoids a square root: 16 means 4 units and 9 means 3. At 5
				// units (25) both directions pick attack2, and at 2 units (4) both pick attack3.
				// At 3.5 units (12.25), a forward blink picks attack3 and a backward one picks
				// attack2.
				if (Vector3.SqrMagnitude(gameObject.transform.position - gameObject.GetComponent<NvyaoCaozuo>().target.position) > 16f)
                {
                    state = Hero_Attack.attack2;
                }
                else
                {
                    state = Hero_Attack.attack3;
                    gameObject.GetComponent<Animation>()["gongji01"].time = 0.3f;
                }
            }
            else
            {
				if (Vector3.SqrMagnitude(gameObject.transform.position - gameObject.GetComponent<NvyaoCaozuo>().target.position) <9)
                {
                    state = Hero_Attack.attack3;
                }
                else
                {
                    state = Hero_Attack.attack2;
                }
                
            }
		}
	}

	/// <summary>
	/// Guard. The character holds still, the clip plays at bingdongtime speed only, and the move
	/// returns to idle near the clip end. The hitbox is forced off and widened every step after the
	/// end check, so it never goes live while guarding.
	/// </summary>
	void fangyu()
    {
        gameObject.GetComponent<Animation>().CrossFade("fangyu_xunhuan", 0.2f);
		gameObject.GetComponent<Animation>()["fangyu_xunhuan"].speed = 1f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime ;
		GetComponent<NvyaoAnimation> ().movez = 0f;
		GetComponent<NvyaoAnimation> ().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation>()["fangyu_xunhuan"].time > gameObject.GetComponent<Animation>()["fangyu_xunhuan"].length - 0.1f-fps.ccyanchi)
        {
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
		}
		wuqi.GetComponent<BoxCollider>().enabled = false;
		wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
    }
    /// <summary>
    /// Climb. The character rises 2.5 per second and the paqiang clip replays until five plays are
    /// counted. Then kaichangover is set and the move switches to paqiang2 while staying in the
    /// attack state.
    /// </summary>
    void paqiang1()
    {
        gameObject.GetComponent<Animation>().CrossFade("paqiang", 0.2f);
		if (gameObject.GetComponent<Animation>()["paqiang"].time < 1.1f) 
		{
		}
        GetComponent<NvyaoAnimation>().movey = Time.deltaTime * 2.5f;
		GetComponent<NvyaoAnimation>().movez =0;
		if (gameObject.GetComponent<Animation> ()["paqiang"].time > gameObject.GetComponent<Animation> () ["paqiang"].length - 0.1f-fps.ccyanchi) 
		{
			// From a fresh counter, plays end at counts 1, 2, 3 and 4 and rewind, and the fifth
			// end makes it 5 and switches, so the clip runs five times. Entering again with the
			// counter already at 5 or more switches after one play.
			paqiangnum++;

			if (paqiangnum < 5) {
				gameObject.GetComponent<Animation> () ["paqiang"].time = 0;
			} 
			else 
			{
				gameObject.GetComponent<NvyaoCaozuo>().kaichangover=true;
				state = Hero_Attack.paqiang2;
			}
		}

	}
	/// <summary>
	/// Climb-over jump at a fixed 1x speed: a short rise, a strong up-and-forward burst from 0.5 to
	/// 0.7s, and a weaker one to 0.8s. After that the character falls at 15 per second while
	/// airborne and stops once grounded. Times of exactly 0, 0.5 and 0.7 miss every window and use
	/// the grounded test.
	/// </summary>
	void paqiang2()
	{
		gameObject.GetComponent<Animation>().CrossFade("pajinqu", 0.1f);
        gameObject.GetComponent<Animation>()["pajinqu"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["pajinqu"].time < 1.1f)
        {
        }
		if (gameObject.GetComponent<Animation>()["pajinqu"].time >0&& gameObject.GetComponent<Animation>()["pajinqu"].time<0.5f)
		{
			GetComponent<NvyaoAnimation>().movez = 0;
			GetComponent<NvyaoAnimation>().movey = Time.deltaTime * 1f;
		}
		else if(gameObject.GetComponent<Animation>()["pajinqu"].time >0.5f&& gameObject.GetComponent<Animation>()["pajinqu"].time<0.7f)
		{
			
			GetComponent<NvyaoAnimation>().movez = Time.deltaTime * 10f;
			GetComponent<NvyaoAnimation>().movey = Time.deltaTime * 15f;

		}
		else if(gameObject.GetComponent<Animation>()["pajinqu"].time >0.7f&& gameObject.GetComponent<Animation>()["pajinqu"].time<0.8f)
		{
			
			GetComponent<NvyaoAnimation>().movez = Time.deltaTime * 5f;
			GetComponent<NvyaoAnimation>().movey = Time.deltaTime * 8f;

		}
		else  if(!gameObject.GetComponent<CharacterController>().isGrounded)
		{
			GetComponent<NvyaoAnimation> ().movey = -Time.deltaTime * 15f;
			GetComponent<NvyaoAnimation>().movez = Time.deltaTime * 3f;
		}
		else 
		{
			GetComponent<NvyaoAnimation> ().movey = 0;
			GetComponent<NvyaoAnimation>().movez = 0;

		}

		// kaichangover is set true here as well as at the hand-over in paqiang1.
		if (gameObject.GetComponent<Animation> ()["pajinqu"].time > gameObject.GetComponent<Animation> () ["pajinqu"].length - 0.1f-fps.ccyanchi) 
        {
			gameObject.GetComponent<NvyaoCaozuo>().kaichangover=true;

			gameObject.GetComponent<NvyaoAnimation> ().state = NvyaoAnimation.Hero_State.idle;
		}
	}		
	/// <summary>
	/// Jump with motion keyed to 0.1s slices of clip time. Forward speed runs 12, 8, 6, 4, 4, 4,
	/// while vertical goes 8, 6, 3, 2 up and then 6 and 12 down. After that a fall of 32 per second
	/// lasts until the CharacterController is grounded.
	/// </summary>
	void tiaoyue()
    {
        gameObject.GetComponent<Animation>().CrossFade("tiaoyue", 0.2f);
        if (gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
			// At 0.1x the first 0.1s of clip lasts about 1s of real time, holding the start before
			// the leap. These speeds ignore both multipliers.
			gameObject.GetComponent<Animation>()["tiaoyue"].speed = 0.1f  ;

		}
		else
		{
			gameObject.GetComponent<Animation> () ["tiaoyue"].speed = 1f  ;
		}
		if (gameObject.GetComponent<Animation>()["tiaoyue"].time >0&& gameObject.GetComponent<Animation>()["tiaoyue"].time<0.1f)
		{
			GetComponent<NvyaoAnimation>().movez = 0;
			GetComponent<NvyaoAnimation>().movey = 0;
		}
		else if(gameObject.GetComponent<Animation>()["tiaoyue"].time >0.1f&& gameObject.GetComponent<Animation>()["tiaoyue"].time<0.2f)
		{
			
			GetComponent<NvyaoAnimation>().movez = Time.deltaTime * 12f;
			GetComponent<NvyaoAnimation>().movey = Time.deltaTime * 8f;

		}
		else if(gameObject.GetComponent<Animation>()["tiaoyue"].time >0.2f&& gameObject.GetComponent<Animation>()["tiaoyue"].time<0.3f)
		{
			
			GetComponent<NvyaoAnimation>().movez = Time.deltaTime * 8f;
			GetComponent<NvyaoAnimation>().movey = Time.deltaTime * 6f;

		}
		else if(gameObject.GetComponent<Animation>()["tiaoyue"].time >0.3f&& gameObject.GetComponent<Animation>()["tiaoyue"].time<0.4f)
		{
			GetComponent<NvyaoAnimation>().movez = Time.deltaTime * 6f;
			GetComponent<NvyaoAnimation>().movey = Time.deltaTime * 3f;

		}
		else if(gameObject.GetComponent<Animation>()["tiaoyue"].time >0.4f&& gameObject.GetComponent<Animation>()["tiaoyue"].time<0.5f)
		{
			GetComponent<NvyaoAnimation>().movez = Time.deltaTime * 4f;
			GetComponent<NvyaoAnimation>().movey = Time.deltaTime * 2f;

		}
		else if(gameObject.GetComponent<Animation>()["tiaoyue"].time >0.5f&& gameObject.GetComponent<Animation>()["tiaoyue"].time<0.6f)
		{
			GetComponent<NvyaoAnimation>().movez = Time.deltaTime * 4f;
			GetComponent<NvyaoAnimation>().movey =- Time.deltaTime * 6f;
		}
		else if(gameObject.GetComponent<Animation>()["tiaoyue"].time >0.6f&& gameObject.GetComponent<Animation>()["tiaoyue"].time<0.7f)
		{
			

			GetComponent<NvyaoAnimation>().movez = Time.deltaTime * 4f;
			GetComponent<NvyaoAnimation>().movey =- Time.deltaTime * 12f;
		}
		else  if(!gameObject.GetComponent<CharacterController>().isGrounded)
		{
			GetComponent<NvyaoAnimation> ().movey = -Time.deltaTime * 32f;
			GetComponent<NvyaoAnimation>().movez = Time.deltaTime * 2f;
		}
		else 
		{
			GetComponent<NvyaoAnimation> ().movey =0;
			GetComponent<NvyaoAnimation>().movez = 0;

		}


		// Sets kaichangover true, as at the end of paqiang2, then returns to idle.
		if (gameObject.GetComponent<Animation> ()["tiaoyue"].time > gameObject.GetComponent<Animation> () ["tiaoyue"].length - 0.1f-fps.ccyanchi)
        {
			gameObject.GetComponent<NvyaoCaozuo>().kaichangover=true;
			gameObject.GetComponent<NvyaoAnimation> ().state = NvyaoAnimation.Hero_State.idle;
        }
	}
	/// <summary>
	/// Entrance using the shunyi clip without hiding the body or moving. It turns until 0.8s and
	/// returns to idle 0.3s before the clip end. Both speed branches are identical, so only the
	/// zhuan call depends on time.
	/// </summary>
	void enter001()
    {
		gameObject.GetComponent<Animation>().CrossFade("shunyi", 0.2f);
        if (gameObject.GetComponent<Animation>()["shunyi"].time < 0.8f)
        {
			GetComponent<NvyaoAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["shunyi"].speed = 1f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime* zhuangtai.shijianzanting;

		}
        else
        {
			gameObject.GetComponent<Animation>()["shunyi"].speed = 1f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime* zhuangtai.shijianzanting;

		}
			GetComponent<NvyaoAnimation>().movez = 0f;
		GetComponent<NvyaoAnimation> ().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation>()["shunyi"].time > gameObject.GetComponent<Animation>()["shunyi"].length - 0.3f-fps.ccyanchi)
        {
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
		}

	}
	/// <summary>
	/// Appear. For the first 0.33s the body and the five NvyaoEffect huoyan objects are hidden;
	/// after that they show and the clip slows to 0.5x. FixedUpdate re-enables the body before this
	/// runs, so the hiding must repeat every step. At the end jingyingwuqi is activated.
	/// </summary>
	void jingyingchuxian()
	{
		gameObject.GetComponent<Animation>().CrossFade("shunyi", 0.2f);

		if (gameObject.GetComponent<Animation>()["shunyi"].time < 0.2f)
		{
			
		}
		if (gameObject.GetComponent<Animation>()["shunyi"].time < 0.33f)
		{
			gameObject.GetComponent<Animation>()["shunyi"].speed = 1f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime ;
			GetComponent<NvyaoAnimation>().body.GetComponent<SkinnedMeshRenderer>().enabled = false;

			GetComponent<NvyaoEffect>().huoyan1.SetActive(false);
			GetComponent<NvyaoEffect>().huoyan2.SetActive(false);
			GetComponent<NvyaoEffect>().huoyan3.SetActive(false);
			GetComponent<NvyaoEffect>().huoyan4.SetActive(false);
			GetComponent<NvyaoEffect>().huoyan5.SetActive(false);
		}
		else 
		{
			gameObject.GetComponent<Animation>()["shunyi"].speed = 0.5f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime ;
			GetComponent<NvyaoAnimation>().body.GetComponent<SkinnedMeshRenderer>().enabled = true;
			GetComponent<NvyaoAnimation> ().movez = -Time.deltaTime * 0f;
			GetComponent<NvyaoEffect>().huoyan1.SetActive(true);
			GetComponent<NvyaoEffect>().huoyan2.SetActive(true);
			GetComponent<NvyaoEffect>().huoyan3.SetActive(true);
			GetComponent<NvyaoEffect>().huoyan4.SetActive(true);
			GetComponent<NvyaoEffect>().huoyan5.SetActive(true);
		}
		GetComponent<NvyaoAnimation> ().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation> ()["shunyi"].time > gameObject.GetComponent<Animation> () ["shunyi"].length - 0.25f - fps.ccyanchi) 
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;

			jingyingwuqi.SetActive (true);
		}
	}
	/// <summary>
	/// Vanish, the reverse of jingyingchuxian. The character is visible and slowed to 0.3x until
	/// 0.63s, then the body, effects and jingyingwuqi are hidden. 0.15s before the clip end the
	/// whole GameObject is destroyed. With both multipliers at 1, the first 0.63s of clip takes
	/// 2.1s of real time.
	/// </summary>
	void jingyingxiaoshi()
	{
		gameObject.GetComponent<Animation>().CrossFade("shunyi", 0.2f);

		if (gameObject.GetComponent<Animation>()["shunyi"].time < 0.2f)
		{

		}
		if (gameObject.GetComponent<Animation>()["shunyi"].time >0.63f)
		{
			gameObject.GetComponent<Animation>()["shunyi"].speed = 1f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime ;
			GetComponent<NvyaoAnimation>().body.GetComponent<SkinnedMeshRenderer>().enabled =false;

			GetComponent<NvyaoEffect>().huoyan1.SetActive(false);
			GetComponent<NvyaoEffect>().huoyan2.SetActive(false);
			GetComponent<NvyaoEffect>().huoyan3.SetActive(false);
			GetComponent<NvyaoEffect>().huoyan4.SetActive(false);
			GetComponent<NvyaoEffect>().huoyan5.SetActive(false);
			jingyingwuqi.SetActive (false);
		}
		else 
		{

			gameObject.GetComponent<Animation>()["shunyi"].speed = 0.3f * gameObject.GetComponent<NvyaoAnimation>().bingdongtime ;
			GetComponent<NvyaoAnimation>().body.GetComponent<SkinnedMeshRenderer>().enabled = true;

			GetComponent<NvyaoEffect>().huoyan1.SetActive(true);
			GetComponent<NvyaoEffect>().huoyan2.SetActive(true);
			GetComponent<NvyaoEffect>().huoyan3.SetActive(true);
			GetComponent<NvyaoEffect>().huoyan4.SetActive(true);
			GetComponent<NvyaoEffect>().huoyan5.SetActive(true);
			GetComponent<NvyaoAnimation> ().movez = -Time.deltaTime *0f;
		}
		GetComponent<NvyaoAnimation> ().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation> ()["shunyi"].time > gameObject.GetComponent<Animation> () ["shunyi"].length - 0.15f - fps.ccyanchi) 
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
			jingyingwuqi.SetActive (false);
			// Unity removes the object after the current frame, so no later step runs this
			// component for it.
			Destroy (gameObject);
		}
	}
	/// <summary>
	/// Variant of attack3. It eases toward 0.3 instead of 0.1 between 0.23 and 0.5s, plays at 0.5x
	/// after 0.66s and at 1x otherwise, and never enables the hitbox.
	/// </summary>
	void jingyingattack()
	{

		gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);
		if (gameObject.GetComponent<Animation>()["gongji03"].time < 0.5f && gameObject.GetComponent<Animation>()["gongji03"].time>0.23f)
		{
			GetComponent<NvyaoAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["gongji03"].speed = Mathf.Lerp(gameObject.GetComponent<Animation>()["gongji03"].speed, 0.3f, Time.deltaTime * 6.5f);
		}
		else if(gameObject.GetComponent<Animation>()["gongji03"].time >0.66f)
		{
			gameObject.GetComponent<Animation>()["gongji03"].speed = 0.5f* gameObject.GetComponent<NvyaoAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else 
		{
			gameObject.GetComponent<Animation>()["gongji03"].speed = 1f* gameObject.GetComponent<NvyaoAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		GetComponent<NvyaoAnimation> ().movez = 0;
		GetComponent<NvyaoAnimation> ().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation>()["gongji03"].time > gameObject.GetComponent<Animation>()["gongji03"].length - 0.1f-fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
		}
	}


    void Lookat_Target()
    {

    }
}
