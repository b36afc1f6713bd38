/*
 * Runs one step of each attack for a character that fights in one of three forms, reached through
 * the gouobj, dagouobj and qiboss/qifj objects on PersonAnimation_nan1. Each call raises
 * attackLock and attackLockjn, reads the playback time of one named clip, and from that time
 * decides turning, forward movement (movez), a fixed downward movey, and when state returns to
 * attack0 with PersonAnimation_nan1 back to idle. Movement is scaled by Time.deltaTime and the
 * clip time is sampled once per call, so each handler works as a per-frame step. The first five
 * handlers end on an animation component reporting idle and only ever switch the wuqi collider
 * off. The boss handlers also cross-fade qiboss and qifj together, retime their clips, end at
 * offsets from the clip's end shifted by fps.ccyanchi, and open sized wuqi hit boxes in fixed time
 * windows.
 */
using UnityEngine;
/// <summary>
/// 男主的攻击c#文件
/// </summary>
public partial class PersonAttack_nan1 : MonoBehaviour
{
   /// <summary>
   /// 普通攻击1
   /// </summary>
    void gougongji1()
    {
        // Both locks are raised on every call and, in this handler, are released together only by
        // the exit check below, so they stay true for the whole swing.
        attackLock = true;
        attackLockjn = true;//攻击锁定在技能接下来的攻击需要动画确认使技能不接下来的攻击取消掉
        // Facing follows lookat() only in the first 0.35 s of "gongji01" on gouobj; after that the
        // heading is held for the rest of the swing.
        if (gameObject.GetComponent<PersonAnimation_nan1>().gouobj.GetComponent<Animation>()["gongji01"].time < 0.35f)//转身动作
        {
            lookat();
        }
        // huanyuanjiaodu() runs on every call, whatever the clip time.
        huanyuanjiaodu();
        // movey is a small downward step proportional to frame time, e.g. at 60 fps about 0.0167 ×
        // 5 ≈ 0.083 per call; every handler here uses this same value.
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        // Forward step window: between 0.33 s and 0.53 s movez is deltaTime × 12, about 0.2 per
        // call at 60 fps; outside it movez is zeroed so no forward motion carries into later
        // calls.
        if (gameObject.GetComponent<PersonAnimation_nan1>().gouobj.GetComponent<Animation>()["gongji01"].time > 0.33f && gameObject.GetComponent<PersonAnimation_nan1>().gouobj.GetComponent<Animation>()["gongji01"].time < 0.53f)//移动
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 12;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        // The exit needs both the GouAnimation state to read idle and the clip to be past 0.3 s,
        // so an idle reading before 0.3 s does not end the attack.
        if (gameObject.GetComponent<PersonAnimation_nan1>().gouobj.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.idle && gameObject.GetComponent<PersonAnimation_nan1>().gouobj.GetComponent<Animation>()["gongji01"].time > 0.3f)//攻击取出锁定及相关
        {
            // attack0 here and idle on PersonAnimation_nan1 are set in the same call, so both
            // components leave the attack together.
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state =  PersonAnimation_nan1.Hero_State.idle;
            attackLock = false;
            attackLockjn = false;
        }
        // Here the weapon collider is disabled and reset on every call, so this attack never opens
        // a hit box through wuqi.
        wuqi.GetComponent<BoxCollider>().enabled = false;//取消碰撞体
        // 1 × 1 × 1 is the resting size that the boss handlers also restore outside their hit
        // windows.
        wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
    }
    /// <summary>
    /// 普通攻击2
    /// </summary>
    void gougongji2()
    {
        attackLock = true;
        attackLockjn = true;
        // Turning is limited to the first 0.3 s of "gongji02", slightly shorter than in
        // gougongji1.
        if (gameObject.GetComponent<PersonAnimation_nan1>().gouobj.GetComponent<Animation>()["gongji02"].time < 0.3f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        // The forward window starts right after the clip begins (time strictly above 0) and runs
        // to 0.45 s at deltaTime × 12, so this second hit moves immediately rather than after a
        // wind-up.
        if (gameObject.GetComponent<PersonAnimation_nan1>().gouobj.GetComponent<Animation>()["gongji02"].time > 0f && gameObject.GetComponent<PersonAnimation_nan1>().gouobj.GetComponent<Animation>()["gongji02"].time < 0.45f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 12;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        // Same exit rule as gougongji1: idle on GouAnimation plus "gongji02" past 0.3 s.
        if (gameObject.GetComponent<PersonAnimation_nan1>().gouobj.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.idle && gameObject.GetComponent<PersonAnimation_nan1>().gouobj.GetComponent<Animation>()["gongji02"].time > 0.3f)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state =  PersonAnimation_nan1.Hero_State.idle;
            attackLock = false;
            attackLockjn = false;
        }
        wuqi.GetComponent<BoxCollider>().enabled = false;
        wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
    }
    /// <summary>
    /// 大枸普通攻击1
    /// </summary>
    void dagougongji1()
    {
        attackLock = true;
        attackLockjn = true;
        // Turning is active before 1.2 s and again from 1.4 s to 1.8 s of "gongji03"; e.g. at 1.3
        // s the block is skipped and the heading is held, while at 1.5 s it turns again.
        if (gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<Animation>()["gongji03"].time < 1.2f || (gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<Animation>()["gongji03"].time > 1.4f && gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<Animation>()["gongji03"].time < 1.8f ))
        {
            // When MouseLookcc.lookcc equals 3 the lookat() path is taken; any other value turns
            // through PersonAnimation_nan1.zhuan().
            if(MouseLookcc.lookcc == 3)
            {
                lookat();
            }
            else
            {
                gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
            }
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        // Two forward bursts: 1.05–1.2 s at deltaTime × 10, then 1.6–1.9 s at deltaTime × 8;
        // between and after them movez is 0.
        if (gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<Animation>()["gongji03"].time > 1.05f &&  gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<Animation>()["gongji03"].time < 1.2f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 10;
        }
        else if(gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<Animation>()["gongji03"].time > 1.6f && gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<Animation>()["gongji03"].time < 1.9f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 8;
        }
        else 
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        // This form's exit reads BGouAnimation on dagouobj rather than GouAnimation, and waits
        // until "gongji03" passes 2.3 s.
        if (gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.idle && gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<Animation>()["gongji03"].time > 2.3f)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state =  PersonAnimation_nan1.Hero_State.idle;
            attackLock = false;
            attackLockjn = false;
        }
        wuqi.GetComponent<BoxCollider>().enabled = false;
        wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
    }
    /// <summary>
    /// 大枸普通攻击2
    /// </summary>
    void dagougongji2()
    {
        attackLock = true;
        attackLockjn = true;
        // Turning runs from 1.3 s to 3.1 s of "gongji02", a window that reaches past the 2.3 s
        // exit threshold below.
        if (gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<Animation>()["gongji02"].time > 1.3f && gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<Animation>()["gongji02"].time < 3.1f)
        {
            // Same lookcc switch as dagougongji1: 3 selects lookat(), anything else selects
            // zhuan().
            if (MouseLookcc.lookcc == 3)
            {
                lookat();
            }
            else
            {
                gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
            }
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        // A single burst from 1.85 s to 2.55 s at deltaTime × 20, i.e. 20 units per second of real
        // time, the fastest step among these handlers.
        if (gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<Animation>()["gongji02"].time > 1.85f && gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<Animation>()["gongji02"].time < 2.55f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 20;
        }
        else 
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        // Exit needs BGouAnimation idle and "gongji02" past 2.3 s.
        if (gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.idle && gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<Animation>()["gongji02"].time > 2.3f)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state =  PersonAnimation_nan1.Hero_State.idle;
            attackLock = false;
            attackLockjn = false;
        }
        wuqi.GetComponent<BoxCollider>().enabled = false;
        wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
    }
    /// <summary>
    /// 大枸普通攻击3
    /// </summary>
    void dagougongji3()
    {
        attackLock = true;
        attackLockjn = true;
        // This attack has no turning call and movez is fixed at 0 below, so the character stays in
        // place for the whole of it.
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nan1>().movez = 0;
        // Exit needs BGouAnimation idle and "gongji06" past 2.2 s.
        if (gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.idle && gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<Animation>()["gongji06"].time > 2.2f)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state =  PersonAnimation_nan1.Hero_State.idle;
            attackLock = false;
            attackLockjn = false;
        }
        wuqi.GetComponent<BoxCollider>().enabled = false;
        wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
    }
    /// <summary>
    /// boss普通攻击1
    /// </summary>
    void bossgongji1()
    {
        // The locks are raised at the start of every call, and the checks further down clear them
        // again in that same call once the clip is past their thresholds, so from that point on
        // they end each call false.
        attackLock = true;
        attackLockjn = true;

        // The same clip and 0.2 s fade go to both qiboss and qifj so the two objects play in step;
        // the time checks below read qiboss only and count on the clip time advancing across
        // calls.
        gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>().CrossFade("attack01_1", 0.2f);
        gameObject.GetComponent<PersonAnimation_nan1>().qifj.GetComponent<Animation>().CrossFade("attack01_1", 0.2f);

        // Playback is slowed to 0.8 before 0.75 s and to 0.5 after, and the same speed is written
        // to qifj so both clips stay aligned with the time read from qiboss.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_1"].time < 0.75f)
        {
            gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_1"].speed = 0.8f;
            gameObject.GetComponent<PersonAnimation_nan1>().qifj.GetComponent<Animation>()["attack01_1"].speed = 0.8f;         
        }
        else
        {
            gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_1"].speed = 0.5f;
            gameObject.GetComponent<PersonAnimation_nan1>().qifj.GetComponent<Animation>()["attack01_1"].speed = 0.5f;
        }
        // Turning goes through zhuan() only, during the first 0.3 s, with no lookcc check.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_1"].time < 0.3f)
        {
            gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        // Two forward steps: 0.3–0.55 s at deltaTime × 6 and 0.85–1.15 s at deltaTime × 2.5;
        // between them, and after, movez is 0.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_1"].time > 0.3f && gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_1"].time < 0.55f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 6;
        }
        else if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_1"].time > 0.85f && gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_1"].time < 1.15f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.5f;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        // The three exit checks count back from the clip's end and move earlier by fps.ccyanchi;
        // with a 2.0 s clip and ccyanchi 0.1, attackLockjn clears above 0.9 s, attackLock above
        // 1.45 s and state returns above 1.58 s.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_1"].time > gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_1"].length - 0.32f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state =  PersonAnimation_nan1.Hero_State.idle;
        }
        // attackLock is cleared 0.45 s before the adjusted end, before the state switch above.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_1"].time > gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_1"].length - 0.45f - fps.ccyanchi)
        {
            attackLock = false;
        }
        // attackLockjn is cleared a full second before the adjusted end, the earliest of the three
        // releases.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_1"].time > gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_1"].length - 1 - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        // Hit window 0.58–0.75 s: the collider is enabled and enlarged to 6 × 5 × 3.5; at every
        // other time it is disabled and shrunk back to unit size. Its end matches the point where
        // the speed drops to 0.5.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_1"].time > 0.58f && gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_1"].time < 0.75f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(6, 5, 3.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
    }
    /// <summary>
    /// boss普通攻击2
    /// </summary>
    void bossgongji2()
    {
        attackLock = true;
        attackLockjn = true;

        // Same paired cross-fade as bossgongji1, for "attack01_2".
        gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>().CrossFade("attack01_2", 0.2f);
        gameObject.GetComponent<PersonAnimation_nan1>().qifj.GetComponent<Animation>().CrossFade("attack01_2", 0.2f);

        // Speed is 0.8 before 0.8 s and 0.5 after, written to both objects.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_2"].time < 0.8f)
        {
            gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_2"].speed = 0.8f;
            gameObject.GetComponent<PersonAnimation_nan1>().qifj.GetComponent<Animation>()["attack01_2"].speed = 0.8f;
        }
        else
        {
            gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_2"].speed = 0.5f;
            gameObject.GetComponent<PersonAnimation_nan1>().qifj.GetComponent<Animation>()["attack01_2"].speed = 0.5f;
        }
        // zhuan() turns only in the first 0.35 s.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_2"].time < 0.35f)
        {
            gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        // Forward movement runs from just after 0 to 0.28 s at deltaTime × 5.8 and stops exactly
        // where the hit window below begins.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_2"].time > 0f && gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_2"].time < 0.28f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.8f;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        // Exit offsets here are 0.25 s for state, 0.3 s for attackLock and 0.65 s for
        // attackLockjn, each before the end minus fps.ccyanchi.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_2"].time > gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_2"].length - 0.25f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state =  PersonAnimation_nan1.Hero_State.idle;
        }
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_2"].time > gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_2"].length - 0.3f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_2"].time > gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_2"].length - 0.65f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        // Hit window 0.28–0.43 s with a 6 × 5.8 × 6.5 box; outside it the collider is off and
        // unit-sized.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_2"].time > 0.28f && gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_2"].time < 0.43f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(6, 5.8f, 6.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
    }
    /// <summary>
    /// boss普通攻击3
    /// </summary>
    void bossgongji3()
    {
        attackLock = true;
        attackLockjn = true;

        // Same paired cross-fade, for "attack01_3".
        gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>().CrossFade("attack01_3", 0.2f);
        gameObject.GetComponent<PersonAnimation_nan1>().qifj.GetComponent<Animation>().CrossFade("attack01_3", 0.2f);

        // Speed is 0.8 before 0.8 s and 0.7 after, a smaller slowdown than in the first two combo
        // hits.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_3"].time < 0.8f)
        {
            gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_3"].speed = 0.8f;
            gameObject.GetComponent<PersonAnimation_nan1>().qifj.GetComponent<Animation>()["attack01_3"].speed = 0.8f;
        }
        else
        {
            gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_3"].speed = 0.7f;
            gameObject.GetComponent<PersonAnimation_nan1>().qifj.GetComponent<Animation>()["attack01_3"].speed = 0.7f;
        }
        // zhuan() turns only in the first 0.35 s.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_3"].time < 0.35f)
        {
            gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        // Forward movement from just after 0 to 0.35 s at deltaTime × 7.2, then none.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_3"].time > 0f && gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_3"].time < 0.35f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 7.2f;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        // Exit offsets are 0.25 s for state, 0.75 s for attackLock and 0.85 s for attackLockjn, so
        // the two locks clear close together and well before the state switch.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_3"].time > gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_3"].length - 0.25f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state =  PersonAnimation_nan1.Hero_State.idle;
        }
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_3"].time > gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_3"].length - 0.75f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_3"].time > gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_3"].length - 0.85f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        // Hit window 0.45–0.65 s with an 8.88 × 8.8 × 9.8 box, the largest in these handlers.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_3"].time > 0.45f && gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack01_3"].time < 0.65f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(8.88f, 8.8f, 9.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
    }
    /// <summary>
    /// boss重攻击
    /// </summary>
    void bosszhonggongji()
    {
        attackLock = true;
        attackLockjn = true;

        // Same paired cross-fade, for "attack02".
        gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>().CrossFade("attack02", 0.2f);
        gameObject.GetComponent<PersonAnimation_nan1>().qifj.GetComponent<Animation>().CrossFade("attack02", 0.2f);

        // Speed is 0.95 before 2.1 s and 0.8 after, written to both objects.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time < 2.1f)
        {
            gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].speed = 0.95f;
            gameObject.GetComponent<PersonAnimation_nan1>().qifj.GetComponent<Animation>()["attack02"].speed = 0.95f;

        }
        else
        {
            gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].speed = 0.8f;
            gameObject.GetComponent<PersonAnimation_nan1>().qifj.GetComponent<Animation>()["attack02"].speed = 0.8f;
        }
        // zhuan() turns between 0.6 s and 2.15 s, which covers nearly all of the main forward band
        // below.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time > 0.6f && gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time < 2.15f)
        {
            gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        // Forward speed steps down in bands: deltaTime × 12.2 for (0.75, 2.1], 6.2 for (2.1, 2.3],
        // 3.2 for (2.3, 2.5] and 2.2 for (2.5, 2.8); the <= bounds place a time of exactly 2.1 s
        // in the first band.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time > 0.75f&& gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time <= 2.1f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 12.2f;
            // MouseLookcc.layuan and layuanfx are written on every call inside the first band
            // only; nothing in this handler sets them back.
            MouseLookcc.layuan = true;
            MouseLookcc.layuanfx = 2;
        }
        else if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time > 2.1f && gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time <= 2.3f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 6.2f;
        }
        else if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time > 2.3f && gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time <= 2.5f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3.2f;
        }
        else if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time > 2.5f && gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time < 2.8f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.2f;
        }
        else 
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        // Exit offsets are 0.3 s for state, 0.4 s for attackLock and 0.5 s for attackLockjn, each
        // before the end minus fps.ccyanchi.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time > gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].length -0.3f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state =  PersonAnimation_nan1.Hero_State.idle;
        }
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time > gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].length - 0.4f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time > gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].length - 0.5f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        // The nested || groups amount to four separate hit windows: 0.8–1.0, 1.4–1.6, 1.7–1.9 and
        // 2.3–2.5 s; e.g. at 1.5 s the box is open, at 1.65 s it is closed.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time > 0.8f &&gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time < 1f ||
            (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time > 1.4f && gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time < 1.6f ||
             (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time > 1.7f && gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time < 1.9f ||
              (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time > 2.3f && gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack02"].time < 2.5f))))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            // All four windows share one 4 × 4.8 × 5.18 box.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(4f, 4.8f, 5.18f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
    }
    /// <summary>
    /// boss远程攻击
    /// </summary>
    void bossyuancheng()
    {
        attackLock = true;
        attackLockjn = true;

        // Same paired cross-fade, for "attack03".
        gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>().CrossFade("attack03", 0.2f);
        gameObject.GetComponent<PersonAnimation_nan1>().qifj.GetComponent<Animation>().CrossFade("attack03", 0.2f);

        // This is the only boss handler that speeds its clip up: 1.25 before 1.2 s, then 0.99.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack03"].time < 1.2f)
        {
            gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack03"].speed = 1.25f;
            gameObject.GetComponent<PersonAnimation_nan1>().qifj.GetComponent<Animation>()["attack03"].speed = 1.25f;
        }
        else
        {
            gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack03"].speed = 0.99f;
            gameObject.GetComponent<PersonAnimation_nan1>().qifj.GetComponent<Animation>()["attack03"].speed = 0.99f;
        }

        // No turning call and movez fixed at 0, so the character holds position; this handler also
        // leaves the wuqi collider untouched.
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nan1>().movez = 0;

        // Exit offsets are 0.3 s for state, 0.4 s for attackLock and 0.5 s for attackLockjn, the
        // same spacing as bosszhonggongji.
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack03"].time > gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack03"].length - 0.3f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state =  PersonAnimation_nan1.Hero_State.idle;
        }
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack03"].time > gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack03"].length - 0.4f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack03"].time > gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["attack03"].length - 0.5f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
    }
}
