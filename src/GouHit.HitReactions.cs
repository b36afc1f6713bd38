/*
 * Hit reactions for a character. The public Houzi* methods are entry points: they put GouAnimation
 * into its hit state, rewind or offset the matching clip and pick a Hero_Hit value in state. The
 * private methods are per-frame steps, since they scale motion by Time.deltaTime. Each reads its
 * clip's playback time to set the animation speed and to write offsets to GouAnimation.movey and
 * movez. Knockback strength comes from the shared y and z fields, which hitxiapi sets before
 * handing over to hitfukong. Each step ends once clip time passes length minus 0.1 minus
 * fps.ccyanchi, then returns control through GouAnimation or GouAttack state.
 */
using UnityEngine;

public partial class GouHit : MonoBehaviour {


    /// <summary>
    /// Launch arc after a ground slam: a fast rise and push-back, a hang at the top, then a slow
    /// fall. The clip speed drops step by step from 0.777 to 0.6216 (0.8 of it) to 0.1554 (0.2 of
    /// it), so the later phases last much longer in real time.
    /// </summary>
    private void hitfukong()
    {
        // Animation.Play does not rewind a clip that is already playing, so calling it every frame
        // keeps the clip running; Houzihitfukong rewinds it explicitly on a repeat hit.
        gameObject.GetComponent<Animation>().Play("beiji_tiao");
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            GetComponent<GouAnimation>().zhuan();
        }
        GetComponent<GouAnimation>().movey = -Time.deltaTime * 5.0f;
        // The windows use strict bounds, so a time of exactly 0, 0.05, 0.10, 0.15, 0.22 or 0.28
        // falls through to the final else branch.
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.0f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            // Example with y = 0.2 and z = 1.8 (the values hitxiapi sets) at deltaTime 0.02: movez
            // = -0.02 * 14 * 1.8 = -0.504 and movey = 0.02 * 61.05 * 0.2 ≈ 0.244 for this frame.
            GetComponent<GouAnimation>().movez = -Time.deltaTime * 3.5f * z * 4;
            GetComponent<GouAnimation>().movey = Time.deltaTime * 18.5f * y * 3.3f;

            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.10f)
        {
            GetComponent<GouAnimation>().movez = -Time.deltaTime * 2.5f * z * 4;
            GetComponent<GouAnimation>().movey = Time.deltaTime * 13.5f * y * 3.3f;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
        }

        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            GetComponent<GouAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<GouAnimation>().movey = Time.deltaTime * 10.5f * y * 3f;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.6216f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            // movey is held at 0 here, which makes the hang at the top of the arc.
            GetComponent<GouAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<GouAnimation>().movey = 0;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.1554f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            GetComponent<GouAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<GouAnimation>().movey = -Time.deltaTime * 1 * y * 3f;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.1554f;
        }
        else
        {
            GetComponent<GouAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<GouAnimation>().movey = -Time.deltaTime * 3f * y * 3f;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.1554f;
            
        }

        // The end test is pulled earlier by fps.ccyanchi, so a larger value ends the reaction
        // sooner; GouHit.state is left unchanged here.
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<GouAnimation>().movez = 0;
            GetComponent<GouAnimation>().movey = 0;

            gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.jumpdaiji;
        }
    }


    /// <summary>
    /// Short knockback: the clip plays at normal speed, and for the first 0.1 s of clip time the
    /// body is pushed down by y * 3 and back by z * 2.4 per second.
    /// </summary>
    private void hit6()
    {
        gameObject.GetComponent<Animation>().Play("beiji06");
        gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            GetComponent<GouAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji06"].time > 0.0f && gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            GetComponent<GouAnimation>().movey = -Time.deltaTime * y * 3;
            GetComponent<GouAnimation>().movez = -Time.deltaTime * z * 0.8f * 3;
        }
        else
        {
            GetComponent<GouAnimation>().movey = 0;
            GetComponent<GouAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji06"].time > gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            // Clearing to hit0 before the move to jumpdaiji keeps this step from running again.
            state = GouHit.Hero_Hit.hit0;
            gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.jumpdaiji;
        }
    }


    /// <summary>
    /// Same timing and push as hit6, driven by the beiji07 clip.
    /// </summary>
    private void hit7()
    {
        gameObject.GetComponent<Animation>().Play("beiji07");
        gameObject.GetComponent<Animation>()["beiji07"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            GetComponent<GouAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > 0.0f && gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            GetComponent<GouAnimation>().movey = -Time.deltaTime * y * 3;
            GetComponent<GouAnimation>().movez = -Time.deltaTime * z * 0.8f * 3;
        }
        else
        {
            GetComponent<GouAnimation>().movey = 0;
            GetComponent<GouAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            state = GouHit.Hero_Hit.hit0;
            gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Slammed toward the ground: the character falls fast while airborne, and on landing the step
    /// sets the launch strength and switches to hitfukong.
    /// </summary>
    private void hitxiapi()
    {
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        // CrossFade blends into the slow (0.1 speed) clip over 0.2 s rather than cutting to it.
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        if (gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            GetComponent<GouAnimation>().zhuan();
        }
        // Relies on CharacterController.isGrounded, which reflects the most recent Move call.
        if (GetComponent<CharacterController>().isGrounded)
        {
            // These y and z values are read by hitfukong on the following frames as its launch
            // multipliers.
            y = 0.2f;
            z = 1.8f;
            GetComponent<GouAnimation>().movey =0;
            // Unlike the other steps, movez is a flat 1.8 here, not scaled by deltaTime.
            GetComponent<GouAnimation>().movez = 1.8f;
            // Needs the main camera to carry a CameraShake component.
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7f);
          
            dajitexiao(texiao2, 0, 0, -5, 1.5f);
            dajitexiao(xueji1, 86, 135, 55, 3.5f);
            dajitexiao(xueji2, 178, 135, 55, 3.5f);
            state = GouHit.Hero_Hit.hitfukong;
        }
        else
        {
            // While still airborne, the character drops 58 units per second.
            GetComponent<GouAnimation>().movey = -Time.deltaTime * 58;
        }
    }

    /// <summary>
    /// Light hit taken while guarding: a brief push back, after which the guard resumes.
    /// </summary>
    private void fangyushouji()
    {
        gameObject.GetComponent<Animation>().Play("fangyu_qingshouji");
        if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time < 0.2f)
        {
            GetComponent<GouAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed = 1;
        }
        else
        {
            gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed = 0.7f;
        }
        // A steady downward pull of 5 units per second for the whole reaction.
        GetComponent<GouAnimation>().movey = -Time.deltaTime * 5.0f;
        if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time > 0.0f && gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time < 0.1f)
        {
            // Push back of z * 7.2 per second, only during the first 0.1 s of clip time.
            GetComponent<GouAnimation>().movez = -Time.deltaTime * z * 1.2f * 6;
        }
        else
        {
            GetComponent<GouAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time > gameObject.GetComponent<Animation>()["fangyu_qingshouji"].length - 0.1f - fps.ccyanchi)
        {
           
            // Returns to the attack state with GouAttack set to fangyu, so the guard is held again
            // instead of going idle.
            gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.attack;         
            gameObject.GetComponent<GouAttack>().state = GouAttack.Hero_Attack.fangyu;
        }
    }
    /// <summary>
    /// Heavy hit taken while guarding: the clip slows to 0.2 speed between 0.2 s and 0.4 s for a
    /// longer stagger, and the push back lasts twice as long as in the light version.
    /// </summary>
    private void fangyuzhongshouji()
    {
        gameObject.GetComponent<Animation>().Play("fangyu_zhongshouji");
        if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
        {
            GetComponent<GouAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1;
        }
        else if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0.2f && gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.4f)
        {
            gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 0.2f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1;
        }
        GetComponent<GouAnimation>().movey = -Time.deltaTime * 5.0f;
        if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0.0f && gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
        {
            GetComponent<GouAnimation>().movez = -Time.deltaTime * z * 1.2f * 6;
        }
        else
        {
            GetComponent<GouAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].length - 0.1f - fps.ccyanchi)
        {
            // Unlike the light version, the guard is dropped and the character goes idle.
            state = GouHit.Hero_Hit.hit0;
            gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
        }
    }



	/// <summary>
	/// Entry for a standard hit. It is ignored while GouAttack is in attack3, so that attack cannot
	/// be interrupted.
	/// </summary>
	public void Houzihit1()
	{

        if (gameObject.GetComponent<GouAttack>().state == GouAttack.Hero_Attack.attack3)
        {
            return;
        }

		gameObject.GetComponent<GouAnimation> ().state = GouAnimation.Hero_State.hit;
		// Starts the clip 0.06 s in rather than at 0.
		gameObject.GetComponent<Animation> ()["beiji01"].time = 0.06f;
		state = Hero_Hit.hit1;
		dazhongtime = 0;
		// Needs GouAnimation.target to be set. dazhongtime becomes -1 instead of 0 when the
		// target's object has this exact name.
		if (gameObject.GetComponent<GouAnimation> ().target.gameObject.name == "xiaohuaiqing_ai") {
			dazhongtime = -1;
		}
        // The unary check on the component uses Unity's bool conversion, which is false when the
        // component is absent.
        if(gameObject.GetComponent<Gou_lianwang>() && ralretix.NetMgr.isNetGame)
        {
            gameObject.GetComponent<Gou_lianwang>().hit_youhuatime = 0.1f;
            // The state snapshot is taken after the assignments above, so the message carries the
            // hit states together with the current y and z knockback.
            int e1 = (int)gameObject.GetComponent<GouAnimation>().state;
            int e2 = (int)gameObject.GetComponent<GouAttack>().state;
            int e3 = (int)gameObject.GetComponent<GouHit>().state;
            ralretix.NetMgr.Instance.Do_HitEnemy(gameObject, new ralretix.HeroState(e1, e2, e3), new Vector3(0, y, z));
        }

    }
	/// <summary>
	/// Same flow as Houzihit1, using beiji02 started 0.06 s in and hit2.
	/// </summary>
	public void Houzihit2()
	{
        if (gameObject.GetComponent<GouAttack>().state == GouAttack.Hero_Attack.attack3)
        {
            return;
        }

        gameObject.GetComponent<GouAnimation> ().state = GouAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation> ()["beiji02"].time = 0.06f;
		state = Hero_Hit.hit2;
		dazhongtime = 0;
		if (gameObject.GetComponent<GouAnimation> ().target.gameObject.name == "xiaohuaiqing_ai") {
			dazhongtime = -1;
		}
        if (gameObject.GetComponent<Gou_lianwang>() && ralretix.NetMgr.isNetGame)
        {
            gameObject.GetComponent<Gou_lianwang>().hit_youhuatime = 0.1f;
            int e1 = (int)gameObject.GetComponent<GouAnimation>().state;
            int e2 = (int)gameObject.GetComponent<GouAttack>().state;
            int e3 = (int)gameObject.GetComponent<GouHit>().state;
            ralretix.NetMgr.Instance.Do_HitEnemy(gameObject, new ralretix.HeroState(e1, e2, e3), new Vector3(0, y, z));
        }
    }
	
	/// <summary>
	/// Same flow as Houzihit1, using beiji03 started 0.05 s in and hit3.
	/// </summary>
	public void Houzihit3()
	{
        if (gameObject.GetComponent<GouAttack>().state == GouAttack.Hero_Attack.attack3)
        {
            return;
        }

        gameObject.GetComponent<GouAnimation> ().state = GouAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation> ()["beiji03"].time = 0.05f;
		state = Hero_Hit.hit3;
		dazhongtime = 0;
		if (gameObject.GetComponent<GouAnimation> ().target.gameObject.name == "xiaohuaiqing_ai") {
			dazhongtime = -1;
		}
        if (gameObject.GetComponent<Gou_lianwang>() && ralretix.NetMgr.isNetGame)
        {
            gameObject.GetComponent<Gou_lianwang>().hit_youhuatime = 0.1f;
            int e1 = (int)gameObject.GetComponent<GouAnimation>().state;
            int e2 = (int)gameObject.GetComponent<GouAttack>().state;
            int e3 = (int)gameObject.GetComponent<GouHit>().state;
            ralretix.NetMgr.Instance.Do_HitEnemy(gameObject, new ralretix.HeroState(e1, e2, e3), new Vector3(0, y, z));
        }
    }
	/// <summary>
	/// Same flow as Houzihit1, using beiji10 started 0.05 s in and hit10.
	/// </summary>
	public void Houzihit10()
	{
        if (gameObject.GetComponent<GouAttack>().state == GouAttack.Hero_Attack.attack3)
        {
            return;
        }

        gameObject.GetComponent<GouAnimation> ().state = GouAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation> ()["beiji10"].time = 0.05f;
		state = Hero_Hit.hit10;
		dazhongtime = 0;
		if (gameObject.GetComponent<GouAnimation> ().target.gameObject.name == "xiaohuaiqing_ai") {
			dazhongtime = -1;
		}
        if (gameObject.GetComponent<Gou_lianwang>() && ralretix.NetMgr.isNetGame)
        {
            gameObject.GetComponent<Gou_lianwang>().hit_youhuatime = 0.1f;
            int e1 = (int)gameObject.GetComponent<GouAnimation>().state;
            int e2 = (int)gameObject.GetComponent<GouAttack>().state;
            int e3 = (int)gameObject.GetComponent<GouHit>().state;
            ralretix.NetMgr.Instance.Do_HitEnemy(gameObject, new ralretix.HeroState(e1, e2, e3), new Vector3(0, y, z));
        }
    }
	/// <summary>
	/// This entry has no attack3 check and sends no network message.
	/// </summary>
	public void Houzihitfukong()
	{
		gameObject.GetComponent<GouAnimation> ().state = GouAnimation.Hero_State.hit;
		// Rewinding only on a repeat hit restarts the arc, because Play inside hitfukong would not
		// rewind it.
		if (state ==Hero_Hit.hitfukong) {
			gameObject.GetComponent<Animation> ()["beiji_tiao"].time = 0f;
		}
		state = Hero_Hit.hitfukong;
	}
	/// <summary>
	/// Always restarts beiji06 from 0, with no attack3 check and no network message.
	/// </summary>
	public void Houzihit6()
	{
		gameObject.GetComponent<GouAnimation> ().state = GouAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation> ()["beiji06"].time = 0f;
		state = Hero_Hit.hit6;
	}
	/// <summary>
	/// Same as Houzihit6, for beiji07 and hit7.
	/// </summary>
	public void Houzihit7()
	{
		gameObject.GetComponent<GouAnimation> ().state = GouAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation> ()["beiji07"].time = 0f;
		state = Hero_Hit.hit7;
	}

	public void Houzihitxiapi()
	{
		gameObject.GetComponent<GouAnimation> ().state = GouAnimation.Hero_State.hit;
		// On a repeat hit while already in hitxiapi, this rewinds beiji_tiao, the clip that the
		// following hitfukong step plays.
		if (state ==Hero_Hit.hitxiapi) {
			gameObject.GetComponent<Animation> ()["beiji_tiao"].time = 0f;
		}
		state = Hero_Hit.hitxiapi;
	}
	/// <summary>
	/// Only the states change here; no clip time is reset.
	/// </summary>
	public void Houzihitdazhao()
	{
		gameObject.GetComponent<GouAnimation> ().state = GouAnimation.Hero_State.hit;
		state = Hero_Hit.hitdazhao;
	}

	/// <summary>
	/// Rewinds the light block clip, so each blocked hit replays the full reaction.
	/// </summary>
	public void Houzifangyushouji()
	{
		gameObject.GetComponent<GouAnimation> ().state = GouAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation> ()["fangyu_qingshouji"].time = 0f;
		state = Hero_Hit.fangyushouji;
    }

    /// <summary>
    /// Rewinds the heavy block clip, so each blocked hit replays the full stagger.
    /// </summary>
    public void Houzifangyuzhongshouji()
	{
		gameObject.GetComponent<GouAnimation> ().state = GouAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation> ()["fangyu_zhongshouji"].time = 0f;
		state = Hero_Hit.fangyuzhongshouji;
	}

}
