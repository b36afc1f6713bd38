/*
 * Drives this character's reactions to being hit. The public Houzi entry points put BGouAnimation
 * into its hit state, pick a hit kind, and rewind or restart the matching clip. In a network game,
 * Houzihit1, 2, 3 and 10 also send the new state and the y/z offsets. The private reactions scale
 * movement by Time.deltaTime, so each expects one call per frame. They steer clip speed and
 * BGouAnimation.movey/movez, then either chain to another hit state or hand control back to
 * BGouAnimation and BGouAttack.
 */
using UnityEngine;

public partial class BGouHit : MonoBehaviour {

    /// <summary>
    /// Holds the character in a slowed "beijidaiji" pose while it drops. On landing it sets the
    /// launch values, plays the impact effects and moves on to the launch state.
    /// </summary>
    void hitxiapi()
    {
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        // At speed 0.1 the clip's time moves a tenth as fast as real time, so this 0.2 s window
        // lasts about 2 real seconds of calls to zhuan.
        if (gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            GetComponent<BGouAnimation>().zhuan();
        }
        if (GetComponent<CharacterController>().isGrounded == true)
        {
            // y and z are also the offsets the network hit calls send, so landing changes what
            // later hits report.
            y = 0.2f;
            z = 1.8f;
            GetComponent<BGouAnimation>().movey = 0f;
            GetComponent<BGouAnimation>().movez = 1.8f;
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7.0f);
            dajitexiao(texiao2, 0f, 0f, -5f, 1.5f);
            dajitexiao(xueji1, 86f, 135f, 55f, 3.5f);
            dajitexiao(xueji2, 178f, 135f, 55f, 3.5f);
            // Landing always chains into the launch reaction. This is the only exit from this
            // method.
            state = Hero_Hit.hitfukong;
        }
        else
        {
            // This is a fast fall while still airborne. At 60 fps, deltaTime is about 0.0167, so
            // movey is about -0.97 per frame.
            GetComponent<BGouAnimation>().movey = -Time.deltaTime * 58;
        }
    }
    /// <summary>
    /// This is the light guarded-hit reaction. It plays at full speed for the first 0.2 s of the
    /// clip, then slows to 0.7. At the end it hands control to BGouAttack's guard state instead of
    /// going idle.
    /// </summary>
    void fangyushouji()
    {
        gameObject.GetComponent<Animation>().Play("fangyu_qingshouji");
        if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time < 0.2f)
        {
            GetComponent<BGouAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed = 1f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed = 0.7f;
        }

        // A small constant downward push keeps the character pressed toward the ground during the
        // reaction.
        GetComponent<BGouAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time > 0f && gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time < 0.1f)
        {
            // The knockback only lasts for the first 0.1 s of the clip. With z at 1.8 and
            // deltaTime 0.0167, movez is 0.0167 × 1.8 × 7.2 ≈ -0.216 per frame.
            GetComponent<BGouAnimation>().movez = -Time.deltaTime * z * 1.2f * 6f;
        }
        else
        {
            GetComponent<BGouAnimation>().movez = 0f;
        }
        // The exit comes 0.1 s plus fps.ccyanchi before the clip's end. For a 1.0 s clip with
        // ccyanchi 0, control passes back after 0.9 s.
        if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time > gameObject.GetComponent<Animation>()["fangyu_qingshouji"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.attack;
            gameObject.GetComponent<BGouAttack>().state = BGouAttack.Hero_Attack.fangyu;
        }

    }
    /// <summary>
    /// This is the heavy guarded hit, played in three speed phases: full speed, then 0.2 between
    /// 0.2 s and 0.4 s, then full speed again. A time of exactly 0.2 matches neither of the first
    /// two tests and gets speed 1.
    /// </summary>
    void fangyuzhongshouji()
    {
        gameObject.GetComponent<Animation>().Play("fangyu_zhongshouji");
        if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
        {
            GetComponent<BGouAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1f;
        }
        else if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0.2f && gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.4f)
        {
            gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 0.2f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1f;
        }
        GetComponent<BGouAnimation>().movey = -Time.deltaTime * 5f;
        // The knockback window here is 0.2 s, twice the light version's, so the push lasts longer.
        if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0f && gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
        {
            GetComponent<BGouAnimation>().movez = -Time.deltaTime * z * 1.2f * 6f;
        }
        else
        {
            GetComponent<BGouAnimation>().movez = 0f;
        }
        if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].length - 0.1f - fps.ccyanchi)
        {
            // Unlike the light version, this one resets the hit state and returns the character to
            // idle.
            state = Hero_Hit.hit0;
            gameObject.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// This is a hit from the first side. It faces the hit against nan1 and starts beiji01 or
    /// beiji02 just past their start at 0.06 s.
    /// </summary>
    public void Houzihit1()// hit1
    {
        // While beiji10 is still under 2.4 s, a new hit rewinds it by 0.18 s and does nothing
        // else. Repeated hits can keep the character down longer.
        if (gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 2.4f)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time -= 0.18f;
            return;
        }
        if (UnityEngine.Random.Range(1, 10) < 50)
        {
            gameObject.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.hit;
            if (nan1)
            {
                // If the two forward vectors differ by more than 70°, beiji01 is used. Otherwise
                // the mirrored beiji02 plays. Without nan1, beiji01 is the default.
                if (Vector3.Angle(transform.forward, nan1.forward) > 70.0f)
                {
                    gameObject.GetComponent<Animation>()["beiji01"].time = 0.06f;
                    state = Hero_Hit.hit1;
                }
                else
                {
                    gameObject.GetComponent<Animation>()["beiji02"].time = 0.06f;
                    state = Hero_Hit.hit2;
                }
            }
            else
            {
                gameObject.GetComponent<Animation>()["beiji01"].time = 0.06f;
                state = Hero_Hit.hit1;
            }
        }

        // This resets dazhongtime on every hit that is not absorbed by beiji10.
        dazhongtime = 0;
        if (gameObject.GetComponent<BGou_lianwang>() && ralretix.NetMgr.isNetGame)
        {
            gameObject.GetComponent<BGou_lianwang>().hit_youhuatime = 0.1f;
            // The three states are read after being set above, so the message carries the new hit
            // state. The y/z values at this moment are sent as the offset.
            int ax = (int)gameObject.GetComponent<BGouAnimation>().state;
            int bx = (int)gameObject.GetComponent<BGouAttack>().state;
            int cx = (int)gameObject.GetComponent<BGouHit>().state;
            ralretix.NetMgr.Instance.Do_HitEnemy(gameObject, new ralretix.HeroState(ax, bx, cx), new Vector3(0, y, z));
        }
    }
    /// <summary>
    /// This mirrors Houzihit1. The default and the &gt;70° case use beiji02/hit2, and the other
    /// facing uses beiji01/hit1.
    /// </summary>
    public void Houzihit2()// hit2
    {
        if (gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 2.4f)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time -= 0.18f;
            return;
        }
        if (UnityEngine.Random.Range(1, 10) < 50)
        {
            gameObject.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.hit;
            if (nan1)
            {
                if (Vector3.Angle(transform.forward, nan1.forward) > 70.0f)
                {
                    gameObject.GetComponent<Animation>()["beiji02"].time = 0.06f;
                    state = Hero_Hit.hit2;
                }
                else
                {
                    gameObject.GetComponent<Animation>()["beiji01"].time = 0.06f;
                    state = Hero_Hit.hit1; 
                }
            }
            else
            {
                gameObject.GetComponent<Animation>()["beiji02"].time = 0.06f;
                state = Hero_Hit.hit2;
            }
        }
        dazhongtime = 0;
        if (gameObject.GetComponent<BGou_lianwang>() && ralretix.NetMgr.isNetGame)
        {
            gameObject.GetComponent<BGou_lianwang>().hit_youhuatime = 0.1f;
            int ax = (int)gameObject.GetComponent<BGouAnimation>().state;
            int bx = (int)gameObject.GetComponent<BGouAttack>().state;
            int cx = (int)gameObject.GetComponent<BGouHit>().state;
            ralretix.NetMgr.Instance.Do_HitEnemy(gameObject, new ralretix.HeroState(ax, bx, cx), new Vector3(0, y, z));
        }
    }
    /// <summary>
    /// This hit kind has no facing check. It always restarts beiji03 at 0.05 s.
    /// </summary>
    public void Houzihit3()// hit3
    {
        if (gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 2.4f)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time -= 0.18f;
            return;
        }
        gameObject.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji03"].time = 0.05f;
        state = Hero_Hit.hit3;
        dazhongtime = 0;
        if (gameObject.GetComponent<BGou_lianwang>() && ralretix.NetMgr.isNetGame)
        {
            gameObject.GetComponent<BGou_lianwang>().hit_youhuatime = 0.1f;
            int ax = (int)gameObject.GetComponent<BGouAnimation>().state;
            int bx = (int)gameObject.GetComponent<BGouAttack>().state;
            int cx = (int)gameObject.GetComponent<BGouHit>().state;
            ralretix.NetMgr.Instance.Do_HitEnemy(gameObject, new ralretix.HeroState(ax, bx, cx), new Vector3(0, y, z));
        }
    }
    /// <summary>
    /// This starts the beiji10 knockdown. Hitting it again while still under 2.4 s rewinds it by
    /// 0.35 s, almost twice the rewind from the other hits.
    /// </summary>
    public void Houzihit10()// hit10
    {
        if (gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 2.4f)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time -= 0.35f;
            return;
        }
        gameObject.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji10"].time = 0.05f;
        state = Hero_Hit.hit10;
        dazhongtime = 0;
        if (gameObject.GetComponent<BGou_lianwang>() && ralretix.NetMgr.isNetGame)
        {
            gameObject.GetComponent<BGou_lianwang>().hit_youhuatime = 0.1f;
            int ax = (int)gameObject.GetComponent<BGouAnimation>().state;
            int bx = (int)gameObject.GetComponent<BGouAttack>().state;
            int cx = (int)gameObject.GetComponent<BGouHit>().state;
            ralretix.NetMgr.Instance.Do_HitEnemy(gameObject, new ralretix.HeroState(ax, bx, cx), new Vector3(0, y, z));
        }
    }
    /// <summary>
    /// The beiji_tiao clip is restarted only if the character is already in this state. A first
    /// entry keeps the clip's current time.
    /// </summary>
    public void Houzihitfukong()// hitfukong
    {
        gameObject.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitfukong)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = Hero_Hit.hitfukong;
        
    }
    /// <summary>
    /// This restarts beiji06 from zero and sets the hit6 state.
    /// </summary>
    public void Houzihit6()// hit6
    {
        gameObject.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji06"].time = 0;
        state = Hero_Hit.hit6;
        
    }
    public void Houzihit7()// hit7
    {
        gameObject.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji07"].time = 0;
        state = Hero_Hit.hit7;
    }
    /// <summary>
    /// This uses the same beiji_tiao restart rule as Houzihitfukong, but sets the state that makes
    /// hitxiapi run.
    /// </summary>
    public void Houzihitxiapi()// hitxiapi
    {
        gameObject.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitxiapi)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = Hero_Hit.hitxiapi;
        
    }
    /// <summary>
    /// This only sets the states. No clip time is touched here.
    /// </summary>
    public void Houzihitdazhao()// hitdazhao
    {
        gameObject.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.hit;
        state = Hero_Hit.hitdazhao;
        
    }
    /// <summary>
    /// The clip is reset to 0 so that fangyushouji's early time windows (zhuan, full speed,
    /// knockback) run again from the start.
    /// </summary>
    public void Houzifangyushouji()// fangyushouji
    {
        gameObject.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time = 0;
        state = Hero_Hit.fangyushouji;
        
    }
    /// <summary>
    /// This resets fangyu_zhongshouji to 0 so that fangyuzhongshouji runs its three speed phases
    /// and its 0.2 s knockback from the start.
    /// </summary>
    public void Houzifangyuzhongshouji()// fangyuzhongshouji
    {
        gameObject.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time = 0;
        state = Hero_Hit.fangyuzhongshouji;
        
    }

}
